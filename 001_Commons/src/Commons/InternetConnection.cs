/*
 * Reports whether the machine appears to be online. It first calls wininet's
 * InternetGetConnectedState and, if that says no, falls back to an HTTP request to a fixed web
 * address. Setting CheckInternetConnection to false skips both checks and always reports
 * connected.
 */
using System;
using System.Drawing.Printing;
using System.Net;
using System.Runtime.InteropServices;

namespace Commons
{
    public class InternetConnection
    {
        public static bool CheckInternetConnection = true;
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool IsConnectedToInternet()
        {
            if (!CheckInternetConnection)
                return true;
            if(InternetGetConnectedState())
                return true;
            if (IsURLOnline())
                return true;
            return false;
        }
        private static bool InternetGetConnectedState()
        {
            int connDesc = 0;
            return InternetGetConnectedState(out connDesc, 0);
        }
        /// <summary>
        /// Any exception from GetResponse counts as offline, including a timeout, a name lookup
        /// failure or an HTTP error status raised as a WebException. On success, the response is
        /// closed before returning true.
        /// </summary>
        private static bool IsURLOnline()
        {
            System.Uri Url = new System.Uri("http://www.google.com");
            System.Net.WebRequest WebReq;
            System.Net.WebResponse Resp;
            WebReq = System.Net.WebRequest.Create(Url);

            try
            {
                Resp = WebReq.GetResponse();
                Resp.Close();
                WebReq = null;
                return true;
            }
            catch
            {
                WebReq = null;
                return false;
            }
        }

    }

}
