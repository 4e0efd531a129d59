using System;
using System.Globalization;

namespace Commons.Classes
{
    public static class DT
    {
        /// <summary>
        /// The current time as SQL datetime text, e.g. "2021-10-13 14:05:09".
        /// </summary>
        public static string Now
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
        }
    }
}
