/*
 * Holds one positioned piece of text and renders it as a gridRow div; the header, footer and
 * summary bands collect these and join their Create output. The bands read Y, H, PaddingTop and
 * PaddingBottom to size themselves, while X, Y, W and H go into the div's left, top, width and
 * height styles.
 */
namespace Commons.Pdf
{
    public class PdfTextItem
    {
        public string Text;
        public int X;
        public int Y;
        public int W;
        public int H;

        public int PaddingTop;
        public int PaddingRight;
        public int PaddingBottom;
        public int PaddingLeft;

        public PdfTextAligns Align;
        public string color;
        public string border;
        public bool IsBold;

        public int FontSize;
        public bool IsPrinted;

        /// <summary>
        /// A new item sits at the origin with zero size, black 10pt regular text and no border.
        /// </summary>
        public PdfTextItem()
        {
            Text = "";
            X = 0;
            Y = 0;
            W = 0;
            H = 0;

            PaddingTop = 0;
            PaddingRight = 0;
            PaddingBottom = 0;
            PaddingLeft = 0;

            Align = PdfTextAligns.Default;
            color = "#000";
            border = "";
            IsBold = false;

            FontSize = 10;
            IsPrinted = false;
        }

        /// <summary>
        /// Text goes into the span as given, so any markup it holds reaches the HTML parser; the
        /// border property is written only when border is non-empty.
        /// </summary>
        public string Create()
        {
            string strHeaderItems = "<div class=\"gridRow\"";
            strHeaderItems += "style=\"";
            strHeaderItems += "color:" + color + "; ";
            strHeaderItems += "top:" + Y.ToString() + "; ";
            strHeaderItems += "left:" + X.ToString() + "; ";
            strHeaderItems += "width:" + W.ToString() + "; ";
            strHeaderItems += "height:" + H.ToString() + "; ";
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
            strHeaderItems += Text;
            strHeaderItems += "</span>"; //for span
            if (IsBold)
                strHeaderItems += "</b>";
            strHeaderItems += "</div>";
            return strHeaderItems;
        }
    }
}
