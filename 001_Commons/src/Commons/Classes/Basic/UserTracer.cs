/*
 * Records an audit trace of a user record. SaveUserTrace reads the users row by id and packs its
 * fields into a detail string with GetUserDetail. It then hands that string to DataTracer.Save,
 * stamped with the current user's name and the current date and time. GetFieldName turns the keys
 * that GetUserDetail writes into display captions, and DataTracer.GetDetailTable uses it to show a
 * stored detail as name/value rows.
 */
using Commons;
using System.Data;

namespace Commons.Classes.Basic
{
    class UserTracer
    {
        public UserTracer()
        {
        }
        /// <summary>
        /// On MSSQL this returns true before any query runs, so the caller sees success though
        /// nothing is written. Otherwise a users row with ItemId must exist: with none, dt.Rows[0]
        /// throws before Save runs.
        /// </summary>
        public bool SaveUserTrace(long ItemId, DataTracer.DataTracerOperations op)
        {
            DataTracer trc = new DataTracer();
            DBAccess db = DBAccess.GetDB(trc.GetConnectionString());
            if (db.DatabaseType == DatabaseTypes.MSSQL)
                return true;
            db.KeepConnection = false;

            string sql = "select * from users where id = " + ItemId;
            db.ResetDB();
            db.SelectSql = sql;
            DataTable dt = db.LoadRecords();

            // ItemId and ItemNo both come from the row's id column, ItemNo through
            // Convert.ToInt32, so an id above Int32.MaxValue throws OverflowException; Comment
            // takes the name column.
            DataTracer.DataTracerClass item = new DataTracer.DataTracerClass
            {
                UserId = Commons.CommonsCF.CurrentUser.ID,
                Firstname = Commons.CommonsCF.CurrentUser.Firstname,
                Lastname = Commons.CommonsCF.CurrentUser.Lastname,
                IssueTime = DateTimeManager.GetNowTime(),
                IssueDate = DateTimeManager.GetNowDateLong(),
                Operation = op,
                TableId = DataTracer.DataTracerTables.User,
                ItemId = System.Convert.ToInt64(dt.Rows[0]["id"].ToString()),
                ItemNo = System.Convert.ToInt32(dt.Rows[0]["id"].ToString()),
                Comment = dt.Rows[0]["name"].ToString(),
                Detail = GetUserDetail(dt.Rows[0]),
            };

            bool ValRes = trc.Save(db, item);
            db.DisConnect();
            return ValRes;
        }
        /// <summary>
        /// For example, id 5 and name x start the text as userid SUB 5 MAIN nationalcode SUB x. The
        /// name column is stored under the key nationalcode. DataTracer.GetTextContent splits this
        /// back into a dictionary keyed by these names, and GetFieldName then captions those keys.
        /// </summary>
        public string GetUserDetail(DataRow row)
        {
            string text = "userid" + Functions.SUB_SEPERATOR + row["id"].ToString();
            text += Functions.MAIN_SEPERATOR + "nationalcode" + Functions.SUB_SEPERATOR + row["name"].ToString();
            text += Functions.MAIN_SEPERATOR + "enabled" + Functions.SUB_SEPERATOR + row["enabled"].ToString();
            text += Functions.MAIN_SEPERATOR + "firstname" + Functions.SUB_SEPERATOR + row["firstname"].ToString();
            text += Functions.MAIN_SEPERATOR + "lastname" + Functions.SUB_SEPERATOR + row["lastname"].ToString();
            text += Functions.MAIN_SEPERATOR + "person_position" + Functions.SUB_SEPERATOR + row["person_position"].ToString();
            text += Functions.MAIN_SEPERATOR + "access_level" + Functions.SUB_SEPERATOR + row["access_level"].ToString();
            text += Functions.MAIN_SEPERATOR + "mobile" + Functions.SUB_SEPERATOR + row["mobile"].ToString();
            text += Functions.MAIN_SEPERATOR + "email" + Functions.SUB_SEPERATOR + row["email"].ToString();
            text += Functions.MAIN_SEPERATOR + "auto_login" + Functions.SUB_SEPERATOR + row["auto_login"].ToString();

            return text;
        }
        /// <summary>
        /// A key not listed falls through and comes back unchanged, so it still appears in the
        /// detail table under its raw name.
        /// </summary>
        public string GetFieldName(string name)
        {
            switch (name)
            {
                case "userid": return "شماره کاربر";
                case "nationalcode": return "نام کاربر";
                case "enabled": return "فعال";
                case "firstname": return "نام";
                case "lastname": return "نام خانوادگی";
                case "person_position": return "سمت";
                case "access_level": return "سطح دسترسی";
                case "mobile": return "موبایل";
                case "email": return "ایمیل";
                case "auto_login": return "ورود خودکار";
            }
            return name;
        }
    }
}
