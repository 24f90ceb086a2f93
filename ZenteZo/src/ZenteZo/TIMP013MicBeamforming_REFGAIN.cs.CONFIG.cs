using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicREFGAIN
    {
        virtual public void GetEPAConfigString(ref string configString)
        {
            // The prefix is the sub-block and the ID, both in decimal; for example, ID 5 gives
            // "6,5,".
            string configBeginning = string.Format("{0},{1},", 0x0006, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        virtual public void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends one CRLF-terminated line instead of replacing the text. With ID 5 and the
            // default gain of 18 this appends "6,5,6,1,18\r\n".
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", 
configBeginning, 0x0006, 0x0001, this.REFGAIN_GAIN);
        }

        /// <summary>
        /// This method generates the configuration that is saved/loaded to groups.
        /// This method ignores the information that is not unique/managed by groups.
        /// In particular it ignores output channel info.
        /// </summary>
        /// <param name="configString">String containing the parameter and subblock numbers and index of subblock</param>
        virtual public void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the string with only the sub-block and ID, for example "6,5". The gain is
            // not included.
            configString = string.Format("{0},{1}", 0x0006, this.ID);
        }

        virtual public void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Reset first, so any unmatched sub-block or parameter number returns an empty string.
            macrostring = string.Empty;

            switch (subBlockNumber)
            {
                case 0x0006:
                    switch (parameterNumber)
                    {
                        case 0x0001:
                            // For example, prefix "P" and gain 18 give "P,18".
                            macrostring = string.Format("{0},{1}", prefix, this.REFGAIN_GAIN);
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
