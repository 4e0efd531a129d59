/*
 * ReloadData fills the three boxes from Data. SaveData checks them in order and stops at the first
 * failure, marking that box through ShowError and writing nothing to Data. Only when all three
 * pass does it store the trimmed values and call GoNext.
 */
namespace Commons
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that takes the serial number, the receive id and the company title, then
    /// stores them in Data with the company and trade types the setup was started for.
    /// </summary>
    public class frmSetupGetSerialStep : frmSetupStep
    {
        private RenvebexLbl lblNote;
        private RenvebexLbl lblSerialNo;
        private RenvebexTxt txtSerialNo;
        private RenvebexLbl lblReceiveId;
        private RenvebexTxt txtReceiveId;
        private RenvebexLbl lblCompanyTitle;
        private RenvebexTxt txtCompanyTitle;

        public frmSetupGetSerialStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            // Data must be set before ReloadData, which reads it.
            this.Data = Data;
            this.ReloadData();
        }

        protected override void ReloadData()
        {
            this.txtSerialNo.Text = this.Data.SerialNo;
            this.txtReceiveId.Text = this.Data.ReceiveId;
            this.txtCompanyTitle.Text = this.Data.CompanyTitle;
        }

        protected override void SaveData()
        {
            long receiveId = 0;
            if (this.txtSerialNo.Text.Trim().Equals(""))
            {
                base.ShowError(this.txtSerialNo, "شماره سریال را وارد نمایید");
                return;
            }
            // The receive id must parse as a long after trimming. It is stored as the parsed
            // number's text, so "007" is saved as "7".
            if (!long.TryParse(this.txtReceiveId.Text.Trim(), out receiveId))
            {
                base.ShowError(this.txtReceiveId, "شماره قرارداد را وارد نمایید");
                return;
            }
            if (this.txtCompanyTitle.Text.Trim().Equals(""))
            {
                base.ShowError(this.txtCompanyTitle, "نام موسسه را وارد نمایید");
                return;
            }
            this.Data.SerialNo = this.txtSerialNo.Text.Trim();
            this.Data.ReceiveId = receiveId.ToString();
            this.Data.CompanyTitle = this.txtCompanyTitle.Text.Trim();
            // The setup's CompanyType and SenfType enum values are copied as ints into the Office
            // fields, next to the values typed on this step.
            this.Data.OfficeCompanyType = (int)this.Data.CompanyType;
            this.Data.OfficeSenfType = (int)this.Data.SenfType;
            this.GoNext();
        }

        private void InitializeComponent()
        {
            this.lblNote = new RenvebexLbl();
            this.lblSerialNo = new RenvebexLbl();
            this.txtSerialNo = new RenvebexTxt();
            this.lblReceiveId = new RenvebexLbl();
            this.txtReceiveId = new RenvebexTxt();
            this.lblCompanyTitle = new RenvebexLbl();
            this.txtCompanyTitle = new RenvebexTxt();
            base.SuspendLayout();
            this.lblNote.Location = new Point(8, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(420, 30);
            this.lblNote.Text = "شماره سریال نرم افزار :";
            this.lblNote.TextAlign = ContentAlignment.MiddleRight;
            this.lblSerialNo.Location = new Point(250, 46);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new Size(178, 30);
            this.lblSerialNo.Text = "شماره سریال :";
            this.txtSerialNo.Location = new Point(8, 46);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.RightToLeft = RightToLeft.No;
            this.txtSerialNo.Size = new Size(236, 30);
            this.txtSerialNo.TabIndex = 0;
            this.lblReceiveId.Location = new Point(250, 82);
            this.lblReceiveId.Name = "lblReceiveId";
            this.lblReceiveId.Size = new Size(178, 30);
            this.lblReceiveId.Text = "شماره قرارداد :";
            this.txtReceiveId.AcceptOnlyNumber = true;
            this.txtReceiveId.Location = new Point(8, 82);
            this.txtReceiveId.Name = "txtReceiveId";
            this.txtReceiveId.RightToLeft = RightToLeft.No;
            this.txtReceiveId.Size = new Size(236, 30);
            this.txtReceiveId.TabIndex = 1;
            this.lblCompanyTitle.Location = new Point(250, 118);
            this.lblCompanyTitle.Name = "lblCompanyTitle";
            this.lblCompanyTitle.Size = new Size(178, 30);
            this.lblCompanyTitle.Text = "نام موسسه :";
            this.txtCompanyTitle.Location = new Point(8, 118);
            this.txtCompanyTitle.Name = "txtCompanyTitle";
            this.txtCompanyTitle.Size = new Size(236, 30);
            this.txtCompanyTitle.TabIndex = 2;
            base.ClientSize = new Size(436, 214);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.lblSerialNo);
            base.Controls.Add(this.txtSerialNo);
            base.Controls.Add(this.lblReceiveId);
            base.Controls.Add(this.txtReceiveId);
            base.Controls.Add(this.lblCompanyTitle);
            base.Controls.Add(this.txtCompanyTitle);
            this.InitializeStepButtons(166, "ادامه →");
            base.Name = "frmSetupGetSerialStep";
            this.Text = "شماره سریال نرم افزار";
            base.ResumeLayout(false);
        }
    }
}
