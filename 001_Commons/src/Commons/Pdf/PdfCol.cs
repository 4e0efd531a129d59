/*
 * Describes one grid column and renders it as HTML: a header cell showing Caption and, for each
 * data row, a cell showing that row's value under Key. Both methods build a gridCell div styled
 * from the same fields (colour, alignment, optional border) around a span that carries FontSize,
 * wrapped in bold tags when IsBold is set. CreatePdf puts each caption in the table's first row
 * and each cell in later rows, so the entries of Cols line up down the table.
 */
using System.Data;

namespace Commons.Pdf
{
    public class PdfCol
    {
        public string Key;
        public string Caption;
        public int X;
        public int W;

        public int PaddingTop;
        public int PaddingRight;
        public int PaddingBottom;
        public int PaddingLeft;

        public string border;
        public string color;
        public string bgColor;

        public bool IsBold;
        public int FontSize;
        
        public PdfTextAligns Align;

        /// <summary>
        /// Defaults give black text on white, no border, 10pt regular type, Default alignment and a
        /// width of 10.
        /// </summary>
        public PdfCol()
        {
            Key = "";
            Caption = "";
            X = 1;
            W = 10;

            PaddingTop = 0;
            PaddingRight = 0;
            PaddingBottom = 0;
            PaddingLeft = 0;
            
            border = "";
            color = "#000";
            bgColor = "#fff";
            IsBold = false;

            FontSize = 10;
            Align = PdfTextAligns.Default;
        }

        /// <summary>
        /// Header-cell markup; unlike CreateCell it also writes background-color and width, and
        /// Caption is inserted as given. text-align receives the enum member's name, e.g.
        /// "Default".
        /// </summary>
        public string CreateCaption()
        {
            string strHeaderItems = "<div class=\"gridCell\"";
            strHeaderItems += "style=\"";
            strHeaderItems += "color:" + color + "; ";
            strHeaderItems += "background-color:" + bgColor + "; ";
            strHeaderItems += "width:" + W.ToString() + "; ";
            strHeaderItems += "text-align:" + Align.ToString() + "; ";
            // An empty border string leaves the border property out.
            if (!border.Equals(""))
                strHeaderItems += "border:" + border + "; ";
            strHeaderItems += "\""; //for style

            strHeaderItems += ">"; //for div
            if (IsBold)
                strHeaderItems += "<b>";
            strHeaderItems += "<span ";
            strHeaderItems += "style=\"";
            strHeaderItems += "font-size:" + FontSize.ToString() + "pt; ";
            strHeaderItems += "\">"; //for style
            strHeaderItems += Caption;
            strHeaderItems += "</span>"; //for span
            if (IsBold)
                strHeaderItems += "</b>";
            strHeaderItems += "</div>"; //for gridCaption
            return strHeaderItems;
        }
        /// <summary>
        /// Data-cell markup for row dr, without the background colour and width the caption
        /// carries.
        /// </summary>
        public string CreateCell(DataRow dr)
        {
            string strHeaderItems = "<div class=\"gridCell\"";
            strHeaderItems += "style=\"";
            strHeaderItems += "color:" + color + "; ";
            strHeaderItems += "text-align:" + Align.ToString() + "; ";
            if (!border.Equals(""))
                strHeaderItems += "border:" + border + "; ";
            strHeaderItems += "\""; //for style

            strHeaderItems += ">"; //for div
            if (IsBold)
                strHeaderItems += "<b>";
            strHeaderItems += "<span ";
            strHeaderItems += "style=\"";
            strHeaderItems += "font-size:" + FontSize.ToString() + "pt; ";
            strHeaderItems += "\">"; //for style
            // Key must name a column of the row's table or the indexer throws; the text is
            // HTML-encoded so < and & print literally.
            strHeaderItems += System.Net.WebUtility.HtmlEncode(dr[Key].ToString());
            strHeaderItems += "</span>"; //for span
            if (IsBold)
                strHeaderItems += "</b>";
            strHeaderItems += "</div>"; //for gridCaption
            return strHeaderItems;
        }
    }
}
