/*
 * Implements the MySQL side of the DBAccess layer: it opens one shared MySqlConnection with a
 * bounded wait, and runs selects, stored procedures, inserts, updates and raw SQL against it. The
 * select and raw-SQL methods rewrite Access-style SQL (brackets removed, # turned into a double
 * quote), pass it through CheckDatabaseTypeCommands, connect when IsConnected is false, run the
 * command, and most of them then call DisConnect unless KeepConnection is set. Select results are
 * cached in the inherited table field, and LoadRecords returns that cached table until it is
 * cleared. Failures are reported through ErrorMessage and become null, -1 or 0. For the raw-SQL
 * and identity paths with ShowException off, a failure is instead rethrown as a new Exception that
 * carries the SQL.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;
using System.Diagnostics;

namespace Commons
{
    /// <summary>
    /// Contains the methods for accessing MySQL database server.
    /// </summary>
    internal sealed class MySQLAccess : DBAccess
    {

        /// <summary>
        /// This is the connector, which is responsible for transferring messages between this class and the DBMS
        /// </summary>
        private MySqlConnection MySQL;



        /// <summary>
        /// initiate the databaseType to MySQL
        /// </summary>
        /// 
        public MySQLAccess(string s1) : base(s1)
        {
            // Records the database type in the inherited _DatabaseType field once the base
            // constructor has run; both constructors do this.
            this._DatabaseType = DatabaseTypes.MySQL;
        }



        /// <summary>
        /// Same as the one-argument constructor, but forwards both strings to the matching
        /// two-argument base constructor.
        /// </summary>
        public MySQLAccess(string s1, string s2) : base(s1, s2)
        {
            this._DatabaseType = DatabaseTypes.MySQL;
        }



        /// <summary>
        /// establishes the connection with the dbms
        /// </summary>
        public override bool Connect(bool ShowMsg)
        {

            // Adds default settings only for keys the string lacks, using case-sensitive substring
            // tests; for example "Server=h;Database=d" becomes
            // "Server=h;Database=d;SslMode=none;Connection Timeout=30;Allow User Variables=true".
            string str = GetConnectionString();
            if (str.Contains("SslMode") == false) str += ";SslMode=none";
            if (str.Contains("Connection Timeout") == false) str += ";Connection Timeout=30";
            // Allow User Variables lets SQL text use MySQL @variables without the connector
            // treating them as missing command parameters.
            if (str.Contains("Allow User Variables") == false) str += ";Allow User Variables=true";
            // The caller waits at most about three seconds, far shorter than the driver's own
            // 30-second connection timeout; Open can keep running in the background after the wait
            // gives up.
            const int timeoutSeconds = 3;
            Stopwatch watch = new Stopwatch();
            watch.Start();
            // source also serves as the lock object shared by the waiting loop and the opening
            // task, so cancelling and publishing the connection cannot interleave.
            CancellationTokenSource source = new CancellationTokenSource();
            CancellationToken token = source.Token;
            // Captured by the lambda and read after the loop; it stays false when the task has not
            // stored a connection by the time the wait ends.
            bool IsConnectedSuccessfully = false;
            // Open runs on a thread-pool task so this thread can poll against a deadline instead
            // of blocking for the driver's full timeout; passing token to StartNew also keeps the
            // task from starting at all if it is cancelled first.
            Task task = Task.Factory.StartNew(() =>
            {
                try
                {
                    MySqlConnection connection = new MySqlConnection();
                    connection.ConnectionString = str;
                    connection.Open();
                    // A connection that opens after the wait has given up is closed, so it
                    // neither replaces the field nor turns the returned false into true.
                    lock (source)
                    {
                        if (token.IsCancellationRequested)
                            connection.Close();
                        else
                        {
                            // MySQL is the single connection that every method in this class uses;
                            // it is assigned only here and cleared only in DisConnect.
                            MySQL = connection;
                            IsConnectedSuccessfully = true;
                        }
                    }
                }
                catch
                {
                    // Any failure while creating or opening the connection, such as an unreachable
                    // host or rejected login, ends the attempt with false, and no exception
                    // reaches the caller.
                    IsConnectedSuccessfully = false;
                }
            }, token);

            // Polls every 50 ms until the task finishes or three whole seconds have elapsed; a
            // task that finishes at 1.2 s ends the loop on the next poll.
            while (task.IsCompleted == false)
            {
                System.Threading.Thread.Sleep(50);//don't deadlock
                if (watch.Elapsed.Seconds >= timeoutSeconds)
                {
                    // Cancels under the same lock the task takes, so a task that has just opened
                    // its connection has either already published it or will see the cancellation
                    // and close it.
                    lock (source)
                        source.Cancel();
                    break;
                }
            }
            watch.Stop();

            if (IsConnectedSuccessfully == false)
            {
                // The flag is set while the dialog below is open, so further failed calls made
                // meanwhile return false silently instead of stacking more dialogs.
                if (NotConnectedMsgShown) return false;

                // With ShowMsg false a failure is silent and the caller only sees the false
                // result; the methods in this class always pass true.
                if (ShowMsg)
                {
                    long dateVar = DateTimeManager.GetNowTime();
                    long dateX = DateTimeManager.GetNowDateLong();
                    // The Farsi warning includes ServerIP and Port, so the user sees which
                    // endpoint was tried.
                    string msg = "هشدار"
                    + NEWLINE
                    + NEWLINE
                    + "برنامه دلیل را برای ایراد زیر پیدا کند"
                    + NEWLINE
                    + NEWLINE
                    + "امکان اتصال به سرور پایگاه داده از طریق آدرس"
                    + NEWLINE
                    + NEWLINE
                    + ServerIP
                    + " : " + Port
                    + NEWLINE
                    + NEWLINE
                    + "فراهم نیست";
                    NotConnectedMsgShown = true;
                    DialogResult ret = FarsiMSG.Show(msg);
                    NotConnectedMsgShown = false;
                    // Stores the time of this failed attempt in LastNotConnectedCheckTime once the
                    // dialog has closed.
                    LastNotConnectedCheckTime = DateTimeManager.GetNowTime();
                }

            }

            return IsConnectedSuccessfully;
        }


        /// <summary>
        /// breaks the connection with the dbms
        /// </summary>
        public override void DisConnect()
        {
            // Returns at once when there is no connection, so a second call, as happens on
            // InsertAndGetIdentity's error path, does nothing.
            if (MySQL == null) return;
            try
            {
                // Close, Dispose and clearing the field share one try whose catch swallows every
                // exception, so disconnecting raises no errors to the caller.
                MySQL.Close();
                if (MySQL != null)
                {
                    MySQL.Dispose();
                }
                // Once the field is null, IsConnected reports false and the next query method
                // reconnects through Connect.
                MySQL = null;
            }
            catch { }
        }




        /// <summary>
        /// returns true if the MySQL object is connected
        /// </summary>
        /// <returns></returns>
        public override bool IsConnected()
        {
            // A connection still in the Connecting state counts as connected, so callers do not
            // start a second Connect; Closed, Broken and the other states report false.
            if (MySQL == null)
                return false;
            else if (MySQL.State == ConnectionState.Open)
                return true;
            else if (MySQL.State == ConnectionState.Connecting)
                return true;
            else
                return false;
        }




        /// <summary>
        /// retrieves a DataTable from the database
        /// </summary>
        /// <returns>the result of running a SELECT command</returns>
        public override DataTable LoadRecords()
        {
            // A table cached by an earlier LoadRecords, GetFirstRow, GetLastRow or
            // RunSQLAndLoadRecords call is returned without querying; the query only runs again
            // once table is null.
            if (table != null)
                return table;

            // Example: SelectSql "SELECT * FROM T", _Condition "Id=5" and _OrderBy "Name" give
            // "SELECT * FROM T where Id=5 order by Name"; empty parts add nothing.
            this._ExecutedSql = this.SelectSql; //initiate SQL string
            if (_Condition.Equals("") == false)
                this._ExecutedSql += " where " + _Condition;
            if (_OrderBy.Equals("") == false)
                this._ExecutedSql += " order by " + _OrderBy;

            //convert from Access commands to MySQL commands
            this._ExecutedSql = this._ExecutedSql.
                                 Replace("[", "").
                                 Replace("]", "").
                                 Replace("#", "\"");

            // After the bracket and # rewriting, "[Name] = #abc#" reads Name = "abc";
            // CheckDatabaseTypeCommands then applies the base class's own rewriting.
            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            //make connection in case of need
            if (IsConnected() == false)
            {
                // The Connect result is not checked; whatever state MySQL is left in, the Fill
                // below runs, and any error it raises goes through the catch.
                bool IsConnected = Connect(true);
            }

            MySqlCommand mySqlCommand = new MySqlCommand(_ExecutedSql, MySQL);//initiate MySQL objects
            // Find_CommandTimeOut from the base class supplies the command timeout, which the
            // connector reads in seconds.
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();

            MySqlDataAdapter mySqlAdapter = new MySqlDataAdapter(mySqlCommand);//initiate MySQL objects

            DataSet dset = new DataSet();
            try
            {
                // Fill creates one DataTable per result set and only the first is kept; a query
                // matching no rows still yields an empty table, not null.
                int TotalRecords = mySqlAdapter.Fill(dset);
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                // With KeepConnection false, each call closes the connection after use, and the
                // next call opens a new one through Connect's three-second wait.
                if (KeepConnection == false)
                    DisConnect();

                // The result is cached, so repeated LoadRecords calls return this same table
                // object.
                this.table = dset.Tables[0];
                return this.table;
            }
            catch (Exception x)
            {
                // On failure the cache is cleared, so the next call queries again instead of
                // returning an earlier table.
                if (this.table != null)
                    this.table.Dispose();
                this.table = null;

                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();

                // The Farsi title and message go to ErrorMessage together with the exception
                // message and, in the trace field, the executed SQL.
                string title = "مشکلی هنگام بازیابی اطلاعات پیش آمده";
                string message = "در این خصوص ، موردی یافت نشد" + "\r\n"
                    + "علت آن را پیدا کنید" + "\r\n"
                    + "و با معاونت فنی و پشتیبانی نرم افزار حسابداری نمونه 09120000000 تماس بگیرید";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = "x.StackTrace" + x.StackTrace + "\r\n";
                stakeTrace += "SelectSql : " + _ExecutedSql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                // null is the failure result, so callers must check for it before using the table.
                return null;
            }
        }






        /// <summary>
        /// retrieves a DataTable from the database
        /// </summary>
        /// <returns>the result of running a SELECT command</returns>
        public override DataTable LoadRecordsFromSP()
        {
            // Shares LoadRecords' cache: a table left from any earlier load is returned and the
            // procedure does not run.
            if (table != null)
                return table;

            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }



            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand.Connection = MySQL;
            // Here TableName holds the stored procedure's name, and CommandType.StoredProcedure
            // makes the connector call it by name rather than run it as SQL text.
            mySqlCommand.CommandText = this.TableName;
            mySqlCommand.CommandType = CommandType.StoredProcedure;

            // Each fieldValues entry becomes a parameter named "@" plus the field; the trailing
            // .Value assignment replaces what AddWithValue received (GetDbType's result) with the
            // field's own value. Unlike Insert and Update, the name is used as given, without
            // GetFieldAbsoluteName, and null values are passed through as parameters.
            foreach (FieldValueClass classObject in fieldValues)
            {
                mySqlCommand.Parameters
                            .AddWithValue("@" + classObject.field, GetDbType(classObject.value))
                            .Value = classObject.value;

            }

            mySqlCommand.CommandTimeout = Find_CommandTimeOut();
            MySqlDataAdapter mySqlAdapter = new MySqlDataAdapter(mySqlCommand);//initiate MySQL objects
            DataSet dset = new DataSet();
            try
            {
                int TotalRecords = mySqlAdapter.Fill(dset);
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();

                // The procedure's first result set becomes the cached table, just as in
                // LoadRecords.
                this.table = dset.Tables[0];
                return this.table;
            }
            catch (Exception x)
            {

                // Same cleanup as LoadRecords: the cache is cleared, the objects are disposed, the
                // error is reported and null is returned.
                if (this.table != null)
                    this.table.Dispose();
                this.table = null;
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();

                string title = "مشکلی هنگام بازیابی اطلاعات پیش آمده";
                string message = "در این خصوص ، موردی یافت نشد" + "\r\n"
                    + "علت آن را پیدا کنید" + "\r\n"
                    + "و با معاونت فنی و پشتیبانی نرم افزار حسابداری نمونه 09120000000 تماس بگیرید";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = "x.StackTrace" + x.StackTrace + "\r\n";
                stakeTrace += "SelectSql : " + _ExecutedSql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                return null;
            }
        }



        /// <summary>
        /// returns the next proper id in a given field of a given table
        /// </summary>
        /// <param name="field">the field to be used for finding the next proper number</param>
        /// <returns></returns>
        public override long GetProperID(string field)
        {
            // Starts at 1, so an empty table yields 1: MAX returns NULL, its conversion below
            // throws, and the inner catch leaves ID unchanged.
            long ID = 1;
            if (IsConnected() == false)
                Connect(true);
            // Example: field Id, table T, condition Year=3 and a largest matching Id of 41 give
            // "SELECT MAX( Id ) AS ID FROM T where Year=3", and the method returns 42.
            this._ExecutedSql = "SELECT MAX( " + field + " ) AS ID FROM " + _TableName;
            if (_Condition.Equals("") == false)
                this._ExecutedSql += " where " + _Condition;


            this._ExecutedSql = this._ExecutedSql.
                                       Replace("[", "").
                                       Replace("]", "").
                                       Replace("#", "\"");

            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);

            if (IsConnected() == false)
                Connect(true);

            MySqlCommand mySqlCommand = new MySqlCommand(_ExecutedSql, MySQL);//initiate MySQL objects
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();

            try
            {

                MySqlDataReader mySqlReader = mySqlCommand.ExecuteReader();
                try
                {
                    if (mySqlReader.Read())
                    {
                        // GetValue(0) is DBNull when no rows match; Convert.ToInt64 then throws,
                        // the empty catch ignores it, and ID stays at its default of 1.
                        ID = Convert.ToInt64((mySqlReader.GetValue(0))) + 1;
                    }
                }
                catch
                {
                }
                // The reader is closed before DisConnect so the connection is not torn down while
                // the reader still holds it.
                mySqlReader.Close();
                if (KeepConnection == false)
                    DisConnect();
                return ID;
            }
            catch (Exception x)
            {
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
                string title = "مشکلی هنگام اجرای دستورات پیش آمده";
                string message = "در این خصوص ، پیام های خطا" + "\r\n"
                    + "به شماره های یاد شده زیر ارسال خواهند شد";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = x.StackTrace + "\r\n" + this._ExecutedSql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                // -1 signals that the query itself failed; callers must check for it before using
                // the result as an id.
                return -1;
            }

        }


        /// <summary>
        /// runs the given sql string and returns the identity of the added record
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public override long RunSQLAndGetIdentity(string sqlQuery)
        {
            // MySQL keeps LAST_INSERT_ID per connection, so it sees this insert only because
            // RunSQLAndLoadRecords runs both statements on the same MySQL connection and
            // disconnects only after the select. If sqlQuery inserts no auto-increment value, the
            // result is whatever that connection last held, 0 on a fresh connection.
            DataTable dtable = this.RunSQLAndLoadRecords(sqlQuery, "SELECT LAST_INSERT_ID() AS CurrentIdentity");
            // The identity select always returns one row, so Rows[0] exists whenever a table came
            // back.
            if (dtable == null)
                return -1;
            else
                return Convert.ToInt64(dtable.Rows[0]["CurrentIdentity"].ToString());
        }


        /// <summary>
        /// runs the given sql and returns a data table from the result of execuring the sqlSelect
        /// </summary>
        /// <param name="sqlRun">this query should not return any records</param>
        /// <param name="sqlSelect">this query should return records</param>
        /// <returns></returns>
        public override DataTable RunSQLAndLoadRecords(string sqlRun, string sqlSelect)
        {
            //run the sqlRun
            sqlRun = Functions.RepairFarsiText(sqlRun);
            // Only sqlRun is passed through Functions.RepairFarsiText; sqlSelect gets the bracket
            // and # rewriting and CheckDatabaseTypeCommands but no Farsi repair.
            this._ExecutedSql = sqlRun;
            this._ExecutedSql = _ExecutedSql.
                                Replace("[", "").
                                Replace("]", "").
                                Replace("#", "\"");
            sqlSelect = sqlSelect.
                                Replace("[", "").
                                Replace("]", "").
                                Replace("#", "\"");
            this._ExecutedSql = CheckDatabaseTypeCommands(this._ExecutedSql);
            sqlSelect = CheckDatabaseTypeCommands(sqlSelect);
            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }


            // Declared outside the try so the catch can roll back a transaction begun before the
            // failure.
            MySqlTransaction tran = null;
            try
            {
                // BeginTransaction throws when MySQL is null or not open; the outer catch is then
                // entered with tran still null, and no rollback is attempted.
                tran = MySQL.BeginTransaction();
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = MySQL;
                mySqlCommand.CommandTimeout = Find_CommandTimeOut();
                mySqlCommand.Transaction = tran;

                mySqlCommand.CommandText = _ExecutedSql;

                int RowCount = mySqlCommand.ExecuteNonQuery();
                // The transaction covers only sqlRun and is committed before sqlSelect runs, so a
                // failing select does not undo the change; the inner catch handles that failure
                // and returns null.
                tran.Commit(); //apply changes 
                // A new command on the same connection runs the select; with the transaction
                // already committed, none is attached to it.
                mySqlCommand = new MySqlCommand(sqlSelect, MySQL);//initiate MySQL objects
                mySqlCommand.CommandTimeout = Find_CommandTimeOut();
                MySqlDataAdapter mySqlAdapter = new MySqlDataAdapter(mySqlCommand);//initiate MySQL objects

                DataSet dset = new DataSet();
                try
                {
                    int TotalRecords = mySqlAdapter.Fill(dset);
                    mySqlAdapter.Dispose();
                    mySqlCommand.Dispose();
                    if (KeepConnection == false)
                        DisConnect();
                    // The select's result becomes the cached table, so a later LoadRecords returns
                    // it until the cache is cleared.
                    this.table = dset.Tables[0];
                    return this.table;
                }
                catch (Exception x)
                {

                    if (this.table != null)
                        this.table.Dispose();
                    this.table = null;
                    mySqlAdapter.Dispose();
                    mySqlCommand.Dispose();
                    if (KeepConnection == false)
                        DisConnect();
                    string title = "مشکلی هنگام بازیابی اطلاعات پیش آمده";
                    string message = "در این خصوص ، موردی یافت نشد" + "\r\n"
                        + "علت آن را پیدا کنید" + "\r\n"
                        + "و با معاونت فنی و پشتیبانی نرم افزار حسابداری نمونه 09120000000 تماس بگیرید";
                    string innerError = "Exception.Message = " + x.Message;
                    string stakeTrace = "x.StackTrace" + x.StackTrace + "\r\n";
                    stakeTrace += "SelectSql : " + _ExecutedSql;
                    new ErrorMessage(title, message, innerError, "", stakeTrace);
                    return null;
                }
            }
            catch (Exception x)
            {
                string msg = "";
                try
                {
                    // Rollback errors are caught only as MySqlException, and their text is added
                    // to the report as RollBakMessage.
                    if (tran != null) tran.Rollback();
                }
                catch (MySqlException ex)
                {
                    msg = ex.Message;
                }

                if (KeepConnection == false)
                    DisConnect();
                // With ShowException off nothing is shown: after rollback and DisConnect a new
                // Exception naming sqlRun is thrown, so callers get an exception instead of null.
                if (ShowException)
                {
                    string MSGTITLE = "مشکلی هنگام اجرای دستورات پیش آمده";
                    string message = "در این خصوص ، پیام های خطا" + "\r\n"
                         + "به شماره های ارتباطی زیر";
                    string innerError = "Exception.Message = " + x.Message
                        + "\r\n + RollBakMessage:" + msg;
                    string stakeTrace = x.StackTrace + "\r\n" + sqlRun;
                    new ErrorMessage(MSGTITLE, message, innerError, "", stakeTrace);
                }
                else
                { throw new Exception("[via RunSQLAndLoadRecords] -> SqlQuery is : " + sqlRun); }
                
                return null;
            }

        }


        /// <summary>
        /// runs the given sql and returns the number of records affected
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public override int RunSQL(string sqlQuery)
        {
            // Same preparation as sqlRun in RunSQLAndLoadRecords: Farsi repair, then the bracket
            // and # rewriting, then CheckDatabaseTypeCommands.
            sqlQuery = Functions.RepairFarsiText(sqlQuery);
            this._ExecutedSql = sqlQuery;
            this._ExecutedSql = _ExecutedSql.
                                       Replace("[", "").
                                       Replace("]", "").
                                       Replace("#", "\"");

            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }



            MySqlTransaction tran = null;
            try
            {

                // The statement runs in its own transaction, which is committed on success and
                // rolled back by the catch on any exception.
                tran = MySQL.BeginTransaction();
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = MySQL;
                mySqlCommand.CommandTimeout = Find_CommandTimeOut();
                mySqlCommand.Transaction = tran;

                mySqlCommand.CommandText = _ExecutedSql;

                int t = mySqlCommand.ExecuteNonQuery();


                tran.Commit(); //apply changes 
                // t is ExecuteNonQuery's row count as reported by the connector for the statement.
                return t;
            }
            catch (Exception x)
            {
                string msg = "";
                try
                {
                    if (tran != null) tran.Rollback();
                }
                catch (MySqlException ex)
                {
                    msg = ex.Message;
                }

                if (KeepConnection == false)
                    DisConnect();
                if (ShowException)
                {
                    string MSGTITLE = "مشکلی هنگام اجرای دستورات پیش آمده";
                    string message = "در این خصوص ، پیام های خطا" + "\r\n"
                        + "به شماره های ارتباطی زیر";
                    string innerError = "Exception.Message = " + x.Message
                        + "\r\n + RollBakMessage:" + msg;
                    string stakeTrace = x.StackTrace + "\r\n" + sqlQuery;
                    new ErrorMessage(MSGTITLE, message, innerError, "", stakeTrace);
                }
                else
                { throw new Exception("[via RunSQL] -> SqlQuery is : " + sqlQuery); }
         
 
                // Reached only when ShowException is on; a successful statement that touched no
                // rows also returns 0.
                return 0; //failed to do ==> no record affected
            }
        }


        /// <summary>
        /// inserts a record in a specific table.
        /// all assignments should have been done previously
        /// </summary>
        public override int Insert()
        {

            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }

            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand.Connection = MySQL;
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();

            // Builds "INSERT INTO table ( columns ) values ( ... )" from fieldValues;
            // GetFieldAbsoluteName supplies both the column name and the parameter name. This SQL
            // gets neither the bracket and # rewriting nor a CheckDatabaseTypeCommands pass.
            string sql = "INSERT INTO " + _TableName + " ( ";
            #region section for generation of string of field names

            int counter = 0;
            foreach (FieldValueClass FV in fieldValues)
            {
                counter++;
                // counter separates the first entry from the rest, so commas appear only between
                // entries.
                if (counter == 1)
                    sql += " "+Functions.GetFieldAbsoluteName(FV.field)+" ";
                else
                    sql += " , "+Functions.GetFieldAbsoluteName(FV.field)+" ";
            }
            #endregion
            sql += " ) values (";

            #region section for generation of string of field values
            counter = 0;
            foreach (FieldValueClass FV in fieldValues)
            {
                counter++;
                // Null values are written as the literal NULL and get no parameter; the rest
                // become @name placeholders. Example: A=5 and B=null on table T give "INSERT INTO
                // T (  A  , B  ) values ( @A,NULL )".
                if (FV.value == null)
                {
                    if (counter == 1)
                        sql += "NULL";
                    else
                        sql += ",NULL";
                }
                else
                {
                    if (counter == 1)
                        sql += " @" + Functions.GetFieldAbsoluteName(FV.field) + "";
                    else
                        sql += " , @" + Functions.GetFieldAbsoluteName(FV.field) + "";
                }

            }
            #endregion
            sql += " )";


            #region code for filling @fields

            foreach (FieldValueClass FV in fieldValues)
            {
                // Parameters are added only for non-null values, under the same names as the
                // placeholders written above.
                if (FV.value != null)
                {
                    mySqlCommand.Parameters
                                .AddWithValue("@" + Functions.GetFieldAbsoluteName(FV.field), FV.value);
                }
            }


            #endregion



            this._ExecutedSql = sql;

            //execute it
            try
            {
                mySqlCommand.CommandText = _ExecutedSql;
                // Runs without a transaction and returns the connector's row count for the insert,
                // or -1 from the catch on failure.
                int result = mySqlCommand.ExecuteNonQuery();
                if (KeepConnection == false)
                    DisConnect();
                return result;
            }
            catch (Exception x)
            {
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
                string title = "مشکلی هنگام اضافه کردن اطلاعات پیش آمده";
                string message = "در این خصوص ، پیام های خطا" + "\r\n"
                    + "به شماره های سخت افزاری زیر";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = x.StackTrace + "\r\n" + sql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                return -1;


            }


        }



        /// <summary>
        /// Builds the same parameterized INSERT as Insert, then appends SELECT LAST_INSERT_ID() to
        /// the same command text, so both run in one round trip on one connection; returns the new
        /// auto-increment id, or -1.
        /// </summary>
        public override long InsertAndGetIdentity()
        {
            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }

            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand.Connection = MySQL;
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();

            string sql = "INSERT INTO " + this._TableName + " ( ";
            #region section for generation of string of field names

            int counter = 0;
            foreach (FieldValueClass FV in fieldValues)
            {
                counter++;
                if (counter == 1)
                    sql += " "+Functions.GetFieldAbsoluteName(FV.field)+" ";
                else
                    sql += " , "+Functions.GetFieldAbsoluteName(FV.field)+" ";
            }
            #endregion
            sql += " ) values (";

            #region section for generation of string of field values
            counter = 0;
            foreach (FieldValueClass FV in fieldValues)
            {
                counter++;
                if (FV.value == null)
                {
                    if (counter == 1)
                        sql += "NULL";
                    else
                        sql += ",NULL";
                }
                else
                {
                    if (counter == 1)
                        sql += " @" + Functions.GetFieldAbsoluteName(FV.field) + "";
                    else
                        sql += " , @" + Functions.GetFieldAbsoluteName(FV.field) + "";
                }
            }
            #endregion
            sql += " )";


            #region code for filling @fields

            foreach (FieldValueClass FV in fieldValues)
            {
                if (FV.value != null)
                {
                    mySqlCommand.Parameters
                                .AddWithValue("@" + Functions.GetFieldAbsoluteName(FV.field), FV.value);
               }
            }


            #endregion


            this._ExecutedSql = sql;

            // Unlike Insert, this SQL goes through CheckDatabaseTypeCommands before it runs.
            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            //now run the this._ExecutedSql to get the new identity
            DataTable dt = new DataTable();
            try
            {
                // The insert yields no result set, so the adapter fills dt from the SELECT; if the
                // new row got id 120, dt holds one row with CurrentIdentity 120.
                mySqlCommand.CommandText = _ExecutedSql + ";SELECT LAST_INSERT_ID() AS CurrentIdentity";
                new MySqlDataAdapter(mySqlCommand).Fill(dt);
            }
            catch (Exception x)
            {
                dt = null;
                if (KeepConnection == false)
                    DisConnect();
                // With ShowException off, the exception is thrown after DisConnect has already
                // run, and the code below is not reached.
                if (ShowException)
                    new ErrorMessage("مشکلی هنگام اضافه کردن اطلاعات پیش آمده", "", "Exception.Message = " + x.Message, "", x.StackTrace + "\r\n" + _ExecutedSql);
                else
                { throw new Exception("[via InsertAndGetIdentity] -> SqlQuery is : " + _ExecutedSql); }
            }
            // DisConnect may already have run in the catch; calling it again returns at once
            // because MySQL is then null.
            if (KeepConnection == false)
                DisConnect();
            if (dt == null)
                return -1;
            else
                return Convert.ToInt64(dt.Rows[0]["CurrentIdentity"].ToString());

        }




        /// <summary>
        ///   updates records of a specific table. all assignments should have been done previously.
        ///   it is the responsibility of the programmer to make sure the _condition is prepared appropriately.
        /// </summary>
        public override int Update()
        {
            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }


            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();
            mySqlCommand.Connection = MySQL;

            // Example: A=5, B=null and _Condition "Id=7" on table T give "UPDATE T SET A= @A  ,
            // B=NULL  where Id=7"; null values become literal NULL and get no parameter.
            string sql = "UPDATE " + _TableName + " SET ";
            #region section for generation of string of field=values

            int counter = 0;
            foreach (FieldValueClass FV in fieldValues)
            {
                counter++;
                if (FV.value == null)
                {
                    if (counter == 1)
                        sql += Functions.GetFieldAbsoluteName(FV.field) + "=NULL ";
                    else
                        sql += " , " + Functions.GetFieldAbsoluteName(FV.field) + "=NULL ";
                }
                else
                {
                    if (counter == 1)
                        sql += Functions.GetFieldAbsoluteName(FV.field) + "= @" + Functions.GetFieldAbsoluteName(FV.field) + " ";
                    else
                        sql += " , "+Functions.GetFieldAbsoluteName(FV.field) + "= @" + Functions.GetFieldAbsoluteName(FV.field) + " ";
                }
            }
            #endregion

            #region code for filling @fields

            foreach (FieldValueClass FV in fieldValues)
            {
                if (FV.value != null)
                {
                    mySqlCommand.Parameters
                                .AddWithValue("@" + Functions.GetFieldAbsoluteName(FV.field), FV.value);
                }
            }


            #endregion


            // With an empty _Condition no where clause is added, and the statement updates every
            // row of the table.
            if (_Condition.Equals("") == false)
                sql += " where " + _Condition;

            //initiate _ExecutedSql
            this._ExecutedSql = sql;
            this._ExecutedSql = CheckDatabaseTypeCommands(this._ExecutedSql);
            //execute it
            try
            {
                mySqlCommand.CommandText = _ExecutedSql;
                // Returns the connector's row count for the update, or -1 from the catch on
                // failure.
                int result = mySqlCommand.ExecuteNonQuery();
                if (KeepConnection == false)
                    DisConnect();
                return result;
            }
            catch (Exception x)
            {
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
                string title = "مشکلی هنگام به روز آوری رکوردها پیش آمده";
                string message = "در این خصوص ، پیام های خطا" + "\r\n"
                    + "به شماره های سخت افزاری زیر";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = x.StackTrace + "\r\n" + sql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);


                return -1;
            }
        }


        /// <summary>
        ///  Only returns a DataRow. This is mainly used for providing DataTypes in the selected record.
        ///  Having this datatype will be neccessary for checking validity of the inserted/updated data
        /// </summary>
        /// <returns></returns>
        protected override DataRow GetRow(string sql)
        {
          
            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }

            //convert from Access commands to MySQL commands
            sql = sql.Replace("[", "").
                      Replace("]", "").
                      Replace("#", "\"");

            // Unlike GetFirstRow, this method neither calls ResetDB nor touches the cached table;
            // the DataSet it fills is local.
            this._ExecutedSql = sql; //initiate SQL string

            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            MySqlCommand mySqlCommand = new MySqlCommand(_ExecutedSql, MySQL);//initiate MySQL objects
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();
            MySqlDataAdapter mySqlAdapter = new MySqlDataAdapter(mySqlCommand);//initiate MySQL objects

            DataSet dset = new DataSet();
            try
            {
                // With an empty result, Rows[0] throws after Fill has succeeded; the catch then
                // reports the error and returns null.
                int TotalRecords = mySqlAdapter.Fill(dset);
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
                // in case there is no row, we'll have no result


                return dset.Tables[0].Rows[0];


            }
            catch (Exception x)
            {

                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();

                string title = "مشکلی هنگام بازیابی اطلاعات پیش آمده";
                string message = "در این خصوص ، موردی یافت نشد" + "\r\n"
                    + "علت آن را پیدا کنید" + "\r\n"
                    + "و با معاونت فنی و پشتیبانی نرم افزار حسابداری نمونه 09120000000 تماس بگیرید";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = "x.StackTrace" + x.StackTrace + "\r\n";
                stakeTrace += "SelectSql : " + sql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                return null;
            }

        }

        /// <summary>
        ///  Only returns a DataRow. This is mainly used for providing DataTypes in the selected record.
        ///  Having this datatype will be neccessary for checking validity of the inserted/updated data
        /// </summary>
        /// <returns></returns>
        public override DataRow GetFirstRow(string sql)
        {
             // ResetDB runs before anything else; the full result is then kept in table, so a
             // later LoadRecords returns it without querying.
             ResetDB();

            this._ExecutedSql = sql; //initiate SQL string

            //convert from Access commands to MySQL commands
            this._ExecutedSql = this._ExecutedSql.
                                 Replace("[", "").
                                 Replace("]", "").
                                 Replace("#", "\"");

            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            //make connection in case of need
            if (IsConnected() == false)
                Connect(true);


            MySqlCommand mySqlCommand = new MySqlCommand(_ExecutedSql, MySQL);//initiate MySQL objects
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();
            MySqlDataAdapter mySqlAdapter = new MySqlDataAdapter(mySqlCommand);//initiate MySQL objects

            DataSet dset = new DataSet();
            try
            {
                int TotalRecords = mySqlAdapter.Fill(dset);
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
                this.table = dset.Tables[0];
                // An empty result returns null with no error report, unlike GetRow.
                if (table.Rows.Count == 0)
                    return null;
                return this.table.Rows[0];

            }
            catch (Exception x)
            {

                if (this.table != null) this.table.Dispose();
                this.table = null;
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
 
                string title = "مشکلی هنگام بازیابی اطلاعات پیش آمده";
                string message = "در این خصوص ، موردی یافت نشد" + "\r\n"
                    + "علت آن را پیدا کنید" + "\r\n"
                    + "و با معاونت فنی و پشتیبانی نرم افزار حسابداری نمونه 09120000000 تماس بگیرید";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = "x.StackTrace" + x.StackTrace + "\r\n";
                stakeTrace += "SelectSql : " + _ExecutedSql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                return null;
            }

        }

        /// <summary>
        /// Similar to GetFirstRow but returns a DataR as a result
        /// </summary>
        /// <returns></returns>
        public override DataR GetFirstRow2(string sql)
        {
             ResetDB();
            // GetFirstRow calls ResetDB again; its null result, for no rows or a failure, is
            // passed on, and any row is converted with ConvertToDataR.
            DataRow dt = GetFirstRow(sql);
            if (dt == null)
                return null;
            else
                return ConvertToDataR(dt);
        }

        /// <summary>
        ///  Only returns a DataRow. This is mainly used for providing DataTypes in the selected record.
        ///  Having this datatype will be neccessary for checking validity of the inserted/updated data
        /// </summary>
        /// <returns></returns>
        public override DataRow GetLastRow(string sql)
        {
             ResetDB();

            this._ExecutedSql = sql; //initiate SQL string



            //convert from Access commands to MySQL commands
            this._ExecutedSql = this._ExecutedSql.
                                 Replace("[", "").
                                 Replace("]", "").
                                 Replace("#", "\"");

            this._ExecutedSql = CheckDatabaseTypeCommands(_ExecutedSql);
            //make connection in case of need
            if (IsConnected() == false)
            {
                bool IsConnected = Connect(true);
            }


            MySqlCommand mySqlCommand = new MySqlCommand(_ExecutedSql, MySQL);//initiate MySQL objects
            mySqlCommand.CommandTimeout = Find_CommandTimeOut();
            MySqlDataAdapter mySqlAdapter = new MySqlDataAdapter(mySqlCommand);//initiate MySQL objects

            DataSet dset = new DataSet();
            try
            {
                int TotalRecords = mySqlAdapter.Fill(dset);
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();
                this.table = dset.Tables[0];
                if (table.Rows.Count == 0)
                    return null;
                // With 5 rows this returns Rows[4]; which row is last depends on the query's order
                // by.
                return this.table.Rows[table.Rows.Count - 1];

            }
            catch (Exception x)
            {

                if (this.table != null) this.table.Dispose();
                this.table = null;
                mySqlAdapter.Dispose();
                mySqlCommand.Dispose();
                if (KeepConnection == false)
                    DisConnect();

                string title = "مشکلی هنگام بازیابی اطلاعات پیش آمده";
                string message = "در این خصوص ، موردی یافت نشد" + "\r\n"
                    + "علت آن را پیدا کنید" + "\r\n"
                    + "و با معاونت فنی و پشتیبانی نرم افزار حسابداری نمونه 09120000000 تماس بگیرید";
                string innerError = "Exception.Message = " + x.Message;
                string stakeTrace = "x.StackTrace" + x.StackTrace + "\r\n";
                stakeTrace += "SelectSql : " + _ExecutedSql;
                new ErrorMessage(title, message, innerError, "", stakeTrace);
                return null;
            }

        }

        /// <summary>
        /// Similar to GetLastRow but returns a DataR as a result
        /// </summary>
        /// <returns></returns>
        public override DataR GetLastRow2(string sql)
        {
             ResetDB();
            // Same as GetFirstRow2 but built on GetLastRow, so a null for no rows or a failure is
            // passed on unchanged.
            DataRow dt = GetLastRow(sql);
            if (dt == null)
                return null;
            else
                return ConvertToDataR(dt);
        }


        /// <summary>
        /// returns the _ServerIP
        /// </summary>
        /// <returns>string</returns>
        public override string GetDatabaseServer()
        {
            // Splits the ConnectionString property on ';' into key=value pairs and returns the
            // value of the first key exactly equal to "Server"; the match is case-sensitive and
            // untrimmed, so "server=dbhost" or " Server=dbhost" is not found and "" is returned.
            if (ConnectionString.Equals(""))
                return "";

            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                string string1 = st.next();

                StringTokenizer st2 = new StringTokenizer(string1, "=");

                string prop = st2.next();
                string value = st2.next();
                if (prop.Equals("Server"))
                    return value;

            }

            return "";
        }

        /// <summary>
        /// returns the database name
        /// </summary>
        /// <returns>string</returns>
        public override string GetDatabaseName()
        {
            if (ConnectionString.Equals(""))
                return "";

            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                string string1 = st.next();

                StringTokenizer st2 = new StringTokenizer(string1, "=");

                string prop = st2.next();
                string value = st2.next();
                // Same exact, case-sensitive key match as GetDatabaseServer, here for "Database";
                // "" when the key is absent.
                if (prop.Equals("Database"))
                    return value;

            }

            return "";

        }

        /// <summary>
        /// returns the user of selected database.
        /// </summary>
        /// <returns>string</returns>
        public override string GetDatabaseUser()
        {
            if (ConnectionString.Equals(""))
                return "";

            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                string string1 = st.next();

                StringTokenizer st2 = new StringTokenizer(string1, "=");

                string prop = st2.next();
                string value = st2.next();
                // Keys are trimmed and lower-cased before comparing, so " User Id=app" and
                // "UID=app" both match.
                if (prop.Trim().ToLower().Equals("user id") || prop.Trim().ToLower().Equals("uid"))
                    return value;

            }

            return "";

        }

        /// <summary>
        /// returns the password of selected database.
        /// </summary>
        /// <returns>string</returns>
        public override string GetDatabasePass()
        {
            if (ConnectionString.Equals(""))
                return "";

            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                string string1 = st.next();

                StringTokenizer st2 = new StringTokenizer(string1, "=");

                string prop = st2.next();
                string value = st2.next();
                // Same trimmed, lower-cased comparison as GetDatabaseUser, accepting "password" or
                // "pwd".
                if (prop.Trim().ToLower().Equals("password") || prop.Trim().ToLower().Equals("pwd"))
                    return value;

            }

            return "";

        }

        public override int GetDatabasePort()
        {
            if (ConnectionString.Equals(""))
                return 0;

            StringTokenizer st = new StringTokenizer(ConnectionString, ";");
            while (st.hasNext())
            {
                string string1 = st.next();

                StringTokenizer st2 = new StringTokenizer(string1, "=");

                string prop = st2.next();
                string value = st2.next();
                // An exact "Port" key is required; "Port=3307" gives 3307, and a non-numeric value
                // makes Convert.ToInt32 throw to the caller.
                if (prop.Equals("Port"))
                    return Convert.ToInt32(value);

            }

            return 0;

        }

        /// <summary>
        /// Tries to check if the database has any table
        /// </summary>
        /// <returns></returns>
        public override bool ExistAnyTable()
        {
            try
            {
                ResetDB();
                // The information schema has one row per table or view in the named database, so
                // any row means the database is not empty; ResetDB comes first because LoadRecords
                // returns any cached table instead of querying.
                SelectSql = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '" + GetDatabaseName() + "'";
                DataTable dt = LoadRecords();
                if (IsEmptyTable(dt))
                    return false;
                else
                    return true;
            }
            catch
            {
                // Any exception raised on the way, including one from GetDatabaseName or the
                // emptiness check, is reported as false.
                return false;
            }
        }


    }
}
