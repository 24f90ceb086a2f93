namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicOUTPUT_CHANNEL
    {
        /// <summary>
        /// Checks to see if all of the values are valid
        /// </summary>
        /// <returns>Returns true if all of the class variables are valid, false otherwise</returns>
        public virtual bool IsValid()
        {
            // Uses AND, so one invalid field makes the whole object invalid. This is an all-fields
            // check.
            return  IsValidOUTPUT_CHANNEL_NUMBER(_TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER) &&
                    IsValidID(_TIMP013Beamforming_MicOUTPUT_CHANNEL.ID) &&
                    IsValidRmrLabel(_TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel);
        }
    }
}
