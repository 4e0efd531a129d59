/*
 * Button with the shared look and an optional tooltip. The constructor fills the fields and then
 * calls LoadDesign, which fixes the size, flat style, colors, right-to-left layout and icon. The
 * ToolTipText setter re-applies the tip each time it is assigned.
 */
namespace Commons
{
    using Commons.Properties;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class RenvebexBtn : Button
    {
        private string tooltiptext;
        private ToolTip _toolTip;

        public RenvebexBtn()
        {
                // This is set before LoadDesign runs, because LoadDesign calls SetToolTip, which
                // calls Equals on this field and would throw if it were still null.
                this.tooltiptext = "";
                this._toolTip = new ToolTip();
                this.LoadDesign();
        }

        protected void LoadDesign()
        {
            this.Width = 75;
            this.Height = 30;
            this.FlatStyle = FlatStyle.Flat;
                this.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xc7, 0xdc, 0xef);
            this.BackColor = Settings.Default.BtnBackColor;
            this.ForeColor = Settings.Default.BtnForeColor;
            this.Font = new Font("B Nazanin", 10f);
            this.RightToLeft = RightToLeft.Yes;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.TextAlign = ContentAlignment.MiddleRight;
            this.ImageAlign = ContentAlignment.MiddleLeft;
            this.Image = Resources.ok_16;
            this.Cursor=Cursors.Hand;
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
            // Each button owns its own ToolTip, so RemoveAll drops only this button's tip.
            // Assigning "" leaves it with no tip, and assigning null makes the Equals call throw.
            this._toolTip.RemoveAll();
            if (!this.tooltiptext.Equals(""))
            {
                this._toolTip.SetToolTip(this, this.tooltiptext);
            }
        }
    }
}
