using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001Bluetooth_Exp_Rx (endpoint type 42): its ID, label and blocks.
    /// Its config lines read "42,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001Bluetooth_Exp_Rx
    {
        public const ushort EndPointType = 42;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001Bluetooth_Exp_RxLEVEL HUD001Bluetooth_Exp_RxLEVEL { get; set; } = new CHUD001Bluetooth_Exp_RxLEVEL();
        public CHUD001Bluetooth_Exp_RxINPUT_CHANNEL HUD001Bluetooth_Exp_RxINPUT_CHANNEL { get; set; } = new CHUD001Bluetooth_Exp_RxINPUT_CHANNEL();
        public CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL { get; set; } = new CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL();
        public CHUD001Bluetooth_Exp_RxEXP HUD001Bluetooth_Exp_RxEXP { get; set; } = new CHUD001Bluetooth_Exp_RxEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001Bluetooth_Exp_RxLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_Exp_RxINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_Exp_RxEXP.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }

        /// <summary>
        /// The connection and link kinds the converter keys this endpoint's links by.
        /// </summary>
        public static class Constants
        {
            public enum GlinkTypes : ushort
            {
                Audio = 1
            }
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxLEVEL : CEPABlock
    {
        public CHUD001Bluetooth_Exp_RxLEVEL()
            : base(1,
                new CEPAParameter("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CHUD001Bluetooth_Exp_RxLEVEL(CHUD001Bluetooth_Exp_RxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block INPUT_CHANNEL (number 2) of the version 7 endpoint HUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxINPUT_CHANNEL : CEPABlock
    {
        public CHUD001Bluetooth_Exp_RxINPUT_CHANNEL()
            : base(2,
                new CEPAParameter("HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001Bluetooth_Exp_RxINPUT_CHANNEL(CHUD001Bluetooth_Exp_RxINPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block OUTPUT_CHANNEL (number 3) of the version 7 endpoint HUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL : CEPABlock
    {
        public CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL()
            : base(3,
                new CEPAParameter("HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL(CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 4) of the version 7 endpoint HUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxEXP : CEPABlock
    {
        public CHUD001Bluetooth_Exp_RxEXP()
            : base(4,
                new CEPAParameter("HUD001Bluetooth_Exp_RxEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CHUD001Bluetooth_Exp_RxEXP(CHUD001Bluetooth_Exp_RxEXP other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001Bluetooth_Exp_RxEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
