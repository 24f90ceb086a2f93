using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013GPIO_Exp_Output (endpoint type 32): its ID, label and blocks.
    /// Its config lines read "32,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013GPIO_Exp_Output
    {
        public const ushort EndPointType = 32;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013GPIO_Exp_OutputLEVEL TIMP013GPIO_Exp_OutputLEVEL { get; set; } = new CTIMP013GPIO_Exp_OutputLEVEL();
        public CTIMP013GPIO_Exp_OutputPIN TIMP013GPIO_Exp_OutputPIN { get; set; } = new CTIMP013GPIO_Exp_OutputPIN();
        public CTIMP013GPIO_Exp_OutputEXP TIMP013GPIO_Exp_OutputEXP { get; set; } = new CTIMP013GPIO_Exp_OutputEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013GPIO_Exp_OutputLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_Exp_OutputPIN.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_Exp_OutputEXP.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputLEVEL : CEPABlock
    {
        public CTIMP013GPIO_Exp_OutputLEVEL()
            : base(1,
                new CEPAParameter("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL", 1, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_Exp_OutputLEVEL(CTIMP013GPIO_Exp_OutputLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block PIN (number 2) of the version 7 endpoint TIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputPIN : CEPABlock
    {
        public CTIMP013GPIO_Exp_OutputPIN()
            : base(2,
                new CEPAParameter("TIMP013GPIO_Exp_OutputPIN_PIN_STATE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013GPIO_Exp_OutputPIN(CTIMP013GPIO_Exp_OutputPIN other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013GPIO_Exp_OutputPIN_PIN_STATE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 3) of the version 7 endpoint TIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputEXP : CEPABlock
    {
        public CTIMP013GPIO_Exp_OutputEXP()
            : base(3,
                new CEPAParameter("TIMP013GPIO_Exp_OutputEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_Exp_OutputEXP(CTIMP013GPIO_Exp_OutputEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_OutputEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
