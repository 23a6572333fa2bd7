// Stand-in for the platform framework's PmMeInterface: an ME interface known by its serial number.
namespace torneTec.PlatformObjects.ME
{
    /// <summary>
    /// An ME interface.
    /// </summary>
    public class PmMeInterface
    {
        /// <summary>
        /// Creates the interface.
        /// </summary>
        /// <param name="SerialNumber">The serial number of the interface.</param>
        public PmMeInterface(string SerialNumber)
        {
            this.SerialNumber = SerialNumber;
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        public string SerialNumber { get; private set; }
    }
}
