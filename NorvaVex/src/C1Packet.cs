using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NorvaVex
{
    /// <summary>
    /// The version 6 packet: a 30-byte header (signature, length, version, two reserved words) and
    /// one payload, itself an 8-byte header (type, length, version) and its body. Objects nest
    /// their parts as payloads inside their own payload.
    /// </summary>
    public partial class C1Packet
    {
        public const ushort PacketVersion = 6;
        /// <summary>
        /// ByteArrayToPacket reads a packet only when its first 8 bytes hold this value.
        /// </summary>
        public const ulong PacketSignature = 18369618753251835629UL;

        public const uint SizeOfUInt16 = sizeof(UInt16);
        public const uint SizeOfUInt32 = sizeof(UInt32);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPacket
        {
            public SPacketHeader Header;
            public SPayload Payload;
        }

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

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPayloadHeader
        {
            public UInt16 PayloadType;
            public uint PayloadLength;
            public UInt16 PayloadVersion;
        }

        /// <summary>
        /// Reads one payload at index and moves index past it. A length shorter than the header,
        /// or longer than the bytes left, throws.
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
            Array.Copy(byteArray, index, payload.Payload, 0, payload.Payload.Length);
            index += (uint)payload.Payload.Length;
            return payload;
        }

        /// <summary>
        /// Reads a packet at index. On a wrong signature only the signature is filled in and index
        /// stays where it was.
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
        /// Sized from Header.PacketLength, so CalculatePacketLength must run first.
        /// </summary>
        public static byte[] PacketToByteArray(SPacket packet)
        {
            byte[] byteArray = new byte[packet.Header.PacketLength];
            BitConverter.GetBytes(packet.Header.PacketSignature).CopyTo(byteArray, 0);
            BitConverter.GetBytes(packet.Header.PacketLength).CopyTo(byteArray, 8);
            BitConverter.GetBytes(packet.Header.PacketVersion).CopyTo(byteArray, 12);
            BitConverter.GetBytes(packet.Header.Reserved1).CopyTo(byteArray, 14);
            BitConverter.GetBytes(packet.Header.Reserved2).CopyTo(byteArray, 22);
            PayloadToByteArray(packet.Payload).CopyTo(byteArray, 30);
            return byteArray;
        }

        /// <summary>
        /// Starts with an empty body, so the lengths can be calculated before data is added.
        /// </summary>
        public static void InitPayload(out SPayload payload, uint payloadType, uint payloadVersion)
        {
            payload = new SPayload();
            payload.Header.PayloadType = (UInt16)payloadType;
            payload.Header.PayloadVersion = (UInt16)payloadVersion;
            payload.Payload = new byte[0];
        }

        public static void InitPacket(out SPacket packet, uint payloadType, uint payloadVersion)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            InitPayload(out packet.Payload, payloadType, payloadVersion);
        }

        /// <summary>
        /// The payload length first, as the packet length is the 30-byte header plus it.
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
        /// A string travels as its own payload of UTF-8 bytes, which have no byte order.
        /// </summary>
        public static SPayload CreateStringPayload(string str, EBigEndianity endianity)
        {
            SPayload payload;
            InitPayload(out payload, (uint)Constants.EDataType.sdtUTF8_String, 1);
            payload.Payload = Encoding.UTF8.GetBytes(str);
            CalculatePayloadLength(ref payload);
            return payload;
        }

        public static SPayload CreateStringPayload(string str)
        {
            return CreateStringPayload(str, EBigEndianity.LittleEndian);
        }
    }
}
