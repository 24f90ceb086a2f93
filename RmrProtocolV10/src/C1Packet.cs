/*
 * Frames binary packets, converts typed values to and from bytes, and stores objects as zipped XML
 * files. To send, InitPacket sets the signature, version and an empty body, the caller fills
 * Payload.Payload, CalculatePacketLength fills both length fields, and PacketToByteArray lays out
 * the 30-byte packet header, the 8-byte payload header and the body in that order.
 * ByteArrayToPacket and ByteArrayToPayload walk the same layout back through a shared ref index.
 * BytesToObject and ObjectToBytes map each EDataType to a fixed byte form. ObjectToZippedXml and
 * ZippedXmlToObject round-trip objects that have ToXml and FromXml methods, rebuilding them by
 * element name through GetObjectFromElementName.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using System.Linq;

namespace RmrProtocol_V10
{
    public partial class C1Packet
    {
        /// <summary>
        /// Written into every header by InitPacket and into the Root element's Version attribute by
        /// ObjectToZippedXml; ByteArrayToPacket reads the version field but does not compare it
        /// with this value.
        /// </summary>
        public const ushort PacketVersion = 9;
        /// <summary>
        /// Occupies the first eight bytes of every packet; ByteArrayToPacket parses the rest of a
        /// packet only when the eight bytes at the index equal this value.
        /// </summary>
        public const ulong PacketSignature = 18369618753251835629UL;

        //Miscellaneous
        public static Dictionary<Constants.EDataType, Type> RoomRTypeIDToCLRType = new Dictionary<Constants.EDataType, Type>()
        {
            {Constants.EDataType.Boolean, typeof(bool)},
            {Constants.EDataType.UInt_8, typeof(byte)},
            {Constants.EDataType.UInt_16, typeof(UInt16)},
            {Constants.EDataType.UInt_32, typeof(UInt32)},
            {Constants.EDataType.UInt_64, typeof(UInt64)},
            {Constants.EDataType.Int_16, typeof(Int16)},
            {Constants.EDataType.Int_32, typeof(Int32)},
            {Constants.EDataType.Int_64, typeof(Int64)},
            {Constants.EDataType.Decimal, typeof(decimal)}
        };
        /// <summary>
        /// Reverse of RoomRTypeIDToCLRType, and both tables hold the same nine pairs. UTF8_String,
        /// which BytesToObject and ObjectToBytes do handle, appears in neither, so indexing with it
        /// or with typeof(string) throws KeyNotFoundException. The CLR types here are also the
        /// exact boxed types ObjectToBytes unboxes for each data type.
        /// </summary>
        public static Dictionary<Type, Constants.EDataType> CLRTypeToRoomRTypeID = new Dictionary<Type, Constants.EDataType>()
        {
            {typeof(bool), Constants.EDataType.Boolean},
            {typeof(byte), Constants.EDataType.UInt_8},
            {typeof(UInt16), Constants.EDataType.UInt_16},
            {typeof(UInt32), Constants.EDataType.UInt_32},
            {typeof(UInt64), Constants.EDataType.UInt_64},
            {typeof(Int16), Constants.EDataType.Int_16},
            {typeof(Int32), Constants.EDataType.Int_32},
            {typeof(Int64), Constants.EDataType.Int_64},
            {typeof(decimal), Constants.EDataType.Decimal}
        };

        //Structures
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPacket
        {
            /// <summary>
            /// PacketLength in this header covers the 30 header bytes plus the whole payload,
            /// header included.
            /// </summary>
            public SPacketHeader Header;
            public SPayload Payload;

            /// <summary>
            /// Copies every header field one by one and gives the copy its own body array, so
            /// changing the copy's body bytes later leaves other untouched; a plain struct
            /// assignment would share the array. If other.Payload.Payload is null, reading its
            /// Length throws NullReferenceException, so the source needs at least an empty body, as
            /// InitPayload provides.
            /// </summary>
            public SPacket(SPacket other)
            {
                Header.PacketLength = other.Header.PacketLength;
                Header.PacketSignature = other.Header.PacketSignature;
                Header.PacketVersion = other.Header.PacketVersion;
                Header.Reserved1 = other.Header.Reserved1;
                Header.Reserved2 = other.Header.Reserved2;

                Payload.Header.PayloadLength = other.Payload.Header.PayloadLength;
                Payload.Header.PayloadType = other.Payload.Header.PayloadType;
                Payload.Header.PayloadVersion = other.Payload.Header.PayloadVersion;

                // A zero-length source body yields an empty array here rather than null, so the
                // copy stays usable by the length and serialise methods.
                Payload.Payload = new byte[other.Payload.Payload.Length];
                other.Payload.Payload.CopyTo(Payload.Payload, 0);
            }
        }
        /// <summary>
        /// With Pack = 1 there is no padding, so Marshal.SizeOf gives 8 + 4 + 2 + 8 + 8 = 30 bytes,
        /// the header size CalculatePacketLength adds and the byte count PacketToByteArray and
        /// ByteArrayToPacket write and read field by field. Reordering or resizing a field changes
        /// both the wire layout and that 30.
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
        /// <summary>
        /// Same five fields, types and order as SPacketHeader, so it also packs to 30 bytes; the
        /// packet methods in this class read and write through SPacketHeader.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPacketHeader2
        {
            public UInt64 PacketSignature;
            public uint PacketLength;
            public UInt16 PacketVersion;
            public UInt64 Reserved1;
            public UInt64 Reserved2;
        }

        /// <summary>
        /// Payload holds only the body; the 8 header bytes live in Header and are written
        /// separately, so Header.PayloadLength equals body length plus 8 once
        /// CalculatePayloadLength has run.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPayload
        {
            public SPayloadHeader Header;
            public byte[] Payload;
        }

        /// <summary>
        /// Packs to 2 + 4 + 2 = 8 bytes, written and read in declaration order: type, length,
        /// version. PayloadLength is unsigned and counts these 8 bytes as well as the body.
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
        /// Differs from SPayloadHeader: an 8-byte signature comes first and the length is a signed
        /// int, so it packs to 8 + 2 + 4 + 2 = 16 bytes; the payload methods in this class use the
        /// 8-byte SPayloadHeader form.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        [Serializable]
        public struct SPayloadHeader2
        {
            public UInt64 PayloadSignature;
            public UInt16 PayloadType;
            public int PayloadLength;
            public UInt16 PayloadVersion;
        }

        //Methods
        public static SPayload ByteArrayToPayload(byte[] byteArray, ref uint index)
        {
            // Parses one payload starting at index and leaves index just past its last body byte,
            // so a caller can read the next item from the same buffer. The three header fields
            // advance index by 2, 4 and 2 bytes, 8 in all; BitConverter throws ArgumentException
            // if fewer bytes than a field needs remain.
            SPayload payload = new SPayload();

            payload.Header.PayloadType = BitConverter.ToUInt16(byteArray, (int)index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadType);

            payload.Header.PayloadLength = BitConverter.ToUInt32(byteArray, (int)index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadLength);

            payload.Header.PayloadVersion = BitConverter.ToUInt16(byteArray, (int)index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadVersion);

            // 8 for SPayloadHeader under Pack = 1; the stored length includes these header bytes,
            // so the body is PayloadLength minus 8.
            uint headerSize = (uint)Marshal.SizeOf(payload.Header);
            // The first test short-circuits before the unsigned subtraction, so a length below 8
            // is rejected instead of wrapping round to a huge body size. The second rejects a body
            // that would run past the array's end. Example: PayloadLength 13 means a 5-byte body,
            // accepted only if at least 5 bytes follow the payload header.
            if (payload.Header.PayloadLength < headerSize ||
                payload.Header.PayloadLength - headerSize > (uint)byteArray.Length - index)
            {
                throw new ArgumentOutOfRangeException("byteArray", "Payload length does not match the available data.");
            }
            uint remainingLength = payload.Header.PayloadLength - headerSize;
            payload.Payload = new byte[remainingLength];
            // Each copied byte advances index, so on return index equals the body start plus the
            // body length.
            for (int i = 0; i < remainingLength; i++)
            {
                payload.Payload[i] = byteArray[index++];
            }

            return payload;
        }
        public static SPacket ByteArrayToPacket(byte[] byteArray, ref uint index)
        {
            SPacket packet = new SPacket();
            // Reads the signature at index without moving past it. On a mismatch the method
            // returns at once with only PacketSignature set, index unchanged and Payload.Payload
            // null, so callers must compare packet.Header.PacketSignature with PacketSignature
            // before using the result.
            packet.Header.PacketSignature = BitConverter.ToUInt64(byteArray, (int)index);
            
            // On a match the reads follow SPacketHeader order, 8 + 4 + 2 + 8 + 8 = 30 bytes, and
            // the payload is parsed from the byte after them.
            if (packet.Header.PacketSignature == PacketSignature)
            {
                index += 8;

                // PacketLength is stored as read and not checked against the array or the
                // payload's own length; only ByteArrayToPayload checks its body against the
                // available data.
                packet.Header.PacketLength = BitConverter.ToUInt32(byteArray, (int)index);
                index += sizeof(UInt32);

                packet.Header.PacketVersion = BitConverter.ToUInt16(byteArray, (int)index);
                index += sizeof(UInt16);

                packet.Header.Reserved1 = BitConverter.ToUInt64(byteArray, (int)index);
                index += sizeof(UInt64);

                packet.Header.Reserved2 = BitConverter.ToUInt64(byteArray, (int)index);
                index += sizeof(UInt64);

                // The payload header and body start right after Reserved2, and ByteArrayToPayload
                // moves index past them, so on success index points just beyond the parsed
                // payload.
                packet.Payload = ByteArrayToPayload(byteArray, ref index);
            }
            return packet;
        }
        public static byte[] PayloadToByteArray(SPayload payload)
        {
            // The array is sized from the stored PayloadLength, so CalculatePayloadLength or
            // CreateStringPayload must set it after the body is final; a length smaller than 8
            // plus the body makes a CopyTo throw ArgumentException, and a larger one leaves
            // trailing zero bytes.
            byte[] byteArray = new byte[payload.Header.PayloadLength];
            uint index = 0;

            // Same order ByteArrayToPayload reads: type, length, version, each in BitConverter's
            // platform byte order, with the body following at offset 8.
            BitConverter.GetBytes(payload.Header.PayloadType).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadType);

            BitConverter.GetBytes(payload.Header.PayloadLength).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadLength);

            BitConverter.GetBytes(payload.Header.PayloadVersion).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadVersion);

            payload.Payload.CopyTo(byteArray, index);
            index += (uint)payload.Payload.Length;

            return byteArray;
        }
        public static byte[] PacketToByteArray(SPacket packet)
        {
            // Sized from PacketLength, so CalculatePacketLength must have run after the body was
            // filled. Example: a 5-byte body gives PayloadLength 13 and PacketLength 43, laid out
            // as 30 header bytes, 8 payload header bytes and 5 body bytes.
            byte[] byteArray = new byte[packet.Header.PacketLength];
            uint index = 0;

            // The five packet header writes mirror ByteArrayToPacket's reads; the payload fields
            // that follow repeat PayloadToByteArray's layout inline rather than calling it.
            BitConverter.GetBytes(packet.Header.PacketSignature).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Header.PacketSignature);

            BitConverter.GetBytes(packet.Header.PacketLength).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Header.PacketLength);

            BitConverter.GetBytes(packet.Header.PacketVersion).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Header.PacketVersion);

            BitConverter.GetBytes(packet.Header.Reserved1).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Header.Reserved1);

            BitConverter.GetBytes(packet.Header.Reserved2).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Header.Reserved2);

            // The payload header starts at offset 30, immediately after Reserved2.
            BitConverter.GetBytes(packet.Payload.Header.PayloadType).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Payload.Header.PayloadType);

            BitConverter.GetBytes(packet.Payload.Header.PayloadLength).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Payload.Header.PayloadLength);

            BitConverter.GetBytes(packet.Payload.Header.PayloadVersion).CopyTo(byteArray, index);
            index += (uint)Marshal.SizeOf(packet.Payload.Header.PayloadVersion);

            // The body begins at offset 38; a null body throws NullReferenceException here, which
            // InitPayload avoids by starting with an empty array.
            packet.Payload.Payload.CopyTo(byteArray, index);
            index += (uint)packet.Payload.Payload.Length;

            return byteArray;
        }

        public static void InitPayload(out SPayload payload, UInt16 payloadType, ushort payloadVersion)
        {
            // PayloadLength stays 0; the caller fills the body and then runs
            // CalculatePayloadLength or CalculatePacketLength.
            payload = new SPayload();
            payload.Header.PayloadType = payloadType;
            payload.Header.PayloadVersion = payloadVersion;
            // An empty, non-null body keeps the length and serialise methods from dereferencing
            // null and yields PayloadLength 8 when nothing is added.
            payload.Payload = new byte[0];
        }
        public static void InitPacket(out SPacket packet, UInt16 payloadType, ushort payloadVersion)
        {
            packet = new SPacket();
            // Reserved1, Reserved2 and both length fields stay 0 until the caller or
            // CalculatePacketLength sets them.
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            // Passing the struct field as out writes the payload straight into packet, so no copy
            // has to be assigned back.
            InitPayload(out packet.Payload, payloadType, payloadVersion);
        }
        public static void CalculatePacketLength(ref SPacket packet)
        {
            // Must run first: the packet length is the 30-byte header plus the just-updated
            // PayloadLength, so skipping it would carry a stale payload length into the packet
            // length.
            CalculatePayloadLength(ref packet.Payload);
            packet.Header.PacketLength = (uint)Marshal.SizeOf(packet.Header) + packet.Payload.Header.PayloadLength;
        }
        public static void CalculatePayloadLength(ref SPayload payload)
        {
            // Header size 8 plus body length, so a 5-byte body gives 13; a null body throws
            // NullReferenceException.
            payload.Header.PayloadLength = (uint)Marshal.SizeOf(payload.Header) + (uint)(payload.Payload.Length);
        }

        //Create Payloads
        public static SPayload CreateStringPayload(string str, UInt16 dataType)
        {
            // Builds a ready-to-serialise payload in one step: the version is fixed at 1, the body
            // is the UTF-8 encoding of str, and the length is computed as CalculatePayloadLength
            // would. Example: "abc" encodes to 3 bytes and gives PayloadLength 11. A null str
            // makes GetBytes throw ArgumentNullException.
            var payload = new SPayload();
            payload.Header.PayloadType = dataType;
            payload.Header.PayloadVersion = 1;
            payload.Payload = Encoding.UTF8.GetBytes(str);
            payload.Header.PayloadLength = (uint)(Marshal.SizeOf(payload.Header) + payload.Payload.Length);
            return payload;
        }

        //Binary data as Base64 xml element
        public static XElement BinaryToXElement(byte[] data)
        {
            // The DataLength attribute carries the byte count that XElementToBinary checks after
            // decoding; the Encoding attribute is not read back by XElementToBinary.
            var base64 = Convert.ToBase64String(data);
            return new XElement("BinaryData", new XAttribute("Encoding", "Base64"), new XAttribute("DataLength", data.Length.ToString()), base64);
        }
        public static byte[] XElementToBinary(XElement binElement)
        {
            // First() throws InvalidOperationException when there is no DataLength attribute; the
            // element's name is not checked.
            var length = binElement.Attributes("DataLength").First();
            // Text that is not valid Base64 throws FormatException.
            var binary = Convert.FromBase64String(binElement.Value);
            // A DataLength that differs from the decoded byte count returns null instead of the
            // bytes, so callers must handle null as well as exceptions. Example: three bytes
            // encode to four Base64 characters with DataLength 3 and round-trip intact.
            if (Convert.ToInt32(length.Value) == binary.Length)
            {
                return binary;
            }
            return null;
        }

        //Number conversions
        public static string ConvertNumberToString(decimal number, uint padding, int numberLength)
        {
            // en-US makes the decimal point always '.', which the trimming loop below looks for.
            // Decimal keeps its scale, so 12.50m formats as "12.50".
            string response = string.Format(new CultureInfo("en-US"), "{0}", number);
            // Cuts the text to at most min(padding, numberLength) characters, truncating digits
            // rather than rounding; a negative numberLength makes Substring throw. Example:
            // 123.456m with padding 4 and numberLength 10 becomes "123.".
            response = response.Substring(0, (int)Math.Min(Math.Min(padding, numberLength), response.Length));
            // Only text that still holds a '.' is trimmed, so zeros in an integer such as "100"
            // survive; trailing zeros go first, then a dangling '.'. Example: "12.50" becomes
            // "12.5" and "123." becomes "123".
            while (response.Contains(".") && (response[response.Length-1] == '0' || response[response.Length - 1] == '.'))
            {
                response = response.Substring(0, response.Length - 1);
            }
            // For negatives the zeros are inserted after the leading '-'. Example: -3.10m with
            // padding 5 and numberLength 5 gives "-3.10", trimmed to "-3.1", padded to "-03.1".
            var index = number < 0 ? 1 : 0;
            // Pads on the left until the length reaches padding; padding 0 returns an empty string
            // because the truncation above already kept no characters. Example: 12.50m with
            // padding 6 and numberLength 8 gives "0012.5".
            while (response.Length < padding)
            {
                response = response.Insert(index, "0");
            }
            return response;
        }
        /// <summary>
        /// Letters only: a field counts as hexadecimal when it holds any of a-f or A-F, so an
        /// all-digit field is always read as decimal, and "0010" yields 10, not 16.
        /// </summary>
        static char[] hexChars = {'a', 'b', 'c', 'd', 'e', 'f', 'A', 'B', 'C', 'D', 'E', 'F'};
        /// <summary>
        /// Reads a fixed-width field of length characters at index and moves index past it even
        /// when the text fails the hex parse, so consecutive calls walk through packed fields.
        /// Substring throws ArgumentOutOfRangeException if the field would run past the end of the
        /// string, and index is then left unchanged.
        /// </summary>
        public static decimal ConvertStringToNumber(string payload, ref int index, uint length)
        {
            decimal number = 0;
            // index + length is computed as long (int plus uint), so it cannot overflow and the
            // test holds exactly when length is above zero; a zero length returns 0 without moving
            // index.
            if (index < index + length)
            {
                var numString = payload.Substring(index, (int)length);
                index += (int)length;
                if (numString.IndexOfAny(hexChars) != -1)
                {
                    int h = 0;
                    // Hex text is parsed into an int, so "00ff" yields 255; eight hex digits with
                    // the top bit set, such as "ffffffff", parse as a negative int, here -1, and
                    // text that is not valid hex, such as "1.5e3", leaves the result 0.
                    if (int.TryParse(numString, NumberStyles.HexNumber, new CultureInfo("en-US"), out h))
                    {
                        number = Convert.ToDecimal(h);
                    }
                }
                else
                {
                    // Text with no hex letter is read as an en-US decimal with '.' as the point;
                    // text that does not parse throws FormatException here rather than returning 0
                    // as the hex branch does.
                    number = Convert.ToDecimal(numString, new CultureInfo("en-US"));
                }                
            }
            return number;
        }

        //Convert
        public static object BytesToObject(Constants.EDataType datatype, byte[] data)
        {
            // Stays null for any data type without a case, so every overload returns null for
            // unknown codes.
            object value = null;
            switch (datatype)
            {
                case Constants.EDataType.Boolean:
                    {
                        // Reads one byte, true when data[0] is non-zero; ObjectToBytes writes bool
                        // as a single byte.
                        value = BitConverter.ToBoolean(data, 0);
                        break;
                    }
                case Constants.EDataType.UInt_8:
                    {
                        // A single-byte array is taken as is; any other length reads the first two
                        // bytes as a UInt16 and keeps the low byte through the unchecked cast.
                        // Example: {0x34, 0x12, 0, 0} reads as 0x1234 and becomes 0x34.
                        if (data.Length == 1)
                            value = data[0];
                        else if (data.Length == 4)
                            value = (byte)BitConverter.ToUInt16(data, 0);
                        else
                            value = (byte)BitConverter.ToUInt16(data, 0);
                        break;
                    }
                case Constants.EDataType.Int_16:
                    {
                        // In this and the integer cases below, a one-byte array is widened from
                        // data[0], so {0xFF} gives 255 even for signed types, not -1. Any other
                        // length is read from index 0 with BitConverter, the length-4 test and the
                        // fallback alike, so the array needs at least the type's width of 2, 4 or
                        // 8 bytes, or BitConverter throws ArgumentException.
                        if (data.Length == 1)
                            value = (Int16)data[0];
                        else if (data.Length == 4)
                            value = BitConverter.ToInt16(data, 0);
                        else
                            value = BitConverter.ToInt16(data, 0);
                        break;
                    }
                case Constants.EDataType.Int_32:
                    {
                        if (data.Length == 1)
                            value = (Int32)data[0];
                        else if (data.Length == 4)
                            value = BitConverter.ToInt32(data, 0);
                        else
                            value = BitConverter.ToInt32(data, 0);
                        break;
                    }
                case Constants.EDataType.Int_64:
                    {
                        if (data.Length == 1)
                            value = (Int64)data[0];
                        else if (data.Length == 4)
                            value = BitConverter.ToInt64(data, 0);
                        else
                            value = BitConverter.ToInt64(data, 0);
                        break;
                    }
                case Constants.EDataType.UInt_16:
                    {
                        if (data.Length == 1)
                            value = (UInt16)data[0];
                        else if (data.Length == 4)
                            value = BitConverter.ToUInt16(data, 0);
                        else
                            value = BitConverter.ToUInt16(data, 0);
                        break;
                    }
                case Constants.EDataType.UInt_32:
                    {
                        if (data.Length == 1)
                            value = (UInt32)data[0];
                        else if (data.Length == 4)
                            value = BitConverter.ToUInt32(data, 0);
                        else
                            value = BitConverter.ToUInt32(data, 0);
                        break;
                    }
                case Constants.EDataType.UInt_64:
                    {
                        if (data.Length == 1)
                            value = (UInt64)data[0];
                        else if (data.Length == 4)
                            value = BitConverter.ToUInt64(data, 0);
                        else
                            value = BitConverter.ToUInt64(data, 0);
                        break;
                    }
                case Constants.EDataType.Decimal:
                    {
                        // Decimal travels as a 4-byte float, so only about seven significant
                        // digits survive: Convert.ToDecimal(float) rounds to seven, and NaN or an
                        // infinite float throws OverflowException. Example: 123456.789m written by
                        // ObjectToBytes comes back as 123456.8.
                        value = Convert.ToDecimal(BitConverter.ToSingle(data, 0));
                        break;
                    }
                case Constants.EDataType.UTF8_String:
                    {
                        // Decodes the whole array, so the string must fill the buffer exactly; any
                        // trailing zero bytes become '\0' characters in the result.
                        value = Encoding.UTF8.GetString(data, 0, data.Length);
                        break;
                    }

            }
            return value;
        }
        public static object BytesToObject(byte datatype, byte[] data)
        {
            // The raw-code overloads only cast to EDataType; a code matching no case still casts
            // and falls through to null.
            return BytesToObject((Constants.EDataType)datatype, data);
        }
        public static object BytesToObject(UInt16 datatype, byte[] data)
        {
            return BytesToObject((Constants.EDataType)datatype, data);
        }
        public static object BytesToObject(UInt32 datatype, byte[] data)
        {
            return BytesToObject((Constants.EDataType)datatype, data);
        }

        public static byte[] ObjectToBytes(Constants.EDataType datatype, object obj)
        {
            // Mirror of BytesToObject: each case unboxes obj to one exact CLR type, so a boxed int
            // passed for Int_16 or UInt_32 throws InvalidCastException instead of converting, and
            // a null obj throws in every listed case. Unknown data types return null.
            byte[] data = null;
            switch (datatype)
            {
                case Constants.EDataType.Boolean:
                    {
                        // GetBytes(bool) yields one byte, 1 or 0.
                        data = BitConverter.GetBytes((bool)obj);
                        break;
                    }
                case Constants.EDataType.UInt_8:
                    {
                        // Unlike the other integers this is a literal one-byte array, which
                        // BytesToObject takes as is because of its length.
                        data = new byte[1]{ (byte)obj};
                        break;
                    }
                case Constants.EDataType.Int_16:
                    {
                        // Widths follow BitConverter: 2 bytes for the 16-bit types, 4 for 32-bit
                        // and 8 for 64-bit, in the platform's byte order.
                        data = BitConverter.GetBytes((Int16)obj);
                        break;
                    }
                case Constants.EDataType.Int_32:
                    {
                        data = BitConverter.GetBytes((Int32)obj);
                        break;
                    }
                case Constants.EDataType.Int_64:
                    {
                        data = BitConverter.GetBytes((Int64)obj);
                        break;
                    }
                case Constants.EDataType.UInt_16:
                    {
                        data = BitConverter.GetBytes((UInt16)obj);
                        break;
                    }
                case Constants.EDataType.UInt_32:
                    {
                        data = BitConverter.GetBytes((UInt32)obj);
                        break;
                    }
                case Constants.EDataType.UInt_64:
                    {
                        data = BitConverter.GetBytes((UInt64)obj);
                        break;
                    }
                case Constants.EDataType.Decimal:
                    {
                        // Narrowed to float before encoding, so the result is 4 bytes and any
                        // precision beyond a float is lost; BytesToObject widens it back.
                        data = BitConverter.GetBytes(decimal.ToSingle((decimal)obj));
                        break;
                    }
                case Constants.EDataType.UTF8_String:
                    {
                        // Variable length: the byte count depends on the characters, for example
                        // "é" takes 2 bytes.
                        data = Encoding.UTF8.GetBytes((string)obj);
                        break;
                    }
            }
            return data;
        }
        public static byte[] ObjectToBytes(UInt32 datatype, object obj)
        {
            // Like the BytesToObject overloads, these only cast the raw code to EDataType.
            return ObjectToBytes((Constants.EDataType)datatype, obj);
        }
        public static byte[] ObjectToBytes(byte datatype, object obj)
        {
            return ObjectToBytes((Constants.EDataType)datatype, obj);
        }
        public static byte[] ObjectToBytes(UInt16 datatype, object obj)
        {
            return ObjectToBytes((Constants.EDataType)datatype, obj);
        }



        

        public static bool ObjectToZippedXml(object obj, string fileName, string directoryPath)
        {
            // Only ToXml returning false makes the result false; file and zip errors surface as
            // exceptions.
            bool success = true;

            // The XML is first saved beside the target as fileName + ".xml" and deleted after
            // zipping; the zip itself is written to fileName with no extension added, replacing
            // any file of that name.
            String path = Path.Combine(directoryPath, fileName + ".xml");
            String zipPath = Path.Combine(directoryPath, fileName);

            var xml = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"));
            var root = new XElement("Root");
            // ZippedXmlToObject's byte-array overload reads this attribute back as version, taking
            // it as Root's first attribute.
            root.SetAttributeValue("Version", (ushort)C1Packet.PacketVersion);
            // dynamic binding accepts any object; a runtime type without a matching ToXml(ref
            // XElement) method throws RuntimeBinderException at the call below rather than failing
            // at compile time.
            dynamic dynamicObj = obj;
            // Named after the runtime type, such as "CChannel"; GetObjectFromElementName maps that
            // same name back to a new instance on load, so a type must also be listed there to be
            // loadable.
            XElement elm = new XElement(dynamicObj.GetType().Name);

            // ToXml fills elm in place; when it returns false nothing is written to disk.
            if (dynamicObj.ToXml(ref elm))
            {
                root.Add(elm);

                xml.Add(root);
                xml.Save(path);

                // FileShare.None keeps other openers out while the archive is written; SetLevel
                // takes 0 to 9, and 3 favours speed over size.
                ZipOutputStream zipStream = new ZipOutputStream(File.Open(zipPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None));
                //create the compression level
                zipStream.SetLevel(3);
                // The single entry is named after fileName, not the .xml path; CleanName
                // normalises it, for example turning backslashes into forward slashes.
                ZipEntry zipEntry = new ZipEntry(ZipEntry.CleanName(fileName));
                //Tell the Zipstream wwhat we are going to zip
                zipStream.PutNextEntry(zipEntry);

                //Read the files and format it to bytes.
                byte[] buffer = new byte[4096]; // 4K is optimum
                // The temporary XML is read back after Save has closed it and streamed through the
                // 4 KB buffer into the open entry.
                using (var fileStreamInput = File.OpenRead(path))
                {
                    StreamUtils.Copy(fileStreamInput, zipStream, buffer);
                }
                //Close everything
                zipStream.CloseEntry();
                zipStream.IsStreamOwner = true;   // Makes the Close also Close the underlying stream
                zipStream.Close();

                // Deleted only after the zip has been closed, so just the archive remains.
                File.Delete(path);
            }
            else
                success = false;
            
            return success;
        }

        /// <summary>
        /// Every entry is extracted to the same Temp.xml in the temp folder, so only the last entry
        /// is loaded. DTDs and external resolution are turned off for the load. The first child of
        /// Root names the type, and that element's first child is passed to FromXml. Returns false
        /// for a zip with no entry, a non-Root document, an unknown type name, or a FromXml failure.
        /// </summary>
        public static bool ZippedXmlToObject(string pathToZippedFile, out object obj)
        {
            // Starts true; only the checks below turn it false.
            bool success = true;
            obj = null;

            // A fixed name in the temp folder shared with the byte-array overload, so the two
            // loads must not run at the same time; the file is left in place after loading.
            String path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Temp.xml");
            // The ZipFile keeps the archive file open until Close below.
            ZipFile zipFile = new ZipFile(File.OpenRead(pathToZippedFile));
            // Counted before extracting because an empty archive writes no Temp.xml, which would
            // otherwise leave a missing file or an older load's content to be parsed.
            bool extracted = zipFile.Count > 0;
            foreach (ZipEntry entry in zipFile)
            {
                String entryFileName = entry.Name;

                byte[] buffer = new byte[4096]; // 4K is optimum
                Stream zipStream = zipFile.GetInputStream(entry);

                using (FileStream f = File.Create(path))
                    StreamUtils.Copy(zipStream, f, buffer);
            }
            zipFile.IsStreamOwner = true; // Makes close also shut the underlying stream
            zipFile.Close(); // Ensure we release resources
            if (!extracted)
                return false;

            XDocument document;
            // IgnoreWhitespace drops indentation text nodes, so FirstNode on Root and on the type
            // element lands on elements and the as-casts below do not yield null for whitespace.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
            using (var reader = XmlReader.Create(path, readerSettings))
                document = XDocument.Load(reader);
            // The XML declaration is not a node, so for files written by ObjectToZippedXml the
            // first node is Root; a leading comment or processing instruction makes root null and
            // the next line throw NullReferenceException.
            var root = document.FirstNode as XElement;

            if (root.Name.LocalName == "Root")
            {
                // If Root has no child element, node is null and reading its name throws
                // NullReferenceException instead of returning false.
                var node = root.FirstNode as XElement;
                obj = GetObjectFromElementName(node.Name.LocalName);
                // FromXml receives the type element's first child, not the type element itself,
                // and null when it has none.
                node = node.FirstNode as XElement;
                // The dynamic null test catches names GetObjectFromElementName does not know;
                // FromXml is then bound at run time just as ToXml is when saving.
                if ((dynamic)obj == null || !((dynamic)obj).FromXml(node))
                    success = false;
            }
            else
                success = false;

            return success;
        }

        public static bool ZippedXmlToObject(byte[] array, out object obj, out int version)
        {
            // Same flow as the path overload, except the archive is read from memory and Root's
            // first attribute is also returned as version.
            bool success = true;
            
            version = 0;
            obj = null;

            String path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Temp.xml");
            // The archive itself needs no file; only the extracted XML touches disk, at the same
            // Temp.xml.
            ZipFile zipFile = new ZipFile(new MemoryStream(array));
            // As in the path overload, an empty archive must return false before any stale
            // Temp.xml is parsed.
            bool extracted = zipFile.Count > 0;
            foreach (ZipEntry entry in zipFile)
            {
                String entryFileName = entry.Name;

                byte[] buffer = new byte[4096]; // 4K is optimum
                Stream zipStream = zipFile.GetInputStream(entry);

                using (FileStream f = File.Create(path))
                    StreamUtils.Copy(zipStream, f, buffer);
            }
            zipFile.IsStreamOwner = true; // Makes close also shut the underlying stream
            zipFile.Close(); // Ensure we release resources
            if (!extracted)
                return false;

            XDocument xml;
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
            using (var reader = XmlReader.Create(path, readerSettings))
                xml = XDocument.Load(reader);

            if (xml != null)
            {
                var root = xml.FirstNode as XElement;

                if(root.Name.LocalName == "Root")
                {
                    // FirstAttribute is the Version that ObjectToZippedXml writes; a Root without
                    // attributes throws NullReferenceException and a non-numeric value throws
                    // FormatException.
                    version = Convert.ToInt32(root.FirstAttribute.Value);
                    
                    var node = root.FirstNode as XElement;
                    obj = GetObjectFromElementName(node.Name.LocalName);
                    node = node.FirstNode as XElement;
                    // As in the path overload, an unknown type name or a FromXml result of false
                    // sets the result to false.
                    if ((dynamic)obj == null || !((dynamic)obj).FromXml(node))
                        success = false;
                }
                else
                    success = false;
            }


            // version holds Root's attribute whenever Root was found, even when FromXml then
            // failed, and stays 0 when the method failed earlier.
            return success;
        }

        public static Object GetObjectFromElementName(string name)
        {
            // Matching uses string.Equals, so it is exact and case-sensitive; the first match
            // returns a fresh default-constructed instance and an unknown name falls through to
            // the null below. Every name matches the class it creates, which is the GetType().Name
            // that ObjectToZippedXml writes, so a type absent here can be saved but not loaded.
            Object obj = null;

            if (name.Equals("CChannel"))
            { return (Object)new CChannel(); }
            if (name.Equals("CInput"))
            { return (Object)new CInput(); }
            if (name.Equals("CAutomaticGainControl"))
            { return (Object)new CAutomaticGainControl(); }
            if (name.Equals("CMicrophone"))
            { return (Object)new CMicrophone(); }
            if (name.Equals("COutput"))
            { return (Object)new COutput(); }
            if (name.Equals("CTelcoReceive"))
            { return (Object)new CTelcoReceive(); }
            if (name.Equals("CTelcoTransmit"))
            { return (Object)new CTelcoTransmit(); }
            if (name.Equals("CVoipTransmit"))
            { return (Object)new CVoipTransmit(); }
            if (name.Equals("CUsbTransmit"))
            { return (Object)new CUsbTransmit(); }
            if (name.Equals("CFilter"))
            { return (Object)new CFilter(); }
            if (name.Equals("CCompressor"))
            { return (Object)new CCompressor(); }
            if (name.Equals("CProcBlock"))
            { return (Object)new CProcBlock(); }
            if (name.Equals("CFader"))
            { return (Object)new CFader(); }
            if (name.Equals("CEthernetValues"))
            { return (Object)new CEthernetValues(); }
            if (name.Equals("CUsbReceive"))
            { return (Object)new CUsbReceive(); }
            if (name.Equals("CVoipReceive"))
            { return (Object)new CVoipReceive(); }
            if (name.Equals("CSignalGenerator"))
            { return (Object)new CSignalGenerator(); }
            if (name.Equals("CAdaptiveVolume"))
            { return (Object)new CAdaptiveVolume(); }
            if (name.Equals("CFeedbackElimination"))
            { return (Object)new CFeedbackElimination(); }
            if (name.Equals("CNoiseGate"))
            { return (Object)new CNoiseGate(); }
            if (name.Equals("CSoundMask"))
            { return (Object)new CSoundMask(); }
            if (name.Equals("CDelay"))
            { return (Object)new CDelay(); }
            if (name.Equals("CGraphicEqualizer"))
            { return (Object)new CGraphicEqualizer(); }
            if (name.Equals("CSpeakerOutput"))
            { return (Object)new CSpeakerOutput(); }
            if (name.Equals("CLimiter"))
            { return (Object)new CLimiter(); }
            if (name.Equals("CBeamFormingMicrophone"))
            { return (Object)new CBeamFormingMicrophone(); }
            if (name.Equals("CVersion"))
            { return (Object)new CVersion(); }
            if (name.Equals("CTimedEvent"))
            { return (Object)new CTimedEvent(); }
            if (name.Equals("CGRDevice"))
            { return (Object)new CGRDevice(); }
            if (name.Equals("CGlobalSystem"))
            { return (Object)new CGlobalSystem(); }
            if (name.Equals("CSNMPSettings"))
            { return (Object)new CSNMPSettings(); }
            if (name.Equals("CGate"))
            { return (Object)new CGate(); }
            if (name.Equals("CNoiseCancellation"))
            { return (Object)new CNoiseCancellation(); }
            if (name.Equals("CGLink"))
            { return (Object)new CGLink(); }
            if (name.Equals("CGatingGroupProps"))
            { return (Object)new CGatingGroupProps(); }
            if (name.Equals("CVirtualReference"))
            { return (Object)new CVirtualReference(); }
            if (name.Equals("CGPIOProps"))
            { return (Object)new CGPIOProps(); }
            if (name.Equals("CCrosspoint"))
            { return (Object)new CCrosspoint(); }
            if (name.Equals("CBasicMicrophone"))
            { return (Object)new CBasicMicrophone(); }
            if (name.Equals("CCommand"))
            { return (Object)new CCommand(); }
            if (name.Equals("CVTable"))
            { return (Object)new CVTable(); }
            if (name.Equals("CVTableDevice"))
            { return (Object)new CVTableDevice(); }
            if (name.Equals("CLocationID"))
            { return (Object)new CLocationID(); }
            if (name.Equals("CIDNode"))
            { return (Object)new CIDNode(); }
            if (name.Equals("CConnection"))
            { return (Object)new CConnection(); }
            if (name.Equals("CTimedEvents"))
            { return (Object)new CTimedEvents(); }
            if (name.Equals("CMeter"))
            { return (Object)new CMeter(); }
            if (name.Equals("CPhysicalRoom"))
            { return (Object)new CPhysicalRoom(); }
            if (name.Equals("CSubroom"))
            { return (Object)new CSubroom(); }
            if (name.Equals("CPhysicalComponent"))
            { return (Object)new CPhysicalComponent(); }
            if (name.Equals("CDivider"))
            { return (Object)new CDivider(); }
            if (name.Equals("CComponentGroup"))
            { return (Object)new CComponentGroup(); }
            if (name.Equals("CLogicalComponent"))
            { return (Object)new CLogicalComponent(); }
            if (name.Equals("CRoomChannel"))
            { return (Object)new CRoomChannel(); }
            if (name.Equals("CDeviceResource"))
            { return (Object)new CDeviceResource(); }
            if (name.Equals("CAudioConfiguration"))
            { return (Object)new CAudioConfiguration(); }
            if (name.Equals("CConfig"))
            { return (Object)new CConfig(); }
            if (name.Equals("CPreset"))
            { return (Object)new CPreset(); }
            if (name.Equals("CIDList"))
            { return (Object)new CIDList(); }
            if (name.Equals("CDanteInput"))
            { return (Object)new CDanteInput(); }
            if (name.Equals("CKernel"))
            { return (Object)new CKernel(); }
            if (name.Equals("CConnectorsInUse"))
            { return (Object)new CConnectorsInUse(); }
            if (name.Equals("CDevicePoolResource"))
            { return (Object)new CDevicePoolResource(); }
            if (name.Equals("CChannelConnector"))
            { return (Object)new CChannelConnector(); }
            if (name.Equals("CPLinkDeviceAllocation"))
            { return (Object)new CPLinkDeviceAllocation(); }
            if (name.Equals("CGPIOPin"))
            { return (Object)new CGPIOPin(); }
            if (name.Equals("CKernelRoomChannel"))
            { return (Object)new CKernelRoomChannel(); }
            if (name.Equals("CStackSettings"))
            { return (Object)new CStackSettings(); }
            if (name.Equals("CGatingGroup"))
            { return (Object)new CGatingGroup(); }
            if (name.Equals("COutputRef"))
            { return (Object)new COutputRef(); }
            if (name.Equals("CEventAction"))
            { return (Object)new CEventAction(); }
            if (name.Equals("CMacro"))
            { return (Object)new CMacro(); }
            if (name.Equals("CCommandString"))
            { return (Object)new CCommandString(); }
            if (name.Equals("CController"))
            { return (Object)new CController(); }
            if (name.Equals("CControllerAllocationObj"))
            { return (Object)new CControllerAllocationObj(); }
            if (name.Equals("CDeviceCardPair"))
            { return (Object)new CDeviceCardPair(); }
            if (name.Equals("COutputGR"))
            { return (Object)new COutputGR(); }
            if (name.Equals("CConvergeMatrixEvent"))
            { return (Object)new CConvergeMatrixEvent(); }
            if (name.Equals("CConvMatrixEvtCommand"))
            { return (Object)new CConvMatrixEvtCommand(); }
            if (name.Equals("CSerialPort"))
            { return (Object)new CSerialPort(); }
            if (name.Equals("CDanteCardInfo"))
            { return (Object)new CDanteCardInfo(); }
            if (name.Equals("CRedundantDevInfo"))
            { return (Object)new CRedundantDevInfo(); }
            if (name.Equals("CDanteOutput"))
            { return (Object)new CDanteOutput(); }
            if (name.Equals("CSMTP"))
            { return (Object)new CSMTP(); }
            if (name.Equals("CEQBand"))
            { return (Object)new CEQBand(); }
            if (name.Equals("CSundanceKernel"))
            { return (Object)new CSundanceKernel(); }
            if (name.Equals("CAudioPresence"))
            { return (Object)new CAudioPresence(); }
            if (name.Equals("CExpDanteInput"))
            { return (Object)new CExpDanteInput(); }
            if (name.Equals("CExpDanteOutput"))
            { return (Object)new CExpDanteOutput(); }
            if (name.Equals("CDevCard"))
            { return (Object)new CDevCard(); }
            if (name.Equals("CTimpDeviceProps"))
            { return (Object)new CTimpDeviceProps(); }
            if (name.Equals("CPartitionState"))
            { return (Object)new CPartitionState(); }
            if (name.Equals("CRoomState"))
            { return (Object)new CRoomState(); }
            if (name.Equals("CRoomStateTable"))
            { return (Object)new CRoomStateTable(); }
            if (name.Equals("CVoipPhone"))
            { return (Object)new CVoipPhone(); }
            if (name.Equals("CVoipConnection"))
            { return (Object)new CVoipConnection(); }
            if (name.Equals("CVoipBase"))
            { return (Object)new CVoipBase(); }
            if (name.Equals("CSystemPoolResource"))
            { return (Object)new CSystemPoolResource(); }
            if (name.Equals("CTelcoConfig"))
            { return (Object)new CTelcoConfig(); }
            if (name.Equals("CBeamForm2DeviceProps"))
            { return (Object)new CBeamForm2DeviceProps(); }
            if (name.Equals("CUserDefinedProjectProperty"))
            { return (Object)new CUserDefinedProjectProperty(); }
            if (name.Equals("CProjectNote"))
            { return (Object)new CProjectNote(); }
            if (name.Equals("CFVAnnotation"))
            { return (Object)new CFVAnnotation(); }
            if (name.Equals("CFVPosition"))
            { return (Object)new CFVPosition(); }
            if (name.Equals("CFVData"))
            { return (Object)new CFVData(); }
            if (name.Equals("CFVLock"))
            { return (Object)new CFVLock(); }
            if (name.Equals("CGatePresence"))
            { return (Object)new CGatePresence(); }
            if (name.Equals("CStandardMicrophone"))
            { return (Object)new CStandardMicrophone(); }
            if (name.Equals("COutputRefCustomProps"))
            { return (Object)new COutputRefCustomProps(); }
            if (name.Equals("CIDPair"))
            { return (Object)new CIDPair(); }
            if (name.Equals("COutputRefCustomTracker"))
            { return (Object)new COutputRefCustomTracker(); }
            if (name.Equals("COutputRefProps"))
            { return (Object)new COutputRefProps(); }
            if (name.Equals("COutputRefCpt"))
            { return (Object)new COutputRefCpt(); }
            if (name.Equals("CVTablePlink"))
            { return (Object)new CVTablePlink(); }
            if (name.Equals("CBFZone"))
            { return (Object)new CBFZone(); }
            if (name.Equals("CNoiseCancellation2"))
            { return (Object)new CNoiseCancellation2(); }
            if (name.Equals("CFeedbackNotch"))
            { return (Object)new CFeedbackNotch(); }
            if (name.Equals("CDialog20DeviceProps"))
            { return (Object)new CDialog20DeviceProps(); }
            if (name.Equals("CCP2USBExpanderDeviceProps"))
            { return (Object)new CCP2USBExpanderDeviceProps(); }
            if (name.Equals("CCP2GPIOExpanderDeviceProps"))
            { return (Object)new CCP2GPIOExpanderDeviceProps(); }
            if (name.Equals("CDialogMicrophone"))
            { return (Object)new CDialogMicrophone(); }
            if (name.Equals("CVoipSkypeBase"))
            { return (Object)new CVoipSkypeBase(); }
            if (name.Equals("CVoipSkypePhone"))
            { return (Object)new CVoipSkypePhone(); }
            if (name.Equals("CDialog20Transmitter"))
            { return (Object)new CDialog20Transmitter(); }
            if (name.Equals("CDialog20RunProps"))
            { return (Object)new CDialog20RunProps(); }
            if (name.Equals("CUsbReceiveExp"))
            { return (Object)new CUsbReceiveExp(); }
            if (name.Equals("CUsbTransmitExp"))
            { return (Object)new CUsbTransmitExp(); }
            if (name.Equals("CDeviceNetworkInfo"))
            { return (Object)new CDeviceNetworkInfo(); }
            if (name.Equals("CVoipVlan"))
            { return (Object)new CVoipVlan(); }
            if (name.Equals("CHuddleDeviceProps"))
            { return (Object)new CHuddleDeviceProps(); }
            if (name.Equals("CHuddleAuxReceive"))
            { return (Object)new CHuddleAuxReceive(); }
            if (name.Equals("CHuddleAuxTransmit"))
            { return (Object)new CHuddleAuxTransmit(); }
            if (name.Equals("CHuddleMicrophone"))
            { return (Object)new CHuddleMicrophone(); }
            if (name.Equals("CHuddleOutput"))
            { return (Object)new CHuddleOutput(); }
            if (name.Equals("CHuddleLineInput"))
            { return (Object)new CHuddleLineInput(); }
            if (name.Equals("CHuddleSpeakerOutput"))
            { return (Object)new CHuddleSpeakerOutput(); }
            if (name.Equals("CBluetoothReceive"))
            { return (Object)new CBluetoothReceive(); }
            if (name.Equals("CBluetoothTransmit"))
            { return (Object)new CBluetoothTransmit(); }
            if (name.Equals("CHuddleProcBlock"))
            { return (Object)new CHuddleProcBlock(); }
            if (name.Equals("CHuddleCompressor"))
            { return (Object)new CHuddleCompressor(); }
            if (name.Equals("CChannelTemplate"))
            { return (Object)new CChannelTemplate(); }
            if (name.Equals("CChannelTemplateLibrary"))
            { return (Object)new CChannelTemplateLibrary(); }
            if (name.Equals("CCTBeamFormingMicrophone"))
            { return (Object)new CCTBeamFormingMicrophone(); }
            if (name.Equals("CCTBeamForm2DeviceProps"))
            { return (Object)new CCTBeamForm2DeviceProps(); }
            if (name.Equals("CCTSpeakerOutput"))
            { return (Object)new CCTSpeakerOutput(); }
            if (name.Equals("CMicDelay"))
            { return (Object)new CMicDelay(); }
            if (name.Equals("CBluetoothDeviceProps"))
            { return (Object)new CBluetoothDeviceProps(); }
            if (name.Equals("CCTDanteBeamForm2DeviceProps"))
            { return (Object)new CCTDanteBeamForm2DeviceProps(); }
            if (name.Equals("CCTDBeamFormingMicrophone"))
            { return (Object)new CCTDBeamFormingMicrophone(); }
            if (name.Equals("CMixerBlock"))
            { return (Object)new CMixerBlock(); }
            if (name.Equals("CFVLine"))
            { return (Object)new CFVLine(); }
            if (name.Equals("CMixerBlockGroup"))
            { return (Object)new CMixerBlockGroup(); }
            
            // Each test is an exact name match returning at once, so a new type needs one more
            // test of this form before the final return.
            if (name.Equals("CDiscovery"))
            { return (Object)new CDiscovery(); }
            if (name.Equals("CDisconnect"))
            { return (Object)new CDisconnect(); }
            if (name.Equals("CConnect"))
            { return (Object)new CConnect(); }
            if (name.Equals("CFirmwareUpdate"))
            { return (Object)new CFirmwareUpdate(); }
            if (name.Equals("CFirmwareUpgradeStatus"))
            { return (Object)new CFirmwareUpgradeStatus(); }
            if (name.Equals("CSystemReset"))
            { return (Object)new CSystemReset(); }
            if (name.Equals("CMeterCmd"))
            { return (Object)new CMeterCmd(); }
            if (name.Equals("CGetValue"))
            { return (Object)new CGetValue(); }
            if (name.Equals("CSetValue"))
            { return (Object)new CSetValue(); }
            if (name.Equals("CGetLog"))
            { return (Object)new CGetLog(); }
            if (name.Equals("CGetSystemFileCmd"))
            { return (Object)new CGetSystemFileCmd(); }
            if (name.Equals("CSetSystemFileCmd"))
            { return (Object)new CSetSystemFileCmd(); }
            if (name.Equals("CVTableCmd"))
            { return (Object)new CVTableCmd(); }
            if (name.Equals("CSystemShutdown"))
            { return (Object)new CSystemShutdown(); }
            if (name.Equals("CSystemDefault"))
            { return (Object)new CSystemDefault(); }
            if (name.Equals("CMatrixCmd"))
            { return (Object)new CMatrixCmd(); }
            if (name.Equals("CVersionCmd"))
            { return (Object)new CVersionCmd(); }
            if (name.Equals("CMacroDelay"))
            { return (Object)new CMacroDelay(); }
            if (name.Equals("CGetLiveValues"))
            { return (Object)new CGetLiveValues(); }
            if (name.Equals("CGpioOutputPinUpdate"))
            { return (Object)new CGpioOutputPinUpdate(); }
            if (name.Equals("CRunCommand"))
            { return (Object)new CRunCommand(); }
            if (name.Equals("CDanteGlobalPortCmd"))
            { return (Object)new CDanteGlobalPortCmd(); }
            if (name.Equals("CDeleteFiles"))
            { return (Object)new CDeleteFiles(); }
            if (name.Equals("CClearMatrix"))
            { return (Object)new CClearMatrix(); }
            if (name.Equals("CTransferFile"))
            { return (Object)new CTransferFile(); }
            if (name.Equals("CHeartBeat"))
            { return (Object)new CHeartBeat(); }
            if (name.Equals("CFileContainer"))
            { return (Object)new CFileContainer(); }
            if (name.Equals("CPassFilterCmd"))
            { return (Object)new CPassFilterCmd(); }
            if (name.Equals("CShelvingFilterCmd"))
            { return (Object)new CShelvingFilterCmd(); }
            if (name.Equals("CPeqFilterCmd"))
            { return (Object)new CPeqFilterCmd(); }
            if (name.Equals("CHornFilterCmd"))
            { return (Object)new CHornFilterCmd(); }
            if (name.Equals("CCrossoverFilterCmd"))
            { return (Object)new CCrossoverFilterCmd(); }
            if (name.Equals("CNotchFilterCmd"))
            { return (Object)new CNotchFilterCmd(); }
            if (name.Equals("CClearFilter"))
            { return (Object)new CClearFilter(); }
            if (name.Equals("CStackDateTimeCmd"))
            { return (Object)new CStackDateTimeCmd(); }
            if (name.Equals("CAudioPresenceCmd"))
            { return (Object)new CAudioPresenceCmd(); }
            if (name.Equals("CGatePresenceCmd"))
            { return (Object)new CGatePresenceCmd(); }
            if (name.Equals("CIdentify"))
            { return (Object)new CIdentify(); }
            if (name.Equals("CSystemChecks"))
            { return (Object)new CSystemChecks(); }
            if (name.Equals("CSignalGeneratorCmd"))
            { return (Object)new CSignalGeneratorCmd(); }
            if (name.Equals("CDividerStateChange"))
            { return (Object)new CDividerStateChange(); }
            if (name.Equals("CPartitionPresetChange"))
            { return (Object)new CPartitionPresetChange(); }
            if (name.Equals("CStackChanged"))
            { return (Object)new CStackChanged(); }
            if (name.Equals("CFeedbackControl"))
            { return (Object)new CFeedbackControl(); }
            if (name.Equals("CIPAddressChanged"))
            { return (Object)new CIPAddressChanged(); }
            if (name.Equals("CSetRelativeValue"))
            { return (Object)new CSetRelativeValue(); }
            if (name.Equals("CRamp"))
            { return (Object)new CRamp(); }
            if (name.Equals("CRFScanCmd"))
            { return (Object)new CRFScanCmd(); }
            if (name.Equals("CGetStackNetworkInfo"))
            { return (Object)new CGetStackNetworkInfo(); }
            if (name.Equals("CCommitChangesCmd"))
            { return (Object)new CCommitChangesCmd(); }
            if (name.Equals("CMacroDelaySec"))
            { return (Object)new CMacroDelaySec(); }
            if (name.Equals("CTransferVoipCerts"))
            { return (Object)new CTransferVoipCerts(); }
            if (name.Equals("CGatingGroupMembership"))
            { return (Object)new CGatingGroupMembership(); }
            // obj is still null here, which both ZippedXmlToObject overloads treat as failure.
            return obj;
        }
    }
}
