using System;

namespace DaldaVan
{
    /// <summary>
    /// The Dialog 20 microphone endpoint (type 28) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013D20Microphone : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 28; } }

        public CTIMP013D20Microphone()
        {
            Block(new CTIMP013D20MicrophoneLEVEL());
            Block(new CTIMP013D20MicrophoneINPUT_CHANNEL());
            Block(new CTIMP013D20MicrophoneGATING());
            Block(new CTIMP013D20MicrophoneUNIT());
            Block(new CTIMP013D20MicrophoneTRANSMITTER());
            Block(new CTIMP013D20MicrophoneEXP());
        }

        public CTIMP013D20MicrophoneLEVEL TIMP013D20MicrophoneLEVEL
        {
            get { return GetBlock<CTIMP013D20MicrophoneLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20MicrophoneINPUT_CHANNEL TIMP013D20MicrophoneINPUT_CHANNEL
        {
            get { return GetBlock<CTIMP013D20MicrophoneINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20MicrophoneGATING TIMP013D20MicrophoneGATING
        {
            get { return GetBlock<CTIMP013D20MicrophoneGATING>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20MicrophoneUNIT TIMP013D20MicrophoneUNIT
        {
            get { return GetBlock<CTIMP013D20MicrophoneUNIT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20MicrophoneTRANSMITTER TIMP013D20MicrophoneTRANSMITTER
        {
            get { return GetBlock<CTIMP013D20MicrophoneTRANSMITTER>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20MicrophoneEXP TIMP013D20MicrophoneEXP
        {
            get { return GetBlock<CTIMP013D20MicrophoneEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013D20MicrophoneLEVEL()
        {
            Parameter<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<decimal>("LEVEL_MODE", 7, 0, 0m);
            Parameter<string>("TIMP013D20MicrophoneLEVEL_LEVEL_LABEL", 8, 0, "");
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013D20MicrophoneLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013D20MicrophoneLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public decimal LEVEL_MODE
        {
            get { return Get<decimal>("LEVEL_MODE"); }
            set { Set("LEVEL_MODE", value); }
        }

        public string TIMP013D20MicrophoneLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013D20MicrophoneLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013D20MicrophoneLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (2) of CTIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013D20MicrophoneINPUT_CHANNEL()
        {
            Parameter<decimal>("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The GATING block (4) of CTIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013D20MicrophoneGATING()
        {
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_GROUP", 1, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_NONE", 2, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_MODE", 3, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_CHAIRMAN", 4, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_PA_ADAPT", 5, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB", 6, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN", 8, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_GATE_RATIO", 9, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_HOLD_TIME", 10, 0, 0m);
            Parameter<decimal>("TIMP013D20MicrophoneGATING_GATING_DECAY_RATE", 11, 0, 0m);
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_GROUP
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_GROUP"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_GROUP", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_NONE
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_NONE"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_NONE", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_MODE
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_MODE"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_MODE", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_CHAIRMAN
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_CHAIRMAN", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_PA_ADAPT
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_PA_ADAPT"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_PA_ADAPT", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_HOLD_TIME", value); }
        }

        public decimal TIMP013D20MicrophoneGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("TIMP013D20MicrophoneGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP013D20MicrophoneGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// The UNIT block (6) of CTIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013D20MicrophoneUNIT()
        {
            Parameter<string>("TIMP013D20MicrophoneUNIT_UNIT_SN", 2, 0, "");
        }

        public string TIMP013D20MicrophoneUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP013D20MicrophoneUNIT_UNIT_SN"); }
            set { Set("TIMP013D20MicrophoneUNIT_UNIT_SN", value); }
        }
    }

    /// <summary>
    /// The TRANSMITTER block (8) of CTIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneTRANSMITTER : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013D20MicrophoneTRANSMITTER()
        {
            Parameter<decimal>("TRANSMITTER_TYPE", 1, 0, 0m);
            Parameter<decimal>("TRANSMITTER_CTRL_LOCK_BODYPACK", 2, 0, 0m);
            Parameter<decimal>("TRANSMITTER_CTRL_LOCK_HANDHELD", 3, 0, 0m);
            Parameter<decimal>("TRANSMITTER_BUTTON_MODE_PODIUM", 4, 0, 0m);
            Parameter<decimal>("TRANSMITTER_BUTTON_MODE_BOUNDARY", 5, 0, 0m);
            Parameter<decimal>("TRANSMITTER_POWER_SWITCH_MODE", 6, 0, 0m);
            Parameter<decimal>("TRANSMITTER_POWER", 7, 0, 0m);
            Parameter<decimal>("TRANSMITTER_RF_STANDBY_MODE", 8, 0, 0m);
            Parameter<decimal>("TRANSMITTER_MUTE_MODE", 9, 0, 0m);
            Parameter<decimal>("TRANSMITTER_LED_MODE", 10, 0, 0m);
            Parameter<decimal>("TRANSMITTER_AUTO_SCAN", 11, 0, 0m);
            Parameter<decimal>("TRANSMITTER_LOW_CUT", 12, 0, 0m);
        }

        public decimal TRANSMITTER_TYPE
        {
            get { return Get<decimal>("TRANSMITTER_TYPE"); }
            set { Set("TRANSMITTER_TYPE", value); }
        }

        public decimal TRANSMITTER_CTRL_LOCK_BODYPACK
        {
            get { return Get<decimal>("TRANSMITTER_CTRL_LOCK_BODYPACK"); }
            set { Set("TRANSMITTER_CTRL_LOCK_BODYPACK", value); }
        }

        public decimal TRANSMITTER_CTRL_LOCK_HANDHELD
        {
            get { return Get<decimal>("TRANSMITTER_CTRL_LOCK_HANDHELD"); }
            set { Set("TRANSMITTER_CTRL_LOCK_HANDHELD", value); }
        }

        public decimal TRANSMITTER_BUTTON_MODE_PODIUM
        {
            get { return Get<decimal>("TRANSMITTER_BUTTON_MODE_PODIUM"); }
            set { Set("TRANSMITTER_BUTTON_MODE_PODIUM", value); }
        }

        public decimal TRANSMITTER_BUTTON_MODE_BOUNDARY
        {
            get { return Get<decimal>("TRANSMITTER_BUTTON_MODE_BOUNDARY"); }
            set { Set("TRANSMITTER_BUTTON_MODE_BOUNDARY", value); }
        }

        public decimal TRANSMITTER_POWER_SWITCH_MODE
        {
            get { return Get<decimal>("TRANSMITTER_POWER_SWITCH_MODE"); }
            set { Set("TRANSMITTER_POWER_SWITCH_MODE", value); }
        }

        public decimal TRANSMITTER_POWER
        {
            get { return Get<decimal>("TRANSMITTER_POWER"); }
            set { Set("TRANSMITTER_POWER", value); }
        }

        public decimal TRANSMITTER_RF_STANDBY_MODE
        {
            get { return Get<decimal>("TRANSMITTER_RF_STANDBY_MODE"); }
            set { Set("TRANSMITTER_RF_STANDBY_MODE", value); }
        }

        public decimal TRANSMITTER_MUTE_MODE
        {
            get { return Get<decimal>("TRANSMITTER_MUTE_MODE"); }
            set { Set("TRANSMITTER_MUTE_MODE", value); }
        }

        public decimal TRANSMITTER_LED_MODE
        {
            get { return Get<decimal>("TRANSMITTER_LED_MODE"); }
            set { Set("TRANSMITTER_LED_MODE", value); }
        }

        public decimal TRANSMITTER_AUTO_SCAN
        {
            get { return Get<decimal>("TRANSMITTER_AUTO_SCAN"); }
            set { Set("TRANSMITTER_AUTO_SCAN", value); }
        }

        public decimal TRANSMITTER_LOW_CUT
        {
            get { return Get<decimal>("TRANSMITTER_LOW_CUT"); }
            set { Set("TRANSMITTER_LOW_CUT", value); }
        }
    }

    /// <summary>
    /// The EXP block (9) of CTIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP013D20MicrophoneEXP()
        {
            Parameter<string>("TIMP013D20MicrophoneEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013D20MicrophoneEXP_EXP_SN
        {
            get { return Get<string>("TIMP013D20MicrophoneEXP_EXP_SN"); }
            set { Set("TIMP013D20MicrophoneEXP_EXP_SN", value); }
        }
    }
}
