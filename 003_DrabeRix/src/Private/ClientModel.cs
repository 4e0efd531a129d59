namespace DrabeRix.Private
{
    /// <summary>
    /// A scale connected over TCP; Data buffers its text until a frame's '$' has arrived.
    /// </summary>
    public class ClientModel
    {
        public string Ip { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
        public string Port { get; set; }
        public ClientStatus Status { get; set; }
    }
}
