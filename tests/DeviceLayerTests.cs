/*
 * Feeds a GMEPlatform device properties through ReportDeviceProperties and checks what the
 * platform makes of them: the ECU state and its LED display, the two code check strings, the
 * PropertyChanged notifications, and flash start page requests that reach the attached GMEDevice.
 * Platform and device are created on the test thread and joined in the constructor, so no call
 * here goes through PlatformThread.
 */
namespace torneTec.PlatformObjects.Tests
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using CmnDSGlobalTypesLib;
    using CmnDSTypesLib;
    using torneTec.PlatformManagement.Automation;
    using torneTec.PlatformObjects.Common.Resources;
    using torneTec.PlatformObjects.ME.Resources;
    using Xunit;

    /// <summary>
    /// ECU state, code checks, live refresh and flash start page, fed by the device layer.
    /// </summary>
    public class DeviceLayerTests
    {
        /// <summary>
        /// The device records flash requests and holds the status that the platform turns into an
        /// error.
        /// </summary>
        private GMEDevice m_Device = new GMEDevice();
        private GMEPlatform m_Platform = new GMEPlatform();

        public DeviceLayerTests()
        {
            this.m_Platform.Device = this.m_Device;
        }

        /// <summary>
        /// Takes alternating names and values, so an odd count fails at i + 1, and a name given
        /// twice keeps its last value. For example, Report("ECUState", GMEState.Paused) sends one
        /// entry.
        /// </summary>
        private void Report(params object[] NamesAndValues)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < NamesAndValues.Length; i += 2)
            {
                values[(string)NamesAndValues[i]] = NamesAndValues[i + 1];
            }
            this.m_Platform.ReportDeviceProperties(values);
        }

        /// <summary>
        /// Each state maps to one LED color; for example, Paused shows as Gray.
        /// </summary>
        [Theory]
        [InlineData(GMEState.Operational, "Green")]
        [InlineData(GMEState.Paused, "Gray")]
        [InlineData(GMEState.uninitialized, "Red")]
        public void ECUState_ComesFromTheDeviceAndShowsAsLed(GMEState State, string ColorName)
        {
            this.Report("ECUState", State);

            Assert.Equal(State, this.m_Platform.ECUState);
            // The LED display's first element carries the color, and its string is the enum name.
            Assert.Equal(Color.FromName(ColorName), this.m_Platform.ECUStateForPropertyGrid.GetColor(0));
            Assert.Equal(State.ToString(), this.m_Platform.ECUStateForPropertyGrid.GetString(0));
        }

        [Fact]
        public void ECUState_NeverReported_ThrowsReadError()
        {
            // Without a report the ECU state can't be read, and the getter throws rather than
            // returning a default.
            COMException e = Assert.Throws<COMException>(() => this.m_Platform.ECUState);
            Assert.Equal(CommonResources.IDS_EXCEPT_PROP_READ_ERROR, e.Message);
        }

        [Fact]
        public void CodeChecks_ComeFromTheirDeviceProperties()
        {
            this.m_Platform.Connect();
            // The device property names differ from the platform's: CodeCheckGMEStartPage feeds
            // CodeCheck_StartPage and CodeCheckECUROM feeds CodeCheck_ECUFlash.
            this.Report("CodeCheckGMEStartPage", "OK", "CodeCheckECUROM", "FAILED");

            Assert.Equal("OK", this.m_Platform.CodeCheck_StartPage);
            Assert.Equal("FAILED", this.m_Platform.CodeCheck_ECUFlash);
        }

        [Fact]
        public void CodeChecks_Empty_ShowDefaultAndAreNotAvailableThroughAutomation()
        {
            this.m_Platform.Connect();
            this.Report("CodeCheckGMEStartPage", "", "CodeCheckECUROM", "");
            IPmGMEPlatform automation = this.m_Platform;

            // An empty string shows as the default text on the class, while automation refuses it
            // as not available.
            Assert.Equal(CommonResources.IDS_DEFAULT_VALUE, this.m_Platform.CodeCheck_StartPage);
            Assert.Equal(CommonResources.IDS_DEFAULT_VALUE, this.m_Platform.CodeCheck_ECUFlash);
            Assert.Equal(CommonResources.IDS_EXCEPTION_PROPERTY_NOT_AVAILABLE, Assert.Throws<COMException>(() => automation.CodeCheck_StartPage).Message);
            Assert.Equal(CommonResources.IDS_EXCEPTION_PROPERTY_NOT_AVAILABLE, Assert.Throws<COMException>(() => automation.CodeCheck_ECUFlash).Message);
        }

        [Fact]
        public void CodeChecks_AreNotReadWhileDeviceReady_AndThrowReadErrorWhenConnectedButNeverReported()
        {
            // While the platform is deviceReady, the code checks show the default text without
            // being read.
            Assert.Equal(CommonResources.IDS_DEFAULT_VALUE, this.m_Platform.CodeCheck_StartPage);
            Assert.Equal(CommonResources.IDS_DEFAULT_VALUE, this.m_Platform.CodeCheck_ECUFlash);

            this.m_Platform.Connect();

            // Once connected, a code check that was never reported throws the read error.
            Assert.Equal(CommonResources.IDS_EXCEPT_PROP_READ_ERROR, Assert.Throws<COMException>(() => this.m_Platform.CodeCheck_StartPage).Message);
            Assert.Equal(CommonResources.IDS_EXCEPT_PROP_READ_ERROR, Assert.Throws<COMException>(() => this.m_Platform.CodeCheck_ECUFlash).Message);
        }

        [Fact]
        public void DevicePropertyChanges_UpdateTheMappedInterfaceProperties()
        {
            List<string> updates = new List<string>();
            // Records the name of each changed property, in order.
            this.m_Platform.PropertyChanged += (sender, e) => updates.Add(e.PropertyName);

            // ECUState raises a change for ECUStateForPropertyGrid, not for ECUState, and the
            // unknown name raises nothing.
            this.Report("ECUState", GMEState.Paused, "CodeCheckECUROM", "OK", "Unknown", 1);
            Assert.Equal(new[] { "ECUStateForPropertyGrid", "CodeCheck_ECUFlash" }, updates);

            updates.Clear();
            this.Report("CodeCheckGMEStartPage", "OK");
            Assert.Equal(new[] { "CodeCheck_StartPage" }, updates);

            updates.Clear();
            // A report that holds only unknown names raises no change.
            this.Report("Unknown", 2);
            Assert.Empty(updates);
        }

        [Fact]
        public void FlashStartPage_ReachesTheDeviceWithTheSelectedInterface()
        {
            this.m_Platform.Connect();
            this.Report("MEInterfaces", new[] { "GME-1", "GME-2" });
            // The second of two reported interfaces is selected, so the requests must carry the
            // selection and not the first interface.
            this.m_Platform.InterfaceSelection.SelectedInterface = "GME-2";

            this.m_Platform.FlashStartPage(PageType.workingPage);
            this.m_Platform.FlashStartPage(PageType.referencePage);

            // Each request is recorded as an interface and a page number, in call order;
            // workingPage arrives as 1 and referencePage as 0.
            Assert.Equal(new[] { System.Tuple.Create("GME-2", 1), System.Tuple.Create("GME-2", 0) }, this.m_Device.FlashRequests);
        }

        [Fact]
        public void FlashStartPage_IsRefusedWhileDeviceReady()
        {
            COMException e = Assert.Throws<COMException>(() => this.m_Platform.FlashStartPage(PageType.workingPage));

            Assert.Equal(MeResources.IDS_EXCEPT_CannotFlashStartPage, e.Message);
            // The refusal comes before the device is asked, so no request is recorded.
            Assert.Empty(this.m_Device.FlashRequests);
        }

        [Fact]
        public void FlashStartPage_DeviceErrorStatus_IsRaised()
        {
            this.m_Platform.Connect();
            this.Report("MEInterfaces", new[] { "GME-1" });
            this.m_Platform.InterfaceSelection.SelectedInterface = "GME-1";
            // The device status 42 comes back as the ErrorCode of the COMException.
            this.m_Device.Status = 42;

            Assert.Equal(42, Assert.Throws<COMException>(() => this.m_Platform.FlashStartPage(PageType.workingPage)).ErrorCode);
        }
    }
}
