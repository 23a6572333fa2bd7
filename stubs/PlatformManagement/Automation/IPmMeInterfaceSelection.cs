// Stand-in for the host's automation interface of the ME interface selection.
namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Automation interface of the ME interface selection.
    /// </summary>
    public interface IPmMeInterfaceSelection
    {
        /// <summary>
        /// Gets the serial numbers of the available interfaces.
        /// </summary>
        string[] AvailableInterfaces { get; }

        /// <summary>
        /// Gets/sets the serial number of the selected interface.
        /// </summary>
        string SelectedInterface { get; set; }
    }
}
