using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013GPIO_Exp_Input (endpoint type 31): its ID, label and blocks.
    /// Its config lines read "31,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013GPIO_Exp_Input
    {
        public const ushort EndPointType = 31;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013GPIO_Exp_InputLEVEL TIMP013GPIO_Exp_InputLEVEL { get; set; } = new CTIMP013GPIO_Exp_InputLEVEL();
        public CTIMP013GPIO_Exp_InputPIN TIMP013GPIO_Exp_InputPIN { get; set; } = new CTIMP013GPIO_Exp_InputPIN();
        public CTIMP013GPIO_Exp_InputEXP TIMP013GPIO_Exp_InputEXP { get; set; } = new CTIMP013GPIO_Exp_InputEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013GPIO_Exp_InputLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_Exp_InputPIN.GetEPAConfigString(configBeginning, ref configString);
            TIMP013GPIO_Exp_InputEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputLEVEL : CEPABlock
    {
        public CTIMP013GPIO_Exp_InputLEVEL()
            : base(1,
                new CEPAParameter("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL", 1, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_Exp_InputLEVEL(CTIMP013GPIO_Exp_InputLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block PIN (number 2) of the version 7 endpoint TIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputPIN : CEPABlock
    {
        public CTIMP013GPIO_Exp_InputPIN()
            : base(2,
                new CEPAParameter("TIMP013GPIO_Exp_InputPIN_PIN_STATE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013GPIO_Exp_InputPIN(CTIMP013GPIO_Exp_InputPIN other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013GPIO_Exp_InputPIN_PIN_STATE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 3) of the version 7 endpoint TIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputEXP : CEPABlock
    {
        public CTIMP013GPIO_Exp_InputEXP()
            : base(3,
                new CEPAParameter("TIMP013GPIO_Exp_InputEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013GPIO_Exp_InputEXP(CTIMP013GPIO_Exp_InputEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_InputEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
