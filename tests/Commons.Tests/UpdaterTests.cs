/*
 * Tests the database updaters against commons_upd, which is recreated for every test. Many updater
 * classes are reached only by name: New builds an instance from the assembly that holds DBAccess,
 * and Call invokes a public method by name. Update steps return lists of SQL. RunSteps executes
 * them step by step and records each count, so a second run shows which steps are idempotent.
 * Tests that change CommonsCF's connection string or current user restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Commons.Classes;
using MySql.Data.MySqlClient;
using Xunit;

namespace Commons.Tests
{
    /// <summary>GetUpdater and its probes, the script builders, the stuff-existence repair, the tracers.</summary>
    public class UpdaterTests
    {
        /// <summary>
        /// A field initializer runs for each test instance, so every test starts with an empty
        /// commons_upd.
        /// </summary>
        readonly string cnn = TestDb.Create("upd");

        /// <summary>
        /// Exec and Scalar use their own connection, separate from DBAccess, to set up data and
        /// read back results.
        /// </summary>
        void Exec(string sql)
        {
            using (var cn = new MySqlConnection(cnn))
            {
                cn.Open();
                new MySqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(cnn))
            {
                cn.Open();
                return new MySqlCommand(sql, cn).ExecuteScalar();
            }
        }

        static object New(string type)
        {
            // Passing true allows non-public constructors, and GetType with throwOnError true
            // fails at once on a wrong type name.
            return Activator.CreateInstance(typeof(DBAccess).Assembly.GetType(type, true), true);
        }

        static object Call(object target, string method, params object[] args)
        {
            try
            {
                // GetMethod(string) finds public methods only, and it throws if the name is
                // overloaded.
                return target.GetType().GetMethod(method).Invoke(target, args);
            }
            catch (TargetInvocationException x)
            {
                // Throwing the inner exception lets Assert.Throws see NotSupportedException rather
                // than TargetInvocationException.
                throw x.InnerException;
            }
        }

        /// <summary>Asks each step of builder, runs what they return in order, and returns the counts before and after.</summary>
        List<string> RunSteps(object builder, DBAccess db, params string[] steps)
        {
            // Each step's SQL runs before the next step is asked, so later steps see the tables
            // and columns added by earlier ones; entries look like "UE:4".
            var counts = new List<string>();
            foreach (string step in steps)
            {
                var sql = (List<string>)Call(builder, step, db);
                counts.Add(step + ":" + sql.Count);
                foreach (string s in sql) Exec(s);
            }
            return counts;
        }

        [Fact]
        public void GetUpdaterGivesTheMariaDbUpdaterWhoseProbesReadTheCatalogue()
        {
            Exec("CREATE TABLE t1 (id INT AUTO_INCREMENT PRIMARY KEY, name TEXT)");
            DBAccess db = DBAccess.GetDB(cnn);
            // The updater is chosen from the connection string; this one yields
            // MariaDBDatabaseUpdater.
            DatabaseUpdater u = DatabaseUpdater.GetUpdater(cnn);

            Assert.Equal("MariaDBDatabaseUpdater", u.GetType().Name);
            Assert.True(u.ExistTable(db, "t1"));
            Assert.False(u.ExistTable(db, "t2"));
            Assert.True(u.ExistColumn(db, "t1", "name"));
            Assert.False(u.ExistColumn(db, "t1", "size"));
            Assert.True(u.IsIdentityColumn(db, "t1", "id"));
            Assert.False(u.IsIdentityColumn(db, "t1", "name"));
            // A name qualified with the schema also matches.
            Assert.True(u.ExistTable(db, "commons_upd.t1"));
            // A connection string like this one yields no updater at all.
            Assert.Null(DatabaseUpdater.GetUpdater("Server=127.0.0.1;Uid=sa;"));
        }

        [Fact]
        public void CommonsLiAddsWhatIsMissingAndOnlyRestatesOnceAllExists()
        {
            Exec("CREATE TABLE sys_log (id_log BIGINT PRIMARY KEY, mac VARCHAR(100));"
                + "CREATE TABLE sys_login_log (id INT); CREATE TABLE sys_user_device (id INT, serial VARCHAR(100), mac VARCHAR(100));"
                + "CREATE TABLE sys_user (idx INT, red_mark INT, grade INT); INSERT INTO sys_user VALUES (1, 0, 2);"
                + "CREATE TABLE sys_user_option (idx INT, title TEXT, state INT); INSERT INTO sys_user_option VALUES (7, 'x', 1), (8, 'y', 0);"
                + "CREATE TABLE sys_chat_refuse (id INT)");
            DBAccess db = DBAccess.GetDB(cnn);
            object li = New("Commons.LI");
            string[] steps = { "CE", "UE", "KE", "WE", "BE", "JE", "GE", "YE" };

            Assert.Equal(new[] { "CE:1", "UE:4", "KE:0", "WE:12", "BE:1", "JE:2", "GE:4", "YE:1" }, RunSteps(li, db, steps));
            // BE, JE and GE restate their definitions on every run.
            Assert.Equal(new[] { "CE:0", "UE:0", "KE:0", "WE:0", "BE:2", "JE:1", "GE:4", "YE:0" }, RunSteps(li, db, steps));
            // sub_grade, added by the steps, ends up holding 2, the grade of the only sys_user
            // row.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT sub_grade FROM sys_user")));
        }

        [Fact]
        public void Finance2LiAddsPbaseColumnsRenumbersAndCreatesCustomCsv()
        {
            // tanaoroshi's next value is 12. p_pattern's next value sits close to the largest INT.
            Exec("CREATE TABLE pbase (id INT, kambetsu_code VARCHAR(50), shinkoku_p BOOLEAN, seikyu_domain INT, shiharai_domain INT);"
                + "INSERT INTO pbase VALUES (1, '', TRUE, 4, 5);"
                + "CREATE TABLE sequencer (tablename VARCHAR(20), next BIGINT); INSERT INTO sequencer VALUES ('tanaoroshi', 12), ('p_pattern', 2147200123);"
                + "CREATE TABLE tanaoroshi (nid BIGINT, pid BIGINT, hatch_date BIGINT, product_pid BIGINT); INSERT INTO tanaoroshi VALUES (1, 5, 3, 5);"
                + "CREATE TABLE p_pattern (nid BIGINT, pid BIGINT, hatch_date BIGINT, product_pid BIGINT);"
                + "CREATE TABLE nyushukko (product_pid BIGINT, hatch_date BIGINT)");
            DBAccess db = DBAccess.GetDB(cnn);
            object li = New("Finance2.LI");

            // J's SQL is only collected here and is not run until after G has run.
            var first = (List<string>)Call(li, "J", db);
            // The tanaoroshi group takes tanaoroshi's next value.
            Assert.Contains("UPDATE nyushukko SET hatch_date = 1 WHERE product_pid = 12 AND hatch_date = 5;\r\n", first);
            // G's two statements run before J's batch.
            Assert.Equal(new[] { "G:2" }, RunSteps(li, db, "G"));
            foreach (string s in first) Exec(s);

            // Only the renumbering, read from data that is still there, comes again.
            Assert.Equal(3, ((List<string>)Call(li, "J", db)).Count);
            // G now finds nothing to add, and only the renumbering comes back from J.
            Assert.Equal(new[] { "G:0" }, RunSteps(li, db, "G"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT untin_p FROM pbase")));
            // The new seikyu_domain_code column holds 4, the seikyu_domain of the only pbase row.
            Assert.Equal(4, Convert.ToInt32(Scalar("SELECT seikyu_domain_code FROM pbase")));
        }

        [Fact]
        public void Ph2021RebuildsFromTheLaneSchedulesAndIsQuietOnceFilled()
        {
            // The procedure returns init 0 and final lane × 100 for each lane.
            Exec("CREATE TABLE lanes (id INT, name VARCHAR(50), numPlates INT, color INT); INSERT INTO lanes VALUES (1, 'A', 2, 3), (2, 'B', 4, 1);"
                + "CREATE PROCEDURE f_scheduling_lane(IN lane INT) SELECT 0 AS init, lane * 100 AS final");
            DBAccess db = DBAccess.GetDB(cnn);
            object scripts = New("Commons.Classes.DatabaseUpdaterScripts");

            var sql = (List<string>)Call(scripts, "PH2021", db);
            // The CREATE TABLE comes first and rows follow from index 1, with sql[6] as the last
            // statement.
            Assert.Equal(7, sql.Count);
            Assert.StartsWith("CREATE TABLE ph_2021 (id INT AUTO_INCREMENT PRIMARY KEY, ", sql[0]);
            Assert.Equal("INSERT INTO ph_2021 (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES(1, 100, 222, 2, 'Carril A', '', '0', '88', '0');\r\n", sql[1]);
            Assert.StartsWith("INSERT INTO ph_2021 (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES(1, 636, 639, 0, 'Noche', '', '4', '93', '0')", sql[6]);

            foreach (string s in sql) Exec(s);
            // Once the table exists and holds rows, nothing more is produced.
            Assert.Empty((List<string>)Call(scripts, "PH2021", db));

            // A filled table that lacks a column only gets that column back.
            Exec("ALTER TABLE ph_2021 DROP COLUMN exceptuarEvento");
            sql = (List<string>)Call(scripts, "PH2021", db);
            // After the drop, two statements come back, and running them leaves nothing more to
            // do.
            Assert.Equal(2, sql.Count);
            foreach (string s in sql) Exec(s);
            Assert.Empty((List<string>)Call(scripts, "PH2021", db));
        }

        [Fact]
        public void V170AndOngAddTheirColumnsOnce()
        {
            Exec("CREATE TABLE 在庫管理_在庫数管理画面表示設定 (倉庫ID INT)");
            // OngUpdater works on this fixed database name. It is dropped in finally because
            // TestDb only recreates commons_upd.
            Exec("DROP DATABASE IF EXISTS talvedor_sicla_generic; CREATE DATABASE talvedor_sicla_generic;"
                + "CREATE TABLE talvedor_sicla_generic.ong (CodigoFuncional VARCHAR(25), ClaveUnidad VARCHAR(30), Finalidad VARCHAR(1), GubernamentalDetail INT, Funcion VARCHAR(50));"
                + "INSERT INTO talvedor_sicla_generic.ong VALUES ('a', 'b', '', 1, 'f')");
            try
            {
                DBAccess db = DBAccess.GetDB(cnn);
                object v170 = New("Commons.Classes.DatabaseUpdaterV170MySQL");
                object ong = New("Commons.UpdatingDataBases.OngUpdater");

                Assert.Equal(new[] { "Table44:4", "Table02:1", "UpditemOng:6" }, RunSteps(v170, db, "Table44", "Table02").Concat(RunSteps(ong, db, "UpditemOng")));
                // A second run of all three steps adds nothing.
                Assert.Equal(new[] { "Table44:0", "Table02:0", "UpditemOng:0" }, RunSteps(v170, db, "Table44", "Table02").Concat(RunSteps(ong, db, "UpditemOng")));
                // The added SubFuncion column holds the shown literal on the row that already
                // existed.
                Assert.Equal("Sin definir", Scalar("SELECT SubFuncion FROM talvedor_sicla_generic.ong"));
            }
            finally
            {
                Exec("DROP DATABASE talvedor_sicla_generic");
            }
        }

        [Fact]
        public void ALiPlainStepsBuildAndItsTableProbeStopsAtHiddenStrings()
        {
            Exec("CREATE TABLE payrollvoucher (EmpSubUnheal INT, CreateDate DATETIME); CREATE TABLE payroall (In1 INT, Employer INT)");
            DBAccess db = DBAccess.GetDB(cnn);
            object li = New("A.LI");

            // A and Q are run, while F is only asked for its count, written in the same
            // "name:count" form.
            Assert.Equal(new[] { "A:2", "Q:3", "F:1" }, RunSteps(li, db, "A", "Q").Concat(new[] { "F:" + ((List<string>)Call(li, "F", db)).Count }));
            // On a second run A and Q still return one statement each.
            Assert.Equal(new[] { "A:1", "Q:1" }, RunSteps(li, db, "A", "Q"));
            Exec("CREATE TABLE repo_agentindebt (ReportName TEXT, AgentDescription TEXT, AgentRef TEXT, Active INT, IsSystem INT, ContactInfo TEXT, IDSeen INT,"
                + " BankCode TEXT, Tasvieh TEXT, TagsInfo JSON, FinanceInfoIDSeen JSON, UpdateSeen JSON, Sel INT); INSERT INTO repo_agentindebt (IDSeen) VALUES (5), (6)");
            // XI builds its last statement from the IDSeen values 5 and 6 as one multi-row INSERT.
            var xi = (List<string>)Call(li, "XI", db);
            Assert.Equal(17, xi.Count);
            Assert.Contains("UPDATE repo_agentindebt SET AgentRef = REPLACE(AgentRef,' ','');\r\n", xi);
            Assert.StartsWith("INSERT INTO mosadmin_FinanceInfo(ID,AddUser,AddTime) VALUES (5,VALUES_NOT_CHANGED,'", xi.Last());
            Assert.Contains("'),(6,VALUES_NOT_CHANGED,'", xi.Last());
            // A.LI's ExistTable is behind the hidden strings, so Z, N, S, II, EI, U, K, D, T, L and V stop there.
            Assert.Throws<NotSupportedException>(() => Call(li, "Z", db));
        }

        [Fact]
        public void ViPassAndUpdater903StopAtHiddenStrings()
        {
            // The full update pass through CheckAndUpdateDatabase ends in NotSupportedException,
            // and so does A3000 of DatabaseUpdater903.
            Assert.Throws<NotSupportedException>(() => DatabaseUpdater.GetUpdater(cnn).CheckAndUpdateDatabase(cnn));
            Assert.Throws<NotSupportedException>(() => Call(New("DatabaseUpdater903"), "A3000", DBAccess.GetDB(cnn)));
        }

        [Fact]
        public void RepairStuffExistanceOutAmountFillsPlaceholdersAndLineIds()
        {
            Exec("CREATE TABLE stuffexistance (id INT PRIMARY KEY, stuff_id INT, date VARCHAR(10), amount DECIMAL(10,2), buy_cost_one_unit DECIMAL(10,2),"
                + " factor_number VARCHAR(20), document_id INT, document_line_id INT, shamsi_year INT, is_system INT, record_state_id INT, document_date INT);"
                + "CREATE TABLE financialyear (shamsi_year INT, record_state_id INT); INSERT INTO financialyear VALUES (1402, 3), (1401, 3), (1400, 2);"
                + "CREATE TABLE document (id INT, shamsi_year INT, record_state_id INT); INSERT INTO document VALUES (1, 1402, 3), (2, 1402, 3);"
                + "CREATE TABLE documentline (id INT, document_id INT); INSERT INTO documentline VALUES (10, 1), (11, 1), (20, 2);"
                + "INSERT INTO stuffexistance VALUES (10, 1, '1402/02/01', -2, 5, NULL, 1, NULL, 1402, 0, 3, 14020201),"
                + " (99, 2, '1402/02/01', -1, 5, '0', 1, 11, 1402, 0, 3, 14020201), (100, 3, '1402/03/01', 5, 5, '7', 2, 20, 1402, 0, 3, 14020301);"
                + "CREATE FUNCTION GetDocumentNotInStuffExistanceLineId(se INT, doc INT) RETURNS INT RETURN (SELECT MIN(id) FROM documentline WHERE document_id = doc)");
            // RepairStuffExistanceOutAmount takes no connection argument and uses
            // CommonsCF.cnnString, so it is swapped in here and restored afterward.
            string old = CommonsCF.cnnString;
            CommonsCF.cnnString = cnn;
            try
            {
                DatabaseUpdater.GetUpdater(cnn).RepairStuffExistanceOutAmount();
            }
            finally
            {
                CommonsCF.cnnString = old;
            }

            // Two years in state 3, and a row just below the max id: the placeholders take new ids above it.
            Assert.Equal("101,102,103,104", Scalar("SELECT GROUP_CONCAT(id ORDER BY id) FROM stuffexistance WHERE is_system = 1"));
            // Placeholders fall on the first day of each year in state 3, 1401/01/01 and
            // 1402/01/01; year 1400 gets none.
            Assert.Equal("1401/01/01,1402/01/01", Scalar("SELECT GROUP_CONCAT(DISTINCT date ORDER BY date) FROM stuffexistance WHERE is_system = 1"));
            // Row 10's missing line id becomes 0. Row 99's line id becomes 10, the MIN(id) of
            // document 1's lines returned by the function, in place of 11.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT document_line_id FROM stuffexistance WHERE id = 10")));
            Assert.Equal(10, Convert.ToInt32(Scalar("SELECT document_line_id FROM stuffexistance WHERE id = 99")));
            // Row 10's NULL factor_number becomes '0'.
            Assert.Equal("0", Scalar("SELECT factor_number FROM stuffexistance WHERE id = 10"));
        }

        [Fact]
        public void TracesOfAUserAStuffDocumentAnAccountingDocumentAndAManifestReadBack()
        {
            Exec("CREATE TABLE users (id INT, name VARCHAR(50), enabled INT, firstname VARCHAR(50), lastname VARCHAR(50), person_position VARCHAR(50),"
                + " access_level INT, mobile VARCHAR(20), email VARCHAR(50), auto_login INT); INSERT INTO users VALUES (7, 'ali', 1, 'Ali', 'Rezaei', 'clerk', 2, '0912', 'a@b', 0);"
                + "CREATE TABLE stuff_documents (id INT, doc_no INT, doctype INT, issue_date INT, description VARCHAR(50)); INSERT INTO stuff_documents VALUES (3, 31, 3, 14020101, 'sale');"
                + "CREATE TABLE stuff_document_rows (id INT, stuff_document_id INT, stuff_id INT, amount INT, price INT, description VARCHAR(50));"
                + "INSERT INTO stuff_document_rows VALUES (1, 3, 9, 2, 500, 'r1'), (2, 3, 8, 1, 700, 'r2');"
                + "CREATE TABLE stuff_document_extra_rows (id INT, stuff_document_id INT, title VARCHAR(50), value INT);"
                + "CREATE TABLE stuff_document_payments (id INT, stuff_document_id INT, tafsili_id INT, value INT); INSERT INTO stuff_document_payments VALUES (1, 3, 44, 1700);"
                + "CREATE TABLE stuff_document_receives (id INT, stuff_document_id INT, tafsili_id INT, value INT);"
                + "CREATE TABLE tafsili_all_view (id INT, title VARCHAR(50));"
                + "CREATE TABLE documents (id INT, doc_no INT, issue_date INT, description VARCHAR(50)); INSERT INTO documents VALUES (4, 41, 14020102, 'close');"
                + "CREATE TABLE document_rows (id INT, document_id INT, tafsili_id INT, debit INT, credit INT, description VARCHAR(50)); INSERT INTO document_rows VALUES (1, 4, 44, 90, 0, 'd');");
            string old = CommonsCF.cnnString;
            UserClass oldUser = CommonsCF.CurrentUser;
            CommonsCF.cnnString = cnn;
            // The current user set here is recorded as the tracer of every trace created below.
            CommonsCF.CurrentUser = new UserClass { ID = 2, Firstname = "Sara", Lastname = "Karimi" };
            try
            {
                var tracer = new DataTracer();
                tracer.CheckDatabase();
                // A second CheckDatabase must succeed once the trace tables already exist.
                tracer.CheckDatabase();
                // The three traces are read back below as ids 1, 2 and 3, in creation order.
                DataTracer.CreateTrace(DataTracer.DataTracerTables.User, DataTracer.DataTracerOperations.Edit, 7);
                DataTracer.CreateTrace(DataTracer.DataTracerTables.StuffDoc, DataTracer.DataTracerOperations.New, 3);
                DataTracer.CreateTrace(DataTracer.DataTracerTables.Doc, DataTracer.DataTracerOperations.Delete, 4);

                var user = new DataTracer.DataTracerClass();
                user.Load(1);
                // UserId and Firstname come from the current user. ItemId and ItemNo are both the
                // traced user's id 7, Comment is that user's name, and GetValue returns stored
                // fields as text.
                Assert.Equal(new object[] { 2L, "Sara", 7L, 7L, "ali", "7", "Rezaei" },
                    new object[] { user.UserId, user.Firstname, user.ItemId, user.ItemNo, user.Comment, user.GetValue("userid"), user.GetValue("lastname") });
                Assert.Equal(DataTracer.DataTracerOperations.Edit, user.Operation);

                var sdoc = new DataTracer.DataTracerClass();
                sdoc.Load(2);
                Assert.Equal(DataTracer.DataTracerTables.StuffDoc, sdoc.TableId);
                Assert.Equal("31", sdoc.GetValue("doc_no"));
                // The stuff rows come back in insert order, so stuff 9 comes before stuff 8.
                Assert.Equal(new[] { "9", "8" }, tracer.GetRowsTable(new Janus.Windows.GridEX.GridEX(), DataTracer.DataTracerTables.StuffDoc, 2).Rows.Cast<DataRow>().Select(r => r["stuff_id"].ToString()));
                Assert.Equal("تفصیلی", tracer.GetDetailTable(DataTracer.DataTracerTables.StuffDoc, sdoc.Rows[2].Detail).Rows[0]["name"]);

                var doc = new DataTracer.DataTracerClass();
                doc.Load(3);
                // The accounting document has one row, of type DocRow, with debit 90.
                Assert.Equal(DataTracer.DataTracerTableRowTypes.DocRow, doc.Rows.Single().RowType);
                Assert.Equal("90", doc.Rows.Single().GetValue("debit"));

                // The manifest tables and data_detail are created only now, after the earlier
                // traces were stored.
                Exec("CREATE TABLE tblArticles (intID INT, intTypeID INT, strComment VARCHAR(50), intDiscriptionId INT, strRefNo VARCHAR(20), intQualityId INT,"
                    + " intPackCode INT, intItemCode INT, intQty INT, intCurrencyId INT, intCountryID INT, dblPrice DOUBLE, dblValue DOUBLE, intTransportType INT,"
                    + " intSource INT, intHealthState INT, intPayType INT, intArtTypeID INT, intQualityTypeId INT, intColorTypeId INT, strArticleNo VARCHAR(20),"
                    + " strDensity VARCHAR(20), intCompanyId2 INT, intCompanyId INT, intStandardsTypeID INT, intSizeTypeId INT, intMasterUnitId INT, intSlaveUnitId INT,"
                    + " strCompanyArticleNo VARCHAR(20), strModel2 VARCHAR(20), intArticleState INT, intMainArticleID INT);"
                    + "INSERT INTO tblArticles (intID, strRefNo, strComment, intCompanyId, intStandardsTypeID, intSizeTypeId, intMasterUnitId, intArticleState, intMainArticleID,"
                    + " strDensity, intCompanyId2, intSlaveUnitId) VALUES (5, '55', 'm', 12, 1, 2, 3, 1, 0, '1.5', 3, 4);"
                    + "CREATE TABLE tblDoc4 (intManifestId INT); CREATE TABLE tblHealthDetail (ManifestID INT); CREATE TABLE tblItemDoreh (ManifestID INT);"
                    + "CREATE TABLE data_detail (RowID INT, TableID INT, VersionNo INT, Detail TEXT)");
                object cf = New("Commons.DataTracerCF");
                Assert.True((bool)Call(cf, "SaveManifestArticle", 5L, DataTracer.DataTracerOperations.New));
                var manifest = new DataTracer.DataTracerClass();
                manifest.Load(4);
                // ItemNo comes from strRefNo '55' and Comment from strComment.
                Assert.Equal(new object[] { DataTracer.DataTracerTables.Manifest, 55L, "m" }, new object[] { manifest.TableId, manifest.ItemNo, manifest.Comment });

                // The manifest row's Detail is stored as version 1 of row 5 under TableID 6, and
                // Get_Row_Shortage_Detail reads intCompanyId 12 back from it.
                Exec("INSERT INTO data_detail VALUES (5, 6, 1, '" + manifest.Rows.Single().Detail + "')");
                var changes = (DataTable)Call(cf, "Get_Row_Shortage_Detail", 5L);
                Assert.Equal(12L, changes.Rows.Cast<DataRow>().Single()["intCompanyId"]);
                // An Exrcode version whose amount has a fractional part loads as it was stored.
                Exec("INSERT INTO data_detail VALUES (6, " + (int)DataTracer.DataTracerTables.Exrcode + ", 1, 'dblConfirmAmount" + Functions.SUB_SEPERATOR + "12.5')");
                Assert.Equal(12.5, ((DataTable)Call(cf, "Get_Row_EXGShortageDetail", 6L)).Rows[0]["dblConfirmAmount"]);
            }
            finally
            {
                // Restoring the globals keeps later tests from seeing this test's connection
                // string and user.
                CommonsCF.cnnString = old;
                CommonsCF.CurrentUser = oldUser;
            }
        }
    }
}
