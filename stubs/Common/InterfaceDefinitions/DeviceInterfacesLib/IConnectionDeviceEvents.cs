// Stand-in for the device layer's connection callbacks.
namespace torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib
{
    /// <summary>
    /// Connection notifications of the device layer.
    /// </summary>
    public interface IConnectionDeviceEvents
    {
        /// <summary>
        /// Called by the device layer when the platform is connected.
        /// </summary>
        int OnPlatformConnected();

        /// <summary>
        /// Called by the device layer when the platform is disconnected.
        /// </summary>
        int OnPlatformDisconnected();

        /// <summary>
        /// Called by the device layer when the platform is plugged.
        /// </summary>
        int OnPlatformPlugged();

        /// <summary>
        /// Called by the device layer when the platform is unplugged.
        /// </summary>
        int OnPlatformUnplugged();
    }
}
