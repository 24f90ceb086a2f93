using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the RFSCAN command, its values in the order the unit sends them.
    /// </summary>
    public class CRFSCAN : CParameterBlock
    {
        public CRFSCAN() : base(0)
        {
            Parameter("RFSCAN_TOV", 0, 4, 0m);
            Parameter("RFSCAN_EPT", 1, 2, 0m);
            Parameter("RFSCAN_EPN", 2, 4, 0m);
            Parameter("RFSCAN_MSGL", 3, 4, 0m);
            Parameter("RFSCAN_MSG", 4, 0, String.Empty);
        }

        public CRFSCAN(CRFSCAN other) : this()
        {
            SetValues(other);
        }

        public decimal RFSCAN_TOV
        {
            get { return Get<decimal>("RFSCAN_TOV"); }
            set { Set("RFSCAN_TOV", value); }
        }

        public decimal RFSCAN_EPT
        {
            get { return Get<decimal>("RFSCAN_EPT"); }
            set { Set("RFSCAN_EPT", value); }
        }

        public decimal RFSCAN_EPN
        {
            get { return Get<decimal>("RFSCAN_EPN"); }
            set { Set("RFSCAN_EPN", value); }
        }

        public decimal RFSCAN_MSGL
        {
            get { return Get<decimal>("RFSCAN_MSGL"); }
            set { Set("RFSCAN_MSGL", value); }
        }

        public string RFSCAN_MSG
        {
            get { return Get<string>("RFSCAN_MSG"); }
            set { Set("RFSCAN_MSG", value); }
        }
    }

    /// <summary>
    /// The RFSCAN command (command type 63).
    /// </summary>
    public class CRFSCANCmd : CEPACommand
    {
        public CRFSCANCmd() : base(Constants.EPayloadType.RFSCANCmd, new CRFSCAN())
        {
        }

        public CRFSCANCmd(CRFSCANCmd other) : this()
        {
            SetValues(other);
        }

        public CRFSCAN RFSCAN
        {
            get { return (CRFSCAN)Block; }
            set { Block = value; }
        }
    }
}
