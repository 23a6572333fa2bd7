// Stand-in for the host's online calibration interface.
namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    /// <summary>
    /// Online calibration of a platform.
    /// </summary>
    public interface IPlatformCalibration
    {
        /// <summary>
        /// Returns whether online calibration can be started.
        /// </summary>
        bool CanStartOnlineCalibration();

        /// <summary>
        /// Returns whether online calibration can be stopped.
        /// </summary>
        bool CanStopOnlineCalibration();

        /// <summary>
        /// Starts online calibration.
        /// </summary>
        void StartOnlineCalibration();

        /// <summary>
        /// Stops online calibration.
        /// </summary>
        void StopOnlineCalibration();
    }
}
