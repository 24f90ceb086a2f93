namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicREFGAIN
    {
        /// <summary>
        /// Checks to see if at least one or more of the values are valid
        /// </summary>
        /// <returns>Returns true if at least one or more of the class variables are valid, false otherwise</returns>
        public virtual bool IsValid()
        {
            // Uses OR, so one valid field makes the whole object valid. This is not an all-fields
            // check.
            return  IsValidREFGAIN_GAIN(_TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN) ||
                    IsValidID(_TIMP013Beamforming_MicREFGAIN.ID) ||
                    IsValidRmrLabel(_TIMP013Beamforming_MicREFGAIN.RmrLabel);
        }
    }
}
