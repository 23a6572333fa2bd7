// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Concepts to access the calibration data on targets.
    /// </summary>
    public enum PageConcept
    {
    }
}
