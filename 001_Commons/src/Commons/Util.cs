namespace Commons
{
    public static class Util
    {
        /// <summary>
        /// Ends each statement a script builder returns, as DatabaseUpdaterScripts ends its own.
        /// </summary>
        public const string CTR = "\r\n";
    }
}
