using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001Bluetooth_Exp_Tx (endpoint type 43): its ID, label and blocks.
    /// Its config lines read "43,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001Bluetooth_Exp_Tx
    {
        public const ushort EndPointType = 43;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001Bluetooth_Exp_TxLEVEL HUD001Bluetooth_Exp_TxLEVEL { get; set; } = new CHUD001Bluetooth_Exp_TxLEVEL();
        public CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL { get; set; } = new CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL();
        public CHUD001Bluetooth_Exp_TxEXP HUD001Bluetooth_Exp_TxEXP { get; set; } = new CHUD001Bluetooth_Exp_TxEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001Bluetooth_Exp_TxLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_Exp_TxEXP.GetEPAConfigString(configBeginning, ref configString);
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

            public enum PhysicalConnectionTypes : ushort
            {
                GpioOut = 2
            }
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001Bluetooth_Exp_Tx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_TxLEVEL : CEPABlock
    {
        public CHUD001Bluetooth_Exp_TxLEVEL()
            : base(1,
                new CEPAParameter("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CHUD001Bluetooth_Exp_TxLEVEL(CHUD001Bluetooth_Exp_TxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block OUTPUT_CHANNEL (number 2) of the version 7 endpoint HUD001Bluetooth_Exp_Tx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL : CEPABlock
    {
        public CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL()
            : base(2,
                new CEPAParameter("HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL(CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 3) of the version 7 endpoint HUD001Bluetooth_Exp_Tx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_TxEXP : CEPABlock
    {
        public CHUD001Bluetooth_Exp_TxEXP()
            : base(3,
                new CEPAParameter("HUD001Bluetooth_Exp_TxEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CHUD001Bluetooth_Exp_TxEXP(CHUD001Bluetooth_Exp_TxEXP other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001Bluetooth_Exp_TxEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
