using System;

namespace RmrProtocol_V7
{
    public partial class Constants
    {
        /// <summary>
        /// Models are numbered 1 to 22 with no gaps. Zero has no name, so default(EDevices) matches
        /// no model. Each model also appears in EDataType at this value plus 144.
        /// </summary>
        public enum EDevices : int
        {
            GreenRiver = 1,   
            Sundance = 2,
            Timp128T = 3,
            RoomModelBase = 4,
            Timp128 = 5,
            Timp128D = 6,
            Timp128TD = 7,
            Timp128V = 8,
            Timp128VD = 9,
            Timp120 = 10,
            Timp48T = 11,
            Timp128SR = 12,
            Timp128SRD = 13,
            Timp48V = 14,
            Timp012 = 15,
            Timp128V2 = 16,
            Timp128VD2 = 17,
            Timp128TV = 18,
            Timp128TVD = 19,
            Timp48TV = 20,
            Huddle = 21,
            Timp48TVD = 22,
        }

        /// <summary>
        /// Values run from 0 to 166 with no gaps. The low values name scalar and blob types, then
        /// come the object types, then the device models. The object entries cannot be turned into
        /// EObjects values by a fixed offset, so match them by name.
        /// </summary>
        public enum EDataType : int
        {
            UTF8_String = 0,
            UInt_8 = 1,
            Int_16 = 2,
            Int_32 = 3,
            Decimal = 4,
            Int_64 = 5,
            UInt_16 = 6,
            UInt_32 = 7,
            UInt_64 = 8,
            BinaryBlob = 9,
            Boolean = 10,
            /// <summary>
            /// This block lines up with EObjects at plus 10 only up to VoipReceive (26 against 16).
            /// From SignalGenerator onward the gaps in EObjects change the difference, for example
            /// 27 against 20 and 166 against 150 is not reached.
            /// </summary>
            Channel = 11,
            Input = 12,
            AutomaticGainControl = 13,
            Microphone = 14,
            Output = 15,
            TelcoReceive = 16,
            TelcoTransmit = 17,
            VoipTransmit = 18,
            UsbTransmit = 19,
            Filter = 20,
            Compressor = 21,
            ProcBlock = 22,
            Fader = 23,
            EthernetValues = 24,
            UsbReceive = 25,
            VoipReceive = 26,
            SignalGenerator = 27,
            AdaptiveVolume = 28,
            FeedbackElimination = 29,
            NoiseGate = 30,
            SoundMask = 31,
            Delay = 32,
            GraphicEqualizer = 33,
            SpeakerOutput = 34,
            Limiter = 35,
            BeamFormingMicrophone = 36,
            Version = 37,
            TimedEvent = 38,
            GRDevice = 39,
            GlobalSystem = 40,
            SNMPSettings = 41,
            Gate = 42,
            NoiseCancellation = 43,
            GLink = 44,
            GatingGroupProps = 45,
            VirtualReference = 46,
            GPIOProps = 47,
            Crosspoint = 48,
            BasicMicrophone = 49,
            Command = 50,
            VTable = 51,
            VTableDevice = 52,
            PhoneBookEntry = 53,
            PhoneBook = 54,
            LocationID = 55,
            IDNode = 56,
            Connection = 57,
            TimedEvents = 58,
            Meter = 59,
            PhysicalRoom = 60,
            Subroom = 61,
            PhysicalComponent = 62,
            Divider = 63,
            ComponentGroup = 64,
            LogicalComponent = 65,
            RoomChannel = 66,
            DeviceResource = 67,
            AudioConfiguration = 68,
            Config = 69,
            Preset = 70,
            IDList = 71,
            /// <summary>
            /// Numbering stays contiguous here. Every later EDataType value depends on this
            /// position, so inserting an entry shifts all of them.
            /// </summary>
            DanteInput= 72,
            Kernel = 73,
            ConnectorsInUse = 74,
            DevicePoolResource = 75,
            ChannelConnector = 76,
            PLinkDeviceAllocation = 77,
            GPIOPin = 78,
            KernelRoomChannel = 79,
            StackSettings = 80,
            GatingGroup = 81,
            OutputRef = 82,
            EventAction = 83,
            Macro = 84,
            CommandString = 85,
            Controller = 86,
            ControllerAllocationObj = 87,
            DeviceCardPair = 88,
            OutputGR = 89,
            ConvergeMatrixEvent = 90,
            ConvMatrixEvtCommand = 91,
            SerialPort = 92,
            DanteCardInfo = 93,
            RedundantDevInfo = 94,
            DanteOutput = 95,
            SMTP = 96,
            EQBand = 97,
            SundanceKernel = 98,
            AudioPresence = 99,
            ExpDanteInput = 100,
            ExpDanteOutput = 101,
            DevCard = 102,
            TimpDeviceProps = 103,
            PartitionState = 104,
            RoomState = 105,
            RoomStateTable = 106,
            VoipPhone = 107,
            VoipConnection = 108,
            VoipBase = 109,
            SystemPoolResource = 110,
            TelcoConfig = 111,
            BeamForm2DeviceProps = 112,
            UserDefinedProjectProperty = 113,
            ProjectNote = 114,
            FVAnnotation = 115,
            FVPosition = 116,
            FVData = 117,
            FVLock = 118,
            GatePresence = 119,
            StandardMicrophone = 120,
            OutputRefCustomProps = 121,
            IDPair = 122,
            OutputRefCustomTracker = 123,
            OutputRefProps = 124,
            OutputRefCpt = 125,
            VTablePlink = 126,
            BFZone = 127,
            NoiseCancellation2 = 128,
            FeedbackNotch = 129,
            Dialog20DeviceProps = 130,
            CP2USBExpanderDeviceProps = 131,
            CP2GPIOExpanderDeviceProps = 132,
            DialogMicrophone = 133,
            VoipSkypeBase = 134,
            VoipSkypePhone = 135,
            Dialog20Transmitter = 136,
            Dialog20RunProps = 137,
            UsbReceiveExp = 138,
            UsbTransmitExp = 139,
            DeviceNetworkInfo = 140,
            VoipVlan = 141,
            HuddleDeviceProps = 142,
            AuxReceive = 143,
            AuxTransmit = 144,
            /// <summary>
            /// The model entries from here to the end equal the EDevices value plus 144. For
            /// example, GreenRiver is 1 + 144 = 145 and Timp48TVD is 22 + 144 = 166. Changing one
            /// list without the other breaks that offset.
            /// </summary>
            GreenRiver = 145,
            Sundance = 146,
            Timp128T = 147,
            RoomModelBase = 148,
            Timp128 = 149,
            Timp128D = 150,
            Timp128TD = 151,
            Timp128V = 152,
            Timp128VD = 153,
            Timp120 = 154,
            Timp48T = 155,
            Timp128SR = 156,
            Timp128SRD = 157,
            Timp48V = 158,
            Timp012 = 159,
            Timp128V2 = 160,
            Timp128VD2 = 161,
            Timp128TV = 162,
            Timp128TVD = 163,
            Timp48TV = 164,
            Huddle = 165,
            Timp48TVD = 166
        }

