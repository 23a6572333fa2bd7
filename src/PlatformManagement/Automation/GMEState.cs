namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// States of the ECU behind a GME device.
    /// </summary>
    [ComVisible(true)]
    public enum GMEState
    {
        /// <summary>
        /// The ECU state is not known yet.
        /// </summary>
        uninitialized,

        /// <summary>
        /// The ECU is paused.
        /// </summary>
        Paused,

        /// <summary>
        /// The ECU is operational.
        /// </summary>
        Operational
    }
}
