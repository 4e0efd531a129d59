using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DrabeRix.Private;
using Scale;
using Xunit;

namespace DrabeRix.Tests
{
    // Calmenia's server on a free loopback port, with stand-in scales connecting from 127.0.0.2 and 127.0.0.3.
    public class CalmeniaTests : IDisposable
    {
        /// <summary>
        /// One timeout in milliseconds, shared by Until and Answer.
        /// </summary>
        const int Wait = 5000;
        /// <summary>
        /// A factor frame body: a header group, then one group per item. The header fields map in
        /// order to Time, Date, Cashier, Number, SumTotal, ProductCount, Tax, Off and SumAll. Each
        /// item group maps to MemoryNumber, WeightOrCount, UnitPrice, Price and ProductCode.
        /// </summary>
        const string Factor = "[10:15,1403/01/02,رضا,77,250000,2,9000,1000,258000][12,1.250,120000,150000,p12][13,2,50000,100000,p13]";
        readonly int port;
        /// <summary>
        /// A GUID-named directory per instance, so no test sees another test's log files.
        /// </summary>
        readonly string logPath = Path.Combine(Path.GetTempPath(), "calmenia-" + Guid.NewGuid().ToString("N"));
        readonly Calmenia calmenia;
        readonly List<StandInScale> scales = new List<StandInScale>();

        public CalmeniaTests()
        {
            // Set before Calmenia is constructed.
            Environment.SetEnvironmentVariable("DRABERIX_LISTEN_IP", "127.0.0.1");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Directory.CreateDirectory(logPath);
            // The trailing separator is kept on the path given to LogFilePath.
            calmenia = new Calmenia(ConnectionType.Wireless, port) { LogFilePath = logPath + Path.DirectorySeparatorChar };
            calmenia.Start();
        }

        public void Dispose()
        {
            // Calmenia is stopped first so its side closes the connections. Each scale then waits
            // for its socket to close before it is disposed, including scales a test has already
            // disposed.
            calmenia.Stop();
            foreach (StandInScale scale in scales)
            {
                scale.WaitClosed();
                scale.Dispose();
            }
            Directory.Delete(logPath, true);
        }

        /// <summary>
        /// Polls every 20 ms, about 250 tries within Wait. It returns false instead of throwing, so
        /// each caller asserts the result.
        /// </summary>
        static bool Until(Func<bool> test)
        {
            for (int waited = 0; waited < Wait; waited += 20)
            {
                if (test())
                    return true;
                Thread.Sleep(20);
            }
            return false;
        }

        StandInScale Connect(string name, string ip)
        {
            // The scale is recorded before connecting so Dispose cleans it up even if an assert
            // below fails.
            StandInScale scale = new StandInScale(name, ip);
            scales.Add(scale);
            string connected = null;
            // Each call adds another handler that is never removed. Filtering by ip and comparing
            // the reported port with this socket's local port ties the event to this connection,
            // not to an earlier one from the same address.
            calmenia.OnConnectCalmeniaClient += (scaleIp, scalePort) => { if (scaleIp == ip) connected = scalePort; };
            scale.Connect(port);
            Assert.True(Until(() => connected == scale.LocalPort.ToString()));
            Assert.True(Until(() => calmenia.ClientList.Any(c => c.Ip == ip && c.Port == connected)));
            return scale;
        }

        /// <summary>
        /// The handler is subscribed before the command is sent, so a fast reply is not missed.
        /// TrySetResult keeps the first value and ignores later events from handlers that stay
        /// attached.
        /// </summary>
        static T Answer<T>(Action<Action<T>> subscribe, Action command)
        {
            TaskCompletionSource<T> got = new TaskCompletionSource<T>();
            subscribe(value => got.TrySetResult(value));
            command();
            Assert.True(got.Task.Wait(Wait), "no answer from the scale");
            return got.Task.Result;
        }

        /// <summary>
        /// Single throws if the address has no entry or more than one, so it also guards against
        /// duplicate clients.
        /// </summary>
        string PortOf(string ip)
        {
            return calmenia.ClientList.Single(c => c.Ip == ip).Port;
        }

        [Fact]
        public void TwoScalesConnect_BothAreListedLive()
        {
            Connect("1", "127.0.0.2");
            Connect("2", "127.0.0.3");

            // Sorted first, so the check does not depend on the order of ClientList.
            Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, calmenia.ClientList.Select(c => c.Ip).OrderBy(ip => ip));
            Assert.All(calmenia.ClientList, c => Assert.Equal(ClientStatus.Live, c.Status));
        }

