/*
 * A LinkLabel preset with right-to-left layout, centred text, top-right anchoring, an underline on
 * hover, ellipsis trimming, a fixed font and a foreground colour taken from application settings.
 * The ToolTipText property keeps a single tooltip in step with its value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    public class RenvebexLnk : LinkLabel
    {
        public RenvebexLnk()
        {
            LoadDesign();
        }
        string _ToolTipText = "";
        /// <summary>
        /// Field initialisers run before the constructor body, so this ToolTip already exists when
        /// LoadDesign calls SetToolTip.
        /// </summary>
        ToolTip toolTip = new ToolTip();
       


        protected void LoadDesign()
        {
            this.AutoSize = true;
            this.Width =  120;
            this.Height = 26 ;
            
            this.ForeColor = Properties.Settings.Default.LblForeColor;

            this.Font = new System.Drawing.Font("IRANSans", 10F);

            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.LinkBehavior = LinkBehavior.HoverUnderline;
            this.AutoEllipsis = true;


            SetToolTip();



        }
        public string ToolTipText
        {
            get
            {
                return _ToolTipText;
            }
            set
            {
                _ToolTipText = value;

                SetToolTip();
            }
        }

        void SetToolTip()
        {
            // Clearing first means that assigning an empty string removes the previous tip instead
            // of leaving it shown.
            this.toolTip.RemoveAll();
            if (ToolTipText.Equals("") == false)
            {
                toolTip.SetToolTip(this, ToolTipText);
            }
        }
    }

}
