/*
 * TextBox with the shared font and right-to-left layout, an optional tooltip, and an opt-in
 * numeric-input mode. The constructor sets the fields before LoadDesign so that SetToolTip finds a
 * non-null text. The AcceptOnlyNumber setter hands the box to Functions.SetTextAsIntInput.
 */
namespace Commons
{
    using Commons.Properties;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class RenvebexTxt : TextBox
    {
        private string tooltiptext;
        private ToolTip _toolTip;
        private bool _AcceptOnlyNumber;

        public RenvebexTxt()
        {
                // This must be non-null before LoadDesign, because SetToolTip calls Equals on it.
                this.tooltiptext = "";
                this._toolTip = new ToolTip();
                this._AcceptOnlyNumber = false;
                this.LoadDesign();
        }

        protected void LoadDesign()
        {
            this.Width = 100;
            this.Height = 30;
            this.ForeColor = Color.Black;
            this.Font = new Font("B Nazanin", 10f);
            this.RightToLeft = RightToLeft.Yes;
            this.Anchor = AnchorStyles.Right;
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
            this._toolTip.RemoveAll();
            if (!this.tooltiptext.Equals(""))
            {
                this._toolTip.SetToolTip(this, this.tooltiptext);
            }
        }

        public bool AcceptOnlyNumber
        {
            get
            {
                return this._AcceptOnlyNumber;
            }
            set
            {
                this._AcceptOnlyNumber = value;
                // Only a true assignment calls SetTextAsIntInput, and each true assignment calls
                // it again. A false assignment just updates the flag.
                if (this._AcceptOnlyNumber)
                {
                    new Functions().SetTextAsIntInput(this);
                }
            }
        }
    }
}
