namespace DrabeRix.Private
{
    public enum ConnectionType
    {
        Wireless
    }

    public enum ClientStatus
    {
        Live
    }

    /// <summary>
    /// The scale's daily sale state; it is sent in a frame as its number.
    /// </summary>
    public enum DailySaleStatus
    {
        Disable = 0,
        Enable = 1
    }
}
