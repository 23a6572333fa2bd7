// Stand-in for the platform framework's enums: the members the GME platform names.
namespace torneTec.PlatformObjects
{
    /// <summary>
    /// Command ids of wizard pages.
    /// </summary>
    public enum WizardPages
    {
        MemorySegments
    }
}
