/*
 * Label with the shared font and right-to-left alignment, a transparent background and an optional
 * tooltip. LoadDesign runs in the constructor after the field initializers, so the tooltip text is
 * already "" when SetToolTip first reads it.
 */
namespace Commons
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class RenvebexLbl : Label
    {
        private string tooltiptext = "";
        private ToolTip _toolTip = new ToolTip();

        public RenvebexLbl()
        {
            this.LoadDesign();
        }

        protected void LoadDesign()
        {
            // With AutoSize off the label keeps the 100 by 30 size, and AutoEllipsis shortens text
            // that does not fit.
            this.AutoSize = false;
            this.Width = 100;
            this.Height = 30;
            this.ForeColor = Color.Black;
            this.Font = new Font("B Nazanin", 10f);
            this.RightToLeft = RightToLeft.Yes;
            this.TextAlign = ContentAlignment.MiddleRight;
            this.Anchor = AnchorStyles.Right;
            this.AutoEllipsis = true;                        
            this.BackColor = Color.Transparent;
            this.SetToolTip();
        }
 
        public string ToolTipText
        {
            get
            {
                return this.tooltiptext;
            }
            set
            {
                this.tooltiptext = value;
                this.SetToolTip();
            }
        }

        private void SetToolTip()
        {
            // Only this label's own ToolTip is cleared. An empty text leaves it with no tip, and a
            // null text would throw on Equals.
            this._toolTip.RemoveAll();
            if (!this.tooltiptext.Equals(""))
            {
                this._toolTip.SetToolTip(this, this.tooltiptext);
            }
        }
    }
}
