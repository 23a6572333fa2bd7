// Stand-in for the device layer's GME device interface.
namespace CmnDSTypesLib
{
    /// <summary>
    /// Interface of the GME device.
    /// </summary>
    public interface IGMEPlatformBase
    {
        /// <summary>
        /// Flashes the given source page (0 reference, 1 working) to the start page through the given interface; returns the status.
        /// </summary>
        int GMEPlatformBase_FlashStartPage(string SerialNumber, int SourcePage);
    }
}
