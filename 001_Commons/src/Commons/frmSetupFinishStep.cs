/*
 * Mirrors one checkbox to Data.DropOldData. ReloadData copies the flag in once Data is set.
 * SaveData copies it back and then calls GoNext.
 */
namespace Commons
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Last wizard step: asks whether an old database of the same name may be dropped, then lets
    /// the manager run the setup.
    /// </summary>
    public class frmSetupFinishStep : frmSetupStep
    {
        private RenvebexLbl lblNote;
        private CheckBox chkDropOldData;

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
            // Unchecked stores false, so the old database is kept.
            this.Data.DropOldData = this.chkDropOldData.Checked;
            this.GoNext();
        }

        private void InitializeComponent()
        {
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
            base.ClientSize = new Size(436, 142);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.chkDropOldData);
            this.InitializeStepButtons(94, "پایان");
            base.Name = "frmSetupFinishStep";
            this.Text = "پایان نصب";
            base.ResumeLayout(false);
        }
    }
}
