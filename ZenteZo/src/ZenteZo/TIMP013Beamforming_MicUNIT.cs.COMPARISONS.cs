namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicUNIT
    {
        /// <summary>
        /// Checks to see if all of the values are valid
        /// </summary>
        /// <returns>Returns true if all of the class variables are valid, false otherwise</returns>
        public virtual bool IsValid()
        {
            // Uses AND, so one invalid field makes the whole object invalid. Since every field starts
            // valid, this is true from construction onward.
            return  IsValidUNIT_MODEL(_TIMP013Beamforming_MicUNIT.UNIT_MODEL) &&
                    IsValidUNIT_SN(_TIMP013Beamforming_MicUNIT.UNIT_SN) &&
                    IsValidUNIT_PCB_NUMBER(_TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER) &&
                    IsValidID(_TIMP013Beamforming_MicUNIT.ID) &&
                    IsValidRmrLabel(_TIMP013Beamforming_MicUNIT.RmrLabel);
        }
    }
}
