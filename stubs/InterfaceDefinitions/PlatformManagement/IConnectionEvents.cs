// Stand-in for the host's connection events.
namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    using System;

    /// <summary>
    /// Connection events of a platform.
    /// </summary>
    public interface IConnectionEvents
    {
        /// <summary>
        /// Occurs when the platform is connected.
        /// </summary>
        event EventHandler<EventArgs> PlatformConnected;

        /// <summary>
        /// Occurs when the platform is disconnected.
        /// </summary>
        event EventHandler<EventArgs> PlatformDisconnected;

        /// <summary>
        /// Occurs when the platform is plugged.
        /// </summary>
        event EventHandler<EventArgs> PlatformPlugged;

        /// <summary>
        /// Occurs when the platform is unplugged.
        /// </summary>
        event EventHandler<EventArgs> PlatformUnplugged;
    }
}
