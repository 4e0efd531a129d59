namespace Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that picks how the setup starts, then stores the choice in Data.
    /// </summary>
    public class frmSetupStartTypeStep : RenvebexForm
    {
        private RenvebexBtn btnNext;
        private RenvebexBtn btnPrevious;
        private RenvebexBtn btnCancel;
        private RenvebexLbl lblNote;
        private RadioButton rbRestoreOldData;
        private RadioButton rbAddNewOffice;
        private RadioButton rbUpdateDatabase;
        public SetupWizardManager Data = null;
        private IContainer components = null;

        public frmSetupStartTypeStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            this.Data = Data;
            this.ReloadData();
        }

        protected override void ReloadData()
        {
            this.rbAddNewOffice.Checked = this.Data.SetupStartType == SetupStartTypes.ADD_NEW_OFFICE_TO_CURRENT_DATABASE;
            this.rbUpdateDatabase.Checked = this.Data.SetupStartType == SetupStartTypes.UPDATE_CURRENT_DATABASE_BY_NEW_SOFTWARE_VERSION;
            this.rbRestoreOldData.Checked = !this.rbAddNewOffice.Checked && !this.rbUpdateDatabase.Checked;
        }

        protected override void SaveData()
        {
            if (this.rbAddNewOffice.Checked)
            {
                this.Data.SetupStartType = SetupStartTypes.ADD_NEW_OFFICE_TO_CURRENT_DATABASE;
            }
            else if (this.rbUpdateDatabase.Checked)
            {
                this.Data.SetupStartType = SetupStartTypes.UPDATE_CURRENT_DATABASE_BY_NEW_SOFTWARE_VERSION;
            }
            else
            {
                this.Data.SetupStartType = SetupStartTypes.RESTORE_OLD_DATA;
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
            this.rbRestoreOldData = new RadioButton();
            this.rbAddNewOffice = new RadioButton();
            this.rbUpdateDatabase = new RadioButton();
            base.SuspendLayout();
            this.lblNote.Location = new Point(8, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(420, 30);
            this.lblNote.Text = "نوع نصب را انتخاب نمایید :";
            this.lblNote.TextAlign = ContentAlignment.MiddleRight;
            this.rbRestoreOldData.Location = new Point(8, 46);
            this.rbRestoreOldData.Name = "rbRestoreOldData";
            this.rbRestoreOldData.Size = new Size(420, 30);
            this.rbRestoreOldData.TabIndex = 0;
            this.rbRestoreOldData.Text = "دریافت گواهی و ایجاد پایگاه داده جدید";
            this.rbAddNewOffice.Location = new Point(8, 82);
            this.rbAddNewOffice.Name = "rbAddNewOffice";
            this.rbAddNewOffice.Size = new Size(420, 30);
            this.rbAddNewOffice.TabIndex = 1;
            this.rbAddNewOffice.Text = "افزودن موسسه از اطلاعات قبلی (نسخه پشتیبان، اسکریپت یا پایگاه داده موجود)";
            this.rbUpdateDatabase.Location = new Point(8, 118);
            this.rbUpdateDatabase.Name = "rbUpdateDatabase";
            this.rbUpdateDatabase.Size = new Size(420, 30);
            this.rbUpdateDatabase.TabIndex = 2;
            this.rbUpdateDatabase.Text = "بروزرسانی پایگاه داده فعلی با نسخه جدید نرم افزار";
            this.btnNext.Location = new Point(8, 170);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(136, 39);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "ادامه →";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(150, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(136, 39);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnPrevious.Location = new Point(292, 170);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(136, 39);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "قبلی ←";
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            base.ClientSize = new Size(436, 218);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.rbRestoreOldData);
            base.Controls.Add(this.rbAddNewOffice);
            base.Controls.Add(this.rbUpdateDatabase);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnPrevious);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSetupStartTypeStep";
            this.RightToLeft = RightToLeft.Yes;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "نوع نصب";
            base.ResumeLayout(false);
        }
    }
}
