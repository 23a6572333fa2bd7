// Stand-in for the device layer's global type library: the members the GME platform names.
namespace CmnDSGlobalTypesLib
{
    /// <summary>
    /// Calibration pages.
    /// </summary>
    public enum PageType
    {
        referencePage,
        workingPage
    }
}
