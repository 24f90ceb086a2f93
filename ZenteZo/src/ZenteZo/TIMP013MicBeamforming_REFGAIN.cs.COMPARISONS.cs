namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicREFGAIN
    {
        /// <summary>
        /// Checks to see if all of the values are valid
        /// </summary>
        /// <returns>Returns true if all of the class variables are valid, false otherwise</returns>
        public virtual bool IsValid()
        {
            // Uses AND, so one invalid field makes the whole object invalid. This is an all-fields
            // check.
            return  IsValidREFGAIN_GAIN(_TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN) &&
                    IsValidID(_TIMP013Beamforming_MicREFGAIN.ID) &&
                    IsValidRmrLabel(_TIMP013Beamforming_MicREFGAIN.RmrLabel);
        }
    }
}
