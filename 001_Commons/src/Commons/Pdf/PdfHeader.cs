/*
 * Builds the page-header band: its text items sit in a container as wide as the page content,
 * whose height is the lowest bottom edge among them. Create recalculates that height on each call,
 * and CreatePdf places the header first.
 */
using System.Collections.Generic;

namespace Commons.Pdf
{
    public class PdfHeader
    {
        public List<PdfTextItem> Items = new List<PdfTextItem>();
        int MHeight = 0;

        public int Height { get { return MHeight; } }

        public PdfHeader()
        {

        }

        /// <summary>
        /// Takes the largest Y + H + PaddingTop + PaddingBottom over Items; an empty list leaves
        /// Height at 0.
        /// </summary>
        public void SetHeight()
        {
            MHeight = 0;
            int MaxY = 0;
            foreach (PdfTextItem PTI in Items)
                if (PTI.Y + PTI.H + PTI.PaddingTop + PTI.PaddingBottom > MaxY)
                {
                    MaxY = PTI.Y + PTI.H + PTI.PaddingTop + PTI.PaddingBottom;
                }
            MHeight += MaxY;
        }

        public string Create()
        {
            SetHeight();
            // Page width less both side margins, 800 - 4 - 4 = 792 with the defaults.
            int PageContentWidth = PdfHelper.PageWidth - PdfHelper.PageMarginRight - PdfHelper.PageMarginLeft;
            // A zero height means the header contributes nothing.
            if (Height == 0)
                return "";
            string strHeader = "<div id=\"header\">";

            strHeader += "<div class=\"gridHeaderContainer\">";

            strHeader += "<div class=\"gridHeader\"";
            strHeader += "style=\"";
            strHeader += "width:" + PageContentWidth.ToString() + "; ";
            strHeader += "height:" + Height.ToString() + "; ";
            strHeader += "\">";
            string CaptionRows = "";
            foreach (PdfTextItem PTI in Items)
                CaptionRows += PTI.Create();
            strHeader += CaptionRows;
            strHeader += "</div>"; //for gridHeader
            strHeader += "</div>"; //for gridHeaderContainer
            strHeader += "</div>"; //for header

            return strHeader;
        }
    }
}
