/*
 * Implements the DBAccess operations for SQL Server: it opens a SqlConnection with a bounded wait,
 * builds and runs SELECT, INSERT and UPDATE statements, calls stored procedures, reads back
 * identity values and pulls single settings out of the connection string. The methods share
 * base-class state. Connection is the live connection, table holds the last loaded result,
 * _ExecutedSql records the last statement sent, and fieldValues, _Condition and _OrderBy describe
 * the statement to build. Each data method connects on demand when IsConnected is false, and
 * afterwards calls DisConnect unless KeepConnection is true. Failures are reported through
 * ErrorMessage and turned into a null or -1 return, or into a thrown exception in the
 * transactional methods when ShowException is false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Commons
{
    sealed partial class T : DBAccess
    {
        /// <summary>
        /// Only tags the database type as SQL Server; everything else about the connection string
        /// is handled by the base constructor.
        /// </summary>
        public T(string ConnectionString) : base(ConnectionString)
        {
            _DatabaseType = DatabaseTypes.SqlServer;
        }

        /// <summary>
        /// Same as the single-argument constructor, with the table name also passed to the base
        /// class for the statement builders that use _TableName.
        /// </summary>
        public T(string ConnectionString, string TableName) : base(ConnectionString, TableName)
        {
            _DatabaseType = DatabaseTypes.SqlServer;
        }

        /// <summary>
        /// Opens a new SqlConnection on a background task and polls it from the calling thread. It
        /// returns true only if Open finished without an exception before the 15-second limit. On
        /// failure it may show one modal message, depending on ShowMsg and the shared static flag.
        /// </summary>
        public override bool Connect(bool ShowMsg)
        {
            string CS = GetConnectionString();
            int seconds = 15;

            Stopwatch st = new Stopwatch();
            st.Start();

            CancellationTokenSource cts = new CancellationTokenSource();
            CancellationToken ct = cts.Token;
            bool IsCompleted = false;

            // IsCompleted is captured by the lambda, so the task's result reaches the polling code
            // only through this shared local.
            Task t = Task.Factory.StartNew(() =>
            {
                try
                {
                    Connection = new SqlConnection();
                    Connection.ConnectionString = CS;
                    Connection.Open();

                    IsCompleted = true;
                }
                catch
                {
                    // Any exception from building or opening the connection is discarded, and the
                    // result is reported only as false.
                    IsCompleted = false;
                }

            }, ct);

            // Checks every 100 ms. An open that takes 250 ms ends the loop on about the third
            // check, while an unreachable server keeps it going until the elapsed-time test breaks
            // out.
            while (t.IsCompleted == false)
            {
                Thread.Sleep(100);

                // Elapsed.Seconds is the whole-seconds component of the elapsed time, so 15.3 s
                // gives 15 and stops the wait. When the loop breaks here, IsCompleted is still
                // false unless the task already finished.
                if (st.Elapsed.Seconds >= seconds)
                {
                    cts.Cancel();
                    break;
                }
            }
            st.Stop();

            if(IsCompleted == false)
            {
                // A static flag shared by every DBAccess instance: while one connection-failure
                // message is on screen, other failed connects return false quietly instead of
                // stacking dialogs.
                if (DBAccess.NotConnectedMsgShown)
                    return IsCompleted;
                else
                {
                    if (ShowMsg)
                    {
                        long CurrTime = DateTimeManager.GetNowTime();
                        long CurrDate = DateTimeManager.GetNowDateLong();

                        String Msg = "اتصال به سرور برقرار نیست." + '\n' +
                                     "لطفا با واحد مربوطه تماس بگیرید";


                        // The flag is raised before the modal dialog and lowered after it closes,
                        // so it covers exactly the time the message is visible.
                        DBAccess.NotConnectedMsgShown = true;

                        DialogResult r = FarsiMSG.Show(Msg);
                        
                        DBAccess.NotConnectedMsgShown = false;

                        // The shared LastNotConnectedCheckTime is reset to 0 once the user has
                        // dismissed the message.
                        DBAccess.LastNotConnectedCheckTime = 0;
                    }
                }
            }
            return IsCompleted;
        }

        /// <summary>
        /// Closes, disposes and forgets the connection. A null connection returns at once, so
        /// repeated calls are harmless, and any exception during close or dispose is swallowed.
        /// </summary>
        public override void DisConnect()
        {
            if (Connection == null)
                return;
            try
            {
                if (Connection != null)
                    Connection.Close();
                if (Connection != null)
                    Connection.Dispose();

                Connection = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A connection still in the Connecting state also counts as connected, so callers will not
        /// start a second Connect for it.
        /// </summary>
        public override bool IsConnected()
        {
            if (Connection == null)
                return false;
            else if (Connection.State == ConnectionState.Open)
                return true;
            else if (Connection.State == ConnectionState.Connecting)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds the statement from SelectSql, _Condition and _OrderBy, fills a DataSet and keeps
        /// its first table in table. For example, SelectSql "SELECT * FROM Person", condition
        /// "ID=5" and order "Name" give "SELECT * FROM Person WHERE ID=5 ORDER BY Name".
        /// </summary>
        public override DataTable LoadRecords()
        {
            // The held result is returned without touching the database, so a fresh query runs
            // only when table is null.
            if (table != null)
            {
                return table;
            }

            _ExecutedSql = SelectSql;
            // An empty condition or empty order-by simply leaves that clause out.
            if (_Condition.Equals("") == false)
                _ExecutedSql = _ExecutedSql + " WHERE " + _Condition;
            if (_OrderBy.Equals("") == false)
                _ExecutedSql = _ExecutedSql + " ORDER BY " + _OrderBy;

            //convert date time functions
            _ExecutedSql = _ExecutedSql.Replace("GetBirthday", "").Replace("GetDate", "").Replace("GetTime", "");


            // By this point every occurrence of the text GetBirthday, GetDate and GetTime has been
            // removed, so "GetDate(BirthDate)" reaches the server as "(BirthDate)". The result of
            // CheckDatabaseTypeCommands then replaces _ExecutedSql.
            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            // Connects without a message and ignores the result. If the connection could not be
            // opened, the failure surfaces in Fill below and is reported by the catch block.
            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlCommand cmd = new SqlCommand(_ExecutedSql, Connection);
            // All commands in this class allow 300 seconds before timing out.
            cmd.CommandTimeout = 300;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            try
            {
                int i = da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                // Disconnects before the table is stored, which is possible because the filled
                // DataSet no longer needs the connection.
                if (KeepConnection == false) DisConnect();
                // Only the first result set is kept, and it stays cached for later LoadRecords
                // calls.
                table = ds.Tables[0];

                return table;
                

            }
            catch (Exception ex)
            {
                // On failure the cached table is dropped, so the next LoadRecords call queries
                // again instead of returning stale data.
                if (table != null) table.Dispose();
                table = null;

                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                // Constructing ErrorMessage is what reports the error. It receives the exception
                // message, plus the stack trace with the failing SQL appended.
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + _ExecutedSql);
                return null;
            }
            
        }

        public override DataTable LoadRecordsFromSP()
        {
            if (table != null)
            {
                return table;
            }


            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = Connection;
            cmd.CommandText = TableName; 
            cmd.CommandType = CommandType.StoredProcedure;


            foreach (var fv in fieldValues)
            {
                // The "@" prefix is added here, and the parameter type is whatever GetDbType
                // returns for the value.
                cmd.Parameters.Add(new SqlParameter("@" + fv.field, GetDbType(fv.value))).Value = fv.value;
            }

            cmd.CommandTimeout = 300;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            try
            {

                // The same success path as LoadRecords follows: the adapter and command are
                // disposed, the connection is closed unless KeepConnection is true, and the first
                // result table is cached.
                int i = da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                table = ds.Tables[0];

                return table;

            }
            catch (Exception ex)
            {
                if (table != null) table.Dispose();
                table = null;

                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + _ExecutedSql);
                return null;
            }
        }

        /// <summary>
        /// Returns one more than the current MAX of field in _TableName, filtered by _Condition
        /// when it is set. If the maximum is 41, the result is 42. A query error gives -1.
        /// </summary>
        public override long GetProperID(string field)
        {
            long ret = 1;
            if (IsConnected() == false)
                Connect(false);
            // field and _TableName are inserted into the SQL text as they are.
            _ExecutedSql = "SELECT Max(" + field + ") FROM " + _TableName;
            if (_Condition.Equals("") == false)
                _ExecutedSql = _ExecutedSql + " WHERE " + _Condition;

            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            if (IsConnected() == false)
                Connect(false);
            SqlCommand cmd = new SqlCommand(_ExecutedSql, Connection);
            cmd.CommandTimeout = 300;
            try
            {

                SqlDataReader rdr = cmd.ExecuteReader();
                try
                {
                    // On an empty table MAX returns NULL. Convert.ToInt64 then throws on DBNull,
                    // the inner catch swallows it, and ret stays at its starting value of 1.
                    if (rdr.Read())
                    {
                        object obj = rdr.GetValue(0);
                        ret = Convert.ToInt64(obj) + 1;
                    }
                }
                catch
                {

                }
                // The reader is closed before DisConnect, because a SqlConnection with an open
                // reader cannot be used for anything else.
                rdr.Close();
                if (KeepConnection == false) DisConnect();

                return ret;
            }
            catch (Exception ex)
            {
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + _ExecutedSql);
                return -1;
            }
        }
        

        public override long RunSQLAndGetIdentity(string sqlQuery)
        {
            // The query text is passed through Functions.RepairFarsiText before anything else is
            // done with it.
            sqlQuery = Functions.RepairFarsiText(sqlQuery);
            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = Connection;
            cmd.CommandTimeout = 300;
            _ExecutedSql = sqlQuery;
            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            
            try
            {
                cmd.CommandText = _ExecutedSql;
                Int64 result = 0;
                int NumRowAffected = cmd.ExecuteNonQuery();
                if (NumRowAffected > 0)
                {
                    cmd.Parameters.Clear();
                    // @@IDENTITY is the last identity value generated on this connection in any
                    // scope, so an identity inserted by a trigger is the one returned. The second
                    // command only works because it runs on the same still-open connection.
                    cmd.CommandText = "SELECT @@IDENTITY";
                    
                    result = Convert.ToInt64(cmd.ExecuteScalar());
                }
                 
                if (KeepConnection == false) DisConnect();
                return result;
            }
            catch (Exception ex)
            {
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + sqlQuery);
                return (-1);
            }
        }

        /// <summary>
        /// Sends sqlRun and sqlSelect as a single batch joined by ";" inside one transaction, and
        /// returns the first result set. For "UPDATE X SET a=1" followed by "SELECT * FROM X", the
        /// UPDATE yields no result set, so Tables[0] is the SELECT's rows.
        /// </summary>
        public override DataTable RunSQLAndLoadRecords(string sqlRun, string sqlSelect)
        {
            sqlRun = Functions.RepairFarsiText(sqlRun);
            _ExecutedSql = sqlRun;
            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            // sqlSelect goes through CheckDatabaseTypeCommands, but unlike sqlRun it is not passed
            // through RepairFarsiText.
            sqlSelect = CheckDatabaseTypeCommands(sqlSelect);

            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlTransaction trans = null;
            try
            {

                trans = Connection.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandTimeout = 300;
                cmd.Transaction = trans;
                cmd.CommandText = _ExecutedSql + ";" + sqlSelect;
                
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                
                da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                table = ds.Tables[0];

                // The commit happens only after Fill has read every result, so a failure in either
                // statement rolls back both.
                trans.Commit();
                if (KeepConnection == false) DisConnect();
                
                return table;
            }
            catch (Exception ex)
            {
                String ErrorRollback = "";
                // A failing rollback does not hide the original error. Its message is kept and
                // shown alongside it.
                try { if (trans != null) trans.Rollback(); }
                catch (SqlException ex2)
                {
                    ErrorRollback = ex2.Message;
                }

                if (KeepConnection == false) DisConnect();

                if (ShowException)
                {
                    new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف<br/>" + 
                        "@Rollback: " + ErrorRollback, ex.StackTrace + "@Command: " + sqlRun);
                }
                else
                {
                    // The thrown exception carries only the command text. The original exception
                    // and its message are not attached.
                    throw new Exception("ERROR@Command: " + sqlRun);
                }

                return null;
            }
        }

        /// <summary>
        /// Runs a non-query and returns the number of rows affected. When RunQueryWithTransaction
        /// is true the statement is wrapped in its own transaction and committed. On error it
        /// returns -1, or throws when ShowException is false.
        /// </summary>
        public override int RunSQL(string sqlQuery)
        {
            sqlQuery = Functions.RepairFarsiText(sqlQuery);
            _ExecutedSql = sqlQuery;
            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlTransaction trans = null;
            try
            {
                if (RunQueryWithTransaction)
                {
                    trans = Connection.BeginTransaction();
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = Connection;
                    cmd.CommandTimeout = 300;
                    
                    cmd.Transaction = trans;
                    cmd.CommandText = _ExecutedSql;
                    int i = cmd.ExecuteNonQuery();
                    // The commit happens before the row count is returned, so callers always
                    // receive a count of changes that were actually committed.
                    trans.Commit();

                    return i;
                }
                else
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = Connection;
                    cmd.CommandTimeout = 300;

                    cmd.CommandText = _ExecutedSql;
                    int i = cmd.ExecuteNonQuery();

                    return i;
                }
            }
            catch (Exception ex)
            {
                String ErrorRollback = "";
                try { if(trans != null) trans.Rollback(); }
                catch (SqlException ex2)
                {
                    ErrorRollback = ex2.Message;
                }

                // Errors follow the same rollback-then-report path as RunSQLAndLoadRecords.
                if (KeepConnection == false) DisConnect();

                if (ShowException)
                {
                    new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف<br/>" +
                        "@Rollback: " + ErrorRollback, ex.StackTrace + "@Command: " + sqlQuery);
                }
                else
                {
                    throw new Exception("ERROR@Command: " + sqlQuery);
                }

                return (-1);
            }
        }
        
        /// <summary>
        /// Builds "INSERT INTO table ([col], ...) VALUES (...)" from fieldValues, with column names
        /// taken through Functions.GetFieldAbsoluteName. It returns the rows affected, or -1 on
        /// error.
        /// </summary>
        public override int Insert()
        {
            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = Connection;
            cmd.CommandTimeout = 300;

            String sql = "INSERT INTO " + _TableName + " (";
            
            int i = 0;

            foreach (FieldValueClass fv in fieldValues)
            {
                i++;
                if (i == 1)
                    sql = sql + "[" + Functions.GetFieldAbsoluteName(fv.field) + "]";
                else
                    sql = sql + ", [" + Functions.GetFieldAbsoluteName(fv.field) + "]";
            }
            // Null values are written into the SQL as the literal null, and other values become
            // named parameters. Code = "A1" and Note = null give "([Code], [Note]) VALUES (@Code,
            // null)" with a single parameter for Code.
            sql = sql + ") VALUES (";

            i = 0;
            foreach (FieldValueClass fv in fieldValues)
            {
                i++;
                if (fv.value == null)
                {
                    if (i == 1)
                        sql = sql + "null";
                    else
                        sql = sql + ", null";
                }
                else
                {
                    if (i == 1)
                        sql = sql + "@" + Functions.GetFieldAbsoluteName(fv.field);
                    else
                        sql = sql + ", @" + Functions.GetFieldAbsoluteName(fv.field);
                }

            }
            sql = sql + ")";

            // Parameters are added only for non-null values, which matches the placeholders
            // written above one for one.
            foreach (FieldValueClass fv in fieldValues)
            {
                if(fv.value != null)
                {
                    cmd.Parameters.Add(new SqlParameter(Functions.GetFieldAbsoluteName(fv.field), fv.value));
                }
            }
            // Unlike Update, this statement is not passed through CheckDatabaseTypeCommands. An
            // empty fieldValues produces "() VALUES ()", which the server rejects, so the call
            // ends in the error path and returns -1.
            _ExecutedSql = sql;

            try
            {
                cmd.CommandText = _ExecutedSql;
                int j = cmd.ExecuteNonQuery();
                if (KeepConnection == false) DisConnect();
                return j;
            }
            catch (Exception ex)
            {
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + sql);
                return (-1);
            }



        }

        /// <summary>
        /// Builds the same INSERT as Insert, appends "SELECT SCOPE_IDENTITY() as ID", runs both in
        /// one transaction, and returns the new identity value.
        /// </summary>
        public override long InsertAndGetIdentity()
        {
            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = Connection;
            cmd.CommandTimeout = 300;

            String sql = "INSERT INTO " + _TableName + " (";

            int i = 0;

            foreach (FieldValueClass fv in fieldValues)
            {
                i++;
                if (i == 1)
                    sql = sql + "[" + Functions.GetFieldAbsoluteName(fv.field) + "]";
                else
                    sql = sql + ", [" + Functions.GetFieldAbsoluteName(fv.field) + "]";
            }
            sql = sql + ") VALUES (";

            i = 0;
            foreach (FieldValueClass fv in fieldValues)
            {
                i++;
                if (fv.value == null)
                {
                    if (i == 1)
                        sql = sql + "null";
                    else
                        sql = sql + ", null";
                }
                else
                {
                    if (i == 1)
                        sql = sql + "@" + Functions.GetFieldAbsoluteName(fv.field);
                    else
                        sql = sql + ", @" + Functions.GetFieldAbsoluteName(fv.field);
                }

            }
            sql = sql + ")";

            foreach (FieldValueClass fv in fieldValues)
            {
                if (fv.value != null)
                {
                    SqlParameter param = cmd.Parameters.Add(new SqlParameter(Functions.GetFieldAbsoluteName(fv.field), fv.value));
                }
            }
            _ExecutedSql = sql;





            SqlTransaction trans = null;
            try
            {

                // SCOPE_IDENTITY returns the identity created in this batch's own scope, so
                // inserts made by triggers do not change it. Because the INSERT yields no result
                // set, Tables[0] below is the single ID row.
                _ExecutedSql = _ExecutedSql + ";" + "SELECT SCOPE_IDENTITY() as ID";
                trans = Connection.BeginTransaction();

                cmd.Transaction = trans;
                cmd.CommandText = _ExecutedSql;

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();

                int rowsaffected = da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                DataTable dt = ds.Tables[0];

                trans.Commit();
                if (KeepConnection == false) DisConnect();
                if (dt == null)
                    return 0;
                // The identity comes back as a numeric value, and it is turned into a long by way
                // of its string form.
                return (Convert.ToInt64(dt.Rows[0]["ID"].ToString()));
            }
            catch (Exception ex)
            {
                String ErrorRollback = "";
                try { if (trans != null) trans.Rollback(); }
                catch (SqlException ex2)
                {
                    ErrorRollback = ex2.Message;
                }

                if (KeepConnection == false) DisConnect();

                if (ShowException)
                {
                    new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف<br/>" +
                        "@Rollback: " + ErrorRollback, ex.StackTrace + "@Command: " + _ExecutedSql);
                }
                else
                {
                    throw new Exception("ERROR@Command: " + _ExecutedSql);
                }
                
                return (-1);
            }
        }

        public override int Update()
        {
            int i = 0;
            if (IsConnected() == false)
                Connect(false);

            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 300;
            cmd.Connection = Connection;

            String sql = "UPDATE " + _TableName + " Set ";
            foreach (FieldValueClass fv in fieldValues)
            {
                i++;
                if (fv.value == null)
                {
                    if (i == 1)
                        sql = sql + "[" + Functions.GetFieldAbsoluteName(fv.field) + "] =" + " null ";
                    else
                        sql = sql + ",[" + Functions.GetFieldAbsoluteName(fv.field) + "] =" + " null ";
                }
                else
                {

                    if (i == 1)
                        sql = sql + "[" + Functions.GetFieldAbsoluteName(fv.field) + "]" + "=" + "@" + Functions.GetFieldAbsoluteName(fv.field);
                    else
                        sql = sql + ",[" + Functions.GetFieldAbsoluteName(fv.field) + "]" + "=" + "@" + Functions.GetFieldAbsoluteName(fv.field);
                        
                }
            }

            foreach (FieldValueClass fv in fieldValues)
            {
                if (fv.value != null)
                {
                    SqlParameter param = cmd.Parameters.Add(new SqlParameter(Functions.GetFieldAbsoluteName(fv.field), fv.value));
                }
            }

            // With an empty _Condition there is no WHERE clause, and every row of the table is
            // updated.
            if (_Condition.Equals("") == false)
                sql = sql + " WHERE " + _Condition;

            _ExecutedSql = sql;
            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            try
            {
                cmd.CommandText = _ExecutedSql;
                int j = cmd.ExecuteNonQuery();
                if (KeepConnection == false) DisConnect();
                return j;
            }
            catch (Exception ex)
            {
                cmd.Dispose();

                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + sql);
                return (-1);
            }
        }
    
        /// <summary>
        /// Runs sql and returns the first row of the first result without caching it in table.
        /// </summary>
        protected override DataRow GetRow(string sql)
        {
            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            sql = CheckDatabaseTypeCommands(sql);
            _ExecutedSql = sql;

            SqlCommand cmd = new SqlCommand(sql, Connection);
            cmd.CommandTimeout = 300;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();

            try
            {

                int i = da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();

                // An empty result makes Rows[0] throw. That is caught below, so an empty result is
                // reported as a query error and returns null.
                return ds.Tables[0].Rows[0];
            }
            catch (Exception ex)
            {
                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + sql);
                return null;
            }

        }
        
        /// <summary>
        /// Returns the first row of the query, or null when it returns no rows. ResetDB runs first,
        /// the query is prepared the same way as in LoadRecords, and the full result is left in
        /// table.
        /// </summary>
        public override DataRow GetFirstRow(string sql)
        {
            ResetDB();

            _ExecutedSql = sql;

            //convert date time functions
            _ExecutedSql = _ExecutedSql.Replace("GetBirthday", "").Replace("GetDate", "").Replace("GetTime", "");

            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            if (IsConnected() == false)
                Connect(false);
            SqlCommand cmd = new SqlCommand(_ExecutedSql, Connection);
            cmd.CommandTimeout = 300;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();

            try
            {
                int i = da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();

                table = ds.Tables[0];

                // Unlike GetRow, an empty result is a normal outcome here and shows no message.
                if (table.Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    return table.Rows[0];
                }
            }
            catch (Exception ex)
            {
                if (table != null) table.Dispose();
                table = null;

                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + _ExecutedSql);
                return null;
            }

        }

        /// <summary>
        /// Wraps GetFirstRow, and converts a non-null row with ConvertToDataR.
        /// </summary>
        public override DataR GetFirstRow2(string sql)
        {
            ResetDB();
            DataRow row = GetFirstRow(sql);
            if (row == null)
                return null;
            return ConvertToDataR(row);
        }
        
        /// <summary>
        /// Same as GetFirstRow, but returns the last row in the order the server sent it. With 3
        /// rows that is index 2, so any meaningful order has to come from an ORDER BY in sql.
        /// </summary>
        public override DataRow GetLastRow(string sql)
        {
            ResetDB();

            _ExecutedSql = sql;

            //convert date time functions
            _ExecutedSql = _ExecutedSql.Replace("GetBirthday", "").Replace("GetDate", "").Replace("GetTime", "");

            _ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            if (IsConnected() == false)
            {
                bool r = Connect(false);
            }

            SqlCommand cmd = new SqlCommand(_ExecutedSql, Connection);
            cmd.CommandTimeout = 300;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();

            try
            {
                int i = da.Fill(ds);
                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                table = ds.Tables[0];

                if (table.Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    return table.Rows[table.Rows.Count - 1];
                }

            }
            catch (Exception ex)
            {
                if (table != null) table.Dispose();
                table = null;

                da.Dispose();
                cmd.Dispose();
                if (KeepConnection == false) DisConnect();
                new ErrorMessage("DB_Message", "در اجرای Query خطایی رخ داده است.", ex.Message, "بله: ادامه بده - خیر: توقف",
                    ex.StackTrace + "@Command: " + _ExecutedSql);
                return null;
            }

        }

        /// <summary>
        /// Wraps GetLastRow the same way GetFirstRow2 wraps GetFirstRow.
        /// </summary>
        public override DataR GetLastRow2(string sql)
        {
            ResetDB();
            DataRow row = GetLastRow(sql);
            if (row == null)
                return null;
            return ConvertToDataR(row);
        }
        
        /// <summary>
        /// Splits the connection string on ";" and then each piece on "=", and returns the value of
        /// the first key equal to "server" in any letter case. "Server=db1;Database=Main" gives
        /// "db1". Other spellings of the key, such as "Data Source", are not recognised and give
        /// "".
        /// </summary>
        public override String GetDatabaseServer()
        {
            if (ConnectionString.Equals("") == true)
                return "";
            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                StringTokenizer cs = new StringTokenizer(st.next(), "=");
                String sec = cs.next();
                String data = cs.next();
                if (sec.ToLower().Equals("server"))
                    return data;
            }
            return "";
        }

        /// <summary>
        /// Same parsing as GetDatabaseServer, matching the key "database". An "Initial Catalog" key
        /// is not recognised.
        /// </summary>
        public override String GetDatabaseName()
        {
            if (ConnectionString.Equals("") == true)
                return "";
            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                StringTokenizer cs = new StringTokenizer(st.next(), "=");
                String sec = cs.next();
                String data = cs.next();
                if (sec.ToLower().Equals("database"))
                    return data;
            }
            return "";
        }

        /// <summary>
        /// Same parsing, matching only the key "uid". "User ID" is not recognised and gives "".
        /// </summary>
        public override String GetDatabaseUser()
        {
            if (ConnectionString.Equals("") == true)
                return "";
            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                StringTokenizer cs = new StringTokenizer(st.next(), "=");
                String sec = cs.next();
                String data = cs.next();
                if (sec.ToLower().Equals("uid"))
                    return data;
            }
            return "";
        }

        /// <summary>
        /// Same parsing, matching only the key "pwd". "Password" is not recognised.
        /// </summary>
        public override String GetDatabasePass()
        {
            if (ConnectionString.Equals("") == true)
                return "";
            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                StringTokenizer cs = new StringTokenizer(st.next(), "=");
                String sec = cs.next();
                String data = cs.next();
                if (sec.ToLower().Equals("pwd"))
                    return data;
            }
            return "";
        }

        /// <summary>
        /// This type has no port setting and always reports 0.
        /// </summary>
        public override int GetDatabasePort()
        {
            return 0;
        }

        /// <summary>
        /// Reports whether the Person table can be read and is not empty, as judged by
        /// IsEmptyTable. Any exception gives false. LoadRecords returns the held table without
        /// querying whenever table is non-null, which is why ResetDB is called before it.
        /// </summary>
        public override bool ExistAnyTable()
        {
            try
            {
                ResetDB();

                SelectSql = "SELECT * FROM Person";
                DataTable tbl = LoadRecords();
                if (IsEmptyTable(tbl))
                    return false;
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
