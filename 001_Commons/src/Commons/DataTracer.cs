/*
 * Keeps an audit trail of record changes in a MySQL database. A DataTracerClass (who, when, which
 * table and item, and a detail string) is saved to data_tracer, and its DataTracerRowClass
 * children go to data_tracer_rows, linked by the new id. Detail strings are name/value pairs
 * joined by the Functions separators: GetDetail builds them and GetTextContent parses them back
 * into dictionaries. CreateTrace dispatches to a per-table tracer, while SaveDocumentTrace,
 * AddRows, GetRowsTable and FillGrid are generic helpers that take the table, fields and row type
 * as arguments. Nothing is created or written when the connection is MSSQL.
 */
using Commons.Classes;
using Janus.Windows.GridEX;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Commons
{
    public class DataTracer
    {
        public static long DbVersion = 000;
        protected long CurrentBbVersion = 49;

        /// <summary>
        /// Holds the stored versions of a record: RowID, TableID (DataTracerTables), VersionNo and
        /// Detail, which DataTracerCF's Get_Row_*Detail read.
        /// </summary>
        public const string TableNameDataDetail = "data_detail";

        /// <summary>
        /// Null means no connection string is set; the other two members follow the kind DBAccess
        /// reports.
        /// </summary>
        public enum DataTracerDatabaseTypes
        {
            Null,
            MySql,
            MSSQL,
        }

        /// <summary>
        /// Null while no connection string is set; else the kind DBAccess.GetDatabaseType names.
        /// </summary>
        public DataTracerDatabaseTypes DatabaseType
        {
            get
            {
                string cnn = GetConnectionString();
                if (string.IsNullOrEmpty(cnn))
                    return DataTracerDatabaseTypes.Null;
                // Every database type other than MySql that DBAccess reports maps to MSSQL here,
                // not only MSSQL itself.
                return DBAccess.GetDatabaseType(cnn) == DatabaseTypes.MySql ? DataTracerDatabaseTypes.MySql : DataTracerDatabaseTypes.MSSQL;
            }
        }

        public DataTracer()
        {
        }

        /// <summary>
        /// CommonsCF.cnnString is read on each call, so a change to it takes effect on the next
        /// trace without making a new DataTracer.
        /// </summary>
        public string GetConnectionString()
        {
            string strConnection = CommonsCF.cnnString;

            return strConnection;
        }

        /// <summary>
        /// Each table is created only when ExistTable reports it missing, so repeated calls keep
        /// existing traces. The view is replaced on every MySQL run.
        /// </summary>
        public void CheckDatabase()
        {
            DatabaseUpdater updater = DatabaseUpdater.GetUpdater(GetConnectionString());
            DBAccess db = DBAccess.GetDB(GetConnectionString());
            if (db.DatabaseType == DatabaseTypes.MSSQL)
            {
                return;
            }


            db.KeepConnection = false;
            String sqlStr = "";
            // data_tracer_rows.data_tracer_id holds the data_tracer id that Save puts in @docId.
            // No foreign key is declared, so only Save's script ties the two tables.
            if (updater.ExistTable(db, "data_tracer_rows") == false)
            {
                sqlStr = @"CREATE TABLE `data_tracer_rows` (
	`id` INT NOT NULL AUTO_INCREMENT,
	`data_tracer_id` INT NOT NULL,
	`row_type` NVARCHAR(32) NOT NULL,
	`detail` NVARCHAR(1024) NOT NULL,
   PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COLLATE utf8_general_ci;
";
                db.ResetDB();
                int ValRes = db.RunSQL(sqlStr);
            }
            if (updater.ExistTable(db, "data_tracer") == false)
            {
                // The detail and comment columns hold up to 1024 characters, which bounds the
                // strings GetDetail and the tracers build.
                sqlStr = @"CREATE TABLE `data_tracer` (
	`id` INT NOT NULL AUTO_INCREMENT,
	`firstname` NVARCHAR(64) NOT NULL,
	`lastname` NVARCHAR(64) NOT NULL,
	`user_id` INT NOT NULL,
	`table_id` INT NOT NULL,
	`issue_date` BIGINT NOT NULL,
	`issue_time` BIGINT NOT NULL,
	`operation` INT NOT NULL,
	`item_id` BIGINT,
	`item_no` BIGINT,
	`comment` NVARCHAR(1024) NOT NULL,
	`detail` NVARCHAR(1024) NOT NULL,
   PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8 COLLATE utf8_general_ci;
";
                db.ResetDB();
                db.RunSQL(sqlStr);
            }

            // CREATE OR REPLACE rebuilds sdoc_pays_view each time it runs. It sums payment values
            // per tafsili title, doc_no, issue date and paying tafsili id, over stuff_documents
            // whose doctype is 3.
            sqlStr = @"CREATE or replace ALGORITHM = UNDEFINED DEFINER = `root`@`localhost` SQL SECURITY DEFINER VIEW `sdoc_pays_view` AS
select `tafsili`.`title` AS `title`,`sdoc`.`doc_no` AS `docno`,
sum(`sdocpay`.`value`) AS `pay_value`,`sdoc`.`issue_date` AS `issue_date`,sdocpay.tafsili_id as pay_tafsili_id from 
 ((`stuff_documents` `sdoc` join `stuff_document_payments` `sdocpay` on((`sdoc`.`id` = `sdocpay`.`stuff_document_id`))) 
left join `tafsili_all_view` `tafsili` on((`sdocpay`.`tafsili_id` = `tafsili`.`id`))) where (`sdoc`.`doctype` = 3) 
group by tafsili.title,docno,issue_date,sdocpay.tafsili_id;";
            db.ResetDB();
            db.RunSQL(sqlStr);
            db.DisConnect();
        }


        /// <summary>
        /// One trace entry as stored in a data_tracer row. Contents is Detail parsed into a
        /// dictionary, which Load fills. Rows holds the child entries that Save writes to
        /// data_tracer_rows.
        /// </summary>
        public class DataTracerClass
        {
            public long UserId;
            public string Firstname;
            public string Lastname;
            public DataTracerTables TableId;
            public long ItemId;
            public long ItemNo;
            public long IssueDate;
            public long IssueTime;
            public DataTracerOperations Operation;
            public string Comment;
            public string Detail;
            public Dictionary<string, string> Contents = new Dictionary<string, string>();
            public List<DataTracerRowClass> Rows = new List<DataTracerRowClass>();

            public DataTracerClass()
            {
            }
            /// <summary>
            /// A missing key gives an empty string, not an exception, so callers can ask for fields
            /// that a stored detail lacks.
            /// </summary>
            public string GetValue(string key)
            {
                if (Contents.ContainsKey(key))
                    return Contents[key];
                else
                    return "";
            }
            /// <summary>
            /// Reads the data_tracer row with that id through a connection of its own, then appends
            /// every data_tracer_rows row linked to it. Rows is appended to and never cleared, so
            /// each object should be loaded once.
            /// </summary>
            public void Load(long DocTracerId)
            {
                DataTracer trc = new DataTracer();
                DBAccess db = DBAccess.GetDB(trc.GetConnectionString());
                db.KeepConnection = false;
                var row = db.GetFirstRow2("select * from  data_tracer where id = " + DocTracerId);
                UserId = row.Long("user_id");
                Firstname = row.String("firstname");
                Lastname = row.String("lastname");
                TableId = (DataTracerTables)row.Int("table_id");
                ItemId = row.Long("item_id");
                ItemNo = row.Long("item_no");
                IssueDate = row.Long("issue_date");
                IssueTime = row.Long("issue_time");
                Operation = (DataTracerOperations)row.Int("operation");
                Comment = row.String("comment");
                Detail = row.String("detail");
                // Contents is rebuilt from Detail here; on an object built by hand it stays empty
                // unless filled directly, so GetValue returns empty strings.
                Contents = trc.GetTextContent(Detail);


                db.SelectSql = "select * from data_tracer_rows where data_tracer_id = " + DocTracerId;
                DataTable dt = db.LoadRecords();
                foreach (DataRow dr in dt.Rows)
                {
                    Rows.Add(new DataTracerRowClass
                    {
                        RowType = (DataTracerTableRowTypes)Convert.ToInt32(dr["row_type"].ToString()),
                        Detail = dr["detail"].ToString(),
                        Contents = trc.GetTextContent(dr["detail"].ToString()),
                    });
                }

                db.DisConnect();
            }
        }
        /// <summary>
        /// A child entry of a trace. Its Contents is filled from Detail only by
        /// DataTracerClass.Load; rows built by AddRows for saving leave it empty.
        /// </summary>
        public class DataTracerRowClass
        {
            public DataTracerTableRowTypes RowType;
            public string Detail;
            public Dictionary<string, string> Contents = new Dictionary<string, string>();

            public DataTracerRowClass()
            {
            }
            public string GetValue(string key)
            {
                if (Contents.ContainsKey(key))
                    return Contents[key];
                else
                    return "";
            }
        }
        /// <summary>
        /// Null becomes an empty string. Other values are escaped with MySqlHelper.EscapeString so
        /// they can sit inside the single-quoted literals that Save builds.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }
        public bool Save(DBAccess db, DataTracerClass item)
        {
            string sql = "insert into data_tracer set ";
            sql += "user_id = " + item.UserId.ToString();
            sql += ", firstname = '" + EscapeSql(item.Firstname) + "'";
            sql += ", lastname = '" + EscapeSql(item.Lastname) + "'";
            sql += ", table_id = " + ((int)item.TableId).ToString();
            sql += ", issue_date = " + item.IssueDate.ToString();
            sql += ", issue_time = " + item.IssueTime.ToString();
            sql += ", operation = " + ((int)item.Operation).ToString();
            sql += ", item_id = " + item.ItemId.ToString();
            sql += ", item_no = " + item.ItemNo.ToString();
            sql += ", comment = '" + EscapeSql(item.Comment) + "'";
            sql += ", detail = '" + EscapeSql(item.Detail) + "'";

            sql += ";";

            sql += db.GetLastIdentityInsertSql("@docId");

            foreach (var row in item.Rows)
            {
                sql += " insert into data_tracer_rows set ";
                sql += "data_tracer_id = @docId";
                sql += ", row_type = " + ((int)row.RowType).ToString();
                sql += ", detail = '" + EscapeSql(row.Detail) + "'";

                sql += ";";
            }

            int ValRes = db.RunSQL(sql);
            // Success is judged only by RunSQL returning a positive number.
            return ValRes > 0;
        }

        /// <summary>
        /// Splits text on MAIN_SEPERATOR into pairs, then splits each pair on SUB_SEPERATOR into
        /// name and value. For example, a SUB 1 MAIN b SUB 2 gives {a: 1, b: 2}. A repeated name
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, string> GetTextContent(string text)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            StringTokenizer st = new StringTokenizer(text, Functions.MAIN_SEPERATOR);
            while (st.hasNext())
            {
                StringTokenizer pair = new StringTokenizer(st.next(), Functions.SUB_SEPERATOR);
                string name = pair.next();
                string value = pair.next();
                dic.Add(name, value);
            }
            return dic;
        }

        /// <summary>
        /// Save stores these numbers in data_tracer.operation and Load casts them back, so
        /// renumbering would misread existing traces.
        /// </summary>
        public enum DataTracerOperations
        {
            New = 1,
            Edit = 2,
            Delete = 3,
        }
        /// <summary>
        /// The number is what table_id holds; Load casts it back, so existing traces depend on
        /// these values staying fixed.
        /// </summary>
        public enum DataTracerTables
        {
            Doc = 1,
            StuffDoc = 2,
            User = 3,
            Backup = 4,
            Tafsil = 5,
            Manifest = 6,
            Exrcode = 7,
            Ghodse = 8,
            Doreh = 9,
        }
        /// <summary>
        /// The number is what data_tracer_rows.row_type holds, and GetRowsTable filters on it after
        /// Load.
        /// </summary>
        public enum DataTracerTableRowTypes
        {
            DocRow = 1,
            StuffDocRow = 2,
            StuffDocExtraRow = 3,
            StuffDocPayment = 4,
            StuffDocReceive = 5,
            TableInfo = 6,
            Exrcode = 7,
            Ghodse = 8,
            Doreh = 9,
        }
        /// <summary>
        /// Only StuffDoc, Doc and User have a tracer here, and any other table is ignored without
        /// error. Each tracer's bool result is dropped, so callers cannot tell whether a trace was
        /// written.
        /// </summary>
        public static void CreateTrace(DataTracerTables table, DataTracerOperations op, long ItemId)
        {
            switch (table)
            {
                case DataTracerTables.StuffDoc:
                    Classes.Stuff.StuffDoccTracer trcSdoc = new Classes.Stuff.StuffDoccTracer();
                    bool resSdoc = trcSdoc.SaveStuffDocTrace(ItemId, op);
                    break;
                case DataTracerTables.Doc:
                    Classes.Acc.AccDocTracer trcDoc = new Classes.Acc.AccDocTracer();
                    bool resDoc = trcDoc.SaveDocTrace(ItemId, op);
                    break;
                case DataTracerTables.User:
                    Classes.Basic.UserTracer trcUser = new Classes.Basic.UserTracer();
                    bool resUser = trcUser.SaveUserTrace(ItemId, op);
                    break;
            }
        }
        /// <summary>
        /// Parses Detail and adds one name/value row per key, captioned by the tracer that matches
        /// the table. For any other table the name stays empty, but the value is still added.
        /// </summary>
        public DataTable GetDetailTable(DataTracerTables table, string Detail)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("value");

            Dictionary<string, string> dic = GetTextContent(Detail);
            Classes.Basic.UserTracer trcUser = new Classes.Basic.UserTracer();
            Classes.Acc.AccDocTracer trcDoc = new Classes.Acc.AccDocTracer();
            Classes.Stuff.StuffDoccTracer trcSdoc = new Classes.Stuff.StuffDoccTracer();
            foreach (string key in dic.Keys)
            {
                string name = "";
                switch (table)
                {
                    case DataTracerTables.StuffDoc: name = trcSdoc.GetFieldName(key); break;
                    case DataTracerTables.Doc: name = trcDoc.GetFieldName(key); break;
                    case DataTracerTables.User: name = trcUser.GetFieldName(key); break;
                }
                AddRow(dt, name, dic[key]);
            }
            return dt;
        }
        /// <summary>
        /// For StuffDoc and Doc, the table's tracer sets up the grid columns and then returns its
        /// rows table. For User the grid's columns are cleared and null returned, since
        /// SaveUserTrace adds no rows. Any other table returns null and leaves the grid untouched.
        /// </summary>
        public DataTable GetRowsTable(GridEX dgv, DataTracerTables table, long DataTracerId)
        {
            Classes.Stuff.StuffDoccTracer trcSdoc = new Classes.Stuff.StuffDoccTracer();
            Classes.Acc.AccDocTracer trcDoc = new Classes.Acc.AccDocTracer();
            Classes.Basic.UserTracer trcUser = new Classes.Basic.UserTracer();
            switch (table)
            {
                case DataTracerTables.StuffDoc:
                    trcSdoc.FillgvStuffDocRows(dgv);
                    return trcSdoc.GetStuffDocRowsTable(DataTracerId);
                case DataTracerTables.Doc:
                    trcDoc.FillgvDocRows(dgv);
                    return trcDoc.GetDocRowsTable(DataTracerId);
                case DataTracerTables.User:
                    dgv.RootTable.Columns.Clear();
                    return null;
            }
            return null;
        }
        /// <summary>
        /// Only StuffDoc has extra rows; every other table gives null and leaves the grid as it is.
        /// </summary>
        public DataTable GetExtraRowsTable(GridEX dgv, DataTracerTables table, long DataTracerId)
        {
            Classes.Stuff.StuffDoccTracer trcSdoc = new Classes.Stuff.StuffDoccTracer();
            Classes.Acc.AccDocTracer trcDoc = new Classes.Acc.AccDocTracer();
            Classes.Basic.UserTracer trcUser = new Classes.Basic.UserTracer();
            switch (table)
            {
                case DataTracerTables.StuffDoc:
                    trcSdoc.FillgvStuffDocExtraRows(dgv);
                    return trcSdoc.GetStuffDocExtraRowsTable(DataTracerId);
            }
            return null;
        }
        /// <summary>
        /// Only StuffDoc has payment rows; any other table returns null without touching the grid.
        /// </summary>
        public DataTable GetPaymentRowsTable(GridEX dgv, DataTracerTables table, long DataTracerId)
        {
            Classes.Stuff.StuffDoccTracer trcSdoc = new Classes.Stuff.StuffDoccTracer();
            Classes.Acc.AccDocTracer trcDoc = new Classes.Acc.AccDocTracer();
            Classes.Basic.UserTracer trcUser = new Classes.Basic.UserTracer();
            switch (table)
            {
                case DataTracerTables.StuffDoc:
                    trcSdoc.FillgvStuffDocPayment(dgv);
                    return trcSdoc.GetStuffDocPaymentTable(DataTracerId);
            }
            return null;
        }
        /// <summary>
        /// Only StuffDoc has receive rows; any other table returns null without touching the grid.
        /// </summary>
        public DataTable GetReceiveRowsTable(GridEX dgv, DataTracerTables table, long DataTracerId)
        {
            Classes.Stuff.StuffDoccTracer trcSdoc = new Classes.Stuff.StuffDoccTracer();
            Classes.Acc.AccDocTracer trcDoc = new Classes.Acc.AccDocTracer();
            Classes.Basic.UserTracer trcUser = new Classes.Basic.UserTracer();
            switch (table)
            {
                case DataTracerTables.StuffDoc:
                    trcSdoc.FillgvStuffDocReceive(dgv);
                    return trcSdoc.GetStuffDocReceiveTable(DataTracerId);
            }
            return null;
        }
        /// <summary>
        /// dt must already have name and value columns, as GetDetailTable creates them.
        /// </summary>
        public void AddRow(DataTable dt, string name, string value)
        {
            DataRow drw = dt.NewRow();
            drw["name"] = name;
            drw["value"] = value;
            dt.Rows.Add(drw);
        }

        // Shared by the stuff and accounting document tracers, which keep a fixed list of fields
        // per table.

        /// <summary>
        /// The named fields of row as name SUB value pairs joined by MAIN, as GetTextContent reads.
        /// </summary>
        public string GetDetail(DataRow row, string[] fields)
        {
            List<string> pairs = new List<string>();
            foreach (string field in fields)
                pairs.Add(field + Functions.SUB_SEPERATOR + row[field].ToString());
            return string.Join(Functions.MAIN_SEPERATOR, pairs);
        }

        /// <summary>
        /// Saves a trace of the row of table whose id is ItemId (its doc_no and description, and
        /// the named fields as detail) with the rows addRows adds. On MSSQL nothing is written, but
        /// true is returned, as UserTracer does.
        /// </summary>
        public bool SaveDocumentTrace(string table, DataTracerTables tableId, long ItemId, DataTracerOperations op, string[] fields, Action<DBAccess, DataTracerClass> addRows)
        {
            DBAccess db = DBAccess.GetDB(GetConnectionString());
            // This mirrors the MSSQL early return in UserTracer: callers get true though no trace
            // is written.
            if (db.DatabaseType == DatabaseTypes.MSSQL)
                return true;
            db.KeepConnection = false;

            db.ResetDB();
            // The row must exist and have doc_no and description columns. With no match,
            // dt.Rows[0] below throws before anything is saved.
            db.SelectSql = "select * from " + table + " where id = " + ItemId;
            DataTable dt = db.LoadRecords();

            DataTracerClass item = new DataTracerClass
            {
                UserId = CommonsCF.CurrentUser.ID,
                Firstname = CommonsCF.CurrentUser.Firstname,
                Lastname = CommonsCF.CurrentUser.Lastname,
                IssueTime = DateTimeManager.GetNowTime(),
                IssueDate = DateTimeManager.GetNowDateLong(),
                Operation = op,
                TableId = tableId,
                ItemId = ItemId,
                ItemNo = Convert.ToInt64(dt.Rows[0]["doc_no"].ToString()),
                Comment = dt.Rows[0]["description"].ToString(),
                Detail = GetDetail(dt.Rows[0], fields),
            };
            // addRows gets the same db and item, so it can query child tables and append to
            // item.Rows before Save writes the header and rows in one script. It may add nothing.
            addRows(db, item);

            bool ValRes = Save(db, item);
            db.DisConnect();
            return ValRes;
        }

        /// <summary>
        /// Adds one trace row of type for each row of table whose column key equals id.
        /// </summary>
        public void AddRows(DBAccess db, DataTracerClass item, string table, string key, long id, DataTracerTableRowTypes type, string[] fields)
        {
            db.ResetDB();
            // Rows are appended in id order, so the saved detail rows follow the source rows'
            // order.
            db.SelectSql = "select * from " + table + " where " + key + " = " + id + " order by id";
            foreach (DataRow dr in db.LoadRecords().Rows)
                item.Rows.Add(new DataTracerRowClass { RowType = type, Detail = GetDetail(dr, fields) });
        }

        /// <summary>
        /// The trace rows of one type, one column per field, in the order they were saved.
        /// </summary>
        public DataTable GetRowsTable(long DataTracerId, DataTracerTableRowTypes type, string[] fields)
        {
            // Columns.Add with only a name makes string columns. Each field becomes one column,
            // even though not every stored row may carry it.
            DataTable dt = new DataTable();
            foreach (string field in fields)
                dt.Columns.Add(field);
            DataTracerClass trace = new DataTracerClass();
            // Load reads the whole trace, header and every row type. Only rows of the asked type
            // are kept, and GetValue leaves a field empty when a row's detail lacks it.
            trace.Load(DataTracerId);
            foreach (DataTracerRowClass row in trace.Rows.Where(r => r.RowType == type))
            {
                DataRow drw = dt.NewRow();
                foreach (string field in fields)
                    drw[field] = row.GetValue(field);
                dt.Rows.Add(drw);
            }
            return dt;
        }

        /// <summary>
        /// Replaces the grid's columns by one column per field, captioned by caption.
        /// </summary>
        public void FillGrid(GridEX dgv, string[] fields, Func<string, string> caption)
        {
            // Clearing first drops any columns from an earlier trace. caption is called once per
            // field, and each column is built with width 80 and an empty last argument to
            // CreateColumn.
            dgv.RootTable.Columns.Clear();
            foreach (string field in fields)
                dgv.RootTable.Columns.Add(CommonsCF.CreateColumn(field, caption(field), 80, ""));
        }
    }
}
