// Stand-in for the GME device behind the device layer: it records each flash start page request and answers
// with Status (0 unless a test sets another).
namespace CmnDSTypesLib
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The GME device.
    /// </summary>
    public class GMEDevice : IGMEPlatformBase
    {
        /// <summary>
        /// Creates the device.
        /// </summary>
        public GMEDevice()
        {
            this.FlashRequests = new List<Tuple<string, int>>();
        }

        /// <summary>
        /// Gets the flash start page requests: serial number and source page.
        /// </summary>
        public List<Tuple<string, int>> FlashRequests { get; private set; }

        /// <summary>
        /// Gets/sets the status the device answers.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Records the request and answers the status.
        /// </summary>
        public int GMEPlatformBase_FlashStartPage(string SerialNumber, int SourcePage)
        {
            this.FlashRequests.Add(Tuple.Create(SerialNumber, SourcePage));
            return this.Status;
        }
    }
}
