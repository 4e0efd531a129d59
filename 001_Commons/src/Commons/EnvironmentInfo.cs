namespace Commons
{
    /// <summary>
    /// Facts of the installation that the code reads
    /// </summary>
    public static class EnvironmentInfo
    {
        /// <summary>
        /// The user group of administrators, the same value as UserRoles.Admin
        /// </summary>
        public const int AdminUserGroupID = (int)UserRoles.Admin;
    }
}