        [Fact]
        public void ScaleReconnects_ItsClientIsUpdatedNotDuplicated()
        {
            StandInScale first = Connect("1", "127.0.0.2");
            first.Dispose();
            StandInScale second = Connect("1", "127.0.0.2");

            // Single proves the reconnect replaced the entry, and the port proves the entry
            // carries the new socket.
            Assert.Equal(second.LocalPort.ToString(), calmenia.ClientList.Single().Port);
        }

        [Fact]
        public void GetFactor_FactorReachesEventWithFields_AndTheReplyEndsTheWait()
        {
            StandInScale scale = Connect("1", "127.0.0.2");
            scale.AddFactor("5", Factor);
            // GetFactor returns once the reply arrives. A time under three seconds shows the reply
            // ended the wait, not a timeout.
            Stopwatch watch = Stopwatch.StartNew();

            FactorModel factor = Answer<FactorModel>(h => calmenia.OnGetFactorFromScale += (name, ip, f) => h(f),
                () => Assert.True(calmenia.GetFactor("1", "127.0.0.2", PortOf("127.0.0.2"), "5")));

            Assert.True(watch.ElapsedMilliseconds < 3000);
            Assert.Equal(new[] { "5", "1", "10:15", "1403/01/02", "رضا", "77", "250000", "2", "9000", "1000", "258000" },
                new[] { factor.MemoryNumber, factor.ScaleName, factor.Time, factor.Date, factor.Cashier, factor.Number, factor.SumTotal, factor.ProductCount, factor.Tax, factor.Off, factor.SumAll });
            Assert.Equal(new[] { "13", "2", "50000", "100000", "p13" },
                new[] { factor.Items[1].MemoryNumber, factor.Items[1].WeightOrCount, factor.Items[1].UnitPrice, factor.Items[1].Price, factor.Items[1].ProductCode });
            // The request frame sent for memory 5 must appear in some file under the log
            // directory.
            Assert.Contains(Directory.GetFiles(logPath, "*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("@S1,I200,A5,D0,$"));
        }

        [Fact]
        public void GetUnReadFactors_EachUnreadFactorReachesTheEvent()
        {
            StandInScale scale = Connect("1", "127.0.0.2");
            scale.AddFactor("5", Factor);
            scale.AddFactor("6", Factor);
            List<string> got = new List<string>();
            calmenia.OnGetFactorFromScale += (name, ip, f) => { lock (got) got.Add(f.MemoryNumber); };

            calmenia.GetUnReadFactorsFromScale("1", "127.0.0.2");

            // The factors must arrive in memory order, 5 then 6.
            Assert.True(Until(() => { lock (got) return got.SequenceEqual(new[] { "5", "6" }); }));
        }

        [Fact]
        public void GetLastFactor_AcknowledgesTheScalesLastFactor()
        {
            StandInScale scale = Connect("1", "127.0.0.2");
            scale.AddFactor("5", Factor);
            scale.AddFactor("7", Factor);

            // Factor 7, the last one added, is acknowledged, which leaves only 5 unread on the
            // scale.
            Assert.True(calmenia.GetLastFactor("1", "127.0.0.2", PortOf("127.0.0.2")));

            Assert.True(scale.WaitReceived(f => f == "@S1,I204,A7,D0,$"));
            Assert.Equal(new[] { "5" }, scale.Unread);
        }

        [Fact]
        public void GetLastFactorAndGetFactor_ScaleDoesNotAnswer_ReturnFalse()
        {
            StandInScale scale = Connect("1", "127.0.0.2");

            // With no factor stored, the scale sends nothing and the call returns false after
            // waiting.
            Assert.False(calmenia.GetLastFactor("1", "127.0.0.2", PortOf("127.0.0.2")));
            // No factor at memory 8, so the scale sends nothing back.
            Assert.False(calmenia.GetFactor("1", "127.0.0.2", PortOf("127.0.0.2"), "8"));
            Assert.DoesNotContain(scale.Received, f => f.Contains("I204"));
            // No connection from that address: the send fails at once.
            Assert.False(calmenia.GetLastFactor("1", "127.0.0.9", "1"));
        }

        [Fact]
        public void Products_FromScaleReachEventsWithFields()
        {
            StandInScale scale = Connect("1", "127.0.0.2");
            // Product groups hold memory, code, name, price, a type flag and a barcode. Flag 0
            // reads as Weight and 1 as Count, and the barcode may be empty.
            scale.Products[3] = "[3,p3,انار,45000,0,6260000000003]";
            scale.Products[4] = "[4,p4,نان,8000,1,]";

            ProductModel product = Answer<ProductModel>(h => calmenia.OnGetOneProductFromScale += (name, ip, p) => h(p),
                () => calmenia.GetProductByMemoryNumber("1", "127.0.0.2", "3"));
            // Starting at memory 3 with a count of 2 returns products 3 and 4.
            List<ProductModel> list = Answer<List<ProductModel>>(h => calmenia.OnGetProductFromScale += (name, ip, l) => h(l),
                () => calmenia.GetProductListFromScale("1", "127.0.0.2", "3", "2"));

            Assert.Equal(new[] { "1", "3", "p3", "انار", "45000", "6260000000003" },
                new[] { product.ScaleName, product.MemoryNumber, product.Code, product.Name, product.Price, product.BarCode });
            Assert.Equal(ProductType.Weight, product.Type);
            Assert.Equal(new[] { "3", "4" }, list.Select(p => p.MemoryNumber));
            Assert.Equal(ProductType.Count, list[1].Type);
        }

        [Fact]
        public void Commands_ReachTheScale_AndTheirAnswersComeBack()
        {
            StandInScale scale = Connect("1", "127.0.0.2");
            StandInScale other = Connect("2", "127.0.0.3");
            // Values gives the scale's canned reply for each command code.
            scale.Values["210"] = "1.250,120000,150000";
            scale.Values["224"] = "SN-4411";
            const string ip = "127.0.0.2";

            Assert.Equal("1.250 120000 150000", Answer<string>(h => calmenia.OnGetDisplayFromScale += (n, i, w, u, t) => h(w + " " + u + " " + t), () => calmenia.GetDisplayInfo("1", ip)));
            // The clock event reports the date and time without leading zeros.
            Assert.Equal("1403/1/2_10:5", Answer<string>(h => calmenia.OnGetTimeClock += (n, i, v) => h(v), () => calmenia.SetRealTimeClock("1", ip, "1403", "1", "2", "10", "5")));
            Assert.Equal("1403/1/2_10:5", Answer<string>(h => calmenia.OnGetDateTime += (n, i, v) => h(v), () => calmenia.GetDateTime("1", ip)));
            Assert.Equal("1", Answer<string>(h => calmenia.OnEnablePassword += (n, i) => h(n), () => calmenia.EnablePassword("1", ip)));
            Assert.True(scale.PasswordEnabled);
            Assert.Equal("1", Answer<string>(h => calmenia.OnDisablePassword += (n, i) => h(n), () => calmenia.DisablePassword("1", ip)));
            Assert.False(scale.PasswordEnabled);
            Assert.Equal("4321", Answer<string>(h => calmenia.OnChangePassword += (n, i, v) => h(v), () => calmenia.SetPassword("1", ip, "4321")));
            Assert.Equal("4321", Answer<string>(h => calmenia.OnChangePassword += (n, i, v) => h(v), () => calmenia.GetPassword("1", ip)));
            Assert.Equal("SN-4411", Answer<string>(h => calmenia.OnGetSerialNumber += (n, i, v) => h(v), () => calmenia.GetScaleSerialNumber("1", ip)));
            Assert.Equal(DailySaleStatus.Enable, Answer<DailySaleStatus>(h => calmenia.OnGetDailySaleState += (n, i, v) => h(v), () => calmenia.SetDailySaleState("1", ip, DailySaleStatus.Enable)));

            // These setters are sent without waiting for an answer; the getters below read each
            // value back.
            calmenia.SetPhone1("1", ip, "021-111");
            calmenia.SetPhone2("1", ip, "021-222");
            calmenia.SetPhone3("1", ip, "021-333");
            calmenia.SetHeaderLine1("1", ip, "فروشگاه");
            calmenia.SetHeaderLine2("1", ip, "خوش آمدن");
            calmenia.SetFooterLine1("1", ip, "سپاس");
            Assert.Equal("بدرود", Answer<string>(h => calmenia.OnGetFooterLine2 += (n, i, v) => h(v), () => calmenia.SetFooterLine2("1", ip, "بدرود")));
            Assert.Equal("021-111", Answer<string>(h => calmenia.OnGetPhone1 += (n, i, v) => h(v), () => calmenia.GetPhone1("1", ip)));
            Assert.Equal("021-222", Answer<string>(h => calmenia.OnGetPhone2 += (n, i, v) => h(v), () => calmenia.GetPhone2("1", ip)));
            Assert.Equal("021-333", Answer<string>(h => calmenia.OnGetPhone3 += (n, i, v) => h(v), () => calmenia.GetPhone3("1", ip)));
            Assert.Equal("فروشگاه", Answer<string>(h => calmenia.OnGetHeaderLine1 += (n, i, v) => h(v), () => calmenia.GetHeaderLine1("1", ip)));
            Assert.Equal("خوش آمدن", Answer<string>(h => calmenia.OnGetHeaderLine2 += (n, i, v) => h(v), () => calmenia.GetHeaderLine2("1", ip)));
            Assert.Equal("سپاس", Answer<string>(h => calmenia.OnGetFooterLine1 += (n, i, v) => h(v), () => calmenia.GetFooterLine1("1", ip)));
            Assert.Equal("بدرود", Answer<string>(h => calmenia.OnGetFooterLine2 += (n, i, v) => h(v), () => calmenia.GetFooterLine2("1", ip)));

            List<ProductModel> send = new List<ProductModel>()
            {
                new ProductModel() { MemoryNumber = "1", Code = "p1", Name = "کره", Price = "90000", Type = ProductType.Weight, BarCode = "" },
                new ProductModel() { MemoryNumber = "2", Code = "p2", Name = "ماست", Price = "30000", Type = ProductType.Count, BarCode = "626" }
            };
            List<string> delivered = new List<string>();
            calmenia.OnDeliveredProductToCalmeniaClient += (n, i, p) => { lock (delivered) delivered.Add(p.Name); };
            // The delivery event fires once per product, in list order.
            calmenia.SendProductListToScale("1", ip, send);
            Assert.True(Until(() => { lock (delivered) return delivered.SequenceEqual(new[] { "کره", "ماست" }); }));
            // Memories 1 and 2 now hold products, so the first blank one searching from 1 is 3.
            Assert.Equal("3", Answer<string>(h => calmenia.OnGetBlankMemoryNumber += (n, i, v) => h(v), () => calmenia.FindFirstBlankMemoryNumber("1", ip, "1")));
            Assert.Equal("1", Answer<string>(h => calmenia.OnClearMemoryByNumber += (n, i, v) => h(v), () => calmenia.ClearProductFromScaleByMemoryNumber("1", ip, "1")));
            Assert.Equal(new[] { 2 }, scale.Products.Keys);
            Assert.Equal("1", Answer<string>(h => calmenia.OnClearAllMemory += (n, i) => h(n), () => calmenia.ClearAllProductFromMemory("1", ip)));
            Assert.Empty(scale.Products);
            Assert.Empty(other.Received);
        }

        [Fact]
        public void MalformedFrame_IsRefused_AndTheNextFrameIsRead()
        {
            StandInScale scale = Connect("1", "127.0.0.2");
            bool factorRaised = false;
            calmenia.OnGetFactorFromScale += (n, i, f) => factorRaised = true;

            // A factor whose group lacks fields, then a good display frame in the same write.
            string display = Answer<string>(h => calmenia.OnGetDisplayFromScale += (n, i, w, u, t) => h(w),
                () => scale.Write("@S1,I9,A5,D[10:15,1403/01/02],$@S1,I210,A0,D2.500,1,3,$"));

            Assert.Equal("2.500", display);
            Assert.False(factorRaised);
        }

        [Fact]
        public void ScaleDisconnects_ThenStopClosesTheOthers()
        {
            StandInScale first = Connect("1", "127.0.0.2");
            StandInScale second = Connect("2", "127.0.0.3");
            string port = PortOf("127.0.0.2");

            // Disposing the first scale must raise the disconnect event with its address and port.
            Assert.Equal("127.0.0.2:" + port, Answer<string>(h => calmenia.OnDisconnectCalmeniaClient += (ip, p) => h(ip + ":" + p), () => first.Dispose()));

            calmenia.Stop();
            Assert.True(second.WaitClosed());
            // After Stop, the listening socket is gone, so connection attempts must eventually be
            // refused.
            Assert.True(Until(() =>
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                        client.Connect(IPAddress.Loopback, this.port);
                    return false;
                }
                catch (SocketException)
                {
                    return true;
                }
            }));
        }
    }
}
