namespace Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that picks where the licence certificate comes from, then stores the choice in
    /// Data.
    /// </summary>
    public class frmSetupCertificateLocationStep : RenvebexForm
    {
        private RenvebexBtn btnNext;
        private RenvebexBtn btnPrevious;
        private RenvebexBtn btnCancel;
        private RenvebexLbl lblNote;
        private RadioButton rbCloud;
        private RadioButton rbFile;
        public SetupWizardManager Data = null;
        private IContainer components = null;

        public frmSetupCertificateLocationStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            this.Data = Data;
            this.ReloadData();
        }

        protected override void ReloadData()
        {
            this.rbFile.Checked = this.Data.CertificateLocation == CertificateLocations.FILE;
            this.rbCloud.Checked = !this.rbFile.Checked;
        }

        protected override void SaveData()
        {
            if (this.rbFile.Checked)
            {
                this.Data.CertificateLocation = CertificateLocations.FILE;
            }
            else
            {
                this.Data.CertificateLocation = CertificateLocations.CLOUD;
            }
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
            this.rbCloud = new RadioButton();
            this.rbFile = new RadioButton();
            base.SuspendLayout();
            this.lblNote.Location = new Point(8, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(420, 30);
            this.lblNote.Text = "محل گواهی نرم افزار :";
            this.lblNote.TextAlign = ContentAlignment.MiddleRight;
            this.rbCloud.Location = new Point(8, 46);
            this.rbCloud.Name = "rbCloud";
            this.rbCloud.Size = new Size(420, 30);
            this.rbCloud.TabIndex = 0;
            this.rbCloud.Text = "دریافت گواهی از مرکز (اینترنت)";
            this.rbFile.Location = new Point(8, 82);
            this.rbFile.Name = "rbFile";
            this.rbFile.Size = new Size(420, 30);
            this.rbFile.TabIndex = 1;
            this.rbFile.Text = "فایل گواهی";
            this.btnNext.Location = new Point(8, 130);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(136, 39);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "ادامه →";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(150, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(136, 39);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnPrevious.Location = new Point(292, 130);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(136, 39);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "قبلی ←";
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            base.ClientSize = new Size(436, 178);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.rbCloud);
            base.Controls.Add(this.rbFile);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnPrevious);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSetupCertificateLocationStep";
            this.RightToLeft = RightToLeft.Yes;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "محل گواهی نرم افزار";
            base.ResumeLayout(false);
        }
    }
}
