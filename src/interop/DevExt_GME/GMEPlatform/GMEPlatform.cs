/*
 * Wraps one device as a platform object, exposing its state to a property grid, to configuration
 * wizards and, through the IPmGMEPlatform members, to automation clients. Reads go through
 * GetDevicePropertyValue using the three DEV_PROP_* names. When the device reports that properties
 * changed, the same names are mapped to grid property names and pushed out through Update. Every
 * automation member first checks m_STAInvoker and, if needed, re-enters itself through it.
 * Otherwise it runs the public member inside an AutomationFlag(true) scope, which the CodeCheck
 * getters consult to choose between a placeholder text and an exception. The event section keeps
 * one handler field per notification, updated lock-free, and the On* callbacks hand each field to
 * FireEvent.
 */
using torneTec.Common.Automation;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects.ME;
using torneTec.PlatformObjects.UITypeEditors;
using torneTec.Visualization;
using torneTec.Visualization.PropertyGrid;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Threading;
using CmnDSGlobalTypesLib;
using CmnDSTypesLib;
using torneTec.PlatformObjects.Common;
using torneTec.PlatformObjects.Common.Resources;
using torneTec.PlatformObjects.Controls;

namespace torneTec.PlatformObjects
{
    /// <summary>
    /// Implementation of a device extension for the GME device
    /// </summary>
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IPmGMEPlatform))]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [WizardPagesAttribute(SupportedPages.Connection | SupportedPages.General)]
    public class GMEPlatform : DeviceExtensionBase, IPlatformCalibration, IPlatformMeasurement, IPmGMEPlatform, IConnectionEvents, ICalibrationEvents, IMeasurementEvents, IConnectionDeviceEvents, ICalibrationDeviceEvents, IMeasurementDeviceEvents
    {
        /// <summary>
        /// Resource name for the global ME Platform text resource file
        /// </summary>
        public const string RESOURCES_NAMESPACE = "torneTec.PlatformObjects.ME.Resources.MeResources";
        /// <summary>
        /// Assembly of the global ME Platform text resource file
        /// </summary>
        public const string RESOURCES_ASSEMBLY = "torneTec.PlatformBase";

        /// <summary>
        /// Device-side property names. They serve both as the keys passed to GetDevicePropertyValue
        /// and as case labels in DevicePropertyNameToInterfacePropertyName, which is why they must
        /// stay compile-time constants; renaming one here changes both the read and the change
        /// mapping at once.
        /// </summary>
        private const string DEV_PROP_HARDWARE_STATE = "ECUState";
        private const string DEV_PROP_CODE_CHECK_START_PAGE = "CodeCheckGMEStartPage";
        private const string DEV_PROP_CODE_CHECK_ECU = "CodeCheckECUROM";

        /// <summary>
        /// Resource name for the common text resource file
        /// </summary>
        public const string COMMON_RESOURCES_NAMESPACE = "torneTec.PlatformObjects.Common.Resources.CommonResources";
        /// <summary>
        /// Assembly of the common text resource file
        /// </summary>
        public const string COMMON_RESOURCES_ASSEMBLY = "torneTec.PlatformBase";
        /// <summary>
        /// Resource name for the general settings text resource file
        /// </summary>
        public const string GENERAL_SETTINGS_RESOURCES_NAMESPACE = "torneTec.PlatformObjects.Common.Resources.CommonResources";
        /// <summary>
        /// Assembly of the general settings text resource file
        /// </summary>
        public const string GENERAL_SETTINGS_RESOURCES_ASSEMBLY = "torneTec.PlatformBase";

        /// <summary>
        /// Created once in the constructor and returned by MemorySegments after a refresh, so every
        /// caller, including the memory segment wizard page, shares this one instance.
        /// </summary>
        private PmMemorySegments m_MemorySegments;
        /// <summary>
        /// Created once in the constructor and handed out unchanged by GeneralSettings and by the
        /// automation GeneralSettings member.
        /// </summary>
        private PmGMEGeneralSettings m_GeneralSettings;
        /// <summary>
        /// Shared by both InterfaceSelection properties, the interface selection wizard page and
        /// FlashStartPage; only the GetInterfaceSelection path refreshes its available interfaces
        /// first.
        /// </summary>
        private PmMeInterfaceSelection m_InterfaceSelection;

        /// <summary>
        /// One invoker per platform instance, created at field initialisation so it exists before
        /// any automation member can be reached; every explicit IPmGMEPlatform member asks it
        /// whether the call has to be re-routed.
        /// </summary>
        private STAInvoker m_STAInvoker = new STAInvoker();

        /// <summary>
        /// Instance of GMEPlatform.
        /// </summary>
        public GMEPlatform()
        {
            // Each helper object receives this platform so it can reach back to the device; the
            // three fields are assigned here and never replaced afterwards.
            m_MemorySegments = new Common.PmMemorySegments(this);
            m_GeneralSettings = new PmGMEGeneralSettings(this);
            m_InterfaceSelection = new PmMeInterfaceSelection(this);
        }

        private PmMeInterfaceSelection GetInterfaceSelection()
        {
            // The available interfaces are refreshed on every request, so the wizard page and both
            // InterfaceSelection properties always start from a current list rather than from
            // whatever was found at construction.
            m_InterfaceSelection.UpdateAvailableInterfaces();
            return m_InterfaceSelection;
        }

        /// <summary>
        /// GUID of the device
        /// </summary>
        /// <returns>The identification GUID of the device.</returns>
        protected override Guid GetDeviceGuid()
        {
            // A new Guid is parsed from the same fixed text on every call, so repeated calls yield
            // equal values; the text must stay a valid GUID format or Guid construction throws a
            // FormatException.
            return new Guid("F3D1308F-A325-4AB0-9ED4-9B8337B20D0F");
        }

        /// <summary>
        /// Gets the identifier of the platform.
        /// </summary>
        /// <value>The platform type.</value>
        public override PlatformType ProvidedPlatformType
        {
            // Fixed answer; this class never reports any other platform type.
            get { return PlatformType.GME; }
        }

        /// <summary>
        /// Retrieves the module number of this subnode
        /// </summary>
        /// <returns></returns>
        protected override int GetSubModuleNumber()
        {
            // The enum member is converted to its underlying integer for the base class; changing
            // the SubModuleDevices member changes which module number is reported.
            return (int)SubModuleDevices.GME;
        }

        /// <summary>
        /// see Devicebase
        /// </summary>
        public override object[] ProvideWizardPages(WizardPurpose Purpose, int CommandID)
        {
            // Grid configuration gets the base pages with an extra interface selection page put in
            // front; memory segment access gets a single dedicated page; every other purpose or
            // command is left entirely to the base class.
            if (Purpose == WizardPurpose.XGridConfiguration)
            {
                object[] origResult = base.ProvideWizardPages(Purpose, CommandID);
                // The result is one slot longer than the base result, e.g. base pages [A, B] give
                // a three-slot array that ends up as [interface page, A, B]; an empty base result
                // gives just the interface page.
                object[] results = new object[origResult.Length + 1];

                // Going through GetInterfaceSelection refreshes the available interfaces before
                // the page is built on top of the shared selection object.
                PmMeInterfaceSelection interfaceSelection = GetInterfaceSelection();
                DSMEInterfaceSelectionWizardPage intfSelPage = new DSMEInterfaceSelectionWizardPage(interfaceSelection);
                // Slot 0 is reserved for the interface selection page so it appears before the
                // pages supplied by the base class.
                results[0] = intfSelPage;

                // copy base pages after interface selection page
                for (int i = 1; i < results.Length; i++)
                {
                    // Each base page shifts up by one index, keeping the original order:
                    // origResult[0] lands in results[1], origResult[1] in results[2], and so on up
                    // to the last slot.
                    results[i] = origResult[i - 1];
                }

                return results;
            }
            else if (WizardPurpose.CalibrationDataAccess2 == Purpose && (int)WizardPages.MemorySegments == CommandID)
            {
                // This branch only fires when both the purpose and the command ID match; the
                // command is compared as the integer value of WizardPages.MemorySegments.
                MemorySegmentsControl memSegCtrl = new MemorySegmentsControl();
                // Reading MemorySegments refreshes the shared collection first, so the control is
                // initialised with current segment data rather than the state at construction.
                memSegCtrl.InitData(this.MemorySegments);
                // Unlike the grid configuration case, no base pages are added here; the memory
                // segment control is the whole result.
                object[] results = new object[] { memSegCtrl };
                return results;
            }
            else
            {
                // Purposes and command combinations not handled above fall through unchanged, so
                // the base class alone decides their pages.
                return base.ProvideWizardPages(Purpose, CommandID);
            }
        }

        /// <summary>
        /// reads the hardware state of the device
        /// </summary>
        /// <param name="HardwareState">Hardware state of the device.</param>
        /// <returns>the status of the method
        /// </returns>
        public bool ReadHardwareState(out GMEState HardwareState)
        {
            Object hrdState = null;
            Boolean isupdated = false;
            // The out value is set before the read so callers always get a defined GMEState; when
            // the read fails, uninitialized is what they see alongside a false return.
            HardwareState = GMEState.uninitialized;

            // returns the status of the property request
            isupdated = GetDevicePropertyValue(DEV_PROP_HARDWARE_STATE, out hrdState);
            // The device value is only converted when GetDevicePropertyValue reports success; on
            // failure the boxed object is ignored and the default stays in place.
            if (isupdated)
            {
                // The boxed device value is unboxed straight to GMEState, so the device side has
                // to deliver a value of that enum type for the conversion to work.
                HardwareState = (GMEState)hrdState;
            }

            // The return value is exactly the success flag from GetDevicePropertyValue; ECUState
            // turns a false here into a COMException.
            return isupdated;
        }

        /// <summary>
        /// Reads the codecheck state of codecheck start page
        /// </summary>
        /// <param name="CodeCheck">The codecheck state of code check start page.</param>
        /// <returns>the status of the method
        /// </returns>
        public bool ReadCodeCheckStartPage(out string CodeCheck)
        {
            Object updatedValue = null;
            Boolean isupdated = false;
            // Starts as an empty string so a failed read hands the caller "" rather than an
            // unassigned value; CodeCheck_StartPage treats "" as not available.
            CodeCheck = "";

            // returns the status of the property request
            isupdated = GetDevicePropertyValue(DEV_PROP_CODE_CHECK_START_PAGE, out updatedValue);
            if (isupdated)
            {
                // Only on a successful read is the device object cast to a string and passed out.
                CodeCheck = (String)updatedValue;
            }
            // Returns the request status unchanged; CodeCheck_StartPage throws a COMException when
            // this is false.
            return isupdated;
        }

        /// <summary>
        /// Reads the codecheck state of codecheck ECU
        /// </summary>
        /// <param name="CodeCheck">The codecheck state of code check ecu.</param>
        /// <returns>the status of the method
        /// </returns>
        public bool ReadCodeCheckECU(out string CodeCheck)
        {
            Object updatedValue = null;
            Boolean isupdated = false;
            // Same pattern as ReadCodeCheckStartPage but keyed by the ECU ROM property name; "" is
            // the value on failure.
            CodeCheck = "";

            // returns the status of the property request
            isupdated = GetDevicePropertyValue(DEV_PROP_CODE_CHECK_ECU, out updatedValue);
            if (isupdated)
            {
                // The string is only taken over when the property request succeeded.
                CodeCheck = (String)updatedValue;
            }
            // CodeCheck_ECUFlash converts a false result into a COMException.
            return isupdated;
        }

        /// <summary>
        /// /update XControlGridStudio
        /// </summary>
        /// <param name="InterfacePropertyName">The interface property name that is affected by the calibration data change.</param>
        public void UpdateXGridProperty(string InterfacePropertyName)
        {
            // Passes this platform and the grid-facing property name on to Update, so the grid
            // refreshes only the named property; the name must match a public property of this
            // class such as ECUStateForPropertyGrid.
            Update(this, InterfacePropertyName);
        }

        /// <summary>
        /// This method converts the given device property name in the correponding interface property name
        /// </summary>
        /// <param name="DevicePropertyName">Name of the device property</param>
        /// <returns>interface property name</returns>
        public string DevicePropertyNameToInterfacePropertyName(string DevicePropertyName)
        {
            string ifPropName = "";

            // String switch matching is exact and case-sensitive, e.g. "ECUState" maps to
            // "ECUStateForPropertyGrid" while "ecustate" falls to default; a null name also ends
            // in default.
            switch (DevicePropertyName)
            {
                case DEV_PROP_HARDWARE_STATE:
                    // The LED wrapper property is the one the grid shows, so state changes are
                    // routed to it rather than to ECUState, which is hidden from browsing.
                    ifPropName = "ECUStateForPropertyGrid";
                    break;
                case DEV_PROP_CODE_CHECK_START_PAGE:
                    ifPropName = "CodeCheck_StartPage";
                    break;
                case DEV_PROP_CODE_CHECK_ECU:
                    ifPropName = "CodeCheck_ECUFlash";
                    break;
                default:
                    // An empty result signals that the device property has no grid counterpart;
                    // both change handlers use "" as their skip marker.
                    ifPropName = "";
                    break;
            }

            return ifPropName;
        }

        /// <summary>
        /// see Devicebase
        /// </summary>
        public override Int32 OnSingleDevicePropertyChanged(string DevicePropertyName)
        {
            // Converts the device name first, so only the three known device properties can
            // trigger a grid refresh.
            string InterfacePropName = DevicePropertyNameToInterfacePropertyName(DevicePropertyName);
            // Unknown property names map to "" and are ignored without error.
            if ("" != InterfacePropName)
            {
                UpdateXGridProperty(InterfacePropertyName: InterfacePropName);
            }
            // Always returns 0, whether a refresh happened or the name was unknown.
            return 0;
        }

        /// <summary>
        /// see Devicebase
        /// </summary>
        public override Int32 OnMultipleDevicePropertiesChanged(ref string[] DevicePropertyNames)
        {
            // Names are handled one by one in array order; a name listed twice triggers two
            // refreshes of the same grid property.
            foreach (string dpName in DevicePropertyNames)
            {
                string InterfacePropName = DevicePropertyNameToInterfacePropertyName(dpName);
                // Skips names that do not map, so a mixed list refreshes only the known properties
                // and ignores the rest.
                if ("" != InterfacePropName)
                {
                    UpdateXGridProperty(InterfacePropertyName: InterfacePropName);
                }
            }
            // Returns 0 after the loop regardless of how many names were mapped or skipped.
            return 0;
        }

        // interface properties

        /// <summary>
        /// Gets platform Type
        /// </summary>
        /// <value>The type.</value>
        [Browsable(true)]
        public override string TypeInternal
        {
            get
            {
                // This override and the similar ones below only return the base value; what they
                // add is the Browsable(true) attribute on this class's version of the property.
                return base.TypeInternal;
            }
        }

        /// <summary>
        /// This property is not supported for ME Platforms
        /// </summary>
        [Browsable(true)]
        public override string ActiveVariableDescriptionInternal
        {
            get
            {
                // Forwards to the base value unchanged; the override exists to carry the
                // Browsable(true) attribute.
                return base.ActiveVariableDescriptionInternal;
            }
        }

        /// <summary>
        /// Gets the path of the current loaded onboard ECU image.
        /// </summary>
        /// <value>E.g. c:\ecu.a2l</value>
        [Browsable(true)]
        public override string ECUImageFullPath
        {
            get
            {
                // Base value returned as is; the automation ECUImageFullPath member reads this
                // override.
                return base.ECUImageFullPath;
            }
        }

        /// <summary>
        /// Gets the indentifier, which concept is used to access the calibration data on targets. Also calibration file formats are related to that.
        /// </summary>
        /// <value>a concept ID indicating Old MCD, New MCD or no page switching</value>
        [Browsable(true)]
        public override PageConcept PageConcept
        {
            get
            {
                // Returned unchanged from the base; the automation PageConcept member reads this
                // override.
                return base.PageConcept;
            }
        }

        /// <summary>
        /// Gets the controlled parameter information, which are stored in the active description (e.g. calibration description file, A2L).
        /// </summary>
        /// <value>E.g. typically this is the information from the "PROJECT" and "MOD_COMMON" section of an A2L.</value>
        [Browsable(true)]
        public override string EPK_A2L
        {
            get
            {
                // Base value passed through; read by the automation EPK_A2L member.
                return base.EPK_A2L;
            }
        }

        /// <summary>
        /// Gets the controlled parameter information, which are stored on ECUs.
        /// </summary>
        /// <value>E.g. typically the information, which is returned by a GME ECU if the MCD ECU_EPK (EPK) is requested.</value>
        [Browsable(true)]
        public override string EPK_ECU
        {
            get
            {
                // Base value passed through; read by the automation EPK_ECU member.
                return base.EPK_ECU;
            }
        }

        /// <summary>
        /// Gets the controlled parameter information, which are read from active ECU image
        /// </summary>
        /// <value>E.g. typically the information,which is read from the active ELF file of the ECU project (uses information from fls file to find ELF file).</value>
        [Browsable(true)]
        public override string EPK_Image
        {
            get
            {
                // Base value passed through; read by the automation EPK_Image member.
                return base.EPK_Image;
            }
        }

        /// <summary>
        /// Gets the state of the hardware
        /// </summary>
        [Browsable(false)]
        public GMEState ECUState
        {
            get
            {
                // Initialised before the read, although a failed read never returns it because of
                // the throw below.
                GMEState hardware_state = GMEState.uninitialized;
                Boolean read_state = ReadHardwareState(out hardware_state);
                // A failed device read is surfaced as a COMException carrying the localized
                // read-error text, so callers never receive the uninitialized placeholder as if it
                // were a real state.
                if (false == read_state)
                {
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_READ_ERROR);
                }

                return hardware_state;
            }
        }

        /// <summary>
        /// Gets the state of the hardware for the Unity PropertyGrid
        /// This property is never requested by Automation Interface
        /// </summary>
        [OwnerDrawCell(typeof(OwnerDrawLedCell)),
        LocalizableDescription("IDS_DESCRIPTION_Property_ECUState", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY),
        HelpID((uint)GME_HELPID.HELPID_GMEPLATFORM_ECU_STATE),
        LocalizableCategory("IDS_CATEGORY_COMMON", COMMON_RESOURCES_NAMESPACE, COMMON_RESOURCES_ASSEMBLY, (int)CAT_SortOrders.Common), SortOrder(99150),
        LocalizableDisplayName("IDS_DISPLAY_NAME_Property_ECUState", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        public GMEStateLED ECUStateForPropertyGrid
        {
            get
            {
                // A fresh LED wrapper is built on every get around a live device read, so any
                // COMException from ECUState propagates to the grid rather than showing a stale
                // state.
                return new GMEStateLED(ECUState);
            }
        }

        /// <summary>
        /// Gets the CodeCheck status of the start page
        /// </summary>
        [HelpID((uint)GME_HELPID.HELPID_GMEPLATFORM_CODE_CHECK_START_PAGE),
        LocalizableCategory("IDS_CATEGORY_COMMON", COMMON_RESOURCES_NAMESPACE, COMMON_RESOURCES_ASSEMBLY, (int)CAT_SortOrders.Common), SortOrder(99190),
        LocalizableDisplayName("IDS_DISPLAY_NAME_Property_CodeCheck_StartPage", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY),
        LocalizableDescription("IDS_DESCRIPTION_Property_CodeCheck_StartPage", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        public String CodeCheck_StartPage
        {
            get
            {
                String codeCheckResult = ""; //return empty string if not available (e.g. platform not assigned)

                // When ConnectionState is deviceReady the device is not queried at all; the value
                // stays "" and is handled by the empty-result branch below.
                if (ConnectionState.deviceReady == this.ConnectionState)
                {
                    codeCheckResult = "";
                }
                else
                {
                    // In every other connection state the start page check value is read from the
                    // device; a failed read throws, while a successful read of "" continues to the
                    // branch below.
                    Boolean read_state = ReadCodeCheckStartPage(out codeCheckResult);
                    if (false == read_state)
                    {
                        throw new COMException(CommonResources.IDS_EXCEPT_PROP_READ_ERROR);
                    }
                }

                // An empty result is treated as not available, whether it came from skipping the
                // read or from the device.
                if ("" == codeCheckResult)
                {
                    // Outside an AutomationFlag scope, e.g. a grid read, the empty value is
                    // replaced by the localized default text so the grid shows a placeholder.
                    if (!AutomationFlag.IsAutomated)
                    {
                        codeCheckResult = CommonResources.IDS_DEFAULT_VALUE;
                    }
                    else
                    {
                        // Inside an AutomationFlag scope, as set by the automation
                        // CodeCheck_StartPage member, an empty value becomes a not-available
                        // COMException instead of a placeholder string.
                        throw new COMException(CommonResources.IDS_EXCEPTION_PROPERTY_NOT_AVAILABLE); //don't offer "wrong" empty strings via Automation - e.g. if state was not reported yet.
                    }
                }

                // Reached with either the device text or, for interactive callers, the default
                // text.
                return codeCheckResult;
            }
        }

        /// <summary>
        /// Gets the CodeCheck status of the ECU ROM
        /// </summary>
        [HelpID((uint)GME_HELPID.HELPID_GMEPLATFORM_CODE_CHECK_ECU)]
        [LocalizableCategory("IDS_CATEGORY_COMMON", COMMON_RESOURCES_NAMESPACE, COMMON_RESOURCES_ASSEMBLY, (int)CAT_SortOrders.Common), SortOrder(99189)]
        [LocalizableDisplayName("IDS_DISPLAY_NAME_Property_CodeCheck_ECUFlash", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        [LocalizableDescription("IDS_DESCRIPTION_Property_CodeCheck_ECUFlash", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        public String CodeCheck_ECUFlash
        {
            get
            {
                String codeCheckResult = ""; //return empty string if not available (e.g. platform not assigned)

                // Same connection-state gate as CodeCheck_StartPage: deviceReady skips the device
                // read and leaves "".
                if (ConnectionState.deviceReady == this.ConnectionState)
                {
                    codeCheckResult = "";
                }
                else
                {
                    // Any other connection state reads the ECU ROM check value; a false read
                    // status becomes a COMException.
                    Boolean read_state = ReadCodeCheckECU(out codeCheckResult);
                    if (false == read_state)
                    {
                        throw new COMException(CommonResources.IDS_EXCEPT_PROP_READ_ERROR);
                    }
                }

                // An empty value, skipped or read, is resolved below according to the automation
                // flag.
                if ("" == codeCheckResult)
                {
                    if (!AutomationFlag.IsAutomated)
                    {
                        // Interactive callers get the localized default text for an empty value.
                        codeCheckResult = CommonResources.IDS_DEFAULT_VALUE;
                    }
                    else
                    {
                        // Automation callers get a not-available COMException, since the
                        // automation member wraps this getter in AutomationFlag(true).
                        throw new COMException(CommonResources.IDS_EXCEPTION_PROPERTY_NOT_AVAILABLE); //don't offer "wrong" empty strings via Automation - e.g. if state was not reported yet.
                    }
                }

                return codeCheckResult;
            }
        }

        /// <summary>
        /// Gets memory segments collection.
        /// </summary>
        /// <value>The memory segments.</value>
        [HelpID((uint)GME_HELPID.HELPID_GMEPLATFORM_MEMORY_SEGMENTS)]
        [SortOrder(99100)]
        [LocalizableDisplayName("IDS_DISPLAY_NAME_Property_MemorySegments", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        [Browsable(true)]
        [DependencyInvokeBinding("CalibrationState", PlatformCalibrationState.stopped)]
        [LocalizableCategory("IDS_CATEGORY_COMMON", COMMON_RESOURCES_NAMESPACE, COMMON_RESOURCES_ASSEMBLY, (int)CAT_SortOrders.Common)]
        [LocalizableDescription("IDS_DESCRIPTION_Property_MemorySegments", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        [Editor(typeof(MemorySegmentsTypeEditor), typeof(UITypeEditor))]
        public Common.PmMemorySegments MemorySegments
        {
            get
            {
                // The shared collection is refreshed on every get, so grid, wizard and automation
                // callers all see current segments but also pay for a refresh on each access.
                m_MemorySegments.UpdateMemorySegmentsCollection();
                return m_MemorySegments;
            }
        }

        /// <summary>
        /// Gets the general settings.
        /// </summary>
        /// <value>The general settings.</value>
        [LocalizableCategory("IDS_CATEGORY_GENERAL_SETTINGS", GENERAL_SETTINGS_RESOURCES_NAMESPACE, GENERAL_SETTINGS_RESOURCES_ASSEMBLY, (int)CAT_SortOrders.GeneralSettings)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PmGMEGeneralSettings GeneralSettings
        {
            get
            {
                // No refresh happens here; the same settings object created in the constructor is
                // returned each time.
                return this.m_GeneralSettings;
            }
        }

        /// <summary>
        /// Gets the interface selection (Automation interface).
        /// </summary>
        /// <value>The interface selection.</value>
        [Browsable(false)]
        public PmMeInterfaceSelection InterfaceSelection
        {
            get
            {
                // Refreshes and returns the shared selection object; hidden from the grid and used
                // by the automation InterfaceSelection member.
                return GetInterfaceSelection();
            }
        }

        /// <summary>
        /// Gets the interface selection (UI).
        /// </summary>
        /// <value>The interface selection.</value>
        [HelpID((uint)GME_HELPID.HELPID_GMEPLATFORM_INTERFACESELECTION)]
        [LocalizableDescription("IDS_DESCRIPTION_Property_GMEInterfaceSelection", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        [DependencyInvokeBinding("ConnectionState", ConnectionState.deviceReady)]
        [LocalizableDisplayName("IDS_DISPLAY_NAME_Property_GMEInterfaceSelection", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY)]
        [LocalizableCategory("IDS_CATEGORY_GMEInterfaceSelection", RESOURCES_NAMESPACE, RESOURCES_ASSEMBLY, (int)CAT_SortOrders.GMEInterface)]
        [Editor(typeof(DSMEInterfaceSelectionTypeEditor), typeof(UITypeEditor))]
        public PmMeInterfaceSelection InterfaceSelectionForPropertyGrid
        {
            get
            {
                // Same refreshed shared object as InterfaceSelection, but this grid-facing
                // property carries the editor and the binding to ConnectionState.deviceReady.
                return GetInterfaceSelection();
            }
        }

        /// <summary>
        /// Flashes the caldata to the start page.
        /// </summary>
        /// <param name="SourcePage">The source page which content should be written to the startpage.</param>
        /// <exception cref="System.Runtime.InteropServices.COMException">Page switching to start page failed.</exception>
        public void FlashStartPage(PageType SourcePage)
        {
            // Flashing is refused when the connection state is deviceReady or when the measurement
            // state is still uninitialized; either condition alone throws with the localized
            // cannot-flash text.
            if (ConnectionState.deviceReady == ConnectionState || MeasurementState.uninitialized == MeasurementState)
            {
                throw new COMException(ME.Resources.MeResources.IDS_EXCEPT_CannotFlashStartPage);
            }
            // The device is queried with as for the flashing interface, so a device that lacks it
            // yields null instead of throwing here.
            IGMEPlatformBase ifBase = this.Device as IGMEPlatformBase;

            if (null != ifBase)
            {
                // Uses the selection as last set, without the refresh GetInterfaceSelection does,
                // and hands its serial number to the device.
                PmMeInterface intfToUse = m_InterfaceSelection.GetSelectedInterface();
                // Page type is encoded for the device call: referencePage gives 0 and any other
                // PageType value gives 1.
                int src = (SourcePage == PageType.referencePage) ? 0 : 1;
                int status = 0;

                // The device call returns an integer status where 0 means success.
                status = ifBase.GMEPlatformBase_FlashStartPage(intfToUse.SerialNumber, src);

                // Only a non-zero status goes to HandleStack, which receives the exact code
                // returned by the device.
                if (0 != status)
                {
                    HandleStack(status);
                }
            }
            else
            {
                throw new NullReferenceException();
            }
        }
        #region Automation interface

        IPmMeInterfaceSelection IPmGMEPlatform.InterfaceSelection
        {
            get
            {
                // Every automation member starts with this check; when the invoker reports that a
                // switch is required, the call is routed through it instead of running on the
                // current thread.
                if (this.m_STAInvoker.InvokeRequired)
                {
                    // The delegate is bound by name to this very explicit member, whose metadata
                    // name is the full interface name plus get_InterfaceSelection; if the text
                    // stops matching the member, Delegate.CreateDelegate throws an
                    // ArgumentException.
                    STAInvoker.STACallWrapper<IPmMeInterfaceSelection> del = (STAInvoker.STACallWrapper<IPmMeInterfaceSelection>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmMeInterfaceSelection>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_InterfaceSelection");
                    // The result of the re-routed call is returned directly, so the rest of the
                    // getter is skipped on this path.
                    return this.m_STAInvoker.Call<IPmMeInterfaceSelection>(del);
                }
                // On the direct path the AutomationFlag scope covers the whole read and is
                // disposed when the using block exits, even when the read throws.
                using (new AutomationFlag(true))
                {
                    // Calls the public property, which refreshes the available interfaces before
                    // returning the shared selection.
                    return InterfaceSelection;
                }
            }
        }

        IPmGMEGeneralSettings IPmGMEPlatform.GeneralSettings
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    // Same re-routing pattern; the name string must match the explicit
                    // get_GeneralSettings member exactly.
                    STAInvoker.STACallWrapper<IPmGMEGeneralSettings> del = (STAInvoker.STACallWrapper<IPmGMEGeneralSettings>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmGMEGeneralSettings>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_GeneralSettings");
                    return this.m_STAInvoker.Call<IPmGMEGeneralSettings>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Returns the same settings object the grid uses; no refresh or device access
                    // is involved.
                    return GeneralSettings;
                }
            }
        }

        string IPmGMEPlatform.ECUImageFullPath
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    // Bound by name to get_ECUImageFullPath of the explicit interface member.
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_ECUImageFullPath");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
#pragma warning disable 618
                    // Warning 618 (use of a member marked Obsolete) is silenced just for this
                    // return and restored right after.
                    return ECUImageFullPath;
#pragma warning restore
                }
            }
        }

        string IPmGMEPlatform.Name
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    // The delegate name targets get_Name; every string in this region follows the
                    // same full-interface-name pattern.
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_Name");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // base.Name calls the base class implementation directly, bypassing any
                    // override of Name.
                    return base.Name;
                }
            }
        }

        string IPmGMEPlatform.DisplayName
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_DisplayName");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Unlike Name, DisplayName is read without base, so an override of it would
                    // take effect here.
                    return DisplayName;
                }
            }
        }

        string IPmGMEPlatform.UniqueName
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_UniqueName");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Returns UniqueName through normal virtual dispatch within the automation
                    // scope.
                    return UniqueName;
                }
            }
        }

        bool IPmGMEPlatform.IsAssignable
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<bool> del = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_IsAssignable");
                    return this.m_STAInvoker.Call<bool>(del);
                }
                using (new AutomationFlag(true))
                {
                    // The base class answer is passed straight to the automation caller.
                    return base.IsAssignable;
                }
            }
        }

        ConnectionState IPmGMEPlatform.ConnectionState
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<ConnectionState> del = (STAInvoker.STACallWrapper<ConnectionState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<ConnectionState>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_ConnectionState");
                    return this.m_STAInvoker.Call<ConnectionState>(del);
                }
                using (new AutomationFlag(true))
                {
                    // The base connection state is returned as is; no device read is done here.
                    return base.ConnectionState;
                }
            }
        }

        Capabilities IPmGMEPlatform.Capabilities
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<Capabilities> del = (STAInvoker.STACallWrapper<Capabilities>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<Capabilities>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_Capabilities");
                    return this.m_STAInvoker.Call<Capabilities>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Base capabilities are passed through without change.
                    return base.Capabilities;
                }
            }
        }

        PlatformType IPmGMEPlatform.Type
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<PlatformType> del = (STAInvoker.STACallWrapper<PlatformType>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlatformType>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_Type");
                    return this.m_STAInvoker.Call<PlatformType>(del);
                }
                using (new AutomationFlag(true))
                {
                    // base.Type is read here, while ProvidedPlatformType is the value this class
                    // reports for its own type.
                    return base.Type;
                }
            }
        }

        PlatformCalibrationState IPmGMEPlatform.CalibrationState
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<PlatformCalibrationState> del = (STAInvoker.STACallWrapper<PlatformCalibrationState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlatformCalibrationState>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_CalibrationState");
                    return this.m_STAInvoker.Call<PlatformCalibrationState>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Read through the normal property, so an override of CalibrationState would
                    // be used.
                    return CalibrationState;
                }
            }
        }

        PlatformProposedCalibrationState IPmGMEPlatform.ProposedCalibrationState
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<PlatformProposedCalibrationState> del = (STAInvoker.STACallWrapper<PlatformProposedCalibrationState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlatformProposedCalibrationState>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_ProposedCalibrationState");
                    return this.m_STAInvoker.Call<PlatformProposedCalibrationState>(del);
                }
                using (new AutomationFlag(true))
                {
                    // The base class proposed state is returned unchanged.
                    return base.ProposedCalibrationState;
                }
            }
        }

        PlugState IPmGMEPlatform.PlugState
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<PlugState> del = (STAInvoker.STACallWrapper<PlugState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlugState>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_PlugState");
                    return this.m_STAInvoker.Call<PlugState>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Base plug state passed through.
                    return base.PlugState;
                }
            }
        }

        MeasurementState IPmGMEPlatform.MeasurementState
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<MeasurementState> del = (STAInvoker.STACallWrapper<MeasurementState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<MeasurementState>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_MeasurementState");
                    return this.m_STAInvoker.Call<MeasurementState>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Base measurement state passed through; FlashStartPage also checks this
                    // state.
                    return base.MeasurementState;
                }
            }
        }

        IPmMemorySegments IPmGMEPlatform.MemorySegments
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<IPmMemorySegments> del = (STAInvoker.STACallWrapper<IPmMemorySegments>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmMemorySegments>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_MemorySegments");
                    return this.m_STAInvoker.Call<IPmMemorySegments>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Goes through the public getter, so automation reads also refresh the segment
                    // collection first.
                    return MemorySegments;
                }
            }
        }

        Object IPmGMEPlatform.VariableDescriptions
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<Object> del = (STAInvoker.STACallWrapper<Object>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<Object>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_VariableDescriptions");
                    return this.m_STAInvoker.Call<Object>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Returns VariableDescriptions typed as Object for the automation interface.
                    return VariableDescriptions;
                }
            }
        }

        Object IPmGMEPlatform.ActiveVariableDescription
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<Object> del = (STAInvoker.STACallWrapper<Object>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<Object>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_ActiveVariableDescription");
                    return this.m_STAInvoker.Call<Object>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Typed as Object for automation; reads the ActiveVariableDescription property
                    // of the class hierarchy.
                    return ActiveVariableDescription;
                }
            }
        }

        GMEState IPmGMEPlatform.ECUState
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<GMEState> del = (STAInvoker.STACallWrapper<GMEState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<GMEState>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_ECUState");
                    return this.m_STAInvoker.Call<GMEState>(del);
                }
                using (new AutomationFlag(true))
                {
                    // A failed device read surfaces as the COMException thrown by ECUState, which
                    // then reaches the automation client.
                    return ECUState;
                }
            }
        }

        string IPmGMEPlatform.EPK_ECU
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_EPK_ECU");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Returns this class's EPK_ECU override, which yields the base value.
                    return EPK_ECU;
                }
            }
        }

        PageConcept IPmGMEPlatform.PageConcept
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<PageConcept> del = (STAInvoker.STACallWrapper<PageConcept>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PageConcept>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_PageConcept");
                    return this.m_STAInvoker.Call<PageConcept>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Returns this class's PageConcept override, which yields the base value.
                    return PageConcept;
                }
            }
        }

        string IPmGMEPlatform.CodeCheck_StartPage
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_CodeCheck_StartPage");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Because the AutomationFlag scope is active, an empty check value here
                    // becomes a COMException instead of the default text.
                    return CodeCheck_StartPage;
                }
            }
        }

        string IPmGMEPlatform.CodeCheck_ECUFlash
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_CodeCheck_ECUFlash");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Same automation behaviour as CodeCheck_StartPage: empty values throw instead
                    // of returning a placeholder.
                    return CodeCheck_ECUFlash;
                }
            }
        }

        string IPmGMEPlatform.EPK_Image
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_EPK_Image");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Reads this class's EPK_Image override, which yields the base value.
                    return EPK_Image;
                }
            }
        }

        string IPmGMEPlatform.EPK_A2L
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<string> del = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.get_EPK_A2L");
                    return this.m_STAInvoker.Call<string>(del);
                }
                using (new AutomationFlag(true))
                {
                    // Reads this class's EPK_A2L override, which yields the base value.
                    return EPK_A2L;
                }
            }
        }

        bool IPmGMEPlatform.CanStartMeasurement()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                // Methods use the same pattern as the getters, but the name string has no get_
                // prefix.
                STAInvoker.STACallWrapper<bool> del = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.CanStartMeasurement");
                return this.m_STAInvoker.Call<bool>(del);
            }
            using (new AutomationFlag(true))
            {
                // The base answer is returned within the automation scope.
                return base.CanStartMeasurement();
            }
        }

        bool IPmGMEPlatform.CanStopMeasurement()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapper<bool> del = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.CanStopMeasurement");
                return this.m_STAInvoker.Call<bool>(del);
            }
            using (new AutomationFlag(true))
            {
                // The base answer on whether measurement can stop is returned within the
                // automation scope.
                return base.CanStopMeasurement();
            }
        }

        void IPmGMEPlatform.StartMeasurement()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                // Void members use the parameterless void wrapper type, so there is no result to
                // pass back.
                STAInvoker.STACallWrapperVoid del = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.StartMeasurement");
                this.m_STAInvoker.Call(del);
                // The early return ensures the base call below runs only on the direct path and
                // not a second time.
                return;
            }
            using (new AutomationFlag(true))
            {
                // Starts measurement through the base class within the automation scope.
                base.StartMeasurement();
            }
        }

        void IPmGMEPlatform.StopMeasurement()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapperVoid del = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.StopMeasurement");
                this.m_STAInvoker.Call(del);
                return;
            }
            using (new AutomationFlag(true))
            {
                // Stops measurement through the base class within the automation scope.
                base.StopMeasurement();
            }
        }

        void IPmGMEPlatform.Connect()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapperVoid del = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.Connect");
                this.m_STAInvoker.Call(del);
                return;
            }
            using (new AutomationFlag(true))
            {
                // Connects through the base class; connection events reach subscribers through
                // OnPlatformConnected.
                base.Connect();
            }
        }

        void IPmGMEPlatform.Disconnect()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapperVoid del = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.Disconnect");
                this.m_STAInvoker.Call(del);
                return;
            }
            using (new AutomationFlag(true))
            {
                // Disconnects through the base class within the automation scope.
                base.Disconnect();
            }
        }

        void IPmGMEPlatform.FlashStartPage(PageType SourcePage)
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                // The wrapper type takes one PageType parameter, matching the signature of the
                // explicit FlashStartPage member it is bound to.
                STAInvoker.STACallWrapperVoid<PageType> del = (STAInvoker.STACallWrapperVoid<PageType>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<PageType>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.FlashStartPage");
                // The page type is forwarded as the call argument, so the re-routed call flashes
                // the same source page.
                this.m_STAInvoker.Call<PageType>(del, SourcePage);
                return;
            }
            using (new AutomationFlag(true))
            {
                // Calls the public FlashStartPage, so its state guard, its interface lookup and
                // its status handling all apply to automation callers too.
                FlashStartPage(SourcePage);
            }
        }

        bool IPmGMEPlatform.CanStartOnlineCalibration()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapper<bool> del = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.CanStartOnlineCalibration");
                return this.m_STAInvoker.Call<bool>(del);
            }
            using (new AutomationFlag(true))
            {
                // The base answer on starting online calibration is passed through.
                return base.CanStartOnlineCalibration();
            }
        }

        bool IPmGMEPlatform.CanStopOnlineCalibration()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapper<bool> del = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.CanStopOnlineCalibration");
                return this.m_STAInvoker.Call<bool>(del);
            }
            using (new AutomationFlag(true))
            {
                // The base answer on stopping online calibration is passed through.
                return base.CanStopOnlineCalibration();
            }
        }

        void IPmGMEPlatform.StartOnlineCalibration()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapperVoid del = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.StartOnlineCalibration");
                this.m_STAInvoker.Call(del);
                return;
            }
            using (new AutomationFlag(true))
            {
                // Starts online calibration through the base class within the automation scope.
                base.StartOnlineCalibration();
            }
        }

        void IPmGMEPlatform.StopOnlineCalibration()
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapperVoid del = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmGMEPlatform.StopOnlineCalibration");
                this.m_STAInvoker.Call(del);
                return;
            }
            using (new AutomationFlag(true))
            {
                // Stops online calibration through the base class within the automation scope.
                base.StopOnlineCalibration();
            }
        }

        /// <summary>
        /// Backing delegate for PlatformConnected; it stays null until the first handler is added
        /// and is read by OnPlatformConnected.
        /// </summary>
        EventHandler<EventArgs> m_PlatformConnected;
        /// <summary>
        /// Occurs when the platform is connected.
        /// </summary>
        public event EventHandler<EventArgs> PlatformConnected
        {
            add
            {
                EventHandler<EventArgs> prev;
                // Takes a snapshot of the current invocation list; delegates are immutable, so the
                // snapshot cannot change underneath the loop.
                EventHandler<EventArgs> current = m_PlatformConnected;
                do
                {
                    prev = current;
                    // Delegate.Combine builds a new list from the snapshot plus the handler; with
                    // a null snapshot it simply returns the handler.
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    // The field is replaced only if it still holds the snapshot; CompareExchange
                    // returns the value it found, which then becomes the next snapshot.
                    current = Interlocked.CompareExchange(ref m_PlatformConnected, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformConnected;
                do
                {
                    prev = current;
                    // Delegate.Remove drops the last matching occurrence of the handler; removing
                    // the only handler yields null, and removing one that was never added leaves
                    // the list unchanged.
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    // Same compare-and-retry step as add, so concurrent add and remove calls
                    // cannot overwrite each other.
                    current = Interlocked.CompareExchange(ref m_PlatformConnected, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformDisconnected, managed by the same lock-free add and remove
        /// loops.
        /// </summary>
        EventHandler<EventArgs> m_PlatformDisconnected;
        /// <summary>
        /// Occurs when the platform is disconnected.
        /// </summary>
        public event EventHandler<EventArgs> PlatformDisconnected
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformDisconnected;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    // The swap succeeds only if no other thread changed the field since the
                    // snapshot; otherwise the loop retries.
                    current = Interlocked.CompareExchange(ref m_PlatformDisconnected, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformDisconnected;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformDisconnected, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformPlugged; OnPlatformPlugged passes it to FireEvent.
        /// </summary>
        EventHandler<EventArgs> m_PlatformPlugged;
        /// <summary>
        /// Occurs when the platform is plugged.
        /// </summary>
        public event EventHandler<EventArgs> PlatformPlugged
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformPlugged;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformPlugged, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformPlugged;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformPlugged, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformUnplugged; OnPlatformUnplugged passes it to FireEvent.
        /// </summary>
        EventHandler<EventArgs> m_PlatformUnplugged;
        /// <summary>
        /// Occurs when the platform is unplugged.
        /// </summary>
        public event EventHandler<EventArgs> PlatformUnplugged
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformUnplugged;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformUnplugged, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformUnplugged;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformUnplugged, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformOnlineCalibrationStarted, used by
        /// OnPlatformOnlineCalibrationStarted.
        /// </summary>
        EventHandler<EventArgs> m_PlatformOnlineCalibrationStarted;
        /// <summary>
        /// Occurs when online calibration has started.
        /// </summary>
        public event EventHandler<EventArgs> PlatformOnlineCalibrationStarted
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStarted;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStarted, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStarted;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStarted, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformOnlineCalibrationStarting, used by
        /// OnPlatformOnlineCalibrationStarting.
        /// </summary>
        EventHandler<EventArgs> m_PlatformOnlineCalibrationStarting;
        /// <summary>
        /// Occurs when online calibration is starting.
        /// </summary>
        public event EventHandler<EventArgs> PlatformOnlineCalibrationStarting
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStarting;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStarting, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStarting;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStarting, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformOnlineCalibrationStartingFailed, used by
        /// OnPlatformOnlineCalibrationStartingFailed.
        /// </summary>
        EventHandler<EventArgs> m_PlatformOnlineCalibrationStartingFailed;
        /// <summary>
        /// Occurs when starting online calibration failed.
        /// </summary>
        public event EventHandler<EventArgs> PlatformOnlineCalibrationStartingFailed
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStartingFailed;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStartingFailed, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStartingFailed;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStartingFailed, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformOnlineCalibrationStopped, used by
        /// OnPlatformOnlineCalibrationStopped.
        /// </summary>
        EventHandler<EventArgs> m_PlatformOnlineCalibrationStopped;
        /// <summary>
        /// Occurs when online calibration has stopped.
        /// </summary>
        public event EventHandler<EventArgs> PlatformOnlineCalibrationStopped
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStopped;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStopped, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformOnlineCalibrationStopped;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformOnlineCalibrationStopped, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformMeasurementDataLost, used by OnPlatformMeasurementDataLost.
        /// </summary>
        EventHandler<EventArgs> m_PlatformMeasurementDataLost;
        /// <summary>
        /// Occurs when measurement data was lost.
        /// </summary>
        public event EventHandler<EventArgs> PlatformMeasurementDataLost
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementDataLost;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementDataLost, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementDataLost;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementDataLost, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformMeasurementStarted, used by OnPlatformMeasurementStarted.
        /// </summary>
        EventHandler<EventArgs> m_PlatformMeasurementStarted;
        /// <summary>
        /// Occurs when measurement has started.
        /// </summary>
        public event EventHandler<EventArgs> PlatformMeasurementStarted
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStarted;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStarted, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStarted;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStarted, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformMeasurementStarting, used by OnPlatformMeasurementStarting.
        /// </summary>
        EventHandler<EventArgs> m_PlatformMeasurementStarting;
        /// <summary>
        /// Occurs when measurement is starting.
        /// </summary>
        public event EventHandler<EventArgs> PlatformMeasurementStarting
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStarting;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStarting, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStarting;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStarting, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformMeasurementStartingFailed, used by
        /// OnPlatformMeasurementStartingFailed.
        /// </summary>
        EventHandler<EventArgs> m_PlatformMeasurementStartingFailed;
        /// <summary>
        /// Occurs when starting the measurement failed.
        /// </summary>
        public event EventHandler<EventArgs> PlatformMeasurementStartingFailed
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStartingFailed;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStartingFailed, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStartingFailed;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStartingFailed, next, prev);
                }
                while (current != prev);
            }
        }

        /// <summary>
        /// Backing delegate for PlatformMeasurementStopped, used by OnPlatformMeasurementStopped.
        /// </summary>
        EventHandler<EventArgs> m_PlatformMeasurementStopped;
        /// <summary>
        /// Occurs when measurement has stopped.
        /// </summary>
        public event EventHandler<EventArgs> PlatformMeasurementStopped
        {
            add
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStopped;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Combine(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStopped, next, prev);
                }
                while (current != prev);
            }
            remove
            {
                EventHandler<EventArgs> prev;
                EventHandler<EventArgs> current = m_PlatformMeasurementStopped;
                do
                {
                    prev = current;
                    EventHandler<EventArgs> next = (EventHandler<EventArgs>)Delegate.Remove(prev, value);
                    current = Interlocked.CompareExchange(ref m_PlatformMeasurementStopped, next, prev);
                }
                while (current != prev);
            }
        }

        public int OnPlatformConnected()
        {
            // The field's current value is passed as the argument, so FireEvent works on the list
            // as it stood at the call; a handler added or removed during firing does not alter
            // that list.
            return FireEvent(m_PlatformConnected);
        }
        public int OnPlatformDisconnected()
        {
            // Passes the disconnect handler list, possibly null when there are no subscribers, and
            // returns FireEvent's integer result unchanged.
            return FireEvent(m_PlatformDisconnected);
        }
        public int OnPlatformPlugged()
        {
            return FireEvent(m_PlatformPlugged);
        }
        public int OnPlatformUnplugged()
        {
            return FireEvent(m_PlatformUnplugged);
        }
        public int OnPlatformOnlineCalibrationStarted()
        {
            // Each On* method pairs with exactly one backing field; when adding a new event, keep
            // the field, the event accessors and this callback in step.
            return FireEvent(m_PlatformOnlineCalibrationStarted);
        }
        public int OnPlatformOnlineCalibrationStarting()
        {
            return FireEvent(m_PlatformOnlineCalibrationStarting);
        }
        public int OnPlatformOnlineCalibrationStartingFailed()
        {
            return FireEvent(m_PlatformOnlineCalibrationStartingFailed);
        }
        public int OnPlatformOnlineCalibrationStopped()
        {
            return FireEvent(m_PlatformOnlineCalibrationStopped);
        }
        public int OnPlatformMeasurementDataLost()
        {
            // Passes the data-lost handler list to FireEvent and returns its integer result as is.
            return FireEvent(m_PlatformMeasurementDataLost);
        }
        public int OnPlatformMeasurementStarted()
        {
            return FireEvent(m_PlatformMeasurementStarted);
        }
        public int OnPlatformMeasurementStarting()
        {
            return FireEvent(m_PlatformMeasurementStarting);
        }
        public int OnPlatformMeasurementStartingFailed()
        {
            return FireEvent(m_PlatformMeasurementStartingFailed);
        }
        public int OnPlatformMeasurementStopped()
        {
            // Passes the measurement-stopped handler list to FireEvent and returns its integer
            // result as is.
            return FireEvent(m_PlatformMeasurementStopped);
        }
        #endregion
    }
}
