using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RmrProtocol_V4
{
    /// <summary>
    /// The version 4 packet: a 30-byte packet header and one payload of an 8-byte payload header and
    /// its body, laid out as in RmrProtocol_V10. Version 4 writes 4 as its packet and payload version,
    /// and that payload version is what the file converter reads a packet's version from.
    /// </summary>
    public partial class C1Packet
    {
        public const ushort PacketVersion = 4;
        public const ulong PacketSignature = 18369618753251835629UL;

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
        /// A packet whose first 8 bytes are not the signature comes back with only the signature
        /// read, and index is left where it was.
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

        public static void InitPayload(out SPayload payload, UInt16 payloadType, ushort payloadVersion)
        {
            payload = new SPayload();
            payload.Header.PayloadType = payloadType;
            payload.Header.PayloadVersion = payloadVersion;
            payload.Payload = new byte[0];
        }

        public static void InitPacket(out SPacket packet, UInt16 payloadType, ushort payloadVersion)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            InitPayload(out packet.Payload, payloadType, payloadVersion);
        }

        public static void CalculatePacketLength(ref SPacket packet)
        {
            CalculatePayloadLength(ref packet.Payload);
            packet.Header.PacketLength = (uint)Marshal.SizeOf(packet.Header) + packet.Payload.Header.PayloadLength;
        }

        public static void CalculatePayloadLength(ref SPayload payload)
        {
            payload.Header.PayloadLength = (uint)Marshal.SizeOf(payload.Header) + (uint)payload.Payload.Length;
        }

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
