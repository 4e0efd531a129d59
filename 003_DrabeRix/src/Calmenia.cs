/*
 * Runs a TCP thread-pool server and a set of serial ports behind one object, passing the server's
 * scale events on through its own public events and passing outgoing commands to the server. Start
 * launches Run on a new thread, which creates the server, subscribes every handler and starts it;
 * the command wrappers need Run to have reached that point. A second path builds "@S...$" frames
 * itself and sends them with SendData, either to a serial port or to a connection thread, then
 * polls the shared Delivered flag. _tpts_OnSendData sets that flag when a reply arrives, and it
 * receives both serial text and the server's OnSendData data, buffering partial frames until a "$"
 * is seen. ClientList records connected IPs, and ComPorts records serial ports keyed by IP.
 */
using DrabeRix.Private;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.IO;

namespace DrabeRix
{
    public class Calmenia
    {
        Thread thread;
        /// <summary>
        /// Every command-forwarding method below calls through this field without a null check, so
        /// each one relies on Run having assigned it.
        /// </summary>
        ThreadPoolTCPServer CalmeniaThreadPool;

        public ConnectionType ConnectionType { get; set; }
        public string LogFilePath { get; set; }
        public List<ClientModel> ClientList { get; set; }
        
        private delegate void AddToListdelegate(string address, string port);
        private delegate void RemoveFromListBoxdelegate(string address, string port);
        private delegate void AddToListBoxdelegate(string address, string port, string data);

        /// <summary>
        /// Set once by the constructor and copied to the server in Run.
        /// </summary>
        int TcpPort = 8080;
        string action = "";
        string TempId = "0";

