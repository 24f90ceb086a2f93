using System;

namespace DaldaVan
{
    /// <summary>
    /// The GPIO expander output endpoint (type 32) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013GPIO_Exp_Output : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 32; } }

        public CTIMP013GPIO_Exp_Output()
        {
            Block(new CTIMP013GPIO_Exp_OutputLEVEL());
            Block(new CTIMP013GPIO_Exp_OutputPIN());
            Block(new CTIMP013GPIO_Exp_OutputEXP());
        }

        public CTIMP013GPIO_Exp_OutputLEVEL TIMP013GPIO_Exp_OutputLEVEL
        {
            get { return GetBlock<CTIMP013GPIO_Exp_OutputLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_Exp_OutputPIN TIMP013GPIO_Exp_OutputPIN
        {
            get { return GetBlock<CTIMP013GPIO_Exp_OutputPIN>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_Exp_OutputEXP TIMP013GPIO_Exp_OutputEXP
        {
            get { return GetBlock<CTIMP013GPIO_Exp_OutputEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013GPIO_Exp_OutputLEVEL()
        {
            Parameter<string>("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL", 1, 0, "");
        }

        public string TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The PIN block (2) of CTIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputPIN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013GPIO_Exp_OutputPIN()
        {
            Parameter<decimal>("TIMP013GPIO_Exp_OutputPIN_PIN_STATE", 1, 0, 0m);
        }

        public decimal TIMP013GPIO_Exp_OutputPIN_PIN_STATE
        {
            get { return Get<decimal>("TIMP013GPIO_Exp_OutputPIN_PIN_STATE"); }
            set { Set("TIMP013GPIO_Exp_OutputPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// The EXP block (3) of CTIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013GPIO_Exp_OutputEXP()
        {
            Parameter<string>("TIMP013GPIO_Exp_OutputEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013GPIO_Exp_OutputEXP_EXP_SN
        {
            get { return Get<string>("TIMP013GPIO_Exp_OutputEXP_EXP_SN"); }
            set { Set("TIMP013GPIO_Exp_OutputEXP_EXP_SN", value); }
        }
    }
}
