namespace Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Last wizard step: asks whether an old database of the same name may be dropped, then lets
    /// the manager run the setup.
    /// </summary>
    public class frmSetupFinishStep : RenvebexForm
    {
        private RenvebexBtn btnNext;
        private RenvebexBtn btnPrevious;
        private RenvebexBtn btnCancel;
        private RenvebexLbl lblNote;
        private CheckBox chkDropOldData;
        public SetupWizardManager Data = null;
        private IContainer components = null;

        public frmSetupFinishStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            this.Data = Data;
            this.ReloadData();
        }

        protected override void ReloadData()
        {
            this.chkDropOldData.Checked = this.Data.DropOldData;
        }

        protected override void SaveData()
        {
            this.Data.DropOldData = this.chkDropOldData.Checked;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnNext = new RenvebexBtn();
            this.btnPrevious = new RenvebexBtn();
            this.btnCancel = new RenvebexBtn();
            this.lblNote = new RenvebexLbl();
            this.chkDropOldData = new CheckBox();
            base.SuspendLayout();
            this.lblNote.Location = new Point(8, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(420, 30);
            this.lblNote.Text = "برای انجام نصب دکمه پایان را بزنید";
            this.lblNote.TextAlign = ContentAlignment.MiddleRight;
            this.chkDropOldData.Location = new Point(8, 46);
            this.chkDropOldData.Name = "chkDropOldData";
            this.chkDropOldData.Size = new Size(420, 30);
            this.chkDropOldData.TabIndex = 0;
            this.chkDropOldData.Text = "پایگاه داده قبلی با همین نام حذف شود";
            this.btnNext.Location = new Point(8, 94);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(136, 39);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "پایان";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(150, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(136, 39);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnPrevious.Location = new Point(292, 94);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(136, 39);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "قبلی ←";
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            base.ClientSize = new Size(436, 142);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.chkDropOldData);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnPrevious);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSetupFinishStep";
            this.RightToLeft = RightToLeft.Yes;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "پایان نصب";
            base.ResumeLayout(false);
        }
    }
}
