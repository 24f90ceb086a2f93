/*
 * Converts REFGAIN_GAIN to and from the EPA packet payload through C1Packet; the length is 5 + 0 =
 * 5.
 */
using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicREFGAIN
    {
        virtual public void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = (uint)(REFGAIN_GAIN_MaxParameterSize 
                               + ID_MaxParameterSize 
                               );

            payloadLength = string.Format("{0}", length);
        }

        virtual public void GetEPACommandPayload(ref string payload)
        {
            // Passes the gain's decimal digit count, e.g. 2 for the default 18.
            payload += C1Packet.ConvertNumberToString((decimal)REFGAIN_GAIN, REFGAIN_GAIN_MaxParameterSize, REFGAIN_GAIN.ToString().Length);
        }

        virtual public void SetEPACommandPayload(string payload)
        {
            {
                int buffPos = 0;
                // The setter clamps values 25..255 to 24; Convert.ToByte throws above 255.
                REFGAIN_GAIN = Convert.ToByte((C1Packet.ConvertStringToNumber(payload, ref buffPos, REFGAIN_GAIN_MaxParameterSize)));
            }
        }
    }
}
