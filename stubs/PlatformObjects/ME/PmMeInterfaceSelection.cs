// Stand-in for the platform framework's PmMeInterfaceSelection: the ME interfaces (serial numbers) that the
// device layer reported as device property "MEInterfaces", and the selected one while it is still available.
namespace torneTec.PlatformObjects.ME
{
    using System;
    using torneTec.PlatformManagement.Automation;

    /// <summary>
    /// The selection of the ME interface a platform uses.
    /// </summary>
    public class PmMeInterfaceSelection : IPmMeInterfaceSelection
    {
        private const string DEV_PROP_INTERFACES = "MEInterfaces";

        private DeviceExtensionBase m_Platform;

        /// <summary>
        /// Creates the interface selection of the platform.
        /// </summary>
        /// <param name="Platform">The platform owning the selection.</param>
        public PmMeInterfaceSelection(DeviceExtensionBase Platform)
        {
            this.m_Platform = Platform;
            this.AvailableInterfaces = new string[0];
        }

        /// <summary>
        /// Gets the serial numbers of the available interfaces.
        /// </summary>
        public string[] AvailableInterfaces { get; private set; }

        /// <summary>
        /// Gets/sets the serial number of the selected interface.
        /// </summary>
        public string SelectedInterface { get; set; }

        /// <summary>
        /// Reads the interfaces that the device reported; a selected interface that is gone is deselected.
        /// </summary>
        public void UpdateAvailableInterfaces()
        {
            object value;
            this.AvailableInterfaces = this.m_Platform.GetDevicePropertyValue(DEV_PROP_INTERFACES, out value) ? (string[])value : new string[0];
            if (Array.IndexOf(this.AvailableInterfaces, this.SelectedInterface) < 0)
            {
                this.SelectedInterface = null;
            }
        }

        /// <summary>
        /// Returns the selected interface, null if none is selected.
        /// </summary>
        public PmMeInterface GetSelectedInterface()
        {
            return (null == this.SelectedInterface) ? null : new PmMeInterface(this.SelectedInterface);
        }
    }
}
