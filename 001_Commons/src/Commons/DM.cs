namespace Commons
{
    /// <summary>
    /// Display switches that the host program sets. TopMost other than 0 makes the progress
    /// dialogs (PGS, Marquee) stay above other windows.
    /// </summary>
    public static class DM
    {
        public static int TopMost = 0;
    }
}
