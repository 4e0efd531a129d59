// Stands in for a Calmenia shop scale, the device DrabeRix.Calmenia talks to. Like a scale on the
// LAN it connects to the Calmenia server over TCP (here on loopback, from a loopback address of its
// own) and speaks the frames Calmenia builds and reads: "@S<name>,I<command>,A<argument>,D<data>,$"
// in code page 1256, lists as bracketed groups "[a,b][c,d]". It keeps products, factors and its
// settings in memory and answers each command the way DrabeRix.Private.ThreadPoolTCPServer reads it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Scale
{
    public sealed class StandInScale : IDisposable
    {
        static readonly Encoding ScaleEncoding = Encoding.GetEncoding(1256);
        static readonly Regex FrameFormat = new Regex(@"^@S([^,]*),I(\d+),A([^,]*),D(.*),\$$", RegexOptions.Singleline);

        readonly object sync = new object();
        TcpClient client;
        Thread reader;

        public string Name { get; }
        public string LocalIp { get; }

        /// <summary>Products by memory number, each as its group "[memory,code,name,price,type,barcode]".</summary>
        public Dictionary<int, string> Products { get; } = new Dictionary<int, string>();
        /// <summary>Factors by memory number, each as its data "[factor fields][item fields]...".</summary>
        public Dictionary<string, string> Factors { get; } = new Dictionary<string, string>();
        /// <summary>Memory numbers of the factors the program has not acknowledged (I204).</summary>
        public List<string> Unread { get; } = new List<string>();
        /// <summary>Settings by command: 210 display, 222 password, 224 serial, 226 daily sale, 231-237 phones and lines, 252 clock.</summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>()
        {
            { "210", "0.000,0,0" }, { "222", "0000" }, { "224", "0" }, { "226", "0" }, { "252", "1400/1/1_0:0" },
            { "231", "" }, { "232", "" }, { "233", "" }, { "234", "" }, { "235", "" }, { "236", "" }, { "237", "" }
        };
        public bool PasswordEnabled { get; private set; }
        /// <summary>Every frame the scale has received, in order.</summary>
        public List<string> Received { get; } = new List<string>();
        public bool Closed { get; private set; }

        public StandInScale(string name, string localIp)
        {
            Name = name;
            LocalIp = localIp;
        }

        /// <summary>Connects from LocalIp to the server on 127.0.0.1, retrying for up to 5 seconds while it starts.</summary>
        public void Connect(int port)
        {
            for (int i = 0; ; i++)
            {
                client = new TcpClient(new IPEndPoint(IPAddress.Parse(LocalIp), 0));
                try
                {
                    client.Connect(IPAddress.Loopback, port);
                    break;
                }
                catch (SocketException)
                {
                    client.Close();
                    if (i == 50)
                        throw;
                    Thread.Sleep(100);
                }
            }
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
        }

        public int LocalPort => ((IPEndPoint)client.Client.LocalEndPoint).Port;

        /// <summary>Adds a finished sale: it is kept unread and becomes the last factor.</summary>
        public void AddFactor(string memoryNumber, string data)
        {
            lock (sync)
            {
                Factors[memoryNumber] = data;
                Unread.Add(memoryNumber);
            }
        }

        /// <summary>Writes text to the server as it is.</summary>
        public void Write(string text)
        {
            byte[] bytes = ScaleEncoding.GetBytes(text);
            lock (client)
                client.GetStream().Write(bytes, 0, bytes.Length);
        }

        /// <summary>Waits up to timeout ms for a received frame that passes the test.</summary>
        public bool WaitReceived(Func<string, bool> test, int timeout = 5000)
        {
            for (int waited = 0; waited < timeout; waited += 20)
            {
                lock (sync)
                    if (Received.Any(test))
                        return true;
                Thread.Sleep(20);
            }
            return false;
        }

        public bool WaitClosed(int timeout = 5000)
        {
            for (int waited = 0; waited < timeout && !Closed; waited += 20)
                Thread.Sleep(20);
            return Closed;
        }

        public void Dispose()
        {
            client?.Close();
            reader?.Join(2000);
        }

        void Read()
        {
            byte[] buffer = new byte[1024];
            string text = "";
            try
            {
                int count;
                while ((count = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    text += ScaleEncoding.GetString(buffer, 0, count);
                    int end;
                    while ((end = text.IndexOf('$')) >= 0)
                    {
                        string frame = text.Substring(0, end + 1);
                        text = text.Substring(end + 1);
                        lock (sync)
                            Received.Add(frame);
                        Answer(frame);
                    }
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException || e is SocketException || e is InvalidOperationException)
            {
            }
            Closed = true;
        }

        void Reply(string command, string argument, string data)
        {
            Write("@S" + Name + ",I" + command + ",A" + argument + ",D" + data + ",$");
        }

        void Answer(string frame)
        {
            Match match = FrameFormat.Match(frame);
            if (!match.Success)
                return;
            string command = match.Groups[2].Value, argument = match.Groups[3].Value, data = match.Groups[4].Value;
            lock (sync)
            {
                switch (command)
                {
                    case "200": // factor by memory number
                        if (Factors.ContainsKey(argument))
                            Reply("9", argument, Factors[argument]);
                        break;
                    case "201": // store a product
                        Products[int.Parse(argument)] = data;
                        Reply(command, argument, data);
                        break;
                    case "202": // products from memory A, D of them
                        int from = int.Parse(argument), to = from + int.Parse(data);
                        Reply(command, argument, string.Concat(Products.Where(p => p.Key >= from && p.Key < to).OrderBy(p => p.Key).Select(p => p.Value)));
                        break;
                    case "203": // every unread factor
                        foreach (string memoryNumber in Unread)
                            Reply("9", memoryNumber, Factors[memoryNumber]);
                        break;
                    case "204": // factor acknowledged
                        Unread.Remove(argument);
                        Reply(command, argument, "0");
                        break;
                    case "205": // one product
                        int memory = int.Parse(argument);
                        if (Products.ContainsKey(memory))
                            Reply(command, argument, Products[memory]);
                        break;
                    case "206": // memory number of the last unread factor; no answer when none
                        if (Unread.Count > 0)
                            Write("@" + Unread.Last() + ",$");
                        break;
                    case "208": // first blank memory from A
                        int blank = int.Parse(argument);
                        while (Products.ContainsKey(blank))
                            blank++;
                        Reply(command, argument, blank.ToString());
                        break;
                    case "220":
                    case "221":
                        PasswordEnabled = command == "220";
                        Reply(command, argument, Values["252"]);
                        break;
                    case "210":
                    case "224":
                    case "251":
                        Reply(command, argument, Values[command == "251" ? "252" : command]);
                        break;
                    case "222":
                    case "226":
                    case "231":
                    case "232":
                    case "233":
                    case "234":
                    case "235":
                    case "236":
                    case "237":
                    case "252":
                        if (argument == "1")
                            Values[command] = data;
                        Reply(command, argument, Values[command]);
                        break;
                    case "254":
                        Products.Remove(int.Parse(argument));
                        Reply(command, argument, "0");
                        break;
                    case "255":
                        Products.Clear();
                        Reply(command, argument, "0");
                        break;
                }
            }
        }
    }
}
