/*
 * Collects the membership account's user name and password in one wizard step. The constructor
 * builds the controls, sets Data, then copies Data's stored values into the boxes. SaveData runs
 * when the base form's Next button is pressed: it checks both boxes, writes them back to Data, and
 * only then calls GoNext to move the wizard on.
 */
namespace Commons
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that takes the member's user name and password, then stores them in Data.
    /// </summary>
    public class frmSetupMemberShipStep : frmSetupStep
    {
        private RenvebexLbl lblNote;
        private RenvebexLbl lblUsername;
        private RenvebexTxt txtUsername;
        private RenvebexLbl lblPassword;
        private RenvebexTxt txtPassword;

        public frmSetupMemberShipStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            // Data has to be assigned before ReloadData, because ReloadData reads both values from
            // it.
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
                // A failed check returns before Data is touched, so the stored values and the open
                // form stay as they were.
                return;
            }
            // The password is not trimmed, so a password of only spaces passes, while a user name
            // of only spaces is refused above.
            if (this.txtPassword.Text.Equals(""))
            {
                base.ShowError(this.txtPassword, "رمز عبور را وارد نمایید");
                return;
            }
            this.Data.MemberUsername = this.txtUsername.Text.Trim();
            this.Data.MemberPassword = this.txtPassword.Text;
            this.GoNext();
        }

        private void InitializeComponent()
        {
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
            base.ClientSize = new Size(436, 178);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.lblUsername);
            base.Controls.Add(this.txtUsername);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtPassword);
            this.InitializeStepButtons(130, "ادامه →");
            base.Name = "frmSetupMemberShipStep";
            this.Text = "حساب کاربری عضویت";
            base.ResumeLayout(false);
        }
    }
}
