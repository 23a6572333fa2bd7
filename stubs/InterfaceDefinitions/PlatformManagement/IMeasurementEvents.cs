// Stand-in for the host's measurement events.
namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    using System;

    /// <summary>
    /// Measurement events of a platform.
    /// </summary>
    public interface IMeasurementEvents
    {
        /// <summary>
        /// Occurs when measurement data was lost.
        /// </summary>
        event EventHandler<EventArgs> PlatformMeasurementDataLost;

        /// <summary>
        /// Occurs when the measurement has started.
        /// </summary>
        event EventHandler<EventArgs> PlatformMeasurementStarted;

        /// <summary>
        /// Occurs when the measurement is starting.
        /// </summary>
        event EventHandler<EventArgs> PlatformMeasurementStarting;

        /// <summary>
        /// Occurs when starting the measurement failed.
        /// </summary>
        event EventHandler<EventArgs> PlatformMeasurementStartingFailed;

        /// <summary>
        /// Occurs when the measurement has stopped.
        /// </summary>
        event EventHandler<EventArgs> PlatformMeasurementStopped;
    }
}
