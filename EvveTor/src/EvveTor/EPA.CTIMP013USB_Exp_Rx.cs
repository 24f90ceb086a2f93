using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013USB_Exp_Rx (endpoint type 29): its ID, label and blocks.
    /// Its config lines read "29,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013USB_Exp_Rx
    {
        public const ushort EndPointType = 29;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013USB_Exp_RxINPUT_CHANNEL TIMP013USB_Exp_RxINPUT_CHANNEL { get; set; } = new CTIMP013USB_Exp_RxINPUT_CHANNEL();
        public CTIMP013USB_Exp_RxEXP TIMP013USB_Exp_RxEXP { get; set; } = new CTIMP013USB_Exp_RxEXP();
        public CTIMP013USB_Exp_RxLEVEL TIMP013USB_Exp_RxLEVEL { get; set; } = new CTIMP013USB_Exp_RxLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013USB_Exp_RxINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013USB_Exp_RxEXP.GetEPAConfigString(configBeginning, ref configString);
            TIMP013USB_Exp_RxLEVEL.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block INPUT_CHANNEL (number 2) of the version 7 endpoint TIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxINPUT_CHANNEL : CEPABlock
    {
        public CTIMP013USB_Exp_RxINPUT_CHANNEL()
            : base(2,
                new CEPAParameter("TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013USB_Exp_RxINPUT_CHANNEL(CTIMP013USB_Exp_RxINPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 4) of the version 7 endpoint TIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxEXP : CEPABlock
    {
        public CTIMP013USB_Exp_RxEXP()
            : base(4,
                new CEPAParameter("TIMP013USB_Exp_RxEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013USB_Exp_RxEXP(CTIMP013USB_Exp_RxEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013USB_Exp_RxEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block LEVEL (number 29) of the version 7 endpoint TIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxLEVEL : CEPABlock
    {
        public CTIMP013USB_Exp_RxLEVEL()
            : base(29,
                new CEPAParameter("TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL", 7, 129, typeof(string)))
        {
        }

        public CTIMP013USB_Exp_RxLEVEL(CTIMP013USB_Exp_RxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }
}
