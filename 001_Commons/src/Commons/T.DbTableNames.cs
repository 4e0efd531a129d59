/*
 * Keeps table-name strings as constants in a static class nested in the partial class T, so
 * callers write T.DbTableNames plus a name instead of a literal. Being const, each value is copied
 * into calling code at compile time, so changing one needs those callers rebuilt.
 */
namespace Commons
{
    sealed partial class T
    {
        /// <summary>Table names ListFiller reads.</summary>
        public static class DbTableNames
        {
            public const string AdminEdareha = "AdminEdareha";
            public const string TTMDClientType = "TTMDClientType";
            public const string TTMDKalaTypes = "TTMDKalaTypes";
            public const string StuffGroup = "StuffGroup";
            public const string KMDScale = "KMDScale";
            public const string KMDCountries = "KMDCountries";
            public const string KMDColors = "KMDColors";
            public const string KMDManufactures = "KMDManufactures";
            public const string AccountGroup = "AccountGroup";
            public const string GeneralAccount = "GeneralAccount";
            public const string BankAccountType = "BankAccountType";
            /// <summary>
            /// Callers get the string value, which is spelled differently from the constant's name.
            /// </summary>
            public const string POSReblats = "POSRebats";
            public const string ACCFiscalYears = "ACCFiscalYears";
            public const string ACCDocumentsView = "ACCDocumentsView";
            public const string UserAccess = "UserAccess";
            public const string Usershistory = "Usershistory";
            public const string KMDReceiptsHavale = "KMDReceiptsHavale";
        }
    }
}
