using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
    /// <summary>
    /// The packet and payload framing of protocol version 3: a 30-byte packet header (signature,
    /// length, version, two reserved fields) before one payload, and an 8-byte payload header
    /// (type, length, version) before each payload's body.
    /// </summary>
    public partial class C1Packet
    {
        /// <summary>
        /// Written into every packet header this version builds.
        /// </summary>
        public const ushort PacketVersion = 3;
        /// <summary>
        /// ByteArrayToPacket compares the first 8 bytes it reads against this value. InitPacket
        /// writes it into every packet it builds.
        /// </summary>
        public const ulong PacketSignature = 18369618753251835629UL;

        /// <summary>
        /// The values of an enable byte: off, on, and toggle (commands only).
        /// </summary>
        public const byte FALSE = 0;
        public const byte TRUE = 1;
        public const byte TOGGLE = 2;

        /// <summary>
        /// Size of a one-byte field in a payload.
        /// </summary>
        public const uint _SIZE_UINT8 = 1;

        //Structures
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
        /// Exactly 8 bytes with Pack = 1. Every length calculation in this class depends on that
        /// size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPayloadHeader
        {
            public UInt16 PayloadType;
            public uint PayloadLength;
            public UInt16 PayloadVersion;
        }

        //Methods
        /// <summary>
        /// Reads one payload at index; index ends just past it. A length smaller than the header,
        /// or one that runs past the end of byteArray, throws.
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
            uint remainingLength = payload.Header.PayloadLength - headerSize;
            payload.Payload = new byte[remainingLength];
            Array.Copy(byteArray, index, payload.Payload, 0, remainingLength);
            index += remainingLength;

            return payload;
        }

        /// <summary>
        /// Reads a packet header and then one payload. On a signature mismatch only the signature
        /// is filled in, index stays where it was and the payload body stays null.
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
            uint index = 0;

            BitConverter.GetBytes(payload.Header.PayloadType).CopyTo(byteArray, index);
            index += sizeof(UInt16);

            BitConverter.GetBytes(payload.Header.PayloadLength).CopyTo(byteArray, index);
            index += sizeof(UInt32);

            BitConverter.GetBytes(payload.Header.PayloadVersion).CopyTo(byteArray, index);
            index += sizeof(UInt16);

            payload.Payload.CopyTo(byteArray, index);

            return byteArray;
        }

        /// <summary>
        /// Sized from Header.PacketLength, so CalculatePacketLength must run first. It writes the
        /// fields in the order ByteArrayToPacket reads them back.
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
        /// Starts with an empty body rather than null, so the length calculation and the
        /// serializers work before any data is added.
        /// </summary>
        public static void InitPayload(out SPayload payload, UInt16 payloadType, ushort payloadVersion)
        {
            payload = new SPayload();
            payload.Header.PayloadType = payloadType;
            payload.Header.PayloadVersion = payloadVersion;
            payload.Payload = new byte[0];
        }

        public static void InitPayload(out SPayload payload, uint payloadType, uint payloadVersion)
        {
            InitPayload(out payload, (UInt16)payloadType, (ushort)payloadVersion);
        }

        /// <summary>
        /// Sets the signature and version; both lengths stay zero until CalculatePacketLength is
        /// called.
        /// </summary>
        public static void InitPacket(out SPacket packet, UInt16 payloadType, ushort payloadVersion)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            InitPayload(out packet.Payload, payloadType, payloadVersion);
        }

        public static void InitPacket(out SPacket packet, uint payloadType, uint payloadVersion)
        {
            InitPacket(out packet, (UInt16)payloadType, (ushort)payloadVersion);
        }

        /// <summary>
        /// The payload length is set first, because the packet length is built from it.
        /// </summary>
        public static void CalculatePacketLength(ref SPacket packet)
        {
            CalculatePayloadLength(ref packet.Payload);
            packet.Header.PacketLength = (uint)Marshal.SizeOf(packet.Header) + packet.Payload.Header.PayloadLength;
        }

        /// <summary>
        /// The length is the 8-byte payload header plus the body. The body must not be null.
        /// </summary>
        public static void CalculatePayloadLength(ref SPayload payload)
        {
            payload.Header.PayloadLength = (uint)Marshal.SizeOf(payload.Header) + (uint)payload.Payload.Length;
        }

        //Create Payloads
        public static SPayload CreateStringPayload(string str, UInt16 dataType)
        {
            SPayload payload = new SPayload();
            payload.Header.PayloadType = dataType;
            payload.Header.PayloadVersion = 1;
            payload.Payload = Encoding.UTF8.GetBytes(str);
            payload.Header.PayloadLength = (uint)(Marshal.SizeOf(payload.Header) + payload.Payload.Length);
            return payload;
        }

        public static SPayload CreateStringPayload(string str)
        {
            return CreateStringPayload(str, 0);
        }
    }
}
