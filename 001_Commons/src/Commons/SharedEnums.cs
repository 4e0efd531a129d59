/*
 * Shared enumerations and one small class used across the library: database kinds,
 * general-parameter keys with their groups and types, log codes, company kinds, message-box
 * choices and layout formats. Most enums give their first member 1 and let the rest count up, so
 * each value depends on the members above it.
 */
namespace Commons
{
    /// <summary>
    /// The database servers the code names. Each server's several spellings in the code are one value.
    /// </summary>
    public enum DatabaseTypes
    {
        /// <summary>
        /// Zero, so a DatabaseTypes field that was never assigned reads as Undifined.
        /// </summary>
        Undifined = 0,
        MySql = 1,
        /// <summary>
        /// MySQL and Mysql share MySql's value 1, so they compare equal and ToString on 1 yields
        /// only one of the names; the SQL Server spellings below share 2 the same way.
        /// </summary>
        MySQL = MySql,
        Mysql = MySql,
        SqlServer = 2,
        SQLServer = SqlServer,
        MSSQL = SqlServer,
        MsSql = SqlServer,
        SQL = SqlServer,
        Oracle = 3,
        Null = 4,
        Access = 5,
    }

    /// <summary>
    /// Values run from 1 in declaration order, so default 0 matches no member; inserting a member
    /// shifts every later value, for example QuantityWarningEnabled would no longer be 24.
    /// </summary>
    public enum GeneralParameters
    {
        FontsFlowdataEditorFont = 1,
        Fontsize_flowdataeditorfontsize,
        /// <summary>
        /// Differs from the member above only in letter case, so it is a separate value, 3 against
        /// 2.
        /// </summary>
        FontSize_flowdataeditorfontsize,
        Fontsize_flowdataeditorfontTitle,
        FontSize_flowdataeditorfontTitle,
        Style_flowdataeditorfontsize,
        fontfamily_flowdataeditorfontsize,
        fontsize_headereveryPage_fontfamily,
        footer_ensign,
        Tether_Enabled,
        HomePhone_Tether,
        One_Stuff_Existance_Row_Per_Page,
        MessageAfterStuffRemove,
        HideArticals,
        NextQuantityOnBarcodeRead,
        Stuff_Existance_price_update_time,
        N3_Domain,
        N3_Username,
        N3_Password,
        N3_ProduceGroupCode,
        DataEntryEditingHandler_Unsaved_Changes_Remind,
        FlowDataEditorHandle_ExternalCoding,
        Aha_AdditionalLayout,
        QuantityWarningEnabled,
        AvailabilityWarningEnabled,
        AutoSaveInterval,
        FactorIssueJornalDescription1,
        FactorIssueJornalDescription2,
        PrintOptionsSetEnabled,
        Fifo,
        StuffEntryFormVertical,
        ViewInTaxWebsite,
        ShowTaxPageLinkOnForm,
        InformTaxFormSave,
        PrintInPagesEnabled,
        StuffCountPrintRowLimit,
        FillListFromStartEnabled,
        NumberOfListRowsToInterchange,
        NumberOfGoalRowsToInterchange,
        ShowNotExistancedStuff,
        ADSL_FormPrintAutomatic,
        PrintToPrinter1,
        PriceChangeEnabled,
        ForAssemble,
        PrintToPrinter2,
        IsPrintPriceLagal,
        CommaPricePrintSetting,
        DashboardFontNmae,
        DataGridFontName,
        DataGridFontSize,
        MaxRowsCount,
        ReportFontName,
        StuffCountPerReport,
    }

    /// <summary>
    /// Groups count from General 1 to StuffBarcodePrintSetting 18.
    /// </summary>
    public enum GeneralParemeterGroups
    {
        General = 1,
        Stock,
        Assets,
        SMS,
        Tracking,
        Reports,
        Transaction,
        Contract,
        Rent,
        FontsPrintSetting,
        ADSLModemSetting,
        StuffAvailabilityHandle,
        N3ServicesSetting,
        FlowDataEditorHandle,
        TaxSettings,
        FlowdataPrintSetting,
        FillListFromStart,
        StuffBarcodePrintSetting,
    }

