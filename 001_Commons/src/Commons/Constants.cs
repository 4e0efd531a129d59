namespace Commons
{
    /// <summary>
    /// Starting values of CommonSettingClass until CommonSettingClass.Load reads the database.
    /// </summary>
    public static class Constants
    {
        public const long UnknownID = -1;
        public const int DefaultCurrencyScale = 1;
        public const bool DefaultShowExcelReportFile = false;
        public const bool DefaultSaveHiddenGridColInExcel = false;
        public const bool DefaultCheckDateInBankCoverage = false;
        public const long DefaultAmountChangeInNumberBox = 1;
        public const long DefaultPriceChangeInNumberBox = 1;
        public const int DefaultPardakhtaniChequesPassDateWarning = 0;
        public const int DefaultDaryaftaniChequesPassDateWarning = 0;
        public const int DefaultPardakhtaniInstallmentsPassDateWarning = 0;
        public const int DefaultDaryaftaniInstallmentsPassDateWarning = 0;
        public const int DefaultSallaryExcelFirstPageRows = 30;
        public const int DefaultSallaryExcelElseFirstPageRows = 40;
        /// <summary>
        /// Separates the tokens of TarazooOptions: flag, port name, baud rate, parity, stop bits, handshake.
        /// </summary>
        public const string DefTarazoSeperator = ";";
    }
}
