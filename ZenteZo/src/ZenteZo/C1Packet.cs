using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Runtime.InteropServices;
using System.Globalization;


namespace ZenteZo
{
    /// <summary>
    /// Static helper class with no instance state. The nested structs below hold the in-memory form
    /// of a packet, and the packing methods read and write it field by field with BitConverter
    /// rather than marshalling a whole struct at once.
    /// </summary>
    public class C1Packet
    {
        //
        // Packet Packing Structures
        //
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct SPacketHeader
        {
            /// <summary>
            /// With Pack = 1 the five fields take 8 + 4 + 2 + 8 + 8 = 30 bytes, and that
            /// Marshal.SizeOf value is what CalculatePacketLength adds in front of the payload
            /// length. PacketToByteArray and ByteArrayToPacket write and read the fields in exactly
            /// this declaration order, so reordering or resizing a field changes both the wire
            /// layout and the 30-byte figure.
            /// </summary>
            public ulong PacketSignature;
            /// <summary>
            /// PacketLength counts the whole serialised packet, this header included.
            /// PacketToByteArray allocates exactly this many bytes, so CalculatePacketLength must
            /// set it before the packet is written.
            /// </summary>
            public uint PacketLength;
            public UInt16 PacketVersion;
            /// <summary>
            /// The reserved words are carried through unchanged: ByteArrayToPacket reads them,
            /// PacketToByteArray writes them, and InitPacket leaves them at zero.
            /// </summary>
            public ulong Reserved1;
            public ulong Reserved2;
        }

        /// <summary>
        /// Same fields, order and 30-byte packed layout as SPacketHeader.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct SPacketHeader2
        {
            public ulong PacketSignature;
            public uint PacketLength;
            public UInt16 PacketVersion;
            public ulong Reserved1;
            public ulong Reserved2;
        }

        /// <summary>
        /// Payload header of 2 + 4 + 2 = 8 bytes under Pack = 1. ByteArrayToPayload subtracts that
        /// 8 as headerSize, and CalculatePayloadLength and CreateStringPayload add it to the data
        /// length. The three fields go on the wire in this order.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct SPayloadHeader
        {
            /// <summary>
            /// A free 16-bit code. CreateStringPayload stores its dataType argument here, and
            /// nothing in this class interprets the value.
            /// </summary>
            public UInt16 PayloadType;
            /// <summary>
            /// PayloadLength covers this 8-byte header plus the data, not the data alone: 5 data
            /// bytes give a PayloadLength of 13.
            /// </summary>
            public uint PayloadLength;
            public UInt16 PayloadVersion;
        }

        /// <summary>
        /// Variant payload header with an 8-byte signature in front and a signed 32-bit length.
        /// Packed, it is 8 + 2 + 4 + 2 = 16 bytes, twice the size of SPayloadHeader, so the two
        /// layouts cannot be swapped on the wire.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct SPayloadHeader2
        {
            public ulong PayloadSignature;
            public UInt16 PayloadType;
            /// <summary>
            /// Signed here, unlike the uint PayloadLength of SPayloadHeader.
            /// </summary>
            public Int32 PayloadLength;
            public UInt16 PayloadVersion;
        }

        /// <summary>
        /// Pairs a payload header with its data bytes. Only Header is measured with Marshal.SizeOf;
        /// the packing methods write the array right after the header. Header.PayloadLength must
        /// therefore equal 8 plus Payload.Length before PayloadToByteArray or PacketToByteArray is
        /// called.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct SPayload
        {
            public SPayloadHeader Header;
            /// <summary>
            /// InitPayload sets this to an empty array rather than leaving it null, so length
            /// calculations work on a fresh payload. A default-constructed SPayload, and the
            /// payload of a packet rejected by ByteArrayToPacket, still have null here.
            /// </summary>
            public byte[] Payload;
        }

        /// <summary>
        /// In-memory packet: the 30-byte header followed by one payload. Because this is a struct,
        /// plain assignment copies the header fields but shares the Payload byte array; the
        /// constructor below makes an independent copy of the array.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct SPacket
        {
            public SPacketHeader Header;
            public SPayload Payload;

            /// <summary>
            /// Copy constructor. Every header field is copied by value, and the payload data goes
            /// into a newly allocated array, so changing bytes in one packet afterwards leaves the
            /// other untouched. other.Payload.Payload must not be null. A default SPacket, or one
            /// returned by ByteArrayToPacket for a non-matching signature, makes the Length access
            /// throw a NullReferenceException.
            /// </summary>
            public SPacket(SPacket other)
            {
                // Copy the Header.
                Header.PacketLength = other.Header.PacketLength;
                Header.PacketSignature = other.Header.PacketSignature;
                Header.PacketVersion = other.Header.PacketVersion;
                Header.Reserved1 = other.Header.Reserved1;
                Header.Reserved2 = other.Header.Reserved2;

                // Copy the Payload.
                Payload.Header.PayloadLength = other.Payload.Header.PayloadLength;
                Payload.Header.PayloadType = other.Payload.Header.PayloadType;
                Payload.Header.PayloadVersion = other.Payload.Header.PayloadVersion;
                // Allocating first gives this packet its own buffer of the same length, which
                // CopyTo then fills from index 0.
                Payload.Payload = new byte[other.Payload.Payload.Length];
                
                // Copy the Payload.
                other.Payload.Payload.CopyTo(Payload.Payload, 0);
            }
        }

        //
        // Packet Packing Constants
        //
        public const UInt64 PacketSignature = 0xFEEDFEEDFEEDFEED;
        /// <summary>
        /// InitPacket writes this into every new header. ObjectToZippedXml also stores it as the
        /// Version attribute of the Root element, where the second ZippedXmlToObject overload reads
        /// it back as an int (5 with the value here). ByteArrayToPacket keeps an incoming version
        /// as read and does not compare it with this constant.
        /// </summary>
        public const UInt16 PacketVersion = 5;

        // This is used to convert RoomR DataType IDs to CLR types.
        public static Dictionary<Constants.EDataType, Type> RoomRTypeIDToCLRType = new Dictionary<Constants.EDataType, Type>()
        {
	        { Constants.EDataType.Boolean, typeof(bool) },
            { Constants.EDataType.UInt_8,  typeof(byte) },
            { Constants.EDataType.UInt_16, typeof(UInt16) },
            { Constants.EDataType.UInt_32, typeof(UInt32) },
            { Constants.EDataType.UInt_64, typeof(UInt64) },
            { Constants.EDataType.Int_16,  typeof(Int16) },
            { Constants.EDataType.Int_32,  typeof(Int32) },
            { Constants.EDataType.Int_64,  typeof(Int64) },
            { Constants.EDataType.Decimal, typeof(decimal) }
        };

        
        // This is used to convert CLR types to RoomR DataType IDs.
        public static Dictionary<Type, Constants.EDataType> CLRTypeToRoomRTypeID = new Dictionary<Type, Constants.EDataType>()
        {
	        { typeof(bool),    Constants.EDataType.Boolean },
            { typeof(byte),    Constants.EDataType.UInt_8 },
            { typeof(UInt16),  Constants.EDataType.UInt_16 },
            { typeof(UInt32),  Constants.EDataType.UInt_32 },
            { typeof(UInt64),  Constants.EDataType.UInt_64 },
            { typeof(Int16),   Constants.EDataType.Int_16 },
            { typeof(Int32),   Constants.EDataType.Int_32 },
            { typeof(Int64),   Constants.EDataType.Int_64 },
            { typeof(decimal), Constants.EDataType.Decimal }
        };
        
        // Used for common processing of values.
        private static char[] hexChars = new char[] {
	        'a', 'b', 'c', 'd', 'e', 'f',
            'A', 'B', 'C', 'D', 'E', 'F'
        };

        //
        // Packet Packing Methods
        //
        public static SPayload ByteArrayToPayload(byte[] byteArray, ref uint index)
        {
            // Reads one payload starting at index and leaves index just past its data, so a caller
            // can chain reads over a buffer holding several payloads. The 8 header bytes are read
            // in host byte order with BitConverter, which throws before any length check runs if
            // too few bytes remain for a field. Example: at index 30, a header with PayloadLength
            // 13 moves index to 38, then 5 data bytes are copied and index ends at 43.
            SPayload payload = new SPayload();

            payload.Header.PayloadType = BitConverter.ToUInt16(byteArray, (int)index);
            // Marshal.SizeOf on a boxed ushort or uint gives 2 or 4, so each step advances index
            // by exactly the width of the field just read.
            index += (uint)Marshal.SizeOf(payload.Header.PayloadType);
            payload.Header.PayloadLength = BitConverter.ToUInt32(byteArray, (int)index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadLength);
            payload.Header.PayloadVersion = BitConverter.ToUInt16(byteArray, (int)index);
            index += (uint)Marshal.SizeOf(payload.Header.PayloadVersion);

            // The payload data follows the payload header.
            uint headerSize = (uint)Marshal.SizeOf(payload.Header);
            // The length must be at least the 8-byte header, since the uint subtraction below
            // would otherwise wrap around. The remaining data must also fit after index; both
            // sides are widened to long so neither difference can overflow. Example: a 50-byte
            // array with index 38 allows PayloadLength up to 8 + 12 = 20, while PayloadLength 21
            // or 7 throws.
            if (payload.Header.PayloadLength < headerSize ||
                (long)(payload.Header.PayloadLength - headerSize) > (long)byteArray.Length - (long)index)
            {
                // By this point index has already moved past the 8 header bytes, so a caller that
                // catches this must restore its own saved index before trying again.
                throw new ArgumentException("Payload length does not match the packet data.", "byteArray");
            }
            uint dataLength = payload.Header.PayloadLength - headerSize;
            payload.Payload = new byte[(int)dataLength];
            // The byte-by-byte copy also advances the caller's index, so when the loop ends index
            // points at the first byte after this payload.
            for (int i = 0; i < dataLength; i++)
            {
                payload.Payload[i] = byteArray[(int)index++];
            }

            return payload;
        }

        /// <summary>
        /// Reads a packet header at index and then its payload. If the first 8 bytes differ from
        /// PacketSignature, nothing else is read and index is not advanced. The returned packet
        /// then has only Header.PacketSignature set, with zero lengths and a null Payload.Payload;
        /// callers detect this by comparing that field with PacketSignature. A matching packet
        /// leaves index 30 + PayloadLength bytes further on.
        /// </summary>
        public static SPacket ByteArrayToPacket(byte[] byteArray, ref uint index)
        {
            SPacket packet = new SPacket();

            // The signature is read before anything else is checked, so an array with fewer than 8
            // bytes left at index throws here.
            packet.Header.PacketSignature = BitConverter.ToUInt64(byteArray, (int)index);
            if (packet.Header.PacketSignature == PacketSignature)
            {
                // Header fields are read in the same order PacketToByteArray writes them. The
                // sizeof steps of 8, 4, 2, 8 and 8 bytes match the Marshal.SizeOf steps used
                // elsewhere.
                index += sizeof(ulong);
                // PacketLength is stored as read and not compared with what follows. The payload's
                // own PayloadLength, checked in ByteArrayToPayload, decides how many bytes are
                // consumed.
                packet.Header.PacketLength = BitConverter.ToUInt32(byteArray, (int)index);
                index += sizeof(uint);
                packet.Header.PacketVersion = BitConverter.ToUInt16(byteArray, (int)index);
                index += sizeof(ushort);
                packet.Header.Reserved1 = BitConverter.ToUInt64(byteArray, (int)index);
                index += sizeof(ulong);
                packet.Header.Reserved2 = BitConverter.ToUInt64(byteArray, (int)index);
                index += sizeof(ulong);

                // The payload starts right after the 30 header bytes. Its length check is the only
                // bounds check on the packet, and an ArgumentException from it propagates out of
                // this method.
                packet.Payload = ByteArrayToPayload(byteArray, ref index);
            }

            return packet;
        }

        /// <summary>
        /// Serialises a payload as its 8-byte header followed by the data, in a buffer sized from
        /// Header.PayloadLength. CalculatePayloadLength or CreateStringPayload must have run first:
        /// with 5 data bytes and PayloadLength 13, the data lands at offsets 8 to 12. A length
        /// smaller than 8 plus the data makes a copy throw, and a payload straight from
        /// InitPayload, with length 0, fails on the first copy. A larger length leaves zero bytes
        /// at the end.
        /// </summary>
        public static byte[] PayloadToByteArray(SPayload payload)
        {
            byte[] bytes = new byte[(int)payload.Header.PayloadLength];
            uint offset = 0;

            // BitConverter.GetBytes produces host byte order, the same order ByteArrayToPayload
            // reads with BitConverter, so a round trip on one machine returns the same values.
            BitConverter.GetBytes(payload.Header.PayloadType).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(payload.Header.PayloadType);
            BitConverter.GetBytes(payload.Header.PayloadLength).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(payload.Header.PayloadLength);
            BitConverter.GetBytes(payload.Header.PayloadVersion).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(payload.Header.PayloadVersion);
            // The data goes at offset 8, right after the header; a null Payload array throws here.
            payload.Payload.CopyTo(bytes, offset);

            return bytes;
        }

