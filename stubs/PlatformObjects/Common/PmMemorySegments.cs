// Stand-in for the platform framework's PmMemorySegments: the memory segments that the device layer reported
// as device property "MemorySegments".
namespace torneTec.PlatformObjects.Common
{
    using torneTec.PlatformManagement.Automation;

    /// <summary>
    /// The memory segments of a platform.
    /// </summary>
    public class PmMemorySegments : IPmMemorySegments
    {
        private const string DEV_PROP_MEMORY_SEGMENTS = "MemorySegments";

        private DeviceExtensionBase m_Platform;

        /// <summary>
        /// Creates the memory segments of the platform.
        /// </summary>
        /// <param name="Platform">The platform owning the segments.</param>
        public PmMemorySegments(DeviceExtensionBase Platform)
        {
            this.m_Platform = Platform;
            this.Names = new string[0];
        }

        /// <summary>
        /// Gets the names of the memory segments.
        /// </summary>
        public string[] Names { get; private set; }

        /// <summary>
        /// Reads the memory segments that the device reported.
        /// </summary>
        public void UpdateMemorySegmentsCollection()
        {
            object value;
            this.Names = this.m_Platform.GetDevicePropertyValue(DEV_PROP_MEMORY_SEGMENTS, out value) ? (string[])value : new string[0];
        }
    }
}
