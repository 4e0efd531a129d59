using System.Collections.Generic;

namespace DrabeRix.Private
{
    /// <summary>
    /// The open scale connections. The server adds each accepted connection; Calmenia removes it
    /// when the server reports its disconnection.
    /// </summary>
    internal static class Connections
    {
        public static List<CalmeniaClientThread> ListcConnectionThreads = new List<CalmeniaClientThread>();
    }
}
