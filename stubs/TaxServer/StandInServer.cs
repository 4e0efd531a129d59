// Stands in for the tax goods web service that frmSelectTaxStuff asks through
// CommonsCF.GetWebResponseByText (COMMONS_TAX_URL points the form at it, e.g.
// http://127.0.0.1:5098/). It listens on 127.0.0.1 only and answers POST .../RecordTaxStuff for
// real from the goods list it ships (goods.txt): it filters by code, title and the flags and
// returns pages of 100 from StartIndex, in the Res reply format (Stat, Msg, Records), each record
// being ID`IsGeneral`IsService`IsIrani`percent`Title and records joined by ~.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace TaxServer
{
    public sealed class StandInServer
    {
        // The separators of Commons.Res (entries) and Commons.Functions (records and fields).
        const string MAIN = "\u00070";
        const string SUB = "\u00071";
        const string RecordSep = "~";
        const string FieldSep = "`";
        public const int PageSize = 100;

        readonly HttpListener listener = new HttpListener();
        readonly List<string[]> goods;
        Thread thread;

        /// <param name="prefix">e.g. http://127.0.0.1:5098/</param>
        public StandInServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
            goods = LoadGoods();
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

        /// <summary>Rows of goods.txt: ID, IsGeneral, IsService, IsIrani, percent, Title.</summary>
        static List<string[]> LoadGoods()
        {
            var list = new List<string[]>();
            using (var stream = typeof(StandInServer).Assembly.GetManifestResourceStream("TaxServer.goods.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    list.Add(line.Split('\t'));
                }
            }
            return list;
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

        void Answer(HttpListenerContext ctx)
        {
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            string reply;
            if (ctx.Request.Url.AbsolutePath.EndsWith("/RecordTaxStuff"))
                reply = Search(ParseForm(body));
            else
                reply = "Stat" + SUB + "err" + MAIN + "Msg" + SUB + "درخواست ناشناخته";

            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        /// <summary>Reads an application/x-www-form-urlencoded body (values are UTF-8, %-escaped).</summary>
        static Dictionary<string, string> ParseForm(string body)
        {
            var result = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                result[Uri.UnescapeDataString(name.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return result;
        }

        static string Get(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value.Trim() : "";
        }

        /// <summary>
        /// Code: the goods ID contains it. Title: the title contains it. A flag sent as "1" keeps
        /// only goods that have it: chkIsService and chkOnlyService keep services, chkIsGeneral
        /// general goods, chkIsIrani domestic ones, chkArzeshAfzoodePercent those with a rate above
        /// 0. chkHalfFee has no field in the list, so it narrows nothing.
        /// </summary>
        string Search(Dictionary<string, string> form)
        {
            int start;
            if (!int.TryParse(Get(form, "StartIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out start) || start < 0)
                return "Stat" + SUB + "err" + MAIN + "Msg" + SUB + "شروع صفحه نامعتبر است";

            string code = Get(form, "Code");
            string title = Get(form, "Title");
            IEnumerable<string[]> found = goods;
            if (code.Length > 0)
                found = found.Where(g => g[0].Contains(code));
            if (title.Length > 0)
                found = found.Where(g => g[5].IndexOf(title, StringComparison.OrdinalIgnoreCase) >= 0);
            if (Get(form, "chkIsGeneral") == "1")
                found = found.Where(g => g[1] == "1");
            if (Get(form, "chkIsService") == "1" || Get(form, "chkOnlyService") == "1")
                found = found.Where(g => g[2] == "1");
            if (Get(form, "chkIsIrani") == "1")
                found = found.Where(g => g[3] == "1");
            if (Get(form, "chkArzeshAfzoodePercent") == "1")
                found = found.Where(g => decimal.Parse(g[4], CultureInfo.InvariantCulture) > 0);

            List<string[]> page = found.Skip(start).Take(PageSize).ToList();
            string records = string.Join(RecordSep, page.Select(g => string.Join(FieldSep, g)));
            return "Stat" + SUB + "ok" + MAIN + "Msg" + SUB + page.Count.ToString(CultureInfo.InvariantCulture) + " مورد" + MAIN + "Records" + SUB + records;
        }
    }
}
