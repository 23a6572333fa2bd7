// Stand-in for the device layer's online calibration callbacks.
namespace torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib
{
    /// <summary>
    /// Online calibration notifications of the device layer.
    /// </summary>
    public interface ICalibrationDeviceEvents
    {
        /// <summary>
        /// Called by the device layer when online calibration has started.
        /// </summary>
        int OnPlatformOnlineCalibrationStarted();

        /// <summary>
        /// Called by the device layer when online calibration is starting.
        /// </summary>
        int OnPlatformOnlineCalibrationStarting();

        /// <summary>
        /// Called by the device layer when starting online calibration failed.
        /// </summary>
        int OnPlatformOnlineCalibrationStartingFailed();

        /// <summary>
        /// Called by the device layer when online calibration has stopped.
        /// </summary>
        int OnPlatformOnlineCalibrationStopped();
    }
}
