// Stand-in for the platform framework's enums: the members the GME platform names.
namespace torneTec.PlatformObjects
{
    /// <summary>
    /// Sub-module numbers of the device extensions.
    /// </summary>
    public enum SubModuleDevices
    {
        GME = 1
    }
}
