namespace Commons
{
    /// <summary>
    /// Table and field names MenuManager reads, and the texts and numbers ListFiller puts into its
    /// lists and SQL.
    /// </summary>
    public sealed partial class CommonsCF
    {
        // The licensed-parts field is the one the setup wizard writes into RegistrationInfo.
        public const string TblOffice = "RegistrationInfo";
        public const string FldSoftwareParts = "SoftwareParts";
        public const string TblUserDetail = "UserDetail";
        public const string FldUserId = "UserId";
        public const string FldModuleType = "ModuleType";
        public const string FldSr = "Sr";
        public const string FldModuleKey = "ModuleKey";
        public const string TblMenuShortcut = "mnushortcut";
        public const string FldMenuKey = "MenuKey";

        public const string strAllEntry = "همه";
        public const string strOrganizationField = " ";
        public const string strPair = " - ";
        public const string strParantheseL = "(";
        public const string strParantheseR = ")";
        public const string strNewLine = "\r\n";

        public static class KMDMoshakhasTypes
        {
            /// <summary>The HesabdariTafsilId of the units (KMDUnits).</summary>
            public static class TolKala
            {
                public const long Id = 1;
            }
        }

        /// <summary>StuffGroups.MyType: numbers, since their text goes into SQL.</summary>
        public static class SystemStuffType
        {
            public const int vKala = 1;
            public const int Service = 2;
            public const int Both = 3;
        }
    }
}
