/*
 * Lets the user choose where the office's old data comes from: a backup file, a script file or an
 * existing database. Data keeps one source text per choice. ReloadData checks the button that
 * matches Data.OldDataType and shows that choice's stored source. SaveData runs from the base
 * form's Next button. It requires a non-empty source, and for an existing database it first opens
 * that database and reads its OfficeInfo row into Data. The type and source are stored, and GoNext
 * called, only after those checks pass.
 */
namespace Commons
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that picks the old data the new office comes from: a backup file, a script
    /// file, or a database already on the server. Stores the choice in Data.
    /// </summary>
    public class frmSetupOldDataStep : frmSetupStep
    {
        private RenvebexLbl lblNote;
        private RadioButton rbBackup;
        private RadioButton rbScript;
        private RadioButton rbFile;
        private RenvebexTxt txtSource;
        private RenvebexBtn btnBrowse;

        public frmSetupOldDataStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            this.Data = Data;
            this.ReloadData();
        }

        protected override void ReloadData()
        {
            this.rbScript.Checked = this.Data.OldDataType == OldDataTypes.SCRIPT;
            this.rbFile.Checked = this.Data.OldDataType == OldDataTypes.FILE;
            // Any OldDataType other than SCRIPT or FILE checks the backup button, so exactly one
            // button ends up checked.
            this.rbBackup.Checked = !this.rbScript.Checked && !this.rbFile.Checked;
            if (this.rbScript.Checked)
            {
                this.txtSource.Text = this.Data.OldDataScriptFileName;
            }
            else if (this.rbFile.Checked)
            {
                this.txtSource.Text = this.Data.OldDatabaseName;
            }
            else
            {
                this.txtSource.Text = this.Data.OldDataBackupFileName;
            }
        }

        protected override void SaveData()
        {
            // The trimmed text is what gets stored, whichever button is checked.
            string source = this.txtSource.Text.Trim();
            if (source.Equals(""))
            {
                base.ShowError(this.txtSource, "فایل یا نام پایگاه داده را وارد نمایید");
                return;
            }
            if (this.rbFile.Checked)
            {
                // The office of an existing database is read from its OfficeInfo row.
                try
                {
                    // Data builds the connection string from the typed name or file, so the
                    // database is opened before anything is saved.
                    DBAccess db = DBAccess.GetDB(this.Data.GetNewDbString(source));
                    db.KeepConnection = false;
                    db.ResetDB();
                    db.TableName = "OfficeInfo";
                    DataTable dt = db.LoadRecords();
                    db.DisConnect();
                    // Only the first row is read. An empty table, a missing column, a non-numeric
                    // OfficeId or a failed connection all throw and land in the catch below.
                    this.Data.OfficeId = Convert.ToInt64(dt.Rows[0]["OfficeId"].ToString());
                    this.Data.CompanyTitle = dt.Rows[0]["CompanyTitle"].ToString();
                }
                catch
                {
                    base.ShowError(this.txtSource, "اطلاعات موسسه در این پایگاه داده یافت نشد");
                    return;
                }
                // These are reached only after the OfficeInfo read succeeded, so a refused
                // database leaves OldDataType and OldDatabaseName unchanged.
                this.Data.OldDataType = OldDataTypes.FILE;
                this.Data.OldDatabaseName = source;
            }
            else if (this.rbScript.Checked)
            {
                this.Data.OldDataType = OldDataTypes.SCRIPT;
                this.Data.OldDataScriptFileName = source;
            }
            else
            {
                this.Data.OldDataType = OldDataTypes.BACKUP;
                this.Data.OldDataBackupFileName = source;
            }
            this.GoNext();
        }

        /// <summary>
        /// The chosen file name replaces the text whichever button is checked. Cancelling the
        /// dialog leaves the text as it was.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtSource.Text = dlg.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.lblNote = new RenvebexLbl();
            this.rbBackup = new RadioButton();
            this.rbScript = new RadioButton();
            this.rbFile = new RadioButton();
            this.txtSource = new RenvebexTxt();
            this.btnBrowse = new RenvebexBtn();
            base.SuspendLayout();
            this.lblNote.Location = new Point(8, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(420, 30);
            this.lblNote.Text = "اطلاعات قبلی موسسه از :";
            this.lblNote.TextAlign = ContentAlignment.MiddleRight;
            this.rbBackup.Location = new Point(8, 46);
            this.rbBackup.Name = "rbBackup";
            this.rbBackup.Size = new Size(420, 30);
            this.rbBackup.TabIndex = 0;
            this.rbBackup.Text = "فایل نسخه پشتیبان";
            this.rbScript.Location = new Point(8, 82);
            this.rbScript.Name = "rbScript";
            this.rbScript.Size = new Size(420, 30);
            this.rbScript.TabIndex = 1;
            this.rbScript.Text = "فایل اسکریپت";
            this.rbFile.Location = new Point(8, 118);
            this.rbFile.Name = "rbFile";
            this.rbFile.Size = new Size(420, 30);
            this.rbFile.TabIndex = 2;
            this.rbFile.Text = "پایگاه داده موجود (نام یا فایل پایگاه داده)";
            this.txtSource.Location = new Point(100, 154);
            this.txtSource.Name = "txtSource";
            this.txtSource.RightToLeft = RightToLeft.No;
            this.txtSource.Size = new Size(328, 30);
            this.txtSource.TabIndex = 3;
            this.btnBrowse.Location = new Point(8, 154);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(86, 30);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "انتخاب فایل";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            base.ClientSize = new Size(436, 248);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.rbBackup);
            base.Controls.Add(this.rbScript);
            base.Controls.Add(this.rbFile);
            base.Controls.Add(this.txtSource);
            base.Controls.Add(this.btnBrowse);
            this.InitializeStepButtons(200, "ادامه →");
            base.Name = "frmSetupOldDataStep";
            this.Text = "اطلاعات قبلی";
            base.ResumeLayout(false);
        }
    }
}
