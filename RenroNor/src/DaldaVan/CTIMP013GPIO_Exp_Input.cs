using System;

namespace DaldaVan
{
    /// <summary>
    /// The GPIO expander input endpoint (type 31) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013GPIO_Exp_Input : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 31; } }

        public CTIMP013GPIO_Exp_Input()
        {
            Block(new CTIMP013GPIO_Exp_InputLEVEL());
            Block(new CTIMP013GPIO_Exp_InputPIN());
            Block(new CTIMP013GPIO_Exp_InputEXP());
        }

        public CTIMP013GPIO_Exp_InputLEVEL TIMP013GPIO_Exp_InputLEVEL
        {
            get { return GetBlock<CTIMP013GPIO_Exp_InputLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_Exp_InputPIN TIMP013GPIO_Exp_InputPIN
        {
            get { return GetBlock<CTIMP013GPIO_Exp_InputPIN>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_Exp_InputEXP TIMP013GPIO_Exp_InputEXP
        {
            get { return GetBlock<CTIMP013GPIO_Exp_InputEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013GPIO_Exp_InputLEVEL()
        {
            Parameter<string>("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL", 1, 0, "");
        }

        public string TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The PIN block (2) of CTIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputPIN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013GPIO_Exp_InputPIN()
        {
            Parameter<decimal>("TIMP013GPIO_Exp_InputPIN_PIN_STATE", 1, 0, 0m);
        }

        public decimal TIMP013GPIO_Exp_InputPIN_PIN_STATE
        {
            get { return Get<decimal>("TIMP013GPIO_Exp_InputPIN_PIN_STATE"); }
            set { Set("TIMP013GPIO_Exp_InputPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// The EXP block (3) of CTIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013GPIO_Exp_InputEXP()
        {
            Parameter<string>("TIMP013GPIO_Exp_InputEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013GPIO_Exp_InputEXP_EXP_SN
        {
            get { return Get<string>("TIMP013GPIO_Exp_InputEXP_EXP_SN"); }
            set { Set("TIMP013GPIO_Exp_InputEXP_EXP_SN", value); }
        }
    }
}
