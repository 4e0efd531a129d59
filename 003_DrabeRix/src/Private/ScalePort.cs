using System.IO.Ports;

namespace DrabeRix.Private
{
    /// <summary>
    /// A scale on a serial port, keyed by the address the caller gives it; Data buffers its text
    /// until a frame's '$' has arrived.
    /// </summary>
    internal class ScalePort
    {
        public string Ip { get; set; }
        public SerialPort Port { get; set; }
        public string Data { get; set; }
        public bool flag { get; set; }
    }
}
