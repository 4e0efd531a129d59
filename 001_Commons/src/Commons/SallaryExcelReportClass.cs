/*
 * Builds a right-to-left salary report workbook from a DataTable and a totals row, and saves it to
 * FilePath. The constructor stores the inputs and calls FillColumns, which sorts the table's
 * columns into an income block and a deduction block and fixes the sheet width. CreateExcle runs
 * DoIt on a worker task while a marquee form stays responsive. DoIt writes the sheet from top to
 * bottom: title rows, a two-row column header, one row per data row with page breaks, a totals
 * row, and then an optional strip of signer blocks. The column counts from FillColumns must be
 * ready before DoIt runs, because every merged range and padding cell depends on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Commons
{
    /// <summary>
    /// Keeps the sheet layout as counts of columns per block. Income and deduction columns are
    /// placed two to a pair, so each block always spans an even number of sheet columns.
    /// </summary>
    public class SallaryExcelReportClass
    {
        /// <summary>
        /// The source rows. Its column names decide which columns land in the income and deduction
        /// blocks, and DoIt reads some fixed columns from it by name.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// The totals row. DoIt indexes it with dt's own DataColumn objects, and ADO.NET only
        /// accepts a DataColumn that belongs to the row's table, so this row must share dt's table
        /// (for example one made by dt.NewRow()).
        /// </summary>
        public DataRow drSum;
        public string WorkSheetName;
        public string FilePath;
        public bool ShowFile;
        public bool ShowMonth;
        public string MonthTitle;
        /// <summary>
        /// ListA holds the fixed identity columns, ListB holds names kept out of the income block,
        /// and ListC holds names kept out of the deduction block. All three are filled in
        /// FillColumns.
        /// </summary>
        List<string> ListA;
        List<string> ListB;
        List<string> ListC;
        /// <summary>
        /// HeaderColumns counts the ListA columns plus the row-number column. IncomeColumns and
        /// DecreaseColumns are rounded up to even counts, and TotalColumns adds one more for the
        /// notes column.
        /// </summary>
        int HeaderColumns;
        int IncomeColumns;
        int DecreaseColumns;
        int TotalColumns;
        /// <summary>
        /// These form the lookup key for the signers strip at the end of DoIt.
        /// </summary>
        int YearNo;
        int MonthNo;
        string Title;
        string NormalColor;
        string HeaderColor;
        string AlternateRowColor;
        string SumColor;
        Color TextColor;
        string FontName;
        int RowNumberColumnWidth;
        int MonthNoColumnWidth;
        int MonthNameColumnWidth;
        int NumberColumnWidth;
        int PayrollNumberColumnWidth;
        int FirstNameColumnWidth;
        int LastNameColumnWidth;
        int ValueColumnWidth;
        /// <summary>
        /// These are the data-row counts before the first page break and between later breaks, both
        /// read from settings.
        /// </summary>
        int FirstPageRows;
        int OtherPageRows;
        /// <summary>
        /// This is the current break threshold. DoIt overwrites it with FirstPageRows before the
        /// first data row and switches it to OtherPageRows after the first break.
        /// </summary>
        int PageRows;
        /// <summary>
        /// Fields get their defaults first and the arguments afterwards, so the arguments win where
        /// both set the same field.
        /// </summary>
        public SallaryExcelReportClass(string FilePath, DataTable dt, DataRow drSum, bool ShowMonth, string MonthTitle, int YearNo, int MonthNo)
        {
            WorkSheetName = "گزارش اکسل";
            ShowFile = CommonsCF.Setting.ShowExcelReportFile;
            this.ShowMonth = false;
            this.MonthTitle = "";
            ListA = new List<string>();
            ListB = new List<string>();
            ListC = new List<string>();
            HeaderColumns = 6;
            IncomeColumns = 0;
            DecreaseColumns = 0;
            TotalColumns = 0;
            this.YearNo = 0;
            this.MonthNo = 0;
            Title = "";
            NormalColor = "#FFFFFF";
            HeaderColor = "#C0C0C0";
            AlternateRowColor = "#EEEEEE";
            SumColor = "#C0C0C0";
            TextColor = Color.Black;
            FontName = "B Yekan";
            RowNumberColumnWidth = 8;
            MonthNoColumnWidth = 16;
            MonthNameColumnWidth = 16;
            NumberColumnWidth = 16;
            PayrollNumberColumnWidth = 20;
            FirstNameColumnWidth = 32;
            LastNameColumnWidth = 32;
            ValueColumnWidth = 16;
            // The page-break counts come from the shared settings object at construction time, so
            // later changes to the settings do not affect this instance.
            FirstPageRows = CommonsCF.Setting.SallaryExcelFirstPageRows;
            OtherPageRows = CommonsCF.Setting.SallaryExcelElseFirstPageRows;
            PageRows = 80;
            this.FilePath = FilePath;
            this.dt = dt;
            this.drSum = drSum;
            this.ShowMonth = ShowMonth;
            this.MonthTitle = MonthTitle;
            this.YearNo = YearNo;
            this.MonthNo = MonthNo;
            // This must come after dt is assigned, because FillColumns walks dt.Columns to count
            // the income and deduction columns.
            FillColumns();
        }
        /// <summary>
        /// Fills the three name lists, picks the report font, and computes the block widths that
        /// DoIt uses for every merged range.
        /// </summary>
        void FillColumns()
        {

            DBAccess dB = DBAccess.GetDB(CommonsCF.cnnString);
            dB.KeepConnection = false;
            dB.DisConnect();
            // The font name comes from a stored report parameter. An empty value falls back to
            // Tahoma, replacing the default set in the constructor.
            FontName = ParametersManager.GetStringValue(GeneralParameters.ReportFontName);
            if(FontName.Equals(""))
            {
                FontName = "Tahoma";
            }
            // The two date columns appear only when ShowMonth is set. This changes HeaderColumns,
            // and DoIt reads the same two columns from each row under the same flag.
            if (ShowMonth)
            {
                ListA.Add("تاریخ شمارشی");
                ListA.Add("تاریخ حقوق سالانه");
            }
            ListA.Add("شماره");
            ListA.Add("شماره/کد پرسنلی");
            ListA.Add("نام خانوادگی");
            ListA.Add("نام");
            // The extra column is the row-number column, which is not in ListA. The result is 7
            // with ShowMonth and 5 without it.
            HeaderColumns = ListA.Count + 1;
            
            // Columns whose names exactly match these entries are never placed in the income
            // block.
            ListB.Add("سال");
            ListB.Add("ماه");
            ListB.Add("حقوق روزانه");
            ListB.Add("حقوق مبنا");
            ListB.Add("جمع درآمد");
            ListB.Add("مفهوم");

            // Columns whose names exactly match these entries are never placed in the deduction
            // block. This list also covers the row-number and notes columns.
            ListC.Add("جمع کسور");
            ListC.Add("جمع پرداختی");
            ListC.Add("امضاء پرسنل");
            ListC.Add("توضیحات");
            ListC.Add("ردیف");

            // Each column is tested separately against both predicates, so one column may add to
            // both counts.
            foreach (DataColumn dtc in dt.Columns)
            {
                if (IsIncomeColumn(dtc.ColumnName))
                    IncomeColumns += 1;
                if (IsDecreaseColumn(dtc.ColumnName))
                    DecreaseColumns += 1;
            }
            // Adding the remainder rounds each count up to an even number to fit the two-per-pair
            // layout. For example, 5 income columns become 6, 4 stay 4, and 0 stays 0.
            IncomeColumns += IncomeColumns % 2;
            DecreaseColumns += DecreaseColumns % 2;

            // The final 1 is the notes column. With ShowMonth off, 5 income and 2 deduction
            // columns give 5 + 6 + 2 + 1 = 14.
            TotalColumns = HeaderColumns + IncomeColumns + DecreaseColumns + 1;
        }
        /// <summary>
        /// An exact, case-sensitive lookup in the fixed identity list.
        /// </summary>
        bool IsInListA(string s)
        {
            bool result = ListA.IndexOf(s) >= 0;
            return result;
        }
        /// <summary>
        /// DoIt calls this in the header pass, in each data row and in the totals row, always
        /// walking dt.Columns in the same order. That shared order keeps the data cells under their
        /// captions.
        /// </summary>
        bool IsIncomeColumn(string s)
        {
            // A column is income when its name is not in ListA, is not the row-number or notes
            // column, is not an exact entry of ListB, does not start with "سنوات " and does not
            // contain " پ.".
            bool result = !IsInListA(s) && s != "ردیف" && s != "توضیحات" &&
                ListB.IndexOf(s) < 0 && s.IndexOf("سنوات ") != 0 && !s.Contains(" پ.");
            return result;
        }
        /// <summary>
        /// ListB is not consulted here, and the row-number and notes columns are excluded through
        /// ListC.
        /// </summary>
        bool IsDecreaseColumn(string s)
        {
            // Like IsIncomeColumn, but checked against ListC.
            bool result = !IsInListA(s) &&
                ListC.IndexOf(s) < 0 && s.IndexOf("سنوات ") != 0 && !s.Contains(" پ.");
            return result;
        }
        /// <summary>
        /// Returns true when the file was written. On any failure it returns false after showing
        /// the error message, so it never lets an exception escape to the caller.
        /// </summary>
        public bool CreateExcle()
        {
            Marquee pg = Marquee.ShowPgs();
            try
            {
                bool result = true;
                // The workbook is built on a thread-pool task so the UI thread stays free to
                // animate the marquee form.
                Task pWork = Task.Factory.StartNew(() => DoIt());
                // The UI thread polls every 256 ms and pumps pending window messages with DoEvents
                // between polls, so the form repaints while it waits.
                while (pWork.IsCompleted == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(256);
                }
                // The task's AggregateException is unwrapped to its root cause, so the catch block
                // shows the real message rather than the wrapper's.
                if (pWork.IsFaulted)
                    throw pWork.Exception.GetBaseException();
                pg.Close();
                result = true;
                return result;
            }
            catch (Exception ex)
            {
                // The marquee form is closed on the failure path too, before the message box is
                // shown.
                pg.Close();
                DialogResult x = FarsiMSG.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Applies one full cell style to a range: alignment, a solid fill from an HTML colour
        /// string, a 12-point font with the given boldness, optional merge and outer border, a
        /// number format and right-to-left reading order.
        /// </summary>
        public void FormatRange(ExcelRange range,
            HorizontalAlignments hAlign, VerticalAlignments vAlign,
            CellTextFormats TextFormat, string BackColor,
            Color ForeColor, string Fontname, bool IsFontbold, bool Merged, bool HasBorder)
        {
            // The enums are compared by their integer values. An alignment value outside the three
            // handled cases leaves the range's current alignment unchanged.
            if ((int)hAlign == (int)HorizontalAlignments.Center)
                range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            else if ((int)hAlign == (int)HorizontalAlignments.Left)
                range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
            else if ((int)hAlign == (int)HorizontalAlignments.Right)
                range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;

            if ((int)vAlign == (int)VerticalAlignments.Center)
                range.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            else if ((int)vAlign == (int)VerticalAlignments.Top)
                range.Style.VerticalAlignment = ExcelVerticalAlignment.Top;
            else if ((int)vAlign == (int)VerticalAlignments.Bottom)
                range.Style.VerticalAlignment = ExcelVerticalAlignment.Bottom;

            // The fill pattern must be Solid for the background colour to show. BackColor must be
            // a string that ColorTranslator.FromHtml can parse, such as "#EEEEEE".
            range.Style.Fill.PatternType = ExcelFillStyle.Solid;
            range.Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml(BackColor));
            var font = range.Style.Font;
            // The font face and a fixed 12-point size are copied from a System.Drawing.Font. The
            // boldness and colour set below then override what that font carries.
            font.SetFromFont(new System.Drawing.Font(Fontname, 12.0F));
            font.Bold = IsFontbold;
            font.Italic = false;
            font.Color.SetColor(ForeColor);
            // Merging is skipped when false, so callers pass a single-cell range when they only
            // want styling.
            if (Merged)
            {
                range.Merge = true;
            }
            if (HasBorder)
            {
                range.Style.Border.BorderAround(ExcelBorderStyle.Thin);
            }
            // Only Number, Amount and Float set a format. Other values, including the String value
            // used by every call in DoIt, leave the format untouched. Values in DoIt are written
            // as strings, so these formats would not change how they display.
            if ((int)TextFormat == (int)CellTextFormats.Number)
            {
                range.Style.Numberformat.Format = "#,##0";
            }
            else if ((int)TextFormat == (int)CellTextFormats.Amount)
            {
                range.Style.Numberformat.Format = "#,###";
            }
            else if ((int)TextFormat == (int)CellTextFormats.Float)
            {
                range.Style.Numberformat.Format = "#.00";
            }
            // Reading order is set on every range so Persian text flows right to left inside each
            // cell, on top of the sheet-level right-to-left view.
            range.Style.ReadingOrder = OfficeOpenXml.Style.ExcelReadingOrder.RightToLeft;
        }

        /// <summary>
        /// Writes the whole workbook in one pass. The running startRow and column cursors move
        /// forward, and each section starts where the previous one stopped. With an empty Title,
        /// row 1 stays blank, rows 2–3 hold the titles, row 4 holds the block captions, rows 5–6
        /// hold the column captions, and data starts at row 7.
        /// </summary>
        void DoIt()
        {
            ExcelPackage excel = new ExcelPackage();
            excel.Workbook.Properties.Author = "سامانه حقوق";
            excel.Workbook.Properties.Title = "";
            // The sheet is added under a placeholder name and renamed straight away to
            // WorkSheetName.
            var workSheet = excel.Workbook.Worksheets.Add("sheet");
            workSheet.Name = WorkSheetName;

            // In a right-to-left view, column 1 is the rightmost column on screen.
            workSheet.View.RightToLeft = true;
            // PageRows is reset here so each build starts counting toward the first-page break.
            PageRows = FirstPageRows;

            bool hasData = false;
            // startRow is advanced before each title row is written, so the first written row is
            // 2.
            int startRow = 1;
            int column = 1;
            int number = 0;
            int columnIndex = 0;
            int row = 0;
            int pageRow = 0;
            ExcelRange range = null;
            if (!Title.Equals(""))
            {
                startRow++;
                workSheet.Cells[startRow, 1].Value = Title;
                range = workSheet.Cells[startRow, 1, startRow, TotalColumns];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
            }

            // The office title is merged across all TotalColumns columns, so it spans the full
            // report width.
            startRow++;
            workSheet.Cells[startRow, 1].Value = CommonsCF.Setting.OfficeTitle;
            range = workSheet.Cells[startRow, 1, startRow, TotalColumns];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Top,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            // The caption joins fixed text with MonthTitle, and MonthTitle may be empty.
            startRow++;
            string s = "گزارش اکسل  -  " + MonthTitle;
            workSheet.Cells[startRow, 1].Value = s;
            range = workSheet.Cells[startRow, 1, startRow, TotalColumns];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            // This row holds the group captions: one over the identity columns, one over the
            // income block, one over the deduction block, and the notes caption.
            startRow++;
            workSheet.Cells[startRow, 1].Value = "سرفصل";
            range = workSheet.Cells[startRow, 1, startRow, HeaderColumns];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, HeaderColor, TextColor, FontName, true, true, true);
            
            // The income caption spans IncomeColumns columns, starting just after the identity
            // columns.
            workSheet.Cells[startRow, HeaderColumns + 1].Value = "درآمد";
            range = workSheet.Cells[startRow, HeaderColumns + 1, startRow, HeaderColumns + IncomeColumns];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, HeaderColor, TextColor, FontName, true, true, true);

            workSheet.Cells[startRow, HeaderColumns + IncomeColumns + 1].Value = "کسور";
            range = workSheet.Cells[startRow, HeaderColumns + IncomeColumns + 1, startRow, 
                HeaderColumns + IncomeColumns + DecreaseColumns];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, HeaderColor, TextColor, FontName, true, true, true);

            // The notes caption is merged down three rows (startRow to startRow + 2), so it fills
            // the caption row and both column-caption rows.
            workSheet.Cells[startRow, HeaderColumns + IncomeColumns + DecreaseColumns + 1].Value = "توضیحات";
            range = workSheet.Cells[startRow, HeaderColumns + IncomeColumns + DecreaseColumns + 1, 
                startRow + 2, HeaderColumns + IncomeColumns + DecreaseColumns + 1];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, HeaderColor, TextColor, FontName, true, true, true);
            workSheet.Column(HeaderColumns + IncomeColumns + DecreaseColumns + 1).Width = ValueColumnWidth;
            // range still points at the merged notes cell from above, so only that caption is
            // rotated to vertical text.
            range.Style.TextRotation = 90;

            // Each identity caption below is merged over two rows, matching the two-row captions
            // of the value columns.
            startRow++;
            column = 1;
            workSheet.Cells[startRow, column].Value = "ردیف";
            // The widths set here fix the sheet column widths for the data rows below as well.
            range = workSheet.Cells[startRow, column, startRow + 1, column];
            workSheet.Column(column).Width = RowNumberColumnWidth;
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            if (ShowMonth)
            {
                column++;
                workSheet.Cells[startRow, column].Value = "تاریخ شمارشی";
                range = workSheet.Cells[startRow, column, startRow + 1, column];
                workSheet.Column(column).Width = MonthNoColumnWidth;
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

                column++;
                workSheet.Cells[startRow, column].Value = "تاریخ حقوق سالانه";
                range = workSheet.Cells[startRow, column, startRow + 1, column];
                workSheet.Column(column).Width = MonthNameColumnWidth;
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
            }
            column++;
            workSheet.Cells[startRow, column].Value = "شماره";
            range = workSheet.Cells[startRow, column, startRow + 1, column];
            workSheet.Column(column).Width = NumberColumnWidth;
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            column++;
            workSheet.Cells[startRow, column].Value = "شماره/کد پرسنلی";
            range = workSheet.Cells[startRow, column, startRow + 1, column];
            workSheet.Column(column).Width = PayrollNumberColumnWidth;
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            column++;
            workSheet.Cells[startRow, column].Value = "نام";
            range = workSheet.Cells[startRow, column, startRow + 1, column];
            workSheet.Column(column).Width = FirstNameColumnWidth;
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            column++;
            workSheet.Cells[startRow, column].Value = "نام خانوادگی";
            range = workSheet.Cells[startRow, column, startRow + 1, column];
            workSheet.Column(column).Width = LastNameColumnWidth;
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

            // The column cursor now sits on the first income column, HeaderColumns + 1.
            // columnIndex moves in step with i and picks each table column in turn.
            number = 0;
            columnIndex = -1;
            column++;
            hasData = false;
            DataColumn dc;
            // Only columns that pass IsIncomeColumn take a place. number counts those columns, and
            // every two numbered items share one pair of sheet columns.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                columnIndex++;
                dc = dt.Columns[columnIndex];
                if (!IsIncomeColumn(dc.ColumnName))
                    continue;
                number++;
                // An odd item opens a new pair. Its numbered caption goes on the upper caption
                // row, merged over both columns, and the items' numbers go in the lower row, one
                // per column. hasData records that the pair is still open.
                if (number % 2 == 1)
                {
                    hasData = true;
                    workSheet.Cells[startRow, column].Value = number.ToString() + "-" + dc.Caption;
                    range = workSheet.Cells[startRow, column, startRow, column + 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    // number is written as an int here, while the captions are strings.
                    workSheet.Cells[startRow + 1, column].Value = number;
                    range = workSheet.Cells[startRow + 1, column, startRow + 1, column];
                    workSheet.Column(column).Width = ValueColumnWidth;
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, false, true);
                    workSheet.Cells[startRow + 1, column + 1].Value = number + 1;
                    range = workSheet.Cells[startRow + 1, column + 1, startRow + 1, column + 1];
                    workSheet.Column(column + 1).Width = ValueColumnWidth;
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, false, true);
                }
                else
                {
                    // An even item writes its caption into the lower row, merged over the same two
                    // columns, and then moves the cursor to the next pair and closes it.
                    workSheet.Cells[startRow + 1, column].Value = number.ToString() + "-" + dc.Caption;
                    range = workSheet.Cells[startRow + 1, column, startRow + 1, column + 1];
                    workSheet.Column(column).Width = ValueColumnWidth;
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    column += 2;
                    hasData = false;
                }
            }
            // An odd count leaves the last pair open, so the cursor skips its two columns. For
            // example, with 3 items the cursor ends 4 columns past the start, which matches
            // IncomeColumns rounded up to 4.
            if (hasData)
                column += 2;

            // The deduction captions follow with the same pairing rules, starting right after the
            // income block.
            hasData = false;
            number = 0;
            columnIndex = -1;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                columnIndex++;
                dc = dt.Columns[columnIndex];
                if (!IsDecreaseColumn(dc.ColumnName))
                    continue;
                number++;
                if (number % 2 == 1)
                {
                    hasData = true;
                    workSheet.Cells[startRow, column].Value = number.ToString() + "-" + dc.Caption;
                    range = workSheet.Cells[startRow, column, startRow, column + 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    workSheet.Cells[startRow + 1, column].Value = number;
                    range = workSheet.Cells[startRow + 1, column, startRow + 1, column];
                    workSheet.Column(column).Width = ValueColumnWidth;
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, false, true);
                    workSheet.Cells[startRow + 1, column + 1].Value = number + 1;
                    range = workSheet.Cells[startRow + 1, column + 1, startRow + 1, column + 1];
                    workSheet.Column(column + 1).Width = ValueColumnWidth;
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, false, true);
                }
                else
                {
                    workSheet.Cells[startRow + 1, column].Value = number.ToString() + "-" + dc.Caption;
                    range = workSheet.Cells[startRow + 1, column, startRow + 1, column + 1];
                    workSheet.Column(column).Width = ValueColumnWidth;
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    column += 2;
                    hasData = false;
                }
            }
            if (hasData)
                column += 2;
            // The cursor moves past both caption rows to the first data row.
            startRow += 2;

            // Each table row becomes one sheet row. Cells are written in the same order as the
            // caption columns: identity, income, deduction, then notes.
            foreach (System.Data.DataRow r in dt.Rows)
            {
                row++;
                string backColor = NormalColor;
                // Even-numbered rows (2, 4, …) get the alternate fill, giving banded rows.
                if (row % 2 == 0)
                    backColor = AlternateRowColor;

                column = 1;
                // The identity and notes values are read by column name, so dt must contain these
                // columns. The two date columns are needed only when ShowMonth is set.
                workSheet.Cells[startRow, column].Value = r["ردیف"].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
                
                // The date cells must follow the same ShowMonth flag used for the captions, or
                // every later cell would shift by two columns.
                if (ShowMonth)
                {
                    column++;
                    workSheet.Cells[startRow, column].Value = r["تاریخ شمارشی"].ToString();
                    range = workSheet.Cells[startRow, column, startRow, column];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, backColor, TextColor, FontName, false, true, true);

                    column++;
                    workSheet.Cells[startRow, column].Value = r["تاریخ حقوق سالانه"].ToString();
                    range = workSheet.Cells[startRow, column, startRow, column];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, backColor, TextColor, FontName, false, true, true);

                }
                column++;
                workSheet.Cells[startRow, column].Value = r["شماره"].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, backColor, TextColor, FontName, false, true, true);

                column++;
                workSheet.Cells[startRow, column].Value = r["شماره/کد پرسنلی"].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, backColor, TextColor, FontName, false, true, true);

                column++;
                workSheet.Cells[startRow, column].Value = r["نام"].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, backColor, TextColor, FontName, false, true, true);

                column++;
                workSheet.Cells[startRow, column].Value = r["نام خانوادگی"].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
                
                // Every income column takes one sheet column per row. hasData flips on each
                // column, so it ends true exactly when the count is odd.
                hasData = false;
                foreach (DataColumn d in dt.Columns)
                {
                    if (!IsIncomeColumn(d.ColumnName))
                        continue;
                    column++;
                    hasData = !hasData;
                    workSheet.Cells[startRow, column].Value = r[d].ToString();
                    range = workSheet.Cells[startRow, column, startRow, column];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
                }
                // For an odd count, a blank styled cell fills the empty half of the last pair, so
                // the deduction values start at the same column as their captions.
                if (hasData)
                {
                    column++;
                    workSheet.Cells[startRow, column].Value = "";
                    range = workSheet.Cells[startRow, column, startRow, column];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
                }

                // The deduction values use the same flip-and-pad rule as the income values.
                hasData = false;
                foreach (DataColumn d in dt.Columns)
                {
                    if (!IsDecreaseColumn(d.ColumnName))
                        continue;
                    column++;
                    hasData = !hasData;
                    workSheet.Cells[startRow, column].Value = r[d].ToString();
                    range = workSheet.Cells[startRow, column, startRow, column];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
                }
                if (hasData)
                {
                    column++;
                    workSheet.Cells[startRow, column].Value = "";
                    range = workSheet.Cells[startRow, column, startRow, column];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
                }

                // The notes value lands in the last column, TotalColumns.
                column++;
                workSheet.Cells[startRow, column].Value = r["توضیحات"].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, backColor, TextColor, FontName, false, true, true);
              
                // startRow now points at the row after the one just written. A page break placed
                // there starts the next page with that row.
                startRow++;
                pageRow++;
                // The break test counts the data rows since the last break. With FirstPageRows 20
                // and OtherPageRows 25, breaks come after rows 20, 45 and 70.
                if (pageRow == PageRows)
                {
                    // After the first break the threshold switches to OtherPageRows and the
                    // counter restarts. If FirstPageRows is 0 or less, the counter never equals
                    // it, so no break is set at all.
                    workSheet.Row(startRow).PageBreak = true;
                    PageRows = OtherPageRows;
                    pageRow = 0;
                }
            }

            // The totals row goes directly under the last data row. Its label is merged over all
            // HeaderColumns identity columns.
            column = 1;
            workSheet.Cells[startRow, column].Value = "جمع کل";
            range = workSheet.Cells[startRow, column, startRow, column + HeaderColumns - 1];
            FormatRange(range, HorizontalAlignments.Right, VerticalAlignments.Center,
                CellTextFormats.String, SumColor, TextColor, FontName, true, true, true);
            // The cursor is left on the last identity column, so the increment inside the loop
            // lands on the first income column.
            column += HeaderColumns - 1;

            hasData = false;
            // Totals are read from drSum using dt's columns, in the same order and with the same
            // padding rules as the data rows, so each total sits under its column.
            foreach (DataColumn d in dt.Columns)
            {
                if (!IsIncomeColumn(d.ColumnName))
                    continue;
                column++;
                hasData = !hasData;
                workSheet.Cells[startRow, column].Value = drSum[d].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, SumColor, TextColor, FontName, true, true, true);
            }
            // Odd counts get a blank padding cell, as in the data rows.
            if (hasData)
            {
                column++;
                workSheet.Cells[startRow, column].Value = "";
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, SumColor, TextColor, FontName, true, true, true);
            }
            hasData = false;
            foreach (DataColumn d in dt.Columns)
            {
                if (!IsDecreaseColumn(d.ColumnName))
                    continue;
                column++;
                hasData = !hasData;
                workSheet.Cells[startRow, column].Value = drSum[d].ToString();
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, SumColor, TextColor, FontName, true, true, true);
            }
            if (hasData)
            {
                column++;
                workSheet.Cells[startRow, column].Value = "";
                range = workSheet.Cells[startRow, column, startRow, column];
                FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                    CellTextFormats.String, SumColor, TextColor, FontName, true, true, true);
            }
            column++;
            // drSum must contain the notes column by name, like the data rows.
            workSheet.Cells[startRow, column].Value = drSum["توضیحات"].ToString();
            range = workSheet.Cells[startRow, column, startRow, column];
            FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                CellTextFormats.String, SumColor, TextColor, FontName, true, true, true);

            //================================================
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            // The signer lookup key joins the year, the month padded to two digits, and a literal
            // "16". For example, YearNo 1402 and MonthNo 7 give the string "14020716", which
            // becomes the number 14020716. A null result skips the whole signer strip.
            DocsSignersClass dsc = DocsSignersClass.GetSigners(db, Convert.ToInt64(YearNo.ToString() + ((MonthNo < 10) ? "0" + MonthNo.ToString() : MonthNo.ToString()) + "16"));
            if (dsc != null)
            {
                ++startRow;
                // nn counts the signer slots (0 to 5) that have a name or a post. Only those slots
                // get a block.
                int nn = 0;
                if (!dsc.SignerName1.Equals("") || !dsc.SignerPost1.Equals(""))
                    nn += 1;
                if (!dsc.SignerName2.Equals("") || !dsc.SignerPost2.Equals(""))
                    nn += 1;
                if (!dsc.SignerName3.Equals("") || !dsc.SignerPost3.Equals(""))
                    nn += 1;
                if (!dsc.SignerName4.Equals("") || !dsc.SignerPost4.Equals(""))
                    nn += 1;
                if (!dsc.SignerName5.Equals("") || !dsc.SignerPost5.Equals(""))
                    nn += 1;
                // Each block gets the floor of TotalColumns / nn columns. For example, with 14
                // columns and 3 signers, r3 is 2 and nn2 is 4, so the blocks fill columns 1–4, 5–8
                // and 9–12, and columns 13–14 stay empty. TotalColumns is at least 6 and nn at
                // most 5, so nn2 is never below 1 when a block is written.
                int nn2 = 0;
                if (nn > 0)
                {
                    int r3 = TotalColumns % nn;
                    nn2 = (TotalColumns - r3) / nn;
                }
                // Blocks are laid out from column 1 in slot order 1 to 5. Empty slots are skipped
                // without leaving a gap.
                column = 1;
                if (!dsc.SignerName1.Equals("") || !dsc.SignerPost1.Equals(""))
                {
                    workSheet.Cells[startRow, column].Value = dsc.SignerPost1;
                    // The post goes on the first strip row, merged over the block's nn2 columns.
                    range = workSheet.Cells[startRow, column, startRow, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    workSheet.Cells[startRow + 1, column].Value = dsc.SignerName1;
                    // The name is merged over the two rows below the post, which leaves room for a
                    // signature.
                    range = workSheet.Cells[startRow + 1, column, startRow + 2, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

                    // The cursor moves to the start of the next signer's block.
                    column += nn2;
                }
                if (!dsc.SignerName2.Equals("") || !dsc.SignerPost2.Equals(""))
                {
                    workSheet.Cells[startRow, column].Value = dsc.SignerPost2;
                    range = workSheet.Cells[startRow, column, startRow, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    workSheet.Cells[startRow + 1, column].Value = dsc.SignerName2;
                    range = workSheet.Cells[startRow + 1, column, startRow + 2, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);

                    column += nn2;
                }
                if (!dsc.SignerName3.Equals("") || !dsc.SignerPost3.Equals(""))
                {
                    workSheet.Cells[startRow, column].Value = dsc.SignerPost3;
                    range = workSheet.Cells[startRow, column, startRow, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    workSheet.Cells[startRow + 1, column].Value = dsc.SignerName3;
                    range = workSheet.Cells[startRow + 1, column, startRow + 2, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    column += nn2;
                }
                if (!dsc.SignerName4.Equals("") || !dsc.SignerPost4.Equals(""))
                {
                    workSheet.Cells[startRow, column].Value = dsc.SignerPost4;
                    range = workSheet.Cells[startRow, column, startRow, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    workSheet.Cells[startRow + 1, column].Value = dsc.SignerName4;
                    range = workSheet.Cells[startRow + 1, column, startRow + 2, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    column += nn2;
                }
                if (!dsc.SignerName5.Equals("") || !dsc.SignerPost5.Equals(""))
                {
                    workSheet.Cells[startRow, column].Value = dsc.SignerPost5;
                    range = workSheet.Cells[startRow, column, startRow, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    workSheet.Cells[startRow + 1, column].Value = dsc.SignerName5;
                    range = workSheet.Cells[startRow + 1, column, startRow + 2, column + nn2 - 1];
                    FormatRange(range, HorizontalAlignments.Center, VerticalAlignments.Center,
                        CellTextFormats.String, NormalColor, TextColor, FontName, true, true, true);
                    column += nn2;
                }
            }
            //================================================
            workSheet.PrinterSettings.Orientation = eOrientation.Landscape;
            workSheet.PrinterSettings.PaperSize = ePaperSize.A4;
            workSheet.PrinterSettings.FitToPage = true;
            // The workbook is written to FilePath only at the very end. An exception anywhere
            // above means nothing is saved, and CreateExcle reports the error.
            excel.SaveAs(new System.IO.FileInfo(FilePath));

        }
    }
}
