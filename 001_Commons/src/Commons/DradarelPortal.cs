/*
 * Exchanges HTTP POST requests with a remote portal for this installation. The constructor reads
 * encrypted account details from the local DriveInfo table. Each instance method puts those
 * details, or values the caller passes, into a parameter dictionary and posts it to one API path
 * under URL. The static GetWebResponseByJson and GetWebResponseByText helpers build the body on a
 * background task while the calling thread pumps messages and watches for a time-out. The reply
 * comes back as a string dictionary, together with the ref error flag and message.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Web;
using Janus.Windows.GridEX;
using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using NCalc;

#endregion

namespace Commons
{
    /// <summary>
    /// Holds the account details read once in the constructor; the calls without credential
    /// parameters reuse them, so create the object after DriveInfo has been filled.
    /// </summary>
    public class DradarelPortal
    {
        /// <summary>
        /// Contract number taken from DriveInfo; stays 0 when there is no row or decryption fails,
        /// and is sent as text in the Contract field.
        /// </summary>
        int Contract = 0;

        // The setting COMMONS_VENDOR_URL (an environment variable), where set, names another server
        // for the portal, such as the stand-in on 127.0.0.1 (stubs/VendorServer).
        string URL = Environment.GetEnvironmentVariable("COMMONS_VENDOR_URL") == null ? "https://asp.portal.example/" : Environment.GetEnvironmentVariable("COMMONS_VENDOR_URL") + "portal/";

        /// <summary>
        /// Credentials sent as the Username and SubSystemPass form fields; empty until the
        /// constructor finds a DriveInfo row that decrypts.
        /// </summary>
        string Username = "", SubSystemPass = "";
        /// <summary>
        /// Sent as the ServiceActiveCode form field by most calls; starts empty.
        /// </summary>
        string ServiceActiveCode = "";
        /// <summary>
        /// Serial number sent by the certificate, reset-code and registration requests; empty
        /// unless decrypted from DriveInfo.
        /// </summary>
        string SerialNo = "";

        #region Ctor

        /// <summary>
        /// Loads the account fields from DriveInfo, so each construction makes one database round
        /// trip and needs CommonsCF.cnnString to point at that database.
        /// </summary>
        public DradarelPortal()
        {
            var db = DBAccess.GetDB(CommonsCF.cnnString);

            // Only the first row is read; if the table is empty r2 is null and every field keeps
            // its initial empty or zero value.
            var r2 = db.GetFirstRow2("Select * from DriveInfo");
            if (r2 != null)
            {
                // The same key decrypts all four columns.
                var secret = "DRIVE_INFO_SECRET_PLACEHOLDER";
                try
                {
                    Username = Functions.Decrypt(r2.String("Username"), secret);
                    SubSystemPass = Functions.Decrypt(r2.String("SubSystemPass"), secret);
                    SerialNo = Functions.Decrypt(r2.String("SerialNo"), secret);
                    // Convert.ToInt32 throws on a non-numeric or out-of-range decrypted string,
                    // and that exception lands in the catch below.
                    Contract = Convert.ToInt32(Functions.Decrypt(r2.String("Contract"), secret));
                }
                catch
                {
                    // Any failure resets all four fields together, so the object never holds a mix
                    // of decrypted values and defaults.
                    Contract = 0;
                    Username = "";
                    SubSystemPass = "";
                    SerialNo = "";
                }
            }

            // The connection is closed once the row has been read; the rest of the class works
            // only from the cached fields.
            db.DisConnect();
        }


        #endregion

        #region DradarelPortal

        /// <summary>
        /// Asks APIs/UpdatePackageInfo about the package with the given UpdateCode and returns the
        /// reply's top-level properties as strings.
        /// </summary>
        public Dictionary<string,string> GetUpdateSate(int UpdateCode,ref bool HasError,ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("Username", Username);
            parameters.Add("SubSystemPass", SubSystemPass);
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            parameters.Add("UpdateCode", UpdateCode.ToString());
            var url = URL + "APIs/UpdatePackageInfo";

            var err = "";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            // Error is written only on failure, so on success it keeps whatever the caller passed
            // in; the dictionary is returned either way and can hold the server's fields even when
            // HasError is true.
            if (HasError)
            {
                Error = err;
                return dic;
            }

            return dic;

        }

        /// <summary>
        /// Overload that sends the credentials, contract and serial number loaded by the
        /// constructor.
        /// </summary>
        public Dictionary<string, string> GetCertificateDetail(ref bool HasError, ref string Error)
        {
            return GetCertificateDetail(Username, SubSystemPass, Contract, SerialNo, ref HasError, ref Error);
        }

        /// <summary>
        /// Sends the caller's values under the server's field names: Mobile goes out as Username
        /// and Password as SubSystemPass.
        /// </summary>
        public Dictionary<string,string> GetCertificateDetail(string Mobile,string Password,int ContractNo,string SerialNo,ref bool HasError,ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("Username", Mobile);
            parameters.Add("SubSystemPass", Password);
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            parameters.Add("Contract", ContractNo.ToString());
            parameters.Add("SerialNo", SerialNo);
            var url = URL + "APIs/GetCertificateDetail";

            var err = "";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return dic;
            }

            return dic;

        }

        /// <summary>
        /// Returns the server's current time from the time field of APIs/GetUnixDateTime, or 0 when
        /// the request fails.
        /// </summary>
        public int GetNowDate(ref bool HasError,ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("Username", Username);
            parameters.Add("SubSystemPass", SubSystemPass);
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            var url = URL + "APIs/GetUnixDateTime";

            var err = "";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return 0;
            }
            else
            {
                // A missing time key throws KeyNotFoundException, and a value outside the Int32
                // range throws OverflowException; neither is caught here.
                return Convert.ToInt32(dic["time"]);
            }
        }

        /// <summary>
        /// Checks the given credentials against APIs/AuthenticateSubSystem; the result is true
        /// exactly when the helper reports no error, and the reply's fields are discarded.
        /// </summary>
        public bool IsValidClient(string Username,string Password,ref bool HasError,ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("Username", Username);
            parameters.Add("SubSystemPass", Password);
            var url = URL + "APIs/AuthenticateSubSystem";

            var err ="";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return false;
            }
            else
            {
                // Cleared on success so a stale message from the caller does not survive.
                Error = "";
                return true;
            }
        }

        /// <summary>
        /// Looks up the contract loaded in the constructor and returns the Username the server
        /// reports for it, or an empty string on failure.
        /// </summary>
        public string GetContractUsername(ref bool HasError, ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            parameters.Add("Contract", Contract.ToString());
            var url = URL + "APIs/GetContractCompletelyDetail";

            var err = "";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return "";
            }
            else
            {
                // err is empty here because the helper clears its message when the status is
                // success.
                Error = err;
                // A successful reply without a Username property throws KeyNotFoundException.
                return dic["Username"];
            }
        }

        /// <summary>
        /// Registers this installation, identified by the disk serial HddSn, against the given
        /// account and contract; ContractNo is a long here, while the Contract field is an int.
        /// </summary>
        public Dictionary<string, string> RegisterSoftwareInstallation(string Username, string Password, long ContractNo, string SerialNo, string HddSn, ref bool HasError,ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            parameters.Add("Username", Username);
            parameters.Add("SubSystemPass", Password);
            parameters.Add("Contract", ContractNo.ToString());
            parameters.Add("SerialNo", SerialNo);
            parameters.Add("HddSn", HddSn);
            var url = URL + "APIs/RegisterSoftwareInstallation";

            var err = "";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return dic;
            }
            else
            {
                Error = "";
                return dic;
            }
        }

        /// <summary>
        /// Requests a reset code with the cached account fields; the path has no APIs/ prefix, and
        /// the call goes through CommonsCF.GetWebResponseByJson rather than this class's helper.
        /// </summary>
        public string GetResetPassCode(ref bool HasError, ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("Username", Username);
            parameters.Add("SubSystemPass", SubSystemPass);
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            parameters.Add("Contract", Contract.ToString());
            parameters.Add("SerialNo", SerialNo);

            var url = URL + "ResetPasswordUrl";
            var err = "";
            var dic = CommonsCF.GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return "";
            }
            else
            {
                // A reply without a Code property throws KeyNotFoundException.
                var code = dic["Code"];
                return code;
            }
        }
    
        /// <summary>
        /// Fetches APIs/GetSubSystems for the cached account and contract; Error is set only on
        /// failure, and the dictionary is returned in both cases.
        /// </summary>
        public Dictionary<string,string> GetWordPressSubSystems(ref bool HasError,ref string Error)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("Username", Username);
            parameters.Add("SubSystemPass", SubSystemPass);
            parameters.Add("ServiceActiveCode", ServiceActiveCode);
            parameters.Add("Contract", Contract.ToString());

            var url = URL + "APIs/GetSubSystems";
            var err = "";
            var dic = GetWebResponseByJson(url, parameters, ref HasError, ref err);
            if (HasError)
            {
                Error = err;
                return dic;
            }
            else
            {
                return dic;
            }
        }

        /// <summary>
        /// Sends a form-urlencoded body with no file and no progress window.
        /// </summary>
        public static Dictionary<string,string> GetWebResponseByJson(string url, Dictionary<string, string> parameters,ref bool HasError,ref  string msg)
        {
            return GetWebResponseByJson(url, parameters, "", "","", false, ref HasError, ref msg);
        }

        /// <summary>
        /// Same as above, but lets the caller show the progress marquee while waiting.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByJson(string url, Dictionary<string, string> parameters, bool ShowProgress, ref bool HasError, ref string msg)
        {
            return GetWebResponseByJson(url, parameters, "","","", ShowProgress, ref HasError, ref msg);
        }

        /// <summary>
        /// Sends one POST and returns the reply's top-level JSON properties as strings. The request
        /// runs in a Task so the calling thread can keep pumping messages. Results cross back
        /// through the captured locals error, hasError and ret. An empty fileParamName selects a
        /// form-urlencoded body; otherwise the parameters and the file at FilePath go out as
        /// multipart/form-data.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByJson(string url, Dictionary<string, string> parameters, string fileParamName,string FilePath,string FileName, bool ShowProgress, ref bool HasError, ref string msg)
        {
            var ret = new Dictionary<string, string>();
            var watch = new System.Diagnostics.Stopwatch();
            watch.Start();
            // Time-out in seconds, checked once per second in the loop below, so the wait ends at
            // the first check on or after 5 s.
            int MaxDelay = 5;
            string error = "";
            bool hasError = false;
            CancellationTokenSource source = new CancellationTokenSource();
            CancellationToken token = source.Token;

            // Only https addresses change ServicePointManager, and those settings are
            // process-wide, so they also apply to later requests anywhere in the process.
            if (url.ToLower().StartsWith("https"))
            {
                // Overwritten two lines down; the protocol set that takes effect is Tls, Tls11 and
                // Tls12.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // Sends the POST body at once instead of first waiting for a 100-Continue reply.
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }

            // Stays null unless ShowProgress is true, and is closed under the same condition after
            // the wait.
            Marquee m = null;
            if (ShowProgress)
                m = Marquee.ShowPgs("Please wait... (" + MaxDelay.ToString() + " s)");

            // The lambda writes error, hasError and ret, which the calling thread reads after the
            // polling loop.
            System.Threading.Tasks.Task thread  = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
               
                HttpWebRequest request = null;
                var req = true;
                try
                {
                    // A malformed url makes Create throw; req then skips the rest of the task and
                    // the exception text becomes the error.
                    request = (HttpWebRequest)WebRequest.Create(url);
                }
                catch (Exception e)
                {
                    error = e.Message;
                    hasError = true;
                    req = false;
                }

                if (req)
                {
                    var postData = "";
                    // Builds key=value pairs joined by &, escaping only the values; for example
                    // {a: "x y", b: "1"} gives a=x%20y&b=1, in the dictionary's enumeration order.
                    foreach (KeyValuePair<string, string> entry in parameters)
                    {
                        // The first pair gets no separator; every later pair is preceded by &.
                        if (postData.Equals(""))
                            postData += "";
                        else
                            postData += "&";

                        // A null value makes EscapeDataString throw, which faults the task and is
                        // reported by the IsFaulted check after the loop.
                        postData += entry.Key + "=" + Uri.EscapeDataString(entry.Value);
                    }

                    byte[] postByte = null;

                    request.Method = "POST";

                    Stream sm = null;

                    var send = false;

                    if (fileParamName.Equals(""))
                    {
                        // Escaped values are plain ASCII, so ASCII encoding keeps them intact;
                        // ContentLength must be set before the request stream is opened.
                        postByte = System.Text.Encoding.ASCII.GetBytes(postData);
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = postByte.Length;

                        try
                        {
                            // Opening the request stream connects to the server, so connection
                            // failures surface here and send stays false.
                            sm = request.GetRequestStream();
                            sm.Write(postByte, 0, postByte.Length);
                            send = true;
                        }
                        catch (Exception e)
                        {
                            error = "Error sending request!\n\n" + e.Message;
                            hasError = true;
                        }

                    }
                    else
                    {
                        // Maps the file extension, ignoring case, to the Content-Type of the file
                        // part; any extension not listed leaves it empty.
                        var fileExt = "";
                        if (FilePath.ToLower().EndsWith(".jpeg"))
                        {
                            fileExt = "image/jpeg";
                        }
                        else if (FilePath.ToLower().EndsWith(".jpg"))
                        {
                            fileExt = "image/jpg";
                        }
                        else if (FilePath.ToLower().EndsWith(".png"))
                        {
                            fileExt = "image/png";
                        }
                        else if (FilePath.ToLower().EndsWith(".gif"))
                        {
                            fileExt = "image/gif";
                        }
                        else if (FilePath.ToLower().EndsWith(".pdf"))
                        {
                            fileExt = "image/pdf";
                        }
                        else if (FilePath.ToLower().EndsWith(".css"))
                        {
                            fileExt = "text/css";
                        }

                        // The current tick count in hex makes the boundary differ from call to
                        // call.
                        var boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                        // Each part opens with CRLF, two dashes, the boundary and another CRLF.
                        byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

                        request.ContentType = "multipart/form-data; boundary=" + boundary;
                        request.KeepAlive = true;
                        string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

                        sm = request.GetRequestStream();
                        // Every parameter becomes its own form-data part, with the raw, unescaped
                        // value encoded as UTF-8.
                        foreach (string key in parameters.Keys)
                        {
                            sm.Write(boundaryBytes, 0, boundaryBytes.Length);
                            string formitem = string.Format(formdataTemplate, key, parameters[key]);
                            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                            sm.Write(formitembytes, 0, formitembytes.Length);
                        }
                        // One more boundary opens the file part that follows.
                        sm.Write(boundaryBytes, 0, boundaryBytes.Length);

                        string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                        string header = string.Format(headerTemplate, fileParamName, FileName, fileExt);
                        byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                        sm.Write(headerbytes, 0, headerbytes.Length);

                        // The file is copied in 4 KB chunks, so a large file is never held in
                        // memory at once.
                        FileStream fileStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                        byte[] buffer = new byte[4096];
                        int bytesRead = 0;
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            sm.Write(buffer, 0, bytesRead);
                        }
                        fileStream.Close();

                        // The closing boundary carries two trailing dashes, marking the last part.
                        byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                        sm.Write(trailer, 0, trailer.Length);
                        sm.Close();

                        send = true;
                    }


                    if (send)
                    {
                        try
                        {
                            // GetResponse throws a WebException for non-success HTTP statuses, so
                            // those replies are reported through the catch below and their bodies
                            // are not parsed.
                            var response = (HttpWebResponse)request.GetResponse();
                            using (var streamReader = new StreamReader(response.GetResponseStream()))
                            {
                                var js = new JavaScriptSerializer();
                                var ResString = streamReader.ReadToEnd();
                                // A body that is not a JSON object makes Parse throw, and the
                                // catch reports it as a send error.
                                JObject jsonBody = JObject.Parse(ResString);

                                // Every top-level property is copied as a string, and nested
                                // objects or arrays arrive as JSON text; ret is filled before
                                // status is checked, so a failed reply still returns its fields.
                                foreach (var item in jsonBody.Properties())
                                {
                                    var itm = item;
                                    ret.Add(itm.Name, itm.Value + "");
                                }

                                // If the reply has no status property, the indexer gives null and
                                // ToString throws, which the catch turns into an error.
                                if (jsonBody["status"].ToString().Equals("success"))
                                {
                                    error = "";
                                    hasError = false;
                                }
                                else
                                {
                                    // Any status other than success uses the server's msg text as
                                    // the error; a missing msg throws and is caught the same way.
                                    error = jsonBody["msg"].ToString();
                                    hasError = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            error = "Error sending request!\n\n" + e.Message;
                            hasError = true;
                        }
                    }
                }

               
            } , token);
            // Run the synchronous code on another thread (don't block the main thread)

            while (!thread.IsCompleted)
            {
                // This should prevent the freezing.
                Application.DoEvents();
                // A one-second sleep between checks means a finished request can be noticed up to
                // a second late; a reply at 1.2 s returns at about 2 s.
                Thread.Sleep(1000);

                // Well, this is where you put your timeout:
                if (watch.Elapsed.TotalSeconds >= MaxDelay)
                {
                    // Signals the token and stops waiting; the check after the loop then reports
                    // the time-out.
                    source.Cancel();
                    break;
                }

            }
            // m is non-null exactly when ShowProgress is true, so the same flag guards Close.
            if (ShowProgress)
                m.Close();

            watch.Stop();

            // A time-out, or an error the steps above do not catch (the multipart branch), is an
            // error too, not an empty success.
            if (thread.IsFaulted)
            {
                // A faulted Task wraps the thrown exception in an AggregateException, so the inner
                // exception holds the message to show.
                error = "Error sending request!\n\n" + thread.Exception.InnerException.Message;
                hasError = true;
            }
            else if (!thread.IsCompleted)
            {
                // With MaxDelay 5 this reads "No response in 5 s".
                error = "No response in " + MaxDelay.ToString() + " s";
                hasError = true;
            }

            // The ref outputs are written only here, so callers see no result until the wait is
            // over.
            msg = error;
            HasError = hasError;

            return ret;
        }

        
        /// <summary>
        /// Text variant with a 10-second limit, no file and no progress window.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, ref bool HasError, ref string msg)
        {
            var MaxDelay = 10;
            return GetWebResponseByText(url, parameters,"","","", false,MaxDelay, ref HasError, ref msg);
        }

        /// <summary>
        /// Lets the caller choose the time-out in seconds.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, int MaxDelay, ref bool HasError, ref string msg)
        {
            return GetWebResponseByText(url, parameters, "", "","", false, MaxDelay, ref HasError, ref msg);
        }


        /// <summary>
        /// Keeps the 10-second limit and lets the caller show the progress marquee.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, bool ShowProgress, ref bool HasError, ref string msg)
        {
            var MaxDelay = 10;
            return GetWebResponseByText(url, parameters, "","","", ShowProgress,MaxDelay, ref HasError, ref msg);
        }

        /// <summary>
        /// Builds the request the same way as GetWebResponseByJson, but keeps the reply body as raw
        /// text in RetData. After the wait, RetData goes to Res.Read, and its name/value entries
        /// fill the returned dictionary. MaxDelay comes from the caller.
        /// </summary>
        public static Dictionary<string, string> GetWebResponseByText(string url, Dictionary<string, string> parameters, string fileParamName, string FilePath, string FileName, bool ShowProgress, int MaxDelay, ref bool HasError, ref string msg)
        {
            var ret = new Dictionary<string, string>();
            var watch = new System.Diagnostics.Stopwatch();
            watch.Start();
            string error = "";
            
            var RetData = "";
            bool hasError = false;
            CancellationTokenSource source = new CancellationTokenSource();
            CancellationToken token = source.Token;

            if (url.ToLower().StartsWith("https"))
            {
                // Sets only Tls11 and Tls12 and leaves Expect100Continue alone; the setting is
                // process-wide, so it replaces whatever the JSON helper set earlier.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                
            }

            Marquee m = null;
            if (ShowProgress)
                m = Marquee.ShowPgs("Please wait... (" + MaxDelay.ToString() + " s)");

            System.Threading.Tasks.Task thread  = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
               
                HttpWebRequest request = null;
                var req = true;
                try
                {
                    // As in the JSON helper, a malformed url ends the task here with the exception
                    // text as the error.
                    request = (HttpWebRequest)WebRequest.Create(url);
                }
                catch (Exception e)
                {
                    error = e.Message;
                    hasError = true;
                    req = false;
                }

                if (req)
                {
                    var postData = "";
                    // Same pairing as the JSON helper: keys raw, values escaped, joined by &.
                    foreach (KeyValuePair<string, string> entry in parameters)
                    {
                        if (postData.Equals(""))
                            postData += "";
                        else
                            postData += "&";

                        postData += entry.Key + "=" + Uri.EscapeDataString(entry.Value);
                    }

                    byte[] postByte = null;

                    request.Method = "POST";

                    Stream sm = null;

                    var send = false;

                    if (fileParamName.Equals(""))
                    {
                        postByte = System.Text.Encoding.ASCII.GetBytes(postData);
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = postByte.Length;

                        try
                        {
                            // A connection failure here leaves send false, so no reply is read and
                            // RetData stays empty.
                            sm = request.GetRequestStream();
                            sm.Write(postByte, 0, postByte.Length);
                            send = true;
                        }
                        catch (Exception e)
                        {
                            error = "Error sending request!\n\n" + e.Message;
                            hasError = true;
                        }

                    }
                    else
                    {
                        var fileExt = "";
                        if (FilePath.ToLower().EndsWith(".jpeg"))
                        {
                            fileExt = "image/jpeg";
                        }
                        else if (FilePath.ToLower().EndsWith(".jpg"))
                        {
                            fileExt = "image/jpg";
                        }
                        else if (FilePath.ToLower().EndsWith(".png"))
                        {
                            fileExt = "image/png";
                        }
                        else if (FilePath.ToLower().EndsWith(".gif"))
                        {
                            fileExt = "image/gif";
                        }
                        else if (FilePath.ToLower().EndsWith(".pdf"))
                        {
                            fileExt = "image/pdf";
                        }
                        else if (FilePath.ToLower().EndsWith(".css"))
                        {
                            fileExt = "text/css";
                        }

                        // Same multipart layout as the JSON helper: one part per parameter, then
                        // the file part and the closing boundary.
                        var boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                        byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

                        request.ContentType = "multipart/form-data; boundary=" + boundary;
                        request.KeepAlive = true;
                        string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

                        sm = request.GetRequestStream();
                        foreach (string key in parameters.Keys)
                        {
                            sm.Write(boundaryBytes, 0, boundaryBytes.Length);
                            string formitem = string.Format(formdataTemplate, key, parameters[key]);
                            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                            sm.Write(formitembytes, 0, formitembytes.Length);
                        }
                        sm.Write(boundaryBytes, 0, boundaryBytes.Length);

                        string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                        string header = string.Format(headerTemplate, fileParamName, FileName, fileExt);
                        byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                        sm.Write(headerbytes, 0, headerbytes.Length);

                        FileStream fileStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                        byte[] buffer = new byte[4096];
                        int bytesRead = 0;
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            sm.Write(buffer, 0, bytesRead);
                        }
                        fileStream.Close();

                        byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                        sm.Write(trailer, 0, trailer.Length);
                        sm.Close();

                        send = true;
                    }


                    if (send)
                    {
                        try
                        {
                            // Non-success HTTP statuses throw here and go to the catch, leaving
                            // RetData empty.
                            var response = (HttpWebResponse)request.GetResponse();
                            using (var streamReader = new StreamReader(response.GetResponseStream()))
                            {
                                var resp = streamReader.ReadToEnd();

                                // Kept unparsed; RetData stays empty if the request failed or the
                                // wait ended first.
                                RetData = resp;

                            }
                        }
                        catch (Exception e)
                        {
                            error = "Error sending request!\n\n" + e.Message;
                            hasError = true;
                        }
                    }
                }

               
            } , token);
            // Run the synchronous code on another thread (don't block the main thread)

            while (!thread.IsCompleted)
            {
                // This should prevent the freezing.
                Application.DoEvents();
                // Checks ten times a second, so completion and the time-out are both noticed
                // within about 100 ms.
                Thread.Sleep(100);

                // Well, this is where you put your timeout:
                if (watch.Elapsed.TotalSeconds >= MaxDelay)
                {
                    source.Cancel();
                    break;
                }

            }
            if (ShowProgress)
                m.Close();

            watch.Stop();

            bool _HasError = false;
            string _msg = "";
            // Res.Read receives whatever RetData holds at this point, including an empty string
            // after a failure or time-out.
            var list = Res.Read(RetData, ref _HasError, ref _msg);
            // An error from the task takes precedence over the message Res.Read returns.
            msg = hasError ? error : _msg;

            // Each entry becomes one key; a name that appears twice makes Add throw an
            // ArgumentException on the calling thread.
            foreach (var res in list)
            {
                ret.Add(res.name, res.value); 
            }


            if (_HasError)
            {
                HasError = false;
            }
            else
            {
                HasError = true;
            }

            return ret;
        }

        #endregion
    }




}
