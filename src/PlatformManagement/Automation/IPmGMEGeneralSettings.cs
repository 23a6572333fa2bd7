namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Automation interface of the general settings of a GME platform.
    /// </summary>
    [ComVisible(true)]
    [Guid("6B0E64A1-3C2D-4E8F-9A71-2F5D8C4B1E93")]
    public interface IPmGMEGeneralSettings
    {
        /// <summary>
        /// Gets/sets whether an automatic page switch must be confirmed.
        /// </summary>
        bool ConfirmAutomaticPageSwitch { get; set; }

        /// <summary>
        /// Gets/sets whether the consistency of the pages is verified.
        /// </summary>
        bool VerifyPageConsistency { get; set; }

        /// <summary>
        /// Gets/sets the page that is active after connecting.
        /// </summary>
        InitialPageType InitialPage { get; set; }

        /// <summary>
        /// Gets/sets whether cross read is used.
        /// </summary>
        bool CrossRead { get; set; }

        /// <summary>
        /// Gets/sets the behavior when online calibration is started.
        /// </summary>
        OnlineCalibrationBehavior StartOnlineCalibrationBehavior { get; set; }

        /// <summary>
        /// Gets/sets the behavior when online calibration is resumed.
        /// </summary>
        OnlineCalibrationBehavior ResumeOnlineCalibrationBehavior { get; set; }

        /// <summary>
        /// Gets/sets the automatic reconnect behavior.
        /// </summary>
        AutomaticReconnectBehavior AutomaticReconnectBehavior { get; set; }

        /// <summary>
        /// Gets/sets whether status information is displayed.
        /// </summary>
        bool DisplayStatusInformation { get; set; }

        /// <summary>
        /// Returns whether the given StartOnlineCalibrationBehavior is supported.
        /// </summary>
        /// <param name="behavior">The behavior to check.</param>
        /// <returns>True if the behavior is supported.</returns>
        bool SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior);

        /// <summary>
        /// Returns whether the given ResumeOnlineCalibrationBehavior is supported.
        /// </summary>
        /// <param name="behavior">The behavior to check.</param>
        /// <returns>True if the behavior is supported.</returns>
        bool SupportsResumeOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior);
    }
}
