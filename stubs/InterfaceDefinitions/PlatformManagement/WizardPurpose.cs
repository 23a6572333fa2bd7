// Stand-in for the host's interface definitions: the members the GME platform names.
namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    /// <summary>
    /// Purposes for which the host asks for wizard pages.
    /// </summary>
    public enum WizardPurpose
    {
        XGridConfiguration,
        CalibrationDataAccess2
    }
}
