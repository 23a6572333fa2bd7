/*
 * Tests a GME platform from the test thread through its IPmGMEPlatform automation interface, while
 * PlatformThread.Run feeds device properties and reads class members on the platform's own STA
 * thread. Each test gets a fresh platform from PlatformThread.NewPlatform, which already has a
 * GMEDevice attached. The tests cover the connection, measurement and calibration states, and
 * errors passed back as COMException or InvalidOperationException. They also cover the general
 * settings, including the configuration lock read from AppDomain data, and the subscribing and
 * raising of the platform events.
 */
namespace torneTec.PlatformObjects.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using CmnDSGlobalTypesLib;
    using torneTec.PlatformManagement.Automation;
    using torneTec.PlatformObjects.Common.Resources;
    using torneTec.PlatformObjects.ME.Resources;
    using Xunit;

    /// <summary>
    /// Automation from another thread, general settings and platform events.
    /// </summary>
    public class AutomationTests
    {
        /// <summary>
        /// AppDomain data key that holds the configuration lock; the test stores an object array of
        /// an allowed flag and a refusal message under it.
        /// </summary>
        private const string CONFIGURATION_ALLOWED = "torneTec.PlatformManagement.Automation.ConfigurationAllowed";

        /// <summary>
        /// xUnit builds a new class instance per test, so each test starts with an unconnected
        /// platform created on the platform thread.
        /// </summary>
        private GMEPlatform m_Platform = PlatformThread.NewPlatform();

        /// <summary>
        /// Calls made through this property use the IPmGMEPlatform members, and the tests make them
        /// from the test thread.
        /// </summary>
        private IPmGMEPlatform Automation
        {
            get { return this.m_Platform; }
        }

        [Fact]
        public void Automation_DrivesTheStatesOnThePlatformThread()
        {
            // Set by the handler to the thread that raises PlatformConnected; stays null if the
            // event never fires.
            Thread eventThread = null;
            this.m_Platform.PlatformConnected += (sender, e) => eventThread = Thread.CurrentThread;
            // Device properties are reported on the platform thread; Run takes a Func, hence the
            // dummy return 0. The segment and interface names reported here are read back at the
            // end of the test.
            PlatformThread.Run(() => { this.m_Platform.ReportDeviceProperties(new Dictionary<string, object> { { "MemorySegments", new[] { "CAL" } }, { "MEInterfaces", new[] { "GME-1" } } }); return 0; });

            Assert.Equal(PlatformType.GME, this.Automation.Type);
            // Measurement can't start before a connection exists.
            Assert.False(this.Automation.CanStartMeasurement());
            this.Automation.Connect();
            // Connect is called from the test thread, yet the event must arrive on the platform
            // thread.
            Assert.Same(PlatformThread.Thread, eventThread);
            Assert.Equal(ConnectionState.connected, this.Automation.ConnectionState);
            Assert.True(this.Automation.CanStartMeasurement());
            this.Automation.StartMeasurement();
            Assert.Equal(MeasurementState.running, this.Automation.MeasurementState);
            Assert.True(this.Automation.CanStopMeasurement());
            this.Automation.StopMeasurement();
            Assert.Equal(MeasurementState.stopped, this.Automation.MeasurementState);
            Assert.True(this.Automation.CanStartOnlineCalibration());
            this.Automation.StartOnlineCalibration();
            Assert.Equal(PlatformCalibrationState.running, this.Automation.CalibrationState);
            Assert.True(this.Automation.CanStopOnlineCalibration());
            this.Automation.StopOnlineCalibration();
            Assert.Equal(PlatformCalibrationState.stopped, this.Automation.CalibrationState);
            Assert.Equal(new[] { "CAL" }, this.Automation.MemorySegments.Names);
            Assert.Equal(new[] { "GME-1" }, this.Automation.InterfaceSelection.AvailableInterfaces);
            this.Automation.Disconnect();
            // Disconnect falls back to deviceReady and resets the measurement state to
            // uninitialized, not to stopped.
            Assert.Equal(ConnectionState.deviceReady, this.Automation.ConnectionState);
            Assert.Equal(MeasurementState.uninitialized, this.Automation.MeasurementState);
        }

        [Fact]
        public void Automation_RunsAutomated_AndPassesErrorsBack()
        {
            this.Automation.Connect();
            // An empty code check string marks the value as not available.
            PlatformThread.Run(() => { this.m_Platform.ReportDeviceProperties(new Dictionary<string, object> { { "CodeCheckGMEStartPage", "" } }); return 0; });

            // Through automation the empty value raises a COMException, while the class property,
            // read on the platform thread, returns the default display text instead.
            Assert.Equal(CommonResources.IDS_EXCEPTION_PROPERTY_NOT_AVAILABLE, Assert.Throws<COMException>(() => this.Automation.CodeCheck_StartPage).Message);
            Assert.Equal(CommonResources.IDS_DEFAULT_VALUE, PlatformThread.Run(() => this.m_Platform.CodeCheck_StartPage));

            this.Automation.Disconnect();
            Assert.Equal(MeResources.IDS_EXCEPT_CannotFlashStartPage, Assert.Throws<COMException>(() => this.Automation.FlashStartPage(PageType.workingPage)).Message);
            // Disconnect in deviceReady, with no connection left, throws rather than doing
            // nothing.
            Assert.Throws<InvalidOperationException>(() => this.Automation.Disconnect());
        }

        [Fact]
        public void GeneralSettings_AreSetAndReadBackThroughAutomation()
        {
            IPmGMEGeneralSettings settings = this.Automation.GeneralSettings;

            settings.ConfirmAutomaticPageSwitch = true;
            settings.VerifyPageConsistency = true;
            settings.CrossRead = true;
            settings.DisplayStatusInformation = true;
            // Each enum setting gets a different cast value, so a setter that writes to the wrong
            // field fails its read-back.
            settings.InitialPage = (InitialPageType)2;
            settings.StartOnlineCalibrationBehavior = (OnlineCalibrationBehavior)3;
            settings.ResumeOnlineCalibrationBehavior = (OnlineCalibrationBehavior)4;
            settings.AutomaticReconnectBehavior = (AutomaticReconnectBehavior)5;

            Assert.True(settings.ConfirmAutomaticPageSwitch && settings.VerifyPageConsistency && settings.CrossRead && settings.DisplayStatusInformation);
            Assert.Equal((InitialPageType)2, settings.InitialPage);
            Assert.Equal((OnlineCalibrationBehavior)3, settings.StartOnlineCalibrationBehavior);
            Assert.Equal((OnlineCalibrationBehavior)4, settings.ResumeOnlineCalibrationBehavior);
            Assert.Equal((AutomaticReconnectBehavior)5, settings.AutomaticReconnectBehavior);
            // A write made through automation is also seen by the class's own GeneralSettings.
            Assert.True(this.m_Platform.GeneralSettings.CrossRead);
        }

        [Fact]
        public void GeneralSettings_AreRefusedWhileConfigurationIsNotAllowed()
        {
            IPmGMEGeneralSettings settings = this.Automation.GeneralSettings;
            // With the flag false, each setter throws the stored message and leaves its value
            // unchanged, so CrossRead stays false and InitialPage stays at its zero default.
            AppDomain.CurrentDomain.SetData(CONFIGURATION_ALLOWED, new object[] { false, "Configuration is locked." });
            try
            {
                Assert.Equal("Configuration is locked.", Assert.Throws<InvalidOperationException>(() => settings.CrossRead = true).Message);
                Assert.Throws<InvalidOperationException>(() => settings.InitialPage = (InitialPageType)1);
                Assert.False(settings.CrossRead);
                Assert.Equal((InitialPageType)0, settings.InitialPage);
            }
            finally
            {
                // AppDomain data is shared by every test in the domain, so the lock is lifted in
                // finally even when an assert fails.
                AppDomain.CurrentDomain.SetData(CONFIGURATION_ALLOWED, null);
            }
        }

        [Fact]
        public void GeneralSettings_SupportTheDefinedBehaviors()
        {
            IPmGMEGeneralSettings settings = this.Automation.GeneralSettings;

            Assert.True(settings.SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior.automatic));
            // A value outside the defined enum members is not supported.
            Assert.False(settings.SupportsStartOnlineCalibrationBehavior((OnlineCalibrationBehavior)99));
            Assert.True(settings.SupportsResumeOnlineCalibrationBehavior(OnlineCalibrationBehavior.automatic));
            Assert.False(settings.SupportsResumeOnlineCalibrationBehavior((OnlineCalibrationBehavior)99));
        }

        [Fact]
        public void Connect_RaisesPlatformConnectedForEachSubscriber()
        {
            int first = 0, second = 0, removed = 0;
            EventHandler<EventArgs> removedHandler = (sender, e) => removed++;
            this.m_Platform.PlatformConnected += (sender, e) => first++;
            this.m_Platform.PlatformConnected += removedHandler;
            this.m_Platform.PlatformConnected += (sender, e) => second++;
            // Removing the middle handler must leave the other two subscribed.
            this.m_Platform.PlatformConnected -= removedHandler;

            this.Automation.Connect();

            // Each remaining handler ran once and the removed one not at all.
            Assert.Equal(new[] { 1, 1, 0 }, new[] { first, second, removed });
        }

        [Fact]
        public void DeviceNotifications_RaiseTheirOwnEvent()
        {
            // Created directly on the test thread, since this test only raises events and never
            // goes through automation.
            GMEPlatform platform = new GMEPlatform();
            List<string> raised = new List<string>();
            // Finds every public event whose name starts with Platform. AddEventHandler throws if
            // an event's type isn't EventHandler<EventArgs>, so this also checks the handler type.
            EventInfo[] events = Array.FindAll(typeof(GMEPlatform).GetEvents(), e => e.Name.StartsWith("Platform"));
            foreach (EventInfo e in events)
            {
                // Each handler adds the name of the event it was attached to.
                string name = e.Name;
                e.AddEventHandler(platform, new EventHandler<EventArgs>((sender, args) => raised.Add(name)));
            }

            // Thirteen Platform events are expected.
            Assert.Equal(13, events.Length);
            foreach (EventInfo e in events)
            {
                raised.Clear();
                // Each event needs a public method named On plus the event name. That method takes
                // no arguments, returns 0 and raises that event alone.
                Assert.Equal(0, typeof(GMEPlatform).GetMethod("On" + e.Name).Invoke(platform, null));
                Assert.Equal(new[] { e.Name }, raised);
            }
        }
    }
}
