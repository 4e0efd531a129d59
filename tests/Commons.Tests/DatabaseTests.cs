/*
 * Each fact runs against a MariaDB database whose connection string comes from TestDb.Create.
 * Because xUnit builds a new instance of the class for every fact, each fact evaluates that
 * initializer again. Tables are made and read back through Exec and Scalar on plain
 * MySqlConnection objects, while the code under test goes through DBAccess.GetDB. This means the
 * results do not depend only on DBAccess reporting them correctly. The facts cover insert, update,
 * load and delete; GO splitting and session variables; copying data under a comma-decimal culture;
 * and a kept connection behind a delaying TCP proxy. They also cover error paths, and the user,
 * menu, log, signer, bar pack, favourite text, currency and help queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using MySql.Data.MySqlClient;
using Xunit;

namespace Commons.Tests
{
    /// <summary>DBAccess/MySQLAccess on MariaDB and the classes that query through them.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Evaluated once per fact, since each fact gets its own instance.
        /// </summary>
        readonly string cnn = TestDb.Create("db");

        /// <summary>
        /// Opens and disposes its own connection on each call. Several statements joined by
        /// semicolons run as one batch in a single call.
        /// </summary>
        void Exec(string sql)
        {
            using (var c = new MySqlConnection(cnn))
            {
                c.Open();
                new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the provider's raw value, so counts come back as 64-bit numbers; callers compare
        /// them after Convert.ToInt64.
        /// </summary>
        object Scalar(string sql)
        {
            using (var c = new MySqlConnection(cnn))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>
        /// Auto-increment ids start at 1, which the assertions on id 1 and id 2 depend on.
        /// </summary>
        const string Items = "CREATE TABLE items (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50), amount INT)";

        [Fact]
        public void InsertUpdateLoadAndDeleteThroughGetDb()
        {
            Exec(Items);
            DBAccess db = DBAccess.GetDB(cnn, "items");
            Assert.Equal(DatabaseTypes.MySql, db.DatabaseType);
            db.AddFieldValue("name", "قلم");
            db.AddFieldValue("amount", 5);
            // Insert returns the number of affected rows. ResetDB clears the field list before the
            // next insert, so the earlier values are not written again.
            Assert.Equal(1, db.Insert());
            db.ResetDB();
            db.AddFieldValue("name", "b");
            db.AddFieldValue("amount", 7);
            // The second row gets auto-increment id 2.
            Assert.Equal(2L, db.InsertAndGetIdentity());
            Assert.Equal("b", Scalar("select name from items where id = 2"));

            db.ResetDB();
            db.AddFieldValue("amount", 9);
            // Only amount is set and the condition matches one row, so one row changes.
            db.Condition = "name = 'b'";
            Assert.Equal(1, db.Update());

            db.ResetDB();
            db.Condition = "amount > 1";
            db.OrderBy = "amount desc";
            // Ordering by amount descending puts "b" (amount 9) before the other row (amount 5),
            // and the GetValue calls read that first loaded row. GetCount counts the rows that
            // match the same condition.
            Assert.Equal(2, db.LoadRecords().Rows.Count);
            Assert.Equal("b", db.GetValueAsString("name"));
            Assert.Equal(9, db.GetValueAsInt("amount"));
            Assert.Equal(2, db.GetCount());
            Assert.Equal("قلم", db.GetFirstRow("select * from items order by id")["name"]);
            // GetLastRow2 returns the last row of the query, here id 2, and reads amount through
            // its Int accessor.
            Assert.Equal(9, db.GetLastRow2("select * from items order by id").Int("amount"));

            db.ResetDB();
            db.Condition = "id = 1";
            // With only id 1 deleted, one row remains.
            db.Delete();
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from items")));
        }

        [Fact]
        public void RunSqlKeepsStringLiterals()
        {
            Exec(Items);
            DBAccess db = DBAccess.GetDB(cnn);
            // The doubled quote inside the literal must reach the server intact, or the insert and
            // the later matches on 'a''b' would fail.
            Assert.Equal(1, db.RunSQL("insert into items (name, amount) values ('a''b', 3)"));
            // Runs the update first, then returns the select, which already shows the new amount
            // of 4.
            DataTable dt = db.RunSQLAndLoadRecords("update items set amount = 4 where name = 'a''b'", "select * from items where name = 'a''b'");
            Assert.Equal(4, Convert.ToInt32(dt.Rows[0]["amount"]));
            Assert.Equal(2L, db.RunSQLAndGetIdentity("insert into items (name) values ('c')"));
        }

        [Fact]
        public void GoIsASeparatorOnlyOnItsOwnLineAndVariablesAreAssigned()
        {
            // Both tables are created in one Exec batch.
            Exec("CREATE TABLE CATEGORY (id INT AUTO_INCREMENT PRIMARY KEY, title VARCHAR(20)); CREATE TABLE CATEGORY_LOG (category_id INT)");
            DBAccess db = DBAccess.GetDB(cnn);
            // A line holding only GO becomes ";" for MySQL.
            Assert.Equal("select 1\n;\nselect 2", db.CheckDatabaseTypeCommands("select 1\nGO\nselect 2"));
            // The value 'GO' inside a quoted literal must not be split. GetLastIdentityInsertSql
            // stores the new id in @cid for the next insert. Because user variables belong to a
            // session, all three statements go through one RunSQL call.
            db.RunSQL("insert into CATEGORY (title) values ('GO');" + db.GetLastIdentityInsertSql("@cid") + "insert into CATEGORY_LOG values (@cid);");
            Assert.Equal(1, Convert.ToInt32(Scalar("select category_id from CATEGORY_LOG")));
            Assert.Equal("GO", Scalar("select title from CATEGORY"));
        }

        [Fact]
        public void TransferDataWritesADecimalTheDestinationReadsUnderAnyCulture()
        {
            Exec("CREATE TABLE prices (id INT PRIMARY KEY, amount DECIMAL(10,2)); INSERT INTO prices VALUES (1, 12.5)");
            // A second database acts as the destination, and its table exists before TransferData
            // runs.
            string dest = TestDb.Create("dbcopy");
            using (var c = new MySqlConnection(dest))
            {
                c.Open();
                new MySqlCommand("CREATE TABLE prices (id INT PRIMARY KEY, amount DECIMAL(10,2))", c).ExecuteNonQuery();
            }
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes decimals with a comma, so 12.5 written in local format would not be
                // read back as 12.5 by the destination.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(new DbConverter().TransferData(DBAccess.GetDB(cnn), DBAccess.GetDB(dest), "prices", null));
            }
            finally
            {
                // Restores the thread's culture even if the transfer throws.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(12.5m, DBAccess.GetDB(dest).GetFirstRow("select amount from prices")["amount"]);
        }

        /// <summary>
        /// Copies one direction on a background thread and ignores errors when either side closes.
        /// Two calls make a two-way link.
        /// </summary>
        static void Pipe(TcpClient from, TcpClient to)
        {
            new Thread(() => { try { from.GetStream().CopyTo(to.GetStream()); } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        [Fact]
        public void AConnectionThatOpensAfterTheWaitIsNotKept()
        {
            // Passes connections on to MariaDB, holding the first one back for five seconds.
            var server = new MySqlConnectionStringBuilder(cnn);
            // Port 0 lets the system pick a free local port.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            int accepted = 0;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = proxy.AcceptTcpClient();
                        // Only the first accepted connection is marked for the delay.
                        bool first = Interlocked.Increment(ref accepted) == 1;
                        new Thread(() =>
                        {
                            // The first client waits five seconds before the proxy even dials
                            // MariaDB, so that client's handshake stalls.
                            if (first)
                                Thread.Sleep(5000);
                            // Dials the real server named in the original connection string.
                            var db = new TcpClient(server.Server, (int)server.Port);
                            Pipe(client, db);
                            Pipe(db, client);
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            try
            {
                // Points the same connection string at the proxy's port.
                DBAccess db = DBAccess.GetDB(Regex.Replace(cnn, "Port=[0-9]+", "Port=" + ((IPEndPoint)proxy.LocalEndpoint).Port));
                db.KeepConnection = true;
                // The first attempt gives up before the five-second delay ends and returns false.
                // The second attempt goes straight through.
                Assert.False(db.Connect(false));
                Assert.False(db.IsConnected());
                Assert.True(db.Connect(false));
                object id = db.GetFirstRow("select CONNECTION_ID() id")["id"];
                // By now the delayed connection has opened in the background. The second
                // CONNECTION_ID check shows it was not adopted and that the kept connection served
                // both queries.
                Thread.Sleep(4000);
                Assert.Equal(id, db.GetFirstRow("select CONNECTION_ID() id")["id"]);
                db.DisConnect();
            }
            finally
            {
                // Stopping the listener makes AcceptTcpClient throw SocketException, which ends
                // the accept thread.
                proxy.Stop();
            }
        }

        [Fact]
        public void AQueryOnAMissingTableTakesTheErrorPath()
        {
            // Loading and GetFirstRow on a missing table return null, while RunSQL throws with
            // "[via RunSQL]" in its message.
            DBAccess db = DBAccess.GetDB(cnn, "missing_table");
            Assert.Null(db.LoadRecords());
            Assert.Null(db.GetFirstRow("select * from missing_table"));
            Exception ex = Assert.ThrowsAny<Exception>(() => db.RunSQL("delete from missing_table"));
            Assert.Contains("[via RunSQL]", ex.Message);
        }

        [Fact]
        public void TestMySqlConnctionTellsAGoodPasswordFromAWrongOne()
        {
            Assert.True(DBAccess.TestMySqlConnction(cnn));
            // The match is case-insensitive so the password key is found whatever its casing; a
            // wrong password gives false rather than an exception.
            Assert.False(DBAccess.TestMySqlConnction(Regex.Replace(cnn, "Pwd=[^;]*", "Pwd=wrong", RegexOptions.IgnoreCase)));
        }

        [Fact]
        public void CreateAndDropDatabaseOnMySql()
        {
            DBAccess db = DBAccess.GetDB(cnn);
            DatabaseHelperClass h = new DatabaseHelperClass();
            string path = "";
            string count = "select count(*) from information_schema.schemata where schema_name = 'commons_db_made'";
            // An empty string means success; the checks go to information_schema directly.
            Assert.Equal("", h.CreateDatabase(db, "commons_db_made", ref path));
            Assert.Equal(1L, Convert.ToInt64(Scalar(count)));
            Assert.Equal("", h.DropDatabase(db, "commons_db_made", DatabaseTypes.MySql));
            Assert.Equal(0L, Convert.ToInt64(Scalar(count)));
        }

        [Fact]
        public void DataCommandsStopWhereTheirTextIsHidden()
        {
            DatabaseHelperClass h = new DatabaseHelperClass();
            // GetDataCommands3 gives an empty set, while the other two throw
            // NotSupportedException.
            Assert.Empty(h.GetDataCommands3());
            Assert.Throws<NotSupportedException>(() => h.GetDataCommands1(14030101, 14031229, CompanyTypes.BASIC, SenfTypes.NONE, ""));
            Assert.Throws<NotSupportedException>(() => h.GetDataCommands2());
        }

        [Fact]
        public void GetUserByLoginChecksThePasswordHash()
        {
            // The stored password is the Hash of the Sys_Setting id, the username and the password
            // joined by '@'.
            Exec("CREATE TABLE Sys_Setting (Id BIGINT); INSERT INTO Sys_Setting VALUES (42);" +
                 "CREATE TABLE Users (Id BIGINT, Username VARCHAR(50), Password VARCHAR(64), Namefamily VARCHAR(50), Lastname VARCHAR(50), Photo BLOB, Roles INT, UserType INT, EmployeeTafsilId BIGINT)");
            Exec("INSERT INTO Users VALUES (3, 'ali', '" + Functions.Hash("42@ali@secret") + "', 'علی', 'رضایی', NULL, 101, 1, NULL)");
            UserManager um = new UserManager();
            DBAccess db = DBAccess.GetDB(cnn);
            // Logging in as "Ali" still matches the stored "ali".
            UserClass u = um.GetUserByLogin(db, "Ali", "secret");
            Assert.Equal(3L, u.ID);
            Assert.Equal("علی", u.Firstname);
            // Roles 101 gives roles 1 and 100, one per nonzero digit at its place value. A NULL
            // EmployeeTafsilId reads as -1.
            Assert.Equal(new[] { 1, 100 }, u.Roles.Select(r => (int)r));
            Assert.Equal(-1L, u.EmployeeTafsilId);
            Assert.Null(um.GetUserByLogin(db, "ali", "wrong"));
            Assert.Equal("رضایی", um.GetUserByID(db, 3).Lastname);
        }

        [Fact]
        public void RolesAreTheDigitsOfTheRolesNumber()
        {
            UserManager um = new UserManager();
            // 11 splits into 1 and 10, which GetRolesStr joins with '-'.
            Assert.Equal(new[] { 1, 10 }, um.GetRoles(11).Select(r => (int)r));
            Assert.Equal("1-10", um.GetRolesStr(11));
            // CreateRoles adds the values: with (UserRoles)100, a total of 110 means
            // DS_SystemAdministrator counts as 10.
            Assert.Equal(110, um.CreateRoles(new List<UserRoles> { UserRoles.DS_SystemAdministrator, (UserRoles)100 }));
            Assert.True(um.HasRole(110, UserRoles.DS_SystemAdministrator));
            Assert.False(um.HasRole(110, UserRoles.Admin));
            // A roles number of 0 counts as Admin.
            Assert.True(um.HasRole(0, UserRoles.Admin));
        }

        [Fact]
        public void HasAccessToMenuLetsAdminsInAndRefusesARowWithoutItsHash()
        {
            // The stored IsReleasedMenu value does not match the row's hash.
            Exec("CREATE TABLE Menu (MenuKey VARCHAR(50), UserId BIGINT, FirstRoles INT, Options VARCHAR(50), Roles VARCHAR(50), IsReleasedMenu VARCHAR(64));" +
                 "INSERT INTO Menu VALUES ('mnuDocs', 3, 1, 'o', '20', 'not-its-hash')");
            // A fresh settings object, so the check does not depend on settings left by another
            // fact.
            CommonsCF.Setting = new CommonSettingClass();
            DBAccess db = DBAccess.GetDB(cnn);
            UserClass admin = new UserClass();
            admin.Roles.Add(UserRoles.Admin);
            // The admin gets in without the row being checked.
            Assert.True(admin.HasAccessToMenu(db, "mnuDocs"));
            UserClass user = new UserClass { ID = 3 };
            user.Roles.Add(UserRoles.User);
            // The user is refused because the row's hash does not match. The row is still loaded
            // into db, so MenuKey can be read next.
            Assert.False(user.HasAccessToMenu(db, "mnuDocs"));
            Assert.Equal("mnuDocs", db.GetValueAsString("MenuKey"));
            // A menu key with no row is refused.
            Assert.False(user.HasAccessToMenu(db, "mnuOther"));
        }

        [Fact]
        public void LogEventsWriteARowWithItsHash()
        {
            Exec("CREATE TABLE tblLogs (Log_id INT AUTO_INCREMENT PRIMARY KEY, User_id BIGINT, Firstname VARCHAR(50), Lastname VARCHAR(50), EventTable_id INT, Event_id INT, " +
                 "EventDate BIGINT, EventTime BIGINT, EventNo BIGINT, Title VARCHAR(200), description TEXT, HashCode VARCHAR(64));" +
                 "CREATE TABLE tblTafsil (Tafsil_id BIGINT, TafsilNo1 VARCHAR(20), TafsilTitle VARCHAR(50)); INSERT INTO tblTafsil VALUES (5, '101', 'صندوق')");
            // The current user's id and names are copied into the log row and into its hash.
            CommonsCF.CurrentUser = new UserClass { ID = 7, Firstname = "F", Lastname = "L" };
            // Tafsil 5's title is looked up and used in both the Title and the description.
            Logs.AddTafsilEvent(DBAccess.GetDB(cnn), LogOperations.Insert, 5);
            DataRow r = DBAccess.GetDB(cnn).GetFirstRow("select * from tblLogs");
            Assert.Equal("درج تفصیل صندوق", r["Title"]);
            Assert.Contains("عنوان تفصیل : صندوق", r["description"].ToString());
            // The hash input is rebuilt from the user, the log table, the operation, date, time,
            // tafsil id, title and description, joined by "####".
            string hash = "7####F####L####" + (int)LogTables.تفصیل + "####" + (int)LogOperations.Insert + "####" + r["EventDate"] + "####" + r["EventTime"] + "####5####" + r["Title"] + "####" + r["description"];
            Assert.Equal(Functions.Hash(hash), r["HashCode"]);
        }

        [Fact]
        public void GetSignersTakesTheLatestRowNotAfterTheDate()
        {
            // Builds the SignerName1–5 and SignerPost1–5 columns.
            string cols = string.Join(", ", Enumerable.Range(1, 5).Select(i => "SignerName" + i + " VARCHAR(20), SignerPost" + i + " VARCHAR(20)"));
            Exec("CREATE TABLE dbdocsigners (StartDate BIGINT, " + cols + ");" +
                 "INSERT INTO dbdocsigners (StartDate, SignerName1, SignerPost5) VALUES (14020101, 'الف', 'مدیر'), (14030101, 'ب', 'معاون')");
            DBAccess db = DBAccess.GetDB(cnn);
            // For 14030505 the latest StartDate not after it is 14030101, and for 14021229 it is
            // 14020101. No row starts on or before 14010101, so that call gives null.
            Assert.Equal("ب", DocsSignersClass.GetSigners(db, 14030505).SignerName1);
            Assert.Equal("مدیر", DocsSignersClass.GetSigners(db, 14021229).SignerPost5);
            Assert.Null(DocsSignersClass.GetSigners(db, 14010101));
            Assert.Equal(2, DocsSignersClass.GetAllSigners(db).Count);
        }

        [Fact]
        public void BarSaleDeleteBatchRunsOnMariaDb()
        {
            Exec("CREATE TABLE BarSale (BarSale_id INT, Doc_id INT); INSERT INTO BarSale VALUES (5, 50);" +
                 "CREATE TABLE BarSaleStuff (DocId INT, Barnameh_id INT, OwnerTafsil_id INT, DocStuffType_id INT, PackCount INT); INSERT INTO BarSaleStuff VALUES (50, 1, 2, 3, 4);" +
                 "CREATE TABLE BarPacks (id INT, barnameh_id INT, OwnerTafsil_id INT, StuffType_id INT, RepeatNo INT, RepeatNo2 INT, IsAfter1394 CHAR(1), IsTemp CHAR(1), " +
                 "CanEdit CHAR(1), CanBeUsed CHAR(1), CnsIdDelete INT, DelConsId_ForLog INT);" +
                 "INSERT INTO BarPacks VALUES (1, 1, 2, 3, 4, 0, '1', '1', '0', '0', 50, 0), (2, 1, 2, 3, 4, 6, '1', '0', '0', '0', 0, 9), " +
                 "(3, 1, 2, 3, 4, 6, '1', '1', '1', '0', 50, 9), (4, 1, 2, 3, 5, 0, '1', '1', '0', '0', 50, 0)");
            DBAccess db = DBAccess.GetDB(cnn);
            // The SQL is built for bar sale 5 (document 50) and then run. ResetDB first clears
            // state left on db by building it.
            string sql = new BarPackManager().GetUpdateSqlAfterDeleteBarSale(db, 5);
            db.ResetDB();
            db.RunSQL(sql);
            // Rows 1 and 2 are removed. Row 3, whose CanEdit is '1', stays with its delete ids
            // cleared, IsTemp set to 0 and CanBeUsed set to 1. Row 4, whose RepeatNo of 5 differs
            // from the stuff row's PackCount of 4, stays.
            Assert.Equal("3,4", Scalar("select group_concat(id order by id) from BarPacks"));
            Assert.Equal("0 0 0 1", Scalar("select concat_ws(' ', CnsIdDelete, DelConsId_ForLog, IsTemp, CanBeUsed) from BarPacks where id = 3"));
        }

        [Fact]
        public void SaveFavoriteTextAddsEachTextOncePerForm()
        {
            Exec("CREATE TABLE FavoritText (ID BIGINT PRIMARY KEY, FormID INT, Text VARCHAR(200))");
            DBAccess db = DBAccess.GetDB(cnn);
            string text = "پرداخت 'نقدی'";
            // A repeat of the same text on the same form still returns true but adds no row. The
            // same text on another form adds one. IDs are assigned 1 and 2, and the quotes in the
            // text survive.
            Assert.True(Functions.SaveFavoriteText(db, (FavoraiteTextTableTypes)3, text));
            Assert.True(Functions.SaveFavoriteText(db, (FavoraiteTextTableTypes)3, text));
            Assert.True(Functions.SaveFavoriteText(db, (FavoraiteTextTableTypes)4, text));
            Assert.Equal("1:3:" + text + ",2:4:" + text, Scalar("select group_concat(concat_ws(':', ID, FormID, Text) order by ID) from FavoritText"));
        }

        [Fact]
        public void GetCurrentCurrenciesListsTheBaseAndTheValidRates()
        {
            Exec("CREATE TABLE CURRENCY (CURR_ID INT, CURR_NAME VARCHAR(20)); INSERT INTO CURRENCY VALUES (1, 'ریال');" +
                 "CREATE TABLE V_CONVERT_RATE (CURR_ID INT, CURR_NAME VARCHAR(20), CONVERT_RATE INT, DATE_ BIGINT, STATUS INT);" +
                 "INSERT INTO V_CONVERT_RATE VALUES (2, 'دلار', 500000, 14000101, 1), (3, 'یورو', 1, 14000101, 0), (4, 'درهم', 1, 99991231, 1)");
            // The base currency comes first with rate 1, then the valid rates. The row with STATUS
            // 0 and the row dated 99991231 are left out.
            DataTable dt = Functions.GetCurrentCurrencies(DBAccess.GetDB(cnn));
            Assert.Equal(new[] { "ریال:1", "دلار:500000" }, dt.Rows.Cast<DataRow>().Select(r => r["CURR_NAME"] + ":" + r["CONVERT_RATE"]));
        }

        [Fact]
        public void GetHelpTitlesReadsTheHelpTableInPriorityOrder()
        {
            Exec("CREATE TABLE getHelpTitles (FORMNAME VARCHAR(50), SUBFORM VARCHAR(50), TITLE VARCHAR(50), PRIORITY INT);" +
                 "INSERT INTO getHelpTitles VALUES ('frmB', NULL, 'دوم', 2), ('frmA', 'frmB', 'اول', 1)");
            // getHelpTitles takes no db and reads CommonsCF.cnnString.
            CommonsCF.cnnString = cnn;
            HelpNode[] nodes = Functions.getHelpTitles();
            // Rows come back ordered by PRIORITY, and a NULL SUBFORM gives an empty parent name.
            Assert.Equal(new[] { "frmA:frmB:اول", "frmB::دوم" }, nodes.Select(n => n.formName + ":" + n.parentName + ":" + n.Text));
        }

        [Fact]
        public void GetCurrencyScaleTitlePrefersARowNotDeleted()
        {
            Exec("CREATE TABLE CurrencyScale (ScaleId INT, Deleted INT, FormalTitle VARCHAR(50));" +
                 "INSERT INTO CurrencyScale VALUES (1, 1, 'قدیم'), (1, 0, 'ریال'), (2, 1, 'تومان')");
            DBAccess db = DBAccess.GetDB(cnn);
            // Scale 1 has both a deleted and a live row, and the live one wins. Scale 2 has only a
            // deleted row, which is still returned.
            Assert.Equal("ریال", CommonsCF.GetCurrencyScaleTitle(db, 1));
            Assert.Equal("تومان", CommonsCF.GetCurrencyScaleTitle(db, 2));
        }
    }
}
