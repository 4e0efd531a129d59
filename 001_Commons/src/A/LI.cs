/*
 * Builds lists of SQL statements that reshape tables and data. Each method takes a DBAccess, asks
 * ExistColumn or ExistTable about the live database to choose which statements to emit, and
 * returns them without running them. Most statements end with Commons.Util.CTR. O and XI also read
 * rows at once through xda (ResetDB, then SelectSql, then LoadRecords) and turn them into batched
 * multi-row INSERTs into mosadmin_FinanceInfo, showing progress in a PGS window they close
 * afterwards. The existence checks see the schema as it is when the list is built, not as it will
 * be after earlier statements in the list run. AB looks up a column's type through the catalogue
 * returned by Catalogue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Commons;

namespace A
{
    sealed partial class LI : Commons.Classes.DatabaseUpdater
    {
        /// <summary>
        /// Emits statements for mosadmin_invoice, each group guarded by ExistColumn, so a missing
        /// column drops only its own statements and the result can be empty. Price columns are
        /// retyped to double and then negated, quantity columns are only retyped, and date columns
        /// are retyped to date. Negation is not idempotent: applying the list twice gives -(-x) =
        /// x, because the guard only checks that the column exists.
        /// </summary>
        public List<string> O(DBAccess xda)
        {
            string tableName = "mosadmin_invoice";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";
            field = "LaborQty";
            // ExistColumn runs against the database now, while the list is built, not when the
            // statements execute.
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "FishingPrice";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
                // The UPDATE is added after the MODIFY, so the negation runs on the column once it
                // is double.
                sqlTx = "UPDATE " + tableName + " SET " + field + " = -(" + field + ");";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "FishingQty";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "OtherPrice";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
                sqlTx = "UPDATE " + tableName + " SET " + field + " = -(" + field + ");";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "OtherQty";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "FuelQty";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "FuelPrice";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
                sqlTx = "UPDATE " + tableName + " SET " + field + " = -(" + field + ");";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "LaborPrice";
            if (ExistColumn(xda, tableName, field) == true)
            {
                // LaborPrice is negated but, unlike the other price columns, not retyped here.
                sqlTx = "UPDATE " + tableName + " SET " + field + " = -(" + field + ");";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "InvoiceDate";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " date;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "DocDate";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + field + " date;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "InvoiceProcess";
            if (ExistColumn(xda, tableName, field) == true)
            {
                // The insert of the fixed row is wrapped in whatever xda returns before and after
                // for mosadmin_FinanceInfo. The @[User] and @[Day] markers are left in the text
                // unreplaced, and unlike most entries this statement gets no CTR suffix.
                sqlTx = xda.GetIdentityInsertBefor("mosadmin_FinanceInfo")
                + "INSERT INTO mosadmin_FinanceInfo VALUES (99612,'@[User]',@[Day],'00:00:00');"
                + xda.GetIdentityInsertAfter("mosadmin_FinanceInfo");
                sql.Add(sqlTx);

                // InvoiceProcess is negated like the price columns. This only adds the statement
                // to the list.
                sqlTx = "UPDATE " + tableName + " SET " + field + " = " + " -(" + field + ");";
                sql.Add(sqlTx + Commons.Util.CTR);

                // ResetDB comes before SelectSql is set and LoadRecords runs, and the read happens
                // immediately. It therefore sees InvoiceProcess before the negation queued above
                // has run.
                xda.ResetDB();
                xda.SelectSql =
@"
SELECT InvoiceProcess
FROM mosadmin_invoice
WHERE InvoiceProcess <> 0 AND InvoiceProcess IS NOT NULL AND InvoiceProcess NOT IN (1,2,3)
";
                // Only values other than NULL, 0, 1, 2 and 3 are loaded. If no rows match, the
                // loop below does not run and no batch insert is emitted.
                DataTable dt = xda.LoadRecords();
                // Progress runs from 0 to the row count. The window is opened and closed even when
                // there are no rows.
                PGS pgs = Commons.PGS.ShowPgs("جدول مدارک فاکتور");
                pgs.MaxValue = dt.Rows.Count;
                // The outer loop has no increment, because the inner loop advances i.
                for (int i = 0; i < dt.Rows.Count;)
                {
                    string ids = "";
                    int fetchCount = 0;
                    // Collects up to 50 values per batch. For example, 120 rows give batches of
                    // 50, 50 and 20.
                    for (; i < dt.Rows.Count; i++)
                    {
                        // Each value is prefixed with a comma, so ids starts with a separator that
                        // Substring(1) removes below.
                        ids += "," + dt.Rows[i]["InvoiceProcess"].ToString();
                        fetchCount++;
                        // i++ comes before break because break skips the for increment. Without it
                        // the 50th row would be repeated. Batch one covers rows 0 to 49 and leaves
                        // i at 50.
                        if (fetchCount >= 50)
                        {
                            i++;
                            break;
                        }
                    }
                    string inserSql = "INSERT INTO mosadmin_FinanceInfo VALUES ";
                    // The timestamp is taken once per batch, so different batches can carry
                    // different times.
                    string dt_Now = Commons.Classes.DT.Now;
                    // Replace turns each separator into the end of one tuple and the start of the
                    // next. For example, ids ",7,9" becomes "7,9", which gives
                    // (7,VALUES_NOT_CHANGED,'now',
                    // VALUES_NOT_CHANGED),(9,VALUES_NOT_CHANGED,'now', VALUES_NOT_CHANGED); with
                    // one four-value tuple per loaded value.
                    sqlTx = inserSql + "(" + ids.Substring(1).Replace(",", ",VALUES_NOT_CHANGED,'" + dt_Now + "', VALUES_NOT_CHANGED),(") + ",VALUES_NOT_CHANGED,'" + dt_Now + "', VALUES_NOT_CHANGED);";
                    // Batch inserts are added without the CTR suffix.
                    sql.Add(sqlTx);
                    // CalcPercent gets the total and the index of the next unread row, so after
                    // the last batch it gets the full count.
                    pgs.SetValue(pgs.CalcPercent(dt.Rows.Count, i));
                }
                pgs.Close();
            }
            return sql;
        }
        /// <summary>
        /// Drops mosadmin_InvoiceMaterial if it exists; otherwise returns an empty list.
        /// </summary>
        public List<string> Z(DBAccess xda)
        {
            string tableName = "mosadmin_InvoiceMaterial";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";

            if (ExistTable(xda, tableName) == true)
            {
                sqlTx = "DROP TABLE " + tableName + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }

            return sql;
        }
        /// <summary>
        /// Same pattern as Z for mosadmin_InvoicBreakDown: one DROP if the table exists, an empty
        /// list otherwise.
        /// </summary>
        public List<string> N(DBAccess xda)
        {
            string tableName = "mosadmin_InvoicBreakDown";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";

            if (ExistTable(xda, tableName) == true)
            {
                sqlTx = "DROP TABLE " + tableName + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }

            return sql;
        }
        /// <summary>
        /// Adds the DocDate retype for prodinout with no ExistTable or ExistColumn check, so the
        /// result always holds exactly one statement.
        /// </summary>
        public List<string> F(DBAccess xda)
        {
            string tableName = "prodinout";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";
            sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN DocDate date;";
            sql.Add(sqlTx + Commons.Util.CTR);

            return sql;
        }
        /// <summary>
        /// Drops mosadmin_InvoiceCost if it exists, like Z and N.
        /// </summary>
        public List<string> S(DBAccess xda)
        {
            string tableName = "mosadmin_InvoiceCost";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";
            if (ExistTable(xda, tableName) == true)
            {
                sqlTx = "DROP TABLE " + tableName + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }

            return sql;
        }
        /// <summary>
        /// Uses CHANGE COLUMN to rename EmpSubUnheal to EmpItem1 and OffSubUnheal to OffItem1, both
        /// as double, when they exist. The CreateDate retype is added unconditionally.
        /// </summary>
        public List<string> A(DBAccess xda)
        {
            string tableName = "payrollvoucher";
            List<string> sql = new List<string>();
            string field = "EmpSubUnheal";
            string sqlTx = "";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " CHANGE COLUMN " + field + " " + "EmpItem1" + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "OffSubUnheal";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " CHANGE COLUMN " + field + " " + "OffItem1" + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + "CreateDate" + " date;";
            sql.Add(sqlTx + Commons.Util.CTR);

            return sql;
        }
        /// <summary>
        /// Renames In1 to EmpItem1 as double and then retypes EmpItem1 to double again, only when
        /// In1 exists. The Employer retype is added in every case.
        /// </summary>
        public List<string> Q(DBAccess xda)
        {
            string tableName = "payroall";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";

            field = "In1";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " CHANGE COLUMN " + field + " " + "EmpItem1" + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
                sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + "EmpItem1" + " double;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            sqlTx = "ALTER TABLE" + " \t" + tableName + " MODIFY COLUMN " + "Employer" + " double;";
            sql.Add(sqlTx + Commons.Util.CTR);

            return sql;
        }
        /// <summary>
        /// Reshapes repo_agentindebt. It drops obsolete columns, adds new ones with fill values,
        /// moves separate contact columns into the ContactInfo JSON, and then queues FinanceInfo
        /// rows built from IDSeen values.
        /// </summary>
        public List<string> XI(DBAccess xda)
        {
            string tableName = "repo_agentindebt";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";

            field = "ReportName";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "AgentName";
            // AgentName is filled from AgentDescription in the same branch. This has to come
            // before the AgentDescription drop further down the list, or there would be no source
            // left to copy from.
            if (ExistColumn(xda, tableName, field) == false)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " text" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
                sqlTx = "UPDATE " + tableName + " SET " + "AgentName" + " = AgentDescription" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            if (ExistColumn(xda, tableName, "DetailName") == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + "DetailName" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "AgentDescription";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
                
                // Adds whatever DB.GetDataTypeString returns for AgentRef with an expression that,
                // in SQL, strips spaces from the value. It is emitted only in the branch where
                // AgentDescription exists.
                sqlTx = Commons.Classes.DB.GetDataTypeString(tableName, "AgentRef", "@[Column] = REPLACE(@[Column],' ','')");
                sql.Add(sqlTx + Commons.Util.CTR);

                // Rows with IsSystem = 1 get Active = 2; all other rows keep their Active value.
                sqlTx = "UPDATE " + tableName + " SET " + "Active" + " = CASE IsSystem WHEN 1 THEN 2 ELSE Active END" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "BankCode";
            if (ExistColumn(xda, tableName, field) == false)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " text" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);

                // Existing rows get '' in the new BankCode column instead of being left NULL.
                sqlTx = "UPDATE " + tableName + " SET " + "BankCode" + " = ''" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            // ContactInfo becomes json unconditionally, before the UPDATE that writes JSON into
            // it.
            sqlTx = "ALTER TABLE" + " " + tableName + " MODIFY COLUMN " + "ContactInfo" + " json" + ";";
            sql.Add(sqlTx + Commons.Util.CTR);
            // A NULL ContactInfo becomes '{}'. Otherwise JSON_REPLACE writes the @@-named values
            // into the listed paths. In MySQL, JSON_REPLACE only overwrites keys that already
            // exist and ignores paths that are absent.
            sqlTx = "UPDATE " + tableName + " SET " + "ContactInfo" + " = " + "IF(ContactInfo IS NULL, '{}'," 
                + "JSON_REPLACE(ContactInfo, '$.MobileMain', @@MobileMain, '$.MobileSub', @@MobileSub, '$.Fax', @@Fax, '$.Tel1', @@Tel1, '$.Tel2', @@Tel2, '$.Address', @@Address, '$.ReceiverName', @@ReceiverName))" 
                + ";";
            sql.Add(sqlTx + Commons.Util.CTR);
            // The @@-named columns are dropped unconditionally and only after the UPDATE above has
            // read them. Putting these drops earlier would lose their contents.
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@MobileMain ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@MobileSub ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@Fax ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@Tel1 ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@Tel2 ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@Address ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN @@ReceiverName ;";
            sql.Add(sqlTx + Commons.Util.CTR);
            field = "Tasvieh";
            if (ExistColumn(xda, tableName, field) == false)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " text" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);

                // The new Tasvieh column is filled with ''.
                sqlTx = "UPDATE " + tableName + " SET " + "Tasvieh" + " = ''" + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "Sel";
            if (ExistColumn(xda, tableName, field) == true)
            {
                // For Sel, only the table and column are passed to GetDataTypeString, with no
                // expression.
                sqlTx = Commons.Classes.DB.GetDataTypeString(tableName, field);
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "TagsInfo";
            if (ExistColumn(xda, tableName, field) == false)
            {
                // TagsInfo is added with no fill UPDATE, unlike BankCode and Tasvieh.
                sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " json;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "AddTime";
            if (ExistColumn(xda, tableName, field) == true)
            {
                // AddTime, CheckTime and ModalTime are each dropped only if present.
                sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "CheckTime";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "ModalTime";
            if (ExistColumn(xda, tableName, field) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "FinanceInfoIDSeen";
            if (ExistColumn(xda, tableName, field) == false)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " json;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            field = "UpdateSeen";
            if (ExistColumn(xda, tableName, field) == false)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " json;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            // The IDSeen rows are read now, before any queued statement runs.
            xda.ResetDB();
            xda.SelectSql = 
@" 
SELECT IDSeen
FROM repo_agentindebt
WHERE IDSeen IS NOT NULL
";
            DataTable dt = xda.LoadRecords();
            PGS pgs = Commons.PGS.ShowPgs("جدول بدهکاران");
            pgs.MaxValue = dt.Rows.Count;
            // Uses the same 50-per-batch loop as O, but targets the named columns ID, AddUser and
            // AddTime, with ID taken from IDSeen.
            for (int i = 0; i < dt.Rows.Count; )
            {
                string ids = "";
                int fetchCount = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    ids += "," + dt.Rows[i]["IDSeen"].ToString();
                    fetchCount++;
                    if (fetchCount >= 50)
                    {
                        i++;
                        break;
                    }
                }
                string insertSql = "INSERT INTO mosadmin_FinanceInfo(ID,AddUser,AddTime) VALUES ";
                string dt_Now = Commons.Classes.DT.Now;
                // For example, ids ",4,8" becomes
                // (4,VALUES_NOT_CHANGED,'now'),(8,VALUES_NOT_CHANGED,'now'); which is three values
                // per tuple.
                sqlTx = insertSql + "(" + ids.Substring(1).Replace(",", ",VALUES_NOT_CHANGED,'" + dt_Now + "'),(") + ",VALUES_NOT_CHANGED,'"+dt_Now+ "');";
                sql.Add(sqlTx);
                pgs.SetValue(pgs.CalcPercent(dt.Rows.Count, i));
            }
            pgs.Close();

            return sql;
        }
        /// <summary>
        /// When repo_agentactoinit is missing, only the single ALTER statement built with
        /// new_repo_agentactoinit is emitted. Otherwise columns are added, filled, renamed and
        /// dropped on the existing table.
        /// </summary>
        public List<string> II(DBAccess xda)
        {
            string tableName = "repo_agentactoinit";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";

            if (ExistTable(xda, tableName) == false)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " new_repo_agentactoinit;";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            else
            {
                field = "Typ";
                if (ExistColumn(xda, tableName, field) == false)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " int;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                    sqlTx = "UPDATE " + tableName + " SET " + "Typ" + " = 0";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "AgentRef";
                if (ExistColumn(xda, tableName, field) == false)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " int;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                    // AgentRef comes from ItemCode with the text 'GroupID' replaced by
                    // BaseValues.GroupAgentNumber, which is concatenated into the SQL unquoted.
                    sqlTx = "UPDATE " + tableName + " SET "
                        + "AgentRef" + " = REPLACE(ItemCode, 'GroupID', "+ Commons.BaseValues.GroupAgentNumber + ")";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "DocDate";
                if (ExistColumn(xda, tableName, field) == false)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " date;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                    // DocDate is copied from SetTime before SetTime's drop, which comes later in
                    // the list.
                    sqlTx = "UPDATE " + tableName + " SET " + field + "= SetTime;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "DB";
                if (ExistColumn(xda, tableName, field) == false)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " int;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                    sqlTx = "UPDATE " + tableName + " SET " + field + "=0;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "Cred";
                if (ExistColumn(xda, tableName, field) == false)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " int;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                    // Cred is copied from Balance, which has to stay ahead of the Balance drop
                    // below.
                    sqlTx = "UPDATE " + tableName + " SET " + field + "=Balance;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "RowID";
                if (ExistColumn(xda, tableName, field) == true)
                {
                    // RowID becomes an AUTO_INCREMENT ID and gets its primary key in the same
                    // statement. MySQL requires an auto-increment column to be a key, so these two
                    // clauses belong together.
                    sqlTx = "ALTER TABLE" + " " + tableName + " CHANGE COLUMN " + field 
                        + " ID int NOT NULL AUTO_INCREMENT,ADD PRIMARY KEY (ID);";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "ItmCode";
                if (ExistColumn(xda, tableName, field) == true)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "Balance";
                if (ExistColumn(xda, tableName, field) == true)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "SetTime";
                if (ExistColumn(xda, tableName, field) == true)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " DROP COLUMN " + field + ";";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "Remainder";
                if (ExistColumn(xda, tableName, field) == true)
                {
                    // Remainder is renamed to Remainder2 as int.
                    sqlTx = "ALTER TABLE" + " " + tableName + " CHANGE COLUMN " + field + " " + "Remainder2" + " int ;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
                field = "Tasvieh";
                if (ExistColumn(xda, tableName, field) == false)
                {
                    sqlTx = "ALTER TABLE" + " " + tableName + " ADD COLUMN " + field + " text;";
                    sql.Add(sqlTx + Commons.Util.CTR);
                    // Here the new Tasvieh column is filled with '-', whereas XI fills it with ''.
                    sqlTx = "UPDATE " + tableName + " SET " + field + "='-';";
                    sql.Add(sqlTx + Commons.Util.CTR);
                }
            }

            return sql;
        }
        /// <summary>
        /// For mosadmin_bank, renames AcctCode to AcctRef as text, retypes it, and strips a fixed
        /// text from every AcctRef value. These steps check only that the table exists, not that
        /// AcctCode does.
        /// </summary>
        public List<string> EI(DBAccess xda)
        {
            string tableName = "mosadmin_bank";
            List<string> sql = new List<string>();
            string field = "";
            string sqlTx = "";
            if (ExistTable(xda, tableName) == true)
            {
                sqlTx = "ALTER TABLE" + " " + tableName + " CHANGE COLUMN " + "AcctCode" + " " + "AcctRef" + " text;";
                sql.Add(sqlTx + Commons.Util.CTR);

                sqlTx = "ALTER TABLE" + " \t" + tableName + " MODIFY COLUMN " + "AcctRef" + " text;";
                sql.Add(sqlTx + Commons.Util.CTR);

                sqlTx = "UPDATE " + "mosadmin_bank" + " SET AcctRef = REPLACE(AcctRef,'گروه بانکها','')";
                sql.Add(sqlTx + Commons.Util.CTR);
            }
            return sql;
        }

        /// <summary>
        /// The column's type, lowercased, or "" when it is missing (MSSQL.GetFieldType).
        /// </summary>
        public string AB(DBAccess db, string table, string col)
        {
            // The table name is passed by ref, so Catalogue may change it before GetFieldType uses
            // it.
            Commons.Classes.MSSQL catalogue = Catalogue(db, ref table);
            return catalogue.GetFieldType(db, table, col);
        }
    }
}
