/*
 * Follows the same pattern as the other setup steps. The constructor builds the controls, applies
 * LoadDesign, and sets Data before ReloadData reads it. SaveData writes the radio choice back to
 * Data.CertificateLocation and only then calls GoNext.
 */
namespace Commons
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that picks where the licence certificate comes from, then stores the choice in
    /// Data.
    /// </summary>
    public class frmSetupCertificateLocationStep : frmSetupStep
    {
        private RenvebexLbl lblNote;
        private RadioButton rbCloud;
        private RadioButton rbFile;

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
            // Any location other than FILE shows as the cloud option, so exactly one button is
            // checked.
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
            this.GoNext();
        }

        private void InitializeComponent()
        {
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
            base.ClientSize = new Size(436, 178);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.rbCloud);
            base.Controls.Add(this.rbFile);
            this.InitializeStepButtons(130, "ادامه →");
            base.Name = "frmSetupCertificateLocationStep";
            this.Text = "محل گواهی نرم افزار";
            base.ResumeLayout(false);
        }
    }
}
