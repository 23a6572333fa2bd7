// Stand-in for the host's automation enums: the members the GME platform names, and the ones the stand-ins need.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Connection states of a platform.
    /// </summary>
    public enum ConnectionState
    {
        deviceReady,
        connected
    }
}
