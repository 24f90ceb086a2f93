using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicOUTPUT_CHANNEL
    {
        /// <summary>
        /// The prefix is the sub-block and the ID, both in decimal; for example, ID 5 gives "9,5,".
        /// </summary>
        virtual public void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 0x0009, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line instead of replacing the text; the caller clears
        /// configString to start fresh. With ID 5 and channel 3 this appends "9,5,9,1,3\r\n".
        /// </summary>
        virtual public void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", 
configBeginning, 0x0009, 0x0001, this.OUTPUT_CHANNEL_NUMBER);
        }

        /// <summary>
        /// This method generates the configuration that is saved/loaded to groups.
        /// This method ignores the information that is not unique/managed by groups.
        /// In particular it ignores output channel info.
        /// </summary>
        /// <param name="configString">String containing the parameter and subblock numbers and index of subblock</param>
        virtual public void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the string with only the sub-block and ID, for example "9,5". The channel
            // is not included.
            configString = string.Format("{0},{1}", 0x0009, this.ID);
        }

        virtual public void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Reset first, so any unmatched sub-block or parameter number returns an empty string.
            macrostring = string.Empty;

            switch (subBlockNumber)
            {
                case 0x0009:
                    switch (parameterNumber)
                    {
                        case 0x0001:
                            // For example, prefix "P" and channel 3 give "P,3".
                            macrostring = string.Format("{0},{1}", prefix, this.OUTPUT_CHANNEL_NUMBER);
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }
    }
}
