/*
 * Static helpers shared across the program: Janus GridEX column factories, process-wide state such
 * as the connection string and current user, lock settings kept in application settings, and HTTP
 * POST calls to a service. The HTTP methods build a form-urlencoded or multipart body on a
 * background task. Meanwhile the calling thread pumps Windows messages and shows an optional
 * Marquee until the task ends or the delay runs out. GetWebResponseByJson reads the reply as one
 * JSON object and judges success by its respCode. GetWebResponseByText hands the raw reply text to
 * Res.Read, which splits it into R name/value pairs. Both return the pairs as a dictionary and
 * report failure through the ref HasError and msg arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using System.Management;
using System.Threading.Tasks;
using System.Threading;
using System.Diagnostics;

namespace Commons
{
    public sealed partial class CommonsCF
    {
        /// <summary>
        /// Process-wide state: one Random for the whole program, plus a connection string, user and
        /// settings that stay empty or null until some caller assigns them.
        /// </summary>
        public static Random Rand = new Random();
        public static int CommonsDllVersion = 18;
        public static string cnnString = "";
        public static UserClass CurrentUser = null;
        public static CommonSettingClass Setting = null;

        /// <summary>
        /// The getter casts the stored int setting straight to LockLocations, with no check that
        /// the number is a defined member. The setter saves the settings at once, so each
        /// assignment is persisted immediately rather than later.
        /// </summary>
        public static LockLocations LoackLocation
        {
            get
            {
                return (LockLocations)Properties.Settings.Default.LockLocation;
            }
            set
            {
                Properties.Settings.Default.LockLocation = (int)value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same pattern as LoackLocation: the setter writes the string setting and saves the
        /// settings immediately.
        /// </summary>
        public static string LockNetworkIP
        {
            get
            {
                return Properties.Settings.Default.LoackNetworkIP;
            }
            set
            {
                Properties.Settings.Default.LoackNetworkIP = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Shortest overload: a read-only bound column with a Sum total and an EndsWith text
        /// filter.
        /// </summary>
        public static GridEXColumn CreateColumn(string Key, string caption, int width, string FormatString)
        {
            return CreateColumn(Key, caption, width, FormatString, true);
        }

        /// <summary>
        /// Keeps the filter on with EndsWith as its operator; only the total is chosen by the
        /// caller.
        /// </summary>
        public static GridEXColumn CreateColumn(string Key, string caption, int width, string FormatString, Boolean HasSumTotal)
        {
            return CreateColumn(Key, caption, width, FormatString, HasSumTotal, true, ConditionOperator.EndsWith);
        }

        /// <summary>
        /// Builds a read-only column bound to the data field named Key, with the same format string
        /// for the cells and the total row.
        /// </summary>
        public static GridEXColumn CreateColumn(string Key, string caption, int width, string FormatString, Boolean HasSumTotal, Boolean HasFilter, ConditionOperator FilterType)
        {
            GridEXColumn clm = new GridEXColumn(Key);
            clm.Caption = caption;
            clm.DataMember = Key;
            clm.BoundMode = ColumnBoundMode.Bound;
            clm.FormatString = FormatString;
            // The total row uses the cells' format, so the summed value is shown the same way as
            // each cell.
            clm.TotalFormatString = FormatString;
            clm.Width = width;
            clm.EditType = EditType.NoEdit;
            if (HasSumTotal)
            {
                clm.AggregateFunction = AggregateFunction.Sum;
            }
            if (HasFilter)
            {
                clm.FilterEditType = FilterEditType.TextBox;
                clm.FilterRowComparison = FilterType;
                // Only Contains also changes the default comparison of the filter row; any other
                // operator is set on FilterRowComparison alone.
                if (FilterType == ConditionOperator.Contains)
                {
                    clm.DefaultFilterRowComparison = FilterConditionOperator.Contains;
                }
            }
            else
            {
                clm.FilterEditType = FilterEditType.NoEdit;
            }
            // Set in both branches, so a column without a filter editor still gets the operator
            // drop-down style in the filter row.
            clm.FilterRowButtonStyle = FilterRowButtonStyle.ConditionOperatorDropDown;

            return clm;
        }

        /// <summary>
        /// گرید کالم تیک دار می سازد
        /// </summary>
        public static GridEXColumn CreateSelectorColumn(string Key)
        {
            // Unlike CreateCheckboxColumn, no DataMember is set here, so only the Key names the
            // column. Width is fixed at 25 and sorting and resizing are off.
            GridEXColumn clm = new GridEXColumn(Key);
            clm.Caption = "";
            clm.BoundMode = ColumnBoundMode.Bound;
            clm.Width = 25;
            clm.EditType = EditType.CheckBox;
            clm.ColumnType = ColumnType.CheckBox;
            clm.AllowSort = false;
            clm.AllowSize = false;

            return clm;
        }

        /// <summary>
        /// گرید کالم تیک دار می سازد
        /// </summary>
        public static GridEXColumn CreateCheckboxColumn(string Key)
        {
            GridEXColumn clm = new GridEXColumn(Key);
            // Binds the check state to the data field named Key.
            clm.DataMember = Key;
            clm.Caption = "";
            clm.BoundMode = ColumnBoundMode.Bound;
            clm.Width = 25;
            clm.EditType = EditType.CheckBox;
            clm.ColumnType = ColumnType.CheckBox;
            clm.AllowSort = false;
            clm.AllowSize = false;

            return clm;
        }

        /// <summary>
        /// Builds an unbound, read-only image column, 20 wide, showing the image keyed by image in
        /// every cell, centred both ways. tooltip is used as the header's tooltip.
        /// </summary>
        public static GridEXColumn CreateLinkColumn(string Key, string image, string tooltip)
        {
            GridEXColumn clm = new GridEXColumn(Key);
            clm.Caption = "";
            clm.BoundMode = ColumnBoundMode.Unbound;
            clm.Width = 20;
            clm.EditType = EditType.NoEdit;
            clm.ColumnType = ColumnType.Image;
            clm.ImageKey = image;
            clm.CellToolTip = CellToolTip.Expanded;
            clm.HeaderToolTip = tooltip;

            clm.CellStyle.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            clm.CellStyle.ImageVerticalAlignment = ImageVerticalAlignment.Center;

            clm.AllowSort = false;
            clm.AllowSize = false;

            return clm;
        }

        /// <summary>
        /// Builds an unbound button column that always shows a button with the same text on every
        /// row. The text is centred and FontUnderline is left as TriState.Empty.
        /// </summary>
        public static GridEXColumn CreateButtonColumn(string Key, string text, int width)
        {
            GridEXColumn clm = new GridEXColumn(Key);
            clm.Caption = "";
            clm.BoundMode = ColumnBoundMode.Unbound;
            clm.Width = width;
            clm.EditType = EditType.NoEdit;
            clm.CellStyle.FontUnderline = TriState.Empty;
            clm.CellStyle.TextAlignment = TextAlignment.Center;
            clm.ButtonDisplayMode = CellButtonDisplayMode.Always;
            clm.ButtonStyle = ButtonStyle.Automatic;
            clm.ButtonText = text;
            clm.ColumnType = ColumnType.Button;
            clm.CellToolTip = CellToolTip.Expanded;

            clm.AllowSort = false;
            clm.AllowSize = false;

            return clm;
        }

        /// <summary>
        /// Base address for the service calls. Callers append the endpoint path. The setting
        /// COMMONS_VENDOR_URL (an environment variable), where set, names another server, such as the
        /// stand-in on 127.0.0.1 (stubs/VendorServer).
        /// </summary>
        public static String GetDradarelUrl()
        {
            // Any value of the variable, even an empty one, replaces the default. It is joined
            // with no separator, so it must end in a slash. An empty value gives just the relative
            // text api/v1/.
            string server = Environment.GetEnvironmentVariable("COMMONS_VENDOR_URL");
            if (server != null)
                return server + "api/v1/";
            return "https://api.example/api/v1/";
        }

        /// <summary>
        /// فراخوانی وب سرویس از نوع JSON
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByJson(string url, Dictionary<string, string> parameters, ref Boolean HasError, ref string msg)
        {
            // Form post without a file, with the progress window shown.
            return GetWebResponseByJson(url, parameters, "", "", "", true, ref HasError, ref msg);
        }

        public static Dictionary<string, string> GetWebResponseByJson(string url, Dictionary<string, string> parameters, bool ShowProgress, ref Boolean HasError, ref string msg)
        {
            // Form post without a file, with the progress window optional.
            return GetWebResponseByJson(url, parameters, "", "", "", ShowProgress, ref HasError, ref msg);
        }

        /// <summary>
        /// Posts parameters to url on a background task and parses the reply as one JSON object;
        /// its top-level properties become the returned dictionary. When fileParamName is empty the
        /// body is form-urlencoded. Otherwise it is multipart, with the file at FilePath sent under
        /// fileParamName as FileName. HasError is false only when the reply carries respCode 000.
        /// In every other case msg holds respText, an exception text or the timeout message.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByJson(string url, Dictionary<string, string> parameters, string fileParamName, string FilePath, string FileName, bool ShowProgress, ref Boolean HasError, ref string msg)
        {
            // Filled by the background task and returned as it is. It can hold the reply's
            // properties even when HasError is true, for example when respCode is not 000.
            var result = new Dictionary<string, string>();
            var sw = new Stopwatch();
            // Started before the progress window and the task, so the time limit counts from the
            // start of the method.
            sw.Start();

            // Wait limit in seconds for the polling loop below. It is also shown in the progress
            // text and the timeout message.
            int Max_Delay = 120;
            var HttpErrMsg = "";
            // These locals are captured by the task's lambda: the task writes them and the calling
            // thread reads them after the wait.
            var flagHttpError = false;
            // Cancelled when the wait runs past Max_Delay; the token is handed only to StartNew.
            var cancellationTokenSource = new CancellationTokenSource();
            var token = cancellationTokenSource.Token;

            // ServicePointManager settings are process-wide, so this switches every later request
            // in the process to TLS 1.2, not just this one.
            if (url.ToLower().StartsWith("https"))
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }

            Marquee pgs = null;
            
            // pgs stays null without ShowProgress; the Close after the loop tests the same flag.
            if (ShowProgress)
                pgs = Marquee.ShowPgs("سرویس پاسخگو حداکثر به مدت " + Max_Delay.ToString() + "ثانیه جواب درخواست را دریافت می کند...");

            // The request runs on a pool thread so the UI thread can keep pumping messages in the
            // loop below. The lambda reports only through the captured flags and result.
            Task task = Task.Factory.StartNew(() =>
            {

                HttpWebRequest request = null;
                bool boolStep1 = true;

                //step 1 - create request
                try
                {
                    // A malformed or unsupported url fails here, and boolStep1 then skips both the
                    // send and the receive steps.
                    request = (HttpWebRequest)WebRequest.Create(url);
                }
                catch (Exception exStep1)
                {
                    HttpErrMsg = exStep1.Message;
                    flagHttpError = true;
                    boolStep1 = false;
                }

                //step 2 - send request
                if (boolStep1)
                {
                    //step 2.S1
                    string parameterStr = "";
                    // Builds key=value pairs joined by &. Only values are escaped; keys go in as
                    // given. Example: {name: "a b", id: "7"} gives name=a%20b&id=7, in the
                    // dictionary's enumeration order. A null value makes EscapeDataString throw
                    // ArgumentNullException outside any try, and the IsFaulted check after the
                    // wait reports it.
                    foreach (KeyValuePair<string, string> param in parameters)
                    {
                        if (!parameterStr.Equals(""))
                            parameterStr += "&";

                        parameterStr += param.Key + "=" + Uri.EscapeDataString(param.Value);
                    }

                    byte[] requeststr = null;

                    //step 2.S2
                    request.Method = "POST";

                    Stream stream = null;
                    bool boolStep2 = false;

                    if (fileParamName.Equals(""))
                    {
                        //step 2.S3.1
                        requeststr = System.Text.Encoding.ASCII.GetBytes(parameterStr);
                        // ASCII is enough for the escaped values, since EscapeDataString leaves
                        // only ASCII characters in them.
                        request.ContentType = "application/x-www-form-urlencoded";
                        // ContentLength has to be set before GetRequestStream and has to equal the
                        // number of bytes written below.
                        request.ContentLength = requeststr.Length;

                        //step 2.S3.2.1
                        try
                        {
                            stream = request.GetRequestStream();
                            stream.Write(requeststr, 0, requeststr.Length);
                            // boolStep2 is set only after the whole body is written, so a failed
                            // send skips reading a response.
                            boolStep2 = true;
                        }
                        catch (Exception exStep2)
                        {
                            HttpErrMsg = "خطا در فراخوانی وب سرویس:" + exStep2.Message;
                            flagHttpError = true;
                        }

                    }
                    else
                    {
                        string contenttype = "";
                        // Chooses the content type from the file extension, ignoring case. Any
                        // other extension leaves it empty, and the part header then carries an
                        // empty Content-Type.
                        if (FilePath.ToLower().EndsWith(".txt"))
                        {
                            contenttype = "text/plain";
                        }
                        else if (FilePath.ToLower().EndsWith(".jpeg") || FilePath.ToLower().EndsWith(".jpg"))
                        {
                            contenttype = "image/jpeg";
                        }
                        else if (FilePath.ToLower().EndsWith(".gif"))
                        {
                            contenttype = "image/gif";
                        }
                        else if (FilePath.ToLower().EndsWith(".png"))
                        {
                            contenttype = "image/png";
                        }
                        else if (FilePath.ToLower().EndsWith(".pdf"))
                        {
                            contenttype = "application/pdf";
                        }
                        else if (FilePath.ToLower().EndsWith(".bmp"))
                        {
                            contenttype = "image/bmp";
                        }

                        const string boundaryPrefix = "--------------------------s1f5s6d4f65s41f5advbnyytu46querr";
                        // The current tick count in hex makes the boundary differ from call to
                        // call.
                        string boundary = boundaryPrefix + DateTime.Now.Ticks.ToString("x");
                        // Each part opens with CRLF, two dashes and the boundary, then CRLF. With
                        // boundary B, every field is therefore preceded by "\r\n--B\r\n".
                        string req_boundary = "\r\n--" + boundary;
                        byte[] reqb = Encoding.ASCII.GetBytes(req_boundary + "\r\n");
                        request.ContentType = "multipart/form-data; boundary=" + boundary;
                        request.KeepAlive = true;

                        string item_header = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                        // From here to the closing boundary nothing is inside a try, so any
                        // failure faults the task, and the IsFaulted check after the wait picks it
                        // up.
                        stream = request.GetRequestStream();
                        // Each parameter goes out as its own form-data part, with its value
                        // written unescaped as UTF-8 text.
                        foreach (string key in parameters.Keys)
                        {
                            stream.Write(reqb, 0, reqb.Length);
                            string formitem = string.Format(item_header, key, parameters[key]);
                            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                            stream.Write(formitembytes, 0, formitembytes.Length);
                        }

                        // One more boundary opens the file part, whose header gives the field
                        // name, the file name and the content type.
                        stream.Write(reqb, 0, reqb.Length);
                        string hdrformat = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                        string hdr = string.Format(hdrformat, fileParamName, FileName, contenttype);
                        byte[] hdrbytes = System.Text.Encoding.UTF8.GetBytes(hdr);
                        stream.Write(hdrbytes, 0, hdrbytes.Length);

                        // Copies the file in 8 KB blocks; cnt limits each write, including the
                        // last short one, to the bytes actually read.
                        FileStream fstream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                        byte[] imageData = new byte[1024 * 8];
                        int cnt = 0;
                        while ((cnt = fstream.Read(imageData, 0, imageData.Length)) > 0)
                        {
                            stream.Write(imageData, 0, cnt);
                        }
                        fstream.Close();

                        // The closing delimiter puts two dashes after the boundary to end the
                        // multipart body.
                        var reqf = Encoding.ASCII.GetBytes(req_boundary + "--\r\n");
                        stream.Write(reqf, 0, reqf.Length);
                        // Closing the request stream ends the body before GetResponse is called.
                        stream.Close();

                        boolStep2 = true;
                    }

                    //step 3 - receive response
                    if (boolStep2)
                    {
                        try
                        {
                            // GetResponse throws WebException for HTTP error statuses as well as
                            // for network failures, so both land in the catch below.
                            var response = (HttpWebResponse)request.GetResponse();
                            using (var objReader = new StreamReader(response.GetResponseStream()))
                            {
                                var serializer = new JavaScriptSerializer();
                                var resultText = objReader.ReadToEnd();

                                // The reply must be one JSON object; an array or non-JSON text
                                // throws and is reported by the catch. Each top-level value is
                                // stored as its ToString text, so a nested object or array becomes
                                // JSON text.
                                JObject json = JObject.Parse(resultText);
                                foreach (JProperty prop in json.Properties())
                                {
                                    result.Add(prop.Name, prop.Value.ToString());
                                }

                                // A reply without respCode makes json["respCode"] null, so this
                                // line throws and the catch reports it. By then result already
                                // holds every property of the reply.
                                if (json["respCode"].ToString().Equals("000"))
                                {
                                    HttpErrMsg = "";
                                    flagHttpError = false;
                                }
                                else
                                {
                                    // A missing respText throws in the same way, and msg then
                                    // carries the exception text instead.
                                    HttpErrMsg = json["respText"].ToString();
                                    flagHttpError = true;
                                }
                            }
                        }
                        catch (Exception exStep3)
                        {
                            HttpErrMsg = "خطا در فراخوانی وب سرویس:" + exStep3.Message;
                            flagHttpError = true;
                        }
                    }
                }

            }, token);

            // Polls every 10 ms and pumps UI messages so the window keeps repainting. After
            // Max_Delay seconds the wait ends, and the call is reported as timed out.
            while(!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if(sw.Elapsed.TotalSeconds >= Max_Delay)
                {
                    cancellationTokenSource.Cancel();
                    break;
                }
            }

            // The marquee is closed on every path, including a timeout.
            if(ShowProgress)
                pgs.Close();

            sw.Stop();

            // A time-out, or an error the steps above do not catch (the multipart branch), is an
            // error too, not an empty success.
            if (task.IsFaulted)
            {
                // The text comes from the first inner exception of the task's AggregateException.
                HttpErrMsg = "خطا در فراخوانی وب سرویس:" + task.Exception.InnerException.Message;
                flagHttpError = true;
            }
            else if (!task.IsCompleted)
            {
                HttpErrMsg = "سرویس در مدت " + Max_Delay.ToString() + " ثانیه پاسخ نداد";
                flagHttpError = true;
            }

            // The ref outputs are written only here, after the wait has ended.
            msg = HttpErrMsg;
            HasError = flagHttpError;

            return result;
        }

        /// <summary>
        /// Default overload: progress window shown, 120-second limit.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, ref Boolean HasError, ref string msg)
        {
            int Max_Delay = 120;
            return GetWebResponseByText(url, parameters, "", "", "", true, Max_Delay, ref HasError, ref msg);
        }

        /// <summary>
        /// Caller picks the limit in seconds; the progress window is shown.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, int MaxDelay, ref Boolean HasError, ref string msg)
        {
            return GetWebResponseByText(url, parameters, "", "", "", true, MaxDelay, ref HasError, ref msg);
        }

        /// <summary>
        /// With this overload the limit is 2 seconds, unlike the 120 used by the other short
        /// overloads.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, bool ShowProgress, ref Boolean HasError, ref string msg)
        {
            int Max_Delay = 2;
            return GetWebResponseByText(url, parameters, "", "", "", ShowProgress, Max_Delay, ref HasError, ref msg);
        }

        /// <summary>
        /// Same request building as GetWebResponseByJson, but the reply is parsed with Res.Read.
        /// HasError comes from that parse, so an empty reply gives HasError true. msg is the
        /// exception text of a failed send or receive, else the message of that parse.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, string fileParamName, string FilePath, string FileName, bool ShowProgress, int MaxDelay, ref Boolean HasError, ref string msg)
        {
            // Unlike GetWebResponseByJson, the task only stores the raw reply text, and parsing
            // happens on the calling thread after the wait.
            var result = new Dictionary<string, string>();
            var sw = new Stopwatch();
            sw.Start();

            var HttpErrMsg = "";
            var flagHttpError = false;
            // Stays empty if the request fails, faults or times out; Res.Read then reports that no
            // reply was given.
            string httpResultText = "";

            var cancellationTokenSource = new CancellationTokenSource();
            var token = cancellationTokenSource.Token;

            // Sets only the protocol here and leaves Expect100Continue as it is.
            if (url.ToLower().StartsWith("https"))
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }

            Marquee pgs = null;

            if (ShowProgress)
                pgs = Marquee.ShowPgs("سرویس پاسخگو حداکثر به مدت " + MaxDelay.ToString() + "ثانیه جواب درخواست را دریافت می کند...");

            Task task = Task.Factory.StartNew(() =>
            {

                HttpWebRequest request = null;
                // Starts false and becomes true only after Create succeeds.
                bool boolStep1 = false;

                //step 1 - create request
                try
                {
                    request = (HttpWebRequest)WebRequest.Create(url);
                    boolStep1 = true;
                }
                catch (Exception exStep1)
                {
                    HttpErrMsg = exStep1.Message;
                    flagHttpError = true;
                    boolStep1 = false;
                }

                //step 2 - send request
                if (boolStep1)
                {
                    //step 2.S1
                    string parameterStr = "";
                    foreach (KeyValuePair<string, string> param in parameters)
                    {
                        if (!parameterStr.Equals(""))
                            parameterStr += "&";

                        // Same encoding as the JSON variant: values escaped, keys as given, pairs
                        // joined by &.
                        parameterStr += param.Key + "=" + Uri.EscapeDataString(param.Value);
                    }

                    byte[] requeststr = null;

                    //step 2.S2
                    request.Method = "POST";

                    Stream stream = null;
                    bool boolStep2 = false;

                    if (fileParamName.Equals(""))
                    {
                        //step 2.S3.1
                        requeststr = System.Text.Encoding.ASCII.GetBytes(parameterStr);
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = requeststr.Length;

                        //step 2.S3.2.1
                        try
                        {
                            stream = request.GetRequestStream();
                            stream.Write(requeststr, 0, requeststr.Length);
                            boolStep2 = true;
                        }
                        catch (Exception exStep2)
                        {
                            HttpErrMsg = "خطا در فراخوانی وب سرویس:" + exStep2.Message;
                            flagHttpError = true;
                        }

                    }
                    else
                    {
                        string contenttype = "";
                        if (FilePath.ToLower().EndsWith(".txt"))
                        {
                            contenttype = "text/plain";
                        }
                        else if (FilePath.ToLower().EndsWith(".jpeg") || FilePath.ToLower().EndsWith(".jpg"))
                        {
                            contenttype = "image/jpeg";
                        }
                        else if (FilePath.ToLower().EndsWith(".gif"))
                        {
                            contenttype = "image/gif";
                        }
                        else if (FilePath.ToLower().EndsWith(".png"))
                        {
                            contenttype = "image/png";
                        }
                        else if (FilePath.ToLower().EndsWith(".pdf"))
                        {
                            contenttype = "application/pdf";
                        }
                        else if (FilePath.ToLower().EndsWith(".bmp"))
                        {
                            contenttype = "image/bmp";
                        }

                        const string boundaryPrefix = "--------------------------s1f5s6d4f65s41f5advbnyytu46querr";
                        string boundary = boundaryPrefix + DateTime.Now.Ticks.ToString("x");
                        string req_boundary = "\r\n--" + boundary;
                        byte[] reqb = System.Text.Encoding.ASCII.GetBytes(req_boundary + "\r\n");
                        request.ContentType = "multipart/form-data; boundary=" + boundary;
                        request.KeepAlive = true;

                        string item_header = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                        // The multipart writes are outside a try here too. This method never
                        // inspects task.IsFaulted, so such a failure only shows up as an empty
                        // reply text.
                        stream = request.GetRequestStream();
                        foreach (string key in parameters.Keys)
                        {
                            stream.Write(reqb, 0, reqb.Length);
                            string formitem = string.Format(item_header, key, parameters[key]);
                            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                            stream.Write(formitembytes, 0, formitembytes.Length);
                        }
                        stream.Write(reqb, 0, reqb.Length);

                        string hdrformat = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                        string hdr = string.Format(hdrformat, fileParamName, FileName, contenttype);
                        byte[] hdrbytes = System.Text.Encoding.UTF8.GetBytes(hdr);
                        stream.Write(hdrbytes, 0, hdrbytes.Length);

                        FileStream fstream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                        byte[] imageData = new byte[1024 * 8];
                        int cnt = 0;
                        while ((cnt = fstream.Read(imageData, 0, imageData.Length)) > 0)
                        {
                            stream.Write(imageData, 0, cnt);
                        }
                        fstream.Close();

                        var reqf = Encoding.ASCII.GetBytes(req_boundary + "--\r\n");
                        stream.Write(reqf, 0, reqf.Length);
                        stream.Close();
                        boolStep2 = true;
                    }

                    //step 3 - receive response
                    if (boolStep2)
                    {
                        try
                        {
                            var response = (HttpWebResponse)request.GetResponse();
                            using (var objReader = new StreamReader(response.GetResponseStream()))
                            {
                                var resultText = objReader.ReadToEnd();
                                // Kept for Res.Read after the wait; the reply is not parsed on the
                                // task.
                                httpResultText = resultText;
                            }
                        }
                        catch (Exception exStep3)
                        {
                            HttpErrMsg = "خطا در فراخوانی وب سرویس:" + exStep3.Message;
                            flagHttpError = true;
                        }
                    }
                }

            }, token);

            // Same wait as the JSON variant but bounded by MaxDelay. Once the limit passes,
            // httpResultText is read as it stands.
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (sw.Elapsed.TotalSeconds >= MaxDelay)
                {
                    cancellationTokenSource.Cancel();
                    break;
                }
            }

            if (ShowProgress)
                pgs.Close();

            sw.Stop();

            bool AllResponsesIsOk = true;
            string AllResponsesMsg = "";
            // Runs on every path. An empty text from a failed, faulted or timed-out request gives
            // AllResponsesIsOk false along with Res.Read's no-reply message.
            List<R> responses = Res.Read(httpResultText, ref AllResponsesIsOk, ref AllResponsesMsg);
            // Keeps the exception text of a failed request step; else the message Res.Read
            // produces.
            if (!flagHttpError)
                HttpErrMsg = AllResponsesMsg;
            // Res.Read returns every pair it finds, so a name that appears twice in the reply
            // makes Dictionary.Add throw ArgumentException here.
            foreach (R rr in responses)
            {
                result.Add(rr.name, rr.value);
            }

            // The final flag comes only from the reply's Stat entry. An earlier send or receive
            // error still ends with HasError true, because its empty reply has no Stat. Example: a
            // reply with only Stat ok gives HasError false, yet msg is Res.Read's no-reply text
            // because no Msg was found.
            if (AllResponsesIsOk)
            {
                flagHttpError = false;
            }
            else
            {
                flagHttpError = true;
            }

            msg = HttpErrMsg;
            HasError = flagHttpError;

            return result;
        }

        /// <summary>
        /// Parses input as one JSON object into name/value text, the same way the JSON reply is
        /// read, and JObject.Parse throws on invalid JSON or a non-object. Example: {"a":1,"b":"x"}
        /// gives a = "1" and b = "x".
        /// </summary>
        public static Dictionary<string, string> GetDictionaryFromString(string input)
        {
            var result = new Dictionary<string, string>();
            var serializer = new JavaScriptSerializer();
            string resultText = input;

            JObject json = JObject.Parse(resultText);
            foreach (JProperty prop in json.Properties())
            {
                result.Add(prop.Name, prop.Value.ToString());
            }

            return result;
        }

        public static string GetCurrencyScaleTitle(DBAccess db, int ScaleId)
        {
            db.ResetDB();

            // Prefers a row that is not marked deleted.
            DataR cur = db.GetFirstRow2("select * from CurrencyScale where Deleted = 0 and ScaleId = " + ScaleId.ToString() + " ");
            if (cur != null)
                return cur.String("FormalTitle");
            else
            {
                // Reached only when no undeleted row exists, so a deleted scale still yields its
                // title.
                cur = db.GetFirstRow2("select * from CurrencyScale where ScaleId = " + ScaleId.ToString() + " ");
                return cur.String("FormalTitle");
            }
        }
    }
}