    public enum GeneralParemeterDataTypes
    {
        Str = 1,
        Amount,
        TruthValue,
        Items,
        datetime,
    }

    /// <summary>One choice of a parameter whose DataType is Items.</summary>
    public class GeneralParemeterRangeItem
    {
        public int Value;
        public string StringValue;
        public string Title;
        public string Description;
    }

    /// <summary>
    /// Insert 1, Update 2, Delete 3; the six D2DB_OPEN members take 7 to 12.
    /// </summary>
    public enum LogOperations
    {
        Insert = 1,
        Update,
        Delete,
        DeleteConfirm,
        DeleteReject,
        Backup,
        D2DB_OPEN,
        D2DB_OPEN2,
        D2DB_OPEN3,
        D2DB_OPEN4,
        D2DB_OPEN5,
        D2DB_OPEN6,
    }

    /// <summary>
    /// Some members are Persian words, which C# accepts as identifiers, and ToString returns them
    /// as written; All is 1 and the last member 12.
    /// </summary>
    public enum LogTables
    {
        All = 1,
        General,
        Branch,
        User,
        Task,
        حسابداری,
        تنخواه,
        مالکیت,
        تفصیل,
        انبار,
        بک_آپ,
        ورود_کاربران,
    }

    public enum LogSorts
    {
        SortOnafterId = 1,
        SortOnBasedId,
        SortOnDocumentId,
        SortOnTafsil,
        SortOnChequeBook,
        SortOnCheque,
    }

    /// <summary>
    /// BASIC is 0, so an unassigned CompanyTypes is BASIC; the other kinds keep explicit values 1
    /// to 3.
    /// </summary>
    public enum CompanyTypes
    {
        BASIC = 0,
        NotLegal = 1,
        Legal = 2,
        Affiliate = 3,
    }

    public enum SenfTypes
    {
        NONE = 0,
        Trader,
        Toxsimkardeh,
        Tolid,
        Ghadr,
        Grossisht,
        Maxxy,
        Bam,
        Production,
    }

    /// <summary>How a form was closed. Cancel and Canceled are one value.</summary>
    public enum FormResultTypes
    {
        /// <summary>
        /// Canceled is 0, so a fresh FormResultTypes field reads as canceled until a result is set.
        /// </summary>
        Canceled = 0,
        Cancel = Canceled,
        Save = 1,
        Yes = 2,
    }

    /// <summary>
    /// frmMessage turns these into one to three buttons; any value it does not list gives the
    /// single OK button.
    /// </summary>
    public enum FarsiMSGBtn
    {
        OK = 0,
        OKCancel,
        YesNo,
        YesNoCancel,
    }

    /// <summary>
    /// frmMessage uses the value as an index into its buttons: Btn3 is 2, and with YesNo only
    /// indices 0 and 1 exist, so Yes becomes the default.
    /// </summary>
    public enum FarsiMSGDefaultBtn
    {
        Btn1 = 0,
        Btn2,
        Btn3,
    }

    public enum ExternalCommands
    {
        ClickTabHeader = 1,
        ShowHelp,
    }

    public enum HorizontalAlignments
    {
        Right = 1,
        Center = 2,
        Left = 3,
    }

    public enum CellTextFormats
    {
        String = 1,
        Number,
        Amount,
        Float,
    }

    /// <summary>Where the hardware lock is looked for; the setting's default is 1.</summary>
    public enum LockLocations
    {
        Local = 1,
        Network = 2,
    }

    /// <summary>The form a favourite text belongs to (FavoritText.FormID); the host program casts its own ids.</summary>
    public enum FavoraiteTextTableTypes
    {
    }

    /// <summary>Which list a host program fills into a SearchBox (InteropPrt.RaisFillSearchBox); the host casts its own ids.</summary>
    public enum SearchBoxFillTypes
    {
    }

    /// <summary>The simple tables; each member's name is its table's name (ListFiller deletes by it).</summary>
    public enum SimpleTableTypes
    {
        /// <summary>
        /// SimpleTableClass.IsUsed looks up a referencing table only for StuffGroups
        /// (KMDStuff.StuffGroupId); for any other member it returns false without a query.
        /// </summary>
        StuffGroups = 1,
    }
}
