namespace Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that takes the member's user name and password, then stores them in Data.
    /// </summary>
    public class frmSetupMemberShipStep : RenvebexForm
    {
        private RenvebexBtn btnNext;
        private RenvebexBtn btnPrevious;
        private RenvebexBtn btnCancel;
        private RenvebexLbl lblNote;
        private RenvebexLbl lblUsername;
        private RenvebexTxt txtUsername;
        private RenvebexLbl lblPassword;
        private RenvebexTxt txtPassword;
        public SetupWizardManager Data = null;
        private IContainer components = null;

        public frmSetupMemberShipStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            this.Data = Data;
            this.ReloadData();
        }

        protected override void ReloadData()
        {
            this.txtUsername.Text = this.Data.MemberUsername;
            this.txtPassword.Text = this.Data.MemberPassword;
        }

        protected override void SaveData()
        {
            if (this.txtUsername.Text.Trim().Equals(""))
            {
                base.ShowError(this.txtUsername, "نام کاربر را وارد نمایید");
                return;
            }
            if (this.txtPassword.Text.Equals(""))
            {
                base.ShowError(this.txtPassword, "رمز عبور را وارد نمایید");
                return;
            }
            this.Data.MemberUsername = this.txtUsername.Text.Trim();
            this.Data.MemberPassword = this.txtPassword.Text;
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
            this.lblUsername = new RenvebexLbl();
            this.txtUsername = new RenvebexTxt();
            this.lblPassword = new RenvebexLbl();
            this.txtPassword = new RenvebexTxt();
            base.SuspendLayout();
            this.lblNote.Location = new Point(8, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(420, 30);
            this.lblNote.Text = "حساب کاربری عضویت :";
            this.lblNote.TextAlign = ContentAlignment.MiddleRight;
            this.lblUsername.Location = new Point(250, 46);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(178, 30);
            this.lblUsername.Text = "نام کاربر :";
            this.txtUsername.Location = new Point(8, 46);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.RightToLeft = RightToLeft.No;
            this.txtUsername.Size = new Size(236, 30);
            this.txtUsername.TabIndex = 0;
            this.lblPassword.Location = new Point(250, 82);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(178, 30);
            this.lblPassword.Text = "رمز عبور :";
            this.txtPassword.Location = new Point(8, 82);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RightToLeft = RightToLeft.No;
            this.txtPassword.Size = new Size(236, 30);
            this.txtPassword.TabIndex = 1;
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
            base.Controls.Add(this.lblUsername);
            base.Controls.Add(this.txtUsername);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnPrevious);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSetupMemberShipStep";
            this.RightToLeft = RightToLeft.Yes;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "حساب کاربری عضویت";
            base.ResumeLayout(false);
        }
    }
}
