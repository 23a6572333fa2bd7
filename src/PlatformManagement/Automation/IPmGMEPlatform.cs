namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;
    using CmnDSGlobalTypesLib;

    /// <summary>
    /// Automation interface of the GME platform.
    /// </summary>
    [ComVisible(true)]
    [Guid("9C4A2E57-81B3-4D6F-A0E2-5B7C3D9F1A46")]
    public interface IPmGMEPlatform
    {
        /// <summary>
        /// Gets the interface selection.
        /// </summary>
        IPmMeInterfaceSelection InterfaceSelection { get; }

        /// <summary>
        /// Gets the general settings.
        /// </summary>
        IPmGMEGeneralSettings GeneralSettings { get; }

        /// <summary>
        /// Gets the path of the current loaded onboard ECU image.
        /// </summary>
        string ECUImageFullPath { get; }

        /// <summary>
        /// Gets the name of the platform.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the display name of the platform.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the unique name of the platform.
        /// </summary>
        string UniqueName { get; }

        /// <summary>
        /// Gets whether the platform can be assigned.
        /// </summary>
        bool IsAssignable { get; }

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        ConnectionState ConnectionState { get; }

        /// <summary>
        /// Gets the capabilities of the platform.
        /// </summary>
        Capabilities Capabilities { get; }

        /// <summary>
        /// Gets the platform type.
        /// </summary>
        PlatformType Type { get; }

        /// <summary>
        /// Gets the online calibration state.
        /// </summary>
        PlatformCalibrationState CalibrationState { get; }

        /// <summary>
        /// Gets the proposed calibration state.
        /// </summary>
        PlatformProposedCalibrationState ProposedCalibrationState { get; }

        /// <summary>
        /// Gets the plug state.
        /// </summary>
        PlugState PlugState { get; }

        /// <summary>
        /// Gets the measurement state.
        /// </summary>
        MeasurementState MeasurementState { get; }

        /// <summary>
        /// Gets the memory segments.
        /// </summary>
        IPmMemorySegments MemorySegments { get; }

        /// <summary>
        /// Gets the variable descriptions.
        /// </summary>
        object VariableDescriptions { get; }

        /// <summary>
        /// Gets the active variable description.
        /// </summary>
        object ActiveVariableDescription { get; }

        /// <summary>
        /// Gets the state of the ECU.
        /// </summary>
        GMEState ECUState { get; }

        /// <summary>
        /// Gets the controlled parameter information, which are stored on the ECU.
        /// </summary>
        string EPK_ECU { get; }

        /// <summary>
        /// Gets the concept used to access the calibration data.
        /// </summary>
        PageConcept PageConcept { get; }

        /// <summary>
        /// Gets the CodeCheck status of the start page.
        /// </summary>
        string CodeCheck_StartPage { get; }

        /// <summary>
        /// Gets the CodeCheck status of the ECU ROM.
        /// </summary>
        string CodeCheck_ECUFlash { get; }

        /// <summary>
        /// Gets the controlled parameter information, which are read from the active ECU image.
        /// </summary>
        string EPK_Image { get; }

        /// <summary>
        /// Gets the controlled parameter information, which are stored in the active description.
        /// </summary>
        string EPK_A2L { get; }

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

        /// <summary>
        /// Connects the platform.
        /// </summary>
        void Connect();

        /// <summary>
        /// Disconnects the platform.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Flashes the content of the given source page to the start page.
        /// </summary>
        void FlashStartPage(PageType SourcePage);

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
