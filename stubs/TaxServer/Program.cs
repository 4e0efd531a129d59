// Stands in for the tax goods web service that frmSelectTaxStuff asks (see StandInServer.cs).
// Run: mono TaxServer.exe [prefix]
// The prefix defaults to COMMONS_TAX_URL, else http://127.0.0.1:5098/ (the stand-in's own default).
using System;
using System.Threading;

namespace TaxServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : (Environment.GetEnvironmentVariable("COMMONS_TAX_URL") ?? "http://127.0.0.1:5098/");
            new StandInServer(prefix).Start();
            Console.WriteLine("TaxServer stand-in on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
