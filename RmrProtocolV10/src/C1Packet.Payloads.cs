using System;

namespace RmrProtocol_V10
{
    public partial class C1Packet
    {
        /// <summary>
        /// Size of a count or ID field in a payload.
        /// </summary>
        public const uint SIZEOF_UINT32 = 4;

        /// <summary>
        /// Payload types of the objects sent as whole files.
        /// </summary>
        public static class PIDS
        {
            public const UInt16 PID_KERNEL_DATA = 1074;
        }

        /// <summary>
        /// Payload versions (hints) of whole-file payloads.
        /// </summary>
        public static class HINTS
        {
            public const UInt16 HINTS_FILE_TRANSFER_COMPONENT = 10;
        }

        public static class MsgInfoType
        {
            public const UInt16 REDUNDNATDEVINFO = 1141;
        }

        public static class PacketTypes
        {
            public const UInt16 eVoipSkypeBase = 1142;
        }

        public static class PayloadFlags
        {
            public const UInt16 AcknowledgeRequired = 9;
        }

        /// <summary>
        /// A command's payload type as InitPacket takes it.
        /// </summary>
        public enum EPayload : ushort
        {
        }

        /// <summary>
        /// The payload types the locator service reads from its clients' packets (SolvaNex).
        /// </summary>
        public enum ePayloadType : ushort
        {
            ePayloadType_LOSDisconnect = Constants.EPayloadType.Disconnect,
            ePayloadType_Discovery = Constants.EPayloadType.Discovery,
            ePayloadType_Identify = Constants.EPayloadType.Identify
        }

        public static void InitPayload(out SPayload payload, uint payloadType, uint payloadVersion)
        {
            InitPayload(out payload, (UInt16)payloadType, (ushort)payloadVersion);
        }

        public static void InitPacket(out SPacket packet, uint payloadType, uint payloadVersion)
        {
            InitPacket(out packet, (UInt16)payloadType, (ushort)payloadVersion);
        }

        public static void InitPacket(out SPacket packet, EPayload payloadType, uint payloadVersion)
        {
            InitPacket(out packet, (UInt16)payloadType, (ushort)payloadVersion);
        }

        public static SPayload CreateStringPayload(string str)
        {
            return CreateStringPayload(str, 0);
        }
    }

    public partial class Constants
    {
        public const ushort PROTOCOL_V9 = 9;

        /// <summary>
        /// Longest message text a command carries.
        /// </summary>
        public const int MAX_MESSAGE_SIZE = 256;

        public enum EConst : byte
        {
            PayloadVersion = 9,
        }

        public enum EPayloadSubType : byte
        {
            None = 0,
        }
    }
}
