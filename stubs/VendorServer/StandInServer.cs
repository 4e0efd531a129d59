// Stands in for the vendor's web servers: the central server (CommonsCF.GetDradarelUrl(), the
// respCode "000" protocol of DradarelCenterManager) and the portal (DradarelPortal, the status
// "success" protocol). It listens on 127.0.0.1 only. It is a licence and sign-in service that
// refuses every call in the protocol's own error form; only the clock calls (GetNowDate,
// GetUnixDateTime) answer, with this machine's own clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace VendorServer
{
    public sealed class StandInServer
    {
        public const string Refusal = "سرور جایگزین: درخواست های مجوز، فعال سازی، ثبت و ورود پذیرفته نمی شود";

        readonly HttpListener listener = new HttpListener();
        Thread thread;

        /// <param name="prefix">e.g. http://127.0.0.1:5099/</param>
        public StandInServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                try { Answer(ctx); }
                catch { }
            }
        }

        static void Answer(HttpListenerContext ctx)
        {
            using (var reader = new StreamReader(ctx.Request.InputStream))
                reader.ReadToEnd();

            string path = ctx.Request.Url.AbsolutePath;
            var body = new Dictionary<string, string>();
            if (path.EndsWith("/DB/NowDate/GetNowDate"))
            {
                DateTime now = DateTime.Now;
                var pc = new PersianCalendar();
                body["respCode"] = "000";
                body["respText"] = "";
                body["NowDate"] = (pc.GetYear(now) * 10000 + pc.GetMonth(now) * 100 + pc.GetDayOfMonth(now)).ToString();
            }
            else if (path.EndsWith("/APIs/GetUnixDateTime"))
            {
                body["status"] = "success";
                body["msg"] = "";
                body["time"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            }
            else if (path.Contains("/APIs/"))
            {
                // The portal's protocol.
                body["status"] = "error";
                body["msg"] = Refusal;
            }
            else
            {
                // The central server's protocol: any respCode other than "000" is an error.
                body["respCode"] = "403";
                body["respText"] = Refusal;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(body));
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