        /// <summary>
        /// Nothing is opened or started here; Start must be called. LogFilePath defaults to the
        /// application base directory, and CreateLog adds a "Log" folder under it.
        /// </summary>
        public Calmenia(ConnectionType connectionType = ConnectionType.Wireless, int port = 8080)
        {
            TcpPort = port;
            ConnectionType = connectionType;
            ClientList = new List<ClientModel>();
            LogFilePath = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Run is executed on a new thread, so CalmeniaThreadPool is null until that thread reaches
        /// it; calls made right after Start can find it unset.
        /// </summary>
        public void Start()
        {            
            thread = new Thread(Run);
            thread.Start();
        }

        /// <summary>
        /// Only clears the server's Flag. If Run has not yet created the server, for example when
        /// Stop follows Start at once, nothing happens. Serial ports held in ComPorts are left
        /// open.
        /// </summary>
        public void Stop()
        {
            if (CalmeniaThreadPool != null)
                CalmeniaThreadPool.Flag = false;
        }

        /// <summary>
        /// All subscriptions are made before the server's own Start call, so the handlers are in
        /// place by the time it begins running.
        /// </summary>
        private void Run()
        {
            CalmeniaThreadPool = new ThreadPoolTCPServer();
            CalmeniaThreadPool.TcpPort = TcpPort;

            CalmeniaThreadPool.OnGetFactorFromScale += CalmeniaThreadPool_OnGetFactorFromScale;
            CalmeniaThreadPool.OnGetProductFromScale += CalmeniaThreadPool_OnGetProductFromScale;
            CalmeniaThreadPool.OnConnectCalmeniaClient += CalmeniaThreadPool_OnConnectCalmeniaClient;
            CalmeniaThreadPool.OnDisconnectCalmeniaClient += CalmeniaThreadPool_OnDisconnectCalmeniaClient;
            CalmeniaThreadPool.OnDeliveredProductToCalmeniaClient += CalmeniaThreadPool_OnDeliveredProductToCalmeniaClient;
            CalmeniaThreadPool.OnGetDisplayFromScale += CalmeniaThreadPool_OnGetDisplayFromScale;
            CalmeniaThreadPool.OnGetDateTime += CalmeniaThreadPool_OnGetDateTime;
            CalmeniaThreadPool.OnEnablePassword += CalmeniaThreadPool_OnEnablePassword;
            CalmeniaThreadPool.OnDisablePassword += CalmeniaThreadPool_OnDisablePassword;
            CalmeniaThreadPool.OnChangePassword += CalmeniaThreadPool_OnChangePassword;
            CalmeniaThreadPool.OnGetSerialNumber += CalmeniaThreadPool_OnGetSerialNumber;
            CalmeniaThreadPool.OnGetTimeClock += CalmeniaThreadPool_OnGetTimeClock;
            CalmeniaThreadPool.OnGetBlankMemoryNumber += CalmeniaThreadPool_OnGetBlankMemoryNumber;
            CalmeniaThreadPool.OnClearMemoryByNumber += CalmeniaThreadPool_OnClearMemoryByNumber;
            CalmeniaThreadPool.OnGetDailySaleState += CalmeniaThreadPool_OnGetDailySaleState;
            CalmeniaThreadPool.OnGetOneProductFromScale += CalmeniaThreadPool_OnGetOneProductFromScale;
            CalmeniaThreadPool.OnGetPhone1 += CalmeniaThreadPool_OnGetPhone1;
            CalmeniaThreadPool.OnGetPhone2 += CalmeniaThreadPool_OnGetPhone2;
            CalmeniaThreadPool.OnGetPhone3 += CalmeniaThreadPool_OnGetPhone3;
            CalmeniaThreadPool.OnGetHeaderLine1 += CalmeniaThreadPool_OnGetHeaderLine1;
            CalmeniaThreadPool.OnGetHeaderLine2 += CalmeniaThreadPool_OnGetHeaderLine2;
            CalmeniaThreadPool.OnClearAllMemory += CalmeniaThreadPool_OnClearAllMemory;
            CalmeniaThreadPool.OnGetFooterLine1 += CalmeniaThreadPool_OnGetFooterLine1;
            CalmeniaThreadPool.OnGetFooterLine2 += CalmeniaThreadPool_OnGetFooterLine2;
            // Raw incoming data is not re-raised as a public event; it goes to _tpts_OnSendData,
            // which parses replies and drives the Delivered handshake.
            CalmeniaThreadPool.OnSendData += _tpts_OnSendData;

            CalmeniaThreadPool.Start();
        }

        /// <summary>
        /// Each handler pair below follows one pattern: the private handler receives the server's
        /// event and re-raises the public event with the same arguments. When there are no
        /// subscribers the null check makes it a no-op.
        /// </summary>
        public event OnGetOneProductFromScaleDelegate OnGetOneProductFromScale;
        private void CalmeniaThreadPool_OnGetOneProductFromScale(string scaleName, string scaleIp, ProductModel product)
        {
            if (OnGetOneProductFromScale != null)
                OnGetOneProductFromScale.Invoke(scaleName, scaleIp, product);
        }

        public event OnGetPhone1ClientDelegate OnGetPhone1;
        private void CalmeniaThreadPool_OnGetPhone1(string scaleName, string scaleIp, string phone)
        {
            if (OnGetPhone1 != null)
                OnGetPhone1.Invoke(scaleName, scaleIp, phone);
        }

        public event OnGetPhone2ClientDelegate OnGetPhone2;
        private void CalmeniaThreadPool_OnGetPhone2(string scaleName, string scaleIp, string phone)
        {
            if (OnGetPhone2 != null)
                OnGetPhone2.Invoke(scaleName, scaleIp, phone);
        }

        public event OnGetPhone3ClientDelegate OnGetPhone3;
        private void CalmeniaThreadPool_OnGetPhone3(string scaleName, string scaleIp, string phone)
        {
            if (OnGetPhone3 != null)
                OnGetPhone3.Invoke(scaleName, scaleIp, phone);
        }

        public event OnGetHeaderLine1ClientDelegate OnGetHeaderLine1;
        private void CalmeniaThreadPool_OnGetHeaderLine1(string scaleName, string scaleIp, string headerLine)
        {
            if (OnGetHeaderLine1 != null)
                OnGetHeaderLine1.Invoke(scaleName, scaleIp, headerLine);
        }

        public event OnGetHeaderLine2ClientDelegate OnGetHeaderLine2;
        private void CalmeniaThreadPool_OnGetHeaderLine2(string scaleName, string scaleIp, string headerLine)
        {
            if (OnGetHeaderLine2 != null)
                OnGetHeaderLine2.Invoke(scaleName, scaleIp, headerLine);
        }

        public event OnGetFooterLine1ClientDelegate OnGetFooterLine1;
        private void CalmeniaThreadPool_OnGetFooterLine1(string scaleName, string scaleIp, string footerLine)
        {
            if (OnGetFooterLine1 != null)
                OnGetFooterLine1.Invoke(scaleName, scaleIp, footerLine);
        }

        public event OnGetFooterLine2ClientDelegate OnGetFooterLine2;
        private void CalmeniaThreadPool_OnGetFooterLine2(string scaleName, string scaleIp, string footerLine)
        {
            if (OnGetFooterLine2 != null)
                OnGetFooterLine2.Invoke(scaleName, scaleIp, footerLine);
        }

        public event OnGetDailySaleStateClientDelegate OnGetDailySaleState;
        private void CalmeniaThreadPool_OnGetDailySaleState(string scaleName, string scaleIp, DailySaleStatus dailyStatus)
        {
            if (OnGetDailySaleState != null)
                OnGetDailySaleState.Invoke(scaleName, scaleIp, dailyStatus);
        }

        public event OnClearMemoryByNumberClientDelegate OnClearMemoryByNumber;
        private void CalmeniaThreadPool_OnClearMemoryByNumber(string scaleName, string scaleIp, string memoryNumber)
        {
            if (OnClearMemoryByNumber != null)
                OnClearMemoryByNumber.Invoke(scaleName, scaleIp, memoryNumber);
        }

        public event OnClearAllMemoryClientDelegate OnClearAllMemory;
        private void CalmeniaThreadPool_OnClearAllMemory(string scaleName, string scaleIp)
        {
            if (OnClearAllMemory != null)
                OnClearAllMemory.Invoke(scaleName, scaleIp);
        }

        public event OnGetBlankMemoryNumberClientDelegate OnGetBlankMemoryNumber;
        private void CalmeniaThreadPool_OnGetBlankMemoryNumber(string scaleName, string scaleIp, string blankMemoryNumber)
        {
            if (OnGetBlankMemoryNumber != null)
                OnGetBlankMemoryNumber.Invoke(scaleName, scaleIp, blankMemoryNumber);
        }

        public event OnTimeClockCalmeniaClientDelegate OnGetTimeClock;
        private void CalmeniaThreadPool_OnGetTimeClock(string scaleName, string scaleIp, string clock)
        {
            if (OnGetTimeClock != null)
                OnGetTimeClock.Invoke(scaleName, scaleIp, clock);
        }

        public event OnGetSerialNumberCalmeniaClientDelegate OnGetSerialNumber;
        private void CalmeniaThreadPool_OnGetSerialNumber(string scaleName, string scaleIp, string serialNumber)
        {
            if (OnGetSerialNumber != null)
                OnGetSerialNumber.Invoke(scaleName, scaleIp, serialNumber);
        }


        public event OnChangePasswordCalmeniaClientDelegate OnChangePassword;
        private void CalmeniaThreadPool_OnChangePassword(string scaleName, string scaleIp, string password)
        {
            if (OnChangePassword != null)
                OnChangePassword.Invoke(scaleName, scaleIp, password);
        }

        public event OnEnablePasswordCalmeniaClientDelegate OnEnablePassword;
        /// <summary>
        /// The third string is dropped, because the public delegate takes only the scale name and
        /// IP; OnDisablePassword below does the same.
        /// </summary>
        private void CalmeniaThreadPool_OnEnablePassword(string scaleName, string scaleIp, string dateTime)
        {
            if (OnEnablePassword != null)
                OnEnablePassword.Invoke(scaleName, scaleIp);
        }

        public event OnDisablePasswordCalmeniaClientDelegate OnDisablePassword;
        private void CalmeniaThreadPool_OnDisablePassword(string scaleName, string scaleIp, string dateTime)
        {
            if (OnDisablePassword != null)
                OnDisablePassword.Invoke(scaleName, scaleIp);
        }

        public event OnGetDateTimeCalmeniaClientDelegate OnGetDateTime;
        private void CalmeniaThreadPool_OnGetDateTime(string scaleName, string scaleIp, string dateTime)
        {
            if (OnGetDateTime != null)
                OnGetDateTime.Invoke(scaleName, scaleIp, dateTime);
        }

        public event OnGetDisplayFromScaleDelegate OnGetDisplayFromScale;
        private void CalmeniaThreadPool_OnGetDisplayFromScale(string scaleName, string scaleIp, string weight, string unitPrice, string totalPrice)
        {
            if (OnGetDisplayFromScale != null)
                OnGetDisplayFromScale.Invoke(scaleName, scaleIp, weight, unitPrice, totalPrice);
        }

        public event OnGetFactorFromScaleDelegate OnGetFactorFromScale;
        private void CalmeniaThreadPool_OnGetFactorFromScale(string scaleName, string scaleIp, FactorModel factor)
        {
            if (OnGetFactorFromScale != null)
                OnGetFactorFromScale.Invoke(scaleName, scaleIp, factor);
        }

        public event OnGetProductFromScaleDelegate OnGetProductFromScale;
        private void CalmeniaThreadPool_OnGetProductFromScale(string scaleName, string scaleIp, List<ProductModel> productList)
        {
            if (OnGetProductFromScale != null)
                OnGetProductFromScale.Invoke(scaleName, scaleIp, productList);
        }

        public event OnDisconnectCalmeniaClientDelegate OnDisconnectCalmeniaClient;
        /// <summary>
        /// Removes the first connection thread whose scaleIp equals the address, whatever its port,
        /// before raising the event, so subscribers see the connection list already updated. The
        /// ClientList entry is kept and its Status is not changed.
        /// </summary>
        private void CalmeniaThreadPool_OnDisconnectCalmeniaClient(string address, string port)
        {
            CalmeniaClientThread tmp = Connections.ListcConnectionThreads.Where(con => con.scaleIp.Equals(address)).FirstOrDefault();
            if (tmp != null)
                Connections.ListcConnectionThreads.Remove(tmp);

            if (OnDisconnectCalmeniaClient != null)
                OnDisconnectCalmeniaClient.Invoke(address, port);
        }

        public event OnDeliveredProductToCalmeniaClientDelegate OnDeliveredProductToCalmeniaClient;
        private void CalmeniaThreadPool_OnDeliveredProductToCalmeniaClient(string scaleName, string scaleIp, ProductModel product)
        {
            if (OnDeliveredProductToCalmeniaClient != null)
                OnDeliveredProductToCalmeniaClient.Invoke(scaleName, scaleIp, product);
        }

        public event OnConnectCalmeniaClientDelegate OnConnectCalmeniaClient;
        /// <summary>
        /// The public event is raised before ClientList is updated, so a subscriber that reads
        /// ClientList during a first connect does not yet find the new entry.
        /// </summary>
        private void CalmeniaThreadPool_OnConnectCalmeniaClient(string scaleIp, string scalePort)
        {
            if (OnConnectCalmeniaClient != null)
                OnConnectCalmeniaClient.Invoke(scaleIp, scalePort);

            // Compares each ClientModel's Ip with the address.
            var count = ClientList.Where(clientList => clientList.Ip.Equals(scaleIp)).ToList().Count;
            // A first connect from an IP adds an entry with empty Name and Data. With two or more
            // entries for the same IP, neither branch runs and nothing changes.
            if (count == 0)
                ClientList.Add(new ClientModel()
                {
                    Ip = scaleIp,
                    Name = "",
                    Data = "",
                    Port = scalePort,
                    Status = ClientStatus.Live
                });
            else if (count == 1)
            {
                ClientList.Where(clientList => clientList.Ip.Equals(scaleIp)).FirstOrDefault().Ip = scaleIp;
                // A reconnect from a known IP on a new port replaces the stored Port and marks the
                // client Live again.
                ClientList.Where(clientList => clientList.Ip.Equals(scaleIp)).FirstOrDefault().Port = scalePort;
                ClientList.Where(clientList => clientList.Ip.Equals(scaleIp)).FirstOrDefault().Status = ClientStatus.Live;
            }
        }

        /// <summary>
        /// The wrappers from here to SetRealTimeClock return void and add nothing of their own. Any
        /// answer from the scale reaches callers only through the public events above.
        /// </summary>
        public void SendProductListToScale(string scaleName, string scaleIp, List<ProductModel> productList)
        {
            CalmeniaThreadPool.SendProductListToScale(scaleName, scaleIp, productList);
        }

        /// <summary>
        /// startIndex and offset are passed on as strings, unchanged and unchecked.
        /// </summary>
        public void GetProductListFromScale(string scaleName, string scaleIp, string startIndex, string offset)
        {
            CalmeniaThreadPool.GetProductListFromScale(scaleName, scaleIp, startIndex, offset);
        }

        public void GetUnReadFactorsFromScale(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetUnReadFactorsFromScale(scaleName, scaleIp);
        }

        public void GetDisplayInfo(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetDisplayInfo(scaleName, scaleIp);
        }

        public void GetDateTime(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetDateTime(scaleName, scaleIp);
        }

        public void DisablePassword(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.DisablePassword(scaleName, scaleIp);
        }

        public void EnablePassword(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.EnablePassword(scaleName, scaleIp);
        }

        public void SetPassword(string scaleName, string scaleIp, string password)
        {
            CalmeniaThreadPool.SetPassword(scaleName, scaleIp, password);
        }

        public void GetPassword(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetPassword(scaleName, scaleIp);
        }

        public void GetScaleSerialNumber(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetScaleSerialNumber(scaleName, scaleIp);
        }

        public void GetPhone1(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetPhone1(scaleName, scaleIp);
        }

        public void GetPhone2(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetPhone2(scaleName, scaleIp);
        }

        public void GetPhone3(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetPhone3(scaleName, scaleIp);
        }

        public void GetHeaderLine1(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetHeaderLine1(scaleName, scaleIp);
        }

        public void GetHeaderLine2(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetHeaderLine2(scaleName, scaleIp);
        }

        public void GetFooterLine1(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetFooterLine1(scaleName, scaleIp);
        }

        public void GetFooterLine2(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.GetFooterLine2(scaleName, scaleIp);
        }

        public void SetPhone1(string scaleName, string scaleIp, string Phone1)
        {
            CalmeniaThreadPool.SetPhone1(scaleName, scaleIp, Phone1);
        }

        public void SetPhone2(string scaleName, string scaleIp, string Phone2)
        {
            CalmeniaThreadPool.SetPhone2(scaleName, scaleIp, Phone2);
        }

        public void SetPhone3(string scaleName, string scaleIp, string Phone3)
        {
            CalmeniaThreadPool.SetPhone3(scaleName, scaleIp, Phone3);
        }

        public void SetHeaderLine1(string scaleName, string scaleIp, string HeaderLine1)
        {
            CalmeniaThreadPool.SetHeaderLine1(scaleName, scaleIp, HeaderLine1);
        }

        public void SetHeaderLine2(string scaleName, string scaleIp, string HeaderLine2)
        {
            CalmeniaThreadPool.SetHeaderLine2(scaleName, scaleIp, HeaderLine2);
        }

        public void SetFooterLine1(string scaleName, string scaleIp, string FooterLine1)
        {
            CalmeniaThreadPool.SetFooterLine1(scaleName, scaleIp, FooterLine1);
        }

        public void SetFooterLine2(string scaleName, string scaleIp, string FooterLine2)
        {
            CalmeniaThreadPool.SetFooterLine2(scaleName, scaleIp, FooterLine2);
        }

        public void SetDailySaleState(string scaleName, string scaleIp, DailySaleStatus State)
        {
            CalmeniaThreadPool.SetDailySaleState(scaleName, scaleIp, State);
        }

        public void GetProductByMemoryNumber(string scaleName, string scaleIp, string memoryNumber)
        {
            CalmeniaThreadPool.GetProductByMemoryNumber(scaleName, scaleIp, memoryNumber);
        }

        public void ClearProductFromScaleByMemoryNumber(string scaleName, string scaleIp, string MemoryNumber)
        {
            CalmeniaThreadPool.ClearProductFromScaleByMemoryNumber(scaleName, scaleIp, MemoryNumber);
        }

        public void ClearAllProductFromMemory(string scaleName, string scaleIp)
        {
            CalmeniaThreadPool.ClearAllProductFromMemory(scaleName, scaleIp);
        }

        public void FindFirstBlankMemoryNumber(string scaleName, string scaleIp, string startMemoryNumberFrom)
        {
            CalmeniaThreadPool.FindFirstBlankMemoryNumber(scaleName, scaleIp, startMemoryNumberFrom);
        }



        /// <summary>
        /// The parts are joined with no padding or validation. For parts y, m, d, h, n the text
        /// sent is "y/m/d_h:n", so a single-digit part stays one character.
        /// </summary>
        public void SetRealTimeClock(string scaleName, string scaleIp, string year, string month, string day, string hour, string minut)
        {
            CalmeniaThreadPool.SetRealTimeClock(scaleName, scaleIp, year + "/" + month + "/" + day + "_" + hour + ":" + minut);
        }

        public void CreateLog(string Data, string ScaleIp, string FromTo = "To")
        {
            // One file per direction and month, under a "Log" folder inside LogFilePath; the month
            // is not padded, so 2024 January gives "To_20241.txt". The folder is created here.
            string path = LogFilePath + "\\Log\\" + FromTo + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + ".txt";
            Directory.CreateDirectory(LogFilePath + "\\Log");

            if (!File.Exists(path))
                File.Create(path).Close();

            // Each call opens the file, appends one UTF-8 line of the form "timestamp ip data",
            // and closes it. The only caller in this class is SendData, using the default "To".
            // Exceptions are not caught here.
            StreamWriter stem = new StreamWriter(path, true, Encoding.UTF8);
            stem.WriteLine(DateTime.Now.ToString() + " " + ScaleIp + " " + Data);
            stem.Close();
        }

        /// <summary>
        /// SendData resets and polls this flag, and _tpts_OnSendData sets it on whichever thread
        /// delivers incoming data. One flag serves every scale, so any reply that sets it ends the
        /// current wait.
        /// </summary>
        bool Delivered = false;
        /// <summary>
        /// The route is chosen per IP. If ComPorts has an entry for ScaleIp the frame goes to that
        /// serial port. Otherwise it goes to the last connection thread whose scaleIp and ThisPort
        /// both match.
        /// </summary>
        private bool SendData(string Data, string ScaleIp, string ScalePort)
        {
            Delivered = false;
            try
            {
                if (ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).Count() > 0)
                    WritePort(ScaleIp, Data);
                else
                    Connections.ListcConnectionThreads.Where(c => c.scaleIp.Equals(ScaleIp) && c.ThisPort.Equals(ScalePort)).LastOrDefault().OnSendDataToClient(Data);

                // Logging runs inside the try after the frame has gone out. If it throws, the call
                // returns false even though the data was already sent.
                CreateLog(Data, ScaleIp);

                //انتظار برای ددریافت پاسخ از دستگاه
                int i = 0;
                // The flag is reset only before sending, so a reply that sets it between the send
                // and the first check still counts. Otherwise the loop checks 60 times at 100 ms
                // intervals.
                while (!Delivered)
                {
                    Thread.Sleep(100);
                    i++;

                    if (i == 60) //بعد از 6 ثانیه از کار می افتد
                        return false;
                }
                // The reply is consumed here, so a later caller's wait starts from false.
                Delivered = false;
            }
            catch (Exception)
            {
                return false;
            }

            // Any exception while sending, for example no matching connection thread, is reported
            // as false; a reply seen in time is reported as true.
            return true;
        }

