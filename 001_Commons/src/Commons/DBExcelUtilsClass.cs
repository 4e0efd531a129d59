/*
 * Two plain data classes for Excel report output. ExcelReportColumnsClass describes one column by
 * source name, caption, width, number format and a sum flag. ExcelLastRowValuesClass pairs a
 * column name with a value and a format for a final row. Their constructors only fill fields.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Management;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Commons
{
    public class ExcelReportColumnsClass
    {
        public string ColName;
        public string Caption;
        /// <summary>
        /// Every constructor assigns Width, so this initializer value of 20 never outlasts
        /// construction; the overloads without a width argument use 10.
        /// </summary>
        public int Width = 20;
        public string Format = "";
        /// <summary>
        /// No constructor sets this to true, so a caller that wants a sum must set it after
        /// construction.
        /// </summary>
        public bool HasSumFunction = false;
        public ExcelReportColumnsClass(string ColName, string Caption, int Width, string Format)
        {
            this.ColName = ColName;
            this.Caption = Caption;
            this.Width = Width;
            this.Format = Format;
        }
        public ExcelReportColumnsClass(string ColName, string Caption, string Format)
        {
            this.Width = 10;
            this.Format = "";
            this.HasSumFunction = false;
            this.ColName = ColName;
            this.Caption = Caption;
            this.Format = Format;
        }
        public ExcelReportColumnsClass(string ColName, string Caption)
        {
            this.Width = 10;
            this.Format = "";
            this.HasSumFunction = false;
            this.ColName = ColName;
            this.Caption = Caption;
            this.Width = 10;
        }
        /// <summary>
        /// Caption is copied from ColName, e.g. ("Amount", 15) gives Caption "Amount", Width 15 and
        /// an empty Format.
        /// </summary>
        public ExcelReportColumnsClass(string ColName, int Width)
        {
            this.Width = 10;
            this.Format = "";
            this.HasSumFunction = false;
            this.ColName = ColName;
            this.Caption = ColName;
            this.Width = Width;
        }
        public ExcelReportColumnsClass(string ColName)
        {
            this.Width = 10;
            this.Format = "";
            this.HasSumFunction = false;
            this.ColName = ColName;
            this.Caption = ColName;
        }
    }
    public class ExcelLastRowValuesClass
    {
        public string ColName;
        public string Value;
        public string Format = "";
        public ExcelLastRowValuesClass(string ColName, string Value, string Format)
        {
            this.ColName = ColName;
            this.Value = Value;
            this.Format = Format;
        }
    }
}
