// Stand-in for the platform framework's enums: the members the GME platform names.
namespace torneTec.PlatformObjects
{
    /// <summary>
    /// Wizard pages that a platform supports.
    /// </summary>
    [System.Flags]
    public enum SupportedPages
    {
        Connection = 1,
        General = 2
    }
}
