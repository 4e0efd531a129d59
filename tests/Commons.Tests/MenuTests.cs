/*
 * Checks MenuManager's menu tree, favourites, shortcuts and rights on a database that the
 * constructor gets from TestDb.Create. xUnit builds a new MenuTests for each test, so each test
 * starts with fresh RegistrationInfo, mnushortcut and mnushortcut2 tables and current user 5. Sql
 * and Scalar open a short-lived connection per call to set up rows and read results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Commons.Tests
{
    /// <summary>MenuManager on MariaDB. No licence row exists, so only Tools and Help are licensed.</summary>
    public class MenuTests
    {
        string cnn;

        public MenuTests()
        {
            // The connection string, settings and current user are static on CommonsCF and are set
            // again here for each test.
            cnn = TestDb.Create("menu");
            CommonsCF.cnnString = cnn;
            CommonsCF.Setting = new CommonSettingClass();
            CommonsCF.CurrentUser = new UserClass() { ID = 5 };
            // RegistrationInfo gets two rows of software parts. mnushortcut has a unique key on
            // UserId and MenuKey, and mnushortcut2 copies its structure.
            Sql("CREATE TABLE RegistrationInfo (SoftwareParts TEXT);" +
                "INSERT INTO RegistrationInfo VALUES ('accounting,student,LMS,UTILITY'), ('exam');" +
                "CREATE TABLE mnushortcut (Id INT AUTO_INCREMENT PRIMARY KEY, UserId BIGINT, MenuKey VARCHAR(100), ByControl INT DEFAULT 0," +
                " ByAlt INT DEFAULT 0, ByShift INT DEFAULT 0, KeyCode VARCHAR(20) DEFAULT '', Sort INT DEFAULT 0, UNIQUE KEY (UserId, MenuKey));" +
                "CREATE TABLE mnushortcut2 LIKE mnushortcut;");
        }

        void Sql(string sql)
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

        [Fact]
        public void WithoutLicenceOnlyToolsAndHelpAreBuiltAndIndexed()
        {
            // Although RegistrationInfo lists accounting, ContainSoftwarePart gives false for it.
            Assert.False(MenuManager.ContainSoftwarePart("accounting"));
            List<MenuClass> menus = new MenuManager(null).GetAllMenus();
            Assert.Equal(new[] { "&Tools", "&Help" }, menus.Select(m => m.Caption));
            Assert.Equal(new[] { 1, 2 }, menus.Select(m => m.Index));
            // Second-level menus count up from 100 in steps of 10, again under each top menu.
            Assert.Equal(new[] { 100, 110, 120, 130, 140 }, menus[0].SubMenus.Select(m => m.Index));
            Assert.Equal(new[] { 100, 110, 120 }, menus[1].SubMenus.Select(m => m.Index));
        }

        [Fact]
        public void FavoritesFollowSortAndIncludeSharedRows()
        {
            // Rows for user 5 and for user 0 come back in Sort order, with the mnu prefix added to
            // the key. User 7's row and the key matching no menu are left out.
            Sql("INSERT INTO mnushortcut (UserId, MenuKey, Sort) VALUES (5,'BackupMailSend',2), (0,'OpenHelpFile',1), (7,'AboutPro',0), (5,'NoSuchMenu',3);");
            List<MenuClass> fav = new MenuManager(null).GetFavoriteMenus();
            Assert.Equal(new[] { "mnuOpenHelpFile", "mnuBackupMailSend" }, fav.Select(m => m.Key));
        }

        [Fact]
        public void FavoriteIsAddedOnceAndDeletedForTheCurrentUser()
        {
            MenuManager mm = new MenuManager(null);
            // Adding the same key twice leaves one row in the table.
            mm.AddToFavoriteMenu("SpamBlocker");
            mm.AddToFavoriteMenu("SpamBlocker");
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM mnushortcut")));
            Assert.Equal(new[] { "mnuSpamBlocker" }, mm.GetFavoriteMenus().Select(m => m.Key));
            // Keys are stored without the prefix; one given with it matches no menu.
            mm.AddToFavoriteMenu("mnuAboutPro");
            Assert.Single(mm.GetFavoriteMenus());
            // Deleting also takes the key without the prefix.
            mm.DeleteFromFavoriteMenu("SpamBlocker");
            Assert.Empty(mm.GetFavoriteMenus());
        }

        [Fact]
        public void ShortcutsAreWrittenUpdatedAndRemoved()
        {
            MenuManager mm = new MenuManager(null);
            DBAccess db = DBAccess.GetDB(cnn);
            // The second call replaces the shortcut in user 5's mnushortcut row, while
            // AssignShortcutToMenu2 writes its shortcut to mnushortcut2.
            mm.AssignShortcutToMenu(db, "AboutPro", 1, 0, 0, "F2");
            mm.AssignShortcutToMenu(db, "AboutPro", 0, 1, 1, "F3");
            mm.AssignShortcutToMenu2(db, "AboutPro", 1, 1, 0, "F4");
            Assert.Equal("0,1,1,F3", Scalar("SELECT CONCAT_WS(',',ByControl,ByAlt,ByShift,KeyCode) FROM mnushortcut WHERE UserId=5 AND MenuKey='AboutPro'"));
            Assert.Equal("F4", Scalar("SELECT KeyCode FROM mnushortcut2"));
            // A shortcut row also makes the menu appear among the favourites.
            Assert.Equal(new[] { "mnuAboutPro" }, mm.GetFavoriteMenus().Select(m => m.Key));
            // Removing clears the mnushortcut row only, and the mnushortcut2 row stays.
            mm.RemoveShortcutFromMenu(db, "AboutPro");
            db.DisConnect();
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM mnushortcut")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM mnushortcut2")));
        }

        [Fact]
        public void RightsGiveNoMenuWithoutLicensedItems()
        {
            // UserDetail gives user 5 two module keys, and assignedmenus gives Ledger rights to
            // users 5 and 9. Even so, the checks below expect no menus and no access.
            Sql("CREATE TABLE UserDetail (UserId BIGINT, ModuleType INT, Sr INT, ModuleKey VARCHAR(100));" +
                "INSERT INTO UserDetail VALUES (5,1,1,'BackupMailSend'), (5,1,2,'Ledger');" +
                "CREATE TABLE assignedmenus (UserId BIGINT, `Key` VARCHAR(100), `Modify` TINYINT(1), `Print` TINYINT(1), `Delete` TINYINT(1), Role VARCHAR(50));" +
                "INSERT INTO assignedmenus VALUES (5,'Ledger',1,0,0,'Clerk'), (9,'Ledger',0,0,0,'Admin');");
            MenuManager mm = new MenuManager(null);
            // Rights are granted on third-level items only; Tools and Help have none.
            Assert.Empty(mm.GetUserRoleMenusToCreate(5));
            // User 0 also gets no menus.
            Assert.Empty(mm.GetUserRoleMenusToCreate(0));
            Assert.False(mm.HasAccess(5, "BackupMailSend"));
            Assert.False(mm.HasAccess(5, "Ledger"));
        }

        [Fact]
        public void TopMenuAddsButtonAndSeparator()
        {
            using (ToolStrip ts = new ToolStrip())
            {
                MenuClass m = new MenuClass("mnuTools", "&Tools");
                // AddTopMenu adds the button then a separator. It names the button btn followed by
                // the menu key, uses the caption as its text, and sets no image for this menu.
                ToolStripButton btn = new MenuManager(null).AddTopMenu(ts, m);
                Assert.Equal(2, ts.Items.Count);
                Assert.Same(btn, ts.Items[0]);
                Assert.IsType<ToolStripSeparator>(ts.Items[1]);
                Assert.Equal("btnmnuTools", btn.Name);
                Assert.Equal("&Tools", btn.Text);
                Assert.Null(btn.Image);
            }
        }
    }
}
