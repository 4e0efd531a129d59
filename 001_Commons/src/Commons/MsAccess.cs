/*
 * Wraps one OleDb connection to an Access database file, opened through the JET 4.0 provider, to
 * run update statements and to read query results into a DataTable. The file path comes from the
 * constructor argument, or, for the parameterless constructor, from the static DbFileName at
 * construction time. A caller can keep one connection for several calls by calling Connect before
 * RunSql, RunSqls or GetData and DisConnect afterwards. Otherwise each of those calls opens its
 * own connection and closes it before returning. Failures are reported through return values and
 * ErrorMessage, not through exceptions.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Data;

namespace Commons
{
    public  class MsAccess
    {
        /// <summary>
        /// Shared default path, read only by the parameterless constructor, so changing it later
        /// does not affect instances that already exist.
        /// </summary>
        public static string DbFileName = "";

        private string dbFile;
        private string Password;
        public string ErrorMessage;
        private OleDbConnection conn;
        /// <summary>
        /// True while the current connection was opened by RunSqls or GetData themselves, which
        /// then close it before returning. Connect resets it to false, so a connection opened by an
        /// explicit Connect call stays open across calls.
        /// </summary>
        private bool IsLocalConnection = false;
        public MsAccess(string dbFile)
        {
            this.dbFile = "";
            Password = "ABC-123-CBA";
            ErrorMessage = "";
            conn = null;
            IsLocalConnection = true;
            this.dbFile = dbFile;
        }
        public MsAccess()
        {
            dbFile = "";
            Password = "ABC-123-CBA";
            ErrorMessage = "";
            conn = null;
            IsLocalConnection = false;
            dbFile = DbFileName;
        }

        public bool IsConneced
        {
            get
            {
                if (conn == null)
                    return false;

                return conn.State == System.Data.ConnectionState.Open;
            }
        }
        /// <summary>
        /// Connects to the db file.
        /// </summary>
        public bool Connect()
        {
            if (dbFile.Equals(""))
            {
                ErrorMessage = "مسیر پایگاه داده مشخص نشده است";
                return false;
            }

            if (File.Exists(dbFile) == false)
            {
                ErrorMessage = "فایل پایگاه داده مورد نظر یافت نشد";
                return false;
            }

            // Persist Security Info=False keeps the database password out of the connection's
            // ConnectionString once it is open.
            string connStr = "Provider=Microsoft.JET.Oledb.4.0;Data Source="
            + dbFile + ";Persist Security Info=False;Jet OLEDB:Database Password=" + Password;

            conn = new OleDbConnection(connStr);
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            {
                ErrorMessage = "اتصال به پایگاه داده مورد نظر امکان پذیر نیست" + Environment.NewLine + ex.Message;
                conn.Dispose();
                conn = null;
                return false;
            }

            // A second check after Open: a connection that did not throw but is not Open still
            // counts as a failure and is discarded.
            if (conn.State != System.Data.ConnectionState.Open)
            {
                ErrorMessage = "اتصال به پایگاه داده مورد نظر امکان پذیر نیست";
                conn.Dispose();
                conn = null;
                return false;
            }
            IsLocalConnection = false;
            return true;
        }
        /// <summary>
        /// DisConnect from the db file.
        /// </summary>
        public bool DisConnect()
        {
            // Returns false only when there is no connection object; an error from Close is
            // ignored and still counts as success.
            if (conn == null)
                return false;

            if (conn.State != ConnectionState.Closed)
            {
                try
                {
                    conn.Close();
                }
                catch (Exception ex)
                {
                }
                conn = null;
            }

            return true;
        }
        /// <summary>
        /// return affected rowes
        /// </summary>
        public int RunSql(string sql)
        {
            // Single-statement form of RunSqls, with the same return values.
            return RunSqls(new string[] { sql });
        }
        /// <summary>
        /// return affected rowes
        /// </summary>
        public int RunSqls(string[] sqls)
        {

            // Runs the statements in order on one command and returns the sum of their
            // affected-row counts; for example, two statements touching 3 and 2 rows give 5. It
            // returns 0 if no connection can be made, and -1 at the first failing statement, with
            // ErrorMessage set; statements that ran before it are not undone here.
            if (conn == null)
            {
                bool result = Connect();
                // Set after Connect, which clears the flag, so this method knows it owns the
                // connection and must close it.
                IsLocalConnection = true;

                if (result == false)
                {
                    return 0;
                }

            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            int AffectedRows = 0;
            foreach (string sql in sqls)
            {
                cmd.CommandText = sql;
                try
                {
                    Int32 Rows = cmd.ExecuteNonQuery();
                    AffectedRows += Rows;

                }
                catch (Exception ex)
                {
                    // Closes a connection this call opened before reporting the error, so a failed
                    // call does not leave it open.
                    if (IsLocalConnection == true)
                    {
                        bool x = DisConnect();
                    }

                    ErrorMessage = "خطا در انجام فرمان" + Environment.NewLine + sql + Environment.NewLine + ex.Message;
                    return -1;
                }

            }

            if (IsLocalConnection == true)
            {
                bool x = DisConnect();
            }

            return AffectedRows;
        }
        public DataTable GetData(string sql)
        {
            ErrorMessage = "";
            // Three casings of a fixed substring are replaced in the query text before it runs, so
            // the statement that runs, and the one quoted in ErrorMessage, can differ from the
            // argument.
            sql = sql.Replace("had","hvaà").Replace("Had","hvaà").Replace("HAD","hvaà");

            if (conn == null)
            {
                bool result = Connect();
                IsLocalConnection = true;

                if (result == false)
                {
                    return null;
                }

            }

            OleDbCommand cmd = new OleDbCommand(sql, conn);
            // A timeout of 0 removes the limit, so long-running queries are not cut off.
            cmd.CommandTimeout = 0;
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds);
                da.Dispose();
                cmd.Dispose();

                if (IsLocalConnection == true) DisConnect();

                // Only the first result set is returned; if Fill produced no table, this index
                // throws and the catch returns null.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                da.Dispose();
                cmd.Dispose();

                if (IsLocalConnection == true)
                {
                    bool x = DisConnect();
                }

                ErrorMessage = "خطا در انجام فرمان" + Environment.NewLine + ex.Message + Environment.NewLine + sql;
                return null;
            }
        }
    }
}
