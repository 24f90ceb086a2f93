using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013USB_Exp_Tx (endpoint type 30): its ID, label and blocks.
    /// Its config lines read "30,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013USB_Exp_Tx
    {
        public const ushort EndPointType = 30;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL TIMP013USB_Exp_TxOUTPUT_CHANNEL { get; set; } = new CTIMP013USB_Exp_TxOUTPUT_CHANNEL();
        public CTIMP013USB_Exp_TxEXP TIMP013USB_Exp_TxEXP { get; set; } = new CTIMP013USB_Exp_TxEXP();
        public CTIMP013USB_Exp_TxLEVEL TIMP013USB_Exp_TxLEVEL { get; set; } = new CTIMP013USB_Exp_TxLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013USB_Exp_TxOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013USB_Exp_TxEXP.GetEPAConfigString(configBeginning, ref configString);
            TIMP013USB_Exp_TxLEVEL.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block OUTPUT_CHANNEL (number 3) of the version 7 endpoint TIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxOUTPUT_CHANNEL : CEPABlock
    {
        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL()
            : base(3,
                new CEPAParameter("TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL(CTIMP013USB_Exp_TxOUTPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 4) of the version 7 endpoint TIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxEXP : CEPABlock
    {
        public CTIMP013USB_Exp_TxEXP()
            : base(4,
                new CEPAParameter("TIMP013USB_Exp_TxEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013USB_Exp_TxEXP(CTIMP013USB_Exp_TxEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013USB_Exp_TxEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block LEVEL (number 30) of the version 7 endpoint TIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxLEVEL : CEPABlock
    {
        public CTIMP013USB_Exp_TxLEVEL()
            : base(30,
                new CEPAParameter("TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL", 7, 129, typeof(string)))
        {
        }

        public CTIMP013USB_Exp_TxLEVEL(CTIMP013USB_Exp_TxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }
}
