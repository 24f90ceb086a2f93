namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicOUTPUT_CHANNEL
    {
        /// <summary>
        /// Checks to see if at least one or more of the values are valid
        /// </summary>
        /// <returns>Returns true if at least one or more of the class variables are valid, false otherwise</returns>
        public virtual bool IsValid()
        {
            // Uses OR, so one valid field makes the whole object valid. This is not an all-fields
            // check.
            return  IsValidOUTPUT_CHANNEL_NUMBER(_TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER) ||
                    IsValidID(_TIMP013Beamforming_MicOUTPUT_CHANNEL.ID) ||
                    IsValidRmrLabel(_TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel);
        }
    }
}
