using System;

namespace ZenteZo
{
    public partial class CTIMP013Beamforming_MicUNIT
    {
        virtual public void GetEPAConfigString(ref string configString)
        {
            // The sub-block 0x0010 is written in decimal, so ID 5 gives the prefix "16,5,".
            string configBeginning = string.Format("{0},{1},", 0x0010, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends nothing, so configString leaves this method unchanged. Unit details never appear
        /// in configuration lines.
        /// </summary>
        virtual public void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary>
        /// This method generates the configuration that is saved/loaded to groups.
        /// This method ignores the information that is not unique/managed by groups.
        /// In particular it ignores output channel info.
        /// </summary>
        /// <param name="configString">String containing the parameter and subblock numbers and index of subblock</param>
        virtual public void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the string with only the sub-block and ID, for example "16,5".
            configString = string.Format("{0},{1}", 0x0010, this.ID);
        }

        virtual public void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The cases for parameters 1 to 3 assign nothing, so every path leaves the string
            // empty.
            macrostring = string.Empty;

            switch (subBlockNumber)
            {
                case 0x0010:
                    switch (parameterNumber)
                    {
                        case 0x0001:
                            break;

                        case 0x0002:
                            break;

                        case 0x0003:
                            break;
                    }
                    break;
            }
        }
    }
}