        private string AcceptConnectet(string Data)
        {
            return Data.Substring(Data.IndexOf('S') + 1, Data.IndexOf(',') - Data.IndexOf('S')-1);
        }

        /// <summary>
        /// Data from a serial port is appended to that port's buffer. Until the buffer holds a "$"
        /// the method returns early; after that the whole buffer is processed as one frame. Data
        /// from the server has no ComPorts entry and skips this step.
        /// </summary>
        private void _tpts_OnSendData(string address, string port, string data)
        {
            if (ComPorts.Where(cp => cp.Ip.Equals(address)).Count() > 0)
            {
                ComPorts.Where(cp => cp.Ip.Equals(address)).FirstOrDefault().Data += data;
                if (ComPorts.Where(cp => cp.Ip.Equals(address)).FirstOrDefault().Data.Contains("$"))
                    data = ComPorts.Where(cp => cp.Ip.Equals(address)).FirstOrDefault().Data;
                else
                    return;
            }

            // This check stands apart from the chain below. An I204 reply sets Delivered and then
            // still falls into the final else branch, where it is buffered like any other frame.
            if (data.Contains("I204"))//مقدار ورودی فاکتور به ترازو
            {
                Delivered = true;
            }

            // These three codes only set Delivered. Their text is not added to the client's
            // buffer.
            if (data.Contains("I254"))//مقدار ورودی حافظه پاک شد
            {
                Delivered = true;
            }
            else if (data.Contains("I255"))//مقدار ورودی حافظه پاک شد
            {
                Delivered = true;
            }           
            else if (data.Contains("I252"))//مقدار ورودی تاریخ ساعت دقیقه ثانیه
            {
                Delivered = true;
            }
          
            else
            {
                try
                {
                    // Cuts the chunk at its first NUL, so "@SA1,...$\0\0" becomes "@SA1,...$".
                    // With no NUL, IndexOf returns -1, Substring throws and the catch skips both
                    // the trim and the append. With no ClientList entry for the address, the chunk
                    // is trimmed but not buffered.
                    data = data.Substring(0, data.IndexOf("\0"));
                    ClientList.Where(cli => cli.Ip.Equals(address)).FirstOrDefault().Data += data;
                }
                catch
                {
                }

                // "$" marks the end of a frame. The full accumulated buffer then replaces data and
                // the buffer is emptied. If the address has no ClientList entry, the catch leaves
                // data as the current chunk only.
                if (data.Contains("$"))
                {
                    try
                    {
                        data = ClientList.Where(cli => cli.Ip.Equals(address)).FirstOrDefault().Data;
                        ClientList.Where(cli => cli.Ip.Equals(address)).FirstOrDefault().Data = "";
                    }
                    catch
                    {
                    }

                    #region 1393/06/16 Get record From Data and Send to event

                    if (data.Contains("I9"))
                    {
                        Delivered = true;

                        // Takes the text between the first 'S' and the first ','. For
                        // "@SA1,I9,..." that gives "A1". It throws if there is no comma or the
                        // comma comes before the 'S'.
                        var scaleName = data.Substring(data.IndexOf('S') + 1, data.IndexOf(',') - data.IndexOf('S') - 1);
                        #region 1393/06/29

                        // Strips the framing characters and turns "][" into ",". For example
                        // "@SA1,I9,A0,D[x][y],$" becomes "SA1,I9,A0,Dx,y,".
                        data = data.Replace("@", "").Replace("$", "").Replace("\r", "").Replace("\n", "").Replace("][", ",").Replace("[", "").Replace("]", "");

                        // Keeps the text after the first 'D' and drops the final character. In
                        // "SA1,I9,A0,Dx,y," the D is at 10 and the length is 15, so Substring(11,
                        // 3) gives "x,y". A 'D' earlier in the text, such as in a scale name,
                        // would move the cut.
                        data = data.Substring(data.IndexOf('D') + 1, (data.Length - data.IndexOf('D')) - 2);
                        #endregion
                    }
                    #endregion
                    else
                    {
                        data = data.Replace("@", "").Replace("$", "").Replace("\r", "").Replace("\n", "");
                        // Only while GetLastFactor has status set to "readfactor" does a frame
                        // other than I9 count as a reply. The text before the first comma is
                        // stored as the memory number, for example "12,..." gives "12". A frame
                        // with no comma throws out of this handler.
                        if (status == "readfactor")//برای خواندن فاکتور آخر دیسترکت
                        {
                            MemoryNumberReciveFactor = data.Substring(0, data.IndexOf(","));
                            Delivered = true;
                        }
                    }
                }
            }


            // Reached only after a serial frame has been completed by "$". The port buffer is
            // cleared so the next frame starts empty.
            if (ComPorts.Where(cp => cp.Ip.Equals(address)).Count() > 0)
                ComPorts.Where(cp => cp.Ip.Equals(address)).FirstOrDefault().Data = "";
        }

