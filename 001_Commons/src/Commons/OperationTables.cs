/*
 * Holds table names as string constants whose values repeat their member names exactly, case
 * included.
 */
namespace Commons
{
    /// <summary>
    /// Tables the import of basic information (frmImportExportBasicTables) reads and writes
    /// </summary>
    public static class OperationTables
    {
        public const string Cities = "Cities";
        public const string Countries = "Countries";
        public const string Exceptionalholidays = "Exceptionalholidays";
        public const string Provinces = "Provinces";
        public const string Organizationfiscalinfo = "Organizationfiscalinfo";
        public const string Organizations = "Organizations";
        public const string Pearls = "Pearls";
        public const string Personnelotherinfo = "Personnelotherinfo";
        /// <summary>
        /// The eight names above each have a basic_ counterpart in SLVCode; these last four have
        /// none there.
        /// </summary>
        public const string Addedstatus = "Addedstatus";
        public const string Orgcuradddetail = "Orgcuradddetail";
        /// <summary>
        /// These two values are lowercase, unlike the rest of the class.
        /// </summary>
        public const string perscurecords = "perscurecords";
        public const string perscureaddeddocuments = "perscureaddeddocuments";
    }
}
