using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the SYSTEMCHECK command, its values in the order the unit sends them.
    /// </summary>
    public class CSYSTEMCHECK : CParameterBlock
    {
        public CSYSTEMCHECK() : base(0)
        {
            Parameter("SYSTEMCHECK_EPT", 0, 2, 0m);
            Parameter("SYSTEMCHECK_EPN", 1, 4, 0m);
            Parameter("SYSTEMCHECK_MLL", 2, 4, 0m);
            Parameter("SYSTEMCHECK_ML", 3, 0, String.Empty);
            Parameter("SYSTEMCHECK_MSGL", 4, 4, 0m);
            Parameter("SYSTEMCHECK_MSG", 5, 0, String.Empty);
        }

        public CSYSTEMCHECK(CSYSTEMCHECK other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECK_EPT
        {
            get { return Get<decimal>("SYSTEMCHECK_EPT"); }
            set { Set("SYSTEMCHECK_EPT", value); }
        }

        public decimal SYSTEMCHECK_EPN
        {
            get { return Get<decimal>("SYSTEMCHECK_EPN"); }
            set { Set("SYSTEMCHECK_EPN", value); }
        }

        public decimal SYSTEMCHECK_MLL
        {
            get { return Get<decimal>("SYSTEMCHECK_MLL"); }
            set { Set("SYSTEMCHECK_MLL", value); }
        }

        public string SYSTEMCHECK_ML
        {
            get { return Get<string>("SYSTEMCHECK_ML"); }
            set { Set("SYSTEMCHECK_ML", value); }
        }

        public decimal SYSTEMCHECK_MSGL
        {
            get { return Get<decimal>("SYSTEMCHECK_MSGL"); }
            set { Set("SYSTEMCHECK_MSGL", value); }
        }

        public string SYSTEMCHECK_MSG
        {
            get { return Get<string>("SYSTEMCHECK_MSG"); }
            set { Set("SYSTEMCHECK_MSG", value); }
        }
    }

    /// <summary>
    /// The SYSTEMCHECK command (command type 40).
    /// </summary>
    public class CSYSTEMCHECKCmd : CEPACommand
    {
        public CSYSTEMCHECKCmd() : base(Constants.EPayloadType.SYSTEMCHECKCmd, new CSYSTEMCHECK())
        {
        }

        public CSYSTEMCHECKCmd(CSYSTEMCHECKCmd other) : this()
        {
            SetValues(other);
        }

        public CSYSTEMCHECK SYSTEMCHECK
        {
            get { return (CSYSTEMCHECK)Block; }
            set { Block = value; }
        }
    }
}
