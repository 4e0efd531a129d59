/*
 * Tests ListFiller against a MariaDB database that is dropped and created again for every test.
 * xUnit builds a new instance of the class for each test, so the constructor runs before each one
 * and also points CommonsCF's static connection string, settings and current user at that
 * database. Each test creates only the tables its fillers read, then fills a Combo (or a check
 * list) and checks ids, titles, keys and selection. One Combo is reused across several fills in a
 * test, so each assertion also shows that a fill replaces the previous items rather than adding to
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace Commons.Tests
{
    /// <summary>ListFiller's combos, lists and search settings on MariaDB tables made here.</summary>
    public class ListFillerTests
    {
        /// <summary>
        /// Connection string of this test's database, also copied into CommonsCF.cnnString so code
        /// that reads the global sees the same database.
        /// </summary>
        string cnn;
        ListFiller lf = new ListFiller();

        /// <summary>
        /// Runs before every test, so each one starts from an empty commons_listfiller database and
        /// a current user with id 5 and no added roles.
        /// </summary>
        public ListFillerTests()
        {
            cnn = TestDb.Create("listfiller");
            CommonsCF.cnnString = cnn;
            CommonsCF.Setting = new CommonSettingClass();
            CommonsCF.CurrentUser = new UserClass() { ID = 5 };
        }

        /// <summary>
        /// Runs a whole semicolon-separated batch as one command on a fresh connection, which is
        /// disposed when the call ends.
        /// </summary>
        void Sql(string sql)
        {
            using (var cn = new MySqlConnection(cnn))
            {
                cn.Open();
                new MySqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Ids and Titles keep item order, so the assertions built on them also check sorting.
        /// </summary>
        static long[] Ids(Combo c) { return c.ComboItems.Select(i => i.Id).ToArray(); }
        static string[] Titles(Combo c) { return c.ComboItems.Select(i => i.Title).ToArray(); }

        [Fact]
        public void CurrencyScaleComboListsTheCurrentCurrencies()
        {
            // One row comes from CURRENCY and one from V_CONVERT_RATE; the assertions expect the
            // CURRENCY row first, then the rate row.
            Sql("CREATE TABLE CURRENCY (CURR_ID INT, CURR_NAME VARCHAR(20)); INSERT INTO CURRENCY VALUES (1, 'ریال');" +
                "CREATE TABLE V_CONVERT_RATE (CURR_ID INT, CURR_NAME VARCHAR(20), CONVERT_RATE INT, DATE_ BIGINT, STATUS INT);" +
                "INSERT INTO V_CONVERT_RATE VALUES (2, 'دلار', 500000, 14000101, 1)");
            Combo c = new Combo();
            lf.FillCurrencyScaleCombo(DBAccess.GetDB(cnn), c);
            Assert.Equal(new long[] { 1, 2 }, Ids(c));
            Assert.Equal(new[] { "ریال", "دلار" }, Titles(c));
        }

        [Fact]
        public void TableCombosListTheirRowsAfterTheEmptyAndAllEntries()
        {
            // Every table gets the same rows, id 1 'ب' and id 2 'الف'. Insert order and title
            // order differ, so the assertions can tell a filler that keeps table order from one
            // that sorts by title.
            string[] tables = { "AdminEdareha", "TTMDClientType", "TTMDKalaTypes", "StuffGroup", "KMDScale", "KMDCountries", "KMDColors", "KMDManufactures", "BankAccountType", "ACCFiscalYears" };
            foreach (string t in tables)
                Sql("CREATE TABLE " + t + " (Id BIGINT PRIMARY KEY, Title VARCHAR(50)); INSERT INTO " + t + " VALUES (1,'ب'), (2,'الف');");
            DBAccess db = DBAccess.GetDB(cnn);
            Combo c = new Combo();
            // With both flags true, two entries come before the rows: Id 0 and Id -1. The -1 entry
            // carries CommonsCF.strAllEntry, which gives the order 0, -1, 1, 2.
            lf.FillEdarekolCombo(db, c, true, true, 2);
            Assert.Equal(new long[] { 0, -1, 1, 2 }, Ids(c));
            Assert.Equal(CommonsCF.strAllEntry, c.ComboItems[1].Title);
            Assert.Equal(2, c.SelectedId);
            // With both flags false these fillers add no extra entries, keep table order ('ب' then
            // 'الف') and select the id they are given.
            var fillers = new List<Action<Combo>>
            {
                x => lf.FillTTMS_ClientTypeCombo(db, x, 1),
                x => lf.FillTTMS_KalaTypesCombo(db, x, 1),
                x => lf.FillStuffGroupCombo(db, x, false, false, 1),
                x => lf.FillScaleCombo(db, x, false, false, 1),
                x => lf.FillBankAccountTypeCombo(db, x, false, false, 1),
                x => lf.FillFiscalYearsCombo(db, x, false, false, 1),
            };
            foreach (var f in fillers)
            {
                // Each fill of the shared Combo must leave exactly two titles, so the items left
                // by the earlier filler are gone.
                f(c);
                Assert.Equal(new[] { "ب", "الف" }, Titles(c));
                Assert.Equal(1, c.SelectedId);
            }
            // Countries, colors and manufacturers come sorted by title.
            lf.FillCountriesCombo(db, c, false, true, 0);
            // Only the second flag is true, so only the Id 0 entry is added. Sorting by title puts
            // 'الف' (id 2) before 'ب' (id 1).
            Assert.Equal(new long[] { 0, 2, 1 }, Ids(c));
            lf.FillColorsCombo(db, c, false, false, 1);
            Assert.Equal(new long[] { 2, 1 }, Ids(c));
            lf.FillManufacturesCombo(db, c, false, false, 1);
            Assert.Equal(new long[] { 2, 1 }, Ids(c));
        }

        [Fact]
        public void FixedListsHoldTheirEntries()
        {
            Combo c = new Combo();
            lf.FillYearCombo(c, false, 0);
            // The current year is the first four digits of the long date. The year combo selects
            // it when passed 0, and its last entry is 1300.
            int year = Convert.ToInt32(DateTimeManager.GetNowDateLong().ToString().Substring(0, 4));
            Assert.Equal(year, c.SelectedId);
            Assert.Equal(1300, c.ComboItems.Last().Id);
            // Twelve months plus the two entries that the two true flags add gives 14 items.
            lf.FillMonthCombo(c, true, true, (int)SalMah.Esfand);
            Assert.Equal(14, c.ComboItems.Count);
            Assert.Equal("اسفند", c.SelectedItemText);
            // The list holds 32 letters, and the value 16 selects the one shown.
            lf.FillPersianCharsCombo(c, 16);
            Assert.Equal(32, c.ComboItems.Count);
            Assert.Equal("س", c.SelectedItemText);
            // SelectedKey holds the enum member's name as text.
            lf.FillClientTypeCombo(c, true, (int)ClientTypes.Nadide);
            Assert.Equal("Nadide", c.SelectedKey);
            // The fourth flag changes the list: false yields three relations, and with true the
            // item at index 2 is OdarmZohoariVaNam.
            lf.FillClientRelationCombo(c, false, false, false, 0);
            Assert.Equal(3, c.ComboItems.Count);
            lf.FillClientRelationCombo(c, false, false, true, 0);
            Assert.Equal((long)ClientRelations.OdarmZohoariVaNam, c.ComboItems[2].Id);
            lf.FillStuffGradesCombo(c, 0);
            Assert.Equal(11, c.ComboItems.Count);
            lf.FillLogOperationCombo(c, true, 0);
            Assert.Equal(7, c.ComboItems.Count);
            lf.FillLogTableCombo(c, false, (int)LogTables.All);
            Assert.Equal(new[] { "All", "General", "Branch", "User", "Task" }, Titles(c));
            lf.FillLogSortCombo(c, false, (int)LogSorts.SortOnCheque);
            Assert.Equal("بر اساس برگه چک", c.SelectedItemText);
            lf.FillGenderCombo(c, (int)Genders.Zan);
            Assert.Equal("زن", c.SelectedItemText);
            // The first flag adds the all entry, and -1 selects it; that entry plus the other
            // items makes 8.
            lf.FillMinorTypeKarfarmaCombo(c, true, false, -1);
            Assert.Equal(8, c.ComboItems.Count);
            Assert.Equal(CommonsCF.strAllEntry, c.SelectedItemText);
        }

        [Fact]
        public void AccountCombosShowIdAndTitleAndFilterTheirRows()
        {
            Sql("CREATE TABLE AccountGroup (Id BIGINT PRIMARY KEY, Title VARCHAR(50)); INSERT INTO AccountGroup VALUES (1,'دارایی'), (2,'بدهی');" +
                "CREATE TABLE GeneralAccount (Id BIGINT PRIMARY KEY, Title VARCHAR(50), AccountGroupId BIGINT, ParentId BIGINT);" +
                "INSERT INTO GeneralAccount VALUES (10,'صندوق',1,0), (11,'بانک',1,0), (12,'وام',2,0), (13,'بانک ملی',1,11);" +
                "CREATE TABLE ACCOwnedTafsilsView (Id BIGINT PRIMARY KEY, Title VARCHAR(50), Type INT, Code VARCHAR(10));" +
                "INSERT INTO ACCOwnedTafsilsView VALUES (20,'علی',2,'B2'), (21,'رضا',5,''), (22,'حسن',7,'A1');");
            DBAccess db = DBAccess.GetDB(cnn);
            Combo c = new Combo();
            lf.FillAccountGroupCombo(db, c, false, false, 2);
            // Account titles take the form space, id, " - ", title.
            Assert.Equal(" 2 - بدهی", c.SelectedItemText);
            // Group 1 keeps ids 10, 11 and 13. Row 13 is listed even though its ParentId is 11, so
            // ParentId plays no part in this filter.
            lf.FillGeneralAccountCombo(db, c, 1, false, false, 0);
            Assert.Equal(new long[] { 10, 11, 13 }, Ids(c));
            // Only rows whose ParentId is 11 are listed, which leaves the single row 13.
            lf.FillMiddleAccountCombo(db, c, 11, false, false, 13);
            Assert.Equal(new[] { " 13 - بانک ملی" }, Titles(c));
            // Listed by Code; the code in parentheses only where there is one.
            lf.FillWithoutChildAccountCombo(db, c, new List<int> { 2, 5 }, false, false, 20);
            // Types 2 and 5 keep rows 20 and 21 and drop row 22 (type 7). Sorting by Code puts the
            // empty code of row 21 before 'B2'.
            Assert.Equal(new long[] { 21, 20 }, Ids(c));
            Assert.Equal("حساب بدون فرزند 20 - علی - (B2)", c.SelectedItemText);
            Assert.Equal("حساب بدون فرزند 21 - رضا", c.ComboItems[0].Title);
            // An empty type list applies no type filter, so all three rows come back.
            lf.FillWithoutChildAccountCombo(db, c, new List<int>(), false, false, 0);
            Assert.Equal(3, c.ComboItems.Count);
        }

        [Fact]
        public void ScaleCombosTakeEachUnitOfTheStuffOnceWithItsFactor()
        {
            // Units whose HesabdariTafsilId equals this type id belong to the type. Row 4 holds 99
            // and stays out of every list below.
            long h = CommonsCF.KMDMoshakhasTypes.TolKala.Id;
            // Units 1 and 2 carry TafsilId 9. Unit 1 names 2 as its second unit and 3 as its
            // third, which is how unit 3 (TafsilId 0) reaches stuff 9's list.
            Sql("CREATE TABLE KMDUnits (Id BIGINT PRIMARY KEY, Title VARCHAR(50), TafsilId BIGINT, HesabdariTafsilId BIGINT, SecondUnitId BIGINT, ThirdUnitId BIGINT," +
                " Efficiency DECIMAL(18,4), Number DECIMAL(18,4), Quantity DECIMAL(18,4));" +
                "INSERT INTO KMDUnits VALUES (1,'کارتن',9," + h + ",2,3,1,12.5,24), (2,'بسته',9," + h + ",3,0,2,4,0), (3,'عدد',0," + h + ",0,0,1,0,0), (4,'متر',9,99,0,0,1,0,0);");
            DBAccess db = DBAccess.GetDB(cnn);
            Combo c = new Combo();
            // The second flag adds the Id 0 entry, and the selection 3 shows that unit's title.
            lf.FillScaleCombo(db, c, 9, false, true, 3);
            Assert.Equal(new long[] { 0, 1, 2, 3 }, Ids(c));
            Assert.Equal("عدد", c.SelectedItemText);
            // With this overload each Key holds the unit's factor. Unit 1 has 1, unit 2 has 12.5
            // (row 1's Number) and unit 3 has 24 (row 1's Quantity). Commas are stripped before
            // parsing in case the key text carries group separators.
            lf.FillScaleCombo(db, c, 9);
            Assert.Equal(new long[] { 1, 2, 3 }, Ids(c));
            Assert.Equal(new[] { 1m, 12.5m, 24m }, c.ComboItems.Select(i => decimal.Parse(i.Key.Replace(",", ""))));
            Assert.Equal(1, c.SelectedId);
            // Only units whose own TafsilId is 9 are listed. Unit 2's key is 2, which is its
            // Efficiency.
            lf.FillMainScaleCombo(db, c, 9);
            Assert.Equal(new long[] { 1, 2 }, Ids(c));
            Assert.Equal(2m, decimal.Parse(c.ComboItems[1].Key));
            // Without a stuff every unit of the type is listed, each with the factor 1.
            lf.FillScaleCombo(db, c, 0);
            // Units 1, 2 and 3 are listed because their HesabdariTafsilId is h; unit 4 is still
            // left out.
            Assert.Equal(new long[] { 1, 2, 3 }, Ids(c));
            Assert.All(c.ComboItems, i => Assert.Equal(_.Msg_68, i.Key));
        }

        [Fact]
        public void ChequeNumbersLeaveOutUsedUnconfirmedAndExcluded()
        {
            // Book 1 covers 100 to 106. On book 1, cheque 102 has a nonzero TotallyCheckedBy and
            // 103 has 0. Cheque 101 is used only in book 2.
            Sql("CREATE TABLE ChequeBooks (Id BIGINT PRIMARY KEY, DownSerialNoTextField1 VARCHAR(20), UpSerialNoTextField1 VARCHAR(20));" +
                "INSERT INTO ChequeBooks VALUES (1,'100','106'), (2,'200','210');" +
                "CREATE TABLE Cheques (ChequeBookId BIGINT, ChequeNo BIGINT, TotallyCheckedBy BIGINT);" +
                "INSERT INTO Cheques VALUES (1,102,3), (1,103,0), (2,101,3);");
            DBAccess db = DBAccess.GetDB(cnn);
            Combo c = new Combo();
            // From the candidates, 99 lies below book 1's range, 102 is used, 103 is unconfirmed
            // and 104 is in the exclusion list. That leaves 101 and 105, and 105 is selected.
            lf.FillChequeBookSerialNosCombo(db, c, 1, new List<long> { 99, 101, 102, 103, 104, 105 }, new List<long> { 104 }, 105);
            Assert.Equal(new long[] { 101, 105 }, Ids(c));
            Assert.Equal(105, c.SelectedId);
            // No ChequeBooks row has Id 3, and the combo ends up empty.
            lf.FillChequeBookSerialNosCombo(db, c, 3, new List<long> { 101 }, new List<long>(), 101);
            Assert.Empty(c.ComboItems);
        }

        [Fact]
        public void UserRebateAndCurrencyCombos()
        {
            Sql("CREATE TABLE Users (Id BIGINT PRIMARY KEY, UserName VARCHAR(20), FirstName VARCHAR(20), LastName VARCHAR(20), MainUserId BIGINT);" +
                "INSERT INTO Users VALUES (1,'admin','مدیر','سیستم',0), (2,'ali','علی','رضایی',1), (3,'sara','سارا','احمدی',0);" +
                "CREATE TABLE POSRebats (Id BIGINT PRIMARY KEY, Title VARCHAR(20), Percent INT, OnlySystem TINYINT);" +
                "INSERT INTO POSRebats VALUES (1,'عید',10,0), (2,'کارمند',20,1), (3,'ویژه',5,1);" +
                "CREATE TABLE ACCScales (Id BIGINT PRIMARY KEY, Title VARCHAR(20)); INSERT INTO ACCScales VALUES (1,'ریال'), (2,'دلار');");
            DBAccess db = DBAccess.GetDB(cnn);
            Combo c = new Combo();
            // User titles take the form UserName, " : ", FirstName, space, LastName.
            lf.FillUsersCombo(db, c, true, 2);
            Assert.Equal("ali : علی رضایی", c.SelectedItemText);
            // A user without the system administrator role sees the main user and its sub-users only.
            lf.FillUserSubUsersCombo(db, c, 1, false, false, 2);
            // Main user 1 and user 2 (MainUserId 1) are listed and user 3 is left out. Here the
            // title reverses the name: space, UserName, " / ", LastName, space, FirstName.
            Assert.Equal(new long[] { 1, 2 }, Ids(c));
            Assert.Equal(" ali / رضایی علی", c.SelectedItemText);
            // The constructor makes a new user for every test, so the added role lasts only for
            // this test.
            CommonsCF.CurrentUser.Roles.Add(UserRoles.DS_SystemAdministrator);
            lf.FillUserSubUsersCombo(db, c, 1, false, false, 2);
            Assert.Equal(3, c.ComboItems.Count);
            // The first flag keeps only rows with OnlySystem 1, which are 2 and 3. The title shows
            // the percent and then the title.
            lf.FillRebatesCombo(db, c, true, false, false, 3);
            Assert.Equal(new long[] { 2, 3 }, Ids(c));
            Assert.Equal(" درصد : 5 / مشخصه : ویژه", c.SelectedItemText);
            // The Id 0 entry comes first, followed by the ACCScales rows, and 0 is selected.
            lf.FillAllCurrencyScaleCombo(db, c, false, true);
            Assert.Equal(new long[] { 0, 1, 2 }, Ids(c));
            Assert.Equal(0, c.SelectedId);
        }

        [Fact]
        public void SearchSettingsGiveSqlThatRuns()
        {
            Sql("CREATE TABLE Ostan (Id BIGINT PRIMARY KEY, Title VARCHAR(20)); INSERT INTO Ostan VALUES (1,'تهران'), (2,'فارس');" +
                "CREATE TABLE City (Id BIGINT PRIMARY KEY, Title VARCHAR(20), OstanId BIGINT); INSERT INTO City VALUES (1,'ری',1), (2,'شیراز',2), (3,'شمیران',1);" +
                "CREATE TABLE StuffGroups (Id BIGINT PRIMARY KEY, Title VARCHAR(20), MyType INT); INSERT INTO StuffGroups VALUES (1,'خدمات',2), (2,'کالا',1), (3,'هر دو',3);");
            DBAccess db = DBAccess.GetDB(cnn);
            // Builds each setting's SELECT with the given condition and runs it on MariaDB, so the
            // generated SQL must actually run.
            Func<SearchSettingClass, string, DataTable> run = (s, cond) =>
            {
                // Clears what the previous query left on the shared DBAccess before the next
                // SelectSql is set.
                db.ResetDB();
                db.SelectSql = s.GetSearchSql(cond, false, "");
                return db.LoadRecords();
            };
            // The Ostan condition and a typed search both follow the join.
            DataTable dt = run(lf.GetCitiesSearchSetting(1), "City.Title like '%ر%'");
            // Ostan 1 holds 'ری' and 'شمیران', and both contain 'ر'. 'شیراز' also contains 'ر' but
            // belongs to Ostan 2. Titles are sorted before comparing because row order is not
            // checked.
            Assert.Equal(new[] { "ری", "شمیران" }, dt.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()).OrderBy(t => t));
            // Ostan 0 applies no province filter, so all three cities come back.
            Assert.Equal(3, run(lf.GetCitiesSearchSetting(0), "").Rows.Count);
            Assert.Equal(2, run(lf.GetOstanSearchSetting(), "").Rows.Count);
            // The StuffGroups setting reads the StuffGroups table, and the title condition leaves
            // one row.
            Assert.Equal(1, run(lf.GetSimpleTableSearchSetting(SimpleTableTypes.StuffGroups), "Title like '%کالا%'").Rows.Count);
            Assert.Equal(3, run(lf.GetSimpleTableSearchSetting(SimpleTableTypes.StuffGroups), "").Rows.Count);
        }

        [Fact]
        public void UsageChecksFindReferences()
        {
            // Both KMDStuff rows point at group 4; no row points at group 5.
            Sql("CREATE TABLE KMDStuff (ID BIGINT PRIMARY KEY, Title VARCHAR(20), StuffGroupId BIGINT); INSERT INTO KMDStuff VALUES (1,'پیچ',4), (2,'مهره',4);" +
                "CREATE TABLE ACCDocumentsView (Id BIGINT, CreatedByUserId BIGINT, AcceptedByUserId BIGINT); INSERT INTO ACCDocumentsView VALUES (1,1,2), (2,1,1);" +
                "CREATE TABLE UserAccess (OwnerId BIGINT); INSERT INTO UserAccess VALUES (1), (1);" +
                "CREATE TABLE Usershistory (Userid BIGINT); INSERT INTO Usershistory VALUES (1), (1);" +
                "CREATE TABLE RepAdders (AdderId BIGINT); INSERT INTO RepAdders VALUES (1), (1);" +
                "CREATE TABLE RepRequests (RequesterId BIGINT); INSERT INTO RepRequests VALUES (1), (1);" +
                "CREATE TABLE KMDReceiptsHavale (CreatedByUserId BIGINT, TotallyCheckedBy BIGINT); INSERT INTO KMDReceiptsHavale VALUES (1,7), (1,1);");
            DBAccess db = DBAccess.GetDB(cnn);
            Assert.True(lf.IsSimpleTableUsed(db, SimpleTableTypes.StuffGroups, 4));
            Assert.False(lf.IsSimpleTableUsed(db, SimpleTableTypes.StuffGroups, 5));
            // User 2 appears only as AcceptedByUserId, and user 7 only as TotallyCheckedBy in
            // KMDReceiptsHavale; user 9 appears nowhere.
            Assert.True(lf.IsUserUsed(db, 2));
            Assert.True(lf.IsUserUsed(db, 7));
            Assert.False(lf.IsUserUsed(db, 9));
            db.DisConnect();
        }

        [Fact]
        public void FavoriteTextCheckListLoadsTheStuffOfTheCondition()
        {
            // Stuff 1 and 2 have ChildType 1 and stuff 3 has ChildType 2.
            Sql("CREATE TABLE KMDStuff (ID BIGINT PRIMARY KEY, Title VARCHAR(20)); INSERT INTO KMDStuff VALUES (1,'پیچ'), (2,'مهره'), (3,'واشر');" +
                "CREATE TABLE KMDStuffChildType (StuffId BIGINT, ChildType INT); INSERT INTO KMDStuffChildType VALUES (1,1), (2,1), (3,2);");
            RenvebexCheckList cl = new RenvebexCheckList();
            lf.FillFavoriteTextCheckList(DBAccess.GetDB(cnn), cl, "KMDStuffChildType.ChildType=1");
            // The condition leaves stuff 1 and 2, so the grid of the check list holds two rows.
            Assert.Equal(2, cl.dgv1.RowCount);
        }
    }
}
