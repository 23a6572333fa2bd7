/*
 * Exposes the GME general settings in two ways: as overridable properties that forward to
 * GeneralSettingsBase, and as an explicit IPmGMEGeneralSettings implementation for automation
 * clients. Each explicit member first asks its STAInvoker whether the call must be redirected. If
 * so, it binds a delegate to its own accessor by name and passes it to the invoker; otherwise it
 * runs the body inside an AutomationFlag(true) scope. Explicit getters and the two Supports checks
 * read through the public overrides or the base class. Explicit setters first consult an
 * AppDomain-wide ConfigurationAllowed entry, which can veto the write with an
 * InvalidOperationException, and then assign through the public override.
 */
namespace torneTec.PlatformObjects.ME
{
    using System;
    using System.Runtime.InteropServices;

    using torneTec.PlatformManagement.Automation;
    using torneTec.Common.Automation;

    /// <summary>
    /// Provides global configuration functionality in the scope of GME.
    /// </summary>
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IPmGMEGeneralSettings))]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class PmGMEGeneralSettings : GeneralSettingsBase, IPmGMEGeneralSettings
    {
        #region Field

        /// <summary>
        /// Owning platform passed in at construction; the same object is also handed to the
        /// GeneralSettingsBase constructor.
        /// </summary>
        PlatformObjects.DeviceExtensionBase m_Platform;
        /// <summary>
        /// One invoker per settings object. Every explicit interface member checks its
        /// InvokeRequired before doing any work, and when it is set, routes the call through one of
        /// its Call overloads instead of running inline.
        /// </summary>
        STAInvoker m_STAInvoker = new STAInvoker();

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="Platform">Platform owning these settings.</param>
        public PmGMEGeneralSettings(PlatformObjects.DeviceExtensionBase Platform)
            : base(Platform)
        {
            // The base constructor has already received Platform when this line runs, so the
            // base-class settings are set up before this copy is stored.
            this.m_Platform = Platform; 
        }
        #endregion

        #region IPmGMEGeneralSettings
        #region Properties
        /// <summary>
        /// Gets/sets automatic reconnect behavior.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override AutomaticReconnectBehavior AutomaticReconnectBehavior
        {
            // Browsable(true) on each override makes the property appear in a property grid that
            // honors that attribute. The accessors add no logic and go straight to the base-class
            // storage, so the meaning and any validation of the value belong to
            // GeneralSettingsBase.
            get { return base.AutomaticReconnectBehavior;}
            set { base.AutomaticReconnectBehavior =value;}
        }


        /// <summary>
        /// Gets/sets ConfirmAutomaticPageSwitch property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override bool ConfirmAutomaticPageSwitch
        {
            // Like every override here, this is the target of the matching explicit interface
            // accessor, which reaches it as this.ConfirmAutomaticPageSwitch after its own
            // redirection and veto checks.
            get { return base.ConfirmAutomaticPageSwitch; }
            set { base.ConfirmAutomaticPageSwitch = value; }
        }

        /// <summary>
        /// Gets/sets CrossRead property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override bool CrossRead
        {
            get { return base.CrossRead; }
            set { base.CrossRead = value; }
        }

        /// <summary>
        /// Gets/sets DisplayStatusInformation property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override bool DisplayStatusInformation
        {
            get { return base.DisplayStatusInformation; }
            set { base.DisplayStatusInformation = value; }
        }

        /// <summary>
        /// Gets/sets InitialPage property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override InitialPageType InitialPage
        {
            // No range check happens in this override, so any InitialPageType value, including an
            // undefined numeric one, is passed unchanged to the base setter.
            get { return base.InitialPage; }
            set { base.InitialPage = value; }
        }

        /// <summary>
        /// Gets/sets ResumeOnlineCalibrationBehavior property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override OnlineCalibrationBehavior ResumeOnlineCalibrationBehavior
        {
            // The start and resume behaviors share the OnlineCalibrationBehavior type but are
            // separate values. Which values are supported is answered by the base Supports
            // methods, and neither override calls them.
            get { return base.ResumeOnlineCalibrationBehavior; }
            set { base.ResumeOnlineCalibrationBehavior = value; }
        }

        /// <summary>
        /// Gets/sets StartOnlineCalibrationBehavior property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override OnlineCalibrationBehavior StartOnlineCalibrationBehavior
        {
            get { return base.StartOnlineCalibrationBehavior; }
            set { base.StartOnlineCalibrationBehavior = value; }
        }

        /// <summary>
        /// Gets/sets VerifyPageConsistency property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override bool VerifyPageConsistency
        {
            get { return base.VerifyPageConsistency; }
            set { base.VerifyPageConsistency = value; }
        }
        /// <summary>
        /// Explicit implementation, reachable only through an IPmGMEGeneralSettings reference. Code
        /// holding a PmGMEGeneralSettings reference reaches the public override directly and skips
        /// the invoker, the automation flag and the configuration check.
        /// </summary>
        bool IPmGMEGeneralSettings.ConfirmAutomaticPageSwitch
        {
            get
            {
                // When the invoker reports that redirection is needed, this thread does not read
                // the value itself.
                if (this.m_STAInvoker.InvokeRequired)
                {
                    // Delegate.CreateDelegate with a target and a method name binds to this
                    // object's own explicit getter, whose compiled name is the interface's full
                    // name followed by get_ConfirmAutomaticPageSwitch. The string must match that
                    // exactly, so renaming the interface, its namespace or the property makes the
                    // binding fail at runtime rather than at compile time.
                    STAInvoker.STACallWrapper<bool> STACallWrapper = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_ConfirmAutomaticPageSwitch");
                    // The invoker runs the delegate, which re-enters this same getter. That second
                    // pass must see InvokeRequired as false to reach the body below, and its
                    // result comes back through Call.
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                // AutomationFlag(true) is scoped by using, so it is disposed once the value has
                // been read, even if the read throws.
                using (new AutomationFlag(true))
                {
                    // This resolves to the public override, not to this explicit member, so the
                    // getter does not call itself; the override returns the base value.
                    return this.ConfirmAutomaticPageSwitch;
                }                
            }
            set
            {
                // Same redirection as in the getter, but with the void wrapper, which takes the
                // new value as its argument.
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<bool> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_ConfirmAutomaticPageSwitch");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    // Returning here keeps this thread from writing the value a second time after
                    // the invoker has already run the setter.
                    return;
                }

                // Both the veto check and the write run inside the flag scope.
                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    // ConfigurationAllowed is read from the current AppDomain on every write, so
                    // whatever stores it there can block or allow changes without touching this
                    // object. A missing entry, or one that is not an object[], gives null and lets
                    // the write through.
                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        // Only a two-element array is examined: slot 0 is the allow flag and slot
                        // 1 the message.
                        if (objArray.Length == 2)
                        {
                            // The veto requires slot 0 to be a boxed bool that is false. A value
                            // of true, or anything that is not a bool, allows the write.
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                // A false flag alone is not enough. With {false, "locked"} the
                                // setter throws with the message locked, while {false, null} or
                                // {false, 5} fall through and the value is still written.
                                if (errMessage != null)
                                {
                                    // Throwing before the assignment leaves the stored value
                                    // unchanged. The exception still leaves the using block
                                    // normally, so the flag is disposed.
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    // Writes through the public override into the base class. This is the only
                    // write once the check has passed.
                    this.ConfirmAutomaticPageSwitch = value;
                }
            }
        }

        /// <summary>
        /// Follows the same shape as ConfirmAutomaticPageSwitch: redirect through the invoker,
        /// otherwise read or write inside an AutomationFlag scope, with the ConfigurationAllowed
        /// veto before every write.
        /// </summary>
        bool IPmGMEGeneralSettings.VerifyPageConsistency
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    // The bound name ends in get_VerifyPageConsistency because each accessor binds
                    // to its own name. Copying this block for a new property means changing both
                    // the wrapper's type arguments and this string.
                    STAInvoker.STACallWrapper<bool> STACallWrapper = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_VerifyPageConsistency");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.VerifyPageConsistency;
                }                
            }
            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<bool> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_VerifyPageConsistency");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    // The same AppDomain key is read by every explicit setter in this class, so
                    // one entry of false with a message blocks all of them alike, not just this
                    // property.
                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    this.VerifyPageConsistency = value;
                }
            }
        }

        /// <summary>
        /// The wrapper's type argument is InitialPageType to match the property type. If the
        /// delegate type's signature does not match the accessor named in the string,
        /// CreateDelegate cannot bind it.
        /// </summary>
        InitialPageType IPmGMEGeneralSettings.InitialPage
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<InitialPageType> STACallWrapper = (STAInvoker.STACallWrapper<InitialPageType>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<InitialPageType>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_InitialPage");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.InitialPage;
                }                
            }
            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<InitialPageType> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<InitialPageType>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<InitialPageType>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_InitialPage");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    // Assigns through the override. Nothing in this setter compares the value with
                    // the enum's defined members.
                    this.InitialPage = value;
                }
            }
        }

        bool IPmGMEGeneralSettings.CrossRead
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<bool> STACallWrapper = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_CrossRead");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.CrossRead;
                }
            }


            // Setters do not compare the new value with the current one, so writing an unchanged
            // value still runs the veto check and can still throw.
            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<bool> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_CrossRead");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    // Because the entry is read with as object[], an entry stored as another array
                    // type such as bool[] yields null here and does not count as a veto.
                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    this.CrossRead = value;
                }
            }
        }

        /// <summary>
        /// The explicit start-behavior setter does not call SupportsStartOnlineCalibrationBehavior.
        /// Callers who need to know whether a value is supported ask through that method
        /// separately.
        /// </summary>
        OnlineCalibrationBehavior IPmGMEGeneralSettings.StartOnlineCalibrationBehavior
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<OnlineCalibrationBehavior> STACallWrapper = (STAInvoker.STACallWrapper<OnlineCalibrationBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<OnlineCalibrationBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_StartOnlineCalibrationBehavior");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.StartOnlineCalibrationBehavior;
                }                
            }
            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_StartOnlineCalibrationBehavior");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    // Reaches the public override, which stores into the base class.
                    this.StartOnlineCalibrationBehavior = value;
                }
            }
        }

        /// <summary>
        /// Mirrors the start-behavior accessors, with its own accessor names in the bound strings.
        /// </summary>
        OnlineCalibrationBehavior IPmGMEGeneralSettings.ResumeOnlineCalibrationBehavior
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<OnlineCalibrationBehavior> STACallWrapper = (STAInvoker.STACallWrapper<OnlineCalibrationBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<OnlineCalibrationBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_ResumeOnlineCalibrationBehavior");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.ResumeOnlineCalibrationBehavior;
                }                
            }
            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_ResumeOnlineCalibrationBehavior");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    this.ResumeOnlineCalibrationBehavior = value;
                }
            }
        }

        /// <summary>
        /// The wrapper types use AutomaticReconnectBehavior so that the delegate signature matches
        /// this property's accessors.
        /// </summary>
        AutomaticReconnectBehavior IPmGMEGeneralSettings.AutomaticReconnectBehavior
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<AutomaticReconnectBehavior> STACallWrapper = (STAInvoker.STACallWrapper<AutomaticReconnectBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<AutomaticReconnectBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_AutomaticReconnectBehavior");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.AutomaticReconnectBehavior;
                }
            }


            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<AutomaticReconnectBehavior> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<AutomaticReconnectBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<AutomaticReconnectBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_AutomaticReconnectBehavior");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    // Assigns through the public override once the veto check has passed.
                    this.AutomaticReconnectBehavior = value;
                }
            }
        }

        /// <summary>
        /// The last property wrapper; it follows the same redirection, flag and veto order as the
        /// others.
        /// </summary>
        bool IPmGMEGeneralSettings.DisplayStatusInformation
        {
            get
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapper<bool> STACallWrapper = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.get_DisplayStatusInformation");
                    return this.m_STAInvoker.Call(STACallWrapper);
                }
                using (new AutomationFlag(true))
                {
                    return this.DisplayStatusInformation;
                }                
            }
            set
            {
                if (this.m_STAInvoker.InvokeRequired)
                {
                    STAInvoker.STACallWrapperVoid<bool> STACallWrapperVoid = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.set_DisplayStatusInformation");
                    this.m_STAInvoker.Call(STACallWrapperVoid, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    object[] objArray;
                    string errMessage;

                    objArray = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if (objArray != null)
                    {
                        if (objArray.Length == 2)
                        {
                            if ((objArray[0] is bool) && (((bool)objArray[0]) == false))
                            {
                                errMessage = objArray[1] as string;
                                if (errMessage != null)
                                {
                                    throw new System.InvalidOperationException(errMessage);
                                }
                            }
                        }
                    }
                    // Reaches the public override, which stores into the base class.
                    this.DisplayStatusInformation = value;
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns whether the given StartOnlineCalibrationBehavior is supported.
        /// </summary>
        /// <param name="behavior">The behavior to check.</param>
        /// <returns>True if the behavior is supported.</returns>
        bool IPmGMEGeneralSettings.SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior)
        {
            // Because the Supports checks take an argument, they use the two-type wrapper, with a
            // bool result and one OnlineCalibrationBehavior parameter, matching this method so the
            // name-based binding succeeds.
            if (this.m_STAInvoker.InvokeRequired)
            {
                STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior> STACallWrapper = (STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.SupportsStartOnlineCalibrationBehavior");
                return this.m_STAInvoker.Call(STACallWrapper, behavior);
            }

            // There is no ConfigurationAllowed check here. The method only reads, so it still
            // answers while writes are being vetoed.
            using (new AutomationFlag(true))
            {
                // Calls the base implementation through base., so the answer comes from
                // GeneralSettingsBase even if an override of this check exists further down the
                // hierarchy.
                return base.SupportsStartOnlineCalibrationBehavior(behavior);
            }
            
        }

        /// <summary>
        /// Returns whether the given ResumeOnlineCalibrationBehavior is supported.
        /// </summary>
        /// <param name="behavior">The behavior to check.</param>
        /// <returns>True if the behavior is supported.</returns>
        bool IPmGMEGeneralSettings.SupportsResumeOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior)
        {
            if (this.m_STAInvoker.InvokeRequired)
            {
                // Binds by the full explicit name of the resume check. This is a separate method
                // from the start check, so the two strings must not be swapped.
                STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior> STACallWrapper = (STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior>), this, "torneTec.PlatformManagement.Automation.IPmGMEGeneralSettings.SupportsResumeOnlineCalibrationBehavior");
                return this.m_STAInvoker.Call(STACallWrapper, behavior);
            }
            using (new AutomationFlag(true))
            {
                // Like the start check, this reads only and goes directly to the base
                // implementation inside the flag scope.
                return base.SupportsResumeOnlineCalibrationBehavior(behavior);
            }
        }
        #endregion
        #endregion
    }
}
