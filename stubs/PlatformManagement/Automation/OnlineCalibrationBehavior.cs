// Stand-in for the host's automation enums: the members the GME platform names, and the ones the stand-ins need.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Behaviors when online calibration is started or resumed.
    /// </summary>
    public enum OnlineCalibrationBehavior
    {
        automatic
    }
}