        /// <summary>
        /// این متود فرمان گرفتن فاکتور را به ترازو می فرستد
        /// و بعد از دریافت از به روز رسانی دسته فاکتور ها جدا استفاده کنیم
        /// </summary>
        /// <param name="MemoryNumber">شماره دسته فاکتور در حافظه ترازو</param>
        /// <returns>برای متود آپدیت کردن استفاده شود</returns>
        public bool GetFactor(string ScaleName, string ScaleIp, string ScalePort, string MemoryNumber)
        {
            action = "GetFactor";
            try
            {
                string data = "@S" + ScaleName + ",I200,A" + MemoryNumber + ",D0,$";

                // A scale that does not answer within SendData's wait gives false.
                if (!SendData(data, ScaleIp, ScalePort))
                    return false;
            }
            catch
            {//در زمان ارسال فرمان مشکل پیش امده است
                return false;
            }
            return true;
        }

        /// <summary>
        /// این متود برای تایید خوانده شدن فاکتور توسط نرم افزار است
        /// </summary>
        /// <param name="MemoryNumber">شماره دسته فاکتور در حافظه</param>
        /// <returns>بعد از تایید دریافت فاکتور</returns>
        public bool DeliveredFactor(string ScaleName, string MemoryNumber, string ScaleIp, string ScalePort)
        {
            try
            {
                string data = "@S" + ScaleName + ",I204,A" + MemoryNumber + ",D0,$";
                if (!SendData(data, ScaleIp, ScalePort))
                    return false;
            }
            catch
            {
                //در زمان ارسال فرمان مشکل پیش امده است
                return false;
            }
            return true;
        }

