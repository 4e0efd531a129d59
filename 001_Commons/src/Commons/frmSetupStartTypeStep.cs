/*
 * Offers three ways to start the setup and records the chosen one in Data.SetupStartType.
 * ReloadData checks the button that matches the stored value. SaveData, run by the base form's
 * Next button, maps the checked button back to its enum value and moves on with GoNext. No input
 * in this step can be refused.
 */
namespace Commons
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that picks how the setup starts, then stores the choice in Data.
    /// </summary>
    public class frmSetupStartTypeStep : frmSetupStep
    {
        private RenvebexLbl lblNote;
        private RadioButton rbRestoreOldData;
        private RadioButton rbAddNewOffice;
        private RadioButton rbUpdateDatabase;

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
            // Any stored value other than the two above checks the restore button, including
            // RESTORE_OLD_DATA itself.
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
            this.GoNext();
        }

        private void InitializeComponent()
        {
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
            base.ClientSize = new Size(436, 218);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.rbRestoreOldData);
            base.Controls.Add(this.rbAddNewOffice);
            base.Controls.Add(this.rbUpdateDatabase);
            this.InitializeStepButtons(170, "ادامه →");
            base.Name = "frmSetupStartTypeStep";
            this.Text = "نوع نصب";
            base.ResumeLayout(false);
        }
    }
}
