// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Behaviors of the automatic reconnect.
    /// </summary>
    public enum AutomaticReconnectBehavior
    {
    }
}
