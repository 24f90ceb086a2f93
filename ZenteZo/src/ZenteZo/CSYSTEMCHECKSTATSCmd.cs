using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the SYSTEMCHECKSTATS command, its values in the order the unit sends them.
    /// </summary>
    public class CSYSTEMCHECKSTATS : CParameterBlock
    {
        public CSYSTEMCHECKSTATS() : base(0)
        {
            Parameter("SYSTEMCHECKSTATS_EPT", 0, 2, 0m);
            Parameter("SYSTEMCHECKSTATS_EPN", 1, 4, 0m);
            Parameter("SYSTEMCHECKSTATS_SVL", 2, 4, 0m);
            Parameter("SYSTEMCHECKSTATS_SV", 3, 0, String.Empty);
            Parameter("SYSTEMCHECKSTATS_MSGL", 4, 4, 0m);
            Parameter("SYSTEMCHECKSTATS_MSG", 5, 0, String.Empty);
        }

        public CSYSTEMCHECKSTATS(CSYSTEMCHECKSTATS other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECKSTATS_EPT
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_EPT"); }
            set { Set("SYSTEMCHECKSTATS_EPT", value); }
        }

        public decimal SYSTEMCHECKSTATS_EPN
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_EPN"); }
            set { Set("SYSTEMCHECKSTATS_EPN", value); }
        }

        public decimal SYSTEMCHECKSTATS_SVL
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_SVL"); }
            set { Set("SYSTEMCHECKSTATS_SVL", value); }
        }

        public string SYSTEMCHECKSTATS_SV
        {
            get { return Get<string>("SYSTEMCHECKSTATS_SV"); }
            set { Set("SYSTEMCHECKSTATS_SV", value); }
        }

        public decimal SYSTEMCHECKSTATS_MSGL
        {
            get { return Get<decimal>("SYSTEMCHECKSTATS_MSGL"); }
            set { Set("SYSTEMCHECKSTATS_MSGL", value); }
        }

        public string SYSTEMCHECKSTATS_MSG
        {
            get { return Get<string>("SYSTEMCHECKSTATS_MSG"); }
            set { Set("SYSTEMCHECKSTATS_MSG", value); }
        }
    }

    /// <summary>
    /// The SYSTEMCHECKSTATS command (command type 41).
    /// </summary>
    public class CSYSTEMCHECKSTATSCmd : CEPACommand
    {
        public CSYSTEMCHECKSTATSCmd() : base(Constants.EPayloadType.SYSTEMCHECKSTATSCmd, new CSYSTEMCHECKSTATS())
        {
        }

        public CSYSTEMCHECKSTATSCmd(CSYSTEMCHECKSTATSCmd other) : this()
        {
            SetValues(other);
        }

        public CSYSTEMCHECKSTATS SYSTEMCHECKSTATS
        {
            get { return (CSYSTEMCHECKSTATS)Block; }
            set { Block = value; }
        }
    }
}
