using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013D20Microphone (endpoint type 28): its ID, label and blocks.
    /// Its config lines read "28,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013D20Microphone
    {
        public const ushort EndPointType = 28;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013D20MicrophoneLEVEL TIMP013D20MicrophoneLEVEL { get; set; } = new CTIMP013D20MicrophoneLEVEL();
        public CTIMP013D20MicrophoneINPUT_CHANNEL TIMP013D20MicrophoneINPUT_CHANNEL { get; set; } = new CTIMP013D20MicrophoneINPUT_CHANNEL();
        public CTIMP013D20MicrophoneGATING TIMP013D20MicrophoneGATING { get; set; } = new CTIMP013D20MicrophoneGATING();
        public CTIMP013D20MicrophoneUNIT TIMP013D20MicrophoneUNIT { get; set; } = new CTIMP013D20MicrophoneUNIT();
        public CTIMP013D20MicrophoneTRANSMITTER TIMP013D20MicrophoneTRANSMITTER { get; set; } = new CTIMP013D20MicrophoneTRANSMITTER();
        public CTIMP013D20MicrophoneEXP TIMP013D20MicrophoneEXP { get; set; } = new CTIMP013D20MicrophoneEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013D20MicrophoneLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20MicrophoneINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20MicrophoneGATING.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20MicrophoneUNIT.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20MicrophoneTRANSMITTER.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20MicrophoneEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneLEVEL : CEPABlock
    {
        public CTIMP013D20MicrophoneLEVEL()
            : base(1,
                new CEPAParameter("TIMP013D20MicrophoneLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MODE", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneLEVEL_LEVEL_LABEL", 8, 129, typeof(string)))
        {
        }

        public CTIMP013D20MicrophoneLEVEL(CTIMP013D20MicrophoneLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal LEVEL_MODE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013D20MicrophoneLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block INPUT_CHANNEL (number 2) of the version 7 endpoint TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneINPUT_CHANNEL : CEPABlock
    {
        public CTIMP013D20MicrophoneINPUT_CHANNEL()
            : base(2,
                new CEPAParameter("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20MicrophoneINPUT_CHANNEL(CTIMP013D20MicrophoneINPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GATING (number 4) of the version 7 endpoint TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneGATING : CEPABlock
    {
        public CTIMP013D20MicrophoneGATING()
            : base(4,
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_GROUP", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_NONE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_CHAIRMAN", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_PA_ADAPT", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_GATE_RATIO", 9, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_HOLD_TIME", 10, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20MicrophoneGATING_GATING_DECAY_RATE", 11, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20MicrophoneGATING(CTIMP013D20MicrophoneGATING other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_GROUP
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_NONE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_CHAIRMAN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_PA_ADAPT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_GATE_RATIO
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_HOLD_TIME
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_DECAY_RATE
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

    }

    /// <summary>
    /// Block UNIT (number 6) of the version 7 endpoint TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneUNIT : CEPABlock
    {
        public CTIMP013D20MicrophoneUNIT()
            : base(6,
                new CEPAParameter("TIMP013D20MicrophoneUNIT_UNIT_SN", 2, 129, typeof(string)))
        {
        }

        public CTIMP013D20MicrophoneUNIT(CTIMP013D20MicrophoneUNIT other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013D20MicrophoneUNIT_UNIT_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block TRANSMITTER (number 8) of the version 7 endpoint TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneTRANSMITTER : CEPABlock
    {
        public CTIMP013D20MicrophoneTRANSMITTER()
            : base(8,
                new CEPAParameter("TRANSMITTER_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_CTRL_LOCK_BODYPACK", 2, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_CTRL_LOCK_HANDHELD", 3, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_BUTTON_MODE_PODIUM", 4, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_BUTTON_MODE_BOUNDARY", 5, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_POWER_SWITCH_MODE", 6, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_POWER", 7, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_RF_STANDBY_MODE", 8, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_MUTE_MODE", 9, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_LED_MODE", 10, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_AUTO_SCAN", 11, 10, typeof(decimal)),
                new CEPAParameter("TRANSMITTER_LOW_CUT", 12, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20MicrophoneTRANSMITTER(CTIMP013D20MicrophoneTRANSMITTER other)
            : this()
        {
            SetValues(other);
        }

        public decimal TRANSMITTER_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TRANSMITTER_CTRL_LOCK_BODYPACK
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TRANSMITTER_CTRL_LOCK_HANDHELD
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TRANSMITTER_BUTTON_MODE_PODIUM
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TRANSMITTER_BUTTON_MODE_BOUNDARY
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TRANSMITTER_POWER_SWITCH_MODE
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TRANSMITTER_POWER
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TRANSMITTER_RF_STANDBY_MODE
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TRANSMITTER_MUTE_MODE
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal TRANSMITTER_LED_MODE
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal TRANSMITTER_AUTO_SCAN
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

        public decimal TRANSMITTER_LOW_CUT
        {
            get { return GetValue<decimal>(11); }
            set { SetValue(11, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 9) of the version 7 endpoint TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneEXP : CEPABlock
    {
        public CTIMP013D20MicrophoneEXP()
            : base(9,
                new CEPAParameter("TIMP013D20MicrophoneEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013D20MicrophoneEXP(CTIMP013D20MicrophoneEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013D20MicrophoneEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
