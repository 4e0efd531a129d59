/*
 * A modeless dialog that shows percent progress with a color bar, a percent label, a title and a
 * subtitle. ShowPgs creates the form, resets it to 0% and shows it. The caller then reports
 * progress in one of two ways: directly as a percentage through SetValue, or by setting MaxValue
 * and calling Increase or SetFixValue, which turn CurrentValue into a percentage with CalcPercent.
 * Each update calls Application.DoEvents so the dialog repaints while work runs on the UI thread.
 */
using System;
using System.Windows.Forms;


namespace Commons
{
    public class PGS : System.Windows.Forms.Form
    {
        #region "Keys"
        #endregion
        /// <summary>
        /// MaxValue and CurrentValue are the counts read by the parameterless CalcPercent. Set
        /// MaxValue before calling Increase or SetFixValue, or the bar stays at 0%.
        /// </summary>
        public int MaxValue = 0;
        public int CurrentValue = 0;

        /// <summary>
        /// Holds the last percentage passed to SetValue.
        /// </summary>
        public int _percent = 0;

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
		public RenvebexLbl lblPercent;
		/// <summary>
		/// Its Minimum and Maximum are 0 and 100, so values given to SetValue are percentages.
		/// </summary>
		public ColorProgressBar bar1;
		public RenvebexLbl lblTitle;
		public RenvebexLbl lblSubTitle;
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.lblPercent = new RenvebexLbl();
			this.bar1 = new ColorProgressBar();
			this.lblTitle = new RenvebexLbl();
			this.lblSubTitle = new RenvebexLbl();
			this.SuspendLayout();
			this.lblPercent.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top;
			this.lblPercent.Font = new System.Drawing.Font("B Titr", 18F);
			this.lblPercent.ForeColor = System.Drawing.Color.Blue;
			this.lblPercent.Location = new System.Drawing.Point(24, 88);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblPercent.Size = new System.Drawing.Size(56, 24);
			this.lblPercent.TabIndex = 4;
			this.lblPercent.Text = "% 100 ";
			this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bar1.BarColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.bar1.BorderColor = System.Drawing.Color.Black;
			this.bar1.FillStyle = Commons.ColorProgressBar.FillStyles.Solid;
			this.bar1.Location = new System.Drawing.Point(8, 56);
			this.bar1.Maximum = 100;
			this.bar1.Minimum = 0;
			this.bar1.Name = "bar1";
			this.bar1.Size = new System.Drawing.Size(328, 24);
			this.bar1.Step = 3;
			this.bar1.TabIndex = 3;
			this.bar1.Value = 0;
			this.bar1.Click += new System.EventHandler(this.Bar1_Click);
			this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.lblTitle.Font = new System.Drawing.Font("B Titr", 14.25F);
			this.lblTitle.ForeColor = System.Drawing.Color.Blue;
			this.lblTitle.Location = new System.Drawing.Point(88, 88);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblTitle.Size = new System.Drawing.Size(246, 45);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "لطفا صبر کنید";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSubTitle.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.lblSubTitle.Font = new System.Drawing.Font("B Titr", 11.25F);
			this.lblSubTitle.ForeColor = System.Drawing.Color.Blue;
			this.lblSubTitle.Location = new System.Drawing.Point(8, 16);
			this.lblSubTitle.Name = "lblSubTitle";
			this.lblSubTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblSubTitle.Size = new System.Drawing.Size(326, 32);
			this.lblSubTitle.TabIndex = 2;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AutoScaleDimensions = new System.Drawing.SizeF(5.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(344, 146);
			this.ControlBox = false;
			this.Controls.Add(this.lblSubTitle);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.bar1);
			this.Controls.Add(this.lblPercent);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PGS";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		//End: Auto-Generated Code
		#endregion

        public void Reset()
        {
             // Replaces the designer's placeholder percent text with a real 0% state.
             SetValue(0);
        }

        public void SetValue(int Percent)
        {
            _percent = Percent;
            this.bar1.Value = Percent;
            // For example, 45 is shown as "45%".
            this.lblPercent.Text = Percent.ToString() + "%";
            Application.DoEvents();
        }

        public void SetValue(int Percent, string SubTitle)
        {
            _percent = Percent;
            this.bar1.Value = Percent;
            this.lblPercent.Text = Percent.ToString() + "%";

            // A null subtitle clears the label.
            if (SubTitle == null) SubTitle = "";
            this.lblSubTitle.Text = SubTitle;

            Application.DoEvents();
        }

        public void SetSubTitle(string SubTitle)
        {
            if (SubTitle == null) SubTitle = "";
            this.lblSubTitle.Text = SubTitle;
            Application.DoEvents();
        }

        public int CalcPercent(int All, int Step)
        {
            // The order of the checks matters: Step 0 gives 0 even when All is 0, and the zero-All
            // check comes before the division. For example, All 7 and Step 3 gives 300 / 7 = 42,
            // because integer division truncates.
            if (Step == 0) return 0;
            else if (Step == All) return 100;
            else if (All == 0) return 0;
            else return 100 * Step / All;
        }

        public int CalcPercent()
        {
            // A MaxValue of 0 returns 0 before the division is reached. A CurrentValue above
            // MaxValue gives more than 100.
            if (MaxValue == 0) return 0;
            else if (CurrentValue == 0) return 0;
            else if (CurrentValue == MaxValue) return 100;
            else return 100 * CurrentValue / MaxValue;
        }

        public void SetFixValue(int value)
        {
            // Sets an absolute count rather than adding a step.
            CurrentValue = value;
            SetValue(CalcPercent());
        }

        public void Increase()
        {
            // With MaxValue 4, the third call makes CurrentValue 3, so the bar shows 75%.
            CurrentValue  += 1;
            SetValue(CalcPercent());
        }

        private void Bar1_Click(object sender , System.EventArgs e)
        {
            
        }

        public static PGS ShowPgs()
        {
            return ShowPgs("","");
        }

        public static PGS ShowPgs(string SubTitle)
        {
            return ShowPgs("", SubTitle);
        }

        public static PGS ShowPgs(string Title , string SubTitle)
        {
            PGS frm = new PGS();
            // Reset runs before Show, so the first paint shows 0%.
            frm.Reset();

            if (Title == null) Title = "";
            if (Title.Equals("") == false)
            {
                frm.lblTitle.Text = Title;
            }

            if (SubTitle == null) SubTitle = "";
            frm.lblSubTitle.Text = SubTitle;

            // Show is modeless, so the caller owns the returned form and must close it.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        public PGS()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.TopMost = DM.TopMost != 0 ;
            this.BringToFront();
        }
    }
}
