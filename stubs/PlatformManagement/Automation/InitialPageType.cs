// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Pages that can be active after connecting.
    /// </summary>
    public enum InitialPageType
    {
    }
}
