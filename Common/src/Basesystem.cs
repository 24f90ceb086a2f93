namespace Common.Basesystem
{
    /// <summary>
    /// The property IDs of a filter slot (RmrProtocol_V10's CFilter) that the GR wrappers write
    /// a filter command's values to.
    /// </summary>
    public enum DSPPropertyID : uint
    {
        enParameter = 0x0001221A,       // CFilter.FilterType
        enEnable = 0x0001221B,          // CFilter.Enable
        enFreq = 0x0001221C,            // CFilter.Frequency
        enGain = 0x0001221D,            // CFilter.FilterGain
        enQ = 0x0001221E,               // CFilter.Bandwidth
        enSlope = 0x0001221F,           // CFilter.FilterSlope
        enFilterSubtype = 0x00012220    // CFilter.FilterSubType
    }

    public static class ResourceType
    {
        /// <summary>
        /// A filter slot's type for the filter commands that carry none, as the GR output's filter
        /// types number them (RoomRWrappers' EOutputGRFilterType PEQ, CDHorn, Notch).
        /// </summary>
        public enum dsParamEnum : byte
        {
            DSP_PARAM_PARAMEQ = 6,
            DSP_PARAM_HORN = 7,
            DSP_PARAM_DNS = 11
        }
    }
}
