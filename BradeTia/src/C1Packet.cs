using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace BradeTia
{
    /// <summary>
    /// The packets and payloads of protocol version 8: a 30-byte packet header, then one payload of
    /// an 8-byte header and its body. Every object and command of this version writes itself as one
    /// payload, its body holding its values and the payloads of the objects under it.
    /// </summary>
    public partial class C1Packet
    {
        /// <summary>
        /// Written into every packet header, and into every payload header as its PayloadVersion;
        /// the file converter tells a version 8 packet or payload by it.
        /// </summary>
        public const ushort PacketVersion = 8;
        /// <summary>
        /// ByteArrayToPacket compares the first 8 bytes it reads against this value.
        /// </summary>
        public const ulong PacketSignature = 18369618753251835629UL;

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

        public const uint SIZEOF_PAYLOAD_HEADER = 8;
        public const uint SIZEOF_PACKET_HEADER = 30;

        /// <summary>
        /// Reads one payload at index and moves index past it. A length smaller than the header, or
        /// one that runs past the end of byteArray, throws.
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

            if (payload.Header.PayloadLength < SIZEOF_PAYLOAD_HEADER ||
                payload.Header.PayloadLength - SIZEOF_PAYLOAD_HEADER > (uint)byteArray.Length - index)
            {
                throw new ArgumentOutOfRangeException("byteArray", "Payload length does not match the available data.");
            }
            payload.Payload = new byte[payload.Header.PayloadLength - SIZEOF_PAYLOAD_HEADER];
            Array.Copy(byteArray, index, payload.Payload, 0, payload.Payload.Length);
            index += (uint)payload.Payload.Length;
            return payload;
        }

        /// <summary>
        /// Reads a packet header and its payload. On a signature that is not this protocol's the
        /// packet holds only that signature, index stays where it was and the payload stays empty.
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

        public static byte[] PayloadToByteArray(SPayload payload)
        {
            List<byte> data = new List<byte>((int)payload.Header.PayloadLength);
            data.AddRange(BitConverter.GetBytes(payload.Header.PayloadType));
            data.AddRange(BitConverter.GetBytes(payload.Header.PayloadLength));
            data.AddRange(BitConverter.GetBytes(payload.Header.PayloadVersion));
            data.AddRange(payload.Payload);
            return data.ToArray();
        }

        public static byte[] PacketToByteArray(SPacket packet)
        {
            List<byte> data = new List<byte>((int)packet.Header.PacketLength);
            data.AddRange(BitConverter.GetBytes(packet.Header.PacketSignature));
            data.AddRange(BitConverter.GetBytes(packet.Header.PacketLength));
            data.AddRange(BitConverter.GetBytes(packet.Header.PacketVersion));
            data.AddRange(BitConverter.GetBytes(packet.Header.Reserved1));
            data.AddRange(BitConverter.GetBytes(packet.Header.Reserved2));
            data.AddRange(PayloadToByteArray(packet.Payload));
            return data.ToArray();
        }

        public static void InitPayload(out SPayload payload, UInt16 payloadType)
        {
            payload = new SPayload();
            payload.Header.PayloadType = payloadType;
            payload.Header.PayloadVersion = PacketVersion;
            payload.Payload = new byte[0];
        }

        public static void InitPacket(out SPacket packet, UInt16 payloadType)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            InitPayload(out packet.Payload, payloadType);
        }

        public static void CalculatePayloadLength(ref SPayload payload)
        {
            payload.Header.PayloadLength = SIZEOF_PAYLOAD_HEADER + (uint)payload.Payload.Length;
        }

        public static void CalculatePacketLength(ref SPacket packet)
        {
            CalculatePayloadLength(ref packet.Payload);
            packet.Header.PacketLength = SIZEOF_PACKET_HEADER + packet.Payload.Header.PayloadLength;
        }

        /// <summary>
        /// A string travels as a payload of its own whose body is its UTF-8 bytes.
        /// </summary>
        public static SPayload CreateStringPayload(string str)
        {
            SPayload payload = new SPayload();
            payload.Header.PayloadVersion = 1;
            payload.Payload = Encoding.UTF8.GetBytes(str ?? String.Empty);
            CalculatePayloadLength(ref payload);
            return payload;
        }

        /// <summary>
        /// The bytes of one value of a property: a string as its string payload, a decimal as a
        /// 4-byte float as version 10 writes it, a time as its 8-byte binary form, an enum as its
        /// underlying number, an array as its count and then each element.
        /// </summary>
        public static byte[] ValueToBytes(object value, Type type)
        {
            if (type == typeof(string)) { return PayloadToByteArray(CreateStringPayload((string)value)); }
            if (type.IsArray)
            {
                Array array = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
                List<byte> data = new List<byte>(BitConverter.GetBytes((UInt32)array.Length));
                foreach (object element in array)
                {
                    data.AddRange(ValueToBytes(element, type.GetElementType()));
                }
                return data.ToArray();
            }
            if (type.IsEnum) { type = Enum.GetUnderlyingType(type); value = Convert.ChangeType(value, type); }
            if (type == typeof(bool)) { return BitConverter.GetBytes((bool)value); }
            if (type == typeof(byte)) { return new byte[] { (byte)value }; }
            if (type == typeof(sbyte)) { return new byte[] { (byte)(sbyte)value }; }
            if (type == typeof(Int16)) { return BitConverter.GetBytes((Int16)value); }
            if (type == typeof(UInt16)) { return BitConverter.GetBytes((UInt16)value); }
            if (type == typeof(Int32)) { return BitConverter.GetBytes((Int32)value); }
            if (type == typeof(UInt32)) { return BitConverter.GetBytes((UInt32)value); }
            if (type == typeof(Int64)) { return BitConverter.GetBytes((Int64)value); }
            if (type == typeof(UInt64)) { return BitConverter.GetBytes((UInt64)value); }
            if (type == typeof(decimal)) { return BitConverter.GetBytes(decimal.ToSingle((decimal)value)); }
            if (type == typeof(DateTime)) { return BitConverter.GetBytes(((DateTime)value).ToBinary()); }
            throw new NotSupportedException(type.Name);
        }

        /// <summary>
        /// Reads one value that ValueToBytes wrote at index and moves index past it.
        /// </summary>
        public static object BytesToValue(byte[] data, ref uint index, Type type)
        {
            if (type == typeof(string)) { return Encoding.UTF8.GetString(ByteArrayToPayload(data, ref index).Payload); }
            if (type.IsArray)
            {
                UInt32 count = BitConverter.ToUInt32(data, (int)index);
                index += sizeof(UInt32);
                if (count > data.Length - index)
                {
                    throw new ArgumentOutOfRangeException("data", "Array count does not match the available data.");
                }
                Array array = Array.CreateInstance(type.GetElementType(), count);
                for (int i = 0; i < count; i++)
                {
                    array.SetValue(BytesToValue(data, ref index, type.GetElementType()), i);
                }
                return array;
            }
            Type stored = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
            object value;
            int size;
            if (stored == typeof(bool)) { value = BitConverter.ToBoolean(data, (int)index); size = 1; }
            else if (stored == typeof(byte)) { value = data[index]; size = 1; }
            else if (stored == typeof(sbyte)) { value = (sbyte)data[index]; size = 1; }
            else if (stored == typeof(Int16)) { value = BitConverter.ToInt16(data, (int)index); size = 2; }
            else if (stored == typeof(UInt16)) { value = BitConverter.ToUInt16(data, (int)index); size = 2; }
            else if (stored == typeof(Int32)) { value = BitConverter.ToInt32(data, (int)index); size = 4; }
            else if (stored == typeof(UInt32)) { value = BitConverter.ToUInt32(data, (int)index); size = 4; }
            else if (stored == typeof(Int64)) { value = BitConverter.ToInt64(data, (int)index); size = 8; }
            else if (stored == typeof(UInt64)) { value = BitConverter.ToUInt64(data, (int)index); size = 8; }
            else if (stored == typeof(decimal)) { value = Convert.ToDecimal(BitConverter.ToSingle(data, (int)index)); size = 4; }
            else if (stored == typeof(DateTime)) { value = DateTime.FromBinary(BitConverter.ToInt64(data, (int)index)); size = 8; }
            else { throw new NotSupportedException(type.Name); }
            index += (uint)size;
            return type.IsEnum ? Enum.ToObject(type, value) : value;
        }

        /// <summary>
        /// The text of a value in an XML attribute, culture-free so that any machine reads it back;
        /// bytes as Base64.
        /// </summary>
        public static string ValueToText(object value)
        {
            if (value is byte[]) { return Convert.ToBase64String((byte[])value); }
            if (value is DateTime) { return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture); }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static object TextToValue(string text, Type type)
        {
            if (type == typeof(byte[])) { return Convert.FromBase64String(text); }
            if (type.IsEnum) { return Enum.Parse(type, text); }
            if (type == typeof(DateTime)) { return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind); }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The marshalled bytes of a structure whose layout (Pack = 1, its MarshalAs sizes) is its
        /// part of a payload.
        /// </summary>
        public static byte[] StructureToBytes<T>(T structure) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] data = new byte[size];
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                Marshal.Copy(buffer, data, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return data;
        }

        /// <summary>
        /// Reads a structure that StructureToBytes wrote at index and moves index past it.
        /// </summary>
        public static T BytesToStructure<T>(byte[] data, ref uint index) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            if (size > data.Length - index)
            {
                throw new ArgumentOutOfRangeException("data", "The structure runs past the available data.");
            }
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, (int)index, buffer, size);
                index += (uint)size;
                return (T)Marshal.PtrToStructure(buffer, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// A new object of this version for the name of its class, as an XML element or a file
        /// names it ("CSetValue"); null for a name that no object or command of this version has.
        /// </summary>
        public static Object GetObjectFromElementName(string name)
        {
            Type type = typeof(C1Packet).Assembly.GetType(typeof(C1Packet).Namespace + "." + name, false);
            if (type == null || type.IsAbstract || !typeof(IRRoomRObj).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            return Activator.CreateInstance(type);
        }
    }
}
