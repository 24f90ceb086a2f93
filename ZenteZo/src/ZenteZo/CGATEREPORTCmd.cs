using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GATEREPORT command, its values in the order the unit sends them.
    /// </summary>
    public class CGATEREPORT : CParameterBlock
    {
        public CGATEREPORT() : base(0)
        {
            Parameter("GATEREPORT_BXNL", 0, 4, 0m);
            Parameter("GATEREPORT_BXN", 1, 0, String.Empty);
            Parameter("GATEREPORT_TOV", 2, 4, 0m);
            Parameter("GATEREPORT_RN", 3, 4, 0m);
            Parameter("GATEREPORT_PVL", 4, 4, 0m);
            Parameter("GATEREPORT_PV", 5, 0, String.Empty);
            Parameter("GATEREPORT_MSGL", 6, 4, 0m);
            Parameter("GATEREPORT_MSG", 7, 0, String.Empty);
        }

        public CGATEREPORT(CGATEREPORT other) : this()
        {
            SetValues(other);
        }

        public decimal GATEREPORT_BXNL
        {
            get { return Get<decimal>("GATEREPORT_BXNL"); }
            set { Set("GATEREPORT_BXNL", value); }
        }

        public string GATEREPORT_BXN
        {
            get { return Get<string>("GATEREPORT_BXN"); }
            set { Set("GATEREPORT_BXN", value); }
        }

        public decimal GATEREPORT_TOV
        {
            get { return Get<decimal>("GATEREPORT_TOV"); }
            set { Set("GATEREPORT_TOV", value); }
        }

        public decimal GATEREPORT_RN
        {
            get { return Get<decimal>("GATEREPORT_RN"); }
            set { Set("GATEREPORT_RN", value); }
        }

        public decimal GATEREPORT_PVL
        {
            get { return Get<decimal>("GATEREPORT_PVL"); }
            set { Set("GATEREPORT_PVL", value); }
        }

        public string GATEREPORT_PV
        {
            get { return Get<string>("GATEREPORT_PV"); }
            set { Set("GATEREPORT_PV", value); }
        }

        public decimal GATEREPORT_MSGL
        {
            get { return Get<decimal>("GATEREPORT_MSGL"); }
            set { Set("GATEREPORT_MSGL", value); }
        }

        public string GATEREPORT_MSG
        {
            get { return Get<string>("GATEREPORT_MSG"); }
            set { Set("GATEREPORT_MSG", value); }
        }
    }

    /// <summary>
    /// The GATEREPORT command (command type 38).
    /// </summary>
    public class CGATEREPORTCmd : CEPACommand
    {
        public CGATEREPORTCmd() : base(Constants.EPayloadType.GATEREPORTCmd, new CGATEREPORT())
        {
        }

        public CGATEREPORTCmd(CGATEREPORTCmd other) : this()
        {
            SetValues(other);
        }

        public CGATEREPORT GATEREPORT
        {
            get { return (CGATEREPORT)Block; }
            set { Block = value; }
        }
    }
}
