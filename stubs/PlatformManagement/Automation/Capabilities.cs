// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Capabilities of a platform.
    /// </summary>
    [System.Flags]
    public enum Capabilities
    {
    }
}
