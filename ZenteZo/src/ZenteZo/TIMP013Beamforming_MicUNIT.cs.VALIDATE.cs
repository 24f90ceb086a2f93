using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicUNIT
    {
        /// <summary>
        /// Checks whether the value is within its specified Min, Max range or if it is equal to a special value case
        /// </summary>
        /// <param name="unit_model">value to check whether it is valid</param>
        /// <returns>Returns true if the value is valid, false otherwise</returns>
        protected bool IsValidUNIT_MODEL(string unit_model)
        {
            bool isValid = true;

            // The empty string is valid. Null and models longer than 32 UTF-16 characters are
            // rejected, which matches the 32-character payload slot.
            if (unit_model == null || unit_model.Length < 0 || unit_model.Length > 32)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether the value is within its specified Min, Max range or if it is equal to a special value case
        /// </summary>
        /// <param name="unit_sn">value to check whether it is valid</param>
        /// <returns>Returns true if the value is valid, false otherwise</returns>
        protected bool IsValidUNIT_SN(string unit_sn)
        {
            bool isValid = true;

            // The empty string is valid. Null and serial numbers longer than 32 characters are
            // rejected, which matches the payload slot width.
            if (unit_sn == null || unit_sn.Length < 0 || unit_sn.Length > 32)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether the value is within its specified Min, Max range or if it is equal to a special value case
        /// </summary>
        /// <param name="unit_pcb_number">value to check whether it is valid</param>
        /// <returns>Returns true if the value is valid, false otherwise</returns>
        protected bool IsValidUNIT_PCB_NUMBER(string unit_pcb_number)
        {
            bool isValid = true;

            // The empty string is valid. Null and board numbers longer than 32 characters are
            // rejected, which matches the payload slot width.
            if (unit_pcb_number == null || unit_pcb_number.Length < 0 || unit_pcb_number.Length > 32)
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
