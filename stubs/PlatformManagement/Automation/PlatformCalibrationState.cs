// Stand-in for the host's automation enums: the members the GME platform names, and the ones the stand-ins need.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Online calibration states of a platform.
    /// </summary>
    public enum PlatformCalibrationState
    {
        stopped,
        running
    }
}
