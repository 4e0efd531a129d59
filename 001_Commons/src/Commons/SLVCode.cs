namespace Commons
{
    /// <summary>
    /// Names used by the import of basic information (frmImportExportBasicTables): the backup
    /// extension, the companion file names that replace "test2.4.1" in the chosen file's path, and
    /// the shared column names.
    /// </summary>
    public static class SLVCode
    {
        public const string txtBackupExtension = ".xml";
        public const string txtID = "ID";
        public const string txtSpece = " ";
        public const string Act_PersonnelID = "PersonnelID";
        public const string Act_PersonalStatus = "PersonalStatus";

        public const string basic_Cities = "basic_Cities";
        public const string basic_Countries = "basic_Countries";
        public const string basic_Exceptionalholidays = "basic_Exceptionalholidays";
        public const string basic_Provinces = "basic_Provinces";
        public const string basic_Organizationfiscalinfo = "basic_Organizationfiscalinfo";
        public const string basic_Organizations = "basic_Organizations";
        public const string basic_Pearls = "basic_Pearls";
        public const string basic_Persons = "basic_Persons";
        public const string basic_Personnelotherinfo = "basic_Personnelotherinfo";
        public const string basic_Userpersonalinfo = "basic_Userpersonalinfo";
        public const string basic_Users = "basic_Users";
    }
}