        /// <summary>
        /// Numbering starts at 1 and skips 17-19, 37-39, 47-51, 105-106, 110 and 141-142. Those
        /// numbers have no name, so a cast from a received int can produce an unnamed value; check
        /// it with Enum.IsDefined. There are no scalar types or device models here.
        /// </summary>
        public enum EObjects : int
        {
            Channel = 1,
            Input = 2,
            AutomaticGainControl = 3,
            Microphone = 4,
            Output = 5,
            TelcoReceive = 6,
            TelcoTransmit = 7,
            VoipTransmit = 8,
            UsbTransmit = 9,
            Filter = 10,
            Compressor = 11,
            ProcBlock = 12,
            Fader = 13,
            EthernetValues = 14,
            UsbReceive = 15,
            VoipReceive = 16,
            /// <summary>
            /// The first gap is just before this entry. From here on, the difference from the
            /// EDataType value of the same name is no longer 10.
            /// </summary>
            SignalGenerator = 20,
            AdaptiveVolume = 21,
            FeedbackElimination = 22,
            NoiseGate = 23,
            SoundMask = 24,
            Delay = 25,
            GraphicEqualizer = 26,
            SpeakerOutput = 27,
            Limiter = 28,
            BeamFormingMicrophone =29,
            Version = 30,
            TimedEvent = 31,
            GRDevice = 32,
            GlobalSystem = 33,
            SNMPSettings = 34,
            Gate = 35,
            NoiseCancellation = 36,
            GLink = 40,
            GatingGroupProps = 41,
            VirtualReference = 42,
            GPIOProps = 43,
            Crosspoint = 44,
            BasicMicrophone = 45,
            Command = 46,
            VTable = 52,
            VTableDevice = 53,
            PhoneBookEntry = 54,
            PhoneBook = 55,
            LocationID = 56,
            IDNode = 57,
            Connection = 58,
            TimedEvents = 59,
            Meter = 60,
            PhysicalRoom = 61,
            Subroom = 62,
            PhysicalComponent = 63,
            Divider = 64,
            ComponentGroup = 65,
            LogicalComponent = 66,
            RoomChannel = 67,
            DeviceResource = 68,
            AudioConfiguration = 69,
            Config = 70,
            Preset = 71,
            IDList = 72,
            DanteInput = 73,
            Kernel = 74,
            ConnectorsInUse = 75,
            DevicePoolResource = 76,
            ChannelConnector = 77,
            PLinkDeviceAllocation = 78,
            GPIOPin = 79,
            KernelRoomChannel = 80,
            StackSettings = 81,
            GatingGroup = 82,
            OutputRef = 83,
            EventAction = 84,
            Macro = 85,
            CommandString = 86,
            Controller = 87,
            ControllerAllocationObj = 88,
            DeviceCardPair = 89,
            OutputGR = 90,
            ConvergeMatrixEvent = 91,
            ConvMatrixEvtCommand = 92,
            SerialPort = 93,
            DanteCardInfo = 94,
            RedundantDevInfo = 95,
            DanteOutput = 96,
            SMTP = 97,
            EQBand = 98,
            SundanceKernel = 99,
            AudioPresence = 100,
            ExpDanteInput = 101,
            ExpDanteOutput = 102,
            DevCard = 103,
            TimpDeviceProps = 104,
            PartitionState = 107,
            RoomState = 108,
            RoomStateTable = 109,
            VoipPhone = 111,
            VoipConnection = 112,
            VoipBase = 113,
            SystemPoolResource = 114,
            TelcoConfig = 115,
            BeamForm2DeviceProps = 116,
            UserDefinedProjectProperty = 117,
            ProjectNote = 118,
            FVAnnotation = 119,
            FVPosition = 120,
            FVData = 121,
            FVLock = 122,
            GatePresence = 123,
            StandardMicrophone = 124,
            OutputRefCustomProps = 125,
            IDPair = 126,
            OutputRefCustomTracker = 127,
            OutputRefProps = 128,
            OutputRefCpt = 129,
            VTablePlink = 130,
            BFZone = 131,
            NoiseCancellation2 = 132,
            FeedbackNotch = 133,
            Dialog20DeviceProps = 134,
            CP2USBExpanderDeviceProps = 135,
            CP2GPIOExpanderDeviceProps = 136,
            DialogMicrophone = 137,
            VoipSkypeBase = 138,
            VoipSkypePhone = 139,
            Dialog20Transmitter = 140,
            Dialog20RunProps = 143,
            UsbReceiveExp = 144,
            UsbTransmitExp = 145,
            DeviceNetworkInfo = 146,
            VoipVlan = 147,
            HuddleDeviceProps = 148,
            AuxReceive = 149,
            AuxTransmit = 150
        }
        
