using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018D20Microphone endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20MicrophoneLEVEL : CParameterBlock
    {
        public CTIMP018D20MicrophoneLEVEL() : base(1)
        {
            Parameter("TIMP018D20MicrophoneLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP018D20MicrophoneLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP018D20MicrophoneLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP018D20MicrophoneLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
            Parameter("TIMP018D20MicrophoneLEVEL_LEVEL_MODE", 7, 8, (byte)0);
            Parameter("TIMP018D20MicrophoneLEVEL_LEVEL_LABEL", 8, 129, String.Empty);
        }

        public CTIMP018D20MicrophoneLEVEL(CTIMP018D20MicrophoneLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018D20MicrophoneLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP018D20MicrophoneLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP018D20MicrophoneLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP018D20MicrophoneLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP018D20MicrophoneLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018D20MicrophoneLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018D20MicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018D20MicrophoneLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018D20MicrophoneLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018D20MicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018D20MicrophoneLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018D20MicrophoneLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public byte TIMP018D20MicrophoneLEVEL_LEVEL_MODE
        {
            get { return Get<byte>("TIMP018D20MicrophoneLEVEL_LEVEL_MODE"); }
            set { Set("TIMP018D20MicrophoneLEVEL_LEVEL_MODE", value); }
        }

        public string TIMP018D20MicrophoneLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP018D20MicrophoneLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP018D20MicrophoneLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP018D20Microphone endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20MicrophoneINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP018D20MicrophoneINPUT_CHANNEL() : base(2)
        {
            Parameter("TIMP018D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP018D20MicrophoneINPUT_CHANNEL(CTIMP018D20MicrophoneINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP018D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP018D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the TIMP018D20Microphone endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20MicrophoneOUTPUT_CHANNEL : CParameterBlock
    {
        public CTIMP018D20MicrophoneOUTPUT_CHANNEL() : base(3)
        {
            Parameter("TIMP018D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP018D20MicrophoneOUTPUT_CHANNEL(CTIMP018D20MicrophoneOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP018D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP018D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the TIMP018D20Microphone endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20MicrophoneNOTIFICATION : CParameterBlock
    {
        public CTIMP018D20MicrophoneNOTIFICATION() : base(7)
        {
            Parameter("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW", 1, 129, String.Empty);
            Parameter("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW", 2, 129, String.Empty);
            Parameter("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF", 3, 129, String.Empty);
        }

        public CTIMP018D20MicrophoneNOTIFICATION(CTIMP018D20MicrophoneNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public string TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW
        {
            get { return Get<string>("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW"); }
            set { Set("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW", value); }
        }

        public string TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW
        {
            get { return Get<string>("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW"); }
            set { Set("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW", value); }
        }

        public string TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF
        {
            get { return Get<string>("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF"); }
            set { Set("TIMP018D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP018D20Microphone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20MicrophoneEXP : CParameterBlock
    {
        public CTIMP018D20MicrophoneEXP() : base(9)
        {
            Parameter("TIMP018D20MicrophoneEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP018D20MicrophoneEXP(CTIMP018D20MicrophoneEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP018D20MicrophoneEXP_EXP_SN
        {
            get { return Get<string>("TIMP018D20MicrophoneEXP_EXP_SN"); }
            set { Set("TIMP018D20MicrophoneEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP018D20Microphone endpoint (endpoint type 28) and its blocks.
    /// </summary>
    public class CTIMP018D20Microphone : CEndPoint
    {
        public CTIMP018D20Microphone() : base(28)
        {
            TIMP018D20MicrophoneLEVEL = Block(new CTIMP018D20MicrophoneLEVEL());
            TIMP018D20MicrophoneINPUT_CHANNEL = Block(new CTIMP018D20MicrophoneINPUT_CHANNEL());
            TIMP018D20MicrophoneOUTPUT_CHANNEL = Block(new CTIMP018D20MicrophoneOUTPUT_CHANNEL());
            TIMP018D20MicrophoneGATING = Block(new CTIMP018D20MicrophoneGATING());
            TIMP018D20MicrophoneVERSION = Block(new CTIMP018D20MicrophoneVERSION());
            TIMP018D20MicrophoneUNIT = Block(new CTIMP018D20MicrophoneUNIT());
            TIMP018D20MicrophoneNOTIFICATION = Block(new CTIMP018D20MicrophoneNOTIFICATION());
            TIMP018D20MicrophoneTRANSMITTER = Block(new CTIMP018D20MicrophoneTRANSMITTER());
            TIMP018D20MicrophoneEXP = Block(new CTIMP018D20MicrophoneEXP());
        }

        public CTIMP018D20Microphone(CTIMP018D20Microphone other) : this()
        {
            SetValues(other);
        }

        public CTIMP018D20MicrophoneLEVEL TIMP018D20MicrophoneLEVEL { get; private set; }

        public CTIMP018D20MicrophoneINPUT_CHANNEL TIMP018D20MicrophoneINPUT_CHANNEL { get; private set; }

        public CTIMP018D20MicrophoneOUTPUT_CHANNEL TIMP018D20MicrophoneOUTPUT_CHANNEL { get; private set; }

        public CTIMP018D20MicrophoneGATING TIMP018D20MicrophoneGATING { get; private set; }

        public CTIMP018D20MicrophoneVERSION TIMP018D20MicrophoneVERSION { get; private set; }

        public CTIMP018D20MicrophoneUNIT TIMP018D20MicrophoneUNIT { get; private set; }

        public CTIMP018D20MicrophoneNOTIFICATION TIMP018D20MicrophoneNOTIFICATION { get; private set; }

        public CTIMP018D20MicrophoneTRANSMITTER TIMP018D20MicrophoneTRANSMITTER { get; private set; }

        public CTIMP018D20MicrophoneEXP TIMP018D20MicrophoneEXP { get; private set; }
    }
}
