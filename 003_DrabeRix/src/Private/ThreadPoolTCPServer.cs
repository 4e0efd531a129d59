/*
 * Runs the TCP side of the scale link. Start accepts connections, registers each one in
 * Connections and runs it on the thread pool, and each connection's reads come back into Receive.
 * Receive joins the new text to what that connection had left over and cuts it at each '$'.
 * HandleFrame then parses each frame and raises the event for its command code, while frames that
 * don't fit are only traced. The public methods go the other way: each builds one frame and writes
 * it to the newest connection from the given address.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DrabeRix.Private
{
    /// <summary>
    /// The TCP server the scales connect to. Each accepted scale is served on the thread pool by a
    /// CalmeniaClientThread. Frames both ways are "@S&lt;name&gt;,I&lt;command&gt;,A&lt;argument&gt;,D&lt;data&gt;,$"
    /// in code page 1256; list data is written as bracketed groups "[a,b][c,d]".
    /// The address it listens on is read from DRABERIX_LISTEN_IP (default: every address).
    /// </summary>
    internal class ThreadPoolTCPServer
    {
        /// <summary>
        /// Reads and writes use the same code page. Being single-byte, it maps each byte to one
        /// character, so a read that splits a frame never splits a character.
        /// </summary>
        public static readonly Encoding ScaleEncoding = Encoding.GetEncoding(1256);
        static readonly Regex FrameFormat = new Regex(@"^@S([^,]*),I(\d+),A([^,]*),D(.*),\$$", RegexOptions.Singleline);
        static readonly Regex LastFactorAnswer = new Regex(@"^@\d+,\$$");

        /// <summary>
        /// Must be set before Start, which builds the listener on it.
        /// </summary>
        public int TcpPort { get; set; }

        /// <summary>
        /// Cleared to stop: the listener and every connection end within a poll interval.
        /// </summary>
        public volatile bool Flag = true;

        public delegate void OnSendDataDelegate(string address, string port, string data);

        /// <summary>
        /// Everything a scale sends, as it was read: the text ends at its first NUL.
        /// </summary>
        public event OnSendDataDelegate OnSendData;
        /// <summary>
        /// Each of these events receives the frame's name and the connection's address first.
        /// OnEnablePassword and OnDisablePassword reuse the date-time delegate type, so they take
        /// the same single data string.
        /// </summary>
        public event Calmenia.OnConnectCalmeniaClientDelegate OnConnectCalmeniaClient;
        public event Calmenia.OnDisconnectCalmeniaClientDelegate OnDisconnectCalmeniaClient;
        public event Calmenia.OnGetFactorFromScaleDelegate OnGetFactorFromScale;
        public event Calmenia.OnGetProductFromScaleDelegate OnGetProductFromScale;
        public event Calmenia.OnGetOneProductFromScaleDelegate OnGetOneProductFromScale;
        public event Calmenia.OnDeliveredProductToCalmeniaClientDelegate OnDeliveredProductToCalmeniaClient;
        public event Calmenia.OnGetDisplayFromScaleDelegate OnGetDisplayFromScale;
        public event Calmenia.OnGetDateTimeCalmeniaClientDelegate OnGetDateTime;
        public event Calmenia.OnGetDateTimeCalmeniaClientDelegate OnEnablePassword;
        public event Calmenia.OnGetDateTimeCalmeniaClientDelegate OnDisablePassword;
        public event Calmenia.OnChangePasswordCalmeniaClientDelegate OnChangePassword;
        public event Calmenia.OnGetSerialNumberCalmeniaClientDelegate OnGetSerialNumber;
        public event Calmenia.OnTimeClockCalmeniaClientDelegate OnGetTimeClock;
        public event Calmenia.OnGetBlankMemoryNumberClientDelegate OnGetBlankMemoryNumber;
        public event Calmenia.OnClearMemoryByNumberClientDelegate OnClearMemoryByNumber;
        public event Calmenia.OnClearAllMemoryClientDelegate OnClearAllMemory;
        public event Calmenia.OnGetDailySaleStateClientDelegate OnGetDailySaleState;
        public event Calmenia.OnGetPhone1ClientDelegate OnGetPhone1;
        public event Calmenia.OnGetPhone2ClientDelegate OnGetPhone2;
        public event Calmenia.OnGetPhone3ClientDelegate OnGetPhone3;
        public event Calmenia.OnGetHeaderLine1ClientDelegate OnGetHeaderLine1;
        public event Calmenia.OnGetHeaderLine2ClientDelegate OnGetHeaderLine2;
        public event Calmenia.OnGetFooterLine1ClientDelegate OnGetFooterLine1;
        public event Calmenia.OnGetFooterLine2ClientDelegate OnGetFooterLine2;

        /// <summary>
        /// Listens and accepts scales until Flag is cleared; it returns only then.
        /// </summary>
        public void Start()
        {
            IPAddress address = IPAddress.Parse(Environment.GetEnvironmentVariable("DRABERIX_LISTEN_IP") ?? "0.0.0.0");
            TcpListener listener = new TcpListener(address, TcpPort);
            listener.Start();
            try
            {
                while (Flag)
                {
                    // AcceptTcpClient blocks, so it is called only when a connection is waiting.
                    // The 50 ms sleep keeps the loop from spinning and lets a cleared Flag end
                    // Start within about that time.
                    if (!listener.Pending())
                    {
                        Thread.Sleep(50);
                        continue;
                    }

                    TcpClient client = listener.AcceptTcpClient();
                    IPEndPoint remote = (IPEndPoint)client.Client.RemoteEndPoint;
                    CalmeniaClientThread clientThread = new CalmeniaClientThread(this, client, remote.Address.ToString(), remote.Port.ToString());
                    // The list is locked because Send reads it under the same lock from other
                    // threads.
                    lock (Connections.ListcConnectionThreads)
                        Connections.ListcConnectionThreads.Add(clientThread);
                    // The connect event is raised before the connection is queued, so its handlers
                    // run before any data from that scale can arrive.
                    OnConnectCalmeniaClient?.Invoke(clientThread.scaleIp, clientThread.ThisPort);
                    ThreadPool.QueueUserWorkItem(clientThread.Run);
                }
            }
            finally
            {
                // The listener is stopped even when Accept or an event handler throws.
                listener.Stop();
            }
        }

        internal void Disconnected(CalmeniaClientThread clientThread)
        {
            // Called from the connection's Run after it has closed the client. It only raises the
            // event and leaves the list alone.
            OnDisconnectCalmeniaClient?.Invoke(clientThread.scaleIp, clientThread.ThisPort);
        }

        /// <summary>
        /// Handles each complete frame in what was read, then hands the read text on as it came.
        /// </summary>
        internal void Receive(CalmeniaClientThread clientThread, byte[] buffer, int count)
        {
            // Only count bytes are decoded, so the buffer's NUL padding does not enter the frames.
            // Rest is prepended so a frame split over two reads is joined.
            string text = clientThread.Rest + ScaleEncoding.GetString(buffer, 0, count);
            int end;
            // For example, with Rest empty, the read "@SA,I255,A0,D0,$@SA,I21" handles the first
            // frame and keeps "@SA,I21" for the next read.
            while ((end = text.IndexOf('$')) >= 0)
            {
                string frame = text.Substring(0, end + 1);
                text = text.Substring(end + 1);
                // A frame starts at its '@'; text before it belongs to no frame.
                int start = frame.LastIndexOf('@');
                // Example: the piece "xx@SA,I255,A0,D0,$" traces "xx" and handles the rest. A
                // piece with no '@' is traced whole. When a piece holds several '@', only the last
                // one starts the frame.
                if (start != 0)
                    Refuse(clientThread, start < 0 ? frame : frame.Substring(0, start));
                if (start >= 0)
                    HandleFrame(clientThread, frame.Substring(start));
            }
            // Whatever follows the last '$' waits in Rest. This may be nothing.
            clientThread.Rest = text;

            // Raised after every frame event for this read. It carries this read only, without the
            // carried-over Rest.
            OnSendData?.Invoke(clientThread.scaleIp, clientThread.ThisPort, ScaleEncoding.GetString(buffer));
        }

        /// <summary>
        /// Refusing only writes a trace line: nothing is sent back, and the connection stays open.
        /// </summary>
        void Refuse(CalmeniaClientThread clientThread, string frame)
        {
            Trace.WriteLine("Calmenia " + clientThread.scaleIp + ": frame refused: " + frame);
        }

        void HandleFrame(CalmeniaClientThread clientThread, string frame)
        {
            // The answer to I206 is "@<memory number>,$"; Calmenia reads it from OnSendData.
            if (LastFactorAnswer.IsMatch(frame))
                return;

            Match match = FrameFormat.Match(frame);
            if (!match.Success)
            {
                Refuse(clientThread, frame);
                return;
            }

            string name = match.Groups[1].Value;
            string ip = clientThread.scaleIp;
            string argument = match.Groups[3].Value;
            string data = match.Groups[4].Value;
            // handled starts true. Each case that parses its data resets it from its check, and
            // the default sets it false, so unknown codes and malformed data both reach Refuse.
            bool handled = true;
            switch (match.Groups[2].Value)
            {
                case "9": // فاکتور
                    FactorModel factor = ReadFactor(name, argument, data);
                    if (handled = factor != null)
                        OnGetFactorFromScale?.Invoke(name, ip, factor);
                    break;
                case "201": // کالا در ترازو ثبت شد
                    List<ProductModel> delivered = ReadProducts(name, data);
                    // A 201 answer must carry exactly one product. Empty data gives an empty list
                    // and is refused, as are several products.
                    if (handled = delivered != null && delivered.Count == 1)
                        OnDeliveredProductToCalmeniaClient?.Invoke(name, ip, delivered[0]);
                    break;
                case "202": // فهرست کالاها
                    List<ProductModel> products = ReadProducts(name, data);
                    // Unlike 201 and 205, an empty list is accepted here and raised as zero
                    // products.
                    if (handled = products != null)
                        OnGetProductFromScale?.Invoke(name, ip, products);
                    break;
                case "204": // تایید خوانده شدن فاکتور؛ Calmenia آن را از OnSendData می خواند
                    break;
                case "205": // یک کالا
                    List<ProductModel> product = ReadProducts(name, data);
                    if (handled = product != null && product.Count == 1)
                        OnGetOneProductFromScale?.Invoke(name, ip, product[0]);
                    break;
                case "208":
                    // These cases pass the data on as raw text without a check, so they are never
                    // refused.
                    OnGetBlankMemoryNumber?.Invoke(name, ip, data);
                    break;
                case "210": // وزن، فی، مبلغ
                    // "12.5,3000,37500" gives three parts. Any extra comma gives more than three,
                    // and the frame is refused.
                    string[] display = data.Split(',');
                    if (handled = display.Length == 3)
                        OnGetDisplayFromScale?.Invoke(name, ip, display[0], display[1], display[2]);
                    break;
                case "220":
                    OnEnablePassword?.Invoke(name, ip, data);
                    break;
                case "221":
                    OnDisablePassword?.Invoke(name, ip, data);
                    break;
                case "222":
                    OnChangePassword?.Invoke(name, ip, data);
                    break;
                case "224":
                    OnGetSerialNumber?.Invoke(name, ip, data);
                    break;
                case "226":
                    int state;
                    // Data "1" raises Enable and "0" raises Disable, while "2" or "x" is refused.
                    if (handled = int.TryParse(data, out state) && Enum.IsDefined(typeof(DailySaleStatus), state))
                        OnGetDailySaleState?.Invoke(name, ip, (DailySaleStatus)state);
                    break;
                case "231":
                    OnGetPhone1?.Invoke(name, ip, data);
                    break;
                case "232":
                    OnGetPhone2?.Invoke(name, ip, data);
                    break;
                case "233":
                    OnGetPhone3?.Invoke(name, ip, data);
                    break;
                case "234":
                    OnGetHeaderLine1?.Invoke(name, ip, data);
                    break;
                case "235":
                    OnGetHeaderLine2?.Invoke(name, ip, data);
                    break;
                case "236":
                    OnGetFooterLine1?.Invoke(name, ip, data);
                    break;
                case "237":
                    OnGetFooterLine2?.Invoke(name, ip, data);
                    break;
                case "251":
                    OnGetDateTime?.Invoke(name, ip, data);
                    break;
                case "252":
                    OnGetTimeClock?.Invoke(name, ip, data);
                    break;
                case "254":
                    // The memory number comes from the argument field, matching how
                    // ClearProductFromScaleByMemoryNumber sends it; 255 passes no value at all.
                    OnClearMemoryByNumber?.Invoke(name, ip, argument);
                    break;
                case "255":
                    OnClearAllMemory?.Invoke(name, ip);
                    break;
                default:
                    handled = false;
                    break;
            }
            if (!handled)
                Refuse(clientThread, frame);
        }

        /// <summary>
        /// "[a,b][c,d]" gives {a,b},{c,d}; empty data gives no group; anything else is null.
        /// </summary>
        static List<string[]> ReadGroups(string data)
        {
            // Examples: "" gives an empty list, "[1,2]" gives one group {1,2}, "[]" gives one
            // group holding one empty string, and "0" or "[1,2" gives null.
            if (data == "")
                return new List<string[]>();
            if (!data.StartsWith("[") || !data.EndsWith("]"))
                return null;
            // Because of this split, no value can contain ',' or "][".
            return data.Substring(1, data.Length - 2).Split(new[] { "][" }, StringSplitOptions.None).Select(g => g.Split(',')).ToList();
        }

        /// <summary>
        /// The first group is the factor (time, date, cashier, number, sum, product count, tax,
        /// discount, total); each further group is an item (memory number, weight or count, unit
        /// price, price, product code).
        /// </summary>
        static FactorModel ReadFactor(string scaleName, string memoryNumber, string data)
        {
            List<string[]> groups = ReadGroups(data);
            // The header group must have exactly 9 fields and every item exactly 5. A factor with
            // no items is accepted.
            if (groups == null || groups.Count == 0 || groups[0].Length != 9 || groups.Skip(1).Any(g => g.Length != 5))
                return null;

            string[] f = groups[0];
            return new FactorModel()
            {
                MemoryNumber = memoryNumber,
                ScaleName = scaleName,
                Time = f[0],
                Date = f[1],
                Cashier = f[2],
                Number = f[3],
                SumTotal = f[4],
                ProductCount = f[5],
                Tax = f[6],
                Off = f[7],
                SumAll = f[8],
                Items = groups.Skip(1).Select(i => new FactorItemModel()
                {
                    MemoryNumber = i[0],
                    WeightOrCount = i[1],
                    UnitPrice = i[2],
                    Price = i[3],
                    ProductCode = i[4]
                }).ToList()
            };
        }

        /// <summary>
        /// Each group is a product: memory number, code, name, price, type number, bar code.
        /// </summary>
        static List<ProductModel> ReadProducts(string scaleName, string data)
        {
            List<string[]> groups = ReadGroups(data);
            int type = 0;
            // TryParse writes type for each group in turn, so IsDefined checks that group's own
            // type number. Any bad group rejects the whole list.
            if (groups == null || groups.Any(g => g.Length != 6 || !int.TryParse(g[4], out type) || !Enum.IsDefined(typeof(ProductType), type)))
                return null;

            return groups.Select(g => new ProductModel()
            {
                ScaleName = scaleName,
                MemoryNumber = g[0],
                Code = g[1],
                Name = g[2],
                Price = g[3],
                Type = (ProductType)int.Parse(g[4]),
                BarCode = g[5]
            }).ToList();
        }

        static string ProductGroup(ProductModel product)
        {
            // This is the reverse of ReadProducts, and the type is written as its number. A field
            // holding ',' would be split apart when the group is read back.
            return "[" + product.MemoryNumber + "," + product.Code + "," + product.Name + "," + product.Price + "," + (int)product.Type + "," + product.BarCode + "]";
        }

        /// <summary>
        /// Sends a frame to the newest connection from scaleIp.
        /// </summary>
        void Send(string scaleName, string scaleIp, string command, string argument, string data)
        {
            // The list keeps accept order, so LastOrDefault picks the newest connection from
            // scaleIp. Older connections from the same address get nothing.
            CalmeniaClientThread clientThread;
            lock (Connections.ListcConnectionThreads)
                clientThread = Connections.ListcConnectionThreads.Where(c => c.scaleIp.Equals(scaleIp)).LastOrDefault();
            // For example, Send("A1", ip, "205", "12", "0") writes "@SA1,I205,A12,D0,$".
            // OnSendDataToClient writes under the stream's lock, so frames sent from different
            // threads don't interleave.
            clientThread.OnSendDataToClient("@S" + scaleName + ",I" + command + ",A" + argument + ",D" + data + ",$");
        }

        public void SendProductListToScale(string scaleName, string scaleIp, List<ProductModel> productList)
        {
            // One frame is sent per product, with the memory number in A and the product group in
            // D. An empty list sends nothing.
            foreach (ProductModel product in productList)
                Send(scaleName, scaleIp, "201", product.MemoryNumber, ProductGroup(product));
        }

        public void GetProductListFromScale(string scaleName, string scaleIp, string startIndex, string offset)
        {
            // The offset travels in the data field, not in a group.
            Send(scaleName, scaleIp, "202", startIndex, offset);
        }

        public void GetUnReadFactorsFromScale(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "203", "0", "0");
        }

        public void GetProductByMemoryNumber(string scaleName, string scaleIp, string memoryNumber)
        {
            Send(scaleName, scaleIp, "205", memoryNumber, "0");
        }

        public void FindFirstBlankMemoryNumber(string scaleName, string scaleIp, string startMemoryNumberFrom)
        {
            // The start memory number goes in A. The scale's 208 answer reaches
            // OnGetBlankMemoryNumber as raw data.
            Send(scaleName, scaleIp, "208", startMemoryNumberFrom, "0");
        }

        public void GetDisplayInfo(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "210", "0", "0");
        }

        public void EnablePassword(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "220", "0", "0");
        }

        public void DisablePassword(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "221", "0", "0");
        }

        // For the settings below A0 reads the value and A1 writes D; the scale answers with the value it holds.
        public void GetPassword(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "222", "0", "0");
        }

        public void SetPassword(string scaleName, string scaleIp, string password)
        {
            Send(scaleName, scaleIp, "222", "1", password);
        }

        public void GetScaleSerialNumber(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "224", "0", "0");
        }

        public void SetDailySaleState(string scaleName, string scaleIp, DailySaleStatus State)
        {
            // There is no getter for this setting here. Replies to 226 are parsed back and checked
            // with IsDefined.
            Send(scaleName, scaleIp, "226", "1", ((int)State).ToString());
        }

        public void GetPhone1(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "231", "0", "0");
        }

        public void GetPhone2(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "232", "0", "0");
        }

        public void GetPhone3(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "233", "0", "0");
        }

        public void GetHeaderLine1(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "234", "0", "0");
        }

        public void GetHeaderLine2(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "235", "0", "0");
        }

        public void GetFooterLine1(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "236", "0", "0");
        }

        public void GetFooterLine2(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "237", "0", "0");
        }

        public void SetPhone1(string scaleName, string scaleIp, string Phone1)
        {
            Send(scaleName, scaleIp, "231", "1", Phone1);
        }

        public void SetPhone2(string scaleName, string scaleIp, string Phone2)
        {
            Send(scaleName, scaleIp, "232", "1", Phone2);
        }

        public void SetPhone3(string scaleName, string scaleIp, string Phone3)
        {
            Send(scaleName, scaleIp, "233", "1", Phone3);
        }

        public void SetHeaderLine1(string scaleName, string scaleIp, string HeaderLine1)
        {
            Send(scaleName, scaleIp, "234", "1", HeaderLine1);
        }

        public void SetHeaderLine2(string scaleName, string scaleIp, string HeaderLine2)
        {
            Send(scaleName, scaleIp, "235", "1", HeaderLine2);
        }

        public void SetFooterLine1(string scaleName, string scaleIp, string FooterLine1)
        {
            Send(scaleName, scaleIp, "236", "1", FooterLine1);
        }

        public void SetFooterLine2(string scaleName, string scaleIp, string FooterLine2)
        {
            Send(scaleName, scaleIp, "237", "1", FooterLine2);
        }

        public void GetDateTime(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "251", "0", "0");
        }

        public void SetRealTimeClock(string scaleName, string scaleIp, string clock)
        {
            // The clock text is sent as given. The 252 answer reaches OnGetTimeClock unparsed.
            Send(scaleName, scaleIp, "252", "1", clock);
        }

        public void ClearProductFromScaleByMemoryNumber(string scaleName, string scaleIp, string MemoryNumber)
        {
            // The memory number goes in A, which is where the 254 answer is read from.
            Send(scaleName, scaleIp, "254", MemoryNumber, "0");
        }

        public void ClearAllProductFromMemory(string scaleName, string scaleIp)
        {
            Send(scaleName, scaleIp, "255", "0", "0");
        }
    }
}
