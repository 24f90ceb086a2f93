using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the AUTH command, its values in the order the unit sends them.
    /// </summary>
    public class CAUTH : CParameterBlock
    {
        public CAUTH() : base(0)
        {
            Parameter("AUTH_PVL", 0, 4, 0m);
            Parameter("AUTH_PV", 1, 0, String.Empty);
            Parameter("AUTH_MSGL", 2, 4, 0m);
            Parameter("AUTH_MSG", 3, 0, String.Empty);
        }

        public CAUTH(CAUTH other) : this()
        {
            SetValues(other);
        }

        public decimal AUTH_PVL
        {
            get { return Get<decimal>("AUTH_PVL"); }
            set { Set("AUTH_PVL", value); }
        }

        public string AUTH_PV
        {
            get { return Get<string>("AUTH_PV"); }
            set { Set("AUTH_PV", value); }
        }

        public decimal AUTH_MSGL
        {
            get { return Get<decimal>("AUTH_MSGL"); }
            set { Set("AUTH_MSGL", value); }
        }

        public string AUTH_MSG
        {
            get { return Get<string>("AUTH_MSG"); }
            set { Set("AUTH_MSG", value); }
        }
    }

    /// <summary>
    /// The AUTH command (command type 43).
    /// </summary>
    public class CAUTHCmd : CEPACommand
    {
        public CAUTHCmd() : base(Constants.EPayloadType.AUTHCmd, new CAUTH())
        {
        }

        public CAUTHCmd(CAUTHCmd other) : this()
        {
            SetValues(other);
        }

        public CAUTH AUTH
        {
            get { return (CAUTH)Block; }
            set { Block = value; }
        }
    }
}
