/*
 * Drives SetupWizardManager's step handlers against the MariaDB server named by TestDb.Base and
 * the StandIn class fixture. Private handlers are called through reflection, as if each wizard
 * form had closed with state Next. The constructor points Functions.InstallPath and the current
 * directory at a clean temp folder, so the config file and config/officeList.json that a handler
 * writes land there, and Office reads them back. Tests that create Dradarel_ databases drop them
 * before and after.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using VendorServer;
using Xunit;

namespace Commons.Tests
{
    /// <summary>Records and closes every FarsiMSG box that opens while it lives (a timer on the test thread's message loop).</summary>
    public sealed class MessageCatcher : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        readonly Timer timer = new Timer { Interval = 50 };

        public MessageCatcher()
        {
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<frmMessage>().ToList())
                {
                    // All label texts are joined, so a message split over several labels is
                    // compared as one string.
                    Messages.Add(string.Join("", f.Controls.OfType<Label>().Select(l => l.Text)));
                    // The box closes once its modal loop sees the DialogResult; the timer ticks
                    // only while a message loop runs, as inside the box.
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>The setup wizard's manager on MariaDB and against the vendor servers' stand-in.</summary>
    public class SetupWizardTests : IClassFixture<StandIn>, IDisposable
    {
        /// <summary>
        /// The folder name is fixed, so the constructor deletes any leftover copy before creating
        /// it again.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "commons_wiz") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Captured when the fields are set, before the constructor changes the current directory,
        /// so Dispose can restore it.
        /// </summary>
        readonly string savedDirectory = Environment.CurrentDirectory;
        readonly MySqlConnectionStringBuilder server = new MySqlConnectionStringBuilder(TestDb.Base);

        public SetupWizardTests()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Functions.InstallPath = dir;
            Functions.DateType = DateTypes.Shamsi;
            // The office list file is config/officeList.json under the current directory.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = savedDirectory;
            // The Theory switches DateType to Miladi, so it is reset here; InstallPath stays
            // pointed at the temp folder.
            Functions.DateType = DateTypes.Shamsi;
        }

        SetupWizardManager Manager()
        {
            // Every manager built here targets MySQL on the test server, with Port as a string.
            var m = new SetupWizardManager();
            m.DatabaseType = DatabaseTypes.MySql;
            m.DatabaseServer = server.Server;
            m.DatabaseUser = server.UserID;
            m.DatabasePassword = server.Password;
            m.Port = server.Port.ToString();
            return m;
        }

        static object Invoke(object target, string method, params object[] args)
        {
            try
            {
                // Handlers are found by name; the TargetInvocationException wrapper is removed so
                // Assert.Throws sees the handler's own exception type.
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        static string NewDb(SetupWizardManager m, string db)
        {
            return (string)Invoke(m, "GetNewDbString", db);
        }

        object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(TestDb.Base))
            {
                cn.Open();
                return new MySqlCommand(sql, cn).ExecuteScalar();
            }
        }

        void Drop(string db)
        {
            // Backticks quote the name, and IF EXISTS makes the drop do nothing when the database
            // is absent.
            Scalar("DROP DATABASE IF EXISTS `" + db + "`");
        }

        static JObject Office(long officeId)
        {
            // The relative path resolves under the current directory set in the constructor;
            // Single fails if the office id is missing or listed twice.
            return JArray.Parse(File.ReadAllText(Path.Combine("config", "officeList.json"))).OfType<JObject>().Single(o => (long)o["OfficeId"] == officeId);
        }

        [Fact]
        public void CheckDbFileReadsBackTheConfigTheManagerWrote()
        {
            TestDb.Create("wiz");
            var w = Manager();
            // The server string's {database} token is filled with commons_wiz and the new-database
            // string is appended; writing this config also sets CommonsCF.cnnString to the
            // new-database string.
            string content = ((string)Invoke(w, "GetServerDbString")).Replace("{database}", "commons_wiz") + NewDb(w, "commons_wiz");
            Invoke(w, "CreateEmptyConfigFile", content);
            Assert.Equal(NewDb(w, "commons_wiz"), CommonsCF.cnnString);

            var r = new SetupWizardManager();
            r.CheckDbFile();
            Assert.True(r.DbSettingCanBeChanged);
            Assert.Equal(DatabaseTypes.MySql, r.DatabaseType);
            // All four connection fields must come back unchanged through the file.
            Assert.Equal(new[] { w.DatabaseServer, w.DatabaseUser, w.DatabasePassword, w.Port }, new[] { r.DatabaseServer, r.DatabaseUser, r.DatabasePassword, r.Port });

            // A server that does not answer: the settings are read, but may not be taken as tested.
            w.Port = StandIn.FreePort().ToString();
            // The replacement expects "DBPORT(DS)=" followed by the test server's port in the
            // content, and points the file at a port nothing listens on.
            Invoke(w, "CreateEmptyConfigFile", content.Replace("DBPORT(DS)=" + server.Port, "DBPORT(DS)=" + w.Port));
            r = new SetupWizardManager();
            r.CheckDbFile();
            Assert.False(r.DbSettingCanBeChanged);
            Assert.Equal(w.Port, r.Port);
        }

        [Fact]
        public void SqlServerConnectionStringsAreWellFormed()
        {
            var m = new SetupWizardManager { DatabaseServer = "(local)", DatabaseUser = "sa", DatabasePassword = "pw" };
            // The .mdf path goes into AttachDBFilename, and with a user name the string uses a SQL
            // login instead of integrated security.
            var b = new SqlConnectionStringBuilder(NewDb(m, @"C:\Data\Dradarel_1.mdf"));
            Assert.Equal("sa", b.UserID);
            Assert.False(b.IntegratedSecurity);
            Assert.Equal(@"C:\Data\Dradarel_1.mdf", b.AttachDBFilename);

            m.DatabaseUser = "";
            // An empty user switches to integrated security.
            Assert.True(new SqlConnectionStringBuilder(NewDb(m, "")).IntegratedSecurity);
        }

        [Theory]
        [InlineData(DateTypes.Shamsi)]
        [InlineData(DateTypes.Miladi)]
        public void ActivationIsRefusedAndTheRefusalShown(DateTypes dateType)
        {
            Functions.DateType = dateType;
            InternetConnection.CheckInternetConnection = false;
            var m = Manager();
            // What the start type, certificate, membership, serial and finish steps store.
            m.SetupStartType = SetupStartTypes.RESTORE_OLD_DATA;
            m.CertificateLocation = CertificateLocations.CLOUD;
            m.MemberUsername = "member";
            m.MemberPassword = "secret";
            m.SerialNo = "SN-1";
            m.ReceiveId = "990010";
            m.CompanyTitle = "شرکت آزمون";
            m.SetupWizardFormState = SetupWizardFormStates.Next;
            // Dropping first makes the later check that Dradarel_990010 does not exist meaningful.
            Drop("Dradarel_990010");

            using (var catcher = new MessageCatcher())
            {
                Invoke(m, "frmSetupFinishStep_FormClosed", new Form(), null);
                // Exactly one message, the refusal text from StandInServer, must be shown.
                Assert.Equal(new[] { StandInServer.Refusal }, catcher.Messages);
            }
            // After the refusal nothing is kept: no success, no expiry date, no database and no
            // certificate file.
            Assert.False(m.IsSuccess);
            Assert.Equal(0L, m.ExpireDate);
            Assert.Null(Scalar("SELECT SCHEMA_NAME FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = 'Dradarel_990010'"));
            Assert.False(File.Exists(dir + @"\Dradarel.hcf"));
        }

        [Fact]
        public void NewDatabaseIsCreatedThenTheSchemaStopsAtTheHiddenText()
        {
            var m = Manager();
            m.SetupStartType = SetupStartTypes.ADD_NEW_OFFICE_TO_CURRENT_DATABASE;
            m.OfficeId = 990011;
            m.ReceiveId = "990011";
            m.SetupWizardFormState = SetupWizardFormStates.Next;
            Drop("Dradarel_990011");
            try
            {
                // The certificate file is written with the placeholder key, which no cipher takes.
                Assert.Throws<System.Security.Cryptography.CryptographicException>(() => Invoke(m, "frmSetupFinishStep_FormClosed", new Form(), null));
                // The failure comes before any database is made.
                Assert.Null(Scalar("SELECT SCHEMA_NAME FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = 'Dradarel_990011'"));

                // Calling _CreateAndFillDatabase directly gets past creation: the database exists
                // afterwards even though filling it throws.
                Assert.Throws<NotSupportedException>(() => Invoke(m, "_CreateAndFillDatabase", "", false));
                Assert.Equal("Dradarel_990011", Scalar("SELECT SCHEMA_NAME FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = 'Dradarel_990011'"));
                Assert.False(m.IsSuccess);
            }
            finally
            {
                Drop("Dradarel_990011");
            }
        }

        /// <summary>A SQL Server style script: batches end with GO lines.</summary>
        const string Script = "CREATE TABLE [dbo].OfficeInfo (OfficeId bigint, CompanyTitle varchar(100), UserPermissionEnabled int)\r\nGO\r\n"
                            + "INSERT INTO [dbo].OfficeInfo(OfficeId,CompanyTitle,UserPermissionEnabled) VALUES({0},'شرکت قبلی',0)\r\nGO\r\n";

        [Fact]
        public void ScriptBuildsTheCompanyDatabaseUpToTheUpdatersHiddenText()
        {
            var m = Manager();
            m.OldDataType = OldDataTypes.SCRIPT;
            m.OldDataScriptFileName = dir + "old.sql";
            // The manager's OfficeId is never set, so 990012 reaches the database name and the
            // office list only through the script.
            File.WriteAllText(m.OldDataScriptFileName, string.Format(Script, 990012));
            m.SetupWizardFormState = SetupWizardFormStates.Next;
            Drop("Dradarel_990012");
            try
            {
                // The updater's first step reads hidden strings.
                Assert.Throws<NotSupportedException>(() => Invoke(m, "frmSetupOldDataStep_FormClosed", new Form(), null));
                // The script inserted 0, so reading 1 shows the row was updated after the script
                // ran, before the updater threw.
                Assert.Equal(1, Convert.ToInt32(Scalar("SELECT UserPermissionEnabled FROM Dradarel_990012.OfficeInfo WHERE OfficeId = 990012")));
                Assert.Equal("شرکت قبلی", m.CompanyTitle);
                // Despite the exception, the connection string and the office list already point
                // at Dradarel_990012.
                Assert.Equal(NewDb(m, "Dradarel_990012"), CommonsCF.cnnString);
                Assert.Equal("Dradarel_990012", (string)Office(990012)["Database"]);
            }
            finally
            {
                Drop("Dradarel_990012");
            }
        }

        [Fact]
        public void BackupIsRestoredAndTheOfficeListed()
        {
            var m = Manager();
            m.OldDataType = OldDataTypes.BACKUP;
            m.OldDataBackupFileName = dir + "Dradarel_990013.sql";
            File.WriteAllText(m.OldDataBackupFileName, string.Format(Script, 990013).Replace("[dbo].", "").Replace("\r\nGO\r\n", ";\n"));
            m.SetupWizardFormState = SetupWizardFormStates.Next;
            Drop("Dradarel_990013");
            try
            {
                Invoke(m, "frmSetupOldDataStep_FormClosed", new Form(), null);
                Assert.True(m.IsSuccess);
                // ResultDatabase matches the backup's file name without .sql, and OfficeId and the
                // listed Title match the row the backup inserted.
                Assert.Equal("Dradarel_990013", m.ResultDatabase);
                Assert.Equal(990013L, m.OfficeId);
                Assert.Equal("شرکت قبلی", (string)Office(990013)["Title"]);

                var r = new SetupWizardManager();
                // The config written by the restore lets a new manager read the settings and
                // accept them.
                r.CheckDbFile();
                Assert.True(r.DbSettingCanBeChanged);
            }
            finally
            {
                Drop("Dradarel_990013");
            }
        }

        [Fact]
        public void ExistingDatabaseIsTakenAsItIs()
        {
            // TestDb.Create("wiz") runs first; the test then names commons_wiz as the existing
            // database to take over.
            TestDb.Create("wiz");
            var m = Manager();
            m.OldDataType = OldDataTypes.FILE;
            m.OldDatabaseName = "commons_wiz";
            m.OfficeId = 990014;
            m.CompanyTitle = "موجود";
            m.SetupWizardFormState = SetupWizardFormStates.Next;
            string result = null;
            // SetupFinished passes the manager as sender, and its ResultDatabase must be the
            // existing database's name unchanged.
            m.SetupFinished += (s, e) => result = ((SetupWizardManager)s).ResultDatabase;

            Invoke(m, "frmSetupOldDataStep_FormClosed", new Form(), null);
            Assert.Equal("commons_wiz", result);
            Assert.Equal(NewDb(m, "commons_wiz"), CommonsCF.cnnString);
            Assert.Equal("commons_wiz", (string)Office(990014)["Database"]);
        }
    }
}
