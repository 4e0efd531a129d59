/*
 * Runs the dialogs' own methods by reflection on bare form objects, with TestForms' Bare, Set and
 * Call. Set places the controls each method reads by field name, and Call invokes members by name,
 * with null as the target for static ones. The tests cover the tax-goods web search against a
 * TaxServer.StandInServer, the XML read and SQL value helpers of the basic-table import and
 * export, the table descriptions with their related-table links, and the serial shift on a
 * database from TestDb.Create. The internet check flag, the thread culture and the connection
 * string are put back in finally blocks.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Commons.Accounting;
using Commons.Forms.BasicTables;
using Janus.Windows.GridEX;
using MySql.Data.MySqlClient;
using Xunit;
using static Commons.Tests.TestForms;

namespace Commons.Tests
{
    /// <summary>
    /// The dialogs. Each one's InitializeComponent stops at an A.Resources image (hidden key),
    /// so their own code is run on a form object whose controls the test makes, as the designer would.
    /// </summary>
    public class DialogsTests
    {
        /// <summary>Closes each message box the code shows, keeping its text.</summary>
        static string AnswerMessages(Action run)
        {
            // Keeps the label text of the last message form closed. It stays null if no frmMessage
            // was open on any tick while run executed.
            string shown = null;
            // A Windows Forms timer raises Tick through this thread's message loop, so it only
            // fires while run is inside code that pumps messages. The 50 ms interval keeps each
            // wait short.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is frmMessage)
                    {
                        // If the message form has several labels, the last one in Controls order
                        // is kept.
                        foreach (Control c in f.Controls)
                            if (c is Label) shown = c.Text;
                        // One form is closed per tick and the loop returns at once, so
                        // Application.OpenForms is not enumerated after it changes. A second
                        // message form is handled on a later tick.
                        f.Close();
                        return;
                    }
            };
            // The timer is stopped and disposed even when run throws, so it cannot fire during
            // later tests.
            timer.Start();
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        [Fact]
        public void TaxGoodsSearchFillsTheGridAndGivesTheChosenStuff()
        {
            // The prefix is written to COMMONS_TAX_URL whether or not the variable was already
            // set, so the variable and the server started next name the same address.
            string prefix = Environment.GetEnvironmentVariable("COMMONS_TAX_URL") ?? "http://127.0.0.1:5098/";
            Environment.SetEnvironmentVariable("COMMONS_TAX_URL", prefix);
            var server = new TaxServer.StandInServer(prefix);
            server.Start();
            var host = new Form();
            try
            {
                // The flag is switched off for this test only and switched back on in finally,
                // even when an assertion fails.
                InternetConnection.CheckInternetConnection = false;
                var grd = new GridEX();
                host.Controls.Add(grd);
                host.Show();
                // Bare gives a frmSelectTaxStuff without its designer setup. Each Set below gives
                // it a control by field name, and the host form shows the grid.
                var frm = Bare<frmSelectTaxStuff>();
                var txtCode = new TextBox();
                var txtTitle = new TextBox { Text = "برنج" };
                var chkIsService = new CheckBox();
                Set(frm, "GRD", grd);
                Set(frm, "txtCode", txtCode);
                Set(frm, "txtTitle", txtTitle);
                Set(frm, "chkIsService", chkIsService);
                // The remaining options get fresh, unchecked boxes.
                foreach (string chk in new[] { "chkArzeshAfzoodePercent", "chkHalfFee", "chkOnlyService", "chkIsGeneral", "chkIsIrani" })
                    Set(frm, chk, new CheckBox());

                // Searching by the title in txtTitle with goods only is expected to fill two rows.
                // Row 1 shows the bracketed texts asserted below in Fee and FeeType.
                Call(typeof(frmSelectTaxStuff), frm, "SearchByWeb");
                Assert.Equal(2, grd.RowCount);
                Assert.Equal("(کالا)", grd.GetRows()[1].Cells["Fee"].Value.ToString());
                Assert.Equal("(خارجی)", grd.GetRows()[1].Cells["FeeType"].Value.ToString());
                // GetStuff reads the grid's current row, so the grid is moved to row 0 first. That
                // row's id, title, ArzeshAfzoodePercent of 9 and three flags are then checked.
                grd.MoveTo(grd.GetRows()[0]);
                TaxStuffItem item = frm.GetStuff();
                Assert.Equal(2710000000011L, item.StuffId);
                Assert.Equal("برنج ایرانی طارم", item.Title);
                Assert.Equal(9m, item.ArzeshAfzoodePercent);
                Assert.True(item.IsGeneral);
                Assert.False(item.IsService);
                Assert.True(item.IsIrani);

                // Services only: the long title is cut to 50 characters.
                txtTitle.Text = "";
                chkIsService.Checked = true;
                // With the title cleared and chkIsService ticked, three rows come back. Row 2 is a
                // service whose title GetStuff returns exactly 50 characters long.
                Call(typeof(frmSelectTaxStuff), frm, "SearchByWeb");
                Assert.Equal(3, grd.RowCount);
                grd.MoveTo(grd.GetRows()[2]);
                item = frm.GetStuff();
                Assert.True(item.IsService);
                Assert.Equal(50, item.Title.Length);

                // Code 999 matches nothing. The grid is expected to end with zero rows, not to
                // keep the previous three.
                txtCode.Text = "999";
                Call(typeof(frmSelectTaxStuff), frm, "SearchByWeb");
                Assert.Equal(0, grd.RowCount);
            }
            finally
            {
                // Restores the check flag, disposes the host form together with its grid, and
                // stops the server.
                InternetConnection.CheckInternetConnection = true;
                host.Dispose();
                server.Stop();
            }
        }

        [Fact]
        public void ExportedTableReadsBackTypedAndNumbersAreWrittenInvariant()
        {
            // ReadBasicXml, SqlNumber and SqlText are static, so Call gets null as the target.
            Type t = typeof(frmImportExportBasicTables);
            string dir = Path.Combine(Path.GetTempPath(), "commons_dialogs");
            Directory.CreateDirectory(dir);
            var dt = new DataTable("Cities");
            dt.Columns.Add("ID", typeof(long));
            dt.Columns.Add("Title", typeof(string));
            dt.Columns.Add("Rate", typeof(double));
            dt.Columns.Add("Active", typeof(bool));
            dt.Rows.Add(5L, "قم", 1234.5, true);
            // Row 6 carries a DBNull Rate and a title with an apostrophe, which are the edge cases
            // checked after the culture block.
            dt.Rows.Add(6L, "O'Neil", DBNull.Value, false);
            // Written as Export writes each table.
            string path = Path.Combine(dir, "Cities.xml");
            // WriteSchema stores the column types next to the data. That is how ReadBasicXml can
            // give Rate back as double, which the next assertion checks.
            dt.WriteXml(path, XmlWriteMode.WriteSchema);

            var read = new DataTable();
            Call(t, null, "ReadBasicXml", read, path);
            Assert.Equal(typeof(double), read.Columns["Rate"].DataType);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            try
            {
                // fa-IR's number format is not the invariant one. SqlNumber still turning 1234.5
                // into "1234.5" shows it formats independently of the thread culture, and it turns
                // true into "1".
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fa-IR");
                Assert.Equal("1234.5", Call(t, null, "SqlNumber", read.Rows[0]["Rate"]));
                Assert.Equal("1", Call(t, null, "SqlNumber", read.Rows[0]["Active"]));
                Assert.Equal("5", Call(t, null, "SqlNumber", read.Rows[0]["ID"]));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
            // A DBNull Rate makes SqlNumber throw InvalidCastException. SqlText doubles the single
            // quote, giving O''Neil.
            Assert.ThrowsAny<InvalidCastException>(() => Call(t, null, "SqlNumber", read.Rows[1]["Rate"]));
            Assert.Equal("O''Neil", Call(t, null, "SqlText", read.Rows[1]["Title"]));

            string dtd = Path.Combine(dir, "dtd.xml");
            // The file declares an entity in an inline DOCTYPE. ReadBasicXml is expected to refuse
            // it with XmlException rather than expand &e;.
            File.WriteAllText(dtd, "<?xml version=\"1.0\"?><!DOCTYPE x [<!ENTITY e \"v\">]><NewDataSet><x><a>&e;</a></x></NewDataSet>");
            Assert.Throws<System.Xml.XmlException>(() => Call(t, null, "ReadBasicXml", new DataTable(), dtd));
        }

        [Fact]
        public void TableDescriptionsPairEachLinkWithItsColumn()
        {
            var frm = Bare<frmImportExportBasicTables>();
            Type t = typeof(frmImportExportBasicTables);
            // For the combination-tafsili table the description holds nine outgoing links. Link 1
            // pairs the combinations table with SLkRowId, and link 8 pairs the accounts table with
            // SAccountId, a field of the combinations table. Every link carries the described
            // table's primary key.
            var c = (ImportExportTableClass)Call(t, frm, "ToImExTableClass", Accounting_tbl_LkSubjectCombinationTafsilis.__tableName);
            Assert.Equal(9, c.RelatedTablesOut.Count);
            Assert.Equal(Accounting_tbl_LKSubjectCombinations.__tableName, c.RelatedTablesOut[1].Table);
            Assert.Equal(Accounting_tbl_LkSubjectCombinationTafsilis.Fields.SLkRowId, c.RelatedTablesOut[1].ForeignKey);
            Assert.Equal(Accounting_tbl_Accounts.__tableName, c.RelatedTablesOut[8].Table);
            Assert.Equal(Accounting_tbl_LKSubjectCombinations.Fields.SAccountId, c.RelatedTablesOut[8].ForeignKey);
            Assert.All(c.RelatedTablesOut, r => Assert.Equal(c.PrimaryKey, r.PrimaryKey));

            // Tafsilis takes TafsiliTitle as its title column and has no incoming links.
            c = (ImportExportTableClass)Call(t, frm, "ToImExTableClass", Accounting_tbl_Tafsilis.__tableName);
            Assert.Equal(Accounting_tbl_Tafsilis.Fields.TafsiliTitle, c.TitleKey);
            Assert.Empty(c.RelatedTablesIn);
            // Vouchers is only ever a related table.
            Assert.Null(Call(t, frm, "ToImExTableClass", Vouchers.__tableName));
        }

        [Fact]
        public void SerialShiftMovesEveryTableOrRefusesAnOverlap()
        {
            // Serials are 1, 2, 3 in tasvieh, and 2, 3 and 1 in the three other tables.
            string cs = TestDb.Create("dialogs");
            using (var cn = new MySqlConnection(cs))
            {
                cn.Open();
                new MySqlCommand("CREATE TABLE tasvieh (serial BIGINT); CREATE TABLE vw_payezcontractpreloan (serialNo BIGINT);"
                    + "CREATE TABLE vw_tasviehdata (serial BIGINT); CREATE TABLE vw_tasviehdata_x (serial BIGINT);"
                    + "INSERT INTO tasvieh VALUES (1), (2), (3); INSERT INTO vw_payezcontractpreloan VALUES (2);"
                    + "INSERT INTO vw_tasviehdata VALUES (3); INSERT INTO vw_tasviehdata_x VALUES (1);", cn).ExecuteNonQuery();
            }
            // cnnString is static, so the old value is kept and restored in finally for other
            // tests.
            string oldCs = CommonsCF.cnnString;
            try
            {
                CommonsCF.cnnString = cs;
                var frm = Bare<frmImportExportBasicTables>();
                var offset = new NumberBox();
                // IncreaseCDSerial reads its offset from the ContractNoIncreased field, here a
                // NumberBox the test controls.
                Set(frm, "ContractNoIncreased", offset);
                Type t = typeof(frmImportExportBasicTables);

                // 1..3 moved by 2 would meet serial 3.
                offset.Value = 2;
                // The method reports through a message form. AnswerMessages closes it and returns
                // its text, which here names serial 2, and the refused offset stays at 2.
                string msg = AnswerMessages(() => Call(t, frm, "IncreaseCDSerial", null, EventArgs.Empty));
                Assert.Equal("شماره سریال 2 تعریف گردیده است", msg);
                Assert.Equal(2L, offset.Value);

                // An offset of 10 meets no existing serial. Every table shifts (1,2,3 to 11,12,13;
                // 2 to 12; 1 to 11), and the box is reset to 0.
                offset.Value = 10;
                msg = AnswerMessages(() => Call(t, frm, "IncreaseCDSerial", null, EventArgs.Empty));
                Assert.Equal("بازسازی انجام گردید", msg);
                Assert.Equal(0L, offset.Value);
                using (var cn = new MySqlConnection(cs))
                {
                    cn.Open();
                    Assert.Equal("11,12,13", new MySqlCommand("SELECT GROUP_CONCAT(serial ORDER BY serial) FROM tasvieh", cn).ExecuteScalar());
                    Assert.Equal(12L, Convert.ToInt64(new MySqlCommand("SELECT serialNo FROM vw_payezcontractpreloan", cn).ExecuteScalar()));
                    Assert.Equal(11L, Convert.ToInt64(new MySqlCommand("SELECT serial FROM vw_tasviehdata_x", cn).ExecuteScalar()));
                }
            }
            finally
            {
                CommonsCF.cnnString = oldCs;
            }
        }
    }
}
