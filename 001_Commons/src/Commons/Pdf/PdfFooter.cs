/*
 * Builds the page-footer band: its text items sit in a container as wide as the page content,
 * whose height is the lowest bottom edge among them. Create recomputes that height on each call,
 * and CreatePdf appends the footer last.
 */
using System.Collections.Generic;

namespace Commons.Pdf
{
    public class PdfFooter
    {
        public List<PdfTextItem> Items = new List<PdfTextItem>();
        int MHeight = 0;
        
        public int Height { get { return MHeight; } }

        public PdfFooter()
        {

        }

        /// <summary>
        /// Height is the largest Y + H + PaddingTop + PaddingBottom over Items, or 0 if empty;
        /// items ending at 0+20+2+2=24 and 30+10+0+0=40 give 40.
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
            // With no items, or none reaching below 0, the footer adds no markup.
            if (Height == 0)
                return "";
            int PageContentWidth = PdfHelper.PageWidth - PdfHelper.PageMarginRight - PdfHelper.PageMarginLeft;
            
            string strFotter = "<div id=\"footer\">";

            strFotter += "<div class=\"gridHeaderContainer\">";

            strFotter += "<div class=\"gridHeader\"";
            strFotter += "style=\"";
            strFotter += "width:" + PageContentWidth.ToString() + "; ";
            strFotter += "height:" + Height.ToString() + "; ";
            strFotter += "\">";
            string CaptionRows = "";
            foreach (PdfTextItem PTI in Items)
                CaptionRows += PTI.Create();
            strFotter += CaptionRows;
            strFotter += "</div>"; //for gridHeader
            strFotter += "</div>"; //for gridHeaderContainer
            strFotter += "</div>"; //for footer

            return strFotter;
        }
    }
}
