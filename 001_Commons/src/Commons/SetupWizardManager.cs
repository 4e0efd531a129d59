/*
 * Runs a chain of modal WinForms dialogs that set up a database, record the connection in an
 * encrypted Config.ds file, add the office to the office list, and end by raising SetupFinished.
 * All state lives in the public fields of one manager instance. Each step form reads and writes
 * those fields, sets SetupWizardFormState, and closes. The FormClosed handler for that form then
 * branches on the state and the chosen start type, certificate location or old-data type to open
 * the next or previous form, or to do the database work. StartSetup must come first. CreateHash
 * must run before _CreateAndFillDatabase, because ValidateHash reads back the Dradarel.hcf file
 * that CreateHash writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using Commons.Classes;

namespace Commons
{
    public class SetupWizardManager
    {
        /// <summary>
        /// Sets the defaults the first step form sees: a SQL Server database on "(local)", port
        /// 3306, a NEW_SETUP start type, no certificate location, and empty membership and
        /// registration values.
        /// </summary>
        public SetupWizardManager()
        {
            SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_DATABASE_CONNCTION;
            SetupError = "";
            DatabaseType = DatabaseTypes.SQLServer;
            DatabaseServer = "(local)";
            DatabaseUser = "";
            DatabasePassword = "";
            Port = "3306";
            DropOldData = false;
            DbSettingCanBeChanged = false;

            SetupStartType = SetupStartTypes.NEW_SETUP;
            OldDataType = OldDataTypes.NONE;
            OldDatabaseName = "";
            OldDataBackupFileName = "";
            OldDataScriptFileName = "";

            CertificateLocation = CertificateLocations.NONE;
            LockCertificate = null;

            MemberUsername = "";
            MemberPassword = "";
            SoftwareParts = "";
            SerialNo = "";
            ReceiveId = "";
            CompanyTitle = "";
            OfficeCompanyType = 0;
            OfficeSenfType = 0;
            DateType = 0;
            OfficeId = 0;
            // The year is the first four digits of the current date number. The fiscal year runs
            // from the start of month 1 to the end of month 12 of that year. For example, if
            // GetNowDateLong returns 14020715, the year is 1402, and both bounds come from
            // DateTimeManager for 1402.
            FiscalYearStartDate = DateTimeManager.GetMonthStartDate(Convert.ToInt32(DateTimeManager.GetNowDateLong().ToString().Substring(0, 4)), 1);
            FiscalYearEndDate = DateTimeManager.GetMonthEndDate(Convert.ToInt32(DateTimeManager.GetNowDateLong().ToString().Substring(0, 4)), 12);
            LastDate = 0;
            ProtocolDate = 0;
            ExpireDate = 0;
            InstallationCount = 0;
            CompanyType = CompanyTypes.BASIC;
            SenfType = SenfTypes.NONE;

            IsSuccess = false;
            ResultDatabase = "";
            LockExtraData = null;

            // Key encrypts and decrypts Config.ds. BasicKey encrypts and decrypts Dradarel.hcf,
            // and StartSetup extends it before either file is touched, so CreateHash and
            // ValidateHash on the same instance always use the same extended value.
            Key = "CONFIG_ENCRYPTION_KEY";
            BasicKey = "CERTIFICATE_ENCRYPTION_KEY";
        }

        /// <summary>
        /// Written by each step form before it closes. The FormClosed handlers act only on CANCEL,
        /// ERROR, END and BACK, and the database step also recognises END_BUT_BOTH_BUTTON_DISABLED.
        /// Any other value closes the wizard with no further step and no SetupFinished event.
        /// </summary>
        public SetupWizardFormStates SetupWizardFormState;
        public String SetupError;

        public DatabaseTypes DatabaseType;
        public String DatabaseServer;
        public String DatabaseUser;
        public String DatabasePassword;
        public String Port;

        public bool DropOldData;
        /// <summary>
        /// Becomes true only when CheckDbFile finds an existing Config.ds whose stored connection
        /// passes its connection test.
        /// </summary>
        public bool DbSettingCanBeChanged;

        public SetupStartTypes SetupStartType;
        public OldDataTypes OldDataType;
        public String OldDatabaseName;
        public String OldDataBackupFileName;
        public String OldDataScriptFileName;

        public CertificateLocations CertificateLocation;
        public DataTable LockCertificate;

        public String MemberUsername;
        public String MemberPassword;
        public String SoftwareParts;
        public String SerialNo;
        public String ReceiveId;
        public String CompanyTitle;
        public Int64 OfficeCompanyType;
        public Int64 OfficeSenfType;
        public Int64 DateType;
        public Int64 OfficeId;
        public Int64 FiscalYearStartDate;
        public Int64 FiscalYearEndDate;
        public Int64 LastDate;
        public Int64 ProtocolDate;
        public Int64 ExpireDate;
        public int InstallationCount;

        public CompanyTypes CompanyType;
        public SenfTypes SenfType;

        /// <summary>
        /// IsSuccess and ResultDatabase are filled in just before SetupFinished fires. Subscribers
        /// read them from the sender, because the event carries an empty EventArgs.
        /// </summary>
        public bool IsSuccess;
        public String ResultDatabase;
        public byte[] LockExtraData;

        /// <summary>
        /// Private copies of the encryption keys. BasicKey grows each time StartSetup runs.
        /// </summary>
        private String Key;
        private String BasicKey;

        public delegate void SetupFinishedCompletedEventHandler(Object sender, EventArgs e);
        public event SetupFinishedCompletedEventHandler SetupFinished;
        /// <summary>
        /// Stores the outcome in the public fields first, so handlers of SetupFinished can read it
        /// from the sender. Any exception thrown by a handler is swallowed here, and the wizard
        /// carries on.
        /// </summary>
        public void RaisSetupFinishedEvent(bool IsSuccess, String ResultDatabase)
        {
            try
            {
                this.IsSuccess = IsSuccess;
                this.ResultDatabase = ResultDatabase;

                EventArgs e = new EventArgs();
                if (SetupFinished != null)
                {
                    SetupFinished(this, e);

                }
            }
            catch { }
        }

        /// <summary>
        /// Loads a previous installation's settings from Config.ds so the database step can start
        /// with them. If there is no file, or any step below throws, the fields keep their
        /// constructor defaults and DbSettingCanBeChanged stays false.
        /// </summary>
        public void CheckDbFile()
        {
            DbSettingCanBeChanged = false;
            // The content is decrypted with a literal equal to the Key field. The header format is
            // the one GetServerDbString writes, followed by the connection string that
            // CreateEmptyConfigFile stores after the marker.
            String ConfigFilePath = Functions.InstallPath + @"\Config.ds";
            if (File.Exists(ConfigFilePath))
            {
                try
                {
                    String DecodedContent = File.ReadAllText(ConfigFilePath);
                    String Key = "CONFIG_ENCRYPTION_KEY";
                    DecodedContent = Functions.Decrypt(DecodedContent, true, Key);
                    // Keeps only the header before the five-character marker. If the marker is
                    // missing, IndexOf returns -1, Substring throws, and the catch below leaves
                    // the defaults in place.
                    String CompareStr = DecodedContent.Substring(0, DecodedContent.IndexOf("*^&*("));
                    StringTokenizer Tokenizer = new StringTokenizer(CompareStr, ";");
                    // The tokens are read by position, not by name, so their order must match
                    // GetServerDbString exactly. Each Replace strips the label and leaves just the
                    // value.
                    String EnableCanChangeDbSetting = Tokenizer.next().Replace("NCDBS(DS)=", "");
                    String DbServer = Tokenizer.next().Replace("SVR(DS)=", "");
                    String DbType = Tokenizer.next().Replace("DBT(DS)=", "");
                    String DbName = Tokenizer.next().Replace("DBN(DS)=", "");
                    String DbUser = Tokenizer.next().Replace("UID(DS)=", "");
                    String DbPassword = Tokenizer.next().Replace("PWD(DS)=", "");
                    String DbPort = "3306";
                    try
                    {
                        // Files with no seventh, port token fall back to 3306, both when reading
                        // it throws and when its value is empty.
                        DbPort = Tokenizer.next().Replace("DBPORT(DS)=", "");
                    }
                    catch { }
                    if (DbPort.Equals("")) DbPort = "3306";


                    // ToUpper lets the "Mysql" text that GetServerDbString writes match here. Any
                    // other type text is handled as SQL Server.
                    if (DbType.ToUpper().Equals("MYSQL"))
                    {
                        //Mysql
                        Port = DbPort;
                        // Builds a server-level MySQL connection string with no database from the
                        // parsed parts, for example "Server=host;Port=3306;Uid=NOUSER;Pwd=", and
                        // uses it only for the connection test.
                        DecodedContent = "Server=" + DbServer + ";Port=" + DbPort + ";Uid=" + DbUser + ";Pwd=" + DbPassword;

                        if (DBAccess.TestMySqlConnction(DecodedContent))
                        {
                            DbSettingCanBeChanged = true;
                            DatabaseType = DatabaseTypes.Mysql;
                            DatabaseServer = DbServer;
                            // GetServerDbString writes NOUSER when the user is empty, so it maps
                            // back to an empty user and password here. The failed-test branch
                            // below copies NOUSER unchanged.
                            if (DbUser.Equals("NOUSER"))
                            {
                                DatabaseUser = "";
                                DatabasePassword = "";
                            }
                            else
                            {
                                DatabaseUser = DbUser;
                                DatabasePassword = DbPassword;
                            }
                        }
                        else
                        {

                            // Even when the test fails, the MySQL settings are copied so the form
                            // can show them. DbSettingCanBeChanged stays false. The SQL Server
                            // branch has no such fallback.
                            DatabaseType = DatabaseTypes.Mysql;
                            DatabaseServer = DbServer;
                            DatabaseUser = DbUser;
                            DatabasePassword = DbPassword;

                        }
                    }
                    else
                    {
                        //Sqlserver
                        DecodedContent = DecodedContent.Substring(DecodedContent.IndexOf("*^&*(") + 5);
                        // Uses the stored connection string after the marker and removes its
                        // AttachDBFilename part, so the test only reaches the server. For example,
                        // "Data Source=(local);AttachDBFilename=Dradarel_7;Integrated
                        // Security=SSPI;" becomes "Data Source=(local);Integrated Security=SSPI;".
                        DecodedContent = DecodedContent.Replace(";AttachDBFilename=" + DbName,
                                                                "");
                        if (DBAccess.TestSqlServerConnction(DecodedContent))
                        {
                            DbSettingCanBeChanged = true;
                            DatabaseType = DatabaseTypes.SQLServer;
                            DatabaseServer = DbServer;
                            if (DbUser.Equals("NOUSER"))
                            {
                                DatabaseUser = "";
                                DatabasePassword = "";
                            }
                            else
                            {
                                DatabaseUser = DbUser;
                                DatabasePassword = DbPassword;
                            }
                        }
                    }
                }
                catch { }

            }
        }

        /// <summary>
        /// Entry point of the wizard. The parameter is stored as CompanyType. Later steps are
        /// opened from inside the FormClosed handlers, so each dialog is shown while the previous
        /// one's close is still being handled.
        /// </summary>
        public void StartSetup(CompanyTypes SenfType)
        {
            // Appends to BasicKey on every call. Calling StartSetup twice on one instance appends
            // the suffix twice.
            BasicKey += "CERTIFICATE_KEY_SUFFIX";
            CompanyType = SenfType;
            CheckDbFile();

            // Loads any saved settings first, because the database step form is built with this
            // manager and reads its fields.
            frmSetupDatabaseStep frmSetupDatabaseStep = new frmSetupDatabaseStep(this);
            frmSetupDatabaseStep.FormClosed += new FormClosedEventHandler(frmSetupDatabaseStep_FormClosed);
            frmSetupDatabaseStep.ShowInTaskbar = false;
            try
            {
                frmSetupDatabaseStep.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Runs after the database connection step. The sender is hidden before anything else is
        /// shown. CANCEL and ERROR only show a message and end the wizard without raising
        /// SetupFinished. END moves to the start-type step. END_BUT_BOTH_BUTTON_DISABLED
        /// deliberately does nothing.
        /// </summary>
        void frmSetupDatabaseStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;

            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ." + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                DialogResult Result = FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                // The state is reset before the next form opens, so that form starts in its own
                // ESTABLISHING state rather than in END.
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_START_TYPE;
                frmSetupStartTypeStep s = new frmSetupStartTypeStep(this);
                s.FormClosed += new FormClosedEventHandler(frmSetupStartTypeStep_FormClosed);
                s.ShowInTaskbar = false;
                DialogResult result = s.ShowDialog();
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END_BUT_BOTH_BUTTON_DISABLED)
            {
                //Do Nothig
            }
        }

        /// <summary>
        /// Runs after the start-type step. On END, the start type chooses the next form.
        /// RESTORE_OLD_DATA goes to the certificate location step,
        /// ADD_NEW_OFFICE_TO_CURRENT_DATABASE goes to the old-data step, and
        /// UPDATE_CURRENT_DATABASE_BY_NEW_SOFTWARE_VERSION goes straight to the finish step. Any
        /// other type, including the default NEW_SETUP, opens nothing further. BACK reopens the
        /// database step.
        /// </summary>
        void frmSetupStartTypeStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;
            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                DialogResult result = FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ."
                              + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                DialogResult result = FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                if (SetupStartType == SetupStartTypes.RESTORE_OLD_DATA)
                {
                    SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_CERTIFICATE_LOCATION;
                    frmSetupCertificateLocationStep frmSetupCertificateLocationStep = new frmSetupCertificateLocationStep(this);
                    frmSetupCertificateLocationStep.FormClosed += new FormClosedEventHandler(frmSetupCertificateLocationStep_FormClosed);
                    frmSetupCertificateLocationStep.ShowInTaskbar = false;
                    DialogResult result = frmSetupCertificateLocationStep.ShowDialog();

                }
                else if (SetupStartType == SetupStartTypes.ADD_NEW_OFFICE_TO_CURRENT_DATABASE)
                {
                    SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_OLD_DATABASE_NAME;
                    frmSetupOldDataStep frmSetupOldDataStep = new frmSetupOldDataStep(this);
                    frmSetupOldDataStep.FormClosed += new FormClosedEventHandler(frmSetupOldDataStep_FormClosed);
                    frmSetupOldDataStep.ShowInTaskbar = false;
                    DialogResult result = frmSetupOldDataStep.ShowDialog();
                }
                else if (SetupStartType == SetupStartTypes.UPDATE_CURRENT_DATABASE_BY_NEW_SOFTWARE_VERSION)
                {
                    SetupWizardFormState = SetupWizardFormStates.END;
                    frmSetupFinishStep frmSetupFinishStep = new frmSetupFinishStep(this);
                    frmSetupFinishStep.FormClosed += new FormClosedEventHandler(frmSetupFinishStep_FormClosed);
                    frmSetupFinishStep.ShowInTaskbar = false;
                    DialogResult result = frmSetupFinishStep.ShowDialog();
                }
            }
            else if (SetupWizardFormState == SetupWizardFormStates.BACK)
            {
                // Going back builds a new form instance. Values already entered survive only
                // because they live in this manager's fields.
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_DATABASE_CONNCTION;
                frmSetupDatabaseStep frmSetupDatabaseStep = new frmSetupDatabaseStep(this);
                frmSetupDatabaseStep.FormClosed += new FormClosedEventHandler(frmSetupDatabaseStep_FormClosed);
                frmSetupDatabaseStep.ShowInTaskbar = false;
                DialogResult result = frmSetupDatabaseStep.ShowDialog();
            }

        }

        /// <summary>
        /// Runs after the certificate location step. CLOUD continues to the membership step. FILE
        /// jumps straight to the finish step. NONE opens nothing. BACK returns to the start-type
        /// step.
        /// </summary>
        void frmSetupCertificateLocationStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;

            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                DialogResult result = FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ."
                               + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                DialogResult result = FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                if (CertificateLocation == CertificateLocations.CLOUD)
                {
                    SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_MEMBERSHIP_USER;
                    frmSetupMemberShipStep frmSetupMemberShipStep = new frmSetupMemberShipStep(this);
                    frmSetupMemberShipStep.FormClosed += new FormClosedEventHandler(frmSetupMemberShipStep_FormClosed);
                    frmSetupMemberShipStep.ShowInTaskbar = false;
                    DialogResult result = frmSetupMemberShipStep.ShowDialog();
                }
                else if (CertificateLocation == CertificateLocations.FILE)
                {
                    SetupWizardFormState = SetupWizardFormStates.END;
                    frmSetupFinishStep frmSetupFinishStep = new frmSetupFinishStep(this);
                    frmSetupFinishStep.FormClosed += new FormClosedEventHandler(frmSetupFinishStep_FormClosed);
                    frmSetupFinishStep.ShowInTaskbar = false;
                    frmSetupFinishStep.ShowDialog();
                }
            }
            else if (SetupWizardFormState == SetupWizardFormStates.BACK)
            {
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_START_TYPE;
                frmSetupStartTypeStep frmSetupStartTypeStep = new frmSetupStartTypeStep(this);
                frmSetupStartTypeStep.FormClosed += new FormClosedEventHandler(frmSetupStartTypeStep_FormClosed);
                frmSetupStartTypeStep.ShowInTaskbar = false;
                frmSetupStartTypeStep.ShowDialog();
            }
        }

        /// <summary>
        /// Runs after the old-data step, and on END does the whole job for the chosen OldDataType
        /// without a finish step. BACKUP restores a backup, SCRIPT builds a database from a script
        /// file, and FILE only points the configuration at an existing database named in
        /// OldDatabaseName. BACK returns to the start-type step.
        /// </summary>
        void frmSetupOldDataStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;

            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                DialogResult result = FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ."
                             + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                DialogResult result = FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                if (OldDataType == OldDataTypes.BACKUP)
                {
                    // BackupPath is passed empty. RestoreBackup reports the name of the database
                    // it created through RestoredDbName.
                    String RestoredDbName = "";
                    String BackupPath = "";
                    String DbString = GetServerDbString();
                    // The "{database}" placeholder is passed in as the database name. At this
                    // point the real name is not known until RestoreBackup returns.
                    String NewDbString = GetNewDbString("{database}");
                    frmBackups frmBackups = new frmBackups();
                    bool IsRestored = frmBackups.RestoreBackup(NewDbString, OldDataBackupFileName, ref RestoredDbName, BackupPath);

                    // Rebuilt with the real restored name, so the connection string saved to
                    // Config.ds points at that database.
                    NewDbString = GetNewDbString(RestoredDbName);

                    if (IsRestored)
                    {
                        // The header's DBN token becomes the real name, and the header plus the
                        // marker plus the connection string forms the full Config.ds content.
                        DbString = DbString.Replace("{database}", RestoredDbName);
                        NewDbString = DbString + NewDbString;
                        CreateEmptyConfigFile(NewDbString);

                        // CreateEmptyConfigFile has just set CommonsCF.cnnString to the restored
                        // database's connection string, so this connection opens the restored
                        // data.
                        DBAccess OtherOfficeDBAccess = DBAccess.GetDB(CommonsCF.cnnString);
                        OtherOfficeDBAccess.KeepConnection = false;
                        OtherOfficeDBAccess.ResetDB();
                        OtherOfficeDBAccess.TableName = "OfficeInfo";
                        DataTable dt = OtherOfficeDBAccess.LoadRecords();
                        // Takes OfficeId and CompanyTitle from the first OfficeInfo row. An empty
                        // table makes Rows[0] throw, and nothing here catches it.
                        OfficeId = Convert.ToInt64(dt.Rows[0]["OfficeId"].ToString());
                        CompanyTitle = dt.Rows[0]["CompanyTitle"].ToString();
                        OtherOfficeDBAccess.DisConnect();

                        // Convert.ToInt32 cannot parse an empty port, so an empty Port falls back
                        // to 3306 before the office is listed.
                        if (Port.Equals("")) Port = "3306";
                        OfficeListManager OfficeListManager = new OfficeListManager();
                        OfficeListManager.AddToOfficeList(OfficeId, CompanyTitle, DatabaseType, DatabaseServer, RestoredDbName
                                                         , DatabaseUser, DatabasePassword, Convert.ToInt32(Port));
                        RaisSetupFinishedEvent(true, RestoredDbName);
                    }
                }
                else if (OldDataType == OldDataTypes.SCRIPT)
                {
                    _EstablishingDatabaseFromScript();
                    // The script's database was made, filled and listed above; a failure there ends here.
                    if (IsSuccess == false) return;
                    // ResultDatabase was set by the RaisSetupFinishedEvent call inside the script
                    // path. That call already wrote Config.ds and listed the office, so the lines
                    // below write the same config again, call AddToOfficeList again, and raise
                    // SetupFinished a second time.
                    OldDatabaseName = ResultDatabase;

                    String DbString = GetServerDbString().Replace("{database}", OldDatabaseName);
                    String NewDbString = GetNewDbString(OldDatabaseName);
                    CommonsCF.cnnString = NewDbString;
                    NewDbString = DbString + NewDbString;
                    CreateEmptyConfigFile(NewDbString);
                    if (Port.Equals("")) Port = "3306";
                    OfficeListManager OfficeListManager = new OfficeListManager();
                    OfficeListManager.AddToOfficeList(OfficeId, CompanyTitle, DatabaseType, DatabaseServer, OldDatabaseName
                                                     , DatabaseUser, DatabasePassword, Convert.ToInt32(Port));

                    RaisSetupFinishedEvent(true, OldDatabaseName);

                }
                else if (OldDataType == OldDataTypes.FILE)
                {
                    // FILE loads nothing from the database. The office is listed with whatever
                    // OfficeId and CompanyTitle the fields already hold.
                    String DbString = GetServerDbString().Replace("{database}", OldDatabaseName);
                    String NewDbString = GetNewDbString(OldDatabaseName);
                    CommonsCF.cnnString = NewDbString;
                    NewDbString = DbString + NewDbString;

                    CreateEmptyConfigFile(NewDbString);
                    if (Port.Equals("")) Port = "3306";
                    OfficeListManager OfficeListManager = new OfficeListManager();
                    OfficeListManager.AddToOfficeList(OfficeId, CompanyTitle, DatabaseType, DatabaseServer, OldDatabaseName
                                                     , DatabaseUser, DatabasePassword, Convert.ToInt32(Port));
                    RaisSetupFinishedEvent(true, OldDatabaseName);
                }
            }
            else if (SetupWizardFormState == SetupWizardFormStates.BACK)
            {
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_START_TYPE;
                frmSetupStartTypeStep frmSetupStartTypeStep = new frmSetupStartTypeStep(this);
                frmSetupStartTypeStep.FormClosed += new FormClosedEventHandler(frmSetupStartTypeStep_FormClosed);
                frmSetupStartTypeStep.ShowInTaskbar = false;
                DialogResult result = frmSetupStartTypeStep.ShowDialog();
            }
        }

        /// <summary>
        /// Runs after the membership step. END moves to the serial step and BACK returns to the
        /// certificate location step. The username and password entered there reach RegisterApp and
        /// the Dradarel.hcf file.
        /// </summary>
        void frmSetupMemberShipStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;

            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                DialogResult result = FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ."
                               + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                DialogResult result = FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_GET_SERIAL;
                frmSetupGetSerialStep frmSetupGetSerialStep = new frmSetupGetSerialStep(this);
                frmSetupGetSerialStep.FormClosed += new FormClosedEventHandler(frmSetupGetSerialStep_FormClosed);
                frmSetupGetSerialStep.ShowInTaskbar = false;
                DialogResult result = frmSetupGetSerialStep.ShowDialog();
            }
            else if (SetupWizardFormState == SetupWizardFormStates.BACK)
            {
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_CERTIFICATE_LOCATION;
                frmSetupCertificateLocationStep frmSetupCertificateLocationStep = new frmSetupCertificateLocationStep(this);
                frmSetupCertificateLocationStep.FormClosed += new FormClosedEventHandler(frmSetupCertificateLocationStep_FormClosed);
                frmSetupCertificateLocationStep.ShowInTaskbar = false;
                DialogResult result = frmSetupCertificateLocationStep.ShowDialog();
            }

        }

        /// <summary>
        /// Runs after the serial step. END opens the finish step and BACK returns to the membership
        /// step.
        /// </summary>
        void frmSetupGetSerialStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;
            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                DialogResult result = FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ."
                                + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                SetupWizardFormState = SetupWizardFormStates.END;
                frmSetupFinishStep frmSetupFinishStep = new frmSetupFinishStep(this);
                frmSetupFinishStep.FormClosed += new FormClosedEventHandler(frmSetupFinishStep_FormClosed);
                frmSetupFinishStep.ShowInTaskbar = false;
                frmSetupFinishStep.ShowDialog();

            }
            else if (SetupWizardFormState == SetupWizardFormStates.BACK)
            {
                SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_MEMBERSHIP_USER;
                frmSetupMemberShipStep frmSetupMemberShipStep = new frmSetupMemberShipStep(this);
                frmSetupMemberShipStep.FormClosed += new FormClosedEventHandler(frmSetupMemberShipStep_FormClosed);
                frmSetupMemberShipStep.ShowInTaskbar = false;
                DialogResult result = frmSetupMemberShipStep.ShowDialog();
            }
        }


        /// <summary>
        /// Runs after the finish step. The database is built only here, or in the old-data handler.
        /// ADD_NEW_OFFICE_TO_CURRENT_DATABASE creates the database from the current fields, and a
        /// CLOUD certificate registers online first. Any other combination, such as the update
        /// path, closes with no work and no event. BACK goes to the start-type step for the update
        /// path, and to the serial step for all others.
        /// </summary>
        void frmSetupFinishStep_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Visible = false;

            if (SetupWizardFormState == SetupWizardFormStates.CANCEL)
            {
                FarsiMSG.Show("فرآیند نصب با شکست روبرو شد . لطفا در هنگام نصب فرآیند دیگری در کامپیوتر فعال نباشد ."
                             + System.Environment.NewLine
                             + "لطفا در هنگام نصب نرم افزار برنامه های نصب دیگر را غیر فعال کنید" + System.Environment.NewLine
                             + "و مجددا نرم افزار را دوباره راه اندازی نمایید...");
            }
            else if (SetupWizardFormState == SetupWizardFormStates.ERROR)
            {
                DialogResult result = FarsiMSG.Show(SetupError);
            }
            else if (SetupWizardFormState == SetupWizardFormStates.END)
            {
                if (SetupStartType == SetupStartTypes.ADD_NEW_OFFICE_TO_CURRENT_DATABASE)
                {
                    _EstablishingNewDatabaseConnection();

                }
                else
                {
                    if (CertificateLocation == CertificateLocations.CLOUD)
                    {
                        _EstablishingFileForDradarel();
                    }
                    else
                    {
                    }
                }
            }
            else if (SetupWizardFormState == SetupWizardFormStates.BACK)
            {
                if (SetupStartType == SetupStartTypes.UPDATE_CURRENT_DATABASE_BY_NEW_SOFTWARE_VERSION)
                {
                    SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_START_TYPE;
                    frmSetupStartTypeStep frmSetupStartTypeStep = new frmSetupStartTypeStep(this);
                    frmSetupStartTypeStep.FormClosed += new FormClosedEventHandler(frmSetupStartTypeStep_FormClosed);
                    frmSetupStartTypeStep.ShowInTaskbar = false;
                    DialogResult result = frmSetupStartTypeStep.ShowDialog();
                }
                else
                {
                    SetupWizardFormState = SetupWizardFormStates.ESTABLISHING_GET_SERIAL;
                    frmSetupGetSerialStep frmSetupGetSerialStep = new frmSetupGetSerialStep(this);
                    frmSetupGetSerialStep.FormClosed += new FormClosedEventHandler(frmSetupGetSerialStep_FormClosed);
                    frmSetupGetSerialStep.ShowInTaskbar = false;
                    frmSetupGetSerialStep.ShowDialog();

                }

            }

        }

        /// <summary>
        /// Writes Dradarel.hcf from the current fields, then creates and fills the database without
        /// dropping an old one. The returned message is not used.
        /// </summary>
        private void _EstablishingNewDatabaseConnection()
        {
            String Message = "";
            CreateHash();
            _CreateAndFillDatabase(ref Message, false);

        }

        /// <summary>
        /// Registers this installation with DradarelCenterManager and, only if registration
        /// succeeds, creates and fills the database. Each failure shows a message and returns
        /// without raising SetupFinished, so the wizard simply ends.
        /// </summary>
        private void _EstablishingFileForDradarel()
        {
            if (!InternetConnection.IsConnectedToInternet())
            {
                DialogResult DialogResult = FarsiMSG.Show("لطفا اتصال اینترنت خود را فعال نمایید");
            }
            else
            {
                DradarelCenterManager DradarelCenterManager = new DradarelCenterManager();
                bool IsError = false;
                String ErrorMessage = "";

                // The local date is brought into the Shamsi form the center's date is compared in.
                // Dates already in that form are left as they are.
                Int64 PhoneNowDate = DateTimeManager.GetNowDateLong();

                if (Functions.DateType == DateTypes.Miladi)
                {
                    PhoneNowDate = DateTimeManager.GetShamsiDateFromMiladi(PhoneNowDate.ToString());
                }
                else if (Functions.DateType == DateTypes.Ghamari)
                {
                    PhoneNowDate = DateTimeManager.GetShamsiDateFromGhamari(PhoneNowDate.ToString());
                }

                Int64 DradarelCenterNowDate = DradarelCenterManager.GetNowDate(ref IsError, ref ErrorMessage);

                if (IsError)
                {
                    DialogResult DialogResult = FarsiMSG.Show(ErrorMessage);
                }
                else
                {
                    // A mismatch is tolerated only when GetNowTime is at most 130000 and
                    // GetDateDiff of the local and center dates is exactly 1. Any other difference
                    // stops the setup here.
                    if (DradarelCenterNowDate != PhoneNowDate)
                    {
                        if ((DateTimeManager.GetNowTime() <= 130000 && DateTimeManager.GetDateDiff(PhoneNowDate, DradarelCenterNowDate) == 1))
                        {

                        }
                        else
                        {
                            FarsiMSG.Show("تاریخ سیستم شما با تاریخ مرکز نقش و نگار همخوانی ندارد" + System.Environment.NewLine
                                            + "لطفا ابتدا تاریخ سیستم خود را ثابت نمایید");
                            return;
                        }
                    }

                    // The disk serial is sent with the registration, which binds it to this
                    // machine.
                    String HardDiskSerial = HardDiskInfo.GetDiskSerialNo();
                    IsError = false;
                    ErrorMessage = "";


                    // ReceiveId must be numeric. Convert.ToInt64 throws otherwise, and that
                    // exception is not caught on this path.
                    Dictionary<string, string> Dictionary = DradarelCenterManager.RegisterApp(MemberUsername, MemberPassword
                                                                                         , Convert.ToInt64(ReceiveId)
                                                                                         , SerialNo, HardDiskSerial
                                                                                         , (int)OfficeCompanyType
                                                                                         , (int)OfficeSenfType
                                                                                         , ref IsError, ref ErrorMessage);


                    if (IsError == true)
                    {
                        DialogResult DialogResult = FarsiMSG.Show(ErrorMessage);
                    }
                    else
                    {
                        // On success, OfficeId becomes the numeric ReceiveId, and the dates and
                        // count come from the returned dictionary. A missing key throws
                        // KeyNotFoundException.
                        OfficeId = Convert.ToInt64(ReceiveId);
                        ExpireDate = Convert.ToInt64(Dictionary["ExpireDate"]);
                        ProtocolDate = Convert.ToInt64(Dictionary["ProtocolDate"]);
                        InstallationCount = Convert.ToInt32(Dictionary["InstallationCount"]);

                        // CreateHash has to run after these fields are set, because ValidateHash
                        // later rereads them from the file and inserts them into OfficeInfo.
                        CreateHash();

                        String Message = "";
                        _CreateAndFillDatabase(ref Message, DropOldData);
                    }
                }
            }
        }

        /// <summary>
        /// The message filled in by _CreateDatabaseFromScript is not read. Callers learn the result
        /// from IsSuccess and ResultDatabase.
        /// </summary>
        private void _EstablishingDatabaseFromScript()
        {
            String Message = "";
            _CreateDatabaseFromScript(ref Message);
        }

        /// <summary>
        /// Builds the Config.ds header that CheckDbFile parses by position. DBN holds the literal
        /// "{database}", which callers replace with the real name. An empty user is written as
        /// NOUSER with a blank password. The output ends with the marker, for example
        /// "NCDBS(DS)=1;SVR(DS)=(local);DBT(DS)=SQLServer;DBN(DS)={database};UID(DS)=NOUSER;PWD(DS)=;DBPORT(DS)=3306*^&amp;*(".
        /// </summary>
        private String GetServerDbString()
        {
            String Result = "{database}";
            String DatabaseTypeString = "SQLServer";
            if (DatabaseType == DatabaseTypes.SQLServer)
            {
                DatabaseTypeString = "SQLServer";
            }
            else if (DatabaseType == DatabaseTypes.Mysql)
            {
                DatabaseTypeString = "Mysql";
            }

            String LoginUser = DatabaseUser;
            String LogInpassword = DatabasePassword;
            if (DatabaseUser.Equals(""))
            {
                LoginUser = "NOUSER";
                LogInpassword = "";
            }
            // The first token is always 1, and CheckDbFile reads it as a token but does not use
            // its value.
            String Content = "NCDBS(DS)=1";
            Content += ";SVR(DS)=" + DatabaseServer.Trim();
            Content += ";DBT(DS)=" + DatabaseTypeString;
            Content += ";DBN(DS)=" + Result;
            Content += ";UID(DS)=" + LoginUser;
            Content += ";PWD(DS)=" + LogInpassword;
            Content += ";DBPORT(DS)=" + Port;
            Content += "*^&*(";
            return Content;
        }

        /// <summary>
        /// Builds the provider connection string for DatabaseType. An empty name gives a
        /// server-level string used to create or drop databases. A type other than MySQL or SQL
        /// Server returns an empty string.
        /// </summary>
        internal String GetNewDbString(String DbNameInpuT)
        {
            if (DatabaseType == DatabaseTypes.Mysql)
            {
                String DefaultDb = "Server=" + DatabaseServer + ";Port=" + Port + ";Database=" + DbNameInpuT
                                   + ";Uid=" + DatabaseUser + ";Pwd=" + DatabasePassword;
                if (DbNameInpuT.Equals(""))
                {
                    DefaultDb = "Server=" + DatabaseServer + ";Port=" + Port + ";Database="
                          + ";Uid=" + DatabaseUser + ";Pwd=" + DatabasePassword;
                }

                return DefaultDb;
            }
            else if (DatabaseType == DatabaseTypes.SQLServer)
            {
                // With a name, SQL Server attaches that name as a database file through a user
                // instance. The security clause is appended below. For example, server "(local)",
                // name "Dradarel_7" and an empty user give "Data
                // Source=(local);AttachDBFilename=Dradarel_7;Integrated Security=True;User
                // Instance=True;Integrated Security=SSPI;".
                String DefaultDb = "Data Source=" + DatabaseServer + ";AttachDBFilename=" + DbNameInpuT
                                 + ";Integrated Security=True;User Instance=True;";

                if (DbNameInpuT.Equals(""))
                {
                    // With no name, the connection targets the master catalog. Server "(local)"
                    // and an empty user give "Data Source=(local); Initial
                    // Catalog=master;Integrated Security=SSPI;".
                    DefaultDb = "Data Source=" + DatabaseServer + "; Initial Catalog=master;";
                }

                // An empty user means Windows authentication. Otherwise a SQL login is appended
                // with Integrated Security=False.
                if (DatabaseUser.Equals(""))
                {
                    DefaultDb += "Integrated Security=SSPI;";
                }
                else
                {
                    DefaultDb = DefaultDb + "Integrated Security=False;User ID=" + DatabaseUser
                                          + ";Password=" + DatabasePassword;

                }
                return DefaultDb;

            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Takes the full content, which is the header, the marker and the connection string. The
        /// active connection string becomes the part after the five-character marker, and the whole
        /// content is encrypted with Key and overwrites Config.ds. Content without the marker gives
        /// IndexOf -1, so Substring(4) just drops the first four characters.
        /// </summary>
        private void CreateEmptyConfigFile(String ContentInp)
        {
            CommonsCF.cnnString = ContentInp.Substring(ContentInp.IndexOf("*^&*(") + 5);
            ContentInp = Functions.Encrypt(ContentInp, true, Key);
            System.IO.File.WriteAllText(Functions.InstallPath + @"\Config.ds", ContentInp);
        }

        /// <summary>
        /// Creates the database Dradarel_ plus OfficeId on the server, and returns false after
        /// showing a message if the server cannot be reached or creation reports an error. For
        /// example, OfficeId 57 gives "Dradarel_57". OfficeId must be final before this runs.
        /// </summary>
        private bool _CreateDatabase(ref String NewDbName, ref String ErrorMessage, bool InputDropOldData)
        {
            NewDbName = @"Dradarel_" + OfficeId.ToString();
            String DbName = NewDbName;

            // The server-level string with no database is tested first. On failure, ErrorMessage
            // is left untouched and the method returns false.
            String DefaultDb = GetNewDbString("");
            DatabaseTypes CurrentDatabaseType = DatabaseType;
            if (CurrentDatabaseType == DatabaseTypes.Mysql)
            {
                if (!global::Commons.DBAccess.TestMySqlConnction(DefaultDb))
                {
                    DialogResult Dr = FarsiMSG.Show("اتصال به پایگاه داده مورد نظر با شکست روبرو شد ");
                    return false;
                }
            }
            else
            {
                if (!global::Commons.DBAccess.TestSqlServerConnction(DefaultDb))
                {
                    DialogResult Dr = FarsiMSG.Show("اتصال به پایگاه داده مورد نظر با شکست روبرو شد ");
                    return false;
                }
            }

            DBAccess DBAccess = DBAccess.GetDB(DefaultDb);
            DatabaseHelperClass DatabaseHelperClass = new DatabaseHelperClass();

            Marquee Marquee = Marquee.ShowPgs("در حال ایجاد پایگاه داده جدید" + System.Environment.NewLine + " لطفا صبر کنید...");
            String Message = "";
            String CreateErrorMessage = "";
            // Dropping and creating run on a worker task while the UI thread spins below. The
            // result of DropDatabase is not checked, so creation is attempted even if the drop did
            // nothing.
            Task BackgroungTask_ = Task.Factory.StartNew(() =>
            {
                if (InputDropOldData)
                {
                    if (CurrentDatabaseType == DatabaseTypes.Mysql)
                    {
                        if (DBAccess.TestMySqlConnction(DefaultDb))
                        {
                            string Drop = DatabaseHelperClass.DropDatabase(DBAccess, DbName, DatabaseType);
                        }
                    }
                    else
                    {
                        if (DBAccess.TestSqlServerConnction(DefaultDb))
                        {
                            string Drop = DatabaseHelperClass.DropDatabase(DBAccess, DbName, DatabaseType);
                        }
                    }
                }

                Message = DatabaseHelperClass.CreateDatabase(DBAccess, DbName, ref CreateErrorMessage);
            });
            // Pumps Windows messages every 100 ms so the marquee keeps drawing while the task
            // runs.
            while (BackgroungTask_.IsCompleted == false)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            ErrorMessage = CreateErrorMessage;
            Marquee.Close();

            // A non-empty message from CreateDatabase means failure. The connection is closed on
            // both outcomes.
            if (Message.Equals("") == false)
            {
                DBAccess.DisConnect();
                FarsiMSG.Show(Message);
                return false;
            }
            else
            {
                DBAccess.DisConnect();
                return true;
            }
        }

        /// <summary>
        /// Writes Dradarel.hcf, which holds the office fields, a hash over them, and the membership
        /// values, all encrypted with BasicKey. ValidateHash parses this file by position, so a
        /// value containing ";" would shift every later field.
        /// </summary>
        private void CreateHash()
        {

            String ContentForFile;
            String ContentForHash;

            // The hash input joins the fields with "*" and ends with ";NH(HC)=". For example,
            // OfficeId 7, title "A", ReceiveId "7", dates 0 and type 1 give
            // "OI(HC)=7*A*7*0*0*1;NH(HC)=". ValidateHash rebuilds the same string.
            ContentForHash = "OI(HC)=" + OfficeId.ToString();
            ContentForHash = ContentForHash + "*" + CompanyTitle.ToString();
            ContentForHash = ContentForHash + "*" + ReceiveId.ToString();
            ContentForHash = ContentForHash + "*" + ProtocolDate.ToString();
            ContentForHash = ContentForHash + "*" + ExpireDate.ToString();
            ContentForHash = ContentForHash + "*" + OfficeCompanyType.ToString();
            ContentForHash = ContentForHash + ";NH(HC)=";

            // The text is normalised before hashing. ValidateHash does the same, so both sides
            // hash identical text.
            ContentForHash = Functions.RepairFarsiText(ContentForHash);

            String HhandShake = Functions.Hash(ContentForHash);

            // The file lists OI, OT, RI, PD, ED, CT and NH in this order. ValidateHash depends on
            // that order.
            ContentForFile = "OI(HC)=" + OfficeId.ToString();
            ContentForFile = ContentForFile + ";OT(HC)=" + CompanyTitle;
            ContentForFile = ContentForFile + ";RI(HC)=" + ReceiveId;
            ContentForFile = ContentForFile + ";PD(HC)=" + ProtocolDate.ToString();
            ContentForFile = ContentForFile + ";ED(HC)=" + ExpireDate.ToString();
            ContentForFile = ContentForFile + ";CT(HC)=" + OfficeCompanyType.ToString();
            ContentForFile = ContentForFile + ";NH(HC)=" + HhandShake;


            // These membership values follow the hash and are not part of it.
            String ExtraContentForFile = "CNM(HC)=" + CompanyTitle;
            ExtraContentForFile = ExtraContentForFile + ";UN(HC)=" + MemberUsername;
            ExtraContentForFile = ExtraContentForFile + ";UP(HC)=" + MemberPassword;
            ExtraContentForFile = ExtraContentForFile + ";SR(HC)=" + SerialNo;
            ExtraContentForFile = ExtraContentForFile + ";RI(HC)=" + ReceiveId;
            ExtraContentForFile = ExtraContentForFile + ";DD(HC)=" + LastDate.ToString();

            ContentForFile = ContentForFile + ";" + ExtraContentForFile;
            ContentForFile = Functions.Encrypt(ContentForFile, BasicKey);
            System.IO.File.WriteAllText(Functions.InstallPath + @"\Dradarel.hcf", ContentForFile);
        }

        /// <summary>
        /// Reloads the office and membership fields from Dradarel.hcf, overwriting the current
        /// ones, and recomputes the hash. The new hash is returned through Message. If it differs
        /// from the stored NH value, an exception is thrown.
        /// </summary>
        private void ValidateHash(ref string Message)
        {

            String ContentForFile = System.IO.File.ReadAllText(Functions.InstallPath + @"\Dradarel.hcf");
            ContentForFile = Functions.Decrypt(ContentForFile, BasicKey);
            ContentForFile = ContentForFile.Replace("OI(HC)=", "");
            OfficeId = Convert.ToInt64(ContentForFile.Substring(0, ContentForFile.IndexOf(";")));
            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);
            ContentForFile = ContentForFile.Replace("OT(HC)=", "");
            CompanyTitle = ContentForFile.Substring(0, ContentForFile.IndexOf(";"));
            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);
            // Replace removes every "RI(HC)=" left in the text, including the second one in the
            // membership part. So the later Replace for RI finds nothing, and the position-based
            // cut still lines up.
            ContentForFile = ContentForFile.Replace("RI(HC)=", "");
            ReceiveId = Convert.ToInt64(ContentForFile.Substring(0, ContentForFile.IndexOf(";"))).ToString();
            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);
            ContentForFile = ContentForFile.Replace("PD(HC)=", "");
            ProtocolDate = Convert.ToInt64(ContentForFile.Substring(0, ContentForFile.IndexOf(";")));
            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);
            ContentForFile = ContentForFile.Replace("ED(HC)=", "");
            ExpireDate = Convert.ToInt64(ContentForFile.Substring(0, ContentForFile.IndexOf(";")));
            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);
            ContentForFile = ContentForFile.Replace("CT(HC)=", "");
            OfficeCompanyType = Convert.ToInt64(ContentForFile.Substring(0, ContentForFile.IndexOf(";")));
            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);
            ContentForFile = ContentForFile.Replace("NH(HC)=", "");
            // The stored hash is kept for the comparison at the end.
            string OldCcCode = ContentForFile.Substring(0, ContentForFile.IndexOf(";"));

            ContentForFile = ContentForFile.Substring(ContentForFile.IndexOf(";") + 1);

            // CompanyTitle is read a second time from CNM. CreateHash writes the same title under
            // both labels.
            string TargetWithoutHash = ContentForFile;
            TargetWithoutHash = TargetWithoutHash.Replace("CNM(HC)=", "");
            CompanyTitle = TargetWithoutHash.Substring(0, TargetWithoutHash.IndexOf(";"));

            TargetWithoutHash = TargetWithoutHash.Substring(TargetWithoutHash.IndexOf(";") + 1);
            TargetWithoutHash = TargetWithoutHash.Replace("UN(HC)=", "");
            MemberUsername = TargetWithoutHash.Substring(0, TargetWithoutHash.IndexOf(";"));

            TargetWithoutHash = TargetWithoutHash.Substring(TargetWithoutHash.IndexOf(";") + 1);
            TargetWithoutHash = TargetWithoutHash.Replace("UP(HC)=", "");
            MemberPassword = TargetWithoutHash.Substring(0, TargetWithoutHash.IndexOf(";"));

            TargetWithoutHash = TargetWithoutHash.Substring(TargetWithoutHash.IndexOf(";") + 1);
            TargetWithoutHash = TargetWithoutHash.Replace("SR(HC)=", "");
            SerialNo = TargetWithoutHash.Substring(0, TargetWithoutHash.IndexOf(";"));

            TargetWithoutHash = TargetWithoutHash.Substring(TargetWithoutHash.IndexOf(";") + 1);
            TargetWithoutHash = TargetWithoutHash.Replace("RI(HC)=", "");
            ReceiveId = TargetWithoutHash.Substring(0, TargetWithoutHash.IndexOf(";"));

            TargetWithoutHash = TargetWithoutHash.Substring(TargetWithoutHash.IndexOf(";") + 1);
            TargetWithoutHash = TargetWithoutHash.Replace("DD(HC)=", "");
            // LastDate is the last field and has no trailing ";", so the rest of the text is
            // converted as a whole.
            LastDate = Convert.ToInt64(TargetWithoutHash);

            string TargetString = "OI(HC)=" + OfficeId.ToString();
            TargetString = TargetString + "*" + CompanyTitle.ToString();
            TargetString = TargetString + "*" + ReceiveId.ToString();
            TargetString = TargetString + "*" + ProtocolDate.ToString();
            TargetString = TargetString + "*" + ExpireDate.ToString();
            TargetString = TargetString + "*" + OfficeCompanyType.ToString();
            TargetString = TargetString + ";NH(HC)=";

            TargetString = Functions.RepairFarsiText(TargetString);
            // Message now carries the recomputed hash. The caller stores it as the ccCode column.
            Message = Functions.Hash(TargetString);

            if (Message.Equals(OldCcCode) == false)
            {
                throw new Exception("گواهی صادره معتبر نمی باشد");
            }
        }

        /// <summary>
        /// Builds a complete office database: create, apply the schema, insert the office, admin
        /// and registration rows, and load the seed data. It then saves Config.ds, removes
        /// Dradarel.hcf, lists the office, runs the updater and raises SetupFinished. Dradarel.hcf
        /// must already exist, and an exception from ValidateHash propagates out of this method.
        /// </summary>
        private void _CreateAndFillDatabase(ref String Message, bool InputDropOldData)
        {
            String NewDbName = "";
            bool IsCreated = _CreateDatabase(ref NewDbName, ref Message, InputDropOldData);
            // A failed creation returns quietly, because _CreateDatabase has already shown its
            // message. No event is raised.
            if (IsCreated == false) return;

            String ServerDbString = GetServerDbString().Replace("{database}", NewDbName);
            String NewDbString = GetNewDbString(NewDbName);
            // KeepConnection is true because many statements run in a row. ResetDB clears the
            // previous command before each one.
            DBAccess DBAccess = DBAccess.GetDB(NewDbString);
            DBAccess.KeepConnection = true;
            DatabaseHelperClass DatabaseHelperClass = new DatabaseHelperClass();

            List<String> CreateCommands = DatabaseHelperClass.GetSchemaCommands(NewDbString);
            PGS Pgs = PGS.ShowPgs("کپی موقت ساختار پایگاه داده");
            Pgs.MaxValue = CreateCommands.Count;
            foreach (String Query in CreateCommands)
            {
                DBAccess.ResetDB();
                int RowEffected = DBAccess.RunSQL(Query);

                Pgs.Increase();
            }

            Pgs.Close();

            String CcCode = "";

            // Must run after CreateHash. It also reloads OfficeId, CompanyTitle and ReceiveId from
            // the file, so the inserts below use the values that were hashed.
            ValidateHash(ref CcCode);

            // The three inserts are sent as one batch. CompanyTitle has its single quotes doubled
            // inside the literal, and ReceiveId is round-tripped through Int64, so it must be
            // numeric.
            String SqlCommand = "INSERT INTO OfficeInfo(OfficeId,CompanyTitle,ReceiveId,ProtocolDate,ExpireDate,ccCode,OfficeCompanyType,OfficeSenfType)";
            SqlCommand = SqlCommand + " VALUES(" + OfficeId.ToString() + ",'" + CompanyTitle.Replace("'", "''") + "'," + Convert.ToInt64(ReceiveId).ToString()
                       + "," + ProtocolDate.ToString() + "," + ExpireDate.ToString() + ",'" + CcCode + "',"
                       + OfficeCompanyType.ToString() + "," + OfficeSenfType.ToString() + ")";
            SqlCommand += ";";

            String AdminUserName = "admin";
            int AdminUserType = 1;
            // The admin row's check code and password are hashes that include OfficeId. The same
            // user name therefore gives different values for each office.
            String AdminCheckCode = Functions.Hash(OfficeId.ToString() + "*" + AdminUserName.ToLower() + "*" + AdminUserType.ToString());
            String AdminPassword = Functions.Hash(OfficeId.ToString() + "*" + AdminUserName + "DEFAULT_PASSWORD");
            // The fiscal year is the first four digits of FiscalYearStartDate. For example,
            // 14020101 gives 1402.
            int FiscalYear = Convert.ToInt32(FiscalYearStartDate.ToString().Substring(0, 4));

            SqlCommand += "INSERT INTO Users(UserId,UserName,Password,FullName,UserType,CheckCode,FiscalYear)";
            SqlCommand = SqlCommand + " VALUES(" + 1.ToString() + ",'" + AdminUserName + "','" + AdminPassword + "','" + AdminUserName
                       + "'," + AdminUserType.ToString() + ",'" + AdminCheckCode + "'," + FiscalYear.ToString() + ")";

            // The registration values are stored encrypted. SoftwareParts uses the key with
            // OfficeId appended, so it can only be read back with that office's id.
            String EncryptKey = "DATA_ENCRYPTION_KEY";
            SqlCommand += ";INSERT INTO RegistrationInfo(CompanyName,UserName,Password,SerialNo,ReceiveId,LastDate,SoftwareParts)";
            SqlCommand = SqlCommand + " VALUES('" + Functions.Encrypt(Functions.RepairFarsiText(CompanyTitle), EncryptKey)
                       + "','" + Functions.Encrypt(MemberUsername, EncryptKey)
                       + "','" + Functions.Encrypt(MemberPassword, EncryptKey)
                       + "','" + Functions.Encrypt(SerialNo, EncryptKey)
                       + "','" + Functions.Encrypt(ReceiveId, EncryptKey)
                       + "','" + Functions.Encrypt(LastDate.ToString(), EncryptKey)
                       + "','" + Functions.Encrypt(SoftwareParts, EncryptKey + OfficeId.ToString()) + "')";

            Pgs = PGS.ShowPgs("کپی موقت گواهی");
            Pgs.MaxValue = 1;
            DBAccess.ResetDB();
            DBAccess.RunSQL(SqlCommand);
            Pgs.Increase();

            Pgs.Close();


            // The Int64 type fields are narrowed to int, then cast to the enums GetDataCommands1
            // expects, together with the fiscal bounds and SoftwareParts.
            CreateCommands = DatabaseHelperClass.GetDataCommands1(FiscalYearStartDate, FiscalYearEndDate
                                                                    , (CompanyTypes)(int)OfficeCompanyType
                                                                    , (SenfTypes)(int)OfficeSenfType, SoftwareParts);
            Pgs = PGS.ShowPgs("کپی موقت اطلاعات");
            Pgs.MaxValue = CreateCommands.Count;

            foreach (String Query in CreateCommands)
            {
                DBAccess.ResetDB();
                DBAccess.RunSQL(Query);
                Pgs.Increase();

            }

            Pgs.Close();

            CreateCommands = DatabaseHelperClass.GetDataCommands2();
            Pgs = PGS.ShowPgs("کپی موقت آخرین شماره ها");
            Pgs.MaxValue = CreateCommands.Count;
            foreach (String Query in CreateCommands)
            {
                DBAccess.ResetDB();
                int RowEffected = DBAccess.RunSQL(Query);
                Pgs.Increase();
            }

            Pgs.Close();

            CreateCommands = DatabaseHelperClass.GetDataCommands3();
            Pgs = PGS.ShowPgs("کپی موقت تنظیمات حسابداری");
            Pgs.MaxValue = CreateCommands.Count;

            foreach (String Query in CreateCommands)
            {
                DBAccess.ResetDB();
                int RowEffected = DBAccess.RunSQL(Query);
                Pgs.Increase();
            }

            Pgs.Close();


            // The active connection switches to the new database only after every batch has run.
            CommonsCF.cnnString = NewDbString;
            DBAccess.DisConnect();

            NewDbString = ServerDbString + NewDbString;
            CreateEmptyConfigFile(NewDbString);
            // Dradarel.hcf is deleted only after Config.ds is written. If an earlier step throws,
            // the file stays behind.
            File.Delete(Functions.InstallPath + @"\Dradarel.hcf");

            if (Port.Equals("")) Port = "3306";
            OfficeListManager OfficeListManager = new OfficeListManager();
            OfficeListManager.AddToOfficeList(OfficeId, CompanyTitle, DatabaseType, DatabaseServer, NewDbName
                                             , DatabaseUser, DatabasePassword, Convert.ToInt32(Port));

            // GetUpdater may return null, and then no schema update is attempted.
            DatabaseUpdater dbu = DatabaseUpdater.GetUpdater(CommonsCF.cnnString);
            if (dbu != null) dbu.CheckAndUpdateDatabase(CommonsCF.cnnString);
            string Message_ = "فرآیند نصب با موفقیت به پایان رسید" + System.Environment.NewLine + System.Environment.NewLine;
            Message_ += "مراحل پس از نصب به شرح زیر می باشند :" + System.Environment.NewLine;
            Message_ += "نام مجموعه نوشت افزاری خود را در قسمت تغییر اطلاعات مجموعه وارد کنید و سیستم حسابداری نقش و نگار را مجددا راه اندازی نمایید"
                     + System.Environment.NewLine + System.Environment.NewLine;
            Message_ += "چنانچه مصمم به استفاده از نقش و نگار میباشید از طریق پشتیبانی نرم افزار نمونه " + System.Environment.NewLine
                     + "هر چه سریع تر اقدام فرمایید";
            DialogResult dr = FarsiMSG.Show(Message_);

            RaisSetupFinishedEvent(true, NewDbName);
        }

        /// <summary>
        /// Builds an office database from a script file. The office id is taken from the script's
        /// first OfficeInfo insert, the database is created under that id, every statement is run,
        /// and the configuration and office list are then saved. Message is passed to
        /// _CreateDatabase and carries its error text.
        /// </summary>
        private void _CreateDatabaseFromScript(ref String Message)
        {
            String ScriptResult = "";
            // "\r\nGO\r\n" must become ";" before the remaining line breaks are removed, or the
            // batch separators would be lost. "[dbo]." prefixes are dropped so names stay
            // unqualified.
            String Script = File.ReadAllText(OldDataScriptFileName).Replace("\t", "").Replace("\r\nGO\r\n", ";")
                                                                    .Replace("\r", "").Replace("\n", "").Replace("[dbo].", "");
            // Text without "INSERT INTO OfficeInfo" makes InsertIndex -1, and IndexOf with a start
            // index of -1 throws.
            int InsertIndex = Script.IndexOf("INSERT INTO OfficeInfo");
            int ValueIndex = Script.IndexOf("VALUES(", InsertIndex) + 7;
            // Reads the first value after "VALUES(", whose seven characters are skipped, up to the
            // next comma. For example, "VALUES(57,'x')" gives OfficeId 57.
            OfficeId = Convert.ToInt64(Script.Substring(ValueIndex, Script.IndexOf(",", ValueIndex) - ValueIndex));

            String NewDbName = "";
            // The database name comes from the OfficeId just read, so two scripts with the same id
            // target the same name.
            bool IsCreated = _CreateDatabase(ref NewDbName, ref Message, false);
            if (IsCreated == false) return;

            Marquee Marquee = Marquee.ShowPgs("در حال بازیابی اطلاعات" + System.Environment.NewLine + " لطفا صبر کنید...");
            String ServerDbString = GetServerDbString().Replace("{database}", NewDbName);
            String NewDbString = GetNewDbString(NewDbName);
            DBAccess ScriptDBAccess = DBAccess.GetDB(NewDbString);
            ScriptDBAccess.KeepConnection = true;

            // Runs the script one statement at a time on a worker task, while the UI thread pumps
            // messages below. ScriptResult gets the success text only if every statement finishes
            // without an exception.
            Task BackgroungTask_ = Task.Factory.StartNew(() =>
            {
                bool Continue = true;
                while (Continue)
                {
                    int Index = Script.IndexOf(";");
                    String Query = "";
                    // Cuts up to and including the first ";" on each pass. When the first and last
                    // ";" coincide, the remainder is run whole and the loop stops. For example,
                    // "A;B;C;" runs "A;", then "B;", then "C;". A ";" inside a string literal also
                    // splits the text there.
                    if (Script.IndexOf(";") == Script.LastIndexOf(";"))
                    {
                        Continue = false;
                        Query = Script;
                    }
                    else
                    {
                        Query = Script.Substring(0, Index + 1);
                        Script = Script.Substring(Index + 1);
                    }
                    int RowEffected = ScriptDBAccess.RunSQL(Query);
                }
                ScriptResult = "تغییرات با موغقیت انجام پذیرفت";
            });
            while (BackgroungTask_.IsCompleted == false)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Marquee.Close();

            // Anything other than the exact success text is shown as the message, and the method
            // ends without saving anything or raising SetupFinished.
            if (ScriptResult.Equals("تغییرات با موغقیت انجام پذیرفت") == false)
            {
                DialogResult Dr = FarsiMSG.Show(ScriptResult);
            }
            else
            {
                CommonsCF.cnnString = NewDbString;
                ScriptDBAccess.ResetDB();
                ScriptDBAccess.TableName = "OfficeInfo";
                // OfficeId and CompanyTitle are taken from the restored OfficeInfo data rather
                // than from the earlier parse. The office list and the event use these values.
                OfficeId = ScriptDBAccess.GetValueAsLong("OfficeId");
                CompanyTitle = ScriptDBAccess.GetValueAsString("CompanyTitle");
                // Turns on user permissions for the restored office before the connection is
                // closed.
                ScriptDBAccess.RunSQL("Update OfficeInfo Set UserPermissionEnabled=1");
                ScriptDBAccess.DisConnect();

                NewDbString = ServerDbString + NewDbString;
                CreateEmptyConfigFile(NewDbString);

                if (Port.Equals("")) Port = "3306";
                OfficeListManager OfficeListManager = new OfficeListManager();
                OfficeListManager.AddToOfficeList(OfficeId, CompanyTitle, DatabaseType, DatabaseServer, NewDbName
                                                 , DatabaseUser, DatabasePassword, Convert.ToInt32(Port));

                DatabaseUpdater dbu = DatabaseUpdater.GetUpdater(CommonsCF.cnnString);
                if (dbu != null) dbu.CheckAndUpdateDatabase(CommonsCF.cnnString);
                string Message_ = "بازیابی اطلاعات با موفقیت به پایان رسید";
                DialogResult dr = FarsiMSG.Show(Message_);

                // Sets IsSuccess and ResultDatabase, which the SCRIPT branch of the old-data
                // handler checks after this method returns.
                RaisSetupFinishedEvent(true, NewDbName);
            }
        }

    }
}
