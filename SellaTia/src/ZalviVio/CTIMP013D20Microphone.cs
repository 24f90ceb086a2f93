using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013D20Microphone, endpoint type 28.
    /// </summary>
    public class CTIMP013D20Microphone : CEPABlock
    {
        public CTIMP013D20Microphone() : base(28)
        {
        }

        public CTIMP013D20MicrophoneLEVEL TIMP013D20MicrophoneLEVEL { get; set; } = new CTIMP013D20MicrophoneLEVEL();

        public CTIMP013D20MicrophoneINPUT_CHANNEL TIMP013D20MicrophoneINPUT_CHANNEL { get; set; } = new CTIMP013D20MicrophoneINPUT_CHANNEL();

        public CTIMP013D20MicrophoneGATING TIMP013D20MicrophoneGATING { get; set; } = new CTIMP013D20MicrophoneGATING();

        public CTIMP013D20MicrophoneUNIT TIMP013D20MicrophoneUNIT { get; set; } = new CTIMP013D20MicrophoneUNIT();

        public CTIMP013D20MicrophoneTRANSMITTER TIMP013D20MicrophoneTRANSMITTER { get; set; } = new CTIMP013D20MicrophoneTRANSMITTER();

        public CTIMP013D20MicrophoneEXP TIMP013D20MicrophoneEXP { get; set; } = new CTIMP013D20MicrophoneEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneLEVEL : CEPAParameters
    {
        public CTIMP013D20MicrophoneLEVEL() : base(1,
            P(nameof(TIMP013D20MicrophoneLEVEL_LEVEL_GAIN), 1, 8),
            P(nameof(TIMP013D20MicrophoneLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN), 5, 6),
            P(nameof(TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN), 6, 6),
            P(nameof(LEVEL_MODE), 7, 3),
            P(nameof(TIMP013D20MicrophoneLEVEL_LEVEL_LABEL), 8, 129))
        {
        }

        public short TIMP013D20MicrophoneLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013D20MicrophoneLEVEL_LEVEL_MUTE { get; set; }

        public short TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN { get; set; }

        public short TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN { get; set; }

        public byte LEVEL_MODE { get; set; }

        public string TIMP013D20MicrophoneLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block INPUT_CHANNEL (2) of TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneINPUT_CHANNEL : CEPAParameters
    {
        public CTIMP013D20MicrophoneINPUT_CHANNEL() : base(2,
            P(nameof(TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER), 1, 6))
        {
        }

        public byte TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block GATING (4) of TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneGATING : CEPAParameters
    {
        public CTIMP013D20MicrophoneGATING() : base(4,
            P(nameof(TIMP013D20MicrophoneGATING_GATING_GROUP), 1, 5),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_NONE), 2, 5),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_MODE), 3, 5),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_CHAIRMAN), 4, 5),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_PA_ADAPT), 5, 5),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB), 6, 5),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN), 8, 7),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_GATE_RATIO), 9, 7),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_HOLD_TIME), 10, 7),
            P(nameof(TIMP013D20MicrophoneGATING_GATING_DECAY_RATE), 11, 5))
        {
        }

        public byte TIMP013D20MicrophoneGATING_GATING_GROUP { get; set; }

        public byte TIMP013D20MicrophoneGATING_GATING_NONE { get; set; }

        public byte TIMP013D20MicrophoneGATING_GATING_MODE { get; set; }

        public byte TIMP013D20MicrophoneGATING_GATING_CHAIRMAN { get; set; }

        public byte TIMP013D20MicrophoneGATING_GATING_PA_ADAPT { get; set; }

        public byte TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB { get; set; }

        public decimal TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN { get; set; }

        public decimal TIMP013D20MicrophoneGATING_GATING_GATE_RATIO { get; set; }

        public decimal TIMP013D20MicrophoneGATING_GATING_HOLD_TIME { get; set; }

        public byte TIMP013D20MicrophoneGATING_GATING_DECAY_RATE { get; set; }
    }

    /// <summary>
    /// Sub-block UNIT (6) of TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneUNIT : CEPAParameters
    {
        public CTIMP013D20MicrophoneUNIT() : base(6,
            P(nameof(TIMP013D20MicrophoneUNIT_UNIT_SN), 2, 32))
        {
        }

        public string TIMP013D20MicrophoneUNIT_UNIT_SN { get; set; }
    }

    /// <summary>
    /// Sub-block TRANSMITTER (8) of TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneTRANSMITTER : CEPAParameters
    {
        public CTIMP013D20MicrophoneTRANSMITTER() : base(8,
            P(nameof(TRANSMITTER_TYPE), 1, 3),
            P(nameof(TRANSMITTER_CTRL_LOCK_BODYPACK), 2, 3),
            P(nameof(TRANSMITTER_CTRL_LOCK_HANDHELD), 3, 3),
            P(nameof(TRANSMITTER_BUTTON_MODE_BOUNDARY), 4, 3),
            P(nameof(TRANSMITTER_BUTTON_MODE_PODIUM), 5, 3),
            P(nameof(TRANSMITTER_POWER_SWITCH_MODE), 6, 3),
            P(nameof(TRANSMITTER_POWER), 7, 3),
            P(nameof(TRANSMITTER_RF_STANDBY_MODE), 8, 3),
            P(nameof(TRANSMITTER_MUTE_MODE), 9, 3),
            P(nameof(TRANSMITTER_LED_MODE), 10, 3),
            P(nameof(TRANSMITTER_AUTO_SCAN), 11, 3),
            P(nameof(TRANSMITTER_LOW_CUT), 12, 3))
        {
        }

        public byte TRANSMITTER_TYPE { get; set; }

        public byte TRANSMITTER_CTRL_LOCK_BODYPACK { get; set; }

        public byte TRANSMITTER_CTRL_LOCK_HANDHELD { get; set; }

        public byte TRANSMITTER_BUTTON_MODE_BOUNDARY { get; set; }

        public byte TRANSMITTER_BUTTON_MODE_PODIUM { get; set; }

        public byte TRANSMITTER_POWER_SWITCH_MODE { get; set; }

        public byte TRANSMITTER_POWER { get; set; }

        public byte TRANSMITTER_RF_STANDBY_MODE { get; set; }

        public byte TRANSMITTER_MUTE_MODE { get; set; }

        public byte TRANSMITTER_LED_MODE { get; set; }

        public byte TRANSMITTER_AUTO_SCAN { get; set; }

        public byte TRANSMITTER_LOW_CUT { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (9) of TIMP013D20Microphone.
    /// </summary>
    public class CTIMP013D20MicrophoneEXP : CEPAParameters
    {
        public CTIMP013D20MicrophoneEXP() : base(9,
            P(nameof(TIMP013D20MicrophoneEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013D20MicrophoneEXP_EXP_SN { get; set; }
    }
}
