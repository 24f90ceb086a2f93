/*
 * Writes UNIT_MODEL, UNIT_SN and UNIT_PCB_NUMBER into a fixed-width EPA payload and reads them
 * back in the same order; ID and RmrLabel are not carried.
 */
using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicUNIT
    {
        virtual public void GetEPAPayloadLength(ref string payloadLength)
        {
            // 32 + 32 + 32 + 0 gives 96, returned as the string "96".
            uint length = (uint)(UNIT_MODEL_MaxParameterSize 
                               + UNIT_SN_MaxParameterSize 
                               + UNIT_PCB_NUMBER_MaxParameterSize 
                               + ID_MaxParameterSize 
                               );

            payloadLength = string.Format("{0}", length);
        }

        virtual public void GetEPACommandPayload(ref string payload)
        {
            // The three fields are padded with '\0' to their widths, with no separator between them.
            payload += UNIT_MODEL.PadRight((int)UNIT_MODEL_MaxParameterSize, '\0');
            payload += UNIT_SN.PadRight((int)UNIT_SN_MaxParameterSize, '\0');
            payload += UNIT_PCB_NUMBER.PadRight((int)UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }

        virtual public void SetEPACommandPayload(string payload)
        {
            int buffPos = 0;
            // The payload must hold at least 96 characters or Substring throws; each 32-wide
            // slice, once stripped of '\0', is never over 32 characters, so the setters accept it.
            UNIT_MODEL = (payload.Substring(buffPos, (int)UNIT_MODEL_MaxParameterSize)).Trim('\0');
            buffPos += (int)UNIT_MODEL_MaxParameterSize;
            UNIT_SN = (payload.Substring(buffPos, (int)UNIT_SN_MaxParameterSize)).Trim('\0');
            buffPos += (int)UNIT_SN_MaxParameterSize;
            UNIT_PCB_NUMBER = (payload.Substring(buffPos, (int)UNIT_PCB_NUMBER_MaxParameterSize)).Trim('\0');
        }
    }
}
