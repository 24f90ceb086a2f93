using System;

namespace ZenteZo
{
    /// <summary>
    /// Block EXP of the TIMP018GPIO_Exp_Output endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018GPIO_Exp_OutputEXP : CParameterBlock
    {
        public CTIMP018GPIO_Exp_OutputEXP() : base(3)
        {
            Parameter("TIMP018GPIO_Exp_OutputEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP018GPIO_Exp_OutputEXP(CTIMP018GPIO_Exp_OutputEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP018GPIO_Exp_OutputEXP_EXP_SN
        {
            get { return Get<string>("TIMP018GPIO_Exp_OutputEXP_EXP_SN"); }
            set { Set("TIMP018GPIO_Exp_OutputEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP018GPIO_Exp_Output endpoint (endpoint type 32) and its blocks.
    /// </summary>
    public class CTIMP018GPIO_Exp_Output : CEndPoint
    {
        public CTIMP018GPIO_Exp_Output() : base(32)
        {
            TIMP018GPIO_Exp_OutputLEVEL = Block(new CTIMP018GPIO_Exp_OutputLEVEL());
            TIMP018GPIO_Exp_OutputPIN = Block(new CTIMP018GPIO_Exp_OutputPIN());
            TIMP018GPIO_Exp_OutputEXP = Block(new CTIMP018GPIO_Exp_OutputEXP());
        }

        public CTIMP018GPIO_Exp_Output(CTIMP018GPIO_Exp_Output other) : this()
        {
            SetValues(other);
        }

        public CTIMP018GPIO_Exp_OutputLEVEL TIMP018GPIO_Exp_OutputLEVEL { get; private set; }

        public CTIMP018GPIO_Exp_OutputPIN TIMP018GPIO_Exp_OutputPIN { get; private set; }

        public CTIMP018GPIO_Exp_OutputEXP TIMP018GPIO_Exp_OutputEXP { get; private set; }
    }
}
