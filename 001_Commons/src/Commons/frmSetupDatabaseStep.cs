/*
 * Runs one step of a setup wizard: the user picks SQL Server or MySQL, enters connection details,
 * and the step tests them and writes them into the shared SetupWizardManager. The constructor
 * builds the controls, and ReloadData copies the values held in Data into both sets of text boxes.
 * Next calls SaveData. SaveData first runs HasError, which validates the fields and tries a live
 * connection through WhichDbString and DBAccess. Only if that passes does it, for MySQL
 * auto-install, run RunMySQLInstaller, then copy the fields back to Data and close with the Next
 * state. Cancel and Previous set SetupWizardFormState before closing, so the wizard can tell which
 * way to move.
 */
namespace Commons
{
    using Commons.Properties;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmSetupDatabaseStep : RenvebexForm
    {
        private RenvebexBtn btnNext;
        private RenvebexBtn btnCancel;
        private RenvebexLbl lblNote;
        private RenvebexTxt txtMySqlUser;
        private RenvebexLbl lblMySqlServer;
        private RenvebexGroup cVGroup1;
        private RenvebexTxt txtMySqlPassword;
        private RenvebexLbl lblMySqlUser;
        private RenvebexTxt txtMySqlServer;
        private RenvebexLbl lblMySqlPassword;
        private RenvebexBtn cYesNoButton1;
        private RadioButton rbAutoInstall;
        private RadioButton rbInstalledServer;
        private Panel pnlInstalledServer;
        private RenvebexLbl lblMySqlPort;
        private RenvebexTxt txtMySqlPort;
        private RenvebexLbl lblInstallPort;
        private RenvebexTxt txtInstallPort;
        private Panel pnlSqlServer;
        private RenvebexTxt txtSqlServer;
        private RenvebexLbl lblSqlServer;
        private RenvebexLbl lblSqlUser;
        private RenvebexTxt txtSqlUser;
        private RenvebexLbl lblSqlPassword;
        private RenvebexTxt txtSqlPassword;
        private Panel pnlDatabaseType;
        private RadioButton radSqlServer;
        private RadioButton radMySql;
        private RenvebexLbl lblDatabaseType;
        private CheckBox chkImplicit;
        private Panel pnlMySql;
        private RenvebexLbl lblFTP;
        private RenvebexLbl lblSqlHeader;
        private RenvebexLbl lblSite;
        private RenvebexLbl lblCustomer;
        /// <summary>
        /// Wizard state shared with the other steps. It is read in ReloadData and written by
        /// SaveData, CloseForm and cmdPrevious_Click.
        /// </summary>
        public SetupWizardManager Data = null;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because LoadDesign and ReloadData touch the controls.
        /// Data must be assigned before ReloadData, which dereferences it, so a null argument
        /// throws there.
        /// </summary>
        public frmSetupDatabaseStep(SetupWizardManager Data)
        {
            this.InitializeComponent();
            this.LoadDesign();
            this.Data = Data;
            this.ReloadData();
        }

        /// <summary>
        /// Server, user and password go into both the MySQL and the SQL Server boxes, so switching
        /// database type keeps what was entered. chkImplicit is checked only for MSSQL with an
        /// empty user, which is the form SaveData writes for implicit login. A null DatabaseUser
        /// would throw at Equals.
        /// </summary>
        protected override void ReloadData()
        {
            if (this.Data.DatabaseType == DatabaseTypes.MSSQL)
            {
                this.radSqlServer.Checked = true;
                if (this.Data.DatabaseUser.Equals(""))
                {
                    this.chkImplicit.Checked = true;
                }
            }
            else
            {
                this.radMySql.Checked = true;
            }
            this.txtMySqlServer.Text = this.Data.DatabaseServer;
            this.txtMySqlUser.Text = this.Data.DatabaseUser;
            this.txtMySqlPassword.Text = this.Data.DatabasePassword;
            this.txtMySqlPort.Text = this.Data.Port;
            this.txtSqlServer.Text = this.Data.DatabaseServer;
            this.txtSqlUser.Text = this.Data.DatabaseUser;
            this.txtSqlPassword.Text = this.Data.DatabasePassword;
            // Called directly with null arguments so the panels match the radios. Setting Checked
            // to a value it already has raises no CheckedChanged, and radSqlServer starts checked
            // from the designer.
            this.rbSqlServer_CheckedChanged(null, null);
        }

        private void frm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The string is built while rbAutoInstall still holds its current state, so the test uses
        /// the text boxes only when auto-install is not selected. Reachable selects the
        /// installed-server option and enables its panel; otherwise it selects auto-install.
        /// </summary>
        private void DetectMySqlServer()
        {
            string dBString = this.WhichDbString();
            if (DBAccess.TestMySqlConnction(dBString))
            {
                this.rbInstalledServer.Checked = true;
                this.pnlInstalledServer.Enabled = true;
            }
            else
            {
                this.rbAutoInstall.Checked = true;
                this.pnlInstalledServer.Enabled = false;
            }
        }

        /// <summary>
        /// The designer leaves radMySql disabled, so F8 is the only way shown to enable it.
        /// KeyPreview is set, so the form gets keys before its controls, and the key is then passed
        /// on to the base handler.
        /// </summary>
        private void frmSetupDatabaseStep_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                this.radMySql.Enabled = true;
            }
            base.HandleKeyDown(sender, e);
        }

        /// <summary>
        /// Returns true at the first failure, after focusing the field and showing a message, in
        /// this order: server, user, password, port, connection. User and server are trimmed before
        /// the empty check but the password is not, so a password of spaces passes. Implicit SQL
        /// Server login skips the user and password checks.
        /// </summary>
        private bool HasError()
        {
            if (this.radMySql.Checked)
            {
                if (this.rbAutoInstall.Checked)
                {
                    // Auto-install skips every check. Data.Port must still be set here because
                    // RunMySQLInstaller passes it to the installer, and WhichDbString reads Data
                    // in this mode.
                    this.Data.Port = this.txtInstallPort.Text;
                    return false;
                }
                if (this.txtMySqlServer.Text.Trim().Equals(""))
                {
                    this.txtMySqlServer.Focus();
                    base.ShowError(this.txtMySqlServer, "آدرس سرور پایگاه داده را وارد نمایید");
                    return true;
                }
                if (this.txtMySqlUser.Text.Trim().Equals(""))
                {
                    this.txtMySqlUser.Focus();
                    base.ShowError(this.txtMySqlUser, "نام کاربر را وارد نمایید");
                    return true;
                }
                if (this.txtMySqlPassword.Text.Equals(""))
                {
                    this.txtMySqlPassword.Focus();
                    base.ShowError(this.txtMySqlPassword, "رمز عبور را وارد نمایید");
                    return true;
                }
                if (this.txtMySqlPort.Text.Trim().Equals(""))
                {
                    // An empty port becomes 3306 before the string is built, so it never contains
                    // an empty port value.
                    this.txtMySqlPort.Text = "3306";
                }
                string dBString = this.WhichDbString();
                if (!DBAccess.TestMySqlConnction(dBString))
                {
                    this.txtMySqlServer.Focus();
                    base.ShowError(this.txtMySqlServer, "اتصال به پایگاه داده برقرار نشد");
                    return true;
                }
            }
            else
            {
                if (this.txtSqlServer.Text.Trim().Equals(""))
                {
                    this.txtSqlServer.Focus();
                    base.ShowError(this.txtSqlServer, "آدرس سرور پایگاه داده را وارد نمایید");
                    return true;
                }
                if (!this.chkImplicit.Checked)
                {
                    if (this.txtSqlUser.Text.Trim().Equals(""))
                    {
                        this.txtSqlUser.Focus();
                        base.ShowError(this.txtSqlUser, "نام کاربر را وارد نمایید");
                        return true;
                    }
                    if (this.txtSqlPassword.Text.Equals(""))
                    {
                        this.txtSqlPassword.Focus();
                        base.ShowError(this.txtSqlPassword, "رمز عبور را وارد نمایید");
                        return true;
                    }
                }
                string sqlServerString = this.WhichDbString();
                if (!DBAccess.TestSqlServerConnction(sqlServerString))
                {
                    this.txtSqlServer.Focus();
                    base.ShowError(this.txtSqlServer, "اتصال به پایگاه داده برقرار نشد");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For an installed MySQL server with server db1, port 3306, user root and password x, this
        /// gives "Database=mysql; data source=db1;port = 3306;user id=root;Password=x". The
        /// auto-install branch uses the Data fields untrimmed. SQL Server strings are built from
        /// resource fragments around the trimmed server name, followed by either the implicit
        /// fragment or the user and password fragments.
        /// </summary>
        private string WhichDbString()
        {
            if (this.radMySql.Checked)
            {
                if (!this.rbAutoInstall.Checked)
                {
                    string[] strArray1 = new string[8];
                    strArray1[0] = @"Database=mysql; data source=";
                    strArray1[1] = this.txtMySqlServer.Text.Trim();
                    strArray1[2] = @";port = ";
                    strArray1[3] = this.txtMySqlPort.Text;
                    strArray1[4] = @";user id=";
                    strArray1[5] = this.txtMySqlUser.Text.Trim();
                    strArray1[6] = @";Password=";
                    strArray1[7] = this.txtMySqlPassword.Text.Trim();
                    string str4 = string.Concat(strArray1);
                    return str4;
                }
                string[] strArray2 = new string[8];
                strArray2[0] = @"Database=mysql; data source=";
                strArray2[1] = this.Data.DatabaseServer;
                strArray2[2] = @";port = ";
                strArray2[3] = this.Data.Port;
                strArray2[4] = @";user id=";
                strArray2[5] = this.Data.DatabaseUser;
                strArray2[6] = @";Password=";
                strArray2[7] = this.Data.DatabasePassword;
                return string.Concat(strArray2);
            }
            string str = Resources.str3 + this.txtSqlServer.Text.Trim() + Resources.str4;
            if (this.chkImplicit.Checked)
            {
                str = str + Resources.str5;
            }
            else
            {
                string[] strArray3 = new string[5];
                strArray3[0] = str;
                strArray3[1] = Resources.SQLUserID;
                strArray3[2] = this.txtSqlUser.Text.Trim();
                strArray3[3] = Resources.SQLPASword;
                strArray3[4] = this.txtSqlPassword.Text.Trim();
                str = string.Concat(strArray3);
            }
            return str;
        }

        /// <summary>
        /// If HasError reports a problem, nothing is saved and the form stays open. A failed
        /// install also returns with the form still open.
        /// </summary>
        protected override void SaveData()
        {
            if (!this.HasError())
            {
                if (this.radMySql.Checked)
                {
                    if (this.rbAutoInstall.Checked)
                    {
                        if (!this.RunMySQLInstaller())
                        {
                            return;
                        }
                        // After the install, the form switches to the installed-server option and
                        // loads Data's values into the boxes, so WhichDbString now builds its
                        // string from the text boxes.
                        this.rbInstalledServer.Checked = true;
                        this.txtMySqlServer.Text = this.Data.DatabaseServer;
                        this.txtMySqlUser.Text = this.Data.DatabaseUser;
                        this.txtMySqlPassword.Text = this.Data.DatabasePassword;
                        this.txtMySqlPort.Text = this.Data.Port;
                        DBAccess access = DBAccess.GetDB(this.WhichDbString());
                        // The suffix is the password text with each backtick doubled, so it cannot
                        // close the quoted name. For example, a`b gives `renvebexa``b`.
                        string databaseSuffix = this.txtMySqlPassword.Text.Replace("`", "``");
                        // Each drop is in its own try, so a failure such as a missing database is
                        // ignored and the second drop is still attempted.
                        try
                        {
                            access.RunSQL("drop database `renvebex" + databaseSuffix + "`;");
                        }
                        catch
                        {
                        }
                        try
                        {
                            access.RunSQL("drop database `inventory" + databaseSuffix + "`;");
                        }
                        catch
                        {
                        }
                    }
                    // Values are trimmed here. For MSSQL the port is always stored as 3306, and
                    // implicit login stores empty user and password strings.
                    this.Data.DatabaseType = DatabaseTypes.MySql;
                    this.Data.DatabaseServer = this.txtMySqlServer.Text.Trim();
                    this.Data.DatabaseUser = this.txtMySqlUser.Text.Trim();
                    this.Data.DatabasePassword = this.txtMySqlPassword.Text.Trim();
                    this.Data.Port = this.txtMySqlPort.Text.Trim();
                }
                else
                {
                    this.Data.DatabaseType = DatabaseTypes.MSSQL;
                    this.Data.DatabaseServer = this.txtSqlServer.Text.Trim();
                    if (this.chkImplicit.Checked)
                    {
                        this.Data.DatabaseUser = "";
                        this.Data.DatabasePassword = "";
                    }
                    else
                    {
                        this.Data.DatabaseUser = this.txtSqlUser.Text.Trim();
                        this.Data.DatabasePassword = this.txtSqlPassword.Text.Trim();
                    }
                    this.Data.Port = "3306";
                }
                // Clearing SetupError and setting Next before CloseForm leaves CloseForm nothing
                // to override, because FormResult is Yes.
                this.Data.SetupError = "";
                this.Data.SetupWizardFormState = SetupWizardFormStates.Next;
                base.FormResult = FormResultTypes.Yes;
                this.CloseForm();
            }
        }

        /// <summary>
        /// Each external program runs synchronously with WaitForExit, and exit codes are not read.
        /// Success is judged only by whether dbsetup.exe and then mysql.exe exist afterwards. The
        /// method returns true once the user-creation command has run and config.php has been
        /// appended to.
        /// </summary>
        private bool RunMySQLInstaller()
        {
            Directory.CreateDirectory(Functions.InstallPath + @"MySQL");
            Directory.CreateDirectory(Functions.InstallPath + @"Binary\");
            string sourceFileName = Functions.InstallPath + @"Binary\7z.exe";
            // If Binary has no 7z.exe, each ready drive is searched in turn, and the first drive
            // whose root binary folder has it is used.
            if (!File.Exists(sourceFileName))
            {
                bool flag = false;
                foreach (DriveInfo info in DriveInfo.GetDrives())
                {
                    if (!info.IsReady)
                    {
                        continue;
                    }
                    // For example, drive name D:\ becomes D, which gives D:\binary\7z.exe.
                    string name = info.Name.Replace(@":\", "");
                    sourceFileName = name + @":\binary\7z.exe";
                    if (File.Exists(sourceFileName))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    FarsiMSG.Show("7zip اجرایی خورد شده و یا به bralator دسترسی ندارد");
                    return false;
                }
            }
            Process process = new Process();
            process.StartInfo.FileName = sourceFileName;
            process.StartInfo.Arguments = "x \"" + sourceFileName + "\" -o\"" + Functions.InstallPath + "Binary\" -w\"" + Functions.InstallPath + "\" -aoa";
            process.Start();
            process.WaitForExit();
            sourceFileName = Functions.InstallPath + @"Binary\dbsetup.exe";
            if (!File.Exists(sourceFileName))
            {
                FarsiMSG.Show("به دلیل عدم دسترسی به فایل نصب، عملیات خاتمه یافته است\n چنانچه از وجود پایگاه داده مایکروسافت مطمئن هستید به صورت دستی اقدام به انتخاب بانک مورد نظر نمایید");
                return false;
            }
            // A null password is treated as empty, and double quotes are backslash-escaped for the
            // command line, so a"b becomes a\"b.
            string argumentPassword = (this.Data.DatabasePassword ?? "").Replace("\"", "\\\"");
            process = new Process();
            process.StartInfo.FileName = sourceFileName;
            process.StartInfo.Arguments = "\"" + argumentPassword + "\" /S /V\"IACCEPTMYSQLLICENSETERMS=1 PORT=" + this.Data.Port + "\"";
            process.Start();
            process.WaitForExit();
            sourceFileName = Functions.InstallPath + @"MySQL\mysql.exe";
            if (!File.Exists(sourceFileName))
            {
                return false;
            }
            // Backslashes are doubled and single quotes doubled for the SQL literal, then double
            // quotes are escaped for the command line. For example, it's becomes it''s.
            string sqlPassword = (this.Data.DatabasePassword ?? "").Replace("\\", "\\\\").Replace("'", "''").Replace("\"", "\\\"");
            process = new Process();
            process.StartInfo.FileName = sourceFileName;
            process.StartInfo.Arguments = "-u root --exec=\"CREATE USER 'root'@'%' IDENTIFIED BY '" + sqlPassword + "';\" --password=\"" + argumentPassword + "\" ";
            process.Start();
            process.WaitForExit();
            // File.ReadAllText throws if config.php is missing, and that exception leaves through
            // SaveData.
            string contents = File.ReadAllText(Functions.InstallPath + @"binary\config.php");
            contents = contents + Environment.NewLine + "DefaultDB=mysql";
            File.WriteAllText(Functions.InstallPath + @"binary\config.php", contents);
            return true;
        }

        /// <summary>
        /// Only a Cancel result changes the wizard state here. Next and Previous set their state
        /// before calling.
        /// </summary>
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

        /// <summary>
        /// FormResult is set to Yes so CloseForm does not turn this into a Cancel.
        /// </summary>
        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            base.FormResult = FormResultTypes.Yes;
            this.Data.SetupWizardFormState = SetupWizardFormStates.Previous;
            this.CloseForm();
        }

        /// <summary>
        /// This handler and rbAutoInstall_CheckedChanged are identical. Each radio raises its own
        /// event, and both read both radios, so the server panel and the install-port box are
        /// always enabled opposite to each other.
        /// </summary>
        private void rbInstalledServer_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlInstalledServer.Enabled = this.rbInstalledServer.Checked;
            this.lblInstallPort.Enabled = this.rbAutoInstall.Checked;
            this.txtInstallPort.Enabled = this.rbAutoInstall.Checked;
        }

        private void rbAutoInstall_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlInstalledServer.Enabled = this.rbInstalledServer.Checked;
            this.lblInstallPort.Enabled = this.rbAutoInstall.Checked;
            this.txtInstallPort.Enabled = this.rbAutoInstall.Checked;
        }

        /// <summary>
        /// Attached to both database radios, so exactly one of the two settings panels is enabled.
        /// </summary>
        private void rbSqlServer_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlMySql.Enabled = this.radMySql.Checked;
            this.pnlSqlServer.Enabled = this.radSqlServer.Checked;
        }

        /// <summary>
        /// HasError and WhichDbString also skip these fields when the box is checked.
        /// </summary>
        private void chkImplicit_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSqlUser.Enabled = !this.chkImplicit.Checked;
            this.txtSqlPassword.Enabled = !this.chkImplicit.Checked;
        }

        private void lblFTP_Click(object sender, EventArgs e)
        {
            Functions.ShowBrowser("http://downloads.example/db.7z");
        }

        private void lblSite_Click(object sender, EventArgs e)
        {
            Functions.ShowBrowser("http://www.Renvebex.ir");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. radSqlServer starts checked and radMySql disabled. The install port
        /// defaults to 3306, and both port boxes accept digits only, up to eight characters. The
        /// Previous button starts disabled. KeyPreview lets the form's KeyDown see F8.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmSetupDatabaseStep));
            this.btnNext = new RenvebexBtn();
            this.btnCancel = new RenvebexBtn();
            this.txtMySqlUser = new RenvebexTxt();
            this.lblMySqlServer = new RenvebexLbl();
            this.lblNote = new RenvebexLbl();
            this.cVGroup1 = new RenvebexGroup();
            this.pnlMySql = new Panel();
            this.rbInstalledServer = new RadioButton();
            this.pnlInstalledServer = new Panel();
            this.lblMySqlPort = new RenvebexLbl();
            this.txtMySqlPort = new RenvebexTxt();
            this.txtMySqlServer = new RenvebexTxt();
            this.lblMySqlUser = new RenvebexLbl();
            this.lblMySqlPassword = new RenvebexLbl();
            this.txtMySqlPassword = new RenvebexTxt();
            this.rbAutoInstall = new RadioButton();
            this.lblInstallPort = new RenvebexLbl();
            this.txtInstallPort = new RenvebexTxt();
            this.pnlSqlServer = new Panel();
            this.lblFTP = new RenvebexLbl();
            this.lblSqlHeader = new RenvebexLbl();
            this.chkImplicit = new CheckBox();
            this.txtSqlServer = new RenvebexTxt();
            this.lblSqlServer = new RenvebexLbl();
            this.lblSqlUser = new RenvebexLbl();
            this.txtSqlUser = new RenvebexTxt();
            this.lblSqlPassword = new RenvebexLbl();
            this.txtSqlPassword = new RenvebexTxt();
            this.pnlDatabaseType = new Panel();
            this.radSqlServer = new RadioButton();
            this.radMySql = new RadioButton();
            this.lblDatabaseType = new RenvebexLbl();
            this.cYesNoButton1 = new RenvebexBtn();
            this.lblSite = new RenvebexLbl();
            this.lblCustomer = new RenvebexLbl();
            this.cVGroup1.SuspendLayout();
            this.pnlMySql.SuspendLayout();
            this.pnlInstalledServer.SuspendLayout();
            this.pnlSqlServer.SuspendLayout();
            this.pnlDatabaseType.SuspendLayout();
            base.SuspendLayout();
            this.btnNext.Anchor = AnchorStyles.Right;
            this.btnNext.BackColor = Color.LemonChiffon;
            this.btnNext.Cursor = Cursors.Hand;
            this.btnNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Farsi Wolfram Pro", 12f);
            this.btnNext.ForeColor = Color.Navy;
            this.btnNext.Image = Resources.next;
            this.btnNext.ImageAlign = ContentAlignment.MiddleRight;
            this.btnNext.Location = new Point(6, 582);
            this.btnNext.Name = "frm_btnSave";
            this.btnNext.RightToLeft = RightToLeft.Yes;
            this.btnNext.Size = new Size(140, 0x27);
            this.btnNext.TabIndex = 0x3e8;
            this.btnNext.Text = "ادامه →";
            this.btnNext.TextAlign = ContentAlignment.MiddleLeft;
            this.btnNext.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNext.ToolTipText = "";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.BackColor = Color.LemonChiffon;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Farsi Wolfram Pro", 12f);
            this.btnCancel.ForeColor = Color.Navy;
            this.btnCancel.Image = Resources.exit;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.Location = new Point(150, 582);
            this.btnCancel.Name = "frm_btnCancel";
            this.btnCancel.RightToLeft = RightToLeft.Yes;
            this.btnCancel.Size = new Size(130, 0x27);
            this.btnCancel.TabIndex = 0x3f2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.ToolTipText = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.txtMySqlUser.AcceptOnlyNumber = false;
            this.txtMySqlUser.Anchor = AnchorStyles.Right;
            this.txtMySqlUser.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtMySqlUser.ForeColor = Color.Blue;
            this.txtMySqlUser.Location = new Point(4, 70);
            this.txtMySqlUser.MaxLength = 0xc8;
            this.txtMySqlUser.Name = "frmSetupDatabaseStep_txtUserName";
            this.txtMySqlUser.RightToLeft = RightToLeft.No;
            this.txtMySqlUser.Size = new Size(230, 30);
            this.txtMySqlUser.TabIndex = 2;
            this.txtMySqlUser.ToolTipText = "";
            this.lblMySqlServer.Anchor = AnchorStyles.Right;
            this.lblMySqlServer.AutoEllipsis = true;
            this.lblMySqlServer.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblMySqlServer.ForeColor = Color.Blue;
            this.lblMySqlServer.Location = new Point(240, 2);
            this.lblMySqlServer.Margin = new Padding(4);
            this.lblMySqlServer.Name = "Label4";
            this.lblMySqlServer.RightToLeft = RightToLeft.Yes;
            this.lblMySqlServer.Size = new Size(142, 30);
            this.lblMySqlServer.TabIndex = 10;
            this.lblMySqlServer.Text = "آی پی سریور پایگاه داده :";
            this.lblMySqlServer.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMySqlServer.ToolTipText = "";
            this.lblNote.Anchor = AnchorStyles.Right;
            this.lblNote.AutoEllipsis = true;
            this.lblNote.BackColor = Color.FromArgb(0xc0, 0xe0, 0xff);
            this.lblNote.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0xb2);
            this.lblNote.ForeColor = Color.Blue;
            this.lblNote.Location = new Point(6, 538);
            this.lblNote.Margin = new Padding(4);
            this.lblNote.Name = "Label7";
            this.lblNote.RightToLeft = RightToLeft.Yes;
            this.lblNote.Size = new Size(424, 36);
            this.lblNote.TabIndex = 0x16;
            this.lblNote.Text = "برای نصب خودکار نام بانک و رمز عبور مدیر الزامی می باشد";
            this.lblNote.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNote.ToolTipText = "";
            this.cVGroup1.Anchor = AnchorStyles.Right;
            this.cVGroup1.Controls.Add(this.pnlMySql);
            this.cVGroup1.Controls.Add(this.pnlSqlServer);
            this.cVGroup1.Controls.Add(this.pnlDatabaseType);
            this.cVGroup1.Font = new Font("Farsi Wolfram Pro", 12f);
            this.cVGroup1.ForeColor = Color.Blue;
            this.cVGroup1.Location = new Point(6, 4);
            this.cVGroup1.Name = "cVGroup1";
            this.cVGroup1.Size = new Size(424, 530);
            this.cVGroup1.TabIndex = 0;
            this.cVGroup1.TabStop = false;
            this.cVGroup1.ToolTipText = "";
            this.pnlMySql.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMySql.Controls.Add(this.rbInstalledServer);
            this.pnlMySql.Controls.Add(this.pnlInstalledServer);
            this.pnlMySql.Controls.Add(this.rbAutoInstall);
            this.pnlMySql.Controls.Add(this.lblInstallPort);
            this.pnlMySql.Controls.Add(this.txtInstallPort);
            this.pnlMySql.Location = new Point(8, 310);
            this.pnlMySql.Name = "Panel1";
            this.pnlMySql.Size = new Size(408, 212);
            this.pnlMySql.TabIndex = 2;
            this.rbInstalledServer.Location = new Point(8, 4);
            this.rbInstalledServer.Name = "rbInstalledServer";
            this.rbInstalledServer.Size = new Size(390, 26);
            this.rbInstalledServer.TabIndex = 0;
            this.rbInstalledServer.Text = "سرور نصب شده";
            this.rbInstalledServer.UseVisualStyleBackColor = true;
            this.rbInstalledServer.CheckedChanged += new EventHandler(this.rbInstalledServer_CheckedChanged);
            this.pnlInstalledServer.BorderStyle = BorderStyle.FixedSingle;
            this.pnlInstalledServer.Controls.Add(this.lblMySqlPort);
            this.pnlInstalledServer.Controls.Add(this.txtMySqlPort);
            this.pnlInstalledServer.Controls.Add(this.txtMySqlServer);
            this.pnlInstalledServer.Controls.Add(this.lblMySqlServer);
            this.pnlInstalledServer.Controls.Add(this.lblMySqlUser);
            this.pnlInstalledServer.Controls.Add(this.txtMySqlUser);
            this.pnlInstalledServer.Controls.Add(this.lblMySqlPassword);
            this.pnlInstalledServer.Controls.Add(this.txtMySqlPassword);
            this.pnlInstalledServer.Location = new Point(8, 32);
            this.pnlInstalledServer.Name = "Panel2";
            this.pnlInstalledServer.Size = new Size(390, 140);
            this.pnlInstalledServer.TabIndex = 1;
            this.lblMySqlPort.Anchor = AnchorStyles.Right;
            this.lblMySqlPort.AutoEllipsis = true;
            this.lblMySqlPort.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblMySqlPort.ForeColor = Color.Blue;
            this.lblMySqlPort.Location = new Point(240, 36);
            this.lblMySqlPort.Margin = new Padding(4);
            this.lblMySqlPort.Name = "lblPort";
            this.lblMySqlPort.RightToLeft = RightToLeft.Yes;
            this.lblMySqlPort.Size = new Size(142, 30);
            this.lblMySqlPort.TabIndex = 11;
            this.lblMySqlPort.Text = "پورت :";
            this.lblMySqlPort.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMySqlPort.ToolTipText = "";
            this.txtMySqlPort.AcceptOnlyNumber = true;
            this.txtMySqlPort.Anchor = AnchorStyles.Right;
            this.txtMySqlPort.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtMySqlPort.ForeColor = Color.Blue;
            this.txtMySqlPort.Location = new Point(4, 36);
            this.txtMySqlPort.MaxLength = 8;
            this.txtMySqlPort.Name = "txtPort";
            this.txtMySqlPort.RightToLeft = RightToLeft.No;
            this.txtMySqlPort.Size = new Size(80, 30);
            this.txtMySqlPort.TabIndex = 1;
            this.txtMySqlPort.ToolTipText = "";
            this.txtMySqlServer.AcceptOnlyNumber = false;
            this.txtMySqlServer.Anchor = AnchorStyles.Right;
            this.txtMySqlServer.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtMySqlServer.ForeColor = Color.Blue;
            this.txtMySqlServer.Location = new Point(4, 2);
            this.txtMySqlServer.MaxLength = 0xc8;
            this.txtMySqlServer.Name = "txtServer";
            this.txtMySqlServer.RightToLeft = RightToLeft.No;
            this.txtMySqlServer.Size = new Size(230, 30);
            this.txtMySqlServer.TabIndex = 0;
            this.txtMySqlServer.ToolTipText = "";
            this.lblMySqlUser.Anchor = AnchorStyles.Right;
            this.lblMySqlUser.AutoEllipsis = true;
            this.lblMySqlUser.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblMySqlUser.ForeColor = Color.Blue;
            this.lblMySqlUser.Location = new Point(240, 70);
            this.lblMySqlUser.Margin = new Padding(4);
            this.lblMySqlUser.Name = "frmSetupDatabaseStep_lblUserName";
            this.lblMySqlUser.RightToLeft = RightToLeft.Yes;
            this.lblMySqlUser.Size = new Size(142, 30);
            this.lblMySqlUser.TabIndex = 12;
            this.lblMySqlUser.Text = "نام کاربر مدیر پایگاه داده:";
            this.lblMySqlUser.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMySqlUser.ToolTipText = "";
            this.lblMySqlPassword.Anchor = AnchorStyles.Right;
            this.lblMySqlPassword.AutoEllipsis = true;
            this.lblMySqlPassword.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblMySqlPassword.ForeColor = Color.Blue;
            this.lblMySqlPassword.Location = new Point(240, 104);
            this.lblMySqlPassword.Margin = new Padding(4);
            this.lblMySqlPassword.Name = "frmSetupDatabaseStep_lblPassword";
            this.lblMySqlPassword.RightToLeft = RightToLeft.Yes;
            this.lblMySqlPassword.Size = new Size(142, 30);
            this.lblMySqlPassword.TabIndex = 13;
            this.lblMySqlPassword.Text = "رمز عبور کاربر مدیر :";
            this.lblMySqlPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMySqlPassword.ToolTipText = "";
            this.txtMySqlPassword.AcceptOnlyNumber = false;
            this.txtMySqlPassword.Anchor = AnchorStyles.Right;
            this.txtMySqlPassword.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtMySqlPassword.ForeColor = Color.Blue;
            this.txtMySqlPassword.Location = new Point(4, 104);
            this.txtMySqlPassword.MaxLength = 400;
            this.txtMySqlPassword.Name = "frmSetupDatabaseStep_txtPassword";
            this.txtMySqlPassword.PasswordChar = '*';
            this.txtMySqlPassword.RightToLeft = RightToLeft.No;
            this.txtMySqlPassword.Size = new Size(230, 30);
            this.txtMySqlPassword.TabIndex = 3;
            this.txtMySqlPassword.ToolTipText = "";
            this.rbAutoInstall.Location = new Point(200, 178);
            this.rbAutoInstall.Name = "rbAutoInstall";
            this.rbAutoInstall.Size = new Size(198, 26);
            this.rbAutoInstall.TabIndex = 2;
            this.rbAutoInstall.Text = "نصب خودکار بانک";
            this.rbAutoInstall.UseVisualStyleBackColor = true;
            this.rbAutoInstall.CheckedChanged += new EventHandler(this.rbAutoInstall_CheckedChanged);
            this.lblInstallPort.Anchor = AnchorStyles.Right;
            this.lblInstallPort.AutoEllipsis = true;
            this.lblInstallPort.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblInstallPort.ForeColor = Color.Blue;
            this.lblInstallPort.Location = new Point(120, 178);
            this.lblInstallPort.Margin = new Padding(4);
            this.lblInstallPort.Name = "lblPortNo";
            this.lblInstallPort.RightToLeft = RightToLeft.Yes;
            this.lblInstallPort.Size = new Size(70, 26);
            this.lblInstallPort.TabIndex = 3;
            this.lblInstallPort.Text = "پورت :";
            this.lblInstallPort.TextAlign = ContentAlignment.MiddleLeft;
            this.lblInstallPort.ToolTipText = "";
            this.txtInstallPort.AcceptOnlyNumber = true;
            this.txtInstallPort.Anchor = AnchorStyles.Right;
            this.txtInstallPort.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtInstallPort.ForeColor = Color.Blue;
            this.txtInstallPort.Location = new Point(8, 176);
            this.txtInstallPort.MaxLength = 8;
            this.txtInstallPort.Name = "txtportNo";
            this.txtInstallPort.RightToLeft = RightToLeft.No;
            this.txtInstallPort.Size = new Size(100, 30);
            this.txtInstallPort.TabIndex = 4;
            this.txtInstallPort.Text = "3306";
            this.txtInstallPort.ToolTipText = "";
            this.pnlSqlServer.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSqlServer.Controls.Add(this.lblCustomer);
            this.pnlSqlServer.Controls.Add(this.lblSite);
            this.pnlSqlServer.Controls.Add(this.lblFTP);
            this.pnlSqlServer.Controls.Add(this.lblSqlHeader);
            this.pnlSqlServer.Controls.Add(this.chkImplicit);
            this.pnlSqlServer.Controls.Add(this.txtSqlServer);
            this.pnlSqlServer.Controls.Add(this.lblSqlServer);
            this.pnlSqlServer.Controls.Add(this.lblSqlUser);
            this.pnlSqlServer.Controls.Add(this.txtSqlUser);
            this.pnlSqlServer.Controls.Add(this.lblSqlPassword);
            this.pnlSqlServer.Controls.Add(this.txtSqlPassword);
            this.pnlSqlServer.Location = new Point(8, 72);
            this.pnlSqlServer.Name = "Panel3";
            this.pnlSqlServer.Size = new Size(408, 232);
            this.pnlSqlServer.TabIndex = 1;
            this.lblFTP.Anchor = AnchorStyles.Right;
            this.lblFTP.AutoEllipsis = true;
            this.lblFTP.BackColor = Color.FromArgb(0xc0, 0xe0, 0xff);
            this.lblFTP.Cursor = Cursors.Hand;
            this.lblFTP.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Underline, GraphicsUnit.Pixel, 0xb2);
            this.lblFTP.ForeColor = Color.Navy;
            this.lblFTP.Location = new Point(8, 166);
            this.lblFTP.Margin = new Padding(4);
            this.lblFTP.Name = "lblFTP";
            this.lblFTP.RightToLeft = RightToLeft.Yes;
            this.lblFTP.Size = new Size(390, 26);
            this.lblFTP.TabIndex = 0x15;
            this.lblFTP.Text = "پایگاه داده را با نسخه اصلی سریع تر می کند";
            this.lblFTP.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFTP.ToolTipText = "";
            this.lblFTP.Click += new EventHandler(this.lblFTP_Click);
            this.lblSqlHeader.Anchor = AnchorStyles.Right;
            this.lblSqlHeader.AutoEllipsis = true;
            this.lblSqlHeader.BackColor = Color.Silver;
            this.lblSqlHeader.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblSqlHeader.ForeColor = Color.Blue;
            this.lblSqlHeader.Location = new Point(8, 4);
            this.lblSqlHeader.Margin = new Padding(4);
            this.lblSqlHeader.Name = "frmSetupDatabaseStep_Label15";
            this.lblSqlHeader.RightToLeft = RightToLeft.Yes;
            this.lblSqlHeader.Size = new Size(390, 26);
            this.lblSqlHeader.TabIndex = 0x20;
            this.lblSqlHeader.Text = "مشخصات بانک داده:";
            this.lblSqlHeader.TextAlign = ContentAlignment.MiddleRight;
            this.lblSqlHeader.ToolTipText = "";
            this.chkImplicit.Location = new Point(8, 68);
            this.chkImplicit.Name = "chkImplicit";
            this.chkImplicit.Size = new Size(390, 26);
            this.chkImplicit.TabIndex = 1;
            this.chkImplicit.Text = "استفاده از حساب کاربري پیشفرض";
            this.chkImplicit.UseVisualStyleBackColor = true;
            this.chkImplicit.CheckedChanged += new EventHandler(this.chkImplicit_CheckedChanged);
            this.txtSqlServer.AcceptOnlyNumber = false;
            this.txtSqlServer.Anchor = AnchorStyles.Right;
            this.txtSqlServer.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtSqlServer.ForeColor = Color.Blue;
            this.txtSqlServer.Location = new Point(8, 34);
            this.txtSqlServer.MaxLength = 0xc8;
            this.txtSqlServer.Name = "txtSQLserverIP";
            this.txtSqlServer.RightToLeft = RightToLeft.No;
            this.txtSqlServer.Size = new Size(236, 30);
            this.txtSqlServer.TabIndex = 0;
            this.txtSqlServer.ToolTipText = "";
            this.lblSqlServer.Anchor = AnchorStyles.Right;
            this.lblSqlServer.AutoEllipsis = true;
            this.lblSqlServer.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblSqlServer.ForeColor = Color.Blue;
            this.lblSqlServer.Location = new Point(250, 34);
            this.lblSqlServer.Margin = new Padding(4);
            this.lblSqlServer.Name = "Label8";
            this.lblSqlServer.RightToLeft = RightToLeft.Yes;
            this.lblSqlServer.Size = new Size(150, 30);
            this.lblSqlServer.TabIndex = 30;
            this.lblSqlServer.Text = "آی پی سریور پایگاه داده :";
            this.lblSqlServer.TextAlign = ContentAlignment.MiddleRight;
            this.lblSqlServer.ToolTipText = "";
            this.lblSqlUser.Anchor = AnchorStyles.Right;
            this.lblSqlUser.AutoEllipsis = true;
            this.lblSqlUser.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblSqlUser.ForeColor = Color.Blue;
            this.lblSqlUser.Location = new Point(250, 98);
            this.lblSqlUser.Margin = new Padding(4);
            this.lblSqlUser.Name = "Label5";
            this.lblSqlUser.RightToLeft = RightToLeft.Yes;
            this.lblSqlUser.Size = new Size(150, 30);
            this.lblSqlUser.TabIndex = 0x1d;
            this.lblSqlUser.Text = "نام کاربر مدیر بانک داده :";
            this.lblSqlUser.TextAlign = ContentAlignment.MiddleRight;
            this.lblSqlUser.ToolTipText = "";
            this.txtSqlUser.AcceptOnlyNumber = false;
            this.txtSqlUser.Anchor = AnchorStyles.Right;
            this.txtSqlUser.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtSqlUser.ForeColor = Color.Blue;
            this.txtSqlUser.Location = new Point(8, 98);
            this.txtSqlUser.MaxLength = 400;
            this.txtSqlUser.Name = "txtUseridSQL";
            this.txtSqlUser.RightToLeft = RightToLeft.No;
            this.txtSqlUser.Size = new Size(236, 30);
            this.txtSqlUser.TabIndex = 2;
            this.txtSqlUser.ToolTipText = "";
            this.lblSqlPassword.Anchor = AnchorStyles.Right;
            this.lblSqlPassword.AutoEllipsis = true;
            this.lblSqlPassword.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblSqlPassword.ForeColor = Color.Blue;
            this.lblSqlPassword.Location = new Point(250, 132);
            this.lblSqlPassword.Margin = new Padding(4);
            this.lblSqlPassword.Name = "Label6";
            this.lblSqlPassword.RightToLeft = RightToLeft.Yes;
            this.lblSqlPassword.Size = new Size(150, 30);
            this.lblSqlPassword.TabIndex = 0x1f;
            this.lblSqlPassword.Text = "رمز عبور مدیر بانک :";
            this.lblSqlPassword.TextAlign = ContentAlignment.MiddleRight;
            this.lblSqlPassword.ToolTipText = "";
            this.txtSqlPassword.AcceptOnlyNumber = false;
            this.txtSqlPassword.Anchor = AnchorStyles.Right;
            this.txtSqlPassword.Font = new Font("Farsi Wolfram Pro", 12f);
            this.txtSqlPassword.ForeColor = Color.Blue;
            this.txtSqlPassword.Location = new Point(8, 132);
            this.txtSqlPassword.MaxLength = 400;
            this.txtSqlPassword.Name = "txtPassSQL";
            this.txtSqlPassword.PasswordChar = '*';
            this.txtSqlPassword.RightToLeft = RightToLeft.No;
            this.txtSqlPassword.Size = new Size(236, 30);
            this.txtSqlPassword.TabIndex = 3;
            this.txtSqlPassword.ToolTipText = "";
            this.pnlDatabaseType.BackColor = Color.DarkGray;
            this.pnlDatabaseType.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDatabaseType.Controls.Add(this.radSqlServer);
            this.pnlDatabaseType.Controls.Add(this.radMySql);
            this.pnlDatabaseType.Controls.Add(this.lblDatabaseType);
            this.pnlDatabaseType.ForeColor = Color.White;
            this.pnlDatabaseType.Location = new Point(8, 26);
            this.pnlDatabaseType.Name = "Panel5";
            this.pnlDatabaseType.Size = new Size(408, 40);
            this.pnlDatabaseType.TabIndex = 0;
            this.radSqlServer.Checked = true;
            this.radSqlServer.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0xb2);
            this.radSqlServer.Location = new Point(140, 8);
            this.radSqlServer.Name = "rbSqlServer";
            this.radSqlServer.Size = new Size(120, 24);
            this.radSqlServer.TabIndex = 0;
            this.radSqlServer.TabStop = true;
            this.radSqlServer.Text = "SQL Server";
            this.radSqlServer.UseVisualStyleBackColor = true;
            this.radSqlServer.CheckedChanged += new EventHandler(this.rbSqlServer_CheckedChanged);
            this.radMySql.Enabled = false;
            this.radMySql.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0xb2);
            this.radMySql.Location = new Point(20, 8);
            this.radMySql.Name = "rbMySQL";
            this.radMySql.Size = new Size(110, 24);
            this.radMySql.TabIndex = 1;
            this.radMySql.Text = "MySQL";
            this.radMySql.UseVisualStyleBackColor = true;
            this.radMySql.CheckedChanged += new EventHandler(this.rbSqlServer_CheckedChanged);
            this.lblDatabaseType.Anchor = AnchorStyles.Right;
            this.lblDatabaseType.AutoEllipsis = true;
            this.lblDatabaseType.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0xb2);
            this.lblDatabaseType.ForeColor = Color.White;
            this.lblDatabaseType.Location = new Point(270, 5);
            this.lblDatabaseType.Margin = new Padding(4);
            this.lblDatabaseType.Name = "frmSetupDatabaseStep_Label16";
            this.lblDatabaseType.RightToLeft = RightToLeft.Yes;
            this.lblDatabaseType.Size = new Size(130, 29);
            this.lblDatabaseType.TabIndex = 0x21;
            this.lblDatabaseType.Text = "نوع پایگاه داده :";
            this.lblDatabaseType.TextAlign = ContentAlignment.MiddleRight;
            this.lblDatabaseType.ToolTipText = "";
            this.cYesNoButton1.Anchor = AnchorStyles.Right;
            this.cYesNoButton1.BackColor = Color.LemonChiffon;
            this.cYesNoButton1.Cursor = Cursors.Hand;
            this.cYesNoButton1.Enabled = false;
            this.cYesNoButton1.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.cYesNoButton1.FlatStyle = FlatStyle.Flat;
            this.cYesNoButton1.Font = new Font("Farsi Wolfram Pro", 12f);
            this.cYesNoButton1.ForeColor = Color.Navy;
            this.cYesNoButton1.Image = Resources.Previous;
            this.cYesNoButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.cYesNoButton1.Location = new Point(284, 582);
            this.cYesNoButton1.Name = "cYesNoButton1";
            this.cYesNoButton1.RightToLeft = RightToLeft.Yes;
            this.cYesNoButton1.Size = new Size(146, 0x27);
            this.cYesNoButton1.TabIndex = 0x3f3;
            this.cYesNoButton1.Text = "قبلی ←";
            this.cYesNoButton1.TextAlign = ContentAlignment.MiddleRight;
            this.cYesNoButton1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cYesNoButton1.ToolTipText = "";
            this.cYesNoButton1.UseVisualStyleBackColor = false;
            this.cYesNoButton1.Click += new EventHandler(this.cmdPrevious_Click);
            this.lblSite.Anchor = AnchorStyles.Right;
            this.lblSite.AutoEllipsis = true;
            this.lblSite.BackColor = Color.FromArgb(0xc0, 0xe0, 0xff);
            this.lblSite.Cursor = Cursors.Hand;
            this.lblSite.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Underline, GraphicsUnit.Pixel, 0xb2);
            this.lblSite.ForeColor = Color.Navy;
            this.lblSite.Location = new Point(208, 198);
            this.lblSite.Margin = new Padding(4);
            this.lblSite.Name = "lblMySQLDownload";
            this.lblSite.RightToLeft = RightToLeft.Yes;
            this.lblSite.Size = new Size(190, 26);
            this.lblSite.TabIndex = 0x22;
            this.lblSite.Text = "http://Renvebex.ir";
            this.lblSite.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSite.ToolTipText = "";
            this.lblSite.Click += new EventHandler(this.lblSite_Click);
            this.lblCustomer.Anchor = AnchorStyles.Right;
            this.lblCustomer.AutoEllipsis = true;
            this.lblCustomer.BackColor = Color.DarkGray;
            this.lblCustomer.Font = new Font("Farsi Wolfram Pro", 12f);
            this.lblCustomer.ForeColor = Color.White;
            this.lblCustomer.Location = new Point(8, 198);
            this.lblCustomer.Margin = new Padding(4);
            this.lblCustomer.Name = "frmSetupDatabaseStep_Label17";
            this.lblCustomer.RightToLeft = RightToLeft.Yes;
            this.lblCustomer.Size = new Size(190, 26);
            this.lblCustomer.TabIndex = 0x23;
            this.lblCustomer.Text = "مشتری خدمات bralator";
            this.lblCustomer.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCustomer.ToolTipText = "";
            this.BackColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            base.ClientSize = new Size(436, 628);
            base.Controls.Add(this.cYesNoButton1);
            base.Controls.Add(this.cVGroup1);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnNext);
            this.Font = new Font("Farsi Wolfram Pro", 18f, FontStyle.Regular, GraphicsUnit.Pixel, 0xb2);
            this.ForeColor = Color.Blue;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSetupDatabaseStep";
            this.RightToLeft = RightToLeft.Yes;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "تنظیمات بانک داده";
            base.UseEscButtonToClose = true;
            base.Shown += new EventHandler(this.frm_Shown);
            base.KeyDown += new KeyEventHandler(this.frmSetupDatabaseStep_KeyDown);
            this.cVGroup1.ResumeLayout(false);
            this.pnlMySql.ResumeLayout(false);
            this.pnlMySql.PerformLayout();
            this.pnlInstalledServer.ResumeLayout(false);
            this.pnlInstalledServer.PerformLayout();
            this.pnlSqlServer.ResumeLayout(false);
            this.pnlSqlServer.PerformLayout();
            this.pnlDatabaseType.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
