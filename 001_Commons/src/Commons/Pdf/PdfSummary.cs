/*
 * Holds the summary band's text items; CreatePdf renders them right after the grid, one
 * PdfTextItem.Create call each.
 */
using System.Collections.Generic;

namespace Commons.Pdf
{
    public class PdfSummary
    {
        public List<PdfTextItem> Items = new List<PdfTextItem>();
        int MHeight = 0;
        public int PaddingTop = 10;
        public int PaddingRight = 10;
        public int PaddingBottom = 10;
        public int PaddingLeft = 10;
        public int Top = 220;

        public PdfSummary()
        {

        }

        public int Height { get { return MHeight; } }

        /// <summary>
        /// Height is the top and bottom padding (20 by default) plus the items' lowest bottom edge,
        /// so an empty summary still measures 20.
        /// </summary>
        public void SetHeight()
        {
            MHeight = PaddingTop + PaddingBottom;
            int MaxY = 0;
            foreach (PdfTextItem PTI in Items)
                if (PTI.Y + PTI.H + PTI.PaddingTop + PTI.PaddingBottom > MaxY)
                    MaxY = PTI.Y + PTI.H + PTI.PaddingTop + PTI.PaddingBottom;
            MHeight += MaxY;
        }
    }
}