        /// <summary>
        /// Holds "readfactor" only while GetLastFactor runs; the receive path checks it to decide
        /// whether to capture MemoryNumberReciveFactor.
        /// </summary>
        private string status = "";
        /// <summary>
        /// Starts as "0" and keeps the last captured value. If the reply that ended the wait did
        /// not go through the readfactor branch, the previous number is used for the
        /// acknowledgement.
        /// </summary>
        private string MemoryNumberReciveFactor = "0";
        public bool GetLastFactor(string ScaleNumber, string ScaleIp, string ScalePort)
        {
            status = "readfactor";
            string data = "@S" + ScaleNumber + ",I206,A0,D0,$";

            if (SendData(data, ScaleIp, ScalePort))
                DeliveredFactor(ScaleNumber, MemoryNumberReciveFactor, ScaleIp, ScalePort);
            else
            {
                // status is cleared on both the failure and success paths, so later frames are not
                // read as a factor memory number.
                status = "";
                return false;
            }

            status = "";
            return true;
        }

        /// <summary>
        /// Holds one entry per IP. The entry alone routes SendData and the receive path for that IP
        /// to serial, and it stays even when opening the port fails.
        /// </summary>
        List<ScalePort> ComPorts = new List<ScalePort>();
        /// <summary>
        /// ScalePort is the serial port name passed to SerialPort. A later call for the same IP
        /// keeps the first port name. If the port is already open, nothing changes and the result
        /// is true.
        /// </summary>
        public bool OpenPort(string ScaleIp, string ScalePort)
        {
            if (ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).Count() == 0)
            {
                ComPorts.Add(new ScalePort()
                {
                    Ip = ScaleIp,
                    Port = new SerialPort(ScalePort),
                    Data = "",
                    flag = false
                });

            }

