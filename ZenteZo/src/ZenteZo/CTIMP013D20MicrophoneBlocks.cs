using System;

namespace ZenteZo
{
    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP013D20Microphone endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20MicrophoneINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP013D20MicrophoneINPUT_CHANNEL() : base(2)
        {
            Parameter("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP013D20MicrophoneINPUT_CHANNEL(CTIMP013D20MicrophoneINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP013D20Microphone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20MicrophoneEXP : CParameterBlock
    {
        public CTIMP013D20MicrophoneEXP() : base(9)
        {
            Parameter("TIMP013D20MicrophoneEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP013D20MicrophoneEXP(CTIMP013D20MicrophoneEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP013D20MicrophoneEXP_EXP_SN
        {
            get { return Get<string>("TIMP013D20MicrophoneEXP_EXP_SN"); }
            set { Set("TIMP013D20MicrophoneEXP_EXP_SN", value); }
        }
    }
}
