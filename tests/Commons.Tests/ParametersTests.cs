/*
 * Exercises three persistence paths: the static ParametersManager round trip through
 * browse_commonparameters, CommonSettingClass.Load over the Settings, PrintForm and Currencies
 * tables, and LastState's file under Functions.InstallPath. ParametersManager, CommonsCF.Setting
 * and Functions.InstallPath are statics shared by every test, so each test sets what it reads. The
 * LastState test puts the install path back in a finally block.
 */
using System;
using System.IO;
using System.IO.Ports;
using MySql.Data.MySqlClient;
using Xunit;

namespace Commons.Tests
{
    /// <summary>ParametersManager, CommonSettingClass and LastState.</summary>
    public class ParametersTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestDb.Create runs once per test and Exec
        /// uses that connection string.
        /// </summary>
        readonly string cnn = TestDb.Create("params");

        void Exec(string sql)
        {
            using (var c = new MySqlConnection(cnn))
            {
                c.Open();
                // The settings test sends several statements separated by semicolons in one
                // command text.
                new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        const string Table = "CREATE TABLE browse_commonparameters (Parameter INT PRIMARY KEY, Value VARCHAR(500))";

        [Fact]
        public void ParametersAreSavedAndLoadedAgain()
        {
            Exec(Table);
            DBAccess db = DBAccess.GetDB(cnn);
            // Loading from an empty table must still give one entry per GeneralParameters member,
            // filled with defaults such as 10 rows and Tahoma.
            ParametersManager.LoadParameters(db);
            Assert.Equal(Enum.GetValues(typeof(GeneralParameters)).Length, ParametersManager.Parameters.Count);
            Assert.Equal(10, ParametersManager.GetIntValue(GeneralParameters.MaxRowsCount));
            Assert.Equal("Tahoma", ParametersManager.GetStringValue(GeneralParameters.ReportFontName));
            // The apostrophe and the padded " True " check that values survive quoting on save and
            // are parsed after reload.
            ParametersManager.SetValue(GeneralParameters.N3_Username, "O'Brien");
            ParametersManager.SetValue(GeneralParameters.StuffCountPerReport, "35");
            ParametersManager.SetValue(GeneralParameters.PrintToPrinter1, " True ");
            ParametersManager.SaveParameters(db);
            // Saving is also expected to leave the static ucPaging.PageSize at 20.
            Assert.Equal(20, ucPaging.PageSize);

            ParametersManager.LoadParameters(db);
            Assert.Equal("O'Brien", ParametersManager.GetStringValue(GeneralParameters.N3_Username));
            Assert.Equal(35L, ParametersManager.GetLongValue(GeneralParameters.StuffCountPerReport));
            Assert.True(ParametersManager.GetBoolValue(GeneralParameters.PrintToPrinter1));
            // A parameter never set reads back as "", and DataGridFontSize keeps its default of 9.
            Assert.Equal("", ParametersManager.GetStringValue(GeneralParameters.N3_ProduceGroupCode));
            Assert.Equal(9m, ParametersManager.GetDecimalValue(GeneralParameters.DataGridFontSize));
        }

        [Fact]
        public void CommonSettingsAreReadFromTheirTables()
        {
            // Currencies lists code 2 before code 1, so the expected scale 3 comes from the row
            // with code 1, not from the first row.
            Exec(Table + ";CREATE TABLE Settings (Office_IsComCoperative INT, Office_SenfType INT, Office_ID BIGINT, Office_Title VARCHAR(50));" +
                 "INSERT INTO Settings VALUES (2, 8, 42, 'دفتر');" +
                 "CREATE TABLE PrintForm (ShowExcelReport INT, SaveHiddenGridColInExcel INT, PardakhtaniChequesPassDateWarning INT, DaryaftaniChequesPassDateWarning INT, " +
                 "PardakhtaniInstallmentsPassDateWarning INT, DaryaftaniInstallmentsPassDateWarning INT, CheckDateInBankCoverage VARCHAR(10), TarazooOptions VARCHAR(100), " +
                 "AmountChangeInNumberBox BIGINT, PriceChangeInNumberBox BIGINT, SallaryExcelFirstPageRows INT, SallaryExcelElseFirstPageRows INT, ReportHeaderPhoto BLOB, ReportFooterPhoto BLOB);" +
                 "INSERT INTO PrintForm VALUES (1, 0, 3, 4, 5, 6, 'True', '1;COM1;9600;Even;Two;Xon Xoff', 10, 100, 25, 35, x'0102', NULL);" +
                 "CREATE TABLE Currencies (Currency_Code INT, Currency_Scale INT); INSERT INTO Currencies VALUES (2, 5), (1, 3)");
            CommonSettingClass cs = CommonSettingClass.Load(DBAccess.GetDB(cnn));
            // Office_IsComCoperative 2 maps to Legal and Office_SenfType 8 to Production; the
            // flags 1 and 0 and the text 'True' become booleans, and the NULL footer photo stays
            // null.
            Assert.Equal(CompanyTypes.Legal, cs.CompanyType);
            Assert.Equal(SenfTypes.Production, cs.SenfType);
            Assert.Equal(42L, cs.OfficeId);
            Assert.Equal("دفتر", cs.OfficeTitle);
            Assert.True(cs.ShowExcelReportFile);
            Assert.False(cs.SaveHiddenGridColInExcel);
            Assert.True(cs.CheckDateInBankCoverage);
            Assert.Equal(6, cs.DaryaftaniInstallmentsPassDateWarning);
            Assert.Equal(35, cs.SallaryExcelElseFirstPageRows);
            Assert.Equal(new byte[] { 1, 2 }, cs.ReportHeaderPhoto);
            Assert.Null(cs.ReportFooterPhoto);
            Assert.Equal(3, cs.CurrencyScale);

            // LoadTarazoSerialPort reads TarazooOptions through CommonsCF.Setting, so the loaded
            // settings are installed first; the semicolon list gives 9600 baud, Even parity and
            // "Xon Xoff" as XOnXOff.
            CommonsCF.Setting = cs;
            SerialPort sp = CommonSettingClass.LoadTarazoSerialPort();
            Assert.Equal(9600, sp.BaudRate);
            Assert.Equal(Parity.Even, sp.Parity);
            Assert.Equal(Handshake.XOnXOff, sp.Handshake);
        }

        [Fact]
        public void LastStateIsFoundAgainByANewInstance()
        {
            string old = Functions.InstallPath;
            string dir = Path.Combine(Path.GetTempPath(), "commons_laststate_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Functions.InstallPath = dir;
            try
            {
                // Each call uses a fresh instance, so all state passes through the file; the third
                // Add repeats the Width key with a new value.
                new LastState().Add(7, "frmA", "Width", 640L);
                new LastState().Add(7, "frmA", "Title", "متن");
                new LastState().Add(7, "frmA", "Width", 800L);
                LastState s = new LastState();
                // Form and key match regardless of case, the repeated Width gives its latest value
                // 800, and user 8 has no entry, so the default "x" comes back.
                Assert.Equal(800L, s.GetState(7, "FRMA", "width", 0L));
                Assert.Equal("متن", s.GetState(7, "frmA", "Title"));
                Assert.Equal("x", s.GetState(8, "frmA", "Title", "x"));
                // Three Adds leave two lines: re-adding Width replaced its line instead of
                // appending one.
                Assert.Equal(2, File.ReadAllLines(dir + "config" + Path.DirectorySeparatorChar + "last.state").Length);
            }
            finally
            {
                Functions.InstallPath = old;
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
