namespace Commons.Classes
{
    /// <summary>
    /// The database kinds GetUpdater tells apart, as DBAccess.GetDatabaseType names them.
    /// </summary>
    internal static class DBConnStringUtil
    {
        internal static class DBTypes
        {
            internal const DatabaseTypes MARIADB = DatabaseTypes.MySql;
        }
    }
}
