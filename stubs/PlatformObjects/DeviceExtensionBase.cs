// Stand-in for the platform framework's DeviceExtensionBase: it stores the device property values that the
// device layer reports and tells the platform of them, keeps the connection, measurement and online
// calibration states with their guards and device callbacks, and holds the descriptive values the host sets.
namespace torneTec.PlatformObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
    using torneTec.InterfaceDefinitions.PlatformManagement;
    using torneTec.PlatformManagement.Automation;

    /// <summary>
    /// Base of a device extension.
    /// </summary>
    public abstract class DeviceExtensionBase : INotifyPropertyChanged
    {
        private Dictionary<string, object> m_DeviceProperties = new Dictionary<string, object>();

        /// <summary>
        /// Occurs when an interface property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets/sets the device layer's object of the device.
        /// </summary>
        [Browsable(false)]
        public object Device { get; set; }

        /// <summary>
        /// Gets the identification GUID of the device.
        /// </summary>
        [Browsable(false)]
        public Guid DeviceGuid
        {
            get { return this.GetDeviceGuid(); }
        }

        /// <summary>
        /// Gets the module number of the device extension.
        /// </summary>
        [Browsable(false)]
        public int SubModuleNumber
        {
            get { return this.GetSubModuleNumber(); }
        }

        /// <summary>
        /// Gets the identifier of the platform.
        /// </summary>
        [Browsable(false)]
        public abstract PlatformType ProvidedPlatformType { get; }

        /// <summary>
        /// Gets the platform type.
        /// </summary>
        [Browsable(false)]
        public PlatformType Type
        {
            get { return this.ProvidedPlatformType; }
        }

        /// <summary>
        /// Gets the name of the platform type.
        /// </summary>
        [Browsable(false)]
        public virtual string TypeInternal
        {
            get { return this.Type.ToString(); }
        }

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        public ConnectionState ConnectionState { get; private set; }

        /// <summary>
        /// Gets the measurement state.
        /// </summary>
        public MeasurementState MeasurementState { get; private set; }

        /// <summary>
        /// Gets the online calibration state.
        /// </summary>
        public PlatformCalibrationState CalibrationState { get; private set; }

        /// <summary>
        /// Gets/sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets/sets the display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets/sets the unique name.
        /// </summary>
        public string UniqueName { get; set; }

        /// <summary>
        /// Gets/sets whether the platform can be assigned.
        /// </summary>
        public bool IsAssignable { get; set; }

        /// <summary>
        /// Gets/sets the capabilities.
        /// </summary>
        public Capabilities Capabilities { get; set; }

        /// <summary>
        /// Gets/sets the proposed calibration state.
        /// </summary>
        public PlatformProposedCalibrationState ProposedCalibrationState { get; set; }

        /// <summary>
        /// Gets/sets the plug state.
        /// </summary>
        public PlugState PlugState { get; set; }

        /// <summary>
        /// Gets/sets the variable descriptions.
        /// </summary>
        [Browsable(false)]
        public object VariableDescriptions { get; set; }

        /// <summary>
        /// Gets/sets the active variable description.
        /// </summary>
        [Browsable(false)]
        public object ActiveVariableDescription { get; set; }

        /// <summary>
        /// Gets/sets the name of the active variable description.
        /// </summary>
        [Browsable(false)]
        public virtual string ActiveVariableDescriptionInternal { get; set; }

        /// <summary>
        /// Gets/sets the path of the current loaded onboard ECU image.
        /// </summary>
        [Browsable(false)]
        public virtual string ECUImageFullPath { get; set; }

        /// <summary>
        /// Gets/sets the concept used to access the calibration data.
        /// </summary>
        [Browsable(false)]
        public virtual PageConcept PageConcept { get; set; }

        /// <summary>
        /// Gets/sets the EPK of the active description.
        /// </summary>
        [Browsable(false)]
        public virtual string EPK_A2L { get; set; }

        /// <summary>
        /// Gets/sets the EPK stored on the ECU.
        /// </summary>
        [Browsable(false)]
        public virtual string EPK_ECU { get; set; }

        /// <summary>
        /// Gets/sets the EPK of the active ECU image.
        /// </summary>
        [Browsable(false)]
        public virtual string EPK_Image { get; set; }

        /// <summary>
        /// The device layer reports device property values: they are stored and the platform is told of them.
        /// </summary>
        /// <param name="Values">The reported values by device property name.</param>
        public void ReportDeviceProperties(IDictionary<string, object> Values)
        {
            foreach (KeyValuePair<string, object> value in Values)
            {
                this.m_DeviceProperties[value.Key] = value.Value;
            }
            string[] names = Values.Keys.ToArray();
            if (1 == names.Length)
            {
                this.OnSingleDevicePropertyChanged(names[0]);
            }
            else
            {
                this.OnMultipleDevicePropertiesChanged(ref names);
            }
        }

        /// <summary>
        /// Reads a reported device property value.
        /// </summary>
        /// <returns>False if the device never reported the property.</returns>
        protected internal bool GetDevicePropertyValue(string DevicePropertyName, out object Value)
        {
            return this.m_DeviceProperties.TryGetValue(DevicePropertyName, out Value);
        }

        /// <summary>
        /// Called when the device reported one property.
        /// </summary>
        public virtual int OnSingleDevicePropertyChanged(string DevicePropertyName)
        {
            return 0;
        }

        /// <summary>
        /// Called when the device reported several properties.
        /// </summary>
        public virtual int OnMultipleDevicePropertiesChanged(ref string[] DevicePropertyNames)
        {
            return 0;
        }

        /// <summary>
        /// Tells the host's property view that an interface property changed.
        /// </summary>
        protected void Update(object Sender, string InterfacePropertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(Sender, new PropertyChangedEventArgs(InterfacePropertyName));
            }
        }

        /// <summary>
        /// Raises the error of a device status.
        /// </summary>
        protected void HandleStack(int Status)
        {
            throw new COMException("The device reported the error status " + Status + ".", Status);
        }

        /// <summary>
        /// Invokes the handler with the platform as sender.
        /// </summary>
        protected int FireEvent(EventHandler<EventArgs> Handler)
        {
            if (Handler != null)
            {
                Handler(this, EventArgs.Empty);
            }
            return 0;
        }

        /// <summary>
        /// Gets the identification GUID of the device.
        /// </summary>
        protected abstract Guid GetDeviceGuid();

        /// <summary>
        /// Gets the module number of the device extension.
        /// </summary>
        protected abstract int GetSubModuleNumber();

        /// <summary>
        /// Provides a plain page for each page of the class's <see cref="WizardPagesAttribute"/>.
        /// </summary>
        public virtual object[] ProvideWizardPages(WizardPurpose Purpose, int CommandID)
        {
            WizardPagesAttribute attribute = (WizardPagesAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(WizardPagesAttribute));
            List<object> pages = new List<object>();
            foreach (SupportedPages page in Enum.GetValues(typeof(SupportedPages)))
            {
                if (attribute != null && (attribute.Pages & page) == page)
                {
                    pages.Add(new UserControl { Name = page.ToString() });
                }
            }
            return pages.ToArray();
        }

        /// <summary>
        /// Connects the platform.
        /// </summary>
        public void Connect()
        {
            Guard(ConnectionState.deviceReady == this.ConnectionState, "connected");
            this.ConnectionState = ConnectionState.connected;
            this.MeasurementState = MeasurementState.stopped;
            (this as IConnectionDeviceEvents)?.OnPlatformConnected();
        }

        /// <summary>
        /// Disconnects the platform.
        /// </summary>
        public void Disconnect()
        {
            Guard(ConnectionState.connected == this.ConnectionState, "disconnected");
            this.ConnectionState = ConnectionState.deviceReady;
            this.MeasurementState = MeasurementState.uninitialized;
            this.CalibrationState = PlatformCalibrationState.stopped;
            (this as IConnectionDeviceEvents)?.OnPlatformDisconnected();
        }

        /// <summary>
        /// Returns whether the measurement can be started.
        /// </summary>
        public bool CanStartMeasurement()
        {
            return MeasurementState.stopped == this.MeasurementState;
        }

        /// <summary>
        /// Returns whether the measurement can be stopped.
        /// </summary>
        public bool CanStopMeasurement()
        {
            return MeasurementState.running == this.MeasurementState;
        }

        /// <summary>
        /// Starts the measurement.
        /// </summary>
        public void StartMeasurement()
        {
            Guard(this.CanStartMeasurement(), "measurement started");
            IMeasurementDeviceEvents events = this as IMeasurementDeviceEvents;
            events?.OnPlatformMeasurementStarting();
            this.MeasurementState = MeasurementState.running;
            events?.OnPlatformMeasurementStarted();
        }

        /// <summary>
        /// Stops the measurement.
        /// </summary>
        public void StopMeasurement()
        {
            Guard(this.CanStopMeasurement(), "measurement stopped");
            this.MeasurementState = MeasurementState.stopped;
            (this as IMeasurementDeviceEvents)?.OnPlatformMeasurementStopped();
        }

        /// <summary>
        /// Returns whether online calibration can be started.
        /// </summary>
        public bool CanStartOnlineCalibration()
        {
            return ConnectionState.connected == this.ConnectionState && PlatformCalibrationState.stopped == this.CalibrationState;
        }

        /// <summary>
        /// Returns whether online calibration can be stopped.
        /// </summary>
        public bool CanStopOnlineCalibration()
        {
            return PlatformCalibrationState.running == this.CalibrationState;
        }

        /// <summary>
        /// Starts online calibration.
        /// </summary>
        public void StartOnlineCalibration()
        {
            Guard(this.CanStartOnlineCalibration(), "online calibration started");
            ICalibrationDeviceEvents events = this as ICalibrationDeviceEvents;
            events?.OnPlatformOnlineCalibrationStarting();
            this.CalibrationState = PlatformCalibrationState.running;
            events?.OnPlatformOnlineCalibrationStarted();
        }

        /// <summary>
        /// Stops online calibration.
        /// </summary>
        public void StopOnlineCalibration()
        {
            Guard(this.CanStopOnlineCalibration(), "online calibration stopped");
            this.CalibrationState = PlatformCalibrationState.stopped;
            (this as ICalibrationDeviceEvents)?.OnPlatformOnlineCalibrationStopped();
        }

        private static void Guard(bool Allowed, string Action)
        {
            if (!Allowed)
            {
                throw new InvalidOperationException("The platform cannot be " + Action + " in its current state.");
            }
        }
    }
}