        /// <summary>
        /// Receiver OLED display modes.
        /// </summary>
        public enum ED20Receiver_OLED_DisplayMode : byte
        {
            BrightTransmittersOn = 0x01,
            BrightSyncTransmitter = 0x02,
            AlwaysBright = 0x03
        }
        /// <summary>
        /// 0x00 is Off and 0x01 is Mute. ED20Trans_TransmitterOutputMute uses the opposite byte
        /// order for its own On and Off.
        /// </summary>
        public enum ED20Receiver_MixedOutputMute : byte
        {
            Off = 0x00,
            Mute =0x01
        }

        /// <summary>       
        /// Channel transmitter settings.
        /// </summary>
        public enum ED20Trans_TransmitterType : byte
        {
            Boundary = 0x00,
            BodyPack = 0x01,
            Handheld = 0x02,
            Podium = 0x03
        }

        /// <summary>
        /// Values start at 0x01. An uninitialised field holds 0, which matches no switch mode.
        /// </summary>
        public enum ED20Trans_PowerSwitchMode : byte
        {
            On_Off = 0x01,
            On_Mute = 0x02,
            On_On = 0x03
        }

        /// <summary>
        /// Only 0x01 and 0x02 are named. The zero default is not a valid mute mode.
        /// </summary>
        public enum ED20Trans_MuteMode : byte
        {
            LogicMute = 0x01,
            HardMute = 0x02
        }

