// Stand-in for the host's measurement interface.
namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    /// <summary>
    /// Measurement of a platform.
    /// </summary>
    public interface IPlatformMeasurement
    {
        /// <summary>
        /// Returns whether the measurement can be started.
        /// </summary>
        bool CanStartMeasurement();

        /// <summary>
        /// Returns whether the measurement can be stopped.
        /// </summary>
        bool CanStopMeasurement();

        /// <summary>
        /// Starts the measurement.
        /// </summary>
        void StartMeasurement();

        /// <summary>
        /// Stops the measurement.
        /// </summary>
        void StopMeasurement();
    }
}
