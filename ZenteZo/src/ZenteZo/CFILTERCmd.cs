using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the FILTER command, its values in the order the unit sends them.
    /// </summary>
    public class CFILTER : CParameterBlock
    {
        public CFILTER() : base(0)
        {
            Parameter("FILTER_EPT", 0, 4, 0m);
            Parameter("FILTER_EPN", 1, 4, 0m);
            Parameter("FILTER_GNL", 2, 4, 0m);
            Parameter("FILTER_GN", 3, 0, String.Empty);
            Parameter("FILTER_FN", 4, 2, 0m);
            Parameter("FILTER_FEL", 5, 4, 0m);
            Parameter("FILTER_FE", 6, 0, String.Empty);
            Parameter("FILTER_FTL", 7, 4, 0m);
            Parameter("FILTER_FT", 8, 0, String.Empty);
            Parameter("FILTER_FCYL", 9, 4, 0m);
            Parameter("FILTER_FCY", 10, 0, String.Empty);
            Parameter("FILTER_GAINL", 11, 4, 0m);
            Parameter("FILTER_GAIN", 12, 0, String.Empty);
            Parameter("FILTER_SLOPEL", 13, 4, 0m);
            Parameter("FILTER_SLOPE", 14, 0, String.Empty);
            Parameter("FILTER_SFTL", 15, 4, 0m);
            Parameter("FILTER_SFT", 16, 0, String.Empty);
            Parameter("FILTER_BWL", 17, 4, 0m);
            Parameter("FILTER_BW", 18, 0, String.Empty);
            Parameter("FILTER_MSGL", 19, 4, 0m);
            Parameter("FILTER_MSG", 20, 0, String.Empty);
        }

        public CFILTER(CFILTER other) : this()
        {
            SetValues(other);
        }

        public decimal FILTER_EPT
        {
            get { return Get<decimal>("FILTER_EPT"); }
            set { Set("FILTER_EPT", value); }
        }

        public decimal FILTER_EPN
        {
            get { return Get<decimal>("FILTER_EPN"); }
            set { Set("FILTER_EPN", value); }
        }

        public decimal FILTER_GNL
        {
            get { return Get<decimal>("FILTER_GNL"); }
            set { Set("FILTER_GNL", value); }
        }

        public string FILTER_GN
        {
            get { return Get<string>("FILTER_GN"); }
            set { Set("FILTER_GN", value); }
        }

        public decimal FILTER_FN
        {
            get { return Get<decimal>("FILTER_FN"); }
            set { Set("FILTER_FN", value); }
        }

        public decimal FILTER_FEL
        {
            get { return Get<decimal>("FILTER_FEL"); }
            set { Set("FILTER_FEL", value); }
        }

        public string FILTER_FE
        {
            get { return Get<string>("FILTER_FE"); }
            set { Set("FILTER_FE", value); }
        }

        public decimal FILTER_FTL
        {
            get { return Get<decimal>("FILTER_FTL"); }
            set { Set("FILTER_FTL", value); }
        }

        public string FILTER_FT
        {
            get { return Get<string>("FILTER_FT"); }
            set { Set("FILTER_FT", value); }
        }

        public decimal FILTER_FCYL
        {
            get { return Get<decimal>("FILTER_FCYL"); }
            set { Set("FILTER_FCYL", value); }
        }

        public string FILTER_FCY
        {
            get { return Get<string>("FILTER_FCY"); }
            set { Set("FILTER_FCY", value); }
        }

        public decimal FILTER_GAINL
        {
            get { return Get<decimal>("FILTER_GAINL"); }
            set { Set("FILTER_GAINL", value); }
        }

        public string FILTER_GAIN
        {
            get { return Get<string>("FILTER_GAIN"); }
            set { Set("FILTER_GAIN", value); }
        }

        public decimal FILTER_SLOPEL
        {
            get { return Get<decimal>("FILTER_SLOPEL"); }
            set { Set("FILTER_SLOPEL", value); }
        }

        public string FILTER_SLOPE
        {
            get { return Get<string>("FILTER_SLOPE"); }
            set { Set("FILTER_SLOPE", value); }
        }

        public decimal FILTER_SFTL
        {
            get { return Get<decimal>("FILTER_SFTL"); }
            set { Set("FILTER_SFTL", value); }
        }

        public string FILTER_SFT
        {
            get { return Get<string>("FILTER_SFT"); }
            set { Set("FILTER_SFT", value); }
        }

        public decimal FILTER_BWL
        {
            get { return Get<decimal>("FILTER_BWL"); }
            set { Set("FILTER_BWL", value); }
        }

        public string FILTER_BW
        {
            get { return Get<string>("FILTER_BW"); }
            set { Set("FILTER_BW", value); }
        }

        public decimal FILTER_MSGL
        {
            get { return Get<decimal>("FILTER_MSGL"); }
            set { Set("FILTER_MSGL", value); }
        }

        public string FILTER_MSG
        {
            get { return Get<string>("FILTER_MSG"); }
            set { Set("FILTER_MSG", value); }
        }
    }

    /// <summary>
    /// The FILTER command (command type 5).
    /// </summary>
    public class CFILTERCmd : CEPACommand
    {
        public CFILTERCmd() : base(Constants.EPayloadType.FILTERCmd, new CFILTER())
        {
        }

        public CFILTERCmd(CFILTERCmd other) : this()
        {
            SetValues(other);
        }

        public CFILTER FILTER
        {
            get { return (CFILTER)Block; }
            set { Block = value; }
        }
    }
}
