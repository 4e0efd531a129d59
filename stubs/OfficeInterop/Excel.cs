// Stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel), which needs Excel on Windows and
// can't be had here. It holds only the members ExcelReportClass.FormattingExcelCells calls: a cell
// range's fill and font. A caller that drives Excel hands in the range.
namespace Microsoft.Office.Interop.Excel
{
    public interface Range
    {
        Interior Interior { get; }
        Font Font { get; }
    }

    public interface Interior
    {
        object Color { get; set; }
    }

    public interface Font
    {
        object Color { get; set; }
        object Bold { get; set; }
    }
}
