namespace BraveRex
{
    /// <summary>
    /// The type codes of the version 2 converter: a RoomR object's kind is 1000 plus its object
    /// number, a device model's 60000 plus its device number.
    /// </summary>
    public static class Constants
    {
        public enum EDataType : ushort
        {
            en_Unknown = 0,

            // The objects whose values the converter translates.
            Input = 1002,
            Microphone = 1004,
            Output = 1005,
            TelcoReceive = 1006,
            TelcoTransmit = 1007,
            VoipTransmit = 1008,
            UsbTransmit = 1009,
            ProcBlock = 1012,
            Fader = 1013,
            UsbReceive = 1015,
            VoipReceive = 1016,
            SpeakerOutput = 1027,
            DanteInput = 1073,
            TimpDeviceProps = 1104,
            StandardMicrophone = 1124,

            // The device models.
            Timp128T = 60003,
            Timp128 = 60005,
            Timp128D = 60006,
            Timp128TD = 60007,
            Timp128V = 60008,
            Timp128VD = 60009,
            Timp120 = 60010,
            Timp48T = 60011,
            Timp128SR = 60012,
            Timp128SRD = 60013,
            Timp48V = 60014,
            Timp012 = 60015,
        }

        /// <summary>
        /// The blocks of an endpoint, as an EPA version 2 command numbers them.
        /// </summary>
        public enum EC_EPAEndPointBlock : ushort
        {
            EC_EPABlock_Level = 1,
            EC_EPABlock_Reference,
            EC_EPABlock_MeterReal,
            EC_EPABlock_MeterRealUpstream,
            EC_EPABlock_MeterImag,
            EC_EPABlock_MeterImagUpstream,
            EC_EPABlock_MeterLeak,
            EC_EPABlock_Peak,
            EC_EPABlock_Pos0,
            EC_EPABlock_Pos1,
            EC_EPABlock_Pos2,
            EC_EPABlock_Pos3,
            EC_EPABlock_Pos4,
            EC_EPABlock_Pos5,
            EC_EPABlock_Pos6,
            EC_EPABlock_Pos7,
            EC_EPABlock_Pos8,
            EC_EPABlock_Pos9,
            EC_EPABlock_PosInvert,
            EC_EPABlock_NegInvert,
        }
    }
}
