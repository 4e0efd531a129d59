using System;
using System.IO;
using System.Net.Sockets;

namespace DrabeRix.Private
{
    /// <summary>
    /// One connected scale: reads what it sends and hands it to the server, and writes the
    /// server's frames to it.
    /// </summary>
    internal class CalmeniaClientThread
    {
        public string scaleIp;
        public string ThisPort;

        /// <summary>
        /// Text received after the last complete frame ('$'), kept until the rest arrives.
        /// </summary>
        public string Rest = "";

        TcpClient client;
        NetworkStream stream;
        ThreadPoolTCPServer server;

        public CalmeniaClientThread(ThreadPoolTCPServer server, TcpClient client, string scaleIp, string thisPort)
        {
            this.server = server;
            this.client = client;
            this.scaleIp = scaleIp;
            ThisPort = thisPort;
            stream = client.GetStream();
        }

        public void OnSendDataToClient(string Data)
        {
            byte[] bytes = ThreadPoolTCPServer.ScaleEncoding.GetBytes(Data);
            lock (stream)
                stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Runs on the thread pool until the scale closes the connection or the server's Flag is
        /// cleared, then closes the connection and reports it.
        /// </summary>
        public void Run(object state)
        {
            byte[] buffer = new byte[1024];
            try
            {
                while (server.Flag)
                {
                    if (!client.Client.Poll(100000, SelectMode.SelectRead))
                        continue;

                    Array.Clear(buffer, 0, buffer.Length);
                    // The last byte is never filled, so the text handed on always ends with NULs.
                    int count = stream.Read(buffer, 0, buffer.Length - 1);
                    if (count == 0)
                        break;
                    server.Receive(this, buffer, count);
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            client.Close();
            server.Disconnected(this);
        }
    }
}
