using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001Bluetooth_Exp (endpoint type 44): its ID, label and blocks.
    /// Its config lines read "44,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001Bluetooth_Exp
    {
        public const ushort EndPointType = 44;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001Bluetooth_ExpLEVEL HUD001Bluetooth_ExpLEVEL { get; set; } = new CHUD001Bluetooth_ExpLEVEL();
        public CHUD001Bluetooth_ExpEXP HUD001Bluetooth_ExpEXP { get; set; } = new CHUD001Bluetooth_ExpEXP();
        public CHUD001Bluetooth_ExpUNIT HUD001Bluetooth_ExpUNIT { get; set; } = new CHUD001Bluetooth_ExpUNIT();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001Bluetooth_ExpLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_ExpEXP.GetEPAConfigString(configBeginning, ref configString);
            HUD001Bluetooth_ExpUNIT.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001Bluetooth_Exp.
    /// </summary>
    public class CHUD001Bluetooth_ExpLEVEL : CEPABlock
    {
        public CHUD001Bluetooth_ExpLEVEL()
            : base(1,
                new CEPAParameter("HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CHUD001Bluetooth_ExpLEVEL(CHUD001Bluetooth_ExpLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 2) of the version 7 endpoint HUD001Bluetooth_Exp.
    /// </summary>
    public class CHUD001Bluetooth_ExpEXP : CEPABlock
    {
        public CHUD001Bluetooth_ExpEXP()
            : base(2,
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_SN", 1, 129, typeof(string)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS", 2, 129, typeof(string)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME", 3, 129, typeof(string)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME", 4, 129, typeof(string)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001Bluetooth_ExpEXP_EXP_DISABLE", 9, 10, typeof(decimal)))
        {
        }

        public CHUD001Bluetooth_ExpEXP(CHUD001Bluetooth_ExpEXP other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001Bluetooth_ExpEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_DISABLE
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// Block UNIT (number 3) of the version 7 endpoint HUD001Bluetooth_Exp.
    /// </summary>
    public class CHUD001Bluetooth_ExpUNIT : CEPABlock
    {
        public CHUD001Bluetooth_ExpUNIT()
            : base(3,
                new CEPAParameter("HUD001Bluetooth_ExpUNIT_UNIT_SN", 2, 129, typeof(string)))
        {
        }

        public CHUD001Bluetooth_ExpUNIT(CHUD001Bluetooth_ExpUNIT other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001Bluetooth_ExpUNIT_UNIT_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