        /// <summary>
        /// Serialises the whole packet into one buffer of Header.PacketLength bytes: 30 header
        /// bytes, then the 8-byte payload header, then the data. The payload header is written
        /// inline rather than through PayloadToByteArray. Call CalculatePacketLength first: for 5
        /// data bytes it sets PacketLength to 43, and the data fills offsets 38 to 42. A length
        /// smaller than the content makes a copy throw, and a larger one leaves trailing zero
        /// bytes.
        /// </summary>
        public static byte[] PacketToByteArray(SPacket packet)
        {
            byte[] bytes = new byte[(int)packet.Header.PacketLength];
            uint offset = 0;

            // The field order here must match ByteArrayToPacket's read order exactly: signature,
            // length, version, the two reserved words, then the payload header.
            BitConverter.GetBytes(packet.Header.PacketSignature).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Header.PacketSignature);
            BitConverter.GetBytes(packet.Header.PacketLength).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Header.PacketLength);
            BitConverter.GetBytes(packet.Header.PacketVersion).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Header.PacketVersion);
            BitConverter.GetBytes(packet.Header.Reserved1).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Header.Reserved1);
            BitConverter.GetBytes(packet.Header.Reserved2).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Header.Reserved2);

            // offset is 30 at this point, the end of the packet header.
            BitConverter.GetBytes(packet.Payload.Header.PayloadType).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Payload.Header.PayloadType);
            BitConverter.GetBytes(packet.Payload.Header.PayloadLength).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Payload.Header.PayloadLength);
            BitConverter.GetBytes(packet.Payload.Header.PayloadVersion).CopyTo(bytes, offset);
            offset += (uint)Marshal.SizeOf(packet.Payload.Header.PayloadVersion);
            // The data starts at offset 38 = 30 + 8.
            packet.Payload.Payload.CopyTo(bytes, offset);

            return bytes;
        }

        /// <summary>
        /// Starts a payload with the given type and version, an empty data array and PayloadLength
        /// 0. The length stays 0 until CalculatePayloadLength runs, after the caller has set the
        /// data. Serialising before that fails, because the output buffer would be empty.
        /// </summary>
        public static void InitPayload(out SPayload payload, UInt16 payloadType, UInt16 payloadVersion)
        {
            payload = new SPayload();
            payload.Header.PayloadType = payloadType;
            payload.Header.PayloadVersion = payloadVersion;
            payload.Payload = new byte[0];
        }

        /// <summary>
        /// Starts a packet with the signature and current version filled in, the reserved fields
        /// and PacketLength at zero, and an empty payload from InitPayload. The working order is
        /// InitPacket, then set packet.Payload.Payload, then CalculatePacketLength, then
        /// PacketToByteArray.
        /// </summary>
        public static void InitPacket(out SPacket packet, UInt16 payloadType, UInt16 payloadVersion)
        {
            packet = new SPacket();
            packet.Header.PacketSignature = PacketSignature;
            packet.Header.PacketVersion = PacketVersion;
            // Passing the nested field by out lets InitPayload fill the payload inside this packet
            // directly, rather than a copy of it.
            InitPayload(out packet.Payload, payloadType, payloadVersion);
        }

        /// <summary>
        /// Sets both length fields. The payload length must be computed first, because PacketLength
        /// is the 30-byte header size plus that value: 5 data bytes give PayloadLength 8 + 5 = 13
        /// and PacketLength 30 + 13 = 43. Call this again whenever the data array is replaced,
        /// because neither length tracks the array by itself.
        /// </summary>
        public static void CalculatePacketLength(ref SPacket packet)
        {
            CalculatePayloadLength(ref packet.Payload);
            packet.Header.PacketLength = (uint)(Marshal.SizeOf(packet.Header) + packet.Payload.Header.PayloadLength);
        }

        /// <summary>
        /// PayloadLength is the 8-byte packed header size plus the data length. Payload must not be
        /// null, so call this on a payload from InitPayload or one whose data has been assigned.
        /// </summary>
        public static void CalculatePayloadLength(ref SPayload payload)
        {
            payload.Header.PayloadLength = (uint)(Marshal.SizeOf(payload.Header) + payload.Payload.Length);
        }

        /// <summary>
        /// Builds a ready-to-send payload from text: the type comes from dataType, and the length
        /// is computed here, so no separate CalculatePayloadLength call is needed. The data is the
        /// string's UTF-8 bytes with no terminator or length prefix, so the byte count can exceed
        /// the character count: "AB" gives PayloadLength 10, and so does the single character "é",
        /// which takes 2 bytes. A null str throws ArgumentNullException from GetBytes.
        /// </summary>
        public static SPayload CreateStringPayload(string str, UInt16 dataType)
        {
            SPayload payload = new SPayload();
            payload.Header.PayloadType = dataType;
            // Version 1 is fixed for string payloads, whatever the packet's PacketVersion.
            payload.Header.PayloadVersion = 1;
            payload.Payload = Encoding.UTF8.GetBytes(str);
            payload.Header.PayloadLength = (uint)(Marshal.SizeOf(payload.Header) + payload.Payload.Length);
            return payload;
        }

        //
        // Value Conversion Methods
        //
        public static XElement BinaryToXElement(byte[] data)
        {
            // Wraps bytes in a BinaryData element whose text is Base64 and whose DataLength
            // attribute records the byte count, so XElementToBinary can check the decoded size.
            // Example: bytes 1, 2, 3 give DataLength "3" and text "AQID". An empty array gives
            // DataLength "0" and empty text, and a null array throws from Convert.ToBase64String.
            string base64 = Convert.ToBase64String(data);
            return new XElement("BinaryData",
                new XAttribute("Encoding", "Base64"),
                new XAttribute("DataLength", data.Length.ToString()),
                base64);
        }

        /// <summary>
        /// Reverses BinaryToXElement. The element's name and its Encoding attribute are not
        /// checked. The DataLength attribute must exist, since First throws
        /// InvalidOperationException otherwise, and a decoded length that differs from it returns
        /// null instead of the bytes. Example: text "AQID" with DataLength "3" gives three bytes,
        /// but with DataLength "4" gives null.
        /// </summary>
        public static byte[] XElementToBinary(XElement binElement)
        {
            XAttribute lengthAttribute = binElement.Attributes("DataLength").First();
            // The text is decoded before the length comparison, so invalid Base64 throws
            // FormatException even when DataLength would also disagree.
            byte[] data = Convert.FromBase64String(binElement.Value);
            if (Convert.ToInt32(lengthAttribute.Value) == data.Length)
            {
                return data;
            }
            // A length mismatch is signalled by null, not an empty array, so callers must check
            // for null before using the result.
            return null;
        }

        /// <summary>
        /// Turns a decimal into a fixed-width string. It formats with en-US, cuts the text to the
        /// smallest of padding, numberLength and its own length, and drops trailing zeros and a
        /// trailing dot when a dot is present. It then left-pads with zeros, after the minus sign
        /// for negatives, up to padding characters. Examples: 12.500m with padding 6 and
        /// numberLength 8 goes "12.500", "12.5", "0012.5"; -3 with padding 4 gives "-003"; 12345
        /// with padding 3 gives "123", because the cut can remove integer digits.
        /// </summary>
        public static string ConvertNumberToString(decimal number, uint padding, int numberLength)
        {
            // The "{0}" format with the en-US culture uses a dot separator, adds no thousands
            // separators and keeps the decimal's scale, so 1.50m is "1.50" before the trimming
            // below.
            string str = string.Format(new CultureInfo("en-US"), "{0}", number);
            // Widening to long puts the uint padding and the int numberLength into one type for
            // Math.Min. The result never exceeds str.Length, so the cut stays inside the text. A
            // padding of 0 yields an empty string, which the rest of the method returns unchanged,
            // and a negative numberLength makes Substring throw.
            str = str.Substring(0, (int)Math.Min(Math.Min((long)padding, (long)numberLength), (long)str.Length));

            // Strip trailing zeros and a trailing decimal point.
            while (str.Contains(".") && (str[str.Length - 1] == '0' || str[str.Length - 1] == '.'))
            {
                // Requiring a dot keeps the zeros of a whole number: "10.0" becomes "10." and then
                // "10", while "100" stays "100".
                str = str.Substring(0, str.Length - 1);
            }

            // Pad with leading zeros, after the sign if there is one.
            int insertIndex = number < 0 ? 1 : 0;
            // Zeros go in after the minus sign, so "-3" becomes "-03" rather than "0-3". Nothing
            // is added once the text already has padding characters.
            while (str.Length < padding)
            {
                str = str.Insert(insertIndex, "0");
            }

            return str;
        }

        /// <summary>
        /// Reads a field of length characters from payload at index and advances index by length,
        /// so repeated calls can walk a fixed-width record. A field holding any of the letters a-f
        /// or A-F is parsed as a hexadecimal int, giving 0 if that fails. Any other field is parsed
        /// as an en-US decimal and throws on bad text. Example: "00FF0012" read 4 then 4 gives 255
        /// then 12, because "0012" has no hex letter and is read as decimal, not 18.
        /// </summary>
        public static decimal ConvertStringToNumber(string payload, ref int index, uint length)
        {
            decimal number = 0;

            // index is an int and length a uint, so the sum is computed as long, and this test is
            // true exactly when length is above zero. A zero length returns 0 and leaves index
            // where it was.
            if (index < index + length)
            {
                // Substring throws ArgumentOutOfRangeException if the field runs past the end of
                // payload, and index advances only after it succeeds.
                string str = payload.Substring(index, (int)length);
                index += (int)length;

                // hexChars holds only letters, not digits, so a field made only of digits always
                // takes the decimal branch. An "e" also counts, so "1e5" is read as hex 485.
                if (str.IndexOfAny(hexChars) != -1)
                {
                    int hexValue;
                    // NumberStyles.HexNumber allows no sign or 0x prefix and fills a 32-bit int.
                    // So "FFFFFFFF" gives -1, and a field with nine or more significant hex digits
                    // fails and leaves number at 0.
                    if (int.TryParse(str, NumberStyles.HexNumber, new CultureInfo("en-US"), out hexValue))
                    {
                        number = Convert.ToDecimal(hexValue);
                    }
                }
                else
                {
                    // Convert.ToDecimal with en-US accepts a leading sign and a dot separator, as
                    // in "-12.5". A blank or non-numeric field throws FormatException rather than
                    // returning 0.
                    number = Convert.ToDecimal(str, new CultureInfo("en-US"));
                }
            }

            return number;
        }

        /// <summary>
        /// Decodes bytes into a boxed value of the CLR type for datatype, reading in host byte
        /// order from offset 0. The integer types accept a 1-byte form that is widened, and the
        /// 64-bit types also accept a 4-byte form. Other lengths are read at the full width,
        /// throwing if the array is too short and ignoring extra bytes. Codes with no case here
        /// return null.
        /// </summary>
        public static object BytesToObject(Constants.EDataType datatype, byte[] data)
        {
            object obj = null;

            switch (datatype)
            {
                case Constants.EDataType.Boolean:
                    // Any non-zero first byte gives true; later bytes are ignored.
                    obj = BitConverter.ToBoolean(data, 0);
                    break;
                case Constants.EDataType.UInt_8:
                    // A longer array is read as a 16-bit value and only its low 8 bits are kept,
                    // so a 16-bit value of 308 becomes 52. An empty array throws.
                    if (data.Length == 1)
                        obj = data[0];
                    else
                        obj = (byte)BitConverter.ToUInt16(data, 0);
                    break;
                case Constants.EDataType.Int_16:
                    // The single byte is widened as unsigned, so 0xFF becomes 255, not -1; only
                    // the 2-byte form can produce a negative value.
                    if (data.Length == 1)
                        obj = (Int16)data[0];
                    else
                        obj = BitConverter.ToInt16(data, 0);
                    break;
                case Constants.EDataType.Int_32:
                    if (data.Length == 1)
                        obj = (Int32)data[0];
                    else
                        obj = BitConverter.ToInt32(data, 0);
                    break;
                case Constants.EDataType.Int_64:
                    // Three widths are accepted: 1 byte widened as unsigned; 4 bytes read as Int32
                    // and sign-extended, so -1 stays -1; otherwise 8 bytes. An array of 0, 2, 3 or
                    // 5 to 7 bytes reaches ToInt64 and throws.
                    if (data.Length == 1)
                        obj = (Int64)data[0];
                    else if (data.Length == 4)
                        obj = (Int64)BitConverter.ToInt32(data, 0);
                    else
                        obj = BitConverter.ToInt64(data, 0);
                    break;
                case Constants.EDataType.UInt_16:
                    if (data.Length == 1)
                        obj = (UInt16)data[0];
                    else
                        obj = BitConverter.ToUInt16(data, 0);
                    break;
                case Constants.EDataType.UInt_32:
                    if (data.Length == 1)
                        obj = (UInt32)data[0];
                    else
                        obj = BitConverter.ToUInt32(data, 0);
                    break;
                case Constants.EDataType.UInt_64:
                    // Same widths as Int_64, but the 4-byte form is read as UInt32 and
                    // zero-extended, so four 0xFF bytes give 4294967295.
                    if (data.Length == 1)
                        obj = (UInt64)data[0];
                    else if (data.Length == 4)
                        obj = (UInt64)BitConverter.ToUInt32(data, 0);
                    else
                        obj = BitConverter.ToUInt64(data, 0);
                    break;
                case Constants.EDataType.Decimal:
                    // Decimal travels as a 4-byte single-precision float, the form ObjectToBytes
                    // writes. Convert.ToDecimal on a float keeps at most 7 significant digits, and
                    // it throws OverflowException for NaN, infinity or values beyond decimal's
                    // range.
                    obj = Convert.ToDecimal(BitConverter.ToSingle(data, 0));
                    break;
                case Constants.EDataType.UTF8_String:
                    // Decodes every byte as UTF-8 with no terminator handling, matching what
                    // ObjectToBytes and CreateStringPayload produce.
                    obj = Encoding.UTF8.GetString(data, 0, data.Length);
                    break;
            }

            return obj;
        }

        /// <summary>
        /// Casts the raw code to the enum without checking it, so any byte value is accepted and
        /// unknown ones fall through to the null result.
        /// </summary>
        public static object BytesToObject(byte datatype, byte[] data)
        {
            return BytesToObject((Constants.EDataType)datatype, data);
        }

        /// <summary>
        /// Same as the byte overload for 16-bit codes; values that match no case give null.
        /// </summary>
        public static object BytesToObject(UInt16 datatype, byte[] data)
        {
            return BytesToObject((Constants.EDataType)datatype, data);
        }

        /// <summary>
        /// 32-bit code, cast to the enum like the other overloads; values that match no case give
        /// null.
        /// </summary>
        public static object BytesToObject(UInt32 datatype, byte[] data)
        {
            return BytesToObject((Constants.EDataType)datatype, data);
        }

        /// <summary>
        /// Encodes a boxed value as bytes in host byte order, using the fixed width for datatype: 1
        /// byte for Boolean and UInt_8; 2, 4 or 8 for the other integer types; 4 for Decimal; the
        /// UTF-8 byte count for strings. The casts unbox, so obj must be boxed as exactly that CLR
        /// type: an int passed for Int_16 throws InvalidCastException, and a null obj throws. Codes
        /// without a case return null.
        /// </summary>
        public static byte[] ObjectToBytes(Constants.EDataType datatype, object obj)
        {
            byte[] bytes = null;

            switch (datatype)
            {
                case Constants.EDataType.Boolean:
                    bytes = BitConverter.GetBytes((bool)obj);
                    break;
                case Constants.EDataType.UInt_8:
                    // Always a single byte, which BytesToObject reads back through its 1-byte
                    // path.
                    bytes = new byte[] { (byte)obj };
                    break;
                case Constants.EDataType.Int_16:
                    // BytesToObject reads these widths back unchanged, so each integer type
                    // round-trips through the pair.
                    bytes = BitConverter.GetBytes((Int16)obj);
                    break;
                case Constants.EDataType.Int_32:
                    bytes = BitConverter.GetBytes((Int32)obj);
                    break;
                case Constants.EDataType.Int_64:
                    bytes = BitConverter.GetBytes((Int64)obj);
                    break;
                case Constants.EDataType.UInt_16:
                    bytes = BitConverter.GetBytes((UInt16)obj);
                    break;
                case Constants.EDataType.UInt_32:
                    bytes = BitConverter.GetBytes((UInt32)obj);
                    break;
                case Constants.EDataType.UInt_64:
                    bytes = BitConverter.GetBytes((UInt64)obj);
                    break;
                case Constants.EDataType.Decimal:
                    // The decimal is narrowed to a 4-byte float, so precision is lost on the way
                    // out. 0.1m comes back from BytesToObject as 0.1, but 123456789m comes back as
                    // 123456800.
                    bytes = BitConverter.GetBytes(decimal.ToSingle((decimal)obj));
                    break;
                case Constants.EDataType.UTF8_String:
                    // A null string throws ArgumentNullException from GetBytes.
                    bytes = Encoding.UTF8.GetBytes((string)obj);
                    break;
            }

            return bytes;
        }

        /// <summary>
        /// Casts the 32-bit code to the enum and delegates; codes without a case return null.
        /// </summary>
        public static byte[] ObjectToBytes(UInt32 datatype, object obj)
        {
            return ObjectToBytes((Constants.EDataType)datatype, obj);
        }

        /// <summary>
        /// Byte-sized code, cast and delegated like the other overloads.
        /// </summary>
        public static byte[] ObjectToBytes(byte datatype, object obj)
        {
            return ObjectToBytes((Constants.EDataType)datatype, obj);
        }

        /// <summary>
        /// 16-bit code, cast and delegated like the other overloads; unmatched codes give null.
        /// </summary>
        public static byte[] ObjectToBytes(UInt16 datatype, object obj)
        {
            return ObjectToBytes((Constants.EDataType)datatype, obj);
        }

        //
        // Zipped XML Persistence
        //
        public static bool ObjectToZippedXml(object obj, string fileName, string directoryPath)
        {
            // Saves obj as a zip archive at directoryPath\fileName, with no extension added,
            // holding one entry named after fileName. It builds a Root element with Version 5 and
            // a child named after obj's runtime class, lets obj fill that child through its own
            // ToXml(ref XElement), writes the XML to directoryPath\fileName.xml, compresses that
            // file into the archive and deletes it. obj is used through dynamic, so a type without
            // a matching ToXml throws RuntimeBinderException at run time. A false return from
            // ToXml writes nothing and returns false.
            bool result = true;
            // The paths are joined with a literal backslash, so both files land side by side in
            // directoryPath, and an existing file at either path is overwritten.
            string xmlFilePath = string.Format("{0}\\{1}.xml", directoryPath, fileName);
            string zipFilePath = string.Format("{0}\\{1}", directoryPath, fileName);

            XDocument document = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"));
            XElement root = new XElement("Root");
            // Version is the only attribute set on Root, which the byte-array loader depends on by
            // reading FirstAttribute.
            root.SetAttributeValue("Version", PacketVersion.ToString());

            dynamic dynamicObj = obj;
            // The element name is GetType().Name, the same string GetObjectFromElementName
            // switches on when loading. Only classes whose own name appears there as a case can be
            // read back by ZippedXmlToObject.
            XElement objElement = new XElement(dynamicObj.GetType().Name);
            // ToXml receives the element by ref and may replace it; whatever element objElement
            // holds afterwards is what gets added under Root.
            if (dynamicObj.ToXml(ref objElement))
            {
                root.Add(objElement);
                document.Add(root);
                // The XML file is written in full before the archive is opened, so its contents
                // are copied from disk rather than streamed from the document.
                document.Save(xmlFilePath);

                // FileMode.Create replaces any existing archive, and FileShare.None keeps other
                // openers out while it is being written.
                ZipOutputStream zipStream = new ZipOutputStream(File.Open(zipFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None));
                // SharpZipLib compression level on its scale from 0, stored, to 9, smallest.
                zipStream.SetLevel(3);

                // CleanName removes any drive or leading slash and turns backslashes into forward
                // slashes, so the entry name is a plain relative name.
                ZipEntry entry = new ZipEntry(ZipEntry.CleanName(fileName));
                zipStream.PutNextEntry(entry);

                byte[] buffer = new byte[4096];
                using (FileStream xmlStream = File.OpenRead(xmlFilePath))
                {
                    // Copies the saved XML into the open entry through the 4096-byte buffer. The
                    // using block closes the XML file before it is deleted below.
                    StreamUtils.Copy(xmlStream, zipStream, buffer);
                }

                zipStream.CloseEntry();
                // CloseEntry finishes the entry before the archive is finalised. With
                // IsStreamOwner set, Close also closes the FileStream opened for the archive,
                // which releases the file.
                zipStream.IsStreamOwner = true;
                zipStream.Close();

                // Only the archive remains afterwards; the plain XML was an intermediate file.
                File.Delete(xmlFilePath);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Loads an object saved by ObjectToZippedXml. Each archive entry is extracted to a fixed
        /// Temp.xml in the temporary folder, overwriting the previous one, so with several entries
        /// only the last is parsed. The document's first node must be the Root element; its first
        /// child's name picks the class, and that child's own first child is what FromXml receives.
        /// Returns false for a non-Root document, an unknown name or a false FromXml, and obj keeps
        /// the created instance even when FromXml fails.
        /// </summary>
        public static bool ZippedXmlToObject(string pathToZippedFile, out object obj)
        {
            bool result = true;
            obj = null;
            // Both ZippedXmlToObject overloads extract to this same file name.
            string tempFilePath = string.Format("{0}\\Temp.xml", Path.GetTempPath());

            // The archive file is opened read-only. Setting IsStreamOwner before Close below makes
            // closing the ZipFile also close this stream.
            ZipFile zipFile = new ZipFile(File.OpenRead(pathToZippedFile));
            foreach (ZipEntry entry in zipFile)
            {
                byte[] buffer = new byte[4096];
                // Each entry gets its own input stream from the ZipFile, and File.Create recreates
                // the temp file for every entry.
                Stream entryStream = zipFile.GetInputStream(entry);
                using (FileStream tempStream = File.Create(tempFilePath))
                {
                    StreamUtils.Copy(entryStream, tempStream, buffer);
                }
            }
            zipFile.IsStreamOwner = true;
            zipFile.Close();

            // XDocument keeps the XML declaration separately, so FirstNode is the Root element
            // written by ObjectToZippedXml. A comment or processing instruction placed first would
            // leave root null, and the next line would throw.
            XElement root = XDocument.Load(tempFilePath).FirstNode as XElement;
            if (root.Name.LocalName == "Root")
            {
                // The first child of Root is the object element, whose name records the class that
                // was saved.
                XElement element = root.FirstNode as XElement;
                obj = GetObjectFromElementName(element.Name.LocalName);
                // Steps one level further down: FromXml is handed the object element's first child
                // element, not the object element itself, or null if there is none. A matching
                // ToXml must therefore have written its content as a child element.
                element = element.FirstNode as XElement;

                dynamic dynamicObj = obj;
                // A null obj from an unknown element name short-circuits the condition before
                // FromXml is bound, so the dynamic call is never made on null.
                if (dynamicObj == null || !dynamicObj.FromXml(element))
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Same as the path overload, but reads the archive from a byte array in memory. It also
        /// returns the Root element's first attribute as an integer version, which for files from
        /// ObjectToZippedXml is the stored PacketVersion. version is set before the object is
        /// created, so it is filled in even when FromXml then fails.
        /// </summary>
        public static bool ZippedXmlToObject(byte[] array, out object obj, out int version)
        {
            bool result = true;
            version = 0;
            obj = null;
            string tempFilePath = string.Format("{0}\\Temp.xml", Path.GetTempPath());

            // A MemoryStream over the caller's array; the archive is still extracted to the shared
            // Temp.xml on disk before parsing.
            ZipFile zipFile = new ZipFile(new MemoryStream(array));
            foreach (ZipEntry entry in zipFile)
            {
                byte[] buffer = new byte[4096];
                Stream entryStream = zipFile.GetInputStream(entry);
                using (FileStream tempStream = File.Create(tempFilePath))
                {
                    StreamUtils.Copy(entryStream, tempStream, buffer);
                }
            }
            zipFile.IsStreamOwner = true;
            zipFile.Close();

            // Load throws on malformed XML, so the checks below only ever see well-formed
            // documents.
            XDocument document = XDocument.Load(tempFilePath);
            if (document != null)
            {
                XElement root = document.FirstNode as XElement;
                if (root.Name.LocalName == "Root")
                {
                    // Reads the first attribute by position, not by name, so Version must stay the
                    // first attribute ObjectToZippedXml sets on Root. A non-numeric value throws
                    // FormatException.
                    version = Convert.ToInt32(root.FirstAttribute.Value);

                    // From here the steps match the path overload: the child's name picks the
                    // class, and its first child element goes to FromXml.
                    XElement element = root.FirstNode as XElement;
                    obj = GetObjectFromElementName(element.Name.LocalName);
                    element = element.FirstNode as XElement;

                    dynamic dynamicObj = obj;
                    // Same failure rules as the path overload: an unknown element name or a false
                    // FromXml gives false, with version already set.
                    if (dynamicObj == null || !dynamicObj.FromXml(element))
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        // Creates the object whose class name matches an XML element name.
        public static object GetObjectFromElementName(string name)
        {
            // Maps an element name to a new, default-constructed instance. The match is exact and
            // case-sensitive, and any name not listed returns null, which both ZippedXmlToObject
            // overloads report as false. Apart from CMTX and CGPIOATU_IN, every case creates the
            // class whose name is the case string, so the name ObjectToZippedXml writes finds its
            // own type. Adding a name twice is a compile error, since switch labels must be
            // unique.
            switch (name)
            {
                // Base names. The blocks after this one, down to CSFBSettingsSYSTEM, add an
                // upper-case suffix to one of these names, for example CTIMP013Microphone and
                // CTIMP013MicrophoneLEVEL.
                case "CTIMP013Microphone": return new CTIMP013Microphone();
                case "CTIMP014Microphone": return new CTIMP014Microphone();
                case "CTIMP017Microphone": return new CTIMP017Microphone();
                case "CHUD001Input_Line": return new CHUD001Input_Line();
                case "CTIMP013Telco_Rx": return new CTIMP013Telco_Rx();
                case "CTIMP017Telco_Rx": return new CTIMP017Telco_Rx();
                case "CTIMP013Telco_Tx": return new CTIMP013Telco_Tx();
                case "CTIMP017Telco_Tx": return new CTIMP017Telco_Tx();
                case "CTIMP014VoIP_Rx": return new CTIMP014VoIP_Rx();
                case "CTIMP014VoIP_Tx": return new CTIMP014VoIP_Tx();
                case "CTIMP013Output_Line": return new CTIMP013Output_Line();
                case "CTIMP014Output_Line": return new CTIMP014Output_Line();
                case "CTIMP017Output_Line": return new CTIMP017Output_Line();
                case "CTIMP018Output_Line": return new CTIMP018Output_Line();
                case "CTIMP017Speaker": return new CTIMP017Speaker();
                case "CTIMP013Processing": return new CTIMP013Processing();
                case "CTIMP014Processing": return new CTIMP014Processing();
                case "CTIMP017Processing": return new CTIMP017Processing();
                case "CTIMP018Processing": return new CTIMP018Processing();
                case "CTIMP013Fader": return new CTIMP013Fader();
                case "CTIMP014Fader": return new CTIMP014Fader();
                case "CTIMP017Fader": return new CTIMP017Fader();
                case "CTIMP018Fader": return new CTIMP018Fader();
                case "CTIMP013Beamforming_Mic": return new CTIMP013Beamforming_Mic();
                case "CTIMP014Beamforming_Mic": return new CTIMP014Beamforming_Mic();
                case "CTIMP017Beamforming_Mic": return new CTIMP017Beamforming_Mic();
                case "CTIMP013USB_Rx": return new CTIMP013USB_Rx();
                case "CTIMP014USB_Rx": return new CTIMP014USB_Rx();
                case "CTIMP017USB_Rx": return new CTIMP017USB_Rx();
                case "CTIMP018USB_Rx": return new CTIMP018USB_Rx();
                case "CHUD001USB_Rx": return new CHUD001USB_Rx();
                case "CTIMP013USB_Tx": return new CTIMP013USB_Tx();
                case "CTIMP014USB_Tx": return new CTIMP014USB_Tx();
                case "CTIMP017USB_Tx": return new CTIMP017USB_Tx();
                case "CTIMP018USB_Tx": return new CTIMP018USB_Tx();
                case "CHUD001USB_Tx": return new CHUD001USB_Tx();
                case "CTIMP013Virtual_Reference": return new CTIMP013Virtual_Reference();
                case "CTIMP014Virtual_Reference": return new CTIMP014Virtual_Reference();
                case "CTIMP017Virtual_Reference": return new CTIMP017Virtual_Reference();
                case "CTIMP018Virtual_Reference": return new CTIMP018Virtual_Reference();
                case "CTIMP013AEC_Reference": return new CTIMP013AEC_Reference();
                case "CTIMP014AEC_Reference": return new CTIMP014AEC_Reference();
                case "CTIMP017AEC_Reference": return new CTIMP017AEC_Reference();
                case "CTIMP018AEC_Reference": return new CTIMP018AEC_Reference();
                case "CHUD001AEC_Reference": return new CHUD001AEC_Reference();
                case "CTIMP013PLink_In": return new CTIMP013PLink_In();
                case "CTIMP014PLink_In": return new CTIMP014PLink_In();
                case "CTIMP017PLink_In": return new CTIMP017PLink_In();
                case "CTIMP018PLink_In": return new CTIMP018PLink_In();
                case "CTIMP013PLink_Out": return new CTIMP013PLink_Out();
                case "CTIMP014PLink_Out": return new CTIMP014PLink_Out();
                case "CTIMP017PLink_Out": return new CTIMP017PLink_Out();
                case "CTIMP018PLink_Out": return new CTIMP018PLink_Out();
                case "CTIMP014User_Agent": return new CTIMP014User_Agent();
                case "CTIMP013GPIO": return new CTIMP013GPIO();
                case "CTIMP014GPIO": return new CTIMP014GPIO();
                case "CTIMP017GPIO": return new CTIMP017GPIO();
                case "CTIMP018GPIO": return new CTIMP018GPIO();
                case "CTIMP013PLinkReference": return new CTIMP013PLinkReference();
                case "CTIMP014PLinkReference": return new CTIMP014PLinkReference();
                case "CTIMP017PLinkReference": return new CTIMP017PLinkReference();
                case "CTIMP018PLinkReference": return new CTIMP018PLinkReference();
                case "CTIMP018SRMicrophone": return new CTIMP018SRMicrophone();
                case "CTIMP013Dante_Rx": return new CTIMP013Dante_Rx();
                case "CTIMP013Dante_Tx": return new CTIMP013Dante_Tx();
                case "CTIMP014SFB_User_Agent": return new CTIMP014SFB_User_Agent();
                case "CTIMP013D20Microphone": return new CTIMP013D20Microphone();
                case "CTIMP014D20Microphone": return new CTIMP014D20Microphone();
                case "CTIMP017D20Microphone": return new CTIMP017D20Microphone();
                case "CTIMP018D20Microphone": return new CTIMP018D20Microphone();
                case "CTIMP013USB_Exp_Rx": return new CTIMP013USB_Exp_Rx();
                case "CTIMP014USB_Exp_Rx": return new CTIMP014USB_Exp_Rx();
                case "CTIMP017USB_Exp_Rx": return new CTIMP017USB_Exp_Rx();
                case "CTIMP018USB_Exp_Rx": return new CTIMP018USB_Exp_Rx();
                case "CTIMP013USB_Exp_Tx": return new CTIMP013USB_Exp_Tx();
                case "CTIMP014USB_Exp_Tx": return new CTIMP014USB_Exp_Tx();
                case "CTIMP017USB_Exp_Tx": return new CTIMP017USB_Exp_Tx();
                case "CTIMP018USB_Exp_Tx": return new CTIMP018USB_Exp_Tx();
                case "CTIMP013GPIO_Exp_Input": return new CTIMP013GPIO_Exp_Input();
                case "CTIMP014GPIO_Exp_Input": return new CTIMP014GPIO_Exp_Input();
                case "CTIMP017GPIO_Exp_Input": return new CTIMP017GPIO_Exp_Input();
                case "CTIMP018GPIO_Exp_Input": return new CTIMP018GPIO_Exp_Input();
                case "CTIMP013GPIO_Exp_Output": return new CTIMP013GPIO_Exp_Output();
                case "CTIMP014GPIO_Exp_Output": return new CTIMP014GPIO_Exp_Output();
                case "CTIMP017GPIO_Exp_Output": return new CTIMP017GPIO_Exp_Output();
                case "CTIMP018GPIO_Exp_Output": return new CTIMP018GPIO_Exp_Output();
                case "CTIMP013D20Microphone_Exp": return new CTIMP013D20Microphone_Exp();
                case "CTIMP014D20Microphone_Exp": return new CTIMP014D20Microphone_Exp();
                case "CTIMP017D20Microphone_Exp": return new CTIMP017D20Microphone_Exp();
                case "CTIMP018D20Microphone_Exp": return new CTIMP018D20Microphone_Exp();
                case "CTIMP013USB_Exp": return new CTIMP013USB_Exp();
                case "CTIMP014USB_Exp": return new CTIMP014USB_Exp();
                case "CTIMP017USB_Exp": return new CTIMP017USB_Exp();
                case "CTIMP018USB_Exp": return new CTIMP018USB_Exp();
                case "CTIMP013GPIO_Exp": return new CTIMP013GPIO_Exp();
                case "CTIMP014GPIO_Exp": return new CTIMP014GPIO_Exp();
                case "CTIMP017GPIO_Exp": return new CTIMP017GPIO_Exp();
                case "CTIMP018GPIO_Exp": return new CTIMP018GPIO_Exp();
                case "CHUD001Mobile_Rx": return new CHUD001Mobile_Rx();
                case "CHUD001Mobile_Tx": return new CHUD001Mobile_Tx();
                case "CHUD001HMicrophone": return new CHUD001HMicrophone();
                case "CHUD001HProcessing": return new CHUD001HProcessing();
                case "CHUD001HOutput_Line": return new CHUD001HOutput_Line();
                case "CHUD001HSpeaker": return new CHUD001HSpeaker();
                case "CHUD001Bluetooth_Rx": return new CHUD001Bluetooth_Rx();
                case "CHUD001Bluetooth_Tx": return new CHUD001Bluetooth_Tx();
                case "CBoxDev": return new CBoxDev();
                case "CStackDev": return new CStackDev();
                case "CVoipSettings": return new CVoipSettings();
                case "CSFBSettings": return new CSFBSettings();

                // Suffixes for the Microphone and Input_Line base names: twelve each for the
                // CTIMP013, CTIMP014 and CTIMP017 prefixes, and two for CHUD001Input_Line.
                case "CTIMP013MicrophoneLEVEL": return new CTIMP013MicrophoneLEVEL();
                case "CTIMP013MicrophoneAEC": return new CTIMP013MicrophoneAEC();
                case "CTIMP013MicrophoneNC": return new CTIMP013MicrophoneNC();
                case "CTIMP013MicrophoneAGC": return new CTIMP013MicrophoneAGC();
                case "CTIMP013MicrophoneAGC_ALC": return new CTIMP013MicrophoneAGC_ALC();
                case "CTIMP013MicrophoneGATING": return new CTIMP013MicrophoneGATING();
                case "CTIMP013MicrophoneFILTER_1": return new CTIMP013MicrophoneFILTER_1();
                case "CTIMP013MicrophoneFILTER_2": return new CTIMP013MicrophoneFILTER_2();
                case "CTIMP013MicrophoneFILTER_3": return new CTIMP013MicrophoneFILTER_3();
                case "CTIMP013MicrophoneFILTER_4": return new CTIMP013MicrophoneFILTER_4();
                case "CTIMP013MicrophoneEBUSS": return new CTIMP013MicrophoneEBUSS();
                case "CTIMP013MicrophoneSIG_GEN": return new CTIMP013MicrophoneSIG_GEN();
                case "CTIMP014MicrophoneLEVEL": return new CTIMP014MicrophoneLEVEL();
                case "CTIMP014MicrophoneAEC": return new CTIMP014MicrophoneAEC();
                case "CTIMP014MicrophoneNC": return new CTIMP014MicrophoneNC();
                case "CTIMP014MicrophoneAGC": return new CTIMP014MicrophoneAGC();
                case "CTIMP014MicrophoneAGC_ALC": return new CTIMP014MicrophoneAGC_ALC();
                case "CTIMP014MicrophoneGATING": return new CTIMP014MicrophoneGATING();
                case "CTIMP014MicrophoneFILTER_1": return new CTIMP014MicrophoneFILTER_1();
                case "CTIMP014MicrophoneFILTER_2": return new CTIMP014MicrophoneFILTER_2();
                case "CTIMP014MicrophoneFILTER_3": return new CTIMP014MicrophoneFILTER_3();
                case "CTIMP014MicrophoneFILTER_4": return new CTIMP014MicrophoneFILTER_4();
                case "CTIMP014MicrophoneEBUSS": return new CTIMP014MicrophoneEBUSS();
                case "CTIMP014MicrophoneSIG_GEN": return new CTIMP014MicrophoneSIG_GEN();
                case "CTIMP017MicrophoneLEVEL": return new CTIMP017MicrophoneLEVEL();
                case "CTIMP017MicrophoneAEC": return new CTIMP017MicrophoneAEC();
                case "CTIMP017MicrophoneNC": return new CTIMP017MicrophoneNC();
                case "CTIMP017MicrophoneAGC": return new CTIMP017MicrophoneAGC();
                case "CTIMP017MicrophoneAGC_ALC": return new CTIMP017MicrophoneAGC_ALC();
                case "CTIMP017MicrophoneGATING": return new CTIMP017MicrophoneGATING();
                case "CTIMP017MicrophoneFILTER_1": return new CTIMP017MicrophoneFILTER_1();
                case "CTIMP017MicrophoneFILTER_2": return new CTIMP017MicrophoneFILTER_2();
                case "CTIMP017MicrophoneFILTER_3": return new CTIMP017MicrophoneFILTER_3();
                case "CTIMP017MicrophoneFILTER_4": return new CTIMP017MicrophoneFILTER_4();
                case "CTIMP017MicrophoneEBUSS": return new CTIMP017MicrophoneEBUSS();
                case "CTIMP017MicrophoneSIG_GEN": return new CTIMP017MicrophoneSIG_GEN();
                case "CHUD001Input_LineLEVEL": return new CHUD001Input_LineLEVEL();
                case "CHUD001Input_LineSIG_GEN": return new CHUD001Input_LineSIG_GEN();

                // Telco_Rx takes nine suffixes each for the CTIMP013 and CTIMP017 prefixes, while
                // Telco_Tx, VoIP_Rx and VoIP_Tx take only LEVEL.
                case "CTIMP013Telco_RxLEVEL": return new CTIMP013Telco_RxLEVEL();
                case "CTIMP013Telco_RxSETTINGS": return new CTIMP013Telco_RxSETTINGS();
                case "CTIMP013Telco_RxKEY": return new CTIMP013Telco_RxKEY();
                case "CTIMP013Telco_RxNOTIFICATION": return new CTIMP013Telco_RxNOTIFICATION();
                case "CTIMP013Telco_RxNC": return new CTIMP013Telco_RxNC();
                case "CTIMP013Telco_RxEC": return new CTIMP013Telco_RxEC();
                case "CTIMP013Telco_RxCE": return new CTIMP013Telco_RxCE();
                case "CTIMP013Telco_RxALC": return new CTIMP013Telco_RxALC();
                case "CTIMP013Telco_RxINQUIRE": return new CTIMP013Telco_RxINQUIRE();
                case "CTIMP017Telco_RxLEVEL": return new CTIMP017Telco_RxLEVEL();
                case "CTIMP017Telco_RxSETTINGS": return new CTIMP017Telco_RxSETTINGS();
                case "CTIMP017Telco_RxKEY": return new CTIMP017Telco_RxKEY();
                case "CTIMP017Telco_RxNOTIFICATION": return new CTIMP017Telco_RxNOTIFICATION();
                case "CTIMP017Telco_RxNC": return new CTIMP017Telco_RxNC();
                case "CTIMP017Telco_RxEC": return new CTIMP017Telco_RxEC();
                case "CTIMP017Telco_RxCE": return new CTIMP017Telco_RxCE();
                case "CTIMP017Telco_RxALC": return new CTIMP017Telco_RxALC();
                case "CTIMP017Telco_RxINQUIRE": return new CTIMP017Telco_RxINQUIRE();
                case "CTIMP013Telco_TxLEVEL": return new CTIMP013Telco_TxLEVEL();
                case "CTIMP017Telco_TxLEVEL": return new CTIMP017Telco_TxLEVEL();
                case "CTIMP014VoIP_RxLEVEL": return new CTIMP014VoIP_RxLEVEL();
                case "CTIMP014VoIP_TxLEVEL": return new CTIMP014VoIP_TxLEVEL();

                // Output_Line suffixes: the same ten, from LEVEL to EBUSS, repeated for each of
                // the four CTIMP prefixes, so every prefix accepts the same set.
                case "CTIMP013Output_LineLEVEL": return new CTIMP013Output_LineLEVEL();
                case "CTIMP013Output_LineFILTER_1": return new CTIMP013Output_LineFILTER_1();
                case "CTIMP013Output_LineFILTER_2": return new CTIMP013Output_LineFILTER_2();
                case "CTIMP013Output_LineFILTER_3": return new CTIMP013Output_LineFILTER_3();
                case "CTIMP013Output_LineFILTER_4": return new CTIMP013Output_LineFILTER_4();
                case "CTIMP013Output_LineGRAPHICEQ": return new CTIMP013Output_LineGRAPHICEQ();
                case "CTIMP013Output_LineLIMITER": return new CTIMP013Output_LineLIMITER();
                case "CTIMP013Output_LineDELAY": return new CTIMP013Output_LineDELAY();
                case "CTIMP013Output_LineCOMPRESSOR": return new CTIMP013Output_LineCOMPRESSOR();
                case "CTIMP013Output_LineEBUSS": return new CTIMP013Output_LineEBUSS();
                case "CTIMP014Output_LineLEVEL": return new CTIMP014Output_LineLEVEL();
                case "CTIMP014Output_LineFILTER_1": return new CTIMP014Output_LineFILTER_1();
                case "CTIMP014Output_LineFILTER_2": return new CTIMP014Output_LineFILTER_2();
                case "CTIMP014Output_LineFILTER_3": return new CTIMP014Output_LineFILTER_3();
                case "CTIMP014Output_LineFILTER_4": return new CTIMP014Output_LineFILTER_4();
                case "CTIMP014Output_LineGRAPHICEQ": return new CTIMP014Output_LineGRAPHICEQ();
                case "CTIMP014Output_LineLIMITER": return new CTIMP014Output_LineLIMITER();
                case "CTIMP014Output_LineDELAY": return new CTIMP014Output_LineDELAY();
                case "CTIMP014Output_LineCOMPRESSOR": return new CTIMP014Output_LineCOMPRESSOR();
                case "CTIMP014Output_LineEBUSS": return new CTIMP014Output_LineEBUSS();
                case "CTIMP017Output_LineLEVEL": return new CTIMP017Output_LineLEVEL();
                case "CTIMP017Output_LineFILTER_1": return new CTIMP017Output_LineFILTER_1();
                case "CTIMP017Output_LineFILTER_2": return new CTIMP017Output_LineFILTER_2();
                case "CTIMP017Output_LineFILTER_3": return new CTIMP017Output_LineFILTER_3();
                case "CTIMP017Output_LineFILTER_4": return new CTIMP017Output_LineFILTER_4();
                case "CTIMP017Output_LineGRAPHICEQ": return new CTIMP017Output_LineGRAPHICEQ();
                case "CTIMP017Output_LineLIMITER": return new CTIMP017Output_LineLIMITER();
                case "CTIMP017Output_LineDELAY": return new CTIMP017Output_LineDELAY();
                case "CTIMP017Output_LineCOMPRESSOR": return new CTIMP017Output_LineCOMPRESSOR();
                case "CTIMP017Output_LineEBUSS": return new CTIMP017Output_LineEBUSS();
                case "CTIMP018Output_LineLEVEL": return new CTIMP018Output_LineLEVEL();
                case "CTIMP018Output_LineFILTER_1": return new CTIMP018Output_LineFILTER_1();
                case "CTIMP018Output_LineFILTER_2": return new CTIMP018Output_LineFILTER_2();
                case "CTIMP018Output_LineFILTER_3": return new CTIMP018Output_LineFILTER_3();
                case "CTIMP018Output_LineFILTER_4": return new CTIMP018Output_LineFILTER_4();
                case "CTIMP018Output_LineGRAPHICEQ": return new CTIMP018Output_LineGRAPHICEQ();
                case "CTIMP018Output_LineLIMITER": return new CTIMP018Output_LineLIMITER();
                case "CTIMP018Output_LineDELAY": return new CTIMP018Output_LineDELAY();
                case "CTIMP018Output_LineCOMPRESSOR": return new CTIMP018Output_LineCOMPRESSOR();
                case "CTIMP018Output_LineEBUSS": return new CTIMP018Output_LineEBUSS();

                // Speaker suffixes exist only with the CTIMP017 prefix, matching the single
                // CTIMP017Speaker base name; they use the same ten suffixes as Output_Line.
                case "CTIMP017SpeakerLEVEL": return new CTIMP017SpeakerLEVEL();
                case "CTIMP017SpeakerFILTER_1": return new CTIMP017SpeakerFILTER_1();
                case "CTIMP017SpeakerFILTER_2": return new CTIMP017SpeakerFILTER_2();
                case "CTIMP017SpeakerFILTER_3": return new CTIMP017SpeakerFILTER_3();
                case "CTIMP017SpeakerFILTER_4": return new CTIMP017SpeakerFILTER_4();
                case "CTIMP017SpeakerGRAPHICEQ": return new CTIMP017SpeakerGRAPHICEQ();
                case "CTIMP017SpeakerLIMITER": return new CTIMP017SpeakerLIMITER();
                case "CTIMP017SpeakerDELAY": return new CTIMP017SpeakerDELAY();
                case "CTIMP017SpeakerCOMPRESSOR": return new CTIMP017SpeakerCOMPRESSOR();
                case "CTIMP017SpeakerEBUSS": return new CTIMP017SpeakerEBUSS();

                // Processing suffixes for each CTIMP prefix: LEVEL, DELAY and COMPRESSOR, FILTER_1
                // to FILTER_15, FBE_INIT, FBE_NODE_1 to FBE_NODE_16 and plain FBE, making 36 names
                // per prefix.
                case "CTIMP013ProcessingLEVEL": return new CTIMP013ProcessingLEVEL();
                case "CTIMP013ProcessingDELAY": return new CTIMP013ProcessingDELAY();
                case "CTIMP013ProcessingCOMPRESSOR": return new CTIMP013ProcessingCOMPRESSOR();
                case "CTIMP013ProcessingFILTER_1": return new CTIMP013ProcessingFILTER_1();
                case "CTIMP013ProcessingFILTER_2": return new CTIMP013ProcessingFILTER_2();
                case "CTIMP013ProcessingFILTER_3": return new CTIMP013ProcessingFILTER_3();
                case "CTIMP013ProcessingFILTER_4": return new CTIMP013ProcessingFILTER_4();
                case "CTIMP013ProcessingFILTER_5": return new CTIMP013ProcessingFILTER_5();
                case "CTIMP013ProcessingFILTER_6": return new CTIMP013ProcessingFILTER_6();
                case "CTIMP013ProcessingFILTER_7": return new CTIMP013ProcessingFILTER_7();
                case "CTIMP013ProcessingFILTER_8": return new CTIMP013ProcessingFILTER_8();
                case "CTIMP013ProcessingFILTER_9": return new CTIMP013ProcessingFILTER_9();
                case "CTIMP013ProcessingFILTER_10": return new CTIMP013ProcessingFILTER_10();
                case "CTIMP013ProcessingFILTER_11": return new CTIMP013ProcessingFILTER_11();
                case "CTIMP013ProcessingFILTER_12": return new CTIMP013ProcessingFILTER_12();
                case "CTIMP013ProcessingFILTER_13": return new CTIMP013ProcessingFILTER_13();
                case "CTIMP013ProcessingFILTER_14": return new CTIMP013ProcessingFILTER_14();
                case "CTIMP013ProcessingFILTER_15": return new CTIMP013ProcessingFILTER_15();
                case "CTIMP013ProcessingFBE_INIT": return new CTIMP013ProcessingFBE_INIT();
                case "CTIMP013ProcessingFBE_NODE_1": return new CTIMP013ProcessingFBE_NODE_1();
                case "CTIMP013ProcessingFBE_NODE_2": return new CTIMP013ProcessingFBE_NODE_2();
                case "CTIMP013ProcessingFBE_NODE_3": return new CTIMP013ProcessingFBE_NODE_3();
                case "CTIMP013ProcessingFBE_NODE_4": return new CTIMP013ProcessingFBE_NODE_4();
                case "CTIMP013ProcessingFBE_NODE_5": return new CTIMP013ProcessingFBE_NODE_5();
                case "CTIMP013ProcessingFBE_NODE_6": return new CTIMP013ProcessingFBE_NODE_6();
                case "CTIMP013ProcessingFBE_NODE_7": return new CTIMP013ProcessingFBE_NODE_7();
                case "CTIMP013ProcessingFBE_NODE_8": return new CTIMP013ProcessingFBE_NODE_8();
                case "CTIMP013ProcessingFBE_NODE_9": return new CTIMP013ProcessingFBE_NODE_9();
                case "CTIMP013ProcessingFBE_NODE_10": return new CTIMP013ProcessingFBE_NODE_10();
                case "CTIMP013ProcessingFBE_NODE_11": return new CTIMP013ProcessingFBE_NODE_11();
                case "CTIMP013ProcessingFBE_NODE_12": return new CTIMP013ProcessingFBE_NODE_12();
                case "CTIMP013ProcessingFBE_NODE_13": return new CTIMP013ProcessingFBE_NODE_13();
                case "CTIMP013ProcessingFBE_NODE_14": return new CTIMP013ProcessingFBE_NODE_14();
                case "CTIMP013ProcessingFBE_NODE_15": return new CTIMP013ProcessingFBE_NODE_15();
                case "CTIMP013ProcessingFBE_NODE_16": return new CTIMP013ProcessingFBE_NODE_16();
                // A string switch compares whole strings, so CTIMP013ProcessingFBE matches only
                // itself, never CTIMP013ProcessingFBE_INIT or a node name.
                case "CTIMP013ProcessingFBE": return new CTIMP013ProcessingFBE();
                // CTIMP014 run of the same 36 Processing names.
                case "CTIMP014ProcessingLEVEL": return new CTIMP014ProcessingLEVEL();
                case "CTIMP014ProcessingDELAY": return new CTIMP014ProcessingDELAY();
                case "CTIMP014ProcessingCOMPRESSOR": return new CTIMP014ProcessingCOMPRESSOR();
                case "CTIMP014ProcessingFILTER_1": return new CTIMP014ProcessingFILTER_1();
                case "CTIMP014ProcessingFILTER_2": return new CTIMP014ProcessingFILTER_2();
                case "CTIMP014ProcessingFILTER_3": return new CTIMP014ProcessingFILTER_3();
                case "CTIMP014ProcessingFILTER_4": return new CTIMP014ProcessingFILTER_4();
                case "CTIMP014ProcessingFILTER_5": return new CTIMP014ProcessingFILTER_5();
                case "CTIMP014ProcessingFILTER_6": return new CTIMP014ProcessingFILTER_6();
                case "CTIMP014ProcessingFILTER_7": return new CTIMP014ProcessingFILTER_7();
                case "CTIMP014ProcessingFILTER_8": return new CTIMP014ProcessingFILTER_8();
                case "CTIMP014ProcessingFILTER_9": return new CTIMP014ProcessingFILTER_9();
                case "CTIMP014ProcessingFILTER_10": return new CTIMP014ProcessingFILTER_10();
                case "CTIMP014ProcessingFILTER_11": return new CTIMP014ProcessingFILTER_11();
                case "CTIMP014ProcessingFILTER_12": return new CTIMP014ProcessingFILTER_12();
                case "CTIMP014ProcessingFILTER_13": return new CTIMP014ProcessingFILTER_13();
                case "CTIMP014ProcessingFILTER_14": return new CTIMP014ProcessingFILTER_14();
                case "CTIMP014ProcessingFILTER_15": return new CTIMP014ProcessingFILTER_15();
                case "CTIMP014ProcessingFBE_INIT": return new CTIMP014ProcessingFBE_INIT();
                case "CTIMP014ProcessingFBE_NODE_1": return new CTIMP014ProcessingFBE_NODE_1();
                case "CTIMP014ProcessingFBE_NODE_2": return new CTIMP014ProcessingFBE_NODE_2();
                case "CTIMP014ProcessingFBE_NODE_3": return new CTIMP014ProcessingFBE_NODE_3();
                case "CTIMP014ProcessingFBE_NODE_4": return new CTIMP014ProcessingFBE_NODE_4();
                case "CTIMP014ProcessingFBE_NODE_5": return new CTIMP014ProcessingFBE_NODE_5();
                case "CTIMP014ProcessingFBE_NODE_6": return new CTIMP014ProcessingFBE_NODE_6();
                case "CTIMP014ProcessingFBE_NODE_7": return new CTIMP014ProcessingFBE_NODE_7();
                case "CTIMP014ProcessingFBE_NODE_8": return new CTIMP014ProcessingFBE_NODE_8();
                case "CTIMP014ProcessingFBE_NODE_9": return new CTIMP014ProcessingFBE_NODE_9();
                case "CTIMP014ProcessingFBE_NODE_10": return new CTIMP014ProcessingFBE_NODE_10();
                case "CTIMP014ProcessingFBE_NODE_11": return new CTIMP014ProcessingFBE_NODE_11();
                case "CTIMP014ProcessingFBE_NODE_12": return new CTIMP014ProcessingFBE_NODE_12();
                case "CTIMP014ProcessingFBE_NODE_13": return new CTIMP014ProcessingFBE_NODE_13();
                case "CTIMP014ProcessingFBE_NODE_14": return new CTIMP014ProcessingFBE_NODE_14();
                case "CTIMP014ProcessingFBE_NODE_15": return new CTIMP014ProcessingFBE_NODE_15();
                case "CTIMP014ProcessingFBE_NODE_16": return new CTIMP014ProcessingFBE_NODE_16();
                case "CTIMP014ProcessingFBE": return new CTIMP014ProcessingFBE();
                // CTIMP017 run of the same 36 Processing names.
                case "CTIMP017ProcessingLEVEL": return new CTIMP017ProcessingLEVEL();
                case "CTIMP017ProcessingDELAY": return new CTIMP017ProcessingDELAY();
                case "CTIMP017ProcessingCOMPRESSOR": return new CTIMP017ProcessingCOMPRESSOR();
                case "CTIMP017ProcessingFILTER_1": return new CTIMP017ProcessingFILTER_1();
                case "CTIMP017ProcessingFILTER_2": return new CTIMP017ProcessingFILTER_2();
                case "CTIMP017ProcessingFILTER_3": return new CTIMP017ProcessingFILTER_3();
                case "CTIMP017ProcessingFILTER_4": return new CTIMP017ProcessingFILTER_4();
                case "CTIMP017ProcessingFILTER_5": return new CTIMP017ProcessingFILTER_5();
                case "CTIMP017ProcessingFILTER_6": return new CTIMP017ProcessingFILTER_6();
                case "CTIMP017ProcessingFILTER_7": return new CTIMP017ProcessingFILTER_7();
                case "CTIMP017ProcessingFILTER_8": return new CTIMP017ProcessingFILTER_8();
                case "CTIMP017ProcessingFILTER_9": return new CTIMP017ProcessingFILTER_9();
                case "CTIMP017ProcessingFILTER_10": return new CTIMP017ProcessingFILTER_10();
                case "CTIMP017ProcessingFILTER_11": return new CTIMP017ProcessingFILTER_11();
                case "CTIMP017ProcessingFILTER_12": return new CTIMP017ProcessingFILTER_12();
                case "CTIMP017ProcessingFILTER_13": return new CTIMP017ProcessingFILTER_13();
                case "CTIMP017ProcessingFILTER_14": return new CTIMP017ProcessingFILTER_14();
                case "CTIMP017ProcessingFILTER_15": return new CTIMP017ProcessingFILTER_15();
                case "CTIMP017ProcessingFBE_INIT": return new CTIMP017ProcessingFBE_INIT();
                case "CTIMP017ProcessingFBE_NODE_1": return new CTIMP017ProcessingFBE_NODE_1();
                case "CTIMP017ProcessingFBE_NODE_2": return new CTIMP017ProcessingFBE_NODE_2();
                case "CTIMP017ProcessingFBE_NODE_3": return new CTIMP017ProcessingFBE_NODE_3();
                case "CTIMP017ProcessingFBE_NODE_4": return new CTIMP017ProcessingFBE_NODE_4();
                case "CTIMP017ProcessingFBE_NODE_5": return new CTIMP017ProcessingFBE_NODE_5();
                case "CTIMP017ProcessingFBE_NODE_6": return new CTIMP017ProcessingFBE_NODE_6();
                case "CTIMP017ProcessingFBE_NODE_7": return new CTIMP017ProcessingFBE_NODE_7();
                case "CTIMP017ProcessingFBE_NODE_8": return new CTIMP017ProcessingFBE_NODE_8();
                case "CTIMP017ProcessingFBE_NODE_9": return new CTIMP017ProcessingFBE_NODE_9();
                case "CTIMP017ProcessingFBE_NODE_10": return new CTIMP017ProcessingFBE_NODE_10();
                case "CTIMP017ProcessingFBE_NODE_11": return new CTIMP017ProcessingFBE_NODE_11();
                case "CTIMP017ProcessingFBE_NODE_12": return new CTIMP017ProcessingFBE_NODE_12();
                case "CTIMP017ProcessingFBE_NODE_13": return new CTIMP017ProcessingFBE_NODE_13();
                case "CTIMP017ProcessingFBE_NODE_14": return new CTIMP017ProcessingFBE_NODE_14();
                case "CTIMP017ProcessingFBE_NODE_15": return new CTIMP017ProcessingFBE_NODE_15();
                case "CTIMP017ProcessingFBE_NODE_16": return new CTIMP017ProcessingFBE_NODE_16();
                case "CTIMP017ProcessingFBE": return new CTIMP017ProcessingFBE();
                // The last of the four Processing runs. CHUD001HProcessing, further down, has only
                // LEVEL, DELAY, COMPRESSOR and the fifteen filters, without the FBE names.
                case "CTIMP018ProcessingLEVEL": return new CTIMP018ProcessingLEVEL();
                case "CTIMP018ProcessingDELAY": return new CTIMP018ProcessingDELAY();
                case "CTIMP018ProcessingCOMPRESSOR": return new CTIMP018ProcessingCOMPRESSOR();
                case "CTIMP018ProcessingFILTER_1": return new CTIMP018ProcessingFILTER_1();
                case "CTIMP018ProcessingFILTER_2": return new CTIMP018ProcessingFILTER_2();
                case "CTIMP018ProcessingFILTER_3": return new CTIMP018ProcessingFILTER_3();
                case "CTIMP018ProcessingFILTER_4": return new CTIMP018ProcessingFILTER_4();
                case "CTIMP018ProcessingFILTER_5": return new CTIMP018ProcessingFILTER_5();
                case "CTIMP018ProcessingFILTER_6": return new CTIMP018ProcessingFILTER_6();
                case "CTIMP018ProcessingFILTER_7": return new CTIMP018ProcessingFILTER_7();
                case "CTIMP018ProcessingFILTER_8": return new CTIMP018ProcessingFILTER_8();
                case "CTIMP018ProcessingFILTER_9": return new CTIMP018ProcessingFILTER_9();
                case "CTIMP018ProcessingFILTER_10": return new CTIMP018ProcessingFILTER_10();
                case "CTIMP018ProcessingFILTER_11": return new CTIMP018ProcessingFILTER_11();
                case "CTIMP018ProcessingFILTER_12": return new CTIMP018ProcessingFILTER_12();
                case "CTIMP018ProcessingFILTER_13": return new CTIMP018ProcessingFILTER_13();
                case "CTIMP018ProcessingFILTER_14": return new CTIMP018ProcessingFILTER_14();
                case "CTIMP018ProcessingFILTER_15": return new CTIMP018ProcessingFILTER_15();
                case "CTIMP018ProcessingFBE_INIT": return new CTIMP018ProcessingFBE_INIT();
                case "CTIMP018ProcessingFBE_NODE_1": return new CTIMP018ProcessingFBE_NODE_1();
                case "CTIMP018ProcessingFBE_NODE_2": return new CTIMP018ProcessingFBE_NODE_2();
                case "CTIMP018ProcessingFBE_NODE_3": return new CTIMP018ProcessingFBE_NODE_3();
                case "CTIMP018ProcessingFBE_NODE_4": return new CTIMP018ProcessingFBE_NODE_4();
                case "CTIMP018ProcessingFBE_NODE_5": return new CTIMP018ProcessingFBE_NODE_5();
                case "CTIMP018ProcessingFBE_NODE_6": return new CTIMP018ProcessingFBE_NODE_6();
                case "CTIMP018ProcessingFBE_NODE_7": return new CTIMP018ProcessingFBE_NODE_7();
                case "CTIMP018ProcessingFBE_NODE_8": return new CTIMP018ProcessingFBE_NODE_8();
                case "CTIMP018ProcessingFBE_NODE_9": return new CTIMP018ProcessingFBE_NODE_9();
                case "CTIMP018ProcessingFBE_NODE_10": return new CTIMP018ProcessingFBE_NODE_10();
                case "CTIMP018ProcessingFBE_NODE_11": return new CTIMP018ProcessingFBE_NODE_11();
                case "CTIMP018ProcessingFBE_NODE_12": return new CTIMP018ProcessingFBE_NODE_12();
                case "CTIMP018ProcessingFBE_NODE_13": return new CTIMP018ProcessingFBE_NODE_13();
                case "CTIMP018ProcessingFBE_NODE_14": return new CTIMP018ProcessingFBE_NODE_14();
                case "CTIMP018ProcessingFBE_NODE_15": return new CTIMP018ProcessingFBE_NODE_15();
                case "CTIMP018ProcessingFBE_NODE_16": return new CTIMP018ProcessingFBE_NODE_16();
                case "CTIMP018ProcessingFBE": return new CTIMP018ProcessingFBE();

                // Fader takes only the LEVEL suffix, once per CTIMP prefix.
                case "CTIMP013FaderLEVEL": return new CTIMP013FaderLEVEL();
                case "CTIMP014FaderLEVEL": return new CTIMP014FaderLEVEL();
                case "CTIMP017FaderLEVEL": return new CTIMP017FaderLEVEL();
                case "CTIMP018FaderLEVEL": return new CTIMP018FaderLEVEL();

                // Beamforming_Mic suffixes: 19 names per prefix for CTIMP013, CTIMP014 and
                // CTIMP017. There is no CTIMP018 Beamforming_Mic base name or suffix.
                case "CTIMP013Beamforming_MicLEVEL": return new CTIMP013Beamforming_MicLEVEL();
                case "CTIMP013Beamforming_MicNC": return new CTIMP013Beamforming_MicNC();
                case "CTIMP013Beamforming_MicALC": return new CTIMP013Beamforming_MicALC();
                case "CTIMP013Beamforming_MicNLP": return new CTIMP013Beamforming_MicNLP();
                case "CTIMP013Beamforming_MicAEC": return new CTIMP013Beamforming_MicAEC();
                case "CTIMP013Beamforming_MicREFGAIN": return new CTIMP013Beamforming_MicREFGAIN();
                case "CTIMP013Beamforming_MicBF": return new CTIMP013Beamforming_MicBF();
                case "CTIMP013Beamforming_MicINPUT_CHANNEL": return new CTIMP013Beamforming_MicINPUT_CHANNEL();
                case "CTIMP013Beamforming_MicOUTPUT_CHANNEL": return new CTIMP013Beamforming_MicOUTPUT_CHANNEL();
                case "CTIMP013Beamforming_MicFILTER_1": return new CTIMP013Beamforming_MicFILTER_1();
                case "CTIMP013Beamforming_MicFILTER_2": return new CTIMP013Beamforming_MicFILTER_2();
                case "CTIMP013Beamforming_MicFILTER_3": return new CTIMP013Beamforming_MicFILTER_3();
                case "CTIMP013Beamforming_MicFILTER_4": return new CTIMP013Beamforming_MicFILTER_4();
                case "CTIMP013Beamforming_MicGATING": return new CTIMP013Beamforming_MicGATING();
                case "CTIMP013Beamforming_MicEBUSS": return new CTIMP013Beamforming_MicEBUSS();
                case "CTIMP013Beamforming_MicUNIT": return new CTIMP013Beamforming_MicUNIT();
                case "CTIMP013Beamforming_MicVERSION": return new CTIMP013Beamforming_MicVERSION();
                case "CTIMP013Beamforming_MicLOCATE": return new CTIMP013Beamforming_MicLOCATE();
                case "CTIMP013Beamforming_MicEXP": return new CTIMP013Beamforming_MicEXP();
                case "CTIMP014Beamforming_MicLEVEL": return new CTIMP014Beamforming_MicLEVEL();
                case "CTIMP014Beamforming_MicNC": return new CTIMP014Beamforming_MicNC();
                case "CTIMP014Beamforming_MicALC": return new CTIMP014Beamforming_MicALC();
                case "CTIMP014Beamforming_MicNLP": return new CTIMP014Beamforming_MicNLP();
                case "CTIMP014Beamforming_MicAEC": return new CTIMP014Beamforming_MicAEC();
                case "CTIMP014Beamforming_MicREFGAIN": return new CTIMP014Beamforming_MicREFGAIN();
                case "CTIMP014Beamforming_MicBF": return new CTIMP014Beamforming_MicBF();
                case "CTIMP014Beamforming_MicINPUT_CHANNEL": return new CTIMP014Beamforming_MicINPUT_CHANNEL();
                case "CTIMP014Beamforming_MicOUTPUT_CHANNEL": return new CTIMP014Beamforming_MicOUTPUT_CHANNEL();
                case "CTIMP014Beamforming_MicFILTER_1": return new CTIMP014Beamforming_MicFILTER_1();
                case "CTIMP014Beamforming_MicFILTER_2": return new CTIMP014Beamforming_MicFILTER_2();
                case "CTIMP014Beamforming_MicFILTER_3": return new CTIMP014Beamforming_MicFILTER_3();
                case "CTIMP014Beamforming_MicFILTER_4": return new CTIMP014Beamforming_MicFILTER_4();
                case "CTIMP014Beamforming_MicGATING": return new CTIMP014Beamforming_MicGATING();
                case "CTIMP014Beamforming_MicEBUSS": return new CTIMP014Beamforming_MicEBUSS();
                case "CTIMP014Beamforming_MicUNIT": return new CTIMP014Beamforming_MicUNIT();
                case "CTIMP014Beamforming_MicVERSION": return new CTIMP014Beamforming_MicVERSION();
                case "CTIMP014Beamforming_MicLOCATE": return new CTIMP014Beamforming_MicLOCATE();
                case "CTIMP014Beamforming_MicEXP": return new CTIMP014Beamforming_MicEXP();
                case "CTIMP017Beamforming_MicLEVEL": return new CTIMP017Beamforming_MicLEVEL();
                case "CTIMP017Beamforming_MicNC": return new CTIMP017Beamforming_MicNC();
                case "CTIMP017Beamforming_MicALC": return new CTIMP017Beamforming_MicALC();
                case "CTIMP017Beamforming_MicNLP": return new CTIMP017Beamforming_MicNLP();
                case "CTIMP017Beamforming_MicAEC": return new CTIMP017Beamforming_MicAEC();
                case "CTIMP017Beamforming_MicREFGAIN": return new CTIMP017Beamforming_MicREFGAIN();
                case "CTIMP017Beamforming_MicBF": return new CTIMP017Beamforming_MicBF();
                case "CTIMP017Beamforming_MicINPUT_CHANNEL": return new CTIMP017Beamforming_MicINPUT_CHANNEL();
                case "CTIMP017Beamforming_MicOUTPUT_CHANNEL": return new CTIMP017Beamforming_MicOUTPUT_CHANNEL();
                case "CTIMP017Beamforming_MicFILTER_1": return new CTIMP017Beamforming_MicFILTER_1();
                case "CTIMP017Beamforming_MicFILTER_2": return new CTIMP017Beamforming_MicFILTER_2();
                case "CTIMP017Beamforming_MicFILTER_3": return new CTIMP017Beamforming_MicFILTER_3();
                case "CTIMP017Beamforming_MicFILTER_4": return new CTIMP017Beamforming_MicFILTER_4();
                case "CTIMP017Beamforming_MicGATING": return new CTIMP017Beamforming_MicGATING();
                case "CTIMP017Beamforming_MicEBUSS": return new CTIMP017Beamforming_MicEBUSS();
                case "CTIMP017Beamforming_MicUNIT": return new CTIMP017Beamforming_MicUNIT();
                case "CTIMP017Beamforming_MicVERSION": return new CTIMP017Beamforming_MicVERSION();
                case "CTIMP017Beamforming_MicLOCATE": return new CTIMP017Beamforming_MicLOCATE();
                case "CTIMP017Beamforming_MicEXP": return new CTIMP017Beamforming_MicEXP();

                // USB_Rx and USB_Tx take only LEVEL, for the four CTIMP prefixes and CHUD001.
                case "CTIMP013USB_RxLEVEL": return new CTIMP013USB_RxLEVEL();
                case "CTIMP014USB_RxLEVEL": return new CTIMP014USB_RxLEVEL();
                case "CTIMP017USB_RxLEVEL": return new CTIMP017USB_RxLEVEL();
                case "CTIMP018USB_RxLEVEL": return new CTIMP018USB_RxLEVEL();
                case "CHUD001USB_RxLEVEL": return new CHUD001USB_RxLEVEL();
                case "CTIMP013USB_TxLEVEL": return new CTIMP013USB_TxLEVEL();
                case "CTIMP014USB_TxLEVEL": return new CTIMP014USB_TxLEVEL();
                case "CTIMP017USB_TxLEVEL": return new CTIMP017USB_TxLEVEL();
                case "CTIMP018USB_TxLEVEL": return new CTIMP018USB_TxLEVEL();
                case "CHUD001USB_TxLEVEL": return new CHUD001USB_TxLEVEL();

                // Virtual_Reference takes MIRROR and EBUSS for each CTIMP prefix. The
                // AEC_Reference base names have no suffixed cases.
                case "CTIMP013Virtual_ReferenceMIRROR": return new CTIMP013Virtual_ReferenceMIRROR();
                case "CTIMP013Virtual_ReferenceEBUSS": return new CTIMP013Virtual_ReferenceEBUSS();
                case "CTIMP014Virtual_ReferenceMIRROR": return new CTIMP014Virtual_ReferenceMIRROR();
                case "CTIMP014Virtual_ReferenceEBUSS": return new CTIMP014Virtual_ReferenceEBUSS();
                case "CTIMP017Virtual_ReferenceMIRROR": return new CTIMP017Virtual_ReferenceMIRROR();
                case "CTIMP017Virtual_ReferenceEBUSS": return new CTIMP017Virtual_ReferenceEBUSS();
                case "CTIMP018Virtual_ReferenceMIRROR": return new CTIMP018Virtual_ReferenceMIRROR();
                case "CTIMP018Virtual_ReferenceEBUSS": return new CTIMP018Virtual_ReferenceEBUSS();

                // PLink_In takes LEVEL for each CTIMP prefix; PLink_Out and PLinkReference have no
                // suffixed names.
                case "CTIMP013PLink_InLEVEL": return new CTIMP013PLink_InLEVEL();
                case "CTIMP014PLink_InLEVEL": return new CTIMP014PLink_InLEVEL();
                case "CTIMP017PLink_InLEVEL": return new CTIMP017PLink_InLEVEL();
                case "CTIMP018PLink_InLEVEL": return new CTIMP018PLink_InLEVEL();

                // User_Agent suffixes exist only under CTIMP014, matching its single base name.
                // SFB_User_Agent below has the same set without ERROR.
                case "CTIMP014User_AgentKEY": return new CTIMP014User_AgentKEY();
                case "CTIMP014User_AgentINQUIRE": return new CTIMP014User_AgentINQUIRE();
                case "CTIMP014User_AgentINQUIRE_RESULT": return new CTIMP014User_AgentINQUIRE_RESULT();
                case "CTIMP014User_AgentNOTIFICATION": return new CTIMP014User_AgentNOTIFICATION();
                case "CTIMP014User_AgentERROR": return new CTIMP014User_AgentERROR();
                case "CTIMP014User_AgentSETTINGS": return new CTIMP014User_AgentSETTINGS();

                // GPIO takes only PIN, once per CTIMP prefix.
                case "CTIMP013GPIOPIN": return new CTIMP013GPIOPIN();
                case "CTIMP014GPIOPIN": return new CTIMP014GPIOPIN();
                case "CTIMP017GPIOPIN": return new CTIMP017GPIOPIN();
                case "CTIMP018GPIOPIN": return new CTIMP018GPIOPIN();

                // SRMicrophone exists only with CTIMP018. Its ten suffixes are the Microphone set
                // without AEC and NC.
                case "CTIMP018SRMicrophoneLEVEL": return new CTIMP018SRMicrophoneLEVEL();
                case "CTIMP018SRMicrophoneAGC": return new CTIMP018SRMicrophoneAGC();
                case "CTIMP018SRMicrophoneAGC_ALC": return new CTIMP018SRMicrophoneAGC_ALC();
                case "CTIMP018SRMicrophoneGATING": return new CTIMP018SRMicrophoneGATING();
                case "CTIMP018SRMicrophoneFILTER_1": return new CTIMP018SRMicrophoneFILTER_1();
                case "CTIMP018SRMicrophoneFILTER_2": return new CTIMP018SRMicrophoneFILTER_2();
                case "CTIMP018SRMicrophoneFILTER_3": return new CTIMP018SRMicrophoneFILTER_3();
                case "CTIMP018SRMicrophoneFILTER_4": return new CTIMP018SRMicrophoneFILTER_4();
                case "CTIMP018SRMicrophoneEBUSS": return new CTIMP018SRMicrophoneEBUSS();
                case "CTIMP018SRMicrophoneSIG_GEN": return new CTIMP018SRMicrophoneSIG_GEN();

                // Dante_Rx and Dante_Tx exist only with CTIMP013 and take only LEVEL.
                case "CTIMP013Dante_RxLEVEL": return new CTIMP013Dante_RxLEVEL();
                case "CTIMP013Dante_TxLEVEL": return new CTIMP013Dante_TxLEVEL();

                case "CTIMP014SFB_User_AgentKEY": return new CTIMP014SFB_User_AgentKEY();
                case "CTIMP014SFB_User_AgentINQUIRE": return new CTIMP014SFB_User_AgentINQUIRE();
                case "CTIMP014SFB_User_AgentINQUIRE_RESULT": return new CTIMP014SFB_User_AgentINQUIRE_RESULT();
                case "CTIMP014SFB_User_AgentNOTIFICATION": return new CTIMP014SFB_User_AgentNOTIFICATION();
                case "CTIMP014SFB_User_AgentSETTINGS": return new CTIMP014SFB_User_AgentSETTINGS();

                // D20Microphone suffixes: nine names for each of the four CTIMP prefixes.
                case "CTIMP013D20MicrophoneLEVEL": return new CTIMP013D20MicrophoneLEVEL();
                case "CTIMP013D20MicrophoneINPUT_CHANNEL": return new CTIMP013D20MicrophoneINPUT_CHANNEL();
                case "CTIMP013D20MicrophoneOUTPUT_CHANNEL": return new CTIMP013D20MicrophoneOUTPUT_CHANNEL();
                case "CTIMP013D20MicrophoneGATING": return new CTIMP013D20MicrophoneGATING();
                case "CTIMP013D20MicrophoneVERSION": return new CTIMP013D20MicrophoneVERSION();
                case "CTIMP013D20MicrophoneUNIT": return new CTIMP013D20MicrophoneUNIT();
                case "CTIMP013D20MicrophoneNOTIFICATION": return new CTIMP013D20MicrophoneNOTIFICATION();
                case "CTIMP013D20MicrophoneTRANSMITTER": return new CTIMP013D20MicrophoneTRANSMITTER();
                case "CTIMP013D20MicrophoneEXP": return new CTIMP013D20MicrophoneEXP();
                case "CTIMP014D20MicrophoneLEVEL": return new CTIMP014D20MicrophoneLEVEL();
                case "CTIMP014D20MicrophoneINPUT_CHANNEL": return new CTIMP014D20MicrophoneINPUT_CHANNEL();
                case "CTIMP014D20MicrophoneOUTPUT_CHANNEL": return new CTIMP014D20MicrophoneOUTPUT_CHANNEL();
                case "CTIMP014D20MicrophoneGATING": return new CTIMP014D20MicrophoneGATING();
                case "CTIMP014D20MicrophoneVERSION": return new CTIMP014D20MicrophoneVERSION();
                case "CTIMP014D20MicrophoneUNIT": return new CTIMP014D20MicrophoneUNIT();
                case "CTIMP014D20MicrophoneNOTIFICATION": return new CTIMP014D20MicrophoneNOTIFICATION();
                case "CTIMP014D20MicrophoneTRANSMITTER": return new CTIMP014D20MicrophoneTRANSMITTER();
                case "CTIMP014D20MicrophoneEXP": return new CTIMP014D20MicrophoneEXP();
                case "CTIMP017D20MicrophoneLEVEL": return new CTIMP017D20MicrophoneLEVEL();
                case "CTIMP017D20MicrophoneINPUT_CHANNEL": return new CTIMP017D20MicrophoneINPUT_CHANNEL();
                case "CTIMP017D20MicrophoneOUTPUT_CHANNEL": return new CTIMP017D20MicrophoneOUTPUT_CHANNEL();
                case "CTIMP017D20MicrophoneGATING": return new CTIMP017D20MicrophoneGATING();
                case "CTIMP017D20MicrophoneVERSION": return new CTIMP017D20MicrophoneVERSION();
                case "CTIMP017D20MicrophoneUNIT": return new CTIMP017D20MicrophoneUNIT();
                case "CTIMP017D20MicrophoneNOTIFICATION": return new CTIMP017D20MicrophoneNOTIFICATION();
                case "CTIMP017D20MicrophoneTRANSMITTER": return new CTIMP017D20MicrophoneTRANSMITTER();
                case "CTIMP017D20MicrophoneEXP": return new CTIMP017D20MicrophoneEXP();
                case "CTIMP018D20MicrophoneLEVEL": return new CTIMP018D20MicrophoneLEVEL();
                case "CTIMP018D20MicrophoneINPUT_CHANNEL": return new CTIMP018D20MicrophoneINPUT_CHANNEL();
                case "CTIMP018D20MicrophoneOUTPUT_CHANNEL": return new CTIMP018D20MicrophoneOUTPUT_CHANNEL();
                case "CTIMP018D20MicrophoneGATING": return new CTIMP018D20MicrophoneGATING();
                case "CTIMP018D20MicrophoneVERSION": return new CTIMP018D20MicrophoneVERSION();
                case "CTIMP018D20MicrophoneUNIT": return new CTIMP018D20MicrophoneUNIT();
                case "CTIMP018D20MicrophoneNOTIFICATION": return new CTIMP018D20MicrophoneNOTIFICATION();
                case "CTIMP018D20MicrophoneTRANSMITTER": return new CTIMP018D20MicrophoneTRANSMITTER();
                case "CTIMP018D20MicrophoneEXP": return new CTIMP018D20MicrophoneEXP();

                // USB_Exp_Rx and USB_Exp_Tx each take LEVEL, INPUT_CHANNEL, OUTPUT_CHANNEL and EXP
                // for all four CTIMP prefixes, 32 cases in all.
                case "CTIMP013USB_Exp_RxLEVEL": return new CTIMP013USB_Exp_RxLEVEL();
                case "CTIMP013USB_Exp_RxINPUT_CHANNEL": return new CTIMP013USB_Exp_RxINPUT_CHANNEL();
                case "CTIMP013USB_Exp_RxOUTPUT_CHANNEL": return new CTIMP013USB_Exp_RxOUTPUT_CHANNEL();
                case "CTIMP013USB_Exp_RxEXP": return new CTIMP013USB_Exp_RxEXP();
                case "CTIMP014USB_Exp_RxLEVEL": return new CTIMP014USB_Exp_RxLEVEL();
                case "CTIMP014USB_Exp_RxINPUT_CHANNEL": return new CTIMP014USB_Exp_RxINPUT_CHANNEL();
                case "CTIMP014USB_Exp_RxOUTPUT_CHANNEL": return new CTIMP014USB_Exp_RxOUTPUT_CHANNEL();
                case "CTIMP014USB_Exp_RxEXP": return new CTIMP014USB_Exp_RxEXP();
                case "CTIMP017USB_Exp_RxLEVEL": return new CTIMP017USB_Exp_RxLEVEL();
                case "CTIMP017USB_Exp_RxINPUT_CHANNEL": return new CTIMP017USB_Exp_RxINPUT_CHANNEL();
                case "CTIMP017USB_Exp_RxOUTPUT_CHANNEL": return new CTIMP017USB_Exp_RxOUTPUT_CHANNEL();
                case "CTIMP017USB_Exp_RxEXP": return new CTIMP017USB_Exp_RxEXP();
                case "CTIMP018USB_Exp_RxLEVEL": return new CTIMP018USB_Exp_RxLEVEL();
                case "CTIMP018USB_Exp_RxINPUT_CHANNEL": return new CTIMP018USB_Exp_RxINPUT_CHANNEL();
                case "CTIMP018USB_Exp_RxOUTPUT_CHANNEL": return new CTIMP018USB_Exp_RxOUTPUT_CHANNEL();
                case "CTIMP018USB_Exp_RxEXP": return new CTIMP018USB_Exp_RxEXP();
                case "CTIMP013USB_Exp_TxLEVEL": return new CTIMP013USB_Exp_TxLEVEL();
                case "CTIMP013USB_Exp_TxINPUT_CHANNEL": return new CTIMP013USB_Exp_TxINPUT_CHANNEL();
                case "CTIMP013USB_Exp_TxOUTPUT_CHANNEL": return new CTIMP013USB_Exp_TxOUTPUT_CHANNEL();
                case "CTIMP013USB_Exp_TxEXP": return new CTIMP013USB_Exp_TxEXP();
                case "CTIMP014USB_Exp_TxLEVEL": return new CTIMP014USB_Exp_TxLEVEL();
                case "CTIMP014USB_Exp_TxINPUT_CHANNEL": return new CTIMP014USB_Exp_TxINPUT_CHANNEL();
                case "CTIMP014USB_Exp_TxOUTPUT_CHANNEL": return new CTIMP014USB_Exp_TxOUTPUT_CHANNEL();
                case "CTIMP014USB_Exp_TxEXP": return new CTIMP014USB_Exp_TxEXP();
                case "CTIMP017USB_Exp_TxLEVEL": return new CTIMP017USB_Exp_TxLEVEL();
                case "CTIMP017USB_Exp_TxINPUT_CHANNEL": return new CTIMP017USB_Exp_TxINPUT_CHANNEL();
                case "CTIMP017USB_Exp_TxOUTPUT_CHANNEL": return new CTIMP017USB_Exp_TxOUTPUT_CHANNEL();
                case "CTIMP017USB_Exp_TxEXP": return new CTIMP017USB_Exp_TxEXP();
                case "CTIMP018USB_Exp_TxLEVEL": return new CTIMP018USB_Exp_TxLEVEL();
                case "CTIMP018USB_Exp_TxINPUT_CHANNEL": return new CTIMP018USB_Exp_TxINPUT_CHANNEL();
                case "CTIMP018USB_Exp_TxOUTPUT_CHANNEL": return new CTIMP018USB_Exp_TxOUTPUT_CHANNEL();
                case "CTIMP018USB_Exp_TxEXP": return new CTIMP018USB_Exp_TxEXP();

                // GPIO_Exp_Input and GPIO_Exp_Output take LEVEL, PIN and EXP for each CTIMP
                // prefix.
                case "CTIMP013GPIO_Exp_InputLEVEL": return new CTIMP013GPIO_Exp_InputLEVEL();
                case "CTIMP013GPIO_Exp_InputPIN": return new CTIMP013GPIO_Exp_InputPIN();
                case "CTIMP013GPIO_Exp_InputEXP": return new CTIMP013GPIO_Exp_InputEXP();
                case "CTIMP014GPIO_Exp_InputLEVEL": return new CTIMP014GPIO_Exp_InputLEVEL();
                case "CTIMP014GPIO_Exp_InputPIN": return new CTIMP014GPIO_Exp_InputPIN();
                case "CTIMP014GPIO_Exp_InputEXP": return new CTIMP014GPIO_Exp_InputEXP();
                case "CTIMP017GPIO_Exp_InputLEVEL": return new CTIMP017GPIO_Exp_InputLEVEL();
                case "CTIMP017GPIO_Exp_InputPIN": return new CTIMP017GPIO_Exp_InputPIN();
                case "CTIMP017GPIO_Exp_InputEXP": return new CTIMP017GPIO_Exp_InputEXP();
                case "CTIMP018GPIO_Exp_InputLEVEL": return new CTIMP018GPIO_Exp_InputLEVEL();
                case "CTIMP018GPIO_Exp_InputPIN": return new CTIMP018GPIO_Exp_InputPIN();
                case "CTIMP018GPIO_Exp_InputEXP": return new CTIMP018GPIO_Exp_InputEXP();
                case "CTIMP013GPIO_Exp_OutputLEVEL": return new CTIMP013GPIO_Exp_OutputLEVEL();
                case "CTIMP013GPIO_Exp_OutputPIN": return new CTIMP013GPIO_Exp_OutputPIN();
                case "CTIMP013GPIO_Exp_OutputEXP": return new CTIMP013GPIO_Exp_OutputEXP();
                case "CTIMP014GPIO_Exp_OutputLEVEL": return new CTIMP014GPIO_Exp_OutputLEVEL();
                case "CTIMP014GPIO_Exp_OutputPIN": return new CTIMP014GPIO_Exp_OutputPIN();
                case "CTIMP014GPIO_Exp_OutputEXP": return new CTIMP014GPIO_Exp_OutputEXP();
                case "CTIMP017GPIO_Exp_OutputLEVEL": return new CTIMP017GPIO_Exp_OutputLEVEL();
                case "CTIMP017GPIO_Exp_OutputPIN": return new CTIMP017GPIO_Exp_OutputPIN();
                case "CTIMP017GPIO_Exp_OutputEXP": return new CTIMP017GPIO_Exp_OutputEXP();
                case "CTIMP018GPIO_Exp_OutputLEVEL": return new CTIMP018GPIO_Exp_OutputLEVEL();
                case "CTIMP018GPIO_Exp_OutputPIN": return new CTIMP018GPIO_Exp_OutputPIN();
                case "CTIMP018GPIO_Exp_OutputEXP": return new CTIMP018GPIO_Exp_OutputEXP();

                // Twelve names per CTIMP prefix, built on the D20Microphone_Exp base names rather
                // than on D20Microphone.
                case "CTIMP013D20Microphone_ExpLEVEL": return new CTIMP013D20Microphone_ExpLEVEL();
                case "CTIMP013D20Microphone_ExpLOCATE": return new CTIMP013D20Microphone_ExpLOCATE();
                case "CTIMP013D20Microphone_ExpVERSION": return new CTIMP013D20Microphone_ExpVERSION();
                case "CTIMP013D20Microphone_ExpUNIT": return new CTIMP013D20Microphone_ExpUNIT();
                case "CTIMP013D20Microphone_ExpRECEIVER": return new CTIMP013D20Microphone_ExpRECEIVER();
                case "CTIMP013D20Microphone_ExpSLOT1": return new CTIMP013D20Microphone_ExpSLOT1();
                case "CTIMP013D20Microphone_ExpSLOT2": return new CTIMP013D20Microphone_ExpSLOT2();
                case "CTIMP013D20Microphone_ExpGPIO_IN1": return new CTIMP013D20Microphone_ExpGPIO_IN1();
                case "CTIMP013D20Microphone_ExpGPIO_IN2": return new CTIMP013D20Microphone_ExpGPIO_IN2();
                case "CTIMP013D20Microphone_ExpGPIO_OUT1": return new CTIMP013D20Microphone_ExpGPIO_OUT1();
                case "CTIMP013D20Microphone_ExpGPIO_OUT2": return new CTIMP013D20Microphone_ExpGPIO_OUT2();
                case "CTIMP013D20Microphone_ExpEXP": return new CTIMP013D20Microphone_ExpEXP();
                case "CTIMP014D20Microphone_ExpLEVEL": return new CTIMP014D20Microphone_ExpLEVEL();
                case "CTIMP014D20Microphone_ExpLOCATE": return new CTIMP014D20Microphone_ExpLOCATE();
                case "CTIMP014D20Microphone_ExpVERSION": return new CTIMP014D20Microphone_ExpVERSION();
                case "CTIMP014D20Microphone_ExpUNIT": return new CTIMP014D20Microphone_ExpUNIT();
                case "CTIMP014D20Microphone_ExpRECEIVER": return new CTIMP014D20Microphone_ExpRECEIVER();
                case "CTIMP014D20Microphone_ExpSLOT1": return new CTIMP014D20Microphone_ExpSLOT1();
                case "CTIMP014D20Microphone_ExpSLOT2": return new CTIMP014D20Microphone_ExpSLOT2();
                case "CTIMP014D20Microphone_ExpGPIO_IN1": return new CTIMP014D20Microphone_ExpGPIO_IN1();
                case "CTIMP014D20Microphone_ExpGPIO_IN2": return new CTIMP014D20Microphone_ExpGPIO_IN2();
                case "CTIMP014D20Microphone_ExpGPIO_OUT1": return new CTIMP014D20Microphone_ExpGPIO_OUT1();
                case "CTIMP014D20Microphone_ExpGPIO_OUT2": return new CTIMP014D20Microphone_ExpGPIO_OUT2();
                case "CTIMP014D20Microphone_ExpEXP": return new CTIMP014D20Microphone_ExpEXP();
                case "CTIMP017D20Microphone_ExpLEVEL": return new CTIMP017D20Microphone_ExpLEVEL();
                case "CTIMP017D20Microphone_ExpLOCATE": return new CTIMP017D20Microphone_ExpLOCATE();
                case "CTIMP017D20Microphone_ExpVERSION": return new CTIMP017D20Microphone_ExpVERSION();
                case "CTIMP017D20Microphone_ExpUNIT": return new CTIMP017D20Microphone_ExpUNIT();
                case "CTIMP017D20Microphone_ExpRECEIVER": return new CTIMP017D20Microphone_ExpRECEIVER();
                case "CTIMP017D20Microphone_ExpSLOT1": return new CTIMP017D20Microphone_ExpSLOT1();
                case "CTIMP017D20Microphone_ExpSLOT2": return new CTIMP017D20Microphone_ExpSLOT2();
                case "CTIMP017D20Microphone_ExpGPIO_IN1": return new CTIMP017D20Microphone_ExpGPIO_IN1();
                case "CTIMP017D20Microphone_ExpGPIO_IN2": return new CTIMP017D20Microphone_ExpGPIO_IN2();
                case "CTIMP017D20Microphone_ExpGPIO_OUT1": return new CTIMP017D20Microphone_ExpGPIO_OUT1();
                case "CTIMP017D20Microphone_ExpGPIO_OUT2": return new CTIMP017D20Microphone_ExpGPIO_OUT2();
                case "CTIMP017D20Microphone_ExpEXP": return new CTIMP017D20Microphone_ExpEXP();
                case "CTIMP018D20Microphone_ExpLEVEL": return new CTIMP018D20Microphone_ExpLEVEL();
                case "CTIMP018D20Microphone_ExpLOCATE": return new CTIMP018D20Microphone_ExpLOCATE();
                case "CTIMP018D20Microphone_ExpVERSION": return new CTIMP018D20Microphone_ExpVERSION();
                case "CTIMP018D20Microphone_ExpUNIT": return new CTIMP018D20Microphone_ExpUNIT();
                case "CTIMP018D20Microphone_ExpRECEIVER": return new CTIMP018D20Microphone_ExpRECEIVER();
                case "CTIMP018D20Microphone_ExpSLOT1": return new CTIMP018D20Microphone_ExpSLOT1();
                case "CTIMP018D20Microphone_ExpSLOT2": return new CTIMP018D20Microphone_ExpSLOT2();
                case "CTIMP018D20Microphone_ExpGPIO_IN1": return new CTIMP018D20Microphone_ExpGPIO_IN1();
                case "CTIMP018D20Microphone_ExpGPIO_IN2": return new CTIMP018D20Microphone_ExpGPIO_IN2();
                case "CTIMP018D20Microphone_ExpGPIO_OUT1": return new CTIMP018D20Microphone_ExpGPIO_OUT1();
                case "CTIMP018D20Microphone_ExpGPIO_OUT2": return new CTIMP018D20Microphone_ExpGPIO_OUT2();
                case "CTIMP018D20Microphone_ExpEXP": return new CTIMP018D20Microphone_ExpEXP();

                // USB_Exp takes six suffixes for each CTIMP prefix: LEVEL, SERIAL_PORT, UNIT,
                // LOCATE, VERSION and EXP.
                case "CTIMP013USB_ExpLEVEL": return new CTIMP013USB_ExpLEVEL();
                case "CTIMP013USB_ExpSERIAL_PORT": return new CTIMP013USB_ExpSERIAL_PORT();
                case "CTIMP013USB_ExpUNIT": return new CTIMP013USB_ExpUNIT();
                case "CTIMP013USB_ExpLOCATE": return new CTIMP013USB_ExpLOCATE();
                case "CTIMP013USB_ExpVERSION": return new CTIMP013USB_ExpVERSION();
                case "CTIMP013USB_ExpEXP": return new CTIMP013USB_ExpEXP();
                case "CTIMP014USB_ExpLEVEL": return new CTIMP014USB_ExpLEVEL();
                case "CTIMP014USB_ExpSERIAL_PORT": return new CTIMP014USB_ExpSERIAL_PORT();
                case "CTIMP014USB_ExpUNIT": return new CTIMP014USB_ExpUNIT();
                case "CTIMP014USB_ExpLOCATE": return new CTIMP014USB_ExpLOCATE();
                case "CTIMP014USB_ExpVERSION": return new CTIMP014USB_ExpVERSION();
                case "CTIMP014USB_ExpEXP": return new CTIMP014USB_ExpEXP();
                case "CTIMP017USB_ExpLEVEL": return new CTIMP017USB_ExpLEVEL();
                case "CTIMP017USB_ExpSERIAL_PORT": return new CTIMP017USB_ExpSERIAL_PORT();
                case "CTIMP017USB_ExpUNIT": return new CTIMP017USB_ExpUNIT();
                case "CTIMP017USB_ExpLOCATE": return new CTIMP017USB_ExpLOCATE();
                case "CTIMP017USB_ExpVERSION": return new CTIMP017USB_ExpVERSION();
                case "CTIMP017USB_ExpEXP": return new CTIMP017USB_ExpEXP();
                case "CTIMP018USB_ExpLEVEL": return new CTIMP018USB_ExpLEVEL();
                case "CTIMP018USB_ExpSERIAL_PORT": return new CTIMP018USB_ExpSERIAL_PORT();
                case "CTIMP018USB_ExpUNIT": return new CTIMP018USB_ExpUNIT();
                case "CTIMP018USB_ExpLOCATE": return new CTIMP018USB_ExpLOCATE();
                case "CTIMP018USB_ExpVERSION": return new CTIMP018USB_ExpVERSION();
                case "CTIMP018USB_ExpEXP": return new CTIMP018USB_ExpEXP();
                // GPIO_Exp uses the same six suffixes as USB_Exp just above.
                case "CTIMP013GPIO_ExpLEVEL": return new CTIMP013GPIO_ExpLEVEL();
                case "CTIMP013GPIO_ExpSERIAL_PORT": return new CTIMP013GPIO_ExpSERIAL_PORT();
                case "CTIMP013GPIO_ExpUNIT": return new CTIMP013GPIO_ExpUNIT();
                case "CTIMP013GPIO_ExpLOCATE": return new CTIMP013GPIO_ExpLOCATE();
                case "CTIMP013GPIO_ExpVERSION": return new CTIMP013GPIO_ExpVERSION();
                case "CTIMP013GPIO_ExpEXP": return new CTIMP013GPIO_ExpEXP();
                case "CTIMP014GPIO_ExpLEVEL": return new CTIMP014GPIO_ExpLEVEL();
                case "CTIMP014GPIO_ExpSERIAL_PORT": return new CTIMP014GPIO_ExpSERIAL_PORT();
                case "CTIMP014GPIO_ExpUNIT": return new CTIMP014GPIO_ExpUNIT();
                case "CTIMP014GPIO_ExpLOCATE": return new CTIMP014GPIO_ExpLOCATE();
                case "CTIMP014GPIO_ExpVERSION": return new CTIMP014GPIO_ExpVERSION();
                case "CTIMP014GPIO_ExpEXP": return new CTIMP014GPIO_ExpEXP();
                case "CTIMP017GPIO_ExpLEVEL": return new CTIMP017GPIO_ExpLEVEL();
                case "CTIMP017GPIO_ExpSERIAL_PORT": return new CTIMP017GPIO_ExpSERIAL_PORT();
                case "CTIMP017GPIO_ExpUNIT": return new CTIMP017GPIO_ExpUNIT();
                case "CTIMP017GPIO_ExpLOCATE": return new CTIMP017GPIO_ExpLOCATE();
                case "CTIMP017GPIO_ExpVERSION": return new CTIMP017GPIO_ExpVERSION();
                case "CTIMP017GPIO_ExpEXP": return new CTIMP017GPIO_ExpEXP();
                case "CTIMP018GPIO_ExpLEVEL": return new CTIMP018GPIO_ExpLEVEL();
                case "CTIMP018GPIO_ExpSERIAL_PORT": return new CTIMP018GPIO_ExpSERIAL_PORT();
                case "CTIMP018GPIO_ExpUNIT": return new CTIMP018GPIO_ExpUNIT();
                case "CTIMP018GPIO_ExpLOCATE": return new CTIMP018GPIO_ExpLOCATE();
                case "CTIMP018GPIO_ExpVERSION": return new CTIMP018GPIO_ExpVERSION();
                case "CTIMP018GPIO_ExpEXP": return new CTIMP018GPIO_ExpEXP();

                // CHUD001 suffixes: Mobile_Rx and Mobile_Tx take LEVEL; HMicrophone takes the
                // twelve Microphone suffixes; HProcessing has no FBE names; HOutput_Line,
                // HSpeaker, Bluetooth_Rx and Bluetooth_Tx take four suffixes each.
                case "CHUD001Mobile_RxLEVEL": return new CHUD001Mobile_RxLEVEL();
                case "CHUD001Mobile_TxLEVEL": return new CHUD001Mobile_TxLEVEL();
                case "CHUD001HMicrophoneLEVEL": return new CHUD001HMicrophoneLEVEL();
                case "CHUD001HMicrophoneAEC": return new CHUD001HMicrophoneAEC();
                case "CHUD001HMicrophoneNC": return new CHUD001HMicrophoneNC();
                case "CHUD001HMicrophoneAGC": return new CHUD001HMicrophoneAGC();
                case "CHUD001HMicrophoneAGC_ALC": return new CHUD001HMicrophoneAGC_ALC();
                case "CHUD001HMicrophoneGATING": return new CHUD001HMicrophoneGATING();
                case "CHUD001HMicrophoneFILTER_1": return new CHUD001HMicrophoneFILTER_1();
                case "CHUD001HMicrophoneFILTER_2": return new CHUD001HMicrophoneFILTER_2();
                case "CHUD001HMicrophoneFILTER_3": return new CHUD001HMicrophoneFILTER_3();
                case "CHUD001HMicrophoneFILTER_4": return new CHUD001HMicrophoneFILTER_4();
                case "CHUD001HMicrophoneEBUSS": return new CHUD001HMicrophoneEBUSS();
                case "CHUD001HMicrophoneSIG_GEN": return new CHUD001HMicrophoneSIG_GEN();
                case "CHUD001HProcessingLEVEL": return new CHUD001HProcessingLEVEL();
                case "CHUD001HProcessingDELAY": return new CHUD001HProcessingDELAY();
                case "CHUD001HProcessingCOMPRESSOR": return new CHUD001HProcessingCOMPRESSOR();
                case "CHUD001HProcessingFILTER_1": return new CHUD001HProcessingFILTER_1();
                case "CHUD001HProcessingFILTER_2": return new CHUD001HProcessingFILTER_2();
                case "CHUD001HProcessingFILTER_3": return new CHUD001HProcessingFILTER_3();
                case "CHUD001HProcessingFILTER_4": return new CHUD001HProcessingFILTER_4();
                case "CHUD001HProcessingFILTER_5": return new CHUD001HProcessingFILTER_5();
                case "CHUD001HProcessingFILTER_6": return new CHUD001HProcessingFILTER_6();
                case "CHUD001HProcessingFILTER_7": return new CHUD001HProcessingFILTER_7();
                case "CHUD001HProcessingFILTER_8": return new CHUD001HProcessingFILTER_8();
                case "CHUD001HProcessingFILTER_9": return new CHUD001HProcessingFILTER_9();
                case "CHUD001HProcessingFILTER_10": return new CHUD001HProcessingFILTER_10();
                case "CHUD001HProcessingFILTER_11": return new CHUD001HProcessingFILTER_11();
                case "CHUD001HProcessingFILTER_12": return new CHUD001HProcessingFILTER_12();
                case "CHUD001HProcessingFILTER_13": return new CHUD001HProcessingFILTER_13();
                case "CHUD001HProcessingFILTER_14": return new CHUD001HProcessingFILTER_14();
                case "CHUD001HProcessingFILTER_15": return new CHUD001HProcessingFILTER_15();
                case "CHUD001HOutput_LineLEVEL": return new CHUD001HOutput_LineLEVEL();
                case "CHUD001HOutput_LineGRAPHICEQ": return new CHUD001HOutput_LineGRAPHICEQ();
                case "CHUD001HOutput_LineLIMITER": return new CHUD001HOutput_LineLIMITER();
                case "CHUD001HOutput_LineEBUSS": return new CHUD001HOutput_LineEBUSS();
                case "CHUD001HSpeakerLEVEL": return new CHUD001HSpeakerLEVEL();
                case "CHUD001HSpeakerGRAPHICEQ": return new CHUD001HSpeakerGRAPHICEQ();
                case "CHUD001HSpeakerLIMITER": return new CHUD001HSpeakerLIMITER();
                case "CHUD001HSpeakerEBUSS": return new CHUD001HSpeakerEBUSS();
                case "CHUD001Bluetooth_RxLEVEL": return new CHUD001Bluetooth_RxLEVEL();
                case "CHUD001Bluetooth_RxINPUT_CHANNEL": return new CHUD001Bluetooth_RxINPUT_CHANNEL();
                case "CHUD001Bluetooth_RxOUTPUT_CHANNEL": return new CHUD001Bluetooth_RxOUTPUT_CHANNEL();
                case "CHUD001Bluetooth_RxDEVICE": return new CHUD001Bluetooth_RxDEVICE();
                case "CHUD001Bluetooth_TxLEVEL": return new CHUD001Bluetooth_TxLEVEL();
                case "CHUD001Bluetooth_TxINPUT_CHANNEL": return new CHUD001Bluetooth_TxINPUT_CHANNEL();
                case "CHUD001Bluetooth_TxOUTPUT_CHANNEL": return new CHUD001Bluetooth_TxOUTPUT_CHANNEL();
                case "CHUD001Bluetooth_TxDEVICE": return new CHUD001Bluetooth_TxDEVICE();

                // Suffixes for CBoxDev, CStackDev, CVoipSettings and CSFBSettings: twenty for
                // CBoxDev, ten for CStackDev, and SYSTEM alone for each settings name.
                case "CBoxDevUNIT": return new CBoxDevUNIT();
                case "CBoxDevRSVD2": return new CBoxDevRSVD2();
                case "CBoxDevRSVD3": return new CBoxDevRSVD3();
                case "CBoxDevRSVD4": return new CBoxDevRSVD4();
                case "CBoxDevSERIAL_PORT": return new CBoxDevSERIAL_PORT();
                case "CBoxDevETHERNET_PORT": return new CBoxDevETHERNET_PORT();
                case "CBoxDevDANTE": return new CBoxDevDANTE();
                case "CBoxDevNOTIFICATION": return new CBoxDevNOTIFICATION();
                case "CBoxDevVLAN_VOIP": return new CBoxDevVLAN_VOIP();
                case "CBoxDevVOIP_CFG": return new CBoxDevVOIP_CFG();
                case "CBoxDevDSCP": return new CBoxDevDSCP();
                case "CBoxDevRSVD5": return new CBoxDevRSVD5();
                case "CBoxDevAVAHI": return new CBoxDevAVAHI();
                case "CBoxDevREPORT": return new CBoxDevREPORT();
                case "CBoxDevVOIP_PORT": return new CBoxDevVOIP_PORT();
                case "CBoxDevVOIP_CONNECT": return new CBoxDevVOIP_CONNECT();
                case "CBoxDevUSB_PORT": return new CBoxDevUSB_PORT();
                case "CBoxDevLOCATE": return new CBoxDevLOCATE();
                case "CBoxDevPLINK": return new CBoxDevPLINK();
                case "CBoxDevAEC_REFERENCE_BOOST": return new CBoxDevAEC_REFERENCE_BOOST();
                // CStackDev shares the RSVD3 and RSVD4 suffixes with CBoxDev, but the base names
                // differ, so the full strings are distinct cases.
                case "CStackDevSYSTEM": return new CStackDevSYSTEM();
                case "CStackDevNOTIFICATION": return new CStackDevNOTIFICATION();
                case "CStackDevRSVD3": return new CStackDevRSVD3();
                case "CStackDevRSVD4": return new CStackDevRSVD4();
                case "CStackDevCLOCK": return new CStackDevCLOCK();
                case "CStackDevLOCATION": return new CStackDevLOCATION();
                case "CStackDevDISCOVERY": return new CStackDevDISCOVERY();
                case "CStackDevSMTP": return new CStackDevSMTP();
                case "CStackDevADMIN": return new CStackDevADMIN();
                case "CStackDevSNMP_MGR": return new CStackDevSNMP_MGR();
                case "CVoipSettingsSYSTEM": return new CVoipSettingsSYSTEM();
                case "CSFBSettingsSYSTEM": return new CSFBSettingsSYSTEM();

                // A second family of names not built on the base names above. Every name from CEP
                // to CLOG also appears with a Cmd suffix in the last block.
                case "CEP": return new CEP();
                case "CEPR": return new CEPR();
                case "CEPCF": return new CEPCF();
                case "CRAMP": return new CRAMP();
                case "CFILTER": return new CFILTER();
                // CMTX creates a CrosspointEntry, so the element name and class name differ here.
                // An instance saved by ObjectToZippedXml is written under its class name,
                // CrosspointEntry, which has no case in this switch, while an element named CMTX
                // loads as a CrosspointEntry.
                case "CMTX": return new CrosspointEntry();
                case "CMTCF": return new CMTCF();
                case "CCLRMATRIX": return new CCLRMATRIX();
                case "CEBUSSATU": return new CEBUSSATU();
                case "CMCCF": return new CMCCF();
                case "CWAIT": return new CWAIT();
                case "CBOX": return new CBOX();
                case "CBXCF": return new CBXCF();
                case "CUPLOAD": return new CUPLOAD();
                case "CDNLOAD": return new CDNLOAD();
                case "CLOADSTAT": return new CLOADSTAT();
                case "CVERSION": return new CVERSION();
                case "CDELFILE": return new CDELFILE();
                case "CRESET": return new CRESET();
                case "CFACTORYDEFAULT": return new CFACTORYDEFAULT();
                case "CDEFAULTCMD": return new CDEFAULTCMD();
                case "CSHUTDOWN": return new CSHUTDOWN();
                case "CMFG": return new CMFG();
                case "CSTACK": return new CSTACK();
                case "CHEARTBEAT": return new CHEARTBEAT();
                case "CGP": return new CGP();
                case "CGPIOATU": return new CGPIOATU();
                // Likewise, CGPIOATU_IN creates a GpioAtuIn, and GpioAtuIn itself has no case
                // here.
                case "CGPIOATU_IN": return new GpioAtuIn();
                case "CGPIOATU_OUT": return new CGPIOATU_OUT();
                case "CTIMEDEVENTS": return new CTIMEDEVENTS();
                case "CMETER": return new CMETER();
                case "CLEVEL": return new CLEVEL();
                case "CMETERTABLE": return new CMETERTABLE();
                case "CLEVELTABLE": return new CLEVELTABLE();
                case "CMETERPRESENT": return new CMETERPRESENT();
                case "CLEVELPRESENT": return new CLEVELPRESENT();
                case "CGATE": return new CGATE();
                case "CGATEREPORT": return new CGATEREPORT();
                case "CVOIPUPDATE": return new CVOIPUPDATE();
                case "CSYSTEMCHECK": return new CSYSTEMCHECK();
                case "CSYSTEMCHECKSTATS": return new CSYSTEMCHECKSTATS();
                case "CDISC": return new CDISC();
                case "CAUTH": return new CAUTH();
                case "CGGMU": return new CGGMU();
                case "CROOMATU": return new CROOMATU();
                case "CNAME_UPDATE": return new CNAME_UPDATE();
                case "CNAME_CREATE": return new CNAME_CREATE();
                case "CMEMBER_UPDATE": return new CMEMBER_UPDATE();
                case "CSWD": return new CSWD();
                case "CROOM": return new CROOM();
                case "CGGMIC": return new CGGMIC();
                case "CGGCF": return new CGGCF();
                case "CPLN": return new CPLN();
                case "CEPO": return new CEPO();
                case "CTIMEDEVENTSCHECK": return new CTIMEDEVENTSCHECK();
                case "CFBE": return new CFBE();
                case "CEPCFNOT": return new CEPCFNOT();
                case "CMTCFNOT": return new CMTCFNOT();
                case "CGGCFNOT": return new CGGCFNOT();
                case "CGPIONOT": return new CGPIONOT();
                case "CCLOCK": return new CCLOCK();
                case "CSFBUPDATE": return new CSFBUPDATE();
                case "CRFSCAN": return new CRFSCAN();
                case "CRFSCANLEVEL": return new CRFSCANLEVEL();
                case "CENG": return new CENG();
                case "CINFO": return new CINFO();
                case "CEPSYNC": return new CEPSYNC();
                case "CRAMPSYNC": return new CRAMPSYNC();
                case "CVOIPTAC": return new CVOIPTAC();
                case "CSFBTAS": return new CSFBTAS();
                case "CVOIPCERT": return new CVOIPCERT();
                case "CLOG": return new CLOG();
                // CIDNode and CLocationID are qualified with RmrProtocol_V10. The name matched is
                // still the bare class name, which is what GetType().Name yields on save.
                case "CIDNode": return new RmrProtocol_V10.CIDNode();
                case "CLocationID": return new RmrProtocol_V10.CLocationID();
                // CDevice ends this family with no Cmd counterpart, as do CIDNode and CLocationID.
                case "CDevice": return new CDevice();

                // Cmd block: the CEP-to-CLOG names with Cmd appended, in the same order, each
                // creating the class of exactly that name. This includes CMTXCmd and
                // CGPIOATU_INCmd, which follow the plain naming even though their base names do
                // not.
                case "CEPCmd": return new CEPCmd();
                case "CEPRCmd": return new CEPRCmd();
                case "CEPCFCmd": return new CEPCFCmd();
                case "CRAMPCmd": return new CRAMPCmd();
                case "CFILTERCmd": return new CFILTERCmd();
                case "CMTXCmd": return new CMTXCmd();
                case "CMTCFCmd": return new CMTCFCmd();
                case "CCLRMATRIXCmd": return new CCLRMATRIXCmd();
                case "CEBUSSATUCmd": return new CEBUSSATUCmd();
                case "CMCCFCmd": return new CMCCFCmd();
                case "CWAITCmd": return new CWAITCmd();
                case "CBOXCmd": return new CBOXCmd();
                case "CBXCFCmd": return new CBXCFCmd();
                case "CUPLOADCmd": return new CUPLOADCmd();
                case "CDNLOADCmd": return new CDNLOADCmd();
                case "CLOADSTATCmd": return new CLOADSTATCmd();
                case "CVERSIONCmd": return new CVERSIONCmd();
                case "CDELFILECmd": return new CDELFILECmd();
                case "CRESETCmd": return new CRESETCmd();
                case "CFACTORYDEFAULTCmd": return new CFACTORYDEFAULTCmd();
                case "CDEFAULTCMDCmd": return new CDEFAULTCMDCmd();
                case "CSHUTDOWNCmd": return new CSHUTDOWNCmd();
                case "CMFGCmd": return new CMFGCmd();
                case "CSTACKCmd": return new CSTACKCmd();
                case "CHEARTBEATCmd": return new CHEARTBEATCmd();
                case "CGPCmd": return new CGPCmd();
                case "CGPIOATUCmd": return new CGPIOATUCmd();
                case "CGPIOATU_INCmd": return new CGPIOATU_INCmd();
                case "CGPIOATU_OUTCmd": return new CGPIOATU_OUTCmd();
                case "CTIMEDEVENTSCmd": return new CTIMEDEVENTSCmd();
                case "CMETERCmd": return new CMETERCmd();
                case "CLEVELCmd": return new CLEVELCmd();
                case "CMETERTABLECmd": return new CMETERTABLECmd();
                case "CLEVELTABLECmd": return new CLEVELTABLECmd();
                case "CMETERPRESENTCmd": return new CMETERPRESENTCmd();
                case "CLEVELPRESENTCmd": return new CLEVELPRESENTCmd();
                case "CGATECmd": return new CGATECmd();
                case "CGATEREPORTCmd": return new CGATEREPORTCmd();
                case "CVOIPUPDATECmd": return new CVOIPUPDATECmd();
                case "CSYSTEMCHECKCmd": return new CSYSTEMCHECKCmd();
                case "CSYSTEMCHECKSTATSCmd": return new CSYSTEMCHECKSTATSCmd();
                case "CDISCCmd": return new CDISCCmd();
                case "CAUTHCmd": return new CAUTHCmd();
                case "CGGMUCmd": return new CGGMUCmd();
                case "CROOMATUCmd": return new CROOMATUCmd();
                case "CNAME_UPDATECmd": return new CNAME_UPDATECmd();
                case "CNAME_CREATECmd": return new CNAME_CREATECmd();
                case "CMEMBER_UPDATECmd": return new CMEMBER_UPDATECmd();
                case "CSWDCmd": return new CSWDCmd();
                case "CROOMCmd": return new CROOMCmd();
                case "CGGMICCmd": return new CGGMICCmd();
                case "CGGCFCmd": return new CGGCFCmd();
                case "CPLNCmd": return new CPLNCmd();
                case "CEPOCmd": return new CEPOCmd();
                case "CTIMEDEVENTSCHECKCmd": return new CTIMEDEVENTSCHECKCmd();
                case "CFBECmd": return new CFBECmd();
                case "CEPCFNOTCmd": return new CEPCFNOTCmd();
                case "CMTCFNOTCmd": return new CMTCFNOTCmd();
                case "CGGCFNOTCmd": return new CGGCFNOTCmd();
                case "CGPIONOTCmd": return new CGPIONOTCmd();
                case "CCLOCKCmd": return new CCLOCKCmd();
                case "CSFBUPDATECmd": return new CSFBUPDATECmd();
                case "CRFSCANCmd": return new CRFSCANCmd();
                case "CRFSCANLEVELCmd": return new CRFSCANLEVELCmd();
                case "CENGCmd": return new CENGCmd();
                case "CINFOCmd": return new CINFOCmd();
                case "CEPSYNCCmd": return new CEPSYNCCmd();
                case "CRAMPSYNCCmd": return new CRAMPSYNCCmd();
                case "CVOIPTACCmd": return new CVOIPTACCmd();
                case "CSFBTASCmd": return new CSFBTASCmd();
                case "CVOIPCERTCmd": return new CVOIPCERTCmd();
                case "CLOGCmd": return new CLOGCmd();

                // Unknown or misspelt names end here, and both loaders treat the null as a failed
                // load.
                default:
                    return null;
            }
        }
    }
}
