using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the CLOCK command, its values in the order the unit sends them.
    /// </summary>
    public class CCLOCK : CParameterBlock
    {
        public CCLOCK() : base(0)
        {
            Parameter("CLOCK_YRL", 0, 4, 0m);
            Parameter("CLOCK_YR", 1, 0, String.Empty);
            Parameter("CLOCK_MONL", 2, 4, 0m);
            Parameter("CLOCK_MON", 3, 0, String.Empty);
            Parameter("CLOCK_DAYL", 4, 4, 0m);
            Parameter("CLOCK_DAY", 5, 0, String.Empty);
            Parameter("CLOCK_HRL", 6, 4, 0m);
            Parameter("CLOCK_HR", 7, 0, String.Empty);
            Parameter("CLOCK_MNL", 8, 4, 0m);
            Parameter("CLOCK_MN", 9, 0, String.Empty);
            Parameter("CLOCK_SECL", 10, 4, 0m);
            Parameter("CLOCK_SEC", 11, 0, String.Empty);
            Parameter("CLOCK_MSGL", 12, 4, 0m);
            Parameter("CLOCK_MSG", 13, 0, String.Empty);
        }

        public CCLOCK(CCLOCK other) : this()
        {
            SetValues(other);
        }

        public decimal CLOCK_YRL
        {
            get { return Get<decimal>("CLOCK_YRL"); }
            set { Set("CLOCK_YRL", value); }
        }

        public string CLOCK_YR
        {
            get { return Get<string>("CLOCK_YR"); }
            set { Set("CLOCK_YR", value); }
        }

        public decimal CLOCK_MONL
        {
            get { return Get<decimal>("CLOCK_MONL"); }
            set { Set("CLOCK_MONL", value); }
        }

        public string CLOCK_MON
        {
            get { return Get<string>("CLOCK_MON"); }
            set { Set("CLOCK_MON", value); }
        }

        public decimal CLOCK_DAYL
        {
            get { return Get<decimal>("CLOCK_DAYL"); }
            set { Set("CLOCK_DAYL", value); }
        }

        public string CLOCK_DAY
        {
            get { return Get<string>("CLOCK_DAY"); }
            set { Set("CLOCK_DAY", value); }
        }

        public decimal CLOCK_HRL
        {
            get { return Get<decimal>("CLOCK_HRL"); }
            set { Set("CLOCK_HRL", value); }
        }

        public string CLOCK_HR
        {
            get { return Get<string>("CLOCK_HR"); }
            set { Set("CLOCK_HR", value); }
        }

        public decimal CLOCK_MNL
        {
            get { return Get<decimal>("CLOCK_MNL"); }
            set { Set("CLOCK_MNL", value); }
        }

        public string CLOCK_MN
        {
            get { return Get<string>("CLOCK_MN"); }
            set { Set("CLOCK_MN", value); }
        }

        public decimal CLOCK_SECL
        {
            get { return Get<decimal>("CLOCK_SECL"); }
            set { Set("CLOCK_SECL", value); }
        }

        public string CLOCK_SEC
        {
            get { return Get<string>("CLOCK_SEC"); }
            set { Set("CLOCK_SEC", value); }
        }

        public decimal CLOCK_MSGL
        {
            get { return Get<decimal>("CLOCK_MSGL"); }
            set { Set("CLOCK_MSGL", value); }
        }

        public string CLOCK_MSG
        {
            get { return Get<string>("CLOCK_MSG"); }
            set { Set("CLOCK_MSG", value); }
        }
    }

    /// <summary>
    /// The CLOCK command (command type 61).
    /// </summary>
    public class CCLOCKCmd : CEPACommand
    {
        public CCLOCKCmd() : base(Constants.EPayloadType.CLOCKCmd, new CCLOCK())
        {
        }

        public CCLOCKCmd(CCLOCKCmd other) : this()
        {
            SetValues(other);
        }

        public CCLOCK CLOCK
        {
            get { return (CCLOCK)Block; }
            set { Block = value; }
        }
    }
}
