using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the RAMP command, its values in the order the unit sends them.
    /// </summary>
    public class CRAMP : CParameterBlock
    {
        public CRAMP() : base(0)
        {
            Parameter("RAMP_EPT", 0, 2, 0m);
            Parameter("RAMP_EPN", 1, 4, 0m);
            Parameter("RAMP_GNL", 2, 4, 0m);
            Parameter("RAMP_GN", 3, 0, String.Empty);
            Parameter("RAMP_PVGL", 4, 4, 0m);
            Parameter("RAMP_PVG", 5, 0, String.Empty);
            Parameter("RAMP_PVR", 6, 8, 0m);
            Parameter("RAMP_MSGL", 7, 4, 0m);
            Parameter("RAMP_MSG", 8, 0, String.Empty);
        }

        public CRAMP(CRAMP other) : this()
        {
            SetValues(other);
        }

        public decimal RAMP_EPT
        {
            get { return Get<decimal>("RAMP_EPT"); }
            set { Set("RAMP_EPT", value); }
        }

        public decimal RAMP_EPN
        {
            get { return Get<decimal>("RAMP_EPN"); }
            set { Set("RAMP_EPN", value); }
        }

        public decimal RAMP_GNL
        {
            get { return Get<decimal>("RAMP_GNL"); }
            set { Set("RAMP_GNL", value); }
        }

        public string RAMP_GN
        {
            get { return Get<string>("RAMP_GN"); }
            set { Set("RAMP_GN", value); }
        }

        public decimal RAMP_PVGL
        {
            get { return Get<decimal>("RAMP_PVGL"); }
            set { Set("RAMP_PVGL", value); }
        }

        public string RAMP_PVG
        {
            get { return Get<string>("RAMP_PVG"); }
            set { Set("RAMP_PVG", value); }
        }

        public decimal RAMP_PVR
        {
            get { return Get<decimal>("RAMP_PVR"); }
            set { Set("RAMP_PVR", value); }
        }

        public decimal RAMP_MSGL
        {
            get { return Get<decimal>("RAMP_MSGL"); }
            set { Set("RAMP_MSGL", value); }
        }

        public string RAMP_MSG
        {
            get { return Get<string>("RAMP_MSG"); }
            set { Set("RAMP_MSG", value); }
        }
    }

    /// <summary>
    /// The RAMP command (command type 4).
    /// </summary>
    public class CRAMPCmd : CEPACommand
    {
        public CRAMPCmd() : base(Constants.EPayloadType.RAMPCmd, new CRAMP())
        {
        }

        public CRAMPCmd(CRAMPCmd other) : this()
        {
            SetValues(other);
        }

        public CRAMP RAMP
        {
            get { return (CRAMP)Block; }
            set { Block = value; }
        }
    }
}
