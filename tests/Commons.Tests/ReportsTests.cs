/*
 * Drives the Excel, PDF, barcode and printer helpers end to end, answering their modal dialogs
 * from a WinForms timer so no user is needed. Answer runs the code under test while the timer
 * handles each modal form in turn: message boxes are recorded and closed, and other dialogs get
 * the next scripted step, such as SaveAs typing a path. Sales and SalesGrid build the same three
 * rows for the DataTable and GridEX exports. The written files are then opened with EPPlus or
 * iTextSharp, or read back through ExcelReportClass. Each test gets a temp folder made in the
 * constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MySql.Data.MySqlClient;
using OfficeOpenXml;
using Xunit;

namespace Commons.Tests
{
    /// <summary>Excel exports and reads, the payroll sheet, printers.</summary>
    public class ReportsTests : IDisposable
    {
        readonly string dir;

        public ReportsTests()
        {
            // The folder name carries a new GUID, so tests never share output files.
            dir = Path.Combine(Path.GetTempPath(), "commons-reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Exports read CommonsCF.Setting, so a fresh setting with ShowExcelReportFile off is
            // installed before every test.
            CommonsCF.Setting = new CommonSettingClass { ShowExcelReportFile = false };
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Runs the code while a timer answers each dialog it opens, in turn, as a user would;
        /// message boxes are closed and their texts kept.
        /// </summary>
        static List<string> Answer(Action run, params Action<Form>[] steps)
        {
            var messages = new List<string>();
            var done = new HashSet<Form>();
            int next = 0;
            bool busy = false;
            // A WinForms timer ticks only while this thread pumps messages, which happens inside
            // the modal dialogs run() opens; each tick polls the open forms every 50 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A step such as PerformClick can pump messages and re-enter Tick; the busy flag
                // keeps a nested tick from handling a second form in the middle of a step.
                if (busy) return;
                busy = true;
                try
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Only visible modal forms are answered, each once; the done set stops a
                        // form that is still closing from getting a second step.
                        if (!f.Visible || !f.Modal || done.Contains(f)) continue;
                        done.Add(f);
                        if (f is frmMessage)
                        {
                            // Only the first label's text is kept.
                            messages.Add(f.Controls.OfType<Label>().First().Text);
                            f.Close();
                        }
                        else
                            steps[next++](f);
                        // One form per tick, so a dialog opened by the previous step is picked up
                        // on a later tick.
                        return;
                    }
                }
                finally { busy = false; }
            };
            timer.Start();
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            // The test fails when fewer dialogs appeared than steps were given.
            Assert.Equal(steps.Length, next);
            return messages;
        }

        /// <summary>Types the path into the save dialog's file name box and presses Save.</summary>
        static Action<Form> SaveAs(string path)
        {
            return f =>
            {
                // The file name box is found as the combo box whose text ends in .xlsx, and Save
                // as the button with exactly that caption; both must be direct children of the
                // dialog.
                f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx")).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
        }

        static DataTable Sales()
        {
            var dt = new DataTable();
            dt.Columns.Add("Code", typeof(int)).Caption = "کد";
            dt.Columns.Add("Title", typeof(string)).Caption = "عنوان";
            DataColumn amount = dt.Columns.Add("Amount", typeof(decimal));
            amount.Caption = "مبلغ";
            // Amount's Prefix is "Sum"; the DataTable export test expects a SUM formula under this
            // column in its totals row.
            amount.Prefix = "Sum";
            dt.Rows.Add(1, "برنج", 3000m);
            dt.Rows.Add(2, "روغن", 1000m);
            dt.Rows.Add(3, "چای", 2500m);
            return dt;
        }

        /// <summary>The sales in a grid shown on host, their amounts summed and formatted N0.</summary>
        static GridEX SalesGrid(Form host)
        {
            var grid = new GridEX();
            host.Controls.Add(grid);
            host.Show();
            DataTable dt = Sales();
            // The grid version clears that prefix, so its totals come only from the grid's own Sum
            // aggregate on Amount.
            dt.Columns["Amount"].Prefix = "";
            grid.DataSource = dt;
            grid.RootTable.Columns["Amount"].AggregateFunction = AggregateFunction.Sum;
            grid.RootTable.Columns["Amount"].FormatString = "N0";
            return grid;
        }

        [Fact]
        public void DataTableExportFollowsTheDialogChoicesAndReadsBack()
        {
            string path = Path.Combine(dir, "sales.xlsx");
            DataTable dt = Sales();
            // An empty title means no title rows: header on row 1, data on rows 2 to 4, and the
            // last row on 5 with its text under Title.
            Answer(() => ExcelReportClass.Export(dt, "", "Sales", new List<ExcelLastRowValuesClass> { new ExcelLastRowValuesClass("Title", "جمع کل", "") }),
                f =>
                {
                    // The user unticks the code, moves the amount up above the title and sorts by it.
                    var columns = (frmSelectExcelColumns)f;
                    // Index 0 is Code and index 2 is Amount; moving Amount up once puts it before
                    // Title, so the sheet holds Amount then Title, sorted ascending by Amount.
                    columns.lstColumns.SetItemChecked(0, false);
                    columns.lstColumns.SelectedIndex = 2;
                    columns.btnUp.PerformClick();
                    columns.cmbSort.SelectedKey = "Amount";
                    columns.btnOk.PerformClick();
                },
                SaveAs(path));

            // The caller's table is left as it was.
            Assert.Equal(3, dt.Columns.Count);
            Assert.Equal("برنج", dt.Rows[0]["Title"]);

            // ReadExcelFile names the columns Col1, Col2 and keeps the header texts as captions.
            DataTable read = ExcelReportClass.ReadExcelFile(path);
            Assert.Equal(new[] { "مبلغ", "عنوان" }, read.Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray());
            // The sorted amounts are 1000, 2500, 3000; the formula cell of the totals row reads as
            // an empty string.
            Assert.Equal(new[] { "1000", "2500", "3000", "" }, read.Rows.Cast<DataRow>().Select(r => r["Col1"].ToString()).ToArray());
            Assert.Equal(new[] { "روغن", "چای", "برنج", "جمع کل" }, read.Rows.Cast<DataRow>().Select(r => r["Col2"].ToString()).ToArray());

            // GetDataTableFromExcel names the columns after the header texts and returns the
            // formatted cell text, hence "1,000"; after the sort, row index 2 is the 3000 row.
            DataTable tbl = ExcelReportClass.GetDataTableFromExcel(path);
            Assert.Equal(new[] { "مبلغ", "عنوان" }, tbl.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal("1,000", tbl.Rows[0]["مبلغ"]);
            Assert.Equal("برنج", tbl.Rows[2]["عنوان"]);

            // The totals row sums the amounts; the formula is stored without a leading "=".
            using (var p = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets[1];
                Assert.Equal("SUM(A2:A4)", ws.Cells[5, 1].Formula);
                // EPPlus computes the formula only when asked: 3000 + 1000 + 2500 = 6500.
                ws.Calculate();
                Assert.Equal(6500d, Convert.ToDouble(ws.Cells[5, 1].Value));
                Assert.Equal("#,##0", ws.Cells[2, 1].Style.Numberformat.Format);
            }
        }
        [Fact]
        public void GridExportWritesTheShownColumnsAndTheFooterUnderThem()
        {
            string path = Path.Combine(dir, "grid.xlsx");
            var host = new Form();
            try
            {
                GridEX grid = SalesGrid(host);
                // The hidden Code column must not be written, which leaves Title and Amount in
                // columns 1 and 2.
                grid.RootTable.Columns["Code"].Visible = false;

                // This call with last-row values opens no column dialog: the save dialog is the
                // only step, and no message box may appear.
                List<string> shown = Answer(() => ExcelReportClass.Export(grid, "فروش", "Grid", new List<ExcelLastRowValuesClass> { new ExcelLastRowValuesClass("Title", "جمع", "") }),
                    SaveAs(path));
                Assert.Empty(shown);

                using (var p = new ExcelPackage(new FileInfo(path)))
                {
                    ExcelWorksheet ws = p.Workbook.Worksheets[1];
                    // Two title rows, the header, three rows, then the footer on row 7.
                    Assert.Equal("فروش", ws.Cells[2, 1].Value);
                    Assert.Equal("عنوان", ws.Cells[3, 1].Value);
                    Assert.Equal("مبلغ", ws.Cells[3, 2].Value);
                    Assert.Null(ws.Cells[3, 3].Value);
                    Assert.Equal("چای", ws.Cells[6, 1].Value);
                    Assert.Equal("جمع", ws.Cells[7, 1].Value);
                    // The footer holds the grid's sum as the text "6500", not as a formula, and
                    // Title's footer cell takes the last-row text.
                    Assert.Equal("6500", ws.Cells[7, 2].Value);
                    Assert.Equal(7, ws.Dimension.End.Row);
                    Assert.Equal(2, ws.Dimension.End.Column);
                }
            }
            finally
            {
                host.Dispose();
            }
        }
        [Fact]
        public void PayrollSheetForTwoEmployeesHasItsTotalsAndSigners()
        {
            // A separate database holds the signer table; CommonsCF.cnnString points at it while
            // the sheet is built and is restored afterwards.
            string cs = TestDb.Create("rep");
            using (var cn = new MySqlConnection(cs))
            {
                cn.Open();
                // For year 1403, month 5, only the 14030101 row applies: 14020101 is followed by a
                // later start, and 14030601 starts after the month.
                new MySqlCommand("CREATE TABLE dbdocsigners (Id INT AUTO_INCREMENT PRIMARY KEY, StartDate BIGINT, "
                    + "SignerName1 VARCHAR(50), SignerName2 VARCHAR(50), SignerName3 VARCHAR(50), SignerName4 VARCHAR(50), SignerName5 VARCHAR(50), "
                    + "SignerPost1 VARCHAR(50), SignerPost2 VARCHAR(50), SignerPost3 VARCHAR(50), SignerPost4 VARCHAR(50), SignerPost5 VARCHAR(50));"
                    + "INSERT INTO dbdocsigners (StartDate, SignerName1, SignerName2, SignerName3, SignerName4, SignerName5, SignerPost1, SignerPost2, SignerPost3, SignerPost4, SignerPost5) VALUES "
                    + "(14020101, 'قدیمی', '', '', '', '', 'مدیر', '', '', '', ''),"
                    + "(14030101, 'رضا کریمی', 'مینا احمدی', '', '', '', 'تهیه کننده', 'حسابدار', 'مدیر عامل', '', ''),"
                    + "(14030601, 'آینده', '', '', '', '', 'مدیر', '', '', '', '');", cn).ExecuteNonQuery();
            }
            string oldCs = CommonsCF.cnnString;
            try
            {
                CommonsCF.cnnString = cs;
                var dt = new DataTable();
                foreach (string c in new[] { "ردیف", "شماره", "شماره/کد پرسنلی", "نام", "نام خانوادگی", "حقوق پایه", "اضافه کار", "حق مسکن", "بیمه", "مالیات", "توضیحات" })
                    dt.Columns.Add(c);
                dt.Rows.Add("1", "101", "P-101", "علی", "رضایی", "5000", "700", "300", "350", "120", "");
                dt.Rows.Add("2", "102", "P-102", "سارا", "محمدی", "6000", "0", "300", "420", "150", "مرخصی");
                // The totals row is made from dt's schema with NewRow but never added to dt; it is
                // passed to the report separately.
                DataRow sum = dt.NewRow();
                sum["حقوق پایه"] = "11000"; sum["اضافه کار"] = "700"; sum["حق مسکن"] = "600"; sum["بیمه"] = "770"; sum["مالیات"] = "270"; sum["توضیحات"] = "-";

                string path = Path.Combine(dir, "payroll.xlsx");
                // With no steps, Answer only collects message boxes, and none may appear;
                // CreateExcle must return true.
                List<string> shown = Answer(() => Assert.True(new SallaryExcelReportClass(path, dt, sum, false, "مرداد ۱۴۰۳", 1403, 5).CreateExcle()));
                Assert.Empty(shown);

                using (var p = new ExcelPackage(new FileInfo(path)))
                {
                    ExcelWorksheet ws = p.Workbook.Worksheets[1];
                    string[] merged = ws.MergedCells.Cast<string>().ToArray();
                    // The row-number, name and notes columns are not repeated in the sections. The
                    // other five count as income unless listed in ListB and as deductions unless
                    // listed in ListC, each section rounded up to a pair. The section headers span
                    // exactly the columns the rows fill.
                    Assert.Equal("گزارش اکسل  -  مرداد ۱۴۰۳", ws.Cells[3, 1].Text);
                    Assert.Equal("درآمد", ws.Cells[4, 6].Text);
                    Assert.Contains("F4:K4", merged);
                    Assert.Equal("کسور", ws.Cells[4, 12].Text);
                    Assert.Contains("L4:Q4", merged);
                    Assert.Equal("توضیحات", ws.Cells[4, 18].Text);
                    Assert.Contains("R4:R6", merged);
                    // The five identity columns fill A to E on the first employee's row 7.
                    Assert.Equal(new[] { "1", "101", "P-101", "علی", "رضایی" }, Enumerable.Range(1, 5).Select(c => ws.Cells[7, c].Text).ToArray());
                    // Income starts at column 6 and deductions at column 12, so the fifth amount
                    // column sits at 12 + 4 = 16 and holds 120.
                    Assert.Equal("5000", ws.Cells[7, 6].Text);
                    Assert.Equal("120", ws.Cells[7, 16].Text);
                    Assert.Equal("مرخصی", ws.Cells[8, 18].Text);
                    Assert.Equal(18, ws.Dimension.End.Column);

                    // The totals row, then the signers in force on 1403/05/16: three blocks of 6 columns.
                    Assert.Equal("جمع کل", ws.Cells[9, 1].Text);
                    Assert.Contains("A9:E9", merged);
                    // The totals follow the same layout: the first amount total at column 6, and
                    // the fourth at 12 + 3 = 15 holding 770.
                    Assert.Equal("11000", ws.Cells[9, 6].Text);
                    Assert.Equal("770", ws.Cells[9, 15].Text);
                    Assert.Equal("-", ws.Cells[9, 18].Text);
                    // The 18 columns split into three signer blocks starting at columns 1, 7 and
                    // 13, with posts on row 10 and names on row 11; the third signer has a post
                    // but no name, and its block M11:R12 ends the sheet on row 12.
                    Assert.Equal("تهیه کننده", ws.Cells[10, 1].Text);
                    Assert.Equal("رضا کریمی", ws.Cells[11, 1].Text);
                    Assert.Equal("حسابدار", ws.Cells[10, 7].Text);
                    Assert.Equal("مدیر عامل", ws.Cells[10, 13].Text);
                    Assert.Contains("M11:R12", merged);
                    Assert.Equal(12, ws.Dimension.End.Row);
                }
            }
            finally
            {
                CommonsCF.cnnString = oldCs;
            }
        }
        [Fact]
        public void GridExportThroughTheDialogCarriesTheGridFormatsAndSums()
        {
            string path = Path.Combine(dir, "grid-sum.xlsx");
            var host = new Form();
            try
            {
                GridEX grid = SalesGrid(host);
                // "d0" on Code is expected as the Excel format "0", and N0 on Amount as "#,##0".
                grid.RootTable.Columns["Code"].FormatString = "d0";

                // OK without changes keeps all three columns, so Amount lands in column C; with
                // the title, the header is row 3 and the data fills rows 4 to 6.
                Answer(() => ExcelReportClass.Export(grid, "فروش"), f => ((frmSelectExcelColumns)f).btnOk.PerformClick(), SaveAs(path));

                using (var p = new ExcelPackage(new FileInfo(path)))
                {
                    ExcelWorksheet ws = p.Workbook.Worksheets[1];
                    Assert.Equal("0", ws.Cells[4, 1].Style.Numberformat.Format);
                    Assert.Equal("#,##0", ws.Cells[4, 3].Style.Numberformat.Format);
                    // Here the footer is a SUM formula over the data rows, and with no last-row
                    // values the cell under Code stays empty.
                    Assert.Equal("SUM(C4:C6)", ws.Cells[7, 3].Formula);
                    Assert.Null(ws.Cells[7, 1].Value);
                }
            }
            finally
            {
                host.Dispose();
            }
        }

        [Fact]
        public void ReadingAMissingFileTellsTheUserAndGivesNull()
        {
            DataTable tbl = null;
            // A missing file is reported in a message box instead of thrown; Assert.Single
            // requires exactly one box.
            List<string> shown = Answer(() => tbl = ExcelReportClass.GetDataTableFromExcel(Path.Combine(dir, "none.xlsx")));
            Assert.Null(tbl);
            Assert.StartsWith("خظا هنگام باز کردن اکسل", Assert.Single(shown));
        }

        [Fact]
        public void BarcodeIsLookedUpOnTheMasterWorkbooksThirdSheet()
        {
            string oldPath = Functions.InstallPath;
            try
            {
                // InstallPath ends with "/", and the file name is appended with a backslash;
                // Windows accepts both separators.
                Functions.InstallPath = dir + "/";
                using (var p = new ExcelPackage())
                {
                    // Row 1 is a header; the code is matched in column A, and that row's columns
                    // B, C and D feed g1, g2 and the return value.
                    ExcelWorksheet ws = p.Workbook.Worksheets.Add("3");
                    ws.Cells[1, 1].Value = "بارکد";
                    ws.Cells[2, 1].Value = "6260000000011";
                    ws.Cells[3, 1].Value = "6260000000028";
                    ws.Cells[3, 2].Value = "لبنیات";
                    ws.Cells[3, 3].Value = "شیر";
                    ws.Cells[3, 4].Value = "شیر کم چرب";
                    p.SaveAs(new FileInfo(Functions.InstallPath + @"\master.xlsx"));
                }
                string g1 = null, g2 = null;
                Assert.Equal("شیر کم چرب", Functions.SearchjBarcodeInExcel("6260000000028", ref g1, ref g2));
                Assert.Equal("لبنیات", g1);
                Assert.Equal("شیر", g2);
                // A code that is not found returns "" and resets g1 to "", though g1 held a value
                // from the previous search.
                Assert.Equal("", Functions.SearchjBarcodeInExcel("999", ref g1, ref g2));
                Assert.Equal("", g1);
            }
            finally
            {
                Functions.InstallPath = oldPath;
            }
        }

        [Fact]
        public void UserPrinterFallsToTheDialogWhenTheSavedOneIsGone()
        {
            string oldPath = Functions.InstallPath;
            try
            {
                Functions.InstallPath = dir + "/";
                // User 1's saved printer, stored under an empty form name, names a printer that
                // does not exist.
                new LastState().Add(1, "", "DefaultPrinter", "Removed Printer");
                int listed = -1;
                UserPrinter up = null;
                // This machine has no printers: the saved one is not found, there is no default, and
                // the user leaves the printer dialog.
                Answer(() => up = PrinterManager.GetUserPrinter(false), f =>
                {
                    var printers = (frmSetPrinters)f;
                    listed = printers.cmbPrinter.ComboItems.Count;
                    printers.btnCancel.PerformClick();
                });
                // The dialog's list must hold exactly the installed printers.
                Assert.Equal(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count, listed);
                Assert.Equal("", up.DefaultPrinter);
                // Cancelling leaves DefaultPrinter empty and does not overwrite the saved name.
                Assert.Equal("Removed Printer", new LastState().GetState(1, "", "DefaultPrinter", ""));
            }
            finally
            {
                Functions.InstallPath = oldPath;
            }
        }

        [Fact]
        public void PdfHasItsHeaderRowsSummaryAndFooter()
        {
            var dt = new DataTable();
            dt.Columns.Add("Item");
            dt.Columns.Add("Price");
            dt.Rows.Add("Rice", "3000");
            dt.Rows.Add("Oil", "1000");
            dt.Rows.Add("Tea", "2500");
            var pdf = new Commons.Pdf.PdfHelper();
            pdf.Header = new Commons.Pdf.PdfHeader();
            pdf.Header.Items.Add(new Commons.Pdf.PdfTextItem { Text = "Sales report", H = 20, IsBold = true, FontSize = 14 });
            pdf.Rows = new Commons.Pdf.PdfBody { dt = dt };
            pdf.Rows.Cols.Add(new Commons.Pdf.PdfCol { Key = "Item", Caption = "Item", IsBold = true });
            pdf.Rows.Cols.Add(new Commons.Pdf.PdfCol { Key = "Price", Caption = "Price" });
            pdf.Summary = new Commons.Pdf.PdfSummary();
            pdf.Summary.Items.Add(new Commons.Pdf.PdfTextItem { Text = "Total 6500", H = 20 });
            pdf.Footer = new Commons.Pdf.PdfFooter();
            pdf.Footer.Items.Add(new Commons.Pdf.PdfTextItem { Text = "Page 1", H = 20 });
            string path = Path.Combine(dir, "sales.pdf");
            pdf.CreatePdf(path);

            var reader = new iTextSharp.text.pdf.PdfReader(path);
            // Header, three rows, summary and footer all fit on one page.
            Assert.Equal(1, reader.NumberOfPages);
            // These ASCII texts appear as parenthesised literal strings in the page's content
            // stream.
            string content = System.Text.Encoding.ASCII.GetString(reader.GetPageContent(1));
            foreach (string text in new[] { "Sales report", "Rice", "Tea", "2500", "Total 6500", "Page 1" })
                Assert.Contains("(" + text + ")", content);
            reader.Close();
        }

        [Fact]
        public void PdfWritesPersianInTheParametersFont()
        {
            var dt = new DataTable();
            dt.Columns.Add("Item");
            foreach (string item in new[] { "زعفران", "پسته", "خرما", "<2 & 3>" })
                dt.Rows.Add(item);
            var pdf = new Commons.Pdf.PdfHelper();
            pdf.Rows = new Commons.Pdf.PdfBody { dt = dt };
            pdf.Rows.Cols.Add(new Commons.Pdf.PdfCol { Key = "Item", Caption = "Item 1" });
            string path = Path.Combine(dir, "persian.pdf");
            // FontName holds the DashboardFontNmae parameter (read once); DejaVu Sans has the Persian letters.
            string oldFont = Commons.Pdf.PdfHelper.FontName;
            try
            {
                // FontName is static, so the finally block puts it back for later tests.
                Commons.Pdf.PdfHelper.FontName = "DejaVu Sans";
                pdf.CreatePdf(path);
            }
            finally
            {
                Commons.Pdf.PdfHelper.FontName = oldFont;
            }

            // The text is written in the embedded font, whose ToUnicode map names the joined
            // letters (presentation forms) of every word, the Latin caption and a value's markup
            // characters, written as text.
            var reader = new iTextSharp.text.pdf.PdfReader(path);
            var fonts = reader.GetPageN(1).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Font);
            // Single requires exactly one font on the page, so the Latin caption and the Persian
            // rows share it.
            var font = fonts.GetAsDict(fonts.Keys.Single());
            // The "+" follows the subset tag that is prefixed to the name of an embedded subset
            // font.
            Assert.Contains("+DejaVuSans", font.GetAsName(iTextSharp.text.pdf.PdfName.Basefont).ToString());
            string map = System.Text.Encoding.ASCII.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes((iTextSharp.text.pdf.PrStream)iTextSharp.text.pdf.PdfReader.GetPdfObject(font.Get(iTextSharp.text.pdf.PdfName.Tounicode))));
            // The regex takes each "<lo><hi><dest>" entry of the ToUnicode CMap with 4 hex digits
            // per code and keeps dest as a char; entries of other shapes are not matched.
            string letters = string.Concat(System.Text.RegularExpressions.Regex.Matches(map, "<\\w{4}><\\w{4}><(\\w{4})>").Cast<System.Text.RegularExpressions.Match>().Select(m => (char)Convert.ToInt32(m.Groups[1].Value, 16)));
            // U+FB50 starts Arabic Presentation Forms-A, so no code from 0x600 to 0xFB4F means no
            // letter was written in its unjoined base form.
            Assert.True(letters.All(c => c < 0x600 || c >= 0xFB50), "Persian letters are written joined");
            foreach (char c in "زعفرانپستهخرماI1<&>")
                Assert.Contains(c, letters.Normalize(System.Text.NormalizationForm.FormKC));
            reader.Close();
        }
    }
}
