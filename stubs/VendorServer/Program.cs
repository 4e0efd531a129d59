// Stands in for the vendor's web servers (see StandInServer.cs). Run: mono VendorServer.exe [prefix]
// The prefix defaults to COMMONS_VENDOR_URL, else http://127.0.0.1:5099/ (the stand-in's own default).
using System;
using System.Threading;

namespace VendorServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : (Environment.GetEnvironmentVariable("COMMONS_VENDOR_URL") ?? "http://127.0.0.1:5099/");
            new StandInServer(prefix).Start();
            Console.WriteLine("VendorServer stand-in on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
