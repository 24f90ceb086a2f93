using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SellaLin
{
    /// <summary>
    /// The packet and payload envelopes of protocol version 5 and the helpers that read and write
    /// them. A packet is a 30-byte header and one payload; a payload is an 8-byte header (type,
    /// length, version) and its body, and bodies nest further payloads.
    /// </summary>
    public partial class C1Packet
    {
        /// <summary>
        /// Written into every packet header this version builds.
        /// </summary>
        public const ushort PacketVersion = 5;
        /// <summary>
        /// ByteArrayToPacket compares the first 8 bytes it reads against this value.
        /// </summary>
        public const ulong PacketSignature = 18369618753251835629UL;

        /// <summary>
        /// The payload types that this version's files name through C1Packet: command packets by
        /// their Constants.EPayloadType code, objects by their Constants.EDataType code.
        /// </summary>
        public enum EPayloadType
        {
            CEmbeddedDataPayload = (int)Constants.EDataType.BinaryBlob,
            PT_PASS_FILTER = (int)Constants.EPayloadType.PassFilterCmd,
            EPayloadTypePeqFilterCmd = (int)Constants.EPayloadType.PeqFilterCmd,
            CTimpDevicePayload = (int)Constants.EDataType.TimpDeviceProps,
            CRoomLocationIDPayload = (int)Constants.EDataType.RoomLocationID,
        }

        /// <summary>
        /// The priority a command goes out with. It is written where InitPacket takes the payload
        /// version, so the normal priority is this version's number.
        /// </summary>
        public enum EPriorityType
        {
            EPriorityTypeNormal = PacketVersion,
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPacket
        {
            public SPacketHeader Header;
            public SPayload Payload;
        }

        /// <summary>
        /// Exactly 30 bytes with Pack = 1. PacketLength counts this header plus the whole payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPacketHeader
        {
            public UInt64 PacketSignature;
            public uint PacketLength;
            public UInt16 PacketVersion;
            public UInt64 Reserved1;
            public UInt64 Reserved2;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPayload
        {
            public SPayloadHeader Header;
            public byte[] Payload;
        }

        /// <summary>
        /// Exactly 8 bytes with Pack = 1. PayloadLength counts this header plus the body.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPayloadHeader
        {
            public UInt16 PayloadType;
            public uint PayloadLength;
            public UInt16 PayloadVersion;
        }

        /// <summary>
        /// Reads one payload at index and leaves index just past it. A length shorter than the
        /// header, or one that runs past the end of byteArray, throws.
        /// </summary>
        public static SPayload ByteArrayToPayload(byte[] byteArray, ref uint index)
        {
            SPayload payload = new SPayload();

            payload.Header.PayloadType = BitConverter.ToUInt16(byteArray, (int)index);
            index += sizeof(UInt16);
            payload.Header.PayloadLength = BitConverter.ToUInt32(byteArray, (int)index);
            index += sizeof(UInt32);
            payload.Header.PayloadVersion = BitConverter.ToUInt16(byteArray, (int)index);
            index += sizeof(UInt16);

            uint headerSize = (uint)Marshal.SizeOf(payload.Header);
            if (payload.Header.PayloadLength < headerSize ||
                payload.Header.PayloadLength - headerSize > (uint)byteArray.Length - index)
            {
                throw new ArgumentOutOfRangeException("byteArray", "Payload length does not match the available data.");
            }
            payload.Payload = new byte[payload.Header.PayloadLength - headerSize];
            Array.Copy(byteArray, (int)index, payload.Payload, 0, payload.Payload.Length);
            index += (uint)payload.Payload.Length;

            return payload;
        }

        /// <summary>
        /// Reads a packet header and its payload. On a wrong signature only the signature is
        /// filled in, index stays where it was and the payload body stays null.
        /// </summary>
        public static SPacket ByteArrayToPacket(byte[] byteArray, ref uint index)
        {
            SPacket packet = new SPacket();
            packet.Header.PacketSignature = BitConverter.ToUInt64(byteArray, (int)index);
            if (packet.Header.PacketSignature == PacketSignature)
            {
                index += sizeof(UInt64);
                packet.Header.PacketLength = BitConverter.ToUInt32(byteArray, (int)index);
                index += sizeof(UInt32);
                packet.Header.PacketVersion = BitConverter.ToUInt16(byteArray, (int)index);
                index += sizeof(UInt16);
                packet.Header.Reserved1 = BitConverter.ToUInt64(byteArray, (int)index);
                index += sizeof(UInt64);
                packet.Header.Reserved2 = BitConverter.ToUInt64(byteArray, (int)index);
                index += sizeof(UInt64);
                packet.Payload = ByteArrayToPayload(byteArray, ref index);
            }
            return packet;
        }

        /// <summary>
        /// Sized from Header.PayloadLength, so CalculatePayloadLength must run first.
        /// </summary>
        public static byte[] PayloadToByteArray(SPayload payload)
        {
            byte[] byteArray = new byte[payload.Header.PayloadLength];
            BitConverter.GetBytes(payload.Header.PayloadType).CopyTo(byteArray, 0);
            BitConverter.GetBytes(payload.Header.PayloadLength).CopyTo(byteArray, 2);
            BitConverter.GetBytes(payload.Header.PayloadVersion).CopyTo(byteArray, 6);
            payload.Payload.CopyTo(byteArray, 8);
            return byteArray;
        }

        /// <summary>
        /// Sized from Header.PacketLength, so CalculatePacketLength must run first. Writes the
        /// fields in the order ByteArrayToPacket reads them.
        /// </summary>
        public static byte[] PacketToByteArray(SPacket packet)
        {
            byte[] byteArray = new byte[packet.Header.PacketLength];
            uint index = 0;

            BitConverter.GetBytes(packet.Header.PacketSignature).CopyTo(byteArray, index);
            index += sizeof(UInt64);
            BitConverter.GetBytes(packet.Header.PacketLength).CopyTo(byteArray, index);
            index += sizeof(UInt32);
            BitConverter.GetBytes(packet.Header.PacketVersion).CopyTo(byteArray, index);
            index += sizeof(UInt16);
            BitConverter.GetBytes(packet.Header.Reserved1).CopyTo(byteArray, index);
            index += sizeof(UInt64);
            BitConverter.GetBytes(packet.Header.Reserved2).CopyTo(byteArray, index);
            index += sizeof(UInt64);
            PayloadToByteArray(packet.Payload).CopyTo(byteArray, index);

            return byteArray;
        }

        /// <summary>
        /// Starts with an empty body, so the length calculation works before any data is added.
        /// </summary>
        public static void InitPayload(out SPayload payload, UInt16 payloadType, UInt16 payloadVersion)
        {
            payload = new SPayload();
            payload.Header.PayloadType = payloadType;
            payload.Header.PayloadVersion = payloadVersion;
            payload.Payload = new byte[0];
        }

        public static void InitPayload(out SPayload payload, uint payloadType, uint payloadVersion)
        {
            InitPayload(out payload, (UInt16)payloadType, (UInt16)payloadVersion);
        }

        /// <summary>
        /// Both lengths stay zero until CalculatePacketLength is called.
        /// </summary>
        public static void InitPacket(out SPacket packet, UInt16 payloadType, UInt16 payloadVersion)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            InitPayload(out packet.Payload, payloadType, payloadVersion);
        }

        /// <summary>
        /// The payload length is set first, as the packet length is built from it.
        /// </summary>
        public static void CalculatePacketLength(ref SPacket packet)
        {
            CalculatePayloadLength(ref packet.Payload);
            packet.Header.PacketLength = (uint)Marshal.SizeOf(packet.Header) + packet.Payload.Header.PayloadLength;
        }

        public static void CalculatePayloadLength(ref SPayload payload)
        {
            payload.Header.PayloadLength = (uint)Marshal.SizeOf(payload.Header) + (uint)payload.Payload.Length;
        }

        /// <summary>
        /// A UTF-8 string as a payload of the given type and version 1.
        /// </summary>
        public static SPayload CreateStringPayload(string str, UInt16 dataType)
        {
            SPayload payload;
            InitPayload(out payload, dataType, 1);
            payload.Payload = Encoding.UTF8.GetBytes(str);
            CalculatePayloadLength(ref payload);
            return payload;
        }
    }
}
