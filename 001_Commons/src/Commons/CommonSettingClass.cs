/*
 * Holds application-wide settings such as the office identity, currency scale, report header and
 * footer images, and the various warning and row-count values. A new instance starts from defaults
 * in Constants, and Load replaces them with values read in turn from the Settings table, the
 * PrintForm table and the currency row with code 1, then loads parameters through the same
 * DBAccess. LoadTarazoSerialPort reads TarazooOptions from the instance held in CommonsCF.Setting,
 * so that must be assigned before it is called.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Commons
{
    public sealed class CommonSettingClass
    {
        public long OfficeId { get { return _officeId; } }
        public string OfficeTitle { get { return _officeTitle; } }
        /// <summary>
        /// Unlike OfficeId and OfficeTitle, the scale can be changed after loading.
        /// </summary>
        public int CurrencyScale { get { return _currencyScale; } set { _currencyScale = value; } }

        public byte[] ReportHeaderPhoto { get => _reportHeaderPhoto; }
        public byte[] ReportFooterPhoto { get => _reportFooterPhoto; }

        public CompanyTypes CompanyType;
        public SenfTypes SenfType;
        public bool ShowExcelReportFile;
        public bool SaveHiddenGridColInExcel;
        public bool CheckDateInBankCoverage;
        public long AmountChangeInNumberBox;
        public long PriceChangeInNumberBox;
        public int PardakhtaniChequesPassDateWarning;
        public int DaryaftaniChequesPassDateWarning;
        public int PardakhtaniInstallmentsPassDateWarning;
        public int DaryaftaniInstallmentsPassDateWarning;
        public int SallaryExcelFirstPageRows;
        public int SallaryExcelElseFirstPageRows;
        public string TarazooOptions;

        private string _officeTitle;
        private long _officeId = Constants.UnknownID;
        private int _currencyScale = Constants.DefaultCurrencyScale;
        private byte[] _reportHeaderPhoto = null;
        private byte[] _reportFooterPhoto = null;

        /// <summary>
        /// CompanyType and SenfType are not set here, so they keep their enum default of 0 until
        /// Load reads them.
        /// </summary>
        public CommonSettingClass()
        {
            _officeTitle = "";
            _officeId = Constants.UnknownID;
            _currencyScale = Constants.DefaultCurrencyScale;
            _reportHeaderPhoto = null;
            _reportFooterPhoto = null;
            ShowExcelReportFile = Constants.DefaultShowExcelReportFile;
            SaveHiddenGridColInExcel = Constants.DefaultSaveHiddenGridColInExcel;
            CheckDateInBankCoverage = Constants.DefaultCheckDateInBankCoverage;
            AmountChangeInNumberBox = Constants.DefaultAmountChangeInNumberBox;
            PriceChangeInNumberBox = Constants.DefaultPriceChangeInNumberBox;
            PardakhtaniChequesPassDateWarning = Constants.DefaultPardakhtaniChequesPassDateWarning;
            DaryaftaniChequesPassDateWarning = Constants.DefaultDaryaftaniChequesPassDateWarning;
            PardakhtaniInstallmentsPassDateWarning = Constants.DefaultPardakhtaniInstallmentsPassDateWarning;
            DaryaftaniInstallmentsPassDateWarning = Constants.DefaultDaryaftaniInstallmentsPassDateWarning;
            SallaryExcelFirstPageRows = Constants.DefaultSallaryExcelFirstPageRows;
            SallaryExcelElseFirstPageRows = Constants.DefaultSallaryExcelElseFirstPageRows;
            TarazooOptions = "";
        }

        /// <summary>
        /// ResetDB is called before each switch of TableName and before the currency query, so no
        /// state from the previous table carries over.
        /// </summary>
        public static CommonSettingClass Load(DBAccess db)
        {
            CommonSettingClass cs = new CommonSettingClass();
            db.ResetDB();
            db.TableName = "Settings";
            cs.CompanyType = (CompanyTypes)db.GetValueAsInt("Office_IsComCoperative");
            // If reading or converting Office_SenfType throws, SenfType falls back to Production
            // instead of failing the whole load.
            try
            {
                cs.SenfType = (SenfTypes)db.GetValueAsInt("Office_SenfType");
            }
            catch
            {
                cs.SenfType = SenfTypes.Production;
            }

            cs._officeId = db.GetValueAsLong("Office_ID");
            cs._officeTitle = db.GetValueAsString("Office_Title");

            db.ResetDB();
            db.TableName = "PrintForm";
            cs.ShowExcelReportFile = db.GetValueAsBool("ShowExcelReport");
            cs.SaveHiddenGridColInExcel = db.GetValueAsBool("SaveHiddenGridColInExcel");
            cs.PardakhtaniChequesPassDateWarning = db.GetValueAsInt("PardakhtaniChequesPassDateWarning");
            cs.DaryaftaniChequesPassDateWarning = db.GetValueAsInt("DaryaftaniChequesPassDateWarning");
            cs.PardakhtaniInstallmentsPassDateWarning = db.GetValueAsInt("PardakhtaniInstallmentsPassDateWarning");
            cs.DaryaftaniInstallmentsPassDateWarning = db.GetValueAsInt("DaryaftaniInstallmentsPassDateWarning");
            // The comparison is exact and case-sensitive, so a stored "true" or "1" gives false.
            cs.CheckDateInBankCoverage = db.GetValueAsString("CheckDateInBankCoverage").Equals("True");
            cs.TarazooOptions = db.GetValueAsString("TarazooOptions");
            cs.AmountChangeInNumberBox = db.GetValueAsLong("AmountChangeInNumberBox");
            cs.PriceChangeInNumberBox = db.GetValueAsLong("PriceChangeInNumberBox");
            cs.SallaryExcelFirstPageRows = db.GetValueAsInt("SallaryExcelFirstPageRows");
            cs.SallaryExcelElseFirstPageRows = db.GetValueAsInt("SallaryExcelElseFirstPageRows");
            // A photo is assigned only when the value is non-null and its text form is not empty;
            // otherwise the field stays null.
            object r = db.GetValue("ReportHeaderPhoto");
            if (r != null)
                if (!r.ToString().Equals(""))
                    cs._reportHeaderPhoto = (byte[])r;
            r = db.GetValue("ReportFooterPhoto");
            if (r != null)
                if (!r.ToString().Equals(""))
                    cs._reportFooterPhoto = (byte[])r;
            db.ResetDB();
            // The scale comes from the Currency_Scale column of the currency whose code is 1.
            cs._currencyScale = db.GetFirstRow2("SELECT * FROM Currencies WHERE Currency_Code= 1 ; ").Int("Currency_Scale");

            // Runs after ResetDB, so ParametersManager receives a reset DBAccess.
            ParametersManager.LoadParameters(db);

            return cs;
        }

        /// <summary>
        /// Returns null when TarazooOptions is empty or its first token is "None". Otherwise the
        /// tokens are read in order: the first token, then port name, baud rate, parity, stop bits
        /// and handshake. For example, the tokens "On", "COM3", "9600", "Even", "Two", "Xon Xoff"
        /// give COM3 at 9600 baud with even parity, two stop bits and XOnXOff.
        /// </summary>
        public static SerialPort LoadTarazoSerialPort()
        {
            CommonSettingClass cs = CommonsCF.Setting;
            if (cs.TarazooOptions.Equals(""))
                return null;
            StringTokenizer st = new StringTokenizer(cs.TarazooOptions, Constants.DefTarazoSeperator);
            if (st.next().Equals("None"))
                return null;
            // Any exception while reading or applying a token, such as a non-numeric baud rate
            // from Convert.ToInt32, makes the method return null.
            try
            {
                SerialPort sp = new SerialPort(st.next());
                sp.BaudRate = Convert.ToInt32(st.next());
                string str = "";
                Parity p = Parity.None;
                str = st.next();
                // Any parity text not matched below leaves Parity.None.
                if (str.Equals("Even"))
                    p = Parity.Even;
                else if (str.Equals("Mark"))
                    p = Parity.Mark;
                else if (str.Equals("Odd"))
                    p = Parity.Odd;
                else if (str.Equals("Space"))
                    p = Parity.Space;
                sp.Parity = p;
                StopBits sb = StopBits.One;
                str = st.next();
                // Text that matches none of these leaves StopBits.One. One and a half must be
                // written "1.5", while two is written "Two".
                if (str.Equals("1.5"))
                    sb = StopBits.OnePointFive;
                else if (str.Equals("None"))
                    sb = StopBits.None;
                else if (str.Equals("Two"))
                    sb = StopBits.Two;
                sp.StopBits = sb;
                Handshake h = Handshake.None;
                str = st.next();
                // The texts are matched with their spaces, so "RequestToSend" without spaces falls
                // through to Handshake.None.
                if (str.Equals("Request To Send"))
                    h = Handshake.RequestToSend;
                else if (str.Equals("Request To Send X On Xoff"))
                    h = Handshake.RequestToSendXOnXOff;
                else if (str.Equals("Xon Xoff"))
                    h = Handshake.XOnXOff;
                sp.Handshake = h;
                // The constructor does not open the port, so the caller must open and dispose it.
                return sp;
            }
            catch
            {
                return null;
            }
        }
    }
}
