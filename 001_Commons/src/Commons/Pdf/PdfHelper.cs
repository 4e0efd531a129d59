using System.Collections.Generic;
using System.Data;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace Commons.Pdf
{
    /// <summary>
    /// The static page size and margins are shared by every header and footer when they size their
    /// bands.
    /// </summary>
    public class PdfHelper
    {
        /// <summary>
        /// This is read once, when the class is first used. Later changes to the parameter are not
        /// picked up.
        /// </summary>
        public static string FontName = ParametersManager.GetStringValue(GeneralParameters.DashboardFontNmae);
        public static int PageWidth = 800;
        public static int PageHeight = 600;
        public static int PageMarginTop = 4;
        public static int PageMarginRight = 4;
        public static int PageMarginBottom = 4;
        public static int PageMarginLeft = 4;

        public PdfHeader Header;
        public PdfBody Rows;
        public PdfSummary Summary;
        public PdfFooter Footer;

        /// <summary>
        /// The machine's fonts are registered once, where CreatePdf looks FontName up.
        /// RegisterDirectories reads Windows' font folder but not the subfolders of
        /// /usr/share/fonts, where Linux keeps its fonts.
        /// </summary>
        static PdfHelper()
        {
            FontFactory.RegisterDirectories();
            if (Directory.Exists("/usr/share/fonts"))
                foreach (string dir in Directory.GetDirectories("/usr/share/fonts", "*", SearchOption.AllDirectories))
                    FontFactory.RegisterDirectory(dir);
        }

        public PdfHelper()
        {

        }

        /// <summary>
        /// Joins the bands' HTML (header, a table of the body's captions and rows, the summary's
        /// items, footer) and hands it to iTextSharp's HTML parser, which writes the PDF file fn.
        /// </summary>
        public void CreatePdf(string fn)
        {
            string html = "<html><body>";
            if (Header != null)
                html += Header.Create();
            if (Rows != null && Rows.dt != null && Rows.Cols.Count > 0)
            {
                html += "<table width=\"100%\" cellpadding=\"2\"><tr>";
                foreach (PdfCol col in Rows.Cols)
                    html += "<td>" + col.CreateCaption() + "</td>";
                html += "</tr>";
                foreach (DataRow dr in Rows.dt.Rows)
                {
                    html += "<tr>";
                    foreach (PdfCol col in Rows.Cols)
                        html += "<td>" + col.CreateCell(dr) + "</td>";
                    html += "</tr>";
                }
                html += "</table>";
            }
            if (Summary != null)
                foreach (PdfTextItem PTI in Summary.Items)
                    html += PTI.Create();
            if (Footer != null)
                html += Footer.Create();
            html += "</body></html>";

            iTextSharp.text.Document doc = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(PageWidth, PageHeight), PageMarginLeft, PageMarginRight, PageMarginTop, PageMarginBottom);
            using (FileStream fs = new FileStream(fn, FileMode.Create))
            {
                PdfWriter.GetInstance(doc, fs);
                doc.Open();
                StyleSheet style = new StyleSheet();
                style.LoadTagStyle("body", "face", FontName);
                style.LoadTagStyle("body", "encoding", BaseFont.IDENTITY_H);
                PdfPCell page = new PdfPCell { Border = 0, Padding = 0, RunDirection = PdfWriter.RUN_DIRECTION_RTL };
                foreach (IElement element in HtmlWorker.ParseToList(new StringReader(html), style))
                {
                    List<IElement> texts = new List<IElement> { element };
                    if (element is PdfPTable)
                        foreach (PdfPRow row in ((PdfPTable)element).Rows)
                            foreach (PdfPCell cell in row.GetCells())
                            {
                                cell.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                                texts.AddRange(cell.CompositeElements ?? new List<IElement>());
                            }
                    // Right to left, iText writes ALIGN_LEFT text on the right and ALIGN_RIGHT text
                    // on the left, so a right-aligned item is set ALIGN_LEFT to stay on the right.
                    foreach (IElement text in texts)
                        if (text is Paragraph && ((Paragraph)text).Alignment == Element.ALIGN_RIGHT)
                            ((Paragraph)text).Alignment = Element.ALIGN_LEFT;
                    page.AddElement(element);
                }
                PdfPTable table = new PdfPTable(1) { WidthPercentage = 100 };
                table.AddCell(page);
                doc.Add(table);
                doc.Close();
            }
        }
    }
}
