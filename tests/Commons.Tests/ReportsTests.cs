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
    /// <summary>Issue 11's jobs: Excel exports and reads, the payroll sheet, printers.</summary>
    public class ReportsTests : IDisposable
    {
        readonly string dir;

        public ReportsTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "commons-reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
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
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (busy) return;
                busy = true;
                try
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !f.Modal || done.Contains(f)) continue;
                        done.Add(f);
                        if (f is frmMessage)
                        {
                            messages.Add(f.Controls.OfType<Label>().First().Text);
                            f.Close();
                        }
                        else
                            steps[next++](f);
                        return;
                    }
                }
                finally { busy = false; }
            };
            timer.Start();
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.Equal(steps.Length, next);
            return messages;
        }

        /// <summary>Types the path into the save dialog's file name box and presses Save.</summary>
        static Action<Form> SaveAs(string path)
        {
            return f =>
            {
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
            amount.Prefix = "Sum";
            dt.Rows.Add(1, "برنج", 3000m);
            dt.Rows.Add(2, "روغن", 1000m);
            dt.Rows.Add(3, "چای", 2500m);
            return dt;
        }

        [Fact]
        public void DataTableExportFollowsTheDialogChoicesAndReadsBack()
        {
            string path = Path.Combine(dir, "sales.xlsx");
            DataTable dt = Sales();
            Answer(() => ExcelReportClass.Export(dt, "", "Sales", new List<ExcelLastRowValuesClass> { new ExcelLastRowValuesClass("Title", "جمع کل", "") }),
                f =>
                {
                    // The user unticks the code, moves the amount up above the title and sorts by it.
                    var sec = (frmSelectExcelColumns)f;
                    sec.lstColumns.SetItemChecked(0, false);
                    sec.lstColumns.SelectedIndex = 2;
                    sec.btnUp.PerformClick();
                    sec.cmbSort.SelectedKey = "Amount";
                    sec.btnOk.PerformClick();
                },
                SaveAs(path));

            // The caller's table is left as it was.
            Assert.Equal(3, dt.Columns.Count);
            Assert.Equal("برنج", dt.Rows[0]["Title"]);

            DataTable read = ExcelReportClass.ReadExcelFile(path);
            Assert.Equal(new[] { "مبلغ", "عنوان" }, read.Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray());
            Assert.Equal(new[] { "1000", "2500", "3000", "" }, read.Rows.Cast<DataRow>().Select(r => r["Col1"].ToString()).ToArray());
            Assert.Equal(new[] { "روغن", "چای", "برنج", "جمع کل" }, read.Rows.Cast<DataRow>().Select(r => r["Col2"].ToString()).ToArray());

            DataTable tbl = ExcelReportClass.GetDataTableFromExcel(path);
            Assert.Equal(new[] { "مبلغ", "عنوان" }, tbl.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal("1,000", tbl.Rows[0]["مبلغ"]);
            Assert.Equal("برنج", tbl.Rows[2]["عنوان"]);

            // The totals row sums the amounts; the formula is stored without a leading "=".
            using (var p = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets[1];
                Assert.Equal("SUM(A2:A4)", ws.Cells[5, 1].Formula);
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
                var grid = new GridEX();
                host.Controls.Add(grid);
                host.Show();
                DataTable dt = Sales();
                dt.Columns["Amount"].Prefix = "";
                grid.DataSource = dt;
                grid.RootTable.Columns["Code"].Visible = false;
                grid.RootTable.Columns["Amount"].AggregateFunction = AggregateFunction.Sum;
                grid.RootTable.Columns["Amount"].FormatString = "N0";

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
    }
}
