// Stand-in for the host's automation interface of the memory segments.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Automation interface of the memory segments.
    /// </summary>
    public interface IPmMemorySegments
    {
        /// <summary>
        /// Gets the names of the memory segments.
        /// </summary>
        string[] Names { get; }
    }
}
