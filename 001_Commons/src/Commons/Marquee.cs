/*
 * A modeless wait dialog with a marquee-style progress bar and two right-to-left labels. It is
 * created and shown by the static ShowPgs overloads, which return the form to the caller. The
 * caller changes the subtitle with SetSubTitle and closes the form when its work ends. Updates
 * call Application.DoEvents so the dialog repaints while the caller keeps the UI thread busy.
 */
using System;
using System.Windows.Forms;

namespace Commons
{
    public class Marquee : System.Windows.Forms.Form
    {
        #region "Keys"

        #endregion

        public int MaxValue = 0;
        public int CurrentValue = 0;

        #region Auto-Generated Code


        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		//Begin: Auto-Generated Code
		public RenvebexLbl lblTitle;
		public RenvebexLbl lblSubTitle;
		public System.Windows.Forms.ProgressBar progressBar1;
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.lblTitle = new RenvebexLbl();
			this.lblSubTitle = new RenvebexLbl();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.lblTitle.Font = new System.Drawing.Font("B Titr", 14.25F);
			this.lblTitle.ForeColor = System.Drawing.Color.Blue;
			this.lblTitle.Location = new System.Drawing.Point(8, 40);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblTitle.Size = new System.Drawing.Size(326, 42);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "لطفا صبر کنید";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSubTitle.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.lblSubTitle.Font = new System.Drawing.Font("B Titr", 11.25F);
			this.lblSubTitle.ForeColor = System.Drawing.Color.Blue;
			this.lblSubTitle.Location = new System.Drawing.Point(8, 9);
			this.lblSubTitle.Name = "lblSubTitle";
			this.lblSubTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblSubTitle.Size = new System.Drawing.Size(326, 40);
			this.lblSubTitle.TabIndex = 2;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.progressBar1.Location = new System.Drawing.Point(8, 85);
			this.progressBar1.MarqueeAnimationSpeed = 20;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(328, 23);
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar1.TabIndex = 3;
			this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(344, 115);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.lblSubTitle);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Marquee";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		//End: Auto-Generated Code
		#endregion

        private void Control_Click(object sender , System.EventArgs e)
        {
            
        }

        public void SetSubTitle(string SubTitle)
        {
            // A null subtitle is shown as an empty label.
            if (SubTitle == null) SubTitle = "";
            this.lblSubTitle.Text = SubTitle;
            // Handles pending window messages so the new text paints now, not after the caller's
            // work returns.
            Application.DoEvents();
        }

        public static Marquee ShowPgs()
        {
            // With no arguments, the dialog keeps its default title and shows no subtitle.
            return ShowPgs("","");
        }

        public static Marquee ShowPgs(string SubTitle)
        {
            return ShowPgs("", SubTitle);
        }

        public static Marquee ShowPgs(string Title , string SubTitle)
        {
            Marquee frm = new Marquee();
            if (Title == null) Title = "";
            // A null or empty Title keeps the default title text set in InitializeComponent.
            if (Title.Equals("") == false)
            {
                frm.lblTitle.Text = Title;
            }

            if (SubTitle == null) SubTitle = "";
            frm.lblSubTitle.Text = SubTitle;

            // Show is modeless and returns at once, so the caller owns the returned form and must
            // close it.
            frm.Show();
            // Sets the marquee style and speed again after the form is shown.
            frm.progressBar1.Style = ProgressBarStyle.Marquee;
            frm.progressBar1.MarqueeAnimationSpeed = 20;
            Application.DoEvents();

            return frm;
        }


        public Marquee()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The form stays above other windows only when DM.TopMost is nonzero.
            this.TopMost = DM.TopMost != 0 ;
            this.BringToFront();
        }

		#region "Supplemental Code"

		#endregion

	}

}
