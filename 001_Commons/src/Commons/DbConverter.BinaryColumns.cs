using System;
using System.Collections.Generic;

namespace Commons
{
    public partial class DbConverter
    {
        /// <summary>
        /// True when GetBinaryContentTables names this column of this table. The table comes bracketed as in
        /// GetAllTables and the column as the data column names it, e.g. ("[dbo].[Articles]", "Picture").
        /// </summary>
        public bool IsBinaryColumn(string table, string column)
        {
            foreach (NameValuePair pair in GetBinaryContentTables())
            {
                if (pair.Name.ToLower().Equals(table.ToLower()) && pair.Value.ToLower().Equals("[" + column.ToLower() + "]"))
                    return true;
            }
            return false;
        }
    }
}
