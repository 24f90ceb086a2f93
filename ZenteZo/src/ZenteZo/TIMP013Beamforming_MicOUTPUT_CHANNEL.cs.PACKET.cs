/*
 * Converts OUTPUT_CHANNEL_NUMBER to and from the EPA packet payload through C1Packet, and reports
 * the payload length as the sum of the maximum parameter sizes.
 */
using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicOUTPUT_CHANNEL
    {
        virtual public void GetEPAPayloadLength(ref string payloadLength)
        {
            // 6 + 0 gives 6, because ID adds nothing to the payload.
            uint length = (uint)(OUTPUT_CHANNEL_NUMBER_MaxParameterSize 
                               + ID_MaxParameterSize 
                               );

            payloadLength = string.Format("{0}", length);
        }

        virtual public void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString((decimal)OUTPUT_CHANNEL_NUMBER, OUTPUT_CHANNEL_NUMBER_MaxParameterSize, OUTPUT_CHANNEL_NUMBER.ToString().Length);
        }

        virtual public void SetEPACommandPayload(string payload)
        {
            {
                int buffPos = 0;
                // Reads one 6-wide field from the start of the payload; the setter then clamps
                // 17..255 to 16.
                OUTPUT_CHANNEL_NUMBER = Convert.ToByte((C1Packet.ConvertStringToNumber(payload, ref buffPos, OUTPUT_CHANNEL_NUMBER_MaxParameterSize)));
            }
        }
    }
}
