// Stand-in for the host's online calibration events.
namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    using System;

    /// <summary>
    /// Online calibration events of a platform.
    /// </summary>
    public interface ICalibrationEvents
    {
        /// <summary>
        /// Occurs when online calibration has started.
        /// </summary>
        event EventHandler<EventArgs> PlatformOnlineCalibrationStarted;

        /// <summary>
        /// Occurs when online calibration is starting.
        /// </summary>
        event EventHandler<EventArgs> PlatformOnlineCalibrationStarting;

        /// <summary>
        /// Occurs when starting online calibration failed.
        /// </summary>
        event EventHandler<EventArgs> PlatformOnlineCalibrationStartingFailed;

        /// <summary>
        /// Occurs when online calibration has stopped.
        /// </summary>
        event EventHandler<EventArgs> PlatformOnlineCalibrationStopped;
    }
}
