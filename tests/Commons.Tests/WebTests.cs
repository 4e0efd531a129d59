/*
 * Runs the web layer against a local HTTP server and checks two things: every licence, member and
 * sign-in call of DradarelCenterManager and DradarelPortal must come back flagged with
 * StandInServer.Refusal, and the clock calls must return the current time. The StandIn fixture is
 * created once for the class through IClassFixture; it starts StandInServer on a free loopback
 * port and puts the prefix in COMMONS_VENDOR_URL. Other tests point that variable at a closed port
 * or use a listener that never answers, to check how failures are reported. The DownLoader tests
 * use a local HttpListener that streams a body in chunks, and they pump the WinForms message loop
 * until the download events fire.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using VendorServer;
using Xunit;

namespace Commons.Tests
{
    /// <summary>The vendor servers' stand-in (stubs/VendorServer) on a free 127.0.0.1 port, named by COMMONS_VENDOR_URL.</summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Owned by the fixture: started in the constructor and stopped in Dispose.
        /// </summary>
        readonly StandInServer server;

        public StandIn()
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            server = new StandInServer(prefix);
            server.Start();
            // The variable is set only after Start, so any call that reads it finds the server
            // already listening.
            Environment.SetEnvironmentVariable("COMMONS_VENDOR_URL", prefix);
        }

        public void Dispose()
        {
            server.Stop();
            // Setting the variable to null removes it from the process environment, so later
            // readers no longer see the stopped server's prefix.
            Environment.SetEnvironmentVariable("COMMONS_VENDOR_URL", null);
        }

        /// <summary>
        /// Binding to port 0 makes the OS assign an unused port, which is read back and then
        /// released. The port is free when this returns, but nothing reserves it.
        /// </summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    /// <summary>Web calls to the stand-in, downloads, the internet check.</summary>
    public class WebTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Matches the ref HasError/Error pair the web methods take, so each lambda can pass its
        /// two ref parameters straight through.
        /// </summary>
        delegate void Call(ref bool HasError, ref string Error);

        /// <summary>
        /// The flag starts false and the text starts empty, so the asserts pass only if the call
        /// itself set both. The error text must equal StandInServer.Refusal exactly.
        /// </summary>
        static void AssertRefused(Call call)
        {
            bool hasError = false;
            string error = "";
            call(ref hasError, ref error);
            Assert.True(hasError);
            Assert.Equal(StandInServer.Refusal, error);
        }

        [Fact]
        public void CentralServerRefusesEveryLicenceAndMemberCall()
        {
            var m = new DradarelCenterManager();
            // parts starts as "unchanged" to show that a refused GetCompanyTitle leaves its ref
            // argument alone. mobile and email start as "x", so the empty concatenation checked
            // below proves both were cleared.
            string parts = "unchanged", mobile = "x", email = "x", pic = "";
            long tafsil = 0;
            int count = 0;
            Dictionary<string, string> reply = null;

            // The reply is captured out of the lambda so its respCode can be checked after the
            // refusal.
            AssertRefused((ref bool e, ref string s) => reply = m.RegisterApp("u", "p", 12, "SN", "HDD", 1, 0, ref e, ref s));
            Assert.Equal("403", reply["respCode"]);
            AssertRefused((ref bool e, ref string s) => Assert.False(m.IsValidClient("u", "p", ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => Assert.Equal("", m.GetCompanyTitle("u", "p", 12, "SN", ref parts, ref e, ref s)));
            Assert.Equal("unchanged", parts);
            AssertRefused((ref bool e, ref string s) => Assert.Equal("", m.ChangeCompanyName("u", "p", 12, "SN", ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => Assert.Equal("", m.GetResetPassCode("u", "p", 12, "SN", ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => m.GetReceiveClientUsername(12, ref mobile, ref email, ref e, ref s));
            Assert.Equal("", mobile + email);
            AssertRefused((ref bool e, ref string s) => Assert.Equal("", m.GetFruit("u", "p", 12, "SN", 0, ref tafsil, ref pic, ref count, ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => Assert.False(m.ExistHelpFileNewVersion(1, 1, ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => m.GetUpdateSate("u", "p", "1", ref e, ref s));
            AssertRefused((ref bool e, ref string s) => m.GetHelpFiles("k", ref e, ref s));
            AssertRefused((ref bool e, ref string s) => m.GetTaxInsuranceTable("u", "p", 1403, ref e, ref s));
            AssertRefused((ref bool e, ref string s) => m.GetSalaryJobs("u", "p", 1403, 0, ref e, ref s));
            AssertRefused((ref bool e, ref string s) => m.SendSmses("u", "p", "0912", "m", ref e, ref s));
            AssertRefused((ref bool e, ref string s) => m.RequestSmsPattern("u", "p", 1, "t", ref e, ref s));
        }

        /// <summary>The portal reads its member from DriveInfo of the current database; here it has none.</summary>
        static DradarelPortal NewPortal()
        {
            // Replaces the process-wide CommonsCF.cnnString with a fresh database on every call.
            // DriveInfo is created with its four text columns but no rows, so the portal finds no
            // member.
            CommonsCF.cnnString = TestDb.Create("web");
            using (var cn = new MySqlConnection(CommonsCF.cnnString))
            {
                cn.Open();
                new MySqlCommand("CREATE TABLE DriveInfo (Username text, SubSystemPass text, SerialNo text, Contract text)", cn).ExecuteNonQuery();
            }
            return new DradarelPortal();
        }

        [Fact]
        public void PortalRefusesEveryLicenceAndSignInCall()
        {
            var p = NewPortal();

            AssertRefused((ref bool e, ref string s) => Assert.False(p.IsValidClient("u", "p", ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => p.RegisterSoftwareInstallation("u", "p", 12, "SN", "HDD", ref e, ref s));
            AssertRefused((ref bool e, ref string s) => p.GetCertificateDetail(ref e, ref s));
            AssertRefused((ref bool e, ref string s) => Assert.Equal("", p.GetContractUsername(ref e, ref s)));
            AssertRefused((ref bool e, ref string s) => p.GetUpdateSate(1, ref e, ref s));
            AssertRefused((ref bool e, ref string s) => p.GetWordPressSubSystems(ref e, ref s));
            // This one goes through CommonsCF, so the reply is in the central server's form.
            AssertRefused((ref bool e, ref string s) => Assert.Equal("", p.GetResetPassCode(ref e, ref s)));
        }

        [Fact]
        public void ClockCallsAnswerTheStandInsClock()
        {
            Functions.DateType = DateTypes.Shamsi;
            // The flag and text start in a failed state, so Assert.False proves GetNowDate cleared
            // the flag.
            bool hasError = true;
            string error = "x";
            Assert.Equal(DateTimeManager.GetNowDateLong(), new DradarelCenterManager().GetNowDate(ref hasError, ref error));
            Assert.False(hasError);

            // Seconds since the Unix epoch, taken in UTC. With unix = 1,700,000,000, any reply
            // from 1,699,999,940 to 1,700,000,060 passes the window of 60 seconds either way.
            long unix = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            int time = NewPortal().GetNowDate(ref hasError, ref error);
            Assert.False(hasError);
            Assert.InRange(time, unix - 60, unix + 60);
        }

        [Fact]
        public void StoppedServerIsReportedAsAnError()
        {
            // The fixture's prefix is saved here and put back in finally, because every test in
            // the class shares the variable.
            string saved = Environment.GetEnvironmentVariable("COMMONS_VENDOR_URL");
            string prefix = "http://127.0.0.1:" + StandIn.FreePort() + "/";
            // Starting and then stopping the server leaves a port with nothing listening, so
            // connections to it are refused.
            var stopped = new StandInServer(prefix);
            stopped.Start();
            stopped.Stop();
            Environment.SetEnvironmentVariable("COMMONS_VENDOR_URL", prefix);
            try
            {
                bool hasError = false;
                string error = "";
                Assert.Equal(0, new DradarelCenterManager().GetNowDate(ref hasError, ref error));
                Assert.True(hasError);
                Assert.StartsWith("خطا در فراخوانی وب سرویس:", error);

                hasError = false;
                // GetDradarelUrl is called only after the variable points at the closed port.
                CommonsCF.GetWebResponseByText(CommonsCF.GetDradarelUrl() + "x", new Dictionary<string, string>(), false, ref hasError, ref error);
                Assert.True(hasError);
                Assert.StartsWith("خطا در فراخوانی وب سرویس:", error);

                hasError = false;
                // The portal's own helper takes the URL directly and reports failures with an
                // English prefix, not the prefix the other two calls share.
                DradarelPortal.GetWebResponseByText(prefix + "x", new Dictionary<string, string>(), ref hasError, ref error);
                Assert.True(hasError);
                Assert.StartsWith("Error sending request!", error);
            }
            finally
            {
                Environment.SetEnvironmentVariable("COMMONS_VENDOR_URL", saved);
            }
        }

        [Fact]
        public void PortalTimeOutIsAnErrorNotAnEmptySuccess()
        {
            // The listener accepts the connection at the socket level but never reads or replies.
            // The request can only end by timing out, and that must give hasError with an empty
            // dictionary.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                string url = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/APIs/AuthenticateSubSystem";
                bool hasError = false;
                string error = "";
                var reply = DradarelPortal.GetWebResponseByJson(url, new Dictionary<string, string> { { "Username", "u" } }, ref hasError, ref error);
                Assert.True(hasError);
                Assert.Empty(reply);
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void MultipartStreamErrorIsReported()
        {
            bool hasError = false;
            string error = "";
            // The attachment path under the temp folder names no existing file, so the multipart
            // upload cannot read its stream.
            CommonsCF.GetWebResponseByJson(CommonsCF.GetDradarelUrl() + "DB/Office/Upload", new Dictionary<string, string> { { "a", "b" } },
                "file", Path.Combine(Path.GetTempPath(), "no-such-file.txt"), "x.txt", false, ref hasError, ref error);
            Assert.True(hasError);
            Assert.StartsWith("خطا در فراخوانی وب سرویس:", error);
        }

        [Fact]
        public void InternetCheckCanBeSwitchedOff()
        {
            // A static switch that is not restored afterwards. With it off, IsConnectedToInternet
            // must report true.
            InternetConnection.CheckInternetConnection = false;
            Assert.True(InternetConnection.IsConnectedToInternet());
        }

        /// <summary>A local HTTP server that sends body in chunks, pausing between them; declared overrides Content-Length.</summary>
        static HttpListener Serve(byte[] body, int chunk, int pauseMs, long declared, out string url)
        {
            // The returned listener belongs to the caller, who disposes it.
            int port = StandIn.FreePort();
            url = "http://127.0.0.1:" + port + "/file.bin";
            var l = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            l.Start();
            // A background thread serves exactly one request. It writes the body chunk by chunk,
            // flushing and pausing after each one, then aborts the response. For example, 20000
            // bytes in chunks of 4096 take five writes: four of 4096 and one of 3616. The catch
            // absorbs write errors, such as a client that goes away mid-stream. IsBackground keeps
            // the thread from holding the test process open.
            new Thread(() =>
            {
                try
                {
                    var ctx = l.GetContext();
                    // The declared length is sent as Content-Length whatever the body's real size.
                    ctx.Response.ContentLength64 = declared;
                    for (int i = 0; i < body.Length; i += chunk)
                    {
                        ctx.Response.OutputStream.Write(body, i, Math.Min(chunk, body.Length - i));
                        ctx.Response.OutputStream.Flush();
                        Thread.Sleep(pauseMs);
                    }
                    ctx.Response.Abort();
                }
                catch { }
            }) { IsBackground = true }.Start();
            return l;
        }

        /// <summary>
        /// Application.DoEvents processes messages queued to this thread while waiting. Pump stops
        /// when done is true or after 30 seconds and never fails by itself; the caller's asserts
        /// decide.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        [Fact]
        public void DownLoaderFetchesTheWholeFileWithProgress()
        {
            // (byte)i wraps at 256, so the body repeats 0 to 255. A shifted or reordered block
            // would still fail the final comparison.
            byte[] body = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();
            string url;
            string target = Path.Combine(Path.GetTempPath(), "commons_dl_whole.bin");
            using (var form = new Form())
            using (var server = Serve(body, 4096, 0, body.Length, out url))
            {
                var bar = new ProgressBar();
                var state = new Label();
                form.Controls.Add(bar);
                form.Controls.Add(state);
                // The form is shown so the progress bar and label are placed on a live form.
                form.Show();
                var d = new DownLoader { ProgressBar1 = bar, lblState = state };
                bool completed = false;
                int lastPercent = -1;
                d.DownloadCompleted += (s, e) => completed = true;
                var speeds = new List<decimal>();
                d.DownloadingProgressChanged += (s, e) => { lastPercent = e.percent; speeds.Add(e.speed); };

                d.StartDownload(url, target);
                // Checked before any pumping, so the maximum must already be set when
                // StartDownload returns.
                Assert.Equal(100, bar.Maximum);
                Pump(() => completed);

                Assert.True(completed);
                Assert.True(d.IsFinished);
                Assert.Equal(0, d.errorNumber);
                Assert.Equal(100, lastPercent);
                Assert.Equal(100, bar.Value);
                // Bytes per second: four reads of 255 bytes on this machine take far less than half a second.
                Assert.Contains(speeds, v => v > 2000);
                // The saved file must match the served body byte for byte.
                Assert.Equal(body, File.ReadAllBytes(target));
            }
            File.Delete(target);
        }

        [Fact]
        public void DownLoaderCancelStopsAndDeletesThePartialFile()
        {
            // 400000 bytes in chunks of 2000 with 20 ms pauses makes 200 writes and at least four
            // seconds of sending, so the cancel lands mid-transfer.
            byte[] body = new byte[400000];
            string url;
            string target = Path.Combine(Path.GetTempPath(), "commons_dl_cancel.bin");
            using (var server = Serve(body, 2000, 20, body.Length, out url))
            {
                var d = new DownLoader();
                bool canceled = false, completed = false;
                d.DownloadCanceled += (s, e) => canceled = true;
                d.DownloadCompleted += (s, e) => completed = true;

                d.StartDownload(url, target);
                // Cancelling only after some bytes have arrived tests a download that is actually
                // in progress.
                Pump(() => d.ReadedSize > 0);
                d.CancelDownload();
                // The wait ends on either event, so a download that wrongly completes stops the
                // wait instead of running out the 30 seconds.
                Pump(() => canceled || completed);

                Assert.True(canceled);
                Assert.False(completed);
                Assert.True(d.IsCanceled);
                Assert.False(d.IsFinished);
                Assert.False(File.Exists(target));
            }
        }
    }
}
