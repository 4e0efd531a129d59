/*
 * Provides an abstract base for database access that keeps a table name, selected fields,
 * condition and select SQL per instance, caches the last loaded DataTable, and serves single
 * values from its first row or column lists from all its rows. GetDB reads the connection string
 * to choose a MySQL or SQL Server subclass, and subclasses supply connecting, loading, inserting
 * and running SQL through the abstract members. Setting TableName, Condition, OrderBy,
 * SelectedFields or SelectSql clears the cached table, so the next GetValue or GetValuesArray call
 * reloads through LoadRecords. Static helpers build dialect-specific SQL fragments for identity
 * inserts, variables, concatenation and row limits. Time-limited connection tests run on a
 * background task while the UI thread keeps pumping messages.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBAccessMySql = Commons.MySQLAccess;
using DBAccessSQLServer = Commons.T;




namespace Commons
{
    #region DBAccess
    //Databse Access class to any SQL Server

    public abstract partial class DBAccess
    {

        public SqlConnection Connection;

        /// <summary>
        /// Static, so this flag and the timestamp below are shared by every DBAccess instance in
        /// the process rather than kept per connection.
        /// </summary>
        public static bool NotConnectedMsgShown = false;
        public static long LastNotConnectedCheckTime = 0;

        /// <summary>
        /// When true, CheckDatabaseTypeCommands rewrites the bracketed tokens [9], [10] and [13] to
        /// [8] after its dialect rewrites.
        /// </summary>
        public bool ReplaceNewLineChars = false;

        // The connection and command objects to be
        // used by all methods.
        protected DatabaseTypes _DatabaseType = DatabaseTypes.SqlServer;

        /// <summary>
        /// Cache of the last loaded result. GetValue and GetValuesArray call LoadRecords only while
        /// it is null, and each query-shaping setter sets it back to null through ResetTable.
        /// </summary>
        protected DataTable table = null;

        public bool KeepConnection = false;
        public bool SaveDangerousCharacters = false; //when saving into database
        public bool RunQueryWithTransaction = false;
        public bool ShowException = false;

        /// <summary>
        /// Stored once by the constructor through SetConnectionString and read back by
        /// GetConnectionString.
        /// </summary>
        protected string ConnectionString = "";

        protected string _TableName = "";
        protected string _SelectedFields = "*";
        protected string _Condition = "";
        protected string _OrderBy = "";
        protected string _SelectSql = "";

        /// <summary>
        /// Holds the last statement built here. Delete stores its DELETE text in it before running,
        /// and ExecutedSql exposes it read-only.
        /// </summary>
        protected string _ExecutedSql = "";

        #region var
        /// <summary>
        /// Field/value pairs collected through AddFieldValue; ExistField searches it
        /// case-insensitively and ResetDB empties it.
        /// </summary>
        protected List<FieldValueClass> fieldValues = new List<FieldValueClass>();

        #endregion


        /// <summary>
        /// Sets every query part to its neutral value: no table, all fields (*), no condition or
        /// order, no select SQL, no cached table and KeepConnection off.
        /// </summary>
        public DBAccess(string cnnString)
        {
            SetConnectionString(cnnString);
            _TableName = "";
            _SelectedFields = "*";
            _Condition = "";
            _OrderBy = "";
            _SelectSql = "";
            _ExecutedSql = "";
            table = null;
            KeepConnection = false;
        }

        /// <summary>
        /// Runs the connection-string constructor first, then builds the default select; for
        /// example, table orders gives Select * from orders. Unlike the TableName setter, this
        /// stores the name without trimming it.
        /// </summary>
        public DBAccess(string cnnString, string TableName) : this(cnnString)
        {
            _TableName = TableName;
            SelectSql = "Select " + _SelectedFields + " from " + _TableName;
        }

        /// <summary>
        /// Read-only. The backing field starts as SqlServer, and the identity and variable SQL
        /// helpers below branch on it.
        /// </summary>
        public DatabaseTypes DatabaseType
        {
            get
            {
                return _DatabaseType;
            }
        }

        /// <summary>
        /// Classifies by substring alone. An empty string gives Undifined, and any string
        /// containing database in any case gives MySql, e.g. Server=h;Database=shop;. Everything
        /// else gives SqlServer, and a null argument throws NullReferenceException at the Equals
        /// call.
        /// </summary>
        public static DatabaseTypes GetDatabaseType(string cnn)
        {
            if (cnn.Equals(""))
                return DatabaseTypes.Undifined;
            else if (cnn.ToLower().Contains("database"))
                return DatabaseTypes.MySql;
            else
                return DatabaseTypes.SqlServer;
        }


        #region abstract methods
        // Abstract methods to be implemented by subclass

        // Makes a connection to the database
        public abstract bool Connect(bool ShowMsg);

        // Closes a connection to the database
        public abstract void DisConnect();

        public abstract bool IsConnected();

        public abstract string GetDatabaseServer();
        public abstract string GetDatabaseName();
        public abstract string GetDatabaseUser();
        public abstract string GetDatabasePass();
        public abstract int GetDatabasePort();

        protected abstract DataRow GetRow(string sql);
        public abstract DataRow GetFirstRow(string sql);
        public abstract DataRow GetLastRow(string sql);

        public abstract DataR GetFirstRow2(string sql);
        public abstract DataR GetLastRow2(string sql);

        public abstract DataTable LoadRecords();
        public abstract DataTable LoadRecordsFromSP();

        public abstract int Update();
        public abstract int Insert();

        public abstract long InsertAndGetIdentity();
        public abstract long GetProperID(string field);

        /// <summary>
        /// Run sql and return identity for the inserted id
        /// </summary>
        public abstract long RunSQLAndGetIdentity(string sql);

        /// <summary>
        /// Run sql 
        /// </summary>
        public abstract int RunSQL(string sql);

        public abstract DataTable RunSQLAndLoadRecords(string sqlRun, string sqlSelect);

        public abstract bool ExistAnyTable();
        #endregion

        /// <summary>
        /// Compares names case-insensitively. Stored names are trimmed by FieldValueClass but the
        /// argument is not, so ' id' does not match a stored id.
        /// </summary>
        protected bool ExistField(string field)
        {
            foreach (FieldValueClass F in this.fieldValues)
            {
                if (F.field.ToLower().Equals(field.ToLower()))
                {
                    return true;

                }
            }
            return false;
        }


        #region convert to DataR
        /// <summary>
        /// Wraps the same DataRow reference in a DataR so callers get typed accessors; no copy is
        /// made.
        /// </summary>
        public DataR ConvertToDataR(DataRow dr)
        {
            DataR odr = new DataR(dr);

            return odr;
        }
        #endregion


        /// <summary>
        /// Builds select * from the table and adds where plus the condition only when the condition
        /// is non-empty; for example, (orders, id=5) gives select * from orders where  id=5. The
        /// query then goes to the subclass GetFirstRow, and a null condition throws.
        /// </summary>
        public DataRow GetFirstRow(string table, string condition)
        {
            string sql = "select * from " + table;
            if (!condition.Equals(""))
                sql += " where  " + condition;
            return GetFirstRow(sql);
        }

        /// <summary>
        /// Same query shape as the GetFirstRow overload above, passed to the subclass GetLastRow.
        /// </summary>
        public DataRow GetLastRow(string table, string condition)
        {
            string sql = "select * from " + table;
            if (!condition.Equals(""))
                sql += " where  " + condition;
            return GetLastRow(sql);
        }

        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                // Assigning a table also trims it, resets the field list to * and rebuilds the
                // select SQL from scratch, which discards any custom SelectSql or SelectedFields.
                // It then drops the cached table.
                _TableName = value;
                _TableName = _TableName.Trim();
                _SelectedFields = "*";
                _SelectSql = "Select " + _SelectedFields + " from " + _TableName;
                ResetTable();
            }
        }

        public string Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                // Only the stored condition and the cache change; the condition is not merged into
                // _SelectSql here. GetCount and Delete read it when they build their statements.
                _Condition = value;
                ResetTable();
            }
        }

        public string OrderBy
        {
            get
            {
                return _OrderBy;
            }
            set
            {
                // Stores the ordering and drops the cached table; the select SQL is not rebuilt.
                _OrderBy = value;
                ResetTable();
            }
        }

        public string SelectedFields
        {
            get
            {
                return _SelectedFields;
            }
            set
            {
                _SelectedFields = value;

                // A blank or whitespace-only list falls back to *. The select SQL is rebuilt only
                // when a table name is known; otherwise the old _SelectSql stays.
                if (_SelectedFields.Trim().Equals(""))
                    _SelectedFields = "*";

                if (!_TableName.Equals(""))
                    _SelectSql = "Select " + _SelectedFields + " from " + _TableName;
                ResetTable();
            }
        }

        public string SelectSql
        {
            get
            {
                return _SelectSql;
            }
            set
            {
                // Replaces the whole query text, overriding what TableName and SelectedFields
                // built; a later TableName or SelectedFields assignment overwrites it again.
                _SelectSql = value;
                ResetTable();
            }
        }

        public string ExecutedSql
        {
            get
            {
                return _ExecutedSql;
            }
        }

        // Sets the connection string
        private void SetConnectionString(string cnnString)
        {
            ConnectionString = cnnString;
        }

        // Returns a string contating the connection string
        protected string GetConnectionString()
        {
            return ConnectionString;
        }

        public static DBAccess GetDB(string cnnString)
        {
            return GetDB(cnnString, null);
        }

        /// <summary>
        /// A null table is treated as empty, and a blank table picks the single-argument
        /// constructor. SqlServer strings create the DBAccessSQLServer alias type and MySql strings
        /// the DBAccessMySql alias type. An empty connection string is Undifined and yields null,
        /// so callers must check the result.
        /// </summary>
        public static DBAccess GetDB(string cnnString, string table)
        {
            if (table == null) table = "";
            DatabaseTypes type = GetDatabaseType(cnnString);
            if (type == DatabaseTypes.SqlServer)
            {
                if (table.Trim().Equals(""))
                {
                    return new DBAccessSQLServer(cnnString);
                }
                else
                {
                    return new DBAccessSQLServer(cnnString, table);
                }
            }
            else if (type == DatabaseTypes.MySql)
            {
                if (table.Trim().Equals(""))
                {
                    return new DBAccessMySql(cnnString);
                }
                else
                {
                    return new DBAccessMySql(cnnString, table);
                }
            }               
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Called by each query-shaping setter so that the next value read reloads instead of
        /// returning rows from the previous query.
        /// </summary>
        private void ResetTable()
        {
            table = null;
        }

        public void ResetDB()
        {
            // Writes the backing fields directly, so the cached table, table name and select SQL
            // all survive. Assign a setter or SelectSql afterwards if the cache must be discarded.
            this.fieldValues.Clear();
            this._OrderBy = "";
            this._Condition = "";
        }
        public void AddFieldValue(string name)
        {
            // Adds the field with a null value through the two-argument overload.
            AddFieldValue(name, null);
        }

        /// <summary>
        /// Treats null and zero rows alike, so callers need no separate null check.
        /// </summary>
        public bool IsEmptyTable(DataTable dt)
        {
            if (dt == null)
                return true;
            else if (dt.Rows.Count == 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Builds Delete from &lt;table&gt; and appends where &lt;condition&gt; only when a
        /// condition is set, so with an empty Condition every row of the table is deleted. The
        /// statement is kept in ExecutedSql before running, and any failure from RunSQL is rethrown
        /// as a plain Exception holding only the original message.
        /// </summary>
        public void Delete()
        {
            if (!_TableName.Equals(""))
            {
                _ExecutedSql = "Delete from " + _TableName;
                if (!_Condition.Equals(""))
                    _ExecutedSql += " where " + _Condition;

                try
                {
                    int retInt = RunSQL(_ExecutedSql);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            else
            {
                // Deleting needs a table name; a SelectSql on its own is not enough here.
                throw new Exception("Table name not set");
            }

        }

        /// <summary>
        /// Counts rows by wrapping the current select SQL in a derived table and reading new_count
        /// from the single row that GetRow returns. An empty select SQL throws.
        /// </summary>
        public int GetCount()
        {
            
            if (!_SelectSql.Equals(""))
            {
                // CRLF pairs are stripped before oldSelect is captured, so the stored select stays
                // without them after the call.
                _SelectSql = _SelectSql.Replace("\r\n", "");
                DataTable oldTable = table;
                string oldSelect = _SelectSql;
                bool IsAddCondition = false;
                // The condition is appended only when the select text contains no where, in any
                // case, and a condition exists. For example, Select * from orders with Condition
                // paid=1 becomes Select count(*) as new_count from ( Select * from orders where
                // paid=1 ) as cnt_table. If the select already has a where, Condition is ignored.
                if (_SelectSql.ToLower().IndexOf("where") == -1)
                {
                    if (!_Condition.Equals(""))
                    {
                        IsAddCondition = true;

                    }
                }
                if (IsAddCondition)
                {
                    _SelectSql = @"Select count(*) as new_count from ( " + _SelectSql + " where " + _Condition + @" ) as cnt_table";
                }
                else
                {
                    _SelectSql = @"Select count(*) as new_count from ( " + _SelectSql + @" ) as cnt_table";
                }

                DataRow dr = GetRow(_SelectSql);
                // Restores the caller's select SQL so the count query does not replace it; the
                // table cache is left untouched.
                _SelectSql = oldSelect;
                return Convert.ToInt32(dr["new_count"].ToString());
            }
            else
            {
                throw new Exception("You must set select sql or table name");
            }
        }

        /// <summary>
        /// Reads from the first row of the cached table, loading it first when the cache is null.
        /// LoadRecords' return value is discarded, so this depends on the table field being filled
        /// by that call. Column names are matched case-insensitively, and an empty result or an
        /// unknown column throws.
        /// </summary>
        public object GetValue(string field)
        {
            if (table == null)
            {
                DataTable temp = LoadRecords();
            }

            if (IsEmptyTable(table))
            {
                throw new Exception("No records found in get value");
            }
            else
            {
                foreach (System.Data.DataColumn col in table.Columns)
                {
                    if (col.ColumnName.ToLower().Equals(field.ToLower()))
                    {
                        return table.Rows[0][field];
                    }
                }
                throw new Exception("No column with name : " + field);

            }
        }

        /// <summary>
        /// Null or DBNull gives null. Any other value is cast directly, so a column that is not
        /// byte[] throws InvalidCastException.
        /// </summary>
        public byte[] GetValueAsByteArray(string field)
        {
            object obj = GetValue(field);
            if (obj == null || obj == DBNull.Value)
                return null;
            else
                return (byte[])obj;
        }

        /// <summary>
        /// The typed getters below convert through the value's string form. A DBNull value
        /// therefore becomes an empty string that makes the numeric ones throw FormatException, and
        /// parsing follows the current culture.
        /// </summary>
        public long GetValueAsLong(string field)
        {
            return Convert.ToInt64(GetValue(field).ToString());
        }

        public int GetValueAsInt(string field)
        {
            return Convert.ToInt32(GetValue(field).ToString());
        }

        /// <summary>
        /// True only when the string form is exactly 1, so a value whose text is True yields false;
        /// DataR.Bool also accepts true.
        /// </summary>
        public bool GetValueAsBool(string field)
        {
            return GetValue(field).ToString().Equals("1");
        }

        public string GetValueAsString(string field)
        {
            return GetValue(field).ToString();
        }

        /// <summary>
        /// Returns a decimal despite its name, parsed with Convert.ToDecimal from the string form.
        /// </summary>
        public decimal GetValueAsDouble(string field)
        {
            return Convert.ToDecimal(GetValue(field).ToString());
        }

        /// <summary>
        /// Loads the cache the same way GetValue does, but an empty result returns an empty list
        /// instead of throwing; a missing column still throws. The list has one entry per row in
        /// row order, with DBNull values kept as they are.
        /// </summary>
        public List<object> GetValuesArray(string field)
        {
            List<object> objects = new List<object>();
            if (table == null)
            {
                DataTable temp = LoadRecords();
            }

            if (IsEmptyTable(table))
            {
                return objects;
            }
            else
            {
                bool found = false;
                foreach (System.Data.DataColumn col in table.Columns)
                {
                    if (col.ColumnName.ToLower().Equals(field.ToLower()))
                    {
                        found = true;
                        break;
                    }
                }

                if (found == false)
                {
                    throw new Exception("No column with name : " + field);
                }


                foreach (DataRow row in table.Rows)
                {
                    objects.Add(row[field]);
                }

                return objects;
            }
        }

        /// <summary>
        /// DBNull entries convert from an empty string and throw FormatException.
        /// </summary>
        public List<long> GetValuesArrayAsLong(string field)
        {
            List<long> lst = new List<long>();
            List<object> lstObject = GetValuesArray(field);
            foreach (object obj in lstObject)
            {
                lst.Add(Convert.ToInt64(obj.ToString()));
            }
            return lst;
        }

        /// <summary>
        /// DBNull entries become empty strings.
        /// </summary>
        public List<string> GetValuesArrayAsString(string field)
        {
            List<string> lst = new List<string>();
            List<object> lstObject = GetValuesArray(field);
            foreach (object obj in lstObject)
            {
                lst.Add(obj.ToString());
            }
            return lst;
        }

        public static bool TestMySqlConnction(string cnnString)
        {
            // Uses a five-second limit by default.
            return TestMySqlConnction(cnnString, 5);//seconds
        }

        /// <summary>
        /// Opens and closes a MySqlConnection on a background task while this thread pumps UI
        /// messages every 50 ms and shows the progress window from Marquee.ShowPgs. The loop ends
        /// when the task completes or the elapsed seconds reach MaxDelay. Result is true only if
        /// the open and close finished before that, and any exception inside the task or around it
        /// leads to false.
        /// </summary>
        public static bool TestMySqlConnction(string cnnString, int MaxDelay)
        {
            try
            {
                System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
                watch.Start();
                System.Threading.CancellationTokenSource cancelSource = new System.Threading.CancellationTokenSource();
                System.Threading.CancellationToken token = cancelSource.Token;
                Marquee marquee = Marquee.ShowPgs("Checking connection (up to " + MaxDelay.ToString() + " seconds)");
                bool result = false;

                var t = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        MySql.Data.MySqlClient.MySqlConnection cnn = new MySql.Data.MySqlClient.MySqlConnection();
                        cnn.ConnectionString = cnnString;
                        cnn.Open();
                        cnn.Close();
                        result = true;
                    }
                    catch (Exception)
                    {

                    }
                }, token);
                while (!t.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                    if (watch.Elapsed.Seconds >= MaxDelay)
                    {
                        // After the limit the method stops waiting and returns result as it
                        // stands, which is false unless the task has already set it.
                        cancelSource.Cancel();
                        break;
                    }
                }

                marquee.Close();
                watch.Stop();
                return result;
            }
            catch
            {
                return false;
            }
        }

        public static bool TestSqlServerConnction(string cnnString)
        {
            // Same five-second default as the MySQL test.
            return TestSqlServerConnction(cnnString, 5);//seconds
        }


        /// <summary>
        /// Same waiting scheme as TestMySqlConnction, except that the probe opens and closes a
        /// SqlConnection.
        /// </summary>
        public static bool TestSqlServerConnction(string cnnString, int MaxDelay)
        {
            try
            {
                System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
                watch.Start();
                System.Threading.CancellationTokenSource cancelSource = new System.Threading.CancellationTokenSource();
                System.Threading.CancellationToken token = cancelSource.Token;
                Marquee marquee = Marquee.ShowPgs("Checking connection (up to " + MaxDelay.ToString() + " seconds)");
                bool result = false;

                var t = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        SqlConnection cnn = new SqlConnection();
                        cnn.ConnectionString = cnnString;
                        cnn.Open();
                        cnn.Close();
                        result = true;
                    }
                    catch (Exception)
                    {

                    }
                }, token);
                while (!t.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                    if (watch.Elapsed.Seconds >= MaxDelay)
                    {
                        cancelSource.Cancel();
                        break;
                    }
                }

                marquee.Close();
                watch.Stop();
                return result;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Maps int, long and bool by exact runtime type and sends every other type, including
        /// string, to NVarChar. A null argument throws at GetType.
        /// </summary>
        public SqlDbType GetDbType(object obj)
        {
            if (obj.GetType() == typeof(int))
                return SqlDbType.Int;
            else if (obj.GetType() == typeof(long))
                return SqlDbType.BigInt;
            else if (obj.GetType() == typeof(bool))
                return SqlDbType.Bit;
            else if (obj.GetType() == typeof(string))
                return SqlDbType.NVarChar;
            else
                return SqlDbType.NVarChar;
        }

        /// <summary>
        /// MySQL gets an empty string. Any other type, including Undifined, gets set
        /// IDENTITY_INSERT &lt;table&gt; on so that explicit identity values can be inserted; pair
        /// it with GetIdentityInsertAfter.
        /// </summary>
        public string GetIdentityInsertBefor(string table)
        {
            if (DatabaseType == DatabaseTypes.MySql)
            {
                return "";
            }
            else
            {
                return @"set IDENTITY_INSERT " + table + @" on ";
            }
        }

        /// <summary>
        /// Counterpart of GetIdentityInsertBefor, switching IDENTITY_INSERT off again for non-MySQL
        /// types.
        /// </summary>
        public string GetIdentityInsertAfter(string table)
        {
            if (DatabaseType == DatabaseTypes.MySql)
            {
                return "";
            }
            else
            {
                return @"set IDENTITY_INSERT " + table + @" off ";
            }
        }

        /// <param name="Param">variable</param>
        public string GetLastIdentityInsertSql(string Param)
        {
            // For Param @id, MySQL gets Set @id = last_insert_id(); and other types get declare
            // @id int followed by Select @id = SCOPE_IDENTITY();. The fragment must therefore come
            // after the insert in the same batch.
            if (DatabaseType == DatabaseTypes.MySql)
            {
                return @"Set " + Param + " = last_insert_id(); ";
            }
            else
            {
                return @"declare " + Param + @" int;
                         Select " + Param + @" = SCOPE_IDENTITY();";
            }

        }


        /// <param name="Param">variable</param>
        /// <param name="value">value</param>
        public string GetSetVariableSql(string Param, long value)
        {
            // Forwards the number as its decimal text.
            return GetSetVariableSql(Param, value.ToString());
        }

        /// <param name="Param">variable</param>
        /// <param name="value">value</param>
        public string GetSetVariableSql(string Param, string value)
        {
            // The value is inserted verbatim. With Param @n and value 5, MySQL gets Set @n = 5;
            // and other types get declare @n int; Select @n = 5;. Because the SQL Server form
            // declares the variable, it can appear only once per batch.
            if (DatabaseType == DatabaseTypes.MySql)
            {
                return @"Set " + Param + " = "+value+";";
            }
            else
            {
                return @"declare " + Param + @" int;
                         Select " + Param + @" = "+value+";";
            }

        }


        /// <summary>
        /// Rewrites SQL between dialects, based on DatabaseType, before it is run.
        /// </summary>
        public string CheckDatabaseTypeCommands(string sql)
        {

            //fix setthe delemiter
            if (DatabaseType == DatabaseTypes.MySql)
            {
                // Multiline mode makes ^ and $ match at each line, so a line holding only GO
                // (case-sensitive, with optional whitespace) becomes a semicolon. The three listed
                // getdate() spellings become CURRENT_TIMESTAMP, and other spellings are left
                // alone.
                sql = System.Text.RegularExpressions.Regex.Replace(sql, @"^\s*GO\s*$", @";", System.Text.RegularExpressions.RegexOptions.Multiline);
                sql = sql.Replace(@"getdate()", @"CURRENT_TIMESTAMP").Replace(@"Getdate()", @"CURRENT_TIMESTAMP").Replace(@"GetDate()", @"CURRENT_TIMESTAMP");
            }
            else
            {
                ///Replace with embty triple /n/r/t
                sql = sql.Replace(@"\n\r\t", @"GO");
                // The replace just above uses a verbatim string, so it matches the literal text
                // backslash-n backslash-r backslash-t, not control characters, and turns it into
                // GO. The three listed CURRENT_TIMESTAMP spellings then become getdate().
                sql = sql.Replace(@"CURRENT_TIMESTAMP", @"getdate()").Replace(@"current_timestamp", @"getdate()").Replace(@"Current_timestamp", @"getdate()");

            }

            //fix newlines
            if (ReplaceNewLineChars)
                sql = sql.Replace(@"[9]", @"[8]").Replace(@"[10]", @"[8]").Replace(@"[13]", @"[8]");

            return sql;

        }


        /// <summary>
        /// concat(db.fullname, ' - ', db.Address)
        /// </summary>
        public static string GetConcatStatement(string[] values)
        {
            // Uses the shared CommonsCF.cnnString to choose the dialect.
            return GetConcatStatement(CommonsCF.cnnString, values);
        }


        /// <summary>
        /// concat(db.fullname, ' - ', db.Address)
        /// </summary>
        public static string GetConcatStatement(string cnn,string[] values)
        {
            // Joins the given SQL expressions as written. For {db.fullname, ' - ', db.Address},
            // MySQL gets concat(db.fullname,' - ',db.Address) and other types get (db.fullname+' -
            // '+db.Address). A single value yields concat(x) or (x), and an empty array throws at
            // values[0].
            if (GetDatabaseType(cnn) == DatabaseTypes.MySql)
            {
                string str = "concat(" + values[0];
                for (int i = 1; i < values.Length; i += 1)
                {
                    str = str + "," + values[i];
                }
                str += ")";
                return str;
            }
            else
            {
                string str = "(" + values[0];
                for (int i = 1; i < values.Length; i += 1)
                {
                    str = str + "+" + values[i];
                }
                str += ")";
                return str;                
            }            
        }
        public static string GetLimitStatement(long rows)
        {
            // The dialect comes from CommonsCF.cnnString.
            return GetLimitStatement(CommonsCF.cnnString,rows);
        }
        public static string GetLimitStatement(string cnn, long rows)
        {
            // For 10 rows, MySQL gets Limit 10 and other types get Offset 0 row Fetch first 10
            // rows only, which SQL Server accepts only after an ORDER BY clause.
            if (DBAccess.GetDatabaseType(cnn) == DatabaseTypes.MySql)
            {
                return @"Limit " + rows.ToString();
            }
            else
            {
                return @"Offset 0 row Fetch first " + rows.ToString() + " rows only";
            }
        }

        public static string GetLimitStatement(long skips, long rows)
        {
            return GetLimitStatement(CommonsCF.cnnString, skips, rows);
        }
        public static string GetLimitStatement(string cnn,long skips, long rows)
        {
            if (DBAccess.GetDatabaseType(cnn) == DatabaseTypes.MySql)
            {
                // With skips 20 and rows 10, MySQL gets Limit 20,10 (offset first) and other types
                // get Offset 20 row Fetch first 10 rows only.
                return @"Limit " + skips.ToString() +","+ rows.ToString();
            }
            else
            {
                return @"Offset " + skips.ToString() + @" row Fetch first " + rows.ToString() + " rows only";
            }
        }
    }


    #region class for fieldValues
    /// <summary>
    /// Name/value pair kept in fieldValues. The name is trimmed on construction, so a null name
    /// throws, while the value may be null.
    /// </summary>
    public class FieldValueClass
    {
        public string field;
        public object value;
        public FieldValueClass(string field, object value)
        {
            this.field = field.Trim();
            this.value = value;
        }
    }
    #endregion
    #endregion



    /// <summary>
    /// Wraps one DataRow with typed getters. Each getter indexes the row by name, so an unknown
    /// column throws ArgumentException. Conversions go through the string form, so DBNull makes the
    /// numeric getters throw FormatException.
    /// </summary>
    public class DataR
    {

        public DataRow dr = null;

        public DataR(DataRow dr)
        {
            this.dr = dr;
        }



        public byte Byte(string field)
        {
            return Convert.ToByte(dr[field].ToString());
        }

        public short Short(string field)
        {
            return Convert.ToInt16(dr[field].ToString());
        }


        public int Int(string field)
        {
            return Convert.ToInt32(dr[field].ToString());
        }
        public long Long(string field)
        {
            return Convert.ToInt64(dr[field].ToString());
        }
        public bool Bool(string field)
        {
            // Accepts 1 or true in any case; everything else, including DBNull, is false.
            return dr[field].ToString().Equals("1") || dr[field].ToString().ToLower().Equals("true");
        }
        public bool IsNull(string field)
        {
            // DBNull counts as null here.
            return (dr[field] == null || dr[field] == DBNull.Value);
        }
        public bool IsEmpty(string field)
        {
            // DBNull also counts as empty, because its string form is empty.
            if (dr[field] == null)
                return true;
            else
                return dr[field].ToString().Equals("");
        }

        public string String(string field)
        {
            return dr[field].ToString();
        }

        public double Double(string field)
        {
            return Convert.ToDouble(dr[field].ToString());
        }
        public decimal Decimal(string field)
        {
            return Convert.ToDecimal(dr[field].ToString());
        }

        public byte[] ByteArray(string field)
        {
            // Null, DBNull or any value with empty text gives null. Otherwise the value is cast
            // directly, which throws InvalidCastException for data that is not byte[].
            if (dr[field] == null)
                return null;
            else if (dr[field].ToString().Equals(""))
                return null;
            else
                return (byte[])dr[field];
        }

        /// <summary>
        /// Searches the row's table columns case-insensitively; call it before the getters to avoid
        /// the exception thrown for unknown names.
        /// </summary>
        public bool ExistColumn(string col)
        {
            foreach (System.Data.DataColumn column in dr.Table.Columns)
            {
                if (column.ColumnName.ToLower().Equals(col.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }


    }

}
