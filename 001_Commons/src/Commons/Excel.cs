/*
 * Builds .xlsx reports with EPPlus from a DataTable or a Janus GridEX grid, and reads the first
 * worksheet of an .xlsx file back into a DataTable. The static Export overloads fill an
 * ExcelReportClass instance with columns, title rows and extra footer cells, then call
 * CreateExcle. CreateExcle runs ExportExcel on a background task while the UI thread keeps pumping
 * messages behind a Marquee window. ExportExcel writes merged titles, a header row, shaded data
 * rows, an optional SUM row and then the ExtraData cells, and saves to FilePath. Export(GridEX,
 * string, string) passes grid formats to the DataTable overload through DataColumn.Prefix, which
 * GetExcelColumns(DataTable) decodes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OfficeOpenXml;
using System.Drawing;
using OfficeOpenXml.Style;
using System.Data;
using Janus.Windows.GridEX;
using Commons;

namespace Commons
{
    /// <summary>
    /// با استفاده از این کلاس می توانید یک جدول گزارش در اکسل ایجاد کنید
    /// </summary>
    public class ExcelReportClass
    {

        /// <summary>
        /// منبع بگارگیری داده ها از این متغیر استفاده می شود
        /// </summary>
        public System.Data.DataTable dt;
        /// <summary>
        /// نام برگه
        /// </summary>
        public string WorkSheetName;
        /// <summary>
        /// نام و مسیر فایل گزارش
        /// </summary>
        public string FilePath;
        /// <summary>
        /// عنوان های گزراش
        /// </summary>
        public List<string> ReportTitles;
        /// <summary>
        /// لیست ستون های موردنظر
        /// </summary>
        public List<ExcelReportColumnsClass> Columns;
        /// <summary>
        /// لیست مقادیر موردنظر
        /// </summary>
        public List<ExcelExtraDataClass> ExtraData;
        /// <summary>
        /// نمایش خودکار فایل گزارش
        /// </summary>
        public bool ShowFile = true;
        /// <summary>
        /// لسیت ردیفاتی که دارای رنگ هستند
        /// </summary>
        public List<int> ColoringRows;



        /// <summary>
        /// All four lists start empty, so callers can Add to them directly. ExportExcel also reads
        /// ColoringRows.Count without a null check.
        /// </summary>
        public ExcelReportClass()
        {
            ReportTitles = new List<String>();
            Columns = new List<ExcelReportColumnsClass>();
            ExtraData = new List<ExcelExtraDataClass>();
            ColoringRows = new List<int>();
            
        }
        /// <summary>
        /// Returns true only when ExportExcel finished without an exception. On failure it shows
        /// the error message and returns false. The caller's thread is held in this method until
        /// the export task ends.
        /// </summary>
        public bool CreateExcle()
        {
            Marquee mqu = Marquee.ShowPgs();
            try
            {
                bool IsOk = false;
                var task = System.Threading.Tasks.Task.Factory.StartNew(() => { ExportExcel(); })
                ;
                // Polls every 100 ms and runs DoEvents, so the form and the Marquee keep
                // repainting while the workbook is built off the UI thread.
                while (task.IsCompleted == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                if (task.Exception != null)
                {
                    // A faulted task stores an AggregateException. GetBaseException unwraps it, so
                    // the message shown below is the real EPPlus or IO error.
                    throw task.Exception.GetBaseException();
                }
                mqu.Close();
                IsOk = true;
                return IsOk;
            }
            catch (Exception ex)
            {
                // The progress window is closed on both the success and the failure path before
                // any message box appears.
                mqu.Close();

                FarsiMSG.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Formats a header range as bold 11 pt, centred, light gray fill, with thin borders on all
        /// four sides and no diagonal.
        /// </summary>
        public void SetCellFomatAsTableHeader(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border _border = range.Style.Border;
            range.Style.Font.Bold = true;
            range.Style.Font.Size = 11;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
            _border.Bottom.Style = _border.Top.Style = _border.Left.Style = _border.Right.Style = ExcelBorderStyle.Thin;
            _border.Diagonal.Style = ExcelBorderStyle.None;
        }
        /// <summary>
        /// Row style with the lightest fill, RGB 250. ExportExcel uses it for rows listed in
        /// ColoringRows, or for alternate rows when that list is empty.
        /// </summary>
        public void SetCellFomatAsTableRowOdd(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border _border = range.Style.Border;
            range.Style.Font.Bold = false;
            range.Style.Font.Size = 9;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(250, 250, 250));
            _border.Bottom.Style = _border.Top.Style = _border.Left.Style = _border.Right.Style = ExcelBorderStyle.Thin;
            _border.Diagonal.Style = ExcelBorderStyle.None;

        }
        /// <summary>
        /// Same as the odd-row style except for the darker RGB 220 fill, which gives the
        /// alternating stripe.
        /// </summary>
        public void SetCellFomatAsTableRowEven(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border _border = range.Style.Border;
            range.Style.Font.Bold = false;
            range.Style.Font.Size = 9;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(220, 220, 220));
            _border.Bottom.Style = _border.Top.Style = _border.Left.Style = _border.Right.Style = ExcelBorderStyle.Thin;
            _border.Diagonal.Style = ExcelBorderStyle.None;
        }
        /// <summary>
        /// Footer style used for ExtraData cells whose HasBorder is true: bold 12 pt on the same
        /// gray as even rows.
        /// </summary>
        public void SetCellFomatAsTableFooter(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border _border = range.Style.Border;
            range.Style.Font.Bold = true;
            range.Style.Font.Size = 12;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(220, 220, 220));
            _border.Bottom.Style = _border.Top.Style = _border.Left.Style = _border.Right.Style = ExcelBorderStyle.Thin;
            _border.Diagonal.Style = ExcelBorderStyle.None;
        }
        /// <summary>
        /// Turns a 1-based column number into letters, counting in base 26 with no zero digit. For
        /// 28: modulo = 27 % 26 = 1, giving 'B', and dividend = (28 - 1) / 26 = 1. Then modulo = 0
        /// gives 'A', so the result is "AB". For 26 the result is "Z", and 0 or less gives an empty
        /// string.
        /// </summary>
        private string getExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = String.Empty;
            while (dividend > 0)
            {
                int modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (int)((dividend - modulo) / 26);
            }
            return columnName;
        }
        /// <summary>
        /// Works on an Excel Interop Range, not an EPPlus range. The HTML colour code is converted
        /// to an OLE colour. Bold is only switched on here, never off, so a false flag leaves any
        /// existing bold unchanged.
        /// </summary>
        public void FormattingExcelCells(Microsoft.Office.Interop.Excel.Range range, string HTMLcolorCode, System.Drawing.Color fontColor, bool IsFontbold)
        {

            range.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.ColorTranslator.FromHtml(HTMLcolorCode));
            range.Font.Color = System.Drawing.ColorTranslator.ToOle(fontColor);
            if (IsFontbold == true)
            {
                range.Font.Bold = IsFontbold;
            }
        }
        public List<ExcelReportColumnsClass> GetExcelColumns(GridEX dgv)
        {
            List<ExcelReportColumnsClass> cols = new List<ExcelReportColumnsClass>();
            // Checkbox, image, up-down and chart columns are left out of the report; text columns,
            // the grid's ordinary ones, are kept.
            foreach (GridEXColumn dgvCol in dgv.RootTable.Columns)
            {
                if (dgvCol.ColumnType == ColumnType.CheckBox)
                {
                    continue;
                }
                if (dgvCol.ColumnType == ColumnType.Image)
                    continue;
                if (dgvCol.ColumnType == ColumnType.UpDown)
                    continue;
                if (dgvCol.ColumnType == ColumnType.Chart)
                    continue;
                // Hidden grid columns are dropped unless the SaveHiddenGridColInExcel setting is
                // on.
                if ((CommonsCF.Setting.SaveHiddenGridColInExcel ? false : dgvCol.Visible == false))
                    continue;
                // The column is keyed by DataMember, and every "N" is stripped from the grid
                // format. "N0" becomes "0", which ExportExcel maps to number format "0".
                cols.Add(new ExcelReportColumnsClass(dgvCol.DataMember, dgvCol.Caption, dgvCol.FormatString.Replace("N", "")));
            }
            return cols;
        }
        /// <summary>
        /// The format comes from each column's Prefix, as set by Export(GridEX, string, string). A
        /// column with no Prefix gets an empty Format, which matches none of ExportExcel's
        /// number-format rules.
        /// </summary>
        public List<ExcelReportColumnsClass> GetExcelColumns(System.Data.DataTable dt)
        {
            List<ExcelReportColumnsClass> cols = new List<ExcelReportColumnsClass>();
            foreach (System.Data.DataColumn dtc in dt.Columns)
            {
                ExcelReportColumnsClass col = new ExcelReportColumnsClass(dtc.ColumnName, dtc.Caption);
                // DecodeName reverses the EncodeName calls in Export. "Sum" decodes unchanged and
                // matches no Format rule, so HasSumFunction alone gives such a column its "#,##0"
                // format and its SUM row cell.
                col.Format = System.Xml.XmlConvert.DecodeName(dtc.Prefix);
                col.HasSumFunction = dtc.Prefix.Contains("Sum");
                cols.Add(col);
            }
            return cols;
        }

        /// <summary>
        /// خروجی اکسل از کنترل دیتا گرید وو
        /// </summary>
        /// <param name="dgv">دیتا گرید ویو موردنظر</param>
        public static void Export(GridEX dgv, string ReportTitle)
        {
            // Uses "Export" as the file-name prefix.
            Export(dgv, ReportTitle, "Export");
        }
        /// <summary>
        /// خروجی اکسل از کنترل دیتا گرید وو
        /// </summary>
        /// <param name="dgv">دیتا گرید ویو موردنظر</param>
        public static void Export(GridEX dgv, string ReportTitle, string FilePrefix)
        {

            // The grid's DataTable is changed in place: the Caption and Prefix set below stay on
            // it after the export. The DataTable overload copies the table only after this point.
            System.Data.DataTable dt = (System.Data.DataTable)dgv.DataSource;
            foreach (System.Data.DataColumn dtcol in dt.Columns)
            {
                String HeaderText = dtcol.ColumnName;
                String FormatString = "";
                bool HasSumFunction = false;
                // Grid columns are matched to table columns by Key. A table column with no grid
                // match keeps its ColumnName as caption, and its Prefix is left as it was.
                foreach (GridEXColumn dtgvcol in dgv.RootTable.Columns)
                {
                    if (dtgvcol.Key.Equals(dtcol.ColumnName))
                    {
                        HeaderText = dtgvcol.Caption;
                        FormatString = dtgvcol.FormatString;
                        if (dtgvcol.AggregateFunction == AggregateFunction.Sum)
                        {
                            HasSumFunction = true;
                        }
                        break;
                    }
                }
                dtcol.Caption = HeaderText;
                // The grid's format is carried to the DataTable overload in DataColumn.Prefix: "0"
                // becomes "1", "d0" becomes "0", and any format with "N" becomes "Sum" when the
                // column sums, otherwise "#". GetExcelColumns(DataTable) reads it back as Format,
                // and ExportExcel turns "1" and "0" into the number format "0" and the others into
                // "#,##0". Prefix takes only XML names, so the values are XML-encoded ("1" is stored
                // as "_x0031_") and GetExcelColumns(DataTable) decodes them.
                if (FormatString.Equals("0"))
                {
                    dtcol.Prefix = System.Xml.XmlConvert.EncodeName("1");
                }
                else if (FormatString.Equals("d0"))
                {
                    dtcol.Prefix = System.Xml.XmlConvert.EncodeName("0");
                }
                else if (FormatString.Contains("N"))
                {
                    if (HasSumFunction)
                    {
                        dtcol.Prefix = "Sum";
                    }
                    else
                    {
                        dtcol.Prefix = System.Xml.XmlConvert.EncodeName("#");
                    }
                }
            }

            // Passes no last-row values. Grid totals reach the sheet only through the "Sum" prefix
            // and the SUM row it produces.
            Export(dt, ReportTitle, FilePrefix, null);
        }
        /// <summary>
        /// Unlike the DataTable overload, this path shows no column-selection dialog. The columns
        /// come from the grid itself, through GetExcelColumns(GridEX).
        /// </summary>
        public static void Export(GridEX dgv, string ReportTitle, string FilePrefix, List<ExcelLastRowValuesClass> LastRowValues)
        {
            System.Windows.Forms.SaveFileDialog SFD = new System.Windows.Forms.SaveFileDialog();
            SFD.FileName = FilePrefix + "-" + DateTimeManager.GetNowDateLong().ToString() + ".xlsx";
            if (SFD.ShowDialog() == DialogResult.Cancel)
                return;
            ExcelReportClass oExcelReport = new ExcelReportClass();
            oExcelReport.Columns = oExcelReport.GetExcelColumns(dgv);
            oExcelReport.dt = (System.Data.DataTable)dgv.DataSource;
            oExcelReport.FilePath = SFD.FileName;
            oExcelReport.ReportTitles.Add(CommonsCF.Setting.OfficeTitle);
            oExcelReport.ReportTitles.Add(ReportTitle);

            // index is the 1-based sheet column of excelCol, because it follows the order of
            // Columns.
            int index = 0;
            foreach (ExcelReportColumnsClass excelCol in oExcelReport.Columns)
            {
                index++;
                GridEXColumn dgvCol = dgv.RootTable.Columns[excelCol.ColName];
                // An aggregated column whose total row is hidden in the grid gets the grid's
                // computed total as a footer cell. The row is titles + header + data rows + 1:
                // with 2 titles and 10 rows that is 2 + 1 + 10 + 1 = 14, just below the last data
                // row 13. The continue skips any LastRowValues entry for that column.
                if ((dgvCol.AggregateFunction != AggregateFunction.None) && (dgv.TotalRow != InheritableBoolean.True))
                {
                    oExcelReport.ExtraData.Add(new ExcelExtraDataClass(oExcelReport.ReportTitles.Count + 1 + oExcelReport.dt.Rows.Count + 1,
                        index, dgv.GetTotalRow().Cells[excelCol.ColName].Value.ToString(), "#,##0", "B Yekan", "11", true));
                    continue;
                }

                if (LastRowValues != null)
                {
                    foreach (ExcelLastRowValuesClass Item in LastRowValues)
                    {
                        if (Item.ColName.Equals(excelCol.ColName))
                        {
                            // Every matching entry adds a cell at the same position, so duplicate
                            // ColName entries are written in turn and the last one wins.
                            oExcelReport.ExtraData.Add(new ExcelExtraDataClass(
                                oExcelReport.ReportTitles.Count + 1 + oExcelReport.dt.Rows.Count + 1,
                                index, Item.Value,
                                Item.Format, "B Yekan", "11", true));
                        }

                    }

                }




            }
            oExcelReport.WorkSheetName = "گزارش اکسل";
            oExcelReport.ShowFile = CommonsCF.Setting.ShowExcelReportFile;
            // CreateExcle shows its own error message on failure, so a failed export shows that
            // message and then the access message below.
            bool isExported = oExcelReport.CreateExcle();
            if (isExported == true && oExcelReport.ShowFile == true)
            {
                // When the file is to be shown, a missing file after a successful export also
                // counts as a failure.
                if (System.IO.File.Exists(SFD.FileName))
                {
                    Functions.OpenFileLocation(SFD.FileName);
                }
                else
                {
                    isExported = false;
                }
            }

            if (isExported == false)
            {
                String Msg = "به دلیل عدم مجوز دسترسی به محل ذخیره گزارش" + System.Environment.NewLine;
                Msg += "امکان ساخت گزارش به صورت خودکار وجود نداشت!" + System.Environment.NewLine;
                Msg += "لطفا ابتدا نرم افزار را با دسترسی مدیریت (Admin) اجرا نمایید و سپس اقدام به ساخت گزارش اکسل کنید." + System.Environment.NewLine;
                Msg += "یا با مدیر سامانه تماس بگیرید";
                FarsiMSG.Show(Msg);
            }
        }
        public static void Export(System.Data.DataTable dt, string ReportTitle, string FilePrefix, List<ExcelLastRowValuesClass> LastRowValues)
        {
            // DataTable.Copy lets the column removal, reordering and sorting below leave the
            // caller's table untouched.
            dt = dt.Copy();
            frmSelectExcelColumns SEC = new frmSelectExcelColumns(dt, ReportTitle);
            DialogResult D = SEC.ShowDialog();
            // Cancellation is read from the form's FormResult property, not from the value
            // returned by ShowDialog.
            if (SEC.FormResult == DialogResult.Cancel)
            {
                return;
            }
            List<string> cols = SEC.GetSelectedCols();
            // Walks backwards so RemoveAt does not shift the indexes of columns not yet visited.
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                String col = dt.Columns[i].ColumnName;
                if (cols.Contains(col) == false)
                {
                    dt.Columns.RemoveAt(i);
                }
            }
            int Rows = 0;
            // SetOrdinal in selection order makes the sheet columns follow the order chosen in the
            // dialog.
            foreach (String col in cols)
            {
                dt.Columns[col].SetOrdinal(Rows);
                Rows++;
            }

            // A SelectedId above zero means a sort was chosen. ToTable turns the sorted view into
            // a new table, which then replaces dt.
            if (SEC.cmbSort.SelectedId > 0)
            {
                dt.DefaultView.Sort = SEC.cmbSort.SelectedKey;
                dt = dt.DefaultView.ToTable();
            }

            System.Windows.Forms.SaveFileDialog SFD = new System.Windows.Forms.SaveFileDialog();

            // A trailing hyphen is dropped so the name below does not contain "--".
            if (FilePrefix.EndsWith("-"))
            {
                FilePrefix = FilePrefix.Substring(0, FilePrefix.Length - 1);
            }
            SFD.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            String FileName = FilePrefix + "-" + DateTimeManager.GetNowDateLong().ToString() + ".xlsx";
            int i1 = 1;
            // Adds a counter until the name is free in the Documents folder. If prefix-D.xlsx
            // exists it tries prefix-D-1.xlsx, then prefix-D-2.xlsx, and so on. Only
            // InitialDirectory is checked, not any folder the user picks afterwards.
            while (System.IO.File.Exists(SFD.InitialDirectory + @"\" + FileName))
            {
                FileName = FilePrefix + "-" + DateTimeManager.GetNowDateLong().ToString() + "-" + i1.ToString() + ".xlsx";
                i1++;
            }
            SFD.FileName = FileName;


            if (SFD.ShowDialog() == DialogResult.Cancel)
                return;
            FileName = SFD.FileName;
            // Forces an .xlsx extension: a name ending in .xls has its last extension replaced,
            // and a name with no dot gets .xlsx appended.
            if (FileName.ToLower().EndsWith(".xlsx") == false)
            {
                if (FileName.Contains("."))
                {
                    FileName = FileName.Substring(0, FileName.LastIndexOf(".")) + ".xlsx";
                }
                else
                {
                    FileName += ".xlsx";
                }
            }
            ExcelReportClass oExcelReport = new ExcelReportClass();
            oExcelReport.Columns = oExcelReport.GetExcelColumns(dt);
            oExcelReport.dt = dt;
            oExcelReport.FilePath = FileName;
            // With an empty ReportTitle no title rows are written, so the header lands on sheet
            // row 1 and the footer arithmetic below uses a title count of 0.
            if (ReportTitle.Equals("") == false)
            {
                oExcelReport.ReportTitles.Add(CommonsCF.Setting.OfficeTitle);
                oExcelReport.ReportTitles.Add(ReportTitle);
            }

            int index = 0;
            foreach (ExcelReportColumnsClass excelCol in oExcelReport.Columns)
            {
                index++;

                if (LastRowValues != null)
                {
                    foreach (ExcelLastRowValuesClass Item in LastRowValues)
                    {
                        if (Item.ColName.Equals(excelCol.ColName))
                        {

                            // Footer row = titles + 1 + data rows + 1. With no titles and 5 rows:
                            // header row 1, data rows 2 to 6, footer row 7.
                            oExcelReport.ExtraData.Add(new ExcelExtraDataClass(
                                   oExcelReport.ReportTitles.Count + 1 + oExcelReport.dt.Rows.Count + 1,
                                   index, Item.Value,
                                   Item.Format, "B Yekan", "11", true));
                        }

                    }

                }




            }
            oExcelReport.WorkSheetName = "گزارش اکسل";
            oExcelReport.ShowFile = CommonsCF.Setting.ShowExcelReportFile;
            bool isExported = oExcelReport.CreateExcle();
            if (isExported == true && oExcelReport.ShowFile == true)
            {
                if (System.IO.File.Exists(FileName))
                {
                    Functions.OpenFileLocation(FileName);
                }
                else
                {
                    isExported = false;
                }
            }
            if (isExported == false)
            {
                String Msg = "به دلیل عدم مجوز دسترسی به محل ذخیره گزارش" + System.Environment.NewLine;
                Msg += "امکان ساخت گزارش به صورت خودکار وجود نداشت!" + System.Environment.NewLine;
                Msg += "لطفا ابتدا نرم افزار را با دسترسی مدیریت (Admin) اجرا نمایید و سپس اقدام به ساخت گزارش اکسل کنید." + System.Environment.NewLine;
                Msg += "یا با مدیر سامانه تماس بگیرید";
                FarsiMSG.Show(Msg);
            }
        }


        /// <summary>
        /// Reads worksheet 1 (EPPlus numbers worksheets from 1). Columns are named Col1 to ColN,
        /// and each one's caption is the row-1 cell value. Every later row becomes a DataRow of
        /// strings, with empty cells stored as "".
        /// </summary>
        public static System.Data.DataTable ReadExcelFile(string FileName)
        {
            ExcelPackage package = new ExcelPackage(new System.IO.FileInfo(FileName));
            ExcelWorksheet ws = package.Workbook.Worksheets[1];
            DataTable dt = new DataTable("Table1");
            for (int i = 1; i <= ws.Dimension.Columns; i += 1)
            {
                string ColString = "Col" + i.ToString();
                DataColumn dc = dt.Columns.Add(ColString);
                dt.Columns[ColString].Caption = ws.Cells[1, i].Value.ToString();

            }
            for (int i = 2; i <= ws.Dimension.Rows; i += 1)
            {
                DataRow dr = dt.NewRow();
                for (int j = 1; j <= ws.Dimension.Columns; j += 1)
                {
                    if (ws.Cells[i, j].Value == null)
                        dr["Col" + j.ToString()] = "";

                    else
                        dr["Col" + j.ToString()] = ws.Cells[i, j].Value.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Converts an '.xlsx' Excel spreadsheet into a <see cref="DataTable"/>. Read the first row as DataTable heading.
        /// </summary>
        /// <param name="path">Excel spreadsheet file location</param>
        /// <param name="hasHeader">True if the first row of the spreadsheet represents column headings</param>
        /// <returns>A <see cref="DataTable"/> of the Excel data, or null if the file could not be opened</returns>
        public static System.Data.DataTable GetDataTableFromExcel(string path, bool hasHeader = true)
        {
            int MaxCol = 0;
            return GetDataTableFromExcel(path, MaxCol, hasHeader);
        }

        /// <summary>
        /// The file is opened with File.OpenRead and loaded through the stream. If opening or
        /// loading fails, a message is shown and null is returned. Only the first worksheet is
        /// read.
        /// </summary>
        public static System.Data.DataTable GetDataTableFromExcel(string path, int MaxCol, bool hasHeader = true)
        {   
            using (var pck = new ExcelPackage())
            {
                try
                {
                    using (var stream = System.IO.File.OpenRead(path))
                    {
                        pck.Load(stream);
                    }
                }
                catch (System.Exception ex)
                {
                    DialogResult d = FarsiMSG.Show("خظا هنگام باز کردن اکسل" + System.Environment.NewLine + ex.Message);
                    return null;
                }

                ExcelWorksheet ws = pck.Workbook.Worksheets[1];
                System.Data.DataTable tbl = new System.Data.DataTable();
                if (hasHeader)
                {
                    int Cols = 0;
                    // Each column is named after its header cell's Text, and cells past MaxCol are
                    // skipped when MaxCol is positive. Two headers with the same text make
                    // Columns.Add throw a DuplicateNameException.
                    foreach (var firstRowCell in ws.Cells[1, 1, 1, ws.Dimension.End.Column])
                    {
                        Cols++;
                        if ((MaxCol > 0) && (Cols > MaxCol))
                        {
                            continue;
                        }
                        tbl.Columns.Add(hasHeader ? firstRowCell.Text
                            : string.Format("Column {0}", firstRowCell.Start.Column));
                    }
                }
                else
                {
                    // Without a header, columns are named Col1 to ColN and MaxCol does not limit
                    // how many are created. The row loop still skips cells past MaxCol, so those
                    // columns stay DBNull.
                    for (int i = 1; i <= ws.Dimension.End.Column; i += 1)
                    {
                        DataColumn cloumn = tbl.Columns.Add("Col" + i.ToString());
                    }
                }
                var startRow = hasHeader ? 2 : 1;
                for (int rowNum = startRow; rowNum <= ws.Dimension.End.Row; rowNum++)
                {
                    var wsRow = ws.Cells[rowNum, 1, rowNum, ws.Dimension.End.Column];
                    // An empty row is added first and then filled by cell position, so any cell
                    // not written keeps DBNull.
                    DataRow row = tbl.Rows.Add(new object[] { });
                    int Cols = 0;
                    foreach (var cell in wsRow)
                    {
                        Cols++;
                        if ((MaxCol > 0) && (Cols > MaxCol))
                        {
                            continue;
                        }
                        // A cell whose column lies beyond the table's columns is dropped, which
                        // keeps the index below inside range.
                        if (cell.Start.Column <= tbl.Columns.Count)
                        {
                            row[cell.Start.Column - 1] = cell.Text;
                        }
                    }
                }
                return tbl;
            }
        }


        /// <summary>
        /// Sheet rows are tracked in i as it goes: titles at rows 1 to T, the header at T + 1, data
        /// from T + 2, then an optional SUM row. Export's footer arithmetic relies on this layout.
        /// Any exception, including one from SaveAs, ends up in the task and is reported by
        /// CreateExcle.
        /// </summary>
        private void ExportExcel()
        {

            ExcelPackage excel = new ExcelPackage();
            excel.Workbook.Properties.Author = CommonsCF.Setting.OfficeTitle;
            excel.Workbook.Properties.Title = "خروجی اکسل";
            // The sheet is created as "Sheet1" and then renamed to WorkSheetName. The view is set
            // right-to-left.
            var workSheet = excel.Workbook.Worksheets.Add("Sheet1");            
            workSheet.Name = WorkSheetName;
            workSheet.View.RightToLeft = true;
            int i = 1;
            int j = 1;
            ExcelRange range = null;
            for (int Index = 0; Index < ReportTitles.Count; Index++)
            {
                // Each title is placed in column 1 and merged across as many columns as the report
                // has.
                range = workSheet.Cells[i, 1, i, Columns.Count];
                workSheet.Cells[i, 1].Value = ReportTitles[Index];
                range.Merge = true;
                i++;
            }
            for (int c = 1; c <= Columns.Count; c++)
            {
                workSheet.Cells[i, c].Value = Columns[c - 1].Caption;
                range = workSheet.Cells[i, 1, i, Columns.Count];
                // The whole header row is re-formatted on every pass, which produces the same
                // style each time.
                SetCellFomatAsTableHeader(range);
                
            }
            i++;
            foreach (DataRow dr in dt.Rows)
            {
                j = 1;
                foreach (ExcelReportColumnsClass excelcol in Columns)
                {
                    try
                    {

                        // A missing column name or a failed assignment lands in the catch, which
                        // leaves that cell as an empty string.
                        workSheet.Cells[i, j].Value = dr[excelcol.ColName];
                        
                        // The format rules are checked in order: "1" and "0" give a plain integer
                        // format, and any format containing "#" gives a thousands separator.
                        // Otherwise HasSumFunction alone decides the "#,##0" format.
                        if (excelcol.Format.Equals("1"))
                        {
                            workSheet.Cells[i, j].Style.Numberformat.Format = "0";
                        }
                        else if (excelcol.Format.Equals("0"))
                        {
                            workSheet.Cells[i, j].Style.Numberformat.Format = "0";
                        }
                        else if (excelcol.Format.Contains("#"))
                        {
                            workSheet.Cells[i, j].Style.Numberformat.Format = "#,##0";
                        }
                        else if (excelcol.HasSumFunction == true)
                        {
                            workSheet.Cells[i, j].Style.Numberformat.Format = "#,##0";
                        }


                    }
                    catch
                    {
                        workSheet.Cells[i, j].Value = "";
                    }
                    j++;
                    
                }
                range = workSheet.Cells[i, 1, i, Columns.Count];
                // With no ColoringRows the stripe follows the parity of i + titles + 1. With 2
                // titles, data row 4 gives 7 (odd, light) and row 5 gives 8 (even, darker).
                // ColoringRows holds sheet row numbers, not data-row indexes.
                if (ColoringRows.Count == 0)
                {
                    if ((i + ReportTitles.Count + 1) % 2 == 0)
                    {
                        SetCellFomatAsTableRowEven(range);
                    }
                    else
                    {
                        SetCellFomatAsTableRowOdd(range);
                    }
                }
                else
                {
                    if (ColoringRows.Contains(i))
                    {
                        SetCellFomatAsTableRowOdd(range);
                    }
                    else
                    {
                        SetCellFomatAsTableRowEven(range);
                    }
                }
                i++;

            }

            j = 1;
            bool HasSumCol = false;
            foreach (ExcelReportColumnsClass excelCol in Columns)
            {                               
                if (excelCol.HasSumFunction == true)
                {
                    HasSumCol = true;
                    range = workSheet.Cells[i,j];
                    // The sum runs from the first data row (titles + 2) to the last one (i - 1).
                    // With 2 titles and 10 rows, column 4 gets SUM(D4:D13) in row 14. EPPlus stores the
                    // formula as given, so it is written without a leading "=".
                    range.Formula = "SUM(" + getExcelColumnName(j) + (ReportTitles.Count + 2) + ":" + getExcelColumnName(j) + (i -1) + ")" ;                                        
                     workSheet.Cells[i, j].Style.Numberformat.Format = "#,##0";
                }
                j++;
            }
            if (HasSumCol == true)
            {
                i++;
            }
            // AutoFit runs before the ExtraData cells are written, so footer values play no part
            // in the column widths.
            for (int x = 1; x <= Columns.Count; x++)
            {
                workSheet.Column(x).AutoFit();
            }
            // ExtraData cells are placed at absolute positions. Export computes their row as
            // titles + rows + 2, the same row as the SUM row, so a cell in a summed column
            // overwrites that formula.
            foreach (ExcelExtraDataClass Item in ExtraData)
            {
                range = workSheet.Cells[Item.Row, Item.Col, Item.Row, Item.Col];
                workSheet.Cells[Item.Row, Item.Col].Value = Item.Value;
                // An empty Format leaves the number format already on the cell. A non-empty one
                // replaces it.
                if (Item.Format.Equals("") == false)
                {
                    range.Style.Numberformat.Format = Item.Format;
                }
                if (Item.HasBorder == true)
                {                    
                    SetCellFomatAsTableFooter(range);
                }
            }


            excel.SaveAs(new System.IO.FileInfo(FilePath));

        }
    }

    /// <summary>
    /// مقادیری که به قیمت ته صفحات گرارش اضافه می شوند
    /// </summary>
    public class ExcelExtraDataClass
    {
        /// <summary>
        /// ردیف موردنظر
        /// </summary>
        public int Row;
        /// <summary>
        /// ستون موردنظر
        /// </summary>
        public int Col;
        /// <summary>
        /// متن
        /// </summary>
        public string Value;
        /// <summary>
        /// قالب
        /// </summary>
        public string Format;
        /// <summary>
        /// نام قلم
        /// </summary>
        public string FontName;
        /// <summary>
        /// اندازه قلم
        /// </summary>
        public string FontSize;
        /// <summary>
        /// دارای خط تفكیك باشد
        /// </summary>
        public bool HasBorder;
        /// <summary>
        /// Row and Col are 1-based sheet coordinates, passed directly to EPPlus Cells[row, col] by
        /// ExportExcel.
        /// </summary>
        public ExcelExtraDataClass(int Row, int Col, string Value, string Format, string FontName, string FontSize, bool HasBorder)
        {
            this.Row = Row;
            this.Col = Col;
            this.Value = Value;
            this.Format = Format;
            this.FontName = FontName;
            this.FontSize = FontSize;
            this.HasBorder = HasBorder;
        }


    }
}
