using System;

namespace ZenteZo
{
    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP017D20Microphone endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017D20MicrophoneINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP017D20MicrophoneINPUT_CHANNEL() : base(2)
        {
            Parameter("TIMP017D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP017D20MicrophoneINPUT_CHANNEL(CTIMP017D20MicrophoneINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP017D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP017D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the TIMP017D20Microphone endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017D20MicrophoneOUTPUT_CHANNEL : CParameterBlock
    {
        public CTIMP017D20MicrophoneOUTPUT_CHANNEL() : base(3)
        {
            Parameter("TIMP017D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP017D20MicrophoneOUTPUT_CHANNEL(CTIMP017D20MicrophoneOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP017D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP017D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block GATING of the TIMP017D20Microphone endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017D20MicrophoneGATING : CParameterBlock
    {
        public CTIMP017D20MicrophoneGATING() : base(4)
        {
            Parameter("TIMP017D20MicrophoneGATING_GATING_GROUP", 1, 8, (byte)0);
            Parameter("TIMP017D20MicrophoneGATING_GATING_NONE", 2, 8, (byte)0);
            Parameter("TIMP017D20MicrophoneGATING_GATING_MODE", 3, 8, (byte)0);
            Parameter("TIMP017D20MicrophoneGATING_GATING_CHAIRMAN", 4, 8, (byte)0);
            Parameter("TIMP017D20MicrophoneGATING_GATING_PA_ADAPT", 5, 8, (byte)0);
            Parameter("TIMP017D20MicrophoneGATING_GATING_ADAPT_AMB", 6, 8, (byte)0);
            Parameter("TIMP017D20MicrophoneGATING_GATING_AMB_LEVEL", 7, 8, 0m);
            Parameter("TIMP017D20MicrophoneGATING_GATING_OFF_ATTEN", 8, 8, 0m);
            Parameter("TIMP017D20MicrophoneGATING_GATING_GATE_RATIO", 9, 8, 0m);
            Parameter("TIMP017D20MicrophoneGATING_GATING_HOLD_TIME", 10, 8, 0m);
            Parameter("TIMP017D20MicrophoneGATING_GATING_DECAY_RATE", 11, 8, (byte)0);
        }

        public CTIMP017D20MicrophoneGATING(CTIMP017D20MicrophoneGATING other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017D20MicrophoneGATING_GATING_GROUP
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_GROUP"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_GROUP", value); }
        }

        public byte TIMP017D20MicrophoneGATING_GATING_NONE
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_NONE"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_NONE", value); }
        }

        public byte TIMP017D20MicrophoneGATING_GATING_MODE
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_MODE"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_MODE", value); }
        }

        public byte TIMP017D20MicrophoneGATING_GATING_CHAIRMAN
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_CHAIRMAN", value); }
        }

        public byte TIMP017D20MicrophoneGATING_GATING_PA_ADAPT
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_PA_ADAPT"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_PA_ADAPT", value); }
        }

        public byte TIMP017D20MicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP017D20MicrophoneGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("TIMP017D20MicrophoneGATING_GATING_AMB_LEVEL"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal TIMP017D20MicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP017D20MicrophoneGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP017D20MicrophoneGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP017D20MicrophoneGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP017D20MicrophoneGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP017D20MicrophoneGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_HOLD_TIME", value); }
        }

        public byte TIMP017D20MicrophoneGATING_GATING_DECAY_RATE
        {
            get { return Get<byte>("TIMP017D20MicrophoneGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP017D20MicrophoneGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the TIMP017D20Microphone endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017D20MicrophoneNOTIFICATION : CParameterBlock
    {
        public CTIMP017D20MicrophoneNOTIFICATION() : base(7)
        {
            Parameter("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW", 1, 129, String.Empty);
            Parameter("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW", 2, 129, String.Empty);
            Parameter("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF", 3, 129, String.Empty);
        }

        public CTIMP017D20MicrophoneNOTIFICATION(CTIMP017D20MicrophoneNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public string TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW
        {
            get { return Get<string>("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW"); }
            set { Set("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_BATT_LOW", value); }
        }

        public string TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW
        {
            get { return Get<string>("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW"); }
            set { Set("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_SIGNAL_LOW", value); }
        }

        public string TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF
        {
            get { return Get<string>("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF"); }
            set { Set("TIMP017D20MicrophoneNOTIFICATION_NOTIFICATION_TX_OFF", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP017D20Microphone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017D20MicrophoneEXP : CParameterBlock
    {
        public CTIMP017D20MicrophoneEXP() : base(9)
        {
            Parameter("TIMP017D20MicrophoneEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP017D20MicrophoneEXP(CTIMP017D20MicrophoneEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP017D20MicrophoneEXP_EXP_SN
        {
            get { return Get<string>("TIMP017D20MicrophoneEXP_EXP_SN"); }
            set { Set("TIMP017D20MicrophoneEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP017D20Microphone endpoint (endpoint type 28) and its blocks.
    /// </summary>
    public class CTIMP017D20Microphone : CEndPoint
    {
        public CTIMP017D20Microphone() : base(28)
        {
            TIMP017D20MicrophoneLEVEL = Block(new CTIMP017D20MicrophoneLEVEL());
            TIMP017D20MicrophoneINPUT_CHANNEL = Block(new CTIMP017D20MicrophoneINPUT_CHANNEL());
            TIMP017D20MicrophoneOUTPUT_CHANNEL = Block(new CTIMP017D20MicrophoneOUTPUT_CHANNEL());
            TIMP017D20MicrophoneGATING = Block(new CTIMP017D20MicrophoneGATING());
            TIMP017D20MicrophoneVERSION = Block(new CTIMP017D20MicrophoneVERSION());
            TIMP017D20MicrophoneUNIT = Block(new CTIMP017D20MicrophoneUNIT());
            TIMP017D20MicrophoneNOTIFICATION = Block(new CTIMP017D20MicrophoneNOTIFICATION());
            TIMP017D20MicrophoneTRANSMITTER = Block(new CTIMP017D20MicrophoneTRANSMITTER());
            TIMP017D20MicrophoneEXP = Block(new CTIMP017D20MicrophoneEXP());
        }

        public CTIMP017D20Microphone(CTIMP017D20Microphone other) : this()
        {
            SetValues(other);
        }

        public CTIMP017D20MicrophoneLEVEL TIMP017D20MicrophoneLEVEL { get; private set; }

        public CTIMP017D20MicrophoneINPUT_CHANNEL TIMP017D20MicrophoneINPUT_CHANNEL { get; private set; }

        public CTIMP017D20MicrophoneOUTPUT_CHANNEL TIMP017D20MicrophoneOUTPUT_CHANNEL { get; private set; }

        public CTIMP017D20MicrophoneGATING TIMP017D20MicrophoneGATING { get; private set; }

        public CTIMP017D20MicrophoneVERSION TIMP017D20MicrophoneVERSION { get; private set; }

        public CTIMP017D20MicrophoneUNIT TIMP017D20MicrophoneUNIT { get; private set; }

        public CTIMP017D20MicrophoneNOTIFICATION TIMP017D20MicrophoneNOTIFICATION { get; private set; }

        public CTIMP017D20MicrophoneTRANSMITTER TIMP017D20MicrophoneTRANSMITTER { get; private set; }

        public CTIMP017D20MicrophoneEXP TIMP017D20MicrophoneEXP { get; private set; }
    }
}
