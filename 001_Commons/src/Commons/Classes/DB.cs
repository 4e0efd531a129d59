namespace Commons.Classes
{
    public static class DB
    {
        /// <summary>
        /// An UPDATE of every row of table that sets column by expression, in which @[Column]
        /// stands for the column: ("t", "c", "@[Column] = TRIM(@[Column])") gives
        /// "UPDATE t SET c = TRIM(c);".
        /// </summary>
        public static string GetDataTypeString(string table, string column, string expression)
        {
            return "UPDATE " + table + " SET " + expression.Replace("@[Column]", column) + ";";
        }

        /// <summary>
        /// The same UPDATE that sets column back to its default.
        /// </summary>
        public static string GetDataTypeString(string table, string column)
        {
            return GetDataTypeString(table, column, "@[Column] = DEFAULT");
        }
    }
}
