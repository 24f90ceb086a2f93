using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace RmrProtocol_V7
{
    /// <summary>
    /// The packet and payload structures of protocol version 7 and their conversion to and from
    /// bytes. Every object writes its payloads with version 7, which is also what a reader takes
    /// the protocol version from.
    /// </summary>
    public class C1Packet
    {
        /// <summary>
        /// Written into packet headers.
        /// </summary>
        public const ushort PacketVersion = 7;
        /// <summary>
        /// ByteArrayToPacket compares the first 8 bytes it reads against this value. InitPacket
        /// writes it into every packet it builds.
        /// </summary>
        public const ulong PacketSignature = 18369618753251835629UL;

        /// <summary>
        /// The value types a payload carries, by their EDataType.
        /// </summary>
        public static Dictionary<Type, Constants.EDataType> CLRTypeToRoomRTypeID = new Dictionary<Type, Constants.EDataType>()
        {
            {typeof(String), Constants.EDataType.UTF8_String},
            {typeof(Byte), Constants.EDataType.UInt_8},
            {typeof(Int16), Constants.EDataType.Int_16},
            {typeof(Int32), Constants.EDataType.Int_32},
            {typeof(Decimal), Constants.EDataType.Decimal},
            {typeof(Int64), Constants.EDataType.Int_64},
            {typeof(UInt16), Constants.EDataType.UInt_16},
            {typeof(UInt32), Constants.EDataType.UInt_32},
            {typeof(UInt64), Constants.EDataType.UInt_64},
            {typeof(Byte[]), Constants.EDataType.BinaryBlob},
            {typeof(Boolean), Constants.EDataType.Boolean}
        };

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

        //Methods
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
            // A length smaller than the header, or one whose body would run past the end of
            // byteArray, is refused before anything is copied.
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
        /// Reads a packet header of 30 bytes and then one payload. On a signature mismatch only the
        /// signature is filled in and index is left where it was.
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
        /// The output array is sized from Header.PayloadLength, so CalculatePayloadLength must run
        /// first.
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
        /// Sized from Header.PacketLength, so call CalculatePacketLength first. It writes the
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

        /// <summary>
        /// Sets the signature and version; both lengths stay zero until CalculatePacketLength.
        /// </summary>
        public static void InitPacket(out SPacket packet, UInt16 payloadType, ushort payloadVersion)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            InitPayload(out packet.Payload, payloadType, payloadVersion);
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
        /// The length is the 8-byte payload header plus the body.
        /// </summary>
        public static void CalculatePayloadLength(ref SPayload payload)
        {
            payload.Header.PayloadLength = (uint)Marshal.SizeOf(payload.Header) + (uint)(payload.Payload.Length);
        }

        public static SPayload CreateStringPayload(string str, UInt16 dataType)
        {
            SPayload payload = new SPayload();
            payload.Header.PayloadType = dataType;
            payload.Header.PayloadVersion = 1;
            payload.Payload = Encoding.UTF8.GetBytes(str);
            CalculatePayloadLength(ref payload);
            return payload;
        }

        /// <summary>
        /// Decimal travels as a 4-byte float, as CDelay writes it. An unknown type gives null.
        /// </summary>
        public static object BytesToObject(Constants.EDataType datatype, byte[] data)
        {
            switch (datatype)
            {
                case Constants.EDataType.Boolean: return BitConverter.ToBoolean(data, 0);
                case Constants.EDataType.UInt_8: return data[0];
                case Constants.EDataType.Int_16: return BitConverter.ToInt16(data, 0);
                case Constants.EDataType.Int_32: return BitConverter.ToInt32(data, 0);
                case Constants.EDataType.Int_64: return BitConverter.ToInt64(data, 0);
                case Constants.EDataType.UInt_16: return BitConverter.ToUInt16(data, 0);
                case Constants.EDataType.UInt_32: return BitConverter.ToUInt32(data, 0);
                case Constants.EDataType.UInt_64: return BitConverter.ToUInt64(data, 0);
                case Constants.EDataType.Decimal: return Convert.ToDecimal(BitConverter.ToSingle(data, 0));
                case Constants.EDataType.UTF8_String: return Encoding.UTF8.GetString(data);
                case Constants.EDataType.BinaryBlob: return data;
            }
            return null;
        }

        /// <summary>
        /// The unboxing casts need the exact CLR type of datatype. An unknown type gives null.
        /// </summary>
        public static byte[] ObjectToBytes(Constants.EDataType datatype, object obj)
        {
            switch (datatype)
            {
                case Constants.EDataType.Boolean: return BitConverter.GetBytes((bool)obj);
                case Constants.EDataType.UInt_8: return new byte[1] { (byte)obj };
                case Constants.EDataType.Int_16: return BitConverter.GetBytes((Int16)obj);
                case Constants.EDataType.Int_32: return BitConverter.GetBytes((Int32)obj);
                case Constants.EDataType.Int_64: return BitConverter.GetBytes((Int64)obj);
                case Constants.EDataType.UInt_16: return BitConverter.GetBytes((UInt16)obj);
                case Constants.EDataType.UInt_32: return BitConverter.GetBytes((UInt32)obj);
                case Constants.EDataType.UInt_64: return BitConverter.GetBytes((UInt64)obj);
                case Constants.EDataType.Decimal: return BitConverter.GetBytes(decimal.ToSingle((decimal)obj));
                case Constants.EDataType.UTF8_String: return Encoding.UTF8.GetBytes((string)obj);
                case Constants.EDataType.BinaryBlob: return (byte[])obj;
            }
            return null;
        }
    }
}
