// Stand-in for the host's automation enums: the members the GME platform names.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Proposed online calibration states of a platform.
    /// </summary>
    public enum PlatformProposedCalibrationState
    {
    }
}
