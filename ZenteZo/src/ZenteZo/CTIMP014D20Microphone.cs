using System;

namespace ZenteZo
{
    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP014D20Microphone endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20MicrophoneINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP014D20MicrophoneINPUT_CHANNEL() : base(2)
        {
            Parameter("TIMP014D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP014D20MicrophoneINPUT_CHANNEL(CTIMP014D20MicrophoneINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP014D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP014D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the TIMP014D20Microphone endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20MicrophoneOUTPUT_CHANNEL : CParameterBlock
    {
        public CTIMP014D20MicrophoneOUTPUT_CHANNEL() : base(3)
        {
            Parameter("TIMP014D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP014D20MicrophoneOUTPUT_CHANNEL(CTIMP014D20MicrophoneOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP014D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP014D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the TIMP014D20Microphone endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20MicrophoneNOTIFICATION : CParameterBlock
    {
        public CTIMP014D20MicrophoneNOTIFICATION() : base(7)
        {
            Parameter("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW", 1, 129, String.Empty);
            Parameter("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW", 2, 129, String.Empty);
            Parameter("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF", 3, 129, String.Empty);
        }

        public CTIMP014D20MicrophoneNOTIFICATION(CTIMP014D20MicrophoneNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW
        {
            get { return Get<string>("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW"); }
            set { Set("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW", value); }
        }

        public string TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW
        {
            get { return Get<string>("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW"); }
            set { Set("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW", value); }
        }

        public string TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF
        {
            get { return Get<string>("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF"); }
            set { Set("TIMP014D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP014D20Microphone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20MicrophoneEXP : CParameterBlock
    {
        public CTIMP014D20MicrophoneEXP() : base(9)
        {
            Parameter("TIMP014D20MicrophoneEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP014D20MicrophoneEXP(CTIMP014D20MicrophoneEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20MicrophoneEXP_EXP_SN
        {
            get { return Get<string>("TIMP014D20MicrophoneEXP_EXP_SN"); }
            set { Set("TIMP014D20MicrophoneEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP014D20Microphone endpoint (endpoint type 28) and its blocks.
    /// </summary>
    public class CTIMP014D20Microphone : CEndPoint
    {
        public CTIMP014D20Microphone() : base(28)
        {
            TIMP014D20MicrophoneLEVEL = Block(new CTIMP014D20MicrophoneLEVEL());
            TIMP014D20MicrophoneINPUT_CHANNEL = Block(new CTIMP014D20MicrophoneINPUT_CHANNEL());
            TIMP014D20MicrophoneOUTPUT_CHANNEL = Block(new CTIMP014D20MicrophoneOUTPUT_CHANNEL());
            TIMP014D20MicrophoneGATING = Block(new CTIMP014D20MicrophoneGATING());
            TIMP014D20MicrophoneVERSION = Block(new CTIMP014D20MicrophoneVERSION());
            TIMP014D20MicrophoneUNIT = Block(new CTIMP014D20MicrophoneUNIT());
            TIMP014D20MicrophoneNOTIFICATION = Block(new CTIMP014D20MicrophoneNOTIFICATION());
            TIMP014D20MicrophoneTRANSMITTER = Block(new CTIMP014D20MicrophoneTRANSMITTER());
            TIMP014D20MicrophoneEXP = Block(new CTIMP014D20MicrophoneEXP());
        }

        public CTIMP014D20Microphone(CTIMP014D20Microphone other) : this()
        {
            SetValues(other);
        }

        public CTIMP014D20MicrophoneLEVEL TIMP014D20MicrophoneLEVEL { get; private set; }

        public CTIMP014D20MicrophoneINPUT_CHANNEL TIMP014D20MicrophoneINPUT_CHANNEL { get; private set; }

        public CTIMP014D20MicrophoneOUTPUT_CHANNEL TIMP014D20MicrophoneOUTPUT_CHANNEL { get; private set; }

        public CTIMP014D20MicrophoneGATING TIMP014D20MicrophoneGATING { get; private set; }

        public CTIMP014D20MicrophoneVERSION TIMP014D20MicrophoneVERSION { get; private set; }

        public CTIMP014D20MicrophoneUNIT TIMP014D20MicrophoneUNIT { get; private set; }

        public CTIMP014D20MicrophoneNOTIFICATION TIMP014D20MicrophoneNOTIFICATION { get; private set; }

        public CTIMP014D20MicrophoneTRANSMITTER TIMP014D20MicrophoneTRANSMITTER { get; private set; }

        public CTIMP014D20MicrophoneEXP TIMP014D20MicrophoneEXP { get; private set; }
    }
}
