// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Types of platforms.
    /// </summary>
    public enum PlatformType
    {
        GME = 1
    }
}
