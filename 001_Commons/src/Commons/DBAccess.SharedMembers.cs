using System;
using System.Data;

namespace Commons
{
    public abstract partial class DBAccess
    {
        protected static readonly string NEWLINE = Environment.NewLine;

        /// <summary>
        /// Server of the connection string, shown when no connection can be made.
        /// </summary>
        protected string ServerIP
        {
            get
            {
                return GetDatabaseServer();
            }
        }

        /// <summary>
        /// Port of the connection string (0 when it names none).
        /// </summary>
        protected int Port
        {
            get
            {
                return GetDatabasePort();
            }
        }

        /// <summary>
        /// Seconds a command may run, as T gives its commands.
        /// </summary>
        protected int Find_CommandTimeOut()
        {
            return 300;
        }

        /// <summary>
        /// Sets the value of a field for the next Insert or Update; a field given twice keeps the last value.
        /// A null value is written as NULL.
        /// </summary>
        public void AddFieldValue(string field, object value)
        {
            fieldValues.RemoveAll(F => F.field.ToLower().Equals(field.Trim().ToLower()));
            fieldValues.Add(new FieldValueClass(field, value));
        }

        /// <summary>
        /// Value of the column at index in the first loaded row.
        /// </summary>
        public long GetValueAsLong(int index)
        {
            if (table == null)
            {
                DataTable temp = LoadRecords();
            }

            if (IsEmptyTable(table))
            {
                throw new Exception("No records found in get value");
            }
            return Convert.ToInt64(table.Rows[0][index].ToString());
        }
    }
}
