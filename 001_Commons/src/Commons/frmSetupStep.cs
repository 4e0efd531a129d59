namespace Commons
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// What the setup wizard's small step forms share: Data, the Next/Cancel/Previous row and the
    /// wizard state each of them leaves in Data.
    /// </summary>
    public class frmSetupStep : RenvebexForm
    {
        private RenvebexBtn btnNext;
        private RenvebexBtn btnPrevious;
        private RenvebexBtn btnCancel;
        public SetupWizardManager Data = null;

        public frmSetupStep()
        {
            this.btnNext = new RenvebexBtn();
            this.btnPrevious = new RenvebexBtn();
            this.btnCancel = new RenvebexBtn();
        }

        /// <summary>
        /// Puts the Next/Cancel/Previous row at top, after the step's own controls, and gives the
        /// form the steps' frame. Called from the step's InitializeComponent.
        /// </summary>
        protected void InitializeStepButtons(int top, string nextText)
        {
            this.btnNext.Location = new Point(8, top);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(136, 39);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = nextText;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(150, top);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(136, 39);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnPrevious.Location = new Point(292, top);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(136, 39);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "قبلی ←";
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnPrevious);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.RightToLeft = RightToLeft.Yes;
            base.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Ends a SaveData that stored the step's choice: the wizard goes on to the next step.
        /// </summary>
        protected void GoNext()
        {
            this.Data.SetupError = "";
            this.Data.SetupWizardFormState = SetupWizardFormStates.Next;
            base.FormResult = FormResultTypes.Yes;
            this.CloseForm();
        }

        protected override void CloseForm()
        {
            if (base.FormResult == FormResultTypes.Cancel)
            {
                this.Data.SetupWizardFormState = SetupWizardFormStates.Cancel;
            }
            base.CloseForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            base.FormResult = FormResultTypes.Yes;
            this.Data.SetupWizardFormState = SetupWizardFormStates.Previous;
            this.CloseForm();
        }
    }
}