            try
            {
                if (!ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).FirstOrDefault().Port.IsOpen)
                {
                    ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).FirstOrDefault().Port.Open();
                    // The encoding is set after Open. The code page 1256 encoding converts text
                    // for both Write and ReadExisting on this port.
                    ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).FirstOrDefault().Port.Encoding = Encoding.GetEncoding(1256);
                    // The handler is attached only when this call opens the port, so an already
                    // open port does not get a second subscription here.
                    ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).FirstOrDefault().Port.DataReceived += port_DataReceived;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the string using the port's encoding. With no entry for ScaleIp, FirstOrDefault
        /// returns null and the call throws; SendData catches that and returns false.
        /// </summary>
        private void WritePort(string ScaleIp, string Data)
        {
            ComPorts.Where(cp => cp.Ip.Equals(ScaleIp)).FirstOrDefault().Port.Write(Data);
        }

        /// <summary>
        /// The sender is ignored. Every open port in ComPorts is read, not only the one that raised
        /// the event, and each port's text is passed on under its own IP with an empty port.
        /// SerialPort raises this event on a secondary thread.
        /// </summary>
        void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            foreach (var Item in ComPorts)
            {
                if (ComPorts.Where(cp => cp.Ip.Equals(Item.Ip)).FirstOrDefault().Port.IsOpen)
                    _tpts_OnSendData(Item.Ip, "", ComPorts.Where(cp => cp.Ip.Equals(Item.Ip)).FirstOrDefault().Port.ReadExisting());
            }
        }

        /// <summary>
        /// These nested delegate types are the signatures of the public events above. The scale
        /// ones lead with scale name and IP, while connect and disconnect carry IP and port.
        /// </summary>
        public delegate void OnChangePasswordCalmeniaClientDelegate(string scaleName, string scaleIp, string password);
        public delegate void OnClearAllMemoryClientDelegate(string scaleName, string scaleIp);
        public delegate void OnClearMemoryByNumberClientDelegate(string scaleName, string scaleIp, string memoryNumber);
        public delegate void OnConnectCalmeniaClientDelegate(string scaleIp, string scalePort);
        public delegate void OnDeliveredProductToCalmeniaClientDelegate(string scaleName, string scaleIp, ProductModel product);
        public delegate void OnDisablePasswordCalmeniaClientDelegate(string scaleName, string scaleIp);
        public delegate void OnDisconnectCalmeniaClientDelegate(string scaleIp, string scalePort);
        public delegate void OnEnablePasswordCalmeniaClientDelegate(string scaleName, string scaleIp);
        public delegate void OnGetBlankMemoryNumberClientDelegate(string scaleName, string scaleIp, string blankMemoryNumber);
        public delegate void OnGetDailySaleStateClientDelegate(string scaleName, string scaleIp, DailySaleStatus dailyStatus);
        public delegate void OnGetDateTimeCalmeniaClientDelegate(string scaleName, string scaleIp, string dateTime);
        public delegate void OnGetDisplayFromScaleDelegate(string scaleName, string scaleIp, string weight, string unitPrice, string totalPrice);
        public delegate void OnGetFactorFromScaleDelegate(string scaleName, string scaleIp, FactorModel factor);
        public delegate void OnGetFooterLine1ClientDelegate(string scaleName, string scaleIp, string footerLine);
        public delegate void OnGetFooterLine2ClientDelegate(string scaleName, string scaleIp, string footerLine);
        public delegate void OnGetHeaderLine1ClientDelegate(string scaleName, string scaleIp, string headerLine);
        public delegate void OnGetHeaderLine2ClientDelegate(string scaleName, string scaleIp, string headerLine);
        public delegate void OnGetOneProductFromScaleDelegate(string scaleName, string scaleIp, ProductModel product);
        public delegate void OnGetPhone1ClientDelegate(string scaleName, string scaleIp, string phone);
        public delegate void OnGetPhone2ClientDelegate(string scaleName, string scaleIp, string phone);
        public delegate void OnGetPhone3ClientDelegate(string scaleName, string scaleIp, string phone);
        public delegate void OnGetProductFromScaleDelegate(string scaleName, string scaleIp, List<ProductModel> productList);
        public delegate void OnGetSerialNumberCalmeniaClientDelegate(string scaleName, string scaleIp, string serialNumber);
        public delegate void OnTimeClockCalmeniaClientDelegate(string scaleName, string scaleIp, string clock);
    }
}
