// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Plug states of a platform.
    /// </summary>
    public enum PlugState
    {
    }
}
