using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicREFGAIN
    {
        /// <summary>
        /// Checks whether the value is within its specified Min, Max range or if it is equal to a special value case
        /// </summary>
        /// <param name="refgain_gain">value to check whether it is valid</param>
        /// <returns>Returns true if the value is valid, false otherwise</returns>
        protected bool IsValidREFGAIN_GAIN(Byte refgain_gain)
        {
            bool isValid = true;

            // Accepts 0 to 24 inclusive. Since the setter clamps first, this only rejects values
            // reaching it from other callers.
            if (refgain_gain < 0 || refgain_gain > 24)
            {
                isValid = false;
            }
            else if (refgain_gain % 1 != 0 && refgain_gain != 24)
            {
                isValid = false;
            }

            return isValid;
        }


        /// <summary>
        /// Checks whether the value is within its specified Min, Max range or if it is equal to a special value case
        /// </summary>
        /// <param name="id">value to check whether it is valid</param>
        /// <returns>Returns true if the value is valid, false otherwise</returns>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;

            // Accepts 0 to 0xFFFFFF00 (4294967040), so the top 255 values of UInt32 are rejected.
            if (id < 0 || id > 0xFFFFFF00)
            {
                isValid = false;
            }
            else if (id % 1 != 0 && id != 0xFFFFFF00)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether the value is within its specified Min, Max range or if it is equal to a special value case
        /// </summary>
        /// <param name="rmrlabel">value to check whether it is valid</param>
        /// <returns>Returns true if the value is valid, false otherwise</returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            // The empty string is valid. Null and labels longer than 255 UTF-16 characters are
            // rejected.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }

            return isValid;
        }

    }
}
