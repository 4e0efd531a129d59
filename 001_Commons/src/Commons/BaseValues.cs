namespace Commons
{
    public static class BaseValues
    {
        /// <summary>
        /// Number of the agents' group, joined unquoted into A.LI.II's statement in place of
        /// 'GroupID'.
        /// </summary>
        public static long GroupAgentNumber = 0;
    }
}
