using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the MTX command, its values in the order the unit sends them.
    /// </summary>
    public class CrosspointEntry : CParameterBlock
    {
        public CrosspointEntry() : base(0)
        {
            Parameter("MTX_EPTI", 0, 2, 0m);
            Parameter("MTX_EPNI", 1, 4, 0m);
            Parameter("MTX_IGL", 2, 4, 0m);
            Parameter("MTX_IG", 3, 0, String.Empty);
            Parameter("MTX_EPTO", 4, 2, 0m);
            Parameter("MTX_EPNO", 5, 4, 0m);
            Parameter("MTX_OGL", 6, 4, 0m);
            Parameter("MTX_OG", 7, 0, String.Empty);
            Parameter("MTX_CPEL", 8, 4, 0m);
            Parameter("MTX_CPE", 9, 0, String.Empty);
            Parameter("MTX_CPATL", 10, 4, 0m);
            Parameter("MTX_CPAT", 11, 0, String.Empty);
            Parameter("MTX_CPAVL", 12, 4, 0m);
            Parameter("MTX_CPAV", 13, 0, String.Empty);
            Parameter("MTX_MSGL", 14, 4, 0m);
            Parameter("MTX_MSG", 15, 0, String.Empty);
        }

        public CrosspointEntry(CrosspointEntry other) : this()
        {
            SetValues(other);
        }

        public decimal MTX_EPTI
        {
            get { return Get<decimal>("MTX_EPTI"); }
            set { Set("MTX_EPTI", value); }
        }

        public decimal MTX_EPNI
        {
            get { return Get<decimal>("MTX_EPNI"); }
            set { Set("MTX_EPNI", value); }
        }

        public decimal MTX_IGL
        {
            get { return Get<decimal>("MTX_IGL"); }
            set { Set("MTX_IGL", value); }
        }

        public string MTX_IG
        {
            get { return Get<string>("MTX_IG"); }
            set { Set("MTX_IG", value); }
        }

        public decimal MTX_EPTO
        {
            get { return Get<decimal>("MTX_EPTO"); }
            set { Set("MTX_EPTO", value); }
        }

        public decimal MTX_EPNO
        {
            get { return Get<decimal>("MTX_EPNO"); }
            set { Set("MTX_EPNO", value); }
        }

        public decimal MTX_OGL
        {
            get { return Get<decimal>("MTX_OGL"); }
            set { Set("MTX_OGL", value); }
        }

        public string MTX_OG
        {
            get { return Get<string>("MTX_OG"); }
            set { Set("MTX_OG", value); }
        }

        public decimal MTX_CPEL
        {
            get { return Get<decimal>("MTX_CPEL"); }
            set { Set("MTX_CPEL", value); }
        }

        public string MTX_CPE
        {
            get { return Get<string>("MTX_CPE"); }
            set { Set("MTX_CPE", value); }
        }

        public decimal MTX_CPATL
        {
            get { return Get<decimal>("MTX_CPATL"); }
            set { Set("MTX_CPATL", value); }
        }

        public string MTX_CPAT
        {
            get { return Get<string>("MTX_CPAT"); }
            set { Set("MTX_CPAT", value); }
        }

        public decimal MTX_CPAVL
        {
            get { return Get<decimal>("MTX_CPAVL"); }
            set { Set("MTX_CPAVL", value); }
        }

        public string MTX_CPAV
        {
            get { return Get<string>("MTX_CPAV"); }
            set { Set("MTX_CPAV", value); }
        }

        public decimal MTX_MSGL
        {
            get { return Get<decimal>("MTX_MSGL"); }
            set { Set("MTX_MSGL", value); }
        }

        public string MTX_MSG
        {
            get { return Get<string>("MTX_MSG"); }
            set { Set("MTX_MSG", value); }
        }
    }

    /// <summary>
    /// The MTX command (command type 6).
    /// </summary>
    public class CMTXCmd : CEPACommand
    {
        public CMTXCmd() : base(Constants.EPayloadType.MTXCmd, new CrosspointEntry())
        {
        }

        public CMTXCmd(CMTXCmd other) : this()
        {
            SetValues(other);
        }

        public CrosspointEntry MTX
        {
            get { return (CrosspointEntry)Block; }
            set { Block = value; }
        }
    }
}
