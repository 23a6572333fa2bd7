namespace torneTec.PlatformObjects
{
    /// <summary>
    /// Help ids of the GME platform's properties.
    /// </summary>
    public enum GME_HELPID : uint
    {
        /// <summary>
        /// Help id of the ECU state.
        /// </summary>
        HELPID_GMEPLATFORM_ECU_STATE = 99150,

        /// <summary>
        /// Help id of the code check of the ECU flash.
        /// </summary>
        HELPID_GMEPLATFORM_CODE_CHECK_ECU = 99189,

        /// <summary>
        /// Help id of the code check of the start page.
        /// </summary>
        HELPID_GMEPLATFORM_CODE_CHECK_START_PAGE = 99190,

        /// <summary>
        /// Help id of the memory segments.
        /// </summary>
        HELPID_GMEPLATFORM_MEMORY_SEGMENTS = 99100,

        /// <summary>
        /// Help id of the interface selection.
        /// </summary>
        HELPID_GMEPLATFORM_INTERFACESELECTION = 99200
    }
}
