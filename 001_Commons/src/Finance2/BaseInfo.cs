namespace Finance2
{
    internal static class BaseInfo
    {
        /// <summary>
        /// Follows each statement LI queues for table. What the sync side recorded for the table
        /// is not in this source; the suffix ends the statement.
        /// </summary>
        public static string MakeUpdtForSync(string table)
        {
            return Commons.Util.CTR;
        }
    }
}
