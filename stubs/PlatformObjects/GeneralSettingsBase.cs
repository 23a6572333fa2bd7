// Stand-in for the platform framework's GeneralSettingsBase: the eight general settings of a platform as plain
// values, and the behaviors it supports (every defined one).
namespace torneTec.PlatformObjects
{
    using System;
    using torneTec.PlatformManagement.Automation;

    /// <summary>
    /// The general settings of a platform.
    /// </summary>
    public class GeneralSettingsBase
    {
        /// <summary>
        /// Creates the settings of the platform.
        /// </summary>
        /// <param name="Platform">The platform owning the settings.</param>
        public GeneralSettingsBase(DeviceExtensionBase Platform)
        {
        }

        /// <summary>
        /// Gets/sets the automatic reconnect behavior.
        /// </summary>
        public virtual AutomaticReconnectBehavior AutomaticReconnectBehavior { get; set; }

        /// <summary>
        /// Gets/sets whether an automatic page switch must be confirmed.
        /// </summary>
        public virtual bool ConfirmAutomaticPageSwitch { get; set; }

        /// <summary>
        /// Gets/sets whether cross read is used.
        /// </summary>
        public virtual bool CrossRead { get; set; }

        /// <summary>
        /// Gets/sets whether status information is displayed.
        /// </summary>
        public virtual bool DisplayStatusInformation { get; set; }

        /// <summary>
        /// Gets/sets the page that is active after connecting.
        /// </summary>
        public virtual InitialPageType InitialPage { get; set; }

        /// <summary>
        /// Gets/sets the behavior when online calibration is resumed.
        /// </summary>
        public virtual OnlineCalibrationBehavior ResumeOnlineCalibrationBehavior { get; set; }

        /// <summary>
        /// Gets/sets the behavior when online calibration is started.
        /// </summary>
        public virtual OnlineCalibrationBehavior StartOnlineCalibrationBehavior { get; set; }

        /// <summary>
        /// Gets/sets whether the consistency of the pages is verified.
        /// </summary>
        public virtual bool VerifyPageConsistency { get; set; }

        /// <summary>
        /// Returns whether the given StartOnlineCalibrationBehavior is supported.
        /// </summary>
        public bool SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior)
        {
            return Enum.IsDefined(typeof(OnlineCalibrationBehavior), behavior);
        }

        /// <summary>
        /// Returns whether the given ResumeOnlineCalibrationBehavior is supported.
        /// </summary>
        public bool SupportsResumeOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior)
        {
            return Enum.IsDefined(typeof(OnlineCalibrationBehavior), behavior);
        }
    }
}
