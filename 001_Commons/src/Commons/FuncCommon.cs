/*
 * Writes audit rows to tblLogs and runs ad hoc queries against SQL Server. For each kind of event,
 * Logs loads the affected record through the shared DBAccess object and formats its columns into a
 * multi-line description. It hands both to AddEvent, which stamps the current user from
 * CommonsCF.CurrentUser, hashes all values and inserts the row. Logs also turns enum values into
 * titles. MsSqlServerAccess holds a connection string, which GetConnectionString can build, and
 * returns the first result table of a query run on a fresh connection per call.
 */
using System;
using System.Data;
using System.Management;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX.Export;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Commons
{
    /// <summary>
    /// Only static members do any work; the public constructor is empty, so there is no instance
    /// state to set up.
    /// </summary>
    public class Logs
    {
        public Logs()
        {
         
        }
        #region Log Operations
        /// <summary>
        /// Maps the six listed operations to fixed text. Any other value falls to
        /// operation.ToString(), which gives the member's name, or its digits if the number matches
        /// no member, so the result is never null.
        /// </summary>
        public static string GetLogOperationsTitle(LogOperations operation)
        {
            switch (operation)
            {
                case LogOperations.Insert:
                    return "درج سند";
                case LogOperations.Update:
                    return "ویرایش سند";
                case LogOperations.DeleteConfirm:
                    return "تائید سند";
                case LogOperations.Delete:
                    return "حذف سند";
                case LogOperations.DeleteReject:
                    return "عدم تائید سند";
                case LogOperations.Backup:
                    return "پشتیبان گیری از بانک اطلاعاتی";
                default:
                    return operation.ToString();
            }
        }
        #endregion Logs Tables
        #region Log Tables
        /// <summary>
        /// Follows the same pattern as GetLogOperationsTitle for five table values. Unlisted
        /// values, including those used by AddLoginEvent, AddUserEvent and AddStuffDocEvent, come
        /// back as their enum name.
        /// </summary>
        public static string GetLogTablesTitle(LogTables table)
        {
            switch (table)
            {
                case LogTables.تنخواه:
                    return "سند تنخواه";
                case LogTables.حسابداری:
                    return "سند حسابداری";
                case LogTables.مالکیت:
                    return "سند مالکیت";
                case LogTables.تفصیل:
                    return "تفصیل";
                case LogTables.بک_آپ:
                    return "بک آپ";
                default:
                    return table.ToString();
            }
        }
        #endregion Logs Tables
        private static bool CheckIndex(DBAccess db)
        {
            return true;
        }
        private static void CreateIndex(DBAccess db)
        {
        }
        /// <summary>
        /// Add login to logs
        /// </summary>
        /// <param name="db">db Access</param>
        /// <param name="UserId">users id to be logged</param>
        public static void AddLoginEvent(DBAccess db, long UserId)
        {
            // Logs a login under a fixed table code with Insert as the event, and the user id
            // doubles as EventNo. The title is constant, while the description is read from the
            // user's tblinfoUser row.
            int EventTable = (int)LogTables.ورود_کاربران;
            int Event = (int)LogOperations.Insert;
            long EventDate = DateTimeManager.GetNowDateLong();
            long EventTime = DateTimeManager.GetNowTime();
            string title = "ثبت ورود کاربر";
            if (!CheckIndex(db))
            {
                db.DisConnect();
                DialogResult msg = FarsiMSG.Show("جهت اتصال به بانک اطلاعاتی باید ابتدا سیستم مجددا راه اندازی شود");
                DialogResult dr = FarsiMSG.Show( "پس از راه اندازی مجدد سیستم لطفا تنظیمات الحاقیه بانک اطلاعاتی را فعال نمایید");
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                return;
            }
            else
            {
                db.ResetDB();
                db.TableName = "tblinfoUser";
                db.Condition = "UserId = " + UserId;
                DataTable tbl = db.LoadRecords();
                // Rows[0] expects UserId to exist in tblinfoUser; with no matching row it throws
                // IndexOutOfRangeException and nothing is logged. Each column then gets its own
                // description line after Environment.NewLine.
                DataRow dr = tbl.Rows[0];
                string description = "شماره کاربر: " + UserId;
                description += System.Environment.NewLine + "نام: " + dr["Firstname"].ToString();
                description += System.Environment.NewLine + "نام خانوادگی: " + dr["Lastname"].ToString();
                description += System.Environment.NewLine + "نام کاربری: " + dr["Username"].ToString();
                description += System.Environment.NewLine + "بخش: " + dr["Section"].ToString();
                description += System.Environment.NewLine + "سطح کاربر: " + dr["AccessLevelTitle"].ToString();
                AddEvent(db, EventTable, Event, EventDate, EventTime, UserId, title, description);
                CreateIndex(db);
            }
        }
        /// <summary>
        /// Add users events to logs
        /// </summary>
        /// <param name="db">db Access</param>
        /// <param name="op"> add, update, delete</param>
        /// <param name="UserId">users id to be logged</param>
       public static void AddUserEvent(DBAccess db, LogOperations op,long UserId)
       {
           // Unlike AddLoginEvent, the event code comes from op, so the same user row can be
           // logged as insert, update or delete. UserId here is the user being changed and becomes
           // EventNo, while AddEvent separately records the signed-in user.
           int EventTable = (int)LogTables.User;
           int Event =(int)op;
           long EventDate = DateTimeManager.GetNowDateLong();
           long EventTime = DateTimeManager.GetNowTime();
           string title = "";
            // Only Insert, Update and Delete get a title. Any other op, such as DeleteConfirm,
            // leaves it empty, and the row is still written.
            if(op == LogOperations.Insert)
                title = "ثبت کاربر";
            else if(op == LogOperations.Update)
                title = "تغییر کاربر";
            else if(op == LogOperations.Delete)
                title = "حذف کاربر";
            if (!CheckIndex(db))
            {
                db.DisConnect();
                FarsiMSG.Show("جهت اتصال به بانک اطلاعاتی باید ابتدا سیستم مجددا راه اندازی شود");
                FarsiMSG.Show("پس از راه اندازی مجدد سیستم لطفا تنظیمات الحاقیه بانک اطلاعاتی را فعال نمایید");
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                return;
            }
            else
            {
                db.ResetDB();
                db.TableName = "tblinfoUser";
                db.Condition ="UserId = " + UserId;
                DataTable tbl = db.LoadRecords();
                // For Delete, the user row must still be in tblinfoUser when this runs, since
                // Rows[0] throws when the query returns no row.
                DataRow dr = tbl.Rows[0];
                string description = "شماره کاربر: " + UserId;
                description += System.Environment.NewLine + "نام: " + dr["Firstname"].ToString();
                description += System.Environment.NewLine + "نام خانوادگی: " + dr["Lastname"].ToString();
                description += System.Environment.NewLine + "نام کاربری: " + dr["Username"].ToString();
                description += System.Environment.NewLine + "بخش: " + dr["Section"].ToString();
                description += System.Environment.NewLine + "سطح کاربر: " + dr["AccessLevelTitle"].ToString();
                AddEvent(db, EventTable, Event, EventDate, EventTime, UserId, title,description);
                CreateIndex(db);
            }
        }
        /// <summary>
        /// Add Acounting Doc events to logs
        /// </summary>
        /// <param name="db">db Access</param>
        /// <param name="op"> add, update, delete</param>
        /// <param name="DocId">Documents Id to be logged</param>
        public static void AddDocEvent(DBAccess db, LogOperations op,long DocId)
        {
            // Logs an accounting document from its TblAccDoc row, found by Doc_id. DocId becomes
            // EventNo, and the description lists the id followed by one labelled line per column.
            int EventTable = (int)LogTables.حسابداری;
            int Event = (int)op;
            long EventDate = DateTimeManager.GetNowDateLong();
            long EventTime = DateTimeManager.GetNowTime();
            string title = "";
            if (op == LogOperations.Insert)
                title = "درج سند حسابداری";
            else if (op == LogOperations.Update)
                title = "ویرایش سند حسابداری";
            else if (op == LogOperations.Delete)
                title = "حذف سند حسابداری";
            if (!CheckIndex(db))
            {
                db.DisConnect();
                FarsiMSG.Show("جهت اتصال به بانک اطلاعاتی باید ابتدا سیستم مجددا راه اندازی شود");
                FarsiMSG.Show("پس از راه اندازی مجدد سیستم لطفا تنظیمات الحاقیه بانک اطلاعاتی را فعال نمایید");
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                return;
            }
            else
            {
                db.ResetDB();
                db.TableName = "TblAccDoc";
                db.Condition = "Doc_id = " + DocId;
                DataTable tbl = db.LoadRecords();
                DataRow dr = tbl.Rows[0];

                // DocNo is appended after a space, so Update on document number 105 gives the
                // update title followed by " 105". With an op outside the three handled ones, the
                // title is just " 105", starting with the space.
                title += " " + dr["DocNo"].ToString();
                string description = "شماره سند: " + DocId;
                description += System.Environment.NewLine + "شماره سند حسابداری: "+ dr["AccDocNo"].ToString();
                description += System.Environment.NewLine + "شماره سند: "+ dr["DocNo"].ToString();
                description += System.Environment.NewLine + "تاریخ: "+ dr["DocDate"].ToString();
                description += System.Environment.NewLine + "دفتر روزنامه: "+ dr["RojNameSection_id"].ToString();
                description += System.Environment.NewLine + "کاربر درج کننده : "+ dr["InsertUser_id"].ToString();
                description += System.Environment.NewLine + "ش سند جعلی: "+ dr["FakeOtherDoc_id"].ToString();
                description += System.Environment.NewLine + "خرید دارایی: "+ dr["AssetRef_id"].ToString();
                description += System.Environment.NewLine + "واحد: "+ dr["Unit_id"].ToString();
                description += System.Environment.NewLine + "قرارداد: "+ dr["Contract_id"].ToString();
                description += System.Environment.NewLine + "پروژه: "+ dr["Project_id"].ToString();
                description += System.Environment.NewLine + "برسی سند: "+ dr["Structure_id"].ToString();
                description += System.Environment.NewLine + "طرح قطعی: "+ dr["OtherDoc_id"].ToString();
                description += System.Environment.NewLine + "شماره پایانی: "+ dr["ResidReg"].ToString();
                description += System.Environment.NewLine + "توضیحات: "+ dr["Description"].ToString();
                AddEvent(db, EventTable, Event, EventDate, EventTime, DocId, title, description);
                CreateIndex(db);
            }
        }
        /// <summary>
        /// Add stuff Doc events to logs
        /// </summary>
        /// <param name="db">db Access</param>
        /// <param name="op"> add, update, delete</param>
        /// <param name="StuffDocId">Documents Id to be logged</param>
        public static void AddStuffDocEvent(DBAccess db, LogOperations op, long StuffDocId)
        {
            // Follows the same flow as AddDocEvent, against tblStuffDoc keyed by StuffDoc_id, with
            // a longer list of columns in the description.
            int EventTable = (int)LogTables.انبار;
            int Event = (int)op;
            long EventDate = DateTimeManager.GetNowDateLong();
            long EventTime = DateTimeManager.GetNowTime();
            string title = "";
            if (op == LogOperations.Insert)
                title = "درج سند انبار";
            else if (op == LogOperations.Update)
                title = "ویرایش سند انبار";
            else if (op == LogOperations.Delete)
                title = "حذف سند انبار";
            if (!CheckIndex(db))
            {
                db.DisConnect();
                FarsiMSG.Show("جهت اتصال به بانک اطلاعاتی باید ابتدا سیستم مجددا راه اندازی شود");
                FarsiMSG.Show("پس از راه اندازی مجدد سیستم لطفا تنظیمات الحاقیه بانک اطلاعاتی را فعال نمایید");
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                return;
            }
            else
            {
                db.ResetDB();
                db.TableName = "tblStuffDoc";
                db.Condition = "StuffDoc_id = " + StuffDocId;
                DataTable tbl = db.LoadRecords();
                DataRow dr = tbl.Rows[0];

                title += " " + dr["DocNo"].ToString();
                string description = "شماره سند: " + StuffDocId;
                description += System.Environment.NewLine + "شماره سند: " + dr["DocNo"].ToString();
                description += System.Environment.NewLine + "شماره سند حسابداری: " + dr["AccDoc_id"].ToString();
                description += System.Environment.NewLine + "تاریخ: " + dr["DocDate"].ToString();
                description += System.Environment.NewLine + "دفتر روزنامه: " + dr["StuffDocSection_id"].ToString();
                description += System.Environment.NewLine + "کاربر درج کننده: " + dr["InsertUser_id"].ToString();
                description += System.Environment.NewLine + "پروژه: " + dr["StuffProject_id"].ToString();
                description += System.Environment.NewLine + "تفصیل اصلی: " + dr["RefTafsil"].ToString();
                description += System.Environment.NewLine + "تفصیل متقاضی: " + dr["ExecTafsil"].ToString();
                description += System.Environment.NewLine + "شماره ضمانت نامه: " + dr["FactorNo"].ToString();
                description += System.Environment.NewLine + "باقیمانده بدهی:  " + dr["ExitOrDoneDebt"].ToString();
                description += System.Environment.NewLine + "ارجاع برگشت حقوق دارایی: " + dr["ReturnRef"].ToString();
                description += System.Environment.NewLine + "باقیمانده بدهی برگشت: " + dr["ExitOrDoneDebtReturn"].ToString();
                description += System.Environment.NewLine + "تایید برگشت: " + dr["ConfirmReturnRef"].ToString();
                description += System.Environment.NewLine + "ش سند جعلی: " + dr["FakeOtherDoc_id"].ToString();
                description += System.Environment.NewLine + "خرید دارایی: " + dr["AssetRef_id"].ToString();
                description += System.Environment.NewLine + "شماره اختیار تعویض: " + dr["HaveReturn"].ToString();
                description += System.Environment.NewLine + "قرارداد: " + dr["Contract_id"].ToString();
                description += System.Environment.NewLine + "برسی سند" + dr["Structure_id"].ToString();
                string descrp1 = "";
                // descrp1 starts empty, so the description line is written even when the column
                // yields no text; a DBNull value also becomes an empty string through ToString.
                if (dr["Description"] != null)
                    descrp1 = dr["Description"].ToString();
                description += System.Environment.NewLine + "توضیحات" + descrp1;
                description += System.Environment.NewLine + "شماره پایانی: " + dr["ResidReg"].ToString();
                description += System.Environment.NewLine + "طرح قطعی: " + dr["OtherDoc_id"].ToString();
                description += System.Environment.NewLine + "شماره اموال شرکت: " + dr["StuffNo"].ToString();
                description += System.Environment.NewLine + "واحد: " + dr["Unit_id"].ToString();
                AddEvent(db, EventTable, Event, EventDate, EventTime, StuffDocId, title, description);
                CreateIndex(db);
            }
        }
        /// <summary>
        /// Add tafsil events to logs
        /// </summary>
        /// <param name="db">db Access</param>
        /// <param name="op"> add, update, delete</param>
        /// <param name="TafsilId">Tafsil Id to be logged</param>
        public static void AddTafsilEvent(DBAccess db, LogOperations op,long TafsilId)
        {
            // Logs a tafsil from its tblTafsil row. Unlike the document events, the title gets the
            // TafsilTitle text rather than a number, and the description holds only the id,
            // TafsilNo1 and TafsilTitle.
            int EventTable = (int)LogTables.تفصیل;
            int Event = (int)op;
            long EventDate = DateTimeManager.GetNowDateLong();
            long EventTime = DateTimeManager.GetNowTime();
            string title = "";
            if (op == LogOperations.Insert)
                title = "درج تفصیل";
            else if (op == LogOperations.Update)
                title = "ویرایش تفصیل";
            else if (op == LogOperations.Delete)
                title = "حذف تفصیل";
            if (!CheckIndex(db))
            {
                db.DisConnect();
                FarsiMSG.Show("جهت اتصال به بانک اطلاعاتی باید ابتدا سیستم مجددا راه اندازی شود");
                FarsiMSG.Show("پس از راه اندازی مجدد سیستم لطفا تنظیمات الحاقیه بانک اطلاعاتی را فعال نمایید");
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                return;
            }
            else
            {
                db.ResetDB();
                db.TableName = "tblTafsil";
                db.Condition = "Tafsil_id = " + TafsilId;
                DataTable tbl = db.LoadRecords();
                DataRow dr = tbl.Rows[0];
                string description = "شماره تفصیل: " + TafsilId;
                description += System.Environment.NewLine + "شماره تفکیک: " + dr["TafsilNo1"].ToString();
                description += System.Environment.NewLine + "عنوان تفصیل : " + dr["TafsilTitle"].ToString();
                title += " " + dr["TafsilTitle"].ToString();

                AddEvent(db, EventTable, Event, EventDate, EventTime, TafsilId, title, description);
                CreateIndex(db);
            }
        }
        /// <summary>
        /// Add backup Db events to logs
        /// </summary>
        /// <param name="db">db Access</param>
        /// <param name="op"> add, update</param>
        /// <param name="Filename">Backup file name to be logged</param>
        public static void AddBackupEvent(DBAccess db, LogOperations op, string Filename)
        {
            // Backup events read no table, so there is no lookup that can fail; the file name goes
            // into the title and EventNo is 0.
            int EventTable = (int)LogTables.بک_آپ;
            int Event = (int)op;
            long EventDate = DateTimeManager.GetNowDateLong();
            long EventTime = DateTimeManager.GetNowTime();
            string title = "";
            // Filename is appended with no separator, so the name follows the last letter of the
            // title directly. Insert and Update get different titles, and any other op leaves the
            // title empty.
            if (op == LogOperations.Insert)
                title = "ایجاد بک آپ" + Filename;
            else if (op == LogOperations.Update)
                title = "بازگردانی بک آپ" + Filename;
            if (!CheckIndex(db))
            {
                db.DisConnect();
                FarsiMSG.Show("جهت اتصال به بانک اطلاعاتی باید ابتدا سیستم مجددا راه اندازی شود");
                FarsiMSG.Show("پس از راه اندازی مجدد سیستم لطفا تنظیمات الحاقیه بانک اطلاعاتی را فعال نمایید");
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                return;
            }
            else
            {
                // The description repeats the title, so the hashed text holds the file name twice.
                string description = title;
                AddEvent(db, EventTable, Event, EventDate, EventTime, 0, title, description);
                CreateIndex(db);
            }
        }
        /// <summary>
        /// Shared by every Add*Event method, it stamps the row with the signed-in user from
        /// CommonsCF.CurrentUser, computes a hash over all stored values and inserts one row into
        /// tblLogs. CurrentUser must be set before any logging, the login event included, because
        /// its ID and names are read without a null check.
        /// </summary>
        private static void AddEvent(DBAccess db, int EventTable, int Event, long EventDate, long EventTime, long EventNo,
            string Title, string description)
        {
            long UserId = CommonsCF.CurrentUser.ID;
            string firstname = CommonsCF.CurrentUser.Firstname;
            string lastname = CommonsCF.CurrentUser.Lastname;


            // Values are joined with "####" in a fixed order: user id, first name, last name,
            // table, event, date, time, number, title and description. HashCode is therefore
            // computed over exactly the values stored in the row, and reordering them changes it.
            // For user 7 the string starts "7####" followed by the first name.
            string HashStr = UserId.ToString() + "####" + firstname + "####" + lastname + "####" + EventTable + "####" + Event
                + "####" + EventDate + "####" + EventTime + "####" + EventNo + "####" + Title;
            HashStr += "####" + description;
            string uniqName = Functions.Hash(HashStr);

            // db was just used by the calling method for its lookup, and ResetDB is called before
            // this insert's table and fields are set.
            db.ResetDB();
            db.SaveDangerousCharacters = false;
            db.TableName = "tblLogs";
            db.AddFieldValue("User_id", UserId);
            db.AddFieldValue("Firstname", firstname);
            db.AddFieldValue("Lastname", lastname);
            db.AddFieldValue("EventTable_id", EventTable);
            db.AddFieldValue("Event_id", Event);
            db.AddFieldValue("EventDate", EventDate);
            db.AddFieldValue("EventTime", EventTime);
            db.AddFieldValue("EventNo", EventNo);
            db.AddFieldValue("Title", Title);
            db.AddFieldValue("description", description);
            db.AddFieldValue("HashCode", uniqName);
            
            db.Insert();

        }
    }

   
    #region MSSQLServer Access
    /// <summary>
    /// A thin wrapper that keeps one connection string and runs each query on its own
    /// SqlConnection, independent of DBAccess.
    /// </summary>
    public class MsSqlServerAccess
    {
        /// <summary>
        /// Read by every GetData call; it is public, so it can be changed between calls.
        /// </summary>
        public string cnn="";
        public MsSqlServerAccess(string cnn)
        {
            this.cnn = cnn;
        }
        /// <summary>
        /// Returns the first table the query produces, or null when filling the DataSet throws, so
        /// the caller has to tell a null result from an empty table.
        /// </summary>
        public DataTable GetData(string sql)
        {
          System.Data.SqlClient.SqlConnection connection = new SqlConnection();
          connection.ConnectionString = cnn;
          // Open sits outside the try, so a bad connection string or an unreachable server throws
          // to the caller instead of returning null.
          connection.Open();
      
          System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, connection);
          // CommandTimeout is in seconds, so 1000 * 25 allows 25000 seconds, close to seven hours,
          // before the command is abandoned.
          cmd.CommandTimeout = 1000 * 25;
            SqlDataAdapter dataSetAdapter = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();

            try
            {
                int status = dataSetAdapter.Fill(ds);
            }
            catch
            {
                // The exception itself is discarded; only the connection is closed before null is
                // returned.
                connection.Close();
                return null;
            }
              dataSetAdapter.Dispose();
             cmd.Dispose();
            // A statement that returns no result set leaves ds with no tables, and Tables[0] then
            // throws IndexOutOfRangeException.
            DataTable tbl = ds.Tables[0];
            connection.Close();
            return tbl;
        }
        /// <summary>
        /// Chooses Windows authentication when user is empty and SQL authentication otherwise.
        /// Server "srv", database "acc" and user "" give "Data Source=srv;Initial
        /// Catalog=acc;Integrated Security=True;". User "u" with password "p" gives the same prefix
        /// followed by "Persist Security Info=True;User ID=u;Password=p;".
        /// </summary>
        public static string GetConnectionString(string server, string database, string user, string pass)
        {
            string ret = "Data Source=" + server + ";Initial Catalog=" + database + ";";
            // user must not be null: Equals is called on it, so a null user throws
            // NullReferenceException rather than selecting integrated security.
            if (user.Equals(""))
                ret += "Integrated Security=True;";
            else
                ret += "Persist Security Info=True;User ID=" + user + ";Password=" + pass + ";";

            return ret;

        }
    }
    #endregion
}
