using System;

namespace NorvaVex
{
    /// <summary>
    /// One step of a CLocationID: the type of the object (its IDType) and its ID.
    /// </summary>
    public class CIDNode : IRRoomRObj
    {
        /// <summary>
        /// The type an object puts in its own node. Version 6 numbers them as version 7 does, with
        /// VoipTransport at 110; the numbers between that version 7 leaves free stay unused.
        /// </summary>
        public enum IDType : uint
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
            SignalGenerator = 20,
            AdaptiveVolume = 21,
            FeedbackElimination = 22,
            NoiseGate = 23,
            SoundMask = 24,
            Delay = 25,
            GraphicEqualizer = 26,
            SpeakerOutput = 27,
            Limiter = 28,
            BeamFormingMicrophone = 29,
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
            VoipTransport = 110,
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
            FeedbackNotch = 133
        }

        public CIDNode()
        {
            SetDefaultValues();
        }

        public CIDNode(CIDNode idnode) : this()
        {
            SetValues(idnode);
        }

        public UInt32 Type { get; set; }

        public UInt32 ObjectID { get; set; }

        public virtual void SetDefaultValues()
        {
            Type = 0;
            ObjectID = 0;
        }

        public void SetValues(CIDNode idnode)
        {
            Type = idnode.Type;
            ObjectID = idnode.ObjectID;
        }

        public override bool Equals(object other)
        {
            return (other is CIDNode) && (Type == ((CIDNode)other).Type) && (ObjectID == ((CIDNode)other).ObjectID);
        }

        public override int GetHashCode()
        {
            return (int)(Type * 397 ^ ObjectID);
        }

        /// <summary>
        /// The type, then the ID, four bytes each.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.InitPayload(out payload, (uint)Constants.EDataType.sdtCIDNode, 6);
            payload.Payload = new byte[8];
            BitConverter.GetBytes(Type).CopyTo(payload.Payload, 0);
            BitConverter.GetBytes(ObjectID).CopyTo(payload.Payload, 4);
            C1Packet.CalculatePayloadLength(ref payload);
            return true;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != (ushort)Constants.EDataType.sdtCIDNode || payload.Payload.Length < 8)
            {
                return false;
            }
            Type = BitConverter.ToUInt32(payload.Payload, 0);
            ObjectID = BitConverter.ToUInt32(payload.Payload, 4);
            return true;
        }
    }
}