        /// <summary>
        /// Off is 0x00, so the zero default turns the low cut off.
        /// </summary>
        public enum ED20Trans_LowCut : byte
        {
            Off = 0x00,
            SeventyFive_hz = 0x01
        }

        /// <summary>
        /// Values start at 0x01. The zero default is not one of the three button behaviours.
        /// </summary>
        public enum ED20Trans_ButtonMode : byte
        {
            PushToTalk = 0x01,
            ToggleMode = 0x02,
            PushToMute = 0x03
        }

        /// <summary>
        /// Off is 0x00, so the zero default leaves tour mode off.
        /// </summary>
        public enum ED20Trans_TourMode : byte
        {
            Off = 0x00,
            On = 0x01
        }

        /// <summary>
        /// The underlying byte is an index and not the power level itself: 0x02 stands for 10 mW,
        /// not 2 mW. Zero has no name.
        /// </summary>
        public enum ED20Trans_TransmitRFPower : byte
        {
            /// <summary>
            /// 1 milliWatt
            /// </summary>
            One_mW = 0x01,
            /// <summary>
            /// 10 milliWatts
            /// </summary>
            Ten_mW = 0x02
        }

        /// <summary>
        /// None is 0x00 and is also the default value. This enum shares the name Broadcast with
        /// EDiscoveryStrategy, but the two are separate types.
        /// </summary>
        public enum ED20Trans_RFStandbyMode   : byte
        {
            None = 0x00,
            Broadcast = 0x01
        }

        /// <summary>
        /// On is 0x00 and Off is 0x01. This is the reverse of ED20Receiver_MixedOutputMute, where
        /// 0x00 is Off, so convert between the two by name and never by raw byte.
        /// </summary>
        public enum ED20Trans_TransmitterOutputMute   : byte
        {
            On = 0x00,
            Off = 0x01
        }

        /// <summary>
        /// Device Discovery
        /// </summary>
        [Flags]
        public enum EDiscoveryStrategy : byte
        {
            None = 0x00,
            Broadcast = 0x01,
            Unicast = 0x02,
            mDNS = 0x04,
            DNSSD = 0x08
        }
    }
}
