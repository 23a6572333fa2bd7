// Stand-in for the device layer's measurement callbacks.
namespace torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib
{
    /// <summary>
    /// Measurement notifications of the device layer.
    /// </summary>
    public interface IMeasurementDeviceEvents
    {
        /// <summary>
        /// Called by the device layer when measurement data was lost.
        /// </summary>
        int OnPlatformMeasurementDataLost();

        /// <summary>
        /// Called by the device layer when the measurement has started.
        /// </summary>
        int OnPlatformMeasurementStarted();

        /// <summary>
        /// Called by the device layer when the measurement is starting.
        /// </summary>
        int OnPlatformMeasurementStarting();

        /// <summary>
        /// Called by the device layer when starting the measurement failed.
        /// </summary>
        int OnPlatformMeasurementStartingFailed();

        /// <summary>
        /// Called by the device layer when the measurement has stopped.
        /// </summary>
        int OnPlatformMeasurementStopped();
    }
}
