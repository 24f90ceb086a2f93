/*
 * Builds, parses and prints the frames exchanged with a device: a fixed 71 bytes of header and end
 * marker wrapped around a text payload. SetDefaults fills the field widths and starting header
 * values at construction. GetDataStream writes the fields in a fixed order, with the start and end
 * markers as raw bytes and every other number as text from C1Packet.ConvertNumberToString, and
 * SetDataFromStream reads the same order back after checking length, start byte and end byte.
 * OutputTranslatedString renders the header as labelled lines and hands the payload to
 * ConvertPayloadData, which picks one Output method per command type; each walks PayloadData from
 * index zero through fixed-width and length-prefixed fields, some resolving block and parameter
 * numbers to names through tables held by Common.
 */
using DaldaVan;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using static RenroNor.EPPT2RoomRCommon;
using Constants = DaldaVan.Constants;

namespace RenroNor
{
    /// <summary>
    /// Holds the state of one frame. Calling SetDataFromStream again reuses the instance and
    /// overwrites every header field the parse reaches. IDisposable is implemented as the usual
    /// pattern so derived classes can override Dispose(bool); the base class itself holds nothing
    /// to release.
    /// </summary>
    public class CommPacketStructure : IDisposable
    {
        /// <summary>
        /// Default product ID that SetDefaults copies into _ProductID for every new frame; a parsed
        /// frame replaces it with whatever the stream carried.
        /// </summary>
        readonly uint _TimpProductID      = 100;
        /// <summary>
        /// Line separator for every rendered line, taken from Environment.NewLine, so the dump text
        /// follows the platform's convention.
        /// </summary>
        readonly string _NL               = Environment.NewLine;
        /// <summary>
        /// Shared logger: Debug for numeric header fields that fail to convert, Error for malformed
        /// length prefixes inside the payload.
        /// </summary>
        readonly ILogger _Logger          = LoggerService.GetLogger();

        /// <summary>
        /// Header values with no public setter. Only SetDefaults and SetDataFromStream assign them,
        /// so an outgoing frame built from scratch carries the defaults for these fields.
        /// </summary>
        uint _StartOfFrame;
        uint _ProductID;
        /// <summary>
        /// Written by GetDataStream at the string's own length rather than at
        /// _SourceAddresssBytesPerField, so the frame layout matches MinimumPacketLength only when
        /// this string is exactly 16 characters; parsing always reads 16 bytes into it.
        /// </summary>
        string _SourceAddresss;
        string _DestinationAddress;
        /// <summary>
        /// A one-character field (see SetDefaults) whose default is
        /// Constants.ECommandFormat.Single_Command.
        /// </summary>
        uint _CommandFormat;
        uint _SerialCommandId;
        uint _Authentication;
        /// <summary>
        /// Written as one raw byte and, when parsing, compared against the byte at FrameLength - 1.
        /// </summary>
        uint _EndOfFrame;

        /// <summary>
        /// Width in bytes of each field, declared in wire order. SetDefaults assigns them once, and
        /// every read and write moves the shared running index forward by exactly these amounts, so
        /// changing one shifts every later field.
        /// </summary>
        uint _StartOfFrameBytesPerField;
        uint _ProductIDBytesPerField;
        uint _RevisionBytesPerField;
        uint _FrameLengthBytesPerField;
        uint _SourceAddresssBytesPerField;
        uint _DestinationAddressBytesPerField;
        uint _CommandTypeBytesPerField;
        uint _PacketTypeBytesPerField;
        uint _StatusBytesPerField;
        uint _ResponseBytesPerField;
        uint _CommandFormatBytesPerField;
        uint _SerialCommandIdBytesPerField;
        uint _AuthenticationBytesPerField;
        uint _PayloadLengthBytesPerField;
        uint _EndOfFrameBytesPerField;

        /// <summary>
        /// Sum of all field widths, 71 bytes: the size of a frame with an empty payload. It is the
        /// smallest array SetDataFromStream accepts and the base that CalculatePacketLength adds
        /// the payload length to.
        /// </summary>
        uint _MinimumPacketLength;

        /// <summary>
        /// Set by the first Dispose(bool) call so later calls do nothing.
        /// </summary>
        bool disposedValue;

        #region Properties

        /// <summary>
        /// Public header fields that callers set before GetDataStream or read after
        /// SetDataFromStream; SetDefaults gives Revision 8 and the other numeric ones 0.
        /// </summary>
        public uint Revision { get; set; }
        /// <summary>
        /// Recomputed by GetDataStream from the payload length, so a value assigned here is
        /// overwritten on output. After parsing, it holds the decoded length even when the frame is
        /// then rejected.
        /// </summary>
        public uint FrameLength { get; set; }
        /// <summary>
        /// Holds a Constants.EPayloadType value as a number; it selects both the printed command
        /// name and the payload decoder in ConvertPayloadData.
        /// </summary>
        public uint CommandType { get; set; }
        public uint PacketType { get; set; }
        /// <summary>
        /// Shown by name only for Constants.EEndPointStatus Success and Failure; any other value
        /// prints as a number.
        /// </summary>
        public uint Status { get; set; }
        public uint Response { get; set; }
        /// <summary>
        /// Raw payload text; must not be null, because GetDataStream, CalculatePacketLength and
        /// OutputTranslatedString read its Length. Each character becomes one byte on the wire, so
        /// only characters in the 0–255 range come back unchanged after a round trip.
        /// </summary>
        public string PayloadData { get; set; }

        /// <summary>
        /// Supplies the block and parameter name tables and the group-name resolver used by
        /// GetBlockNumber and GetParameterNumber; it must be set before converting any payload that
        /// reaches those methods.
        /// </summary>
        internal EPPT2RoomRCommon Common { get; set; }

        /// <summary>
        /// Passed through to Common.ConvertGroupNameToSystemNumbering when an endpoint type must be
        /// resolved from a group name.
        /// </summary>
        internal CKernel Kernel { get; set; }

        /// <summary>
        /// Also passed to that resolver; no other member here reads it.
        /// </summary>
        public CVTable VTable { get; set; }

        /// <summary>
        /// Assigned only when SetDataFromStream fails and never cleared on success. Its default is
        /// ArrayTooSmall, the first enum member, so it means something only after SetDataFromStream
        /// has returned false.
        /// </summary>
        public EErrorCodes LastError { get; private set; }

        /// <summary>
        /// Reasons SetDataFromStream rejects an array; parsing stops at the first one found, so
        /// only that reason is recorded.
        /// </summary>
        public enum EErrorCodes
        {
            ArrayTooSmall,
            InvalidStartByte,
            InvalidLastByte
        }

        /// <summary>
        /// Fixed at 71 by SetDefaults.
        /// </summary>
        public uint MinimumPacketLength => _MinimumPacketLength;

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Every other constructor chains here, so widths, MinimumPacketLength and default header
        /// values exist before any parsing starts.
        /// </summary>
        public CommPacketStructure()
        {
            SetDefaults();
        }

        /// <summary>
        /// The only constructor that supplies Common and Kernel, which the payload decoders need
        /// for block and parameter names.
        /// </summary>
        public CommPacketStructure(EPPT2RoomRCommon common, CKernel kernel) : this()
        {
            Common = common;
            Kernel = kernel;
        }

        /// <summary>
        /// Copies by serializing other and parsing the bytes back, so only what the wire format
        /// carries is copied. Common, Kernel and VTable stay unset, and other.FrameLength is
        /// recomputed as a side effect of GetDataStream.
        /// </summary>
        public CommPacketStructure(CommPacketStructure other) : this()
        {
            SetDataFromStream(other.GetDataStream());
        }

        /// <summary>
        /// Parses array at once. The bool from SetDataFromStream is dropped, so construction alone
        /// does not tell the caller whether parsing succeeded, and fields the parse never reached
        /// keep their defaults.
        /// </summary>
        public CommPacketStructure(byte[] array) : this()
        {
            SetDataFromStream(array);
        }

        #endregion // Constructors

        #region Destructor

        /// <summary>
        /// Runs only when Dispose() was never called, since Dispose() suppresses finalization; it
        /// passes false so overrides know they are on the finalizer path.
        /// </summary>
        ~CommPacketStructure()
        {
            Dispose(false);
        }

        #endregion // Destructor

        #region IDisposable support for derrived classes to use

        /// <summary>
        /// Overridable cleanup hook; the base version only records that disposal happened.
        /// disposing is true when called from Dispose() and false when called from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        #endregion // IDisposable support for derrived classes to use

        #region IDisposable Support

        /// <summary>
        /// Runs the cleanup with disposing true, then tells the garbage collector to skip the
        /// finalizer so cleanup does not happen twice.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion // IDisposable Support

        /// <summary>
        /// Serializes header and payload into a new array sized by CalculatePacketLength. Every
        /// field is written through one shared running index in a fixed order. The array is filled
        /// exactly, with no gap or overrun, only if each text form and each address string has its
        /// field's width.
        /// </summary>
        public byte[] GetDataStream()
        {
            int index = 0;

            // FrameLength is updated before it is written, so the frame length field always
            // matches this array; a 5-character payload gives 71 + 5 = 76.
            FrameLength = CalculatePacketLength();

            byte[] tempArray = new byte[FrameLength];

            // Resulting layout for an n-character payload: start byte 0, product 1-4, revision
            // 5-8, frame length 9-12, source 13-28, destination 29-44, command type 45-48, packet
            // type 49-52, status 53-54, response 55-56, command format 57, serial ID 58-61,
            // authentication 62-65, payload length 66-69, payload 70 to 69+n, end byte at 70+n.
            CopyToArray(ref tempArray, ref index, _StartOfFrame, _StartOfFrameBytesPerField, true);
            CopyToArray(ref tempArray, ref index, _ProductID, _ProductIDBytesPerField);
            CopyToArray(ref tempArray, ref index, Revision, _RevisionBytesPerField);
            // Written as text although SetDataFromStream reads it with keepBinary set; for a
            // 4-byte field both CopyToArray and CopyFromArray use the text path, so the two agree.
            CopyToArray(ref tempArray, ref index, FrameLength, _FrameLengthBytesPerField);
            // Both addresses are copied character by character at their own length, not padded or
            // cut to the 16-byte width.
            CopyToArray(ref tempArray, ref index, _SourceAddresss);
            CopyToArray(ref tempArray, ref index, _DestinationAddress);
            CopyToArray(ref tempArray, ref index, CommandType, _CommandTypeBytesPerField);
            CopyToArray(ref tempArray, ref index, PacketType, _PacketTypeBytesPerField);
            CopyToArray(ref tempArray, ref index, Status, _StatusBytesPerField);
            CopyToArray(ref tempArray, ref index, Response, _ResponseBytesPerField);
            CopyToArray(ref tempArray, ref index, _CommandFormat, _CommandFormatBytesPerField);
            CopyToArray(ref tempArray, ref index, _SerialCommandId, _SerialCommandIdBytesPerField);
            CopyToArray(ref tempArray, ref index, _Authentication, _AuthenticationBytesPerField);
            // The length written is the character count, which equals the payload's byte count
            // here because each character becomes one byte.
            CopyToArray(ref tempArray, ref index, (UInt16)PayloadData.Length, _PayloadLengthBytesPerField);
            CopyToArray(ref tempArray, ref index, PayloadData);
            // Because the array is exactly FrameLength long, the end byte lands at FrameLength -
            // 1, which is where SetDataFromStream looks for it.
            CopyToArray(ref tempArray, ref index, _EndOfFrame, _EndOfFrameBytesPerField, true);

            return tempArray;
        }

        /// <summary>
        /// Parses dataStream into this object and returns false on the first problem, setting
        /// LastError. Checks run in order: null or shorter than 71 bytes; wrong start byte; then,
        /// once the first four fields are read, a zero frame length, an array shorter than that
        /// length, or a wrong byte at FrameLength - 1. Fields are assigned as they are read, so a
        /// frame rejected at the length or end-byte check has already replaced start byte, product
        /// ID, Revision and FrameLength.
        /// </summary>
        public bool SetDataFromStream(byte[] dataStream)
        {
            bool noError = true;
            int index = 0;

            // The 71-byte minimum ensures every fixed-width header read below stays inside the
            // array; only the payload can be shorter than its stated length.
            if((dataStream == null) || (dataStream.Length < MinimumPacketLength))
            {
                LastError = EErrorCodes.ArrayTooSmall;
                noError = false;
            }

            int tempIndex = (dataStream == null) ? 0 : dataStream.Length - 1;
            if(noError)
            {
                while ((tempIndex > 0) && (dataStream[tempIndex] == 0))
                {
                    tempIndex--;
                }

                // Checked on the raw first byte before any field is decoded.
                if(dataStream[0] != _StartOfFrame)
                {
                    LastError = EErrorCodes.InvalidStartByte;
                    noError = false;
                }
            }

            index = 0;
            if(noError)
            {
                // The one-byte start marker is taken as its raw value; the next three fields are
                // decoded from text.
                _StartOfFrame = CopyFromArray(ref dataStream, ref index, _StartOfFrameBytesPerField, true);
                _ProductID = CopyFromArray(ref dataStream, ref index, _ProductIDBytesPerField);
                Revision = CopyFromArray(ref dataStream, ref index, _RevisionBytesPerField);
                // keepBinary has no effect for a 4-byte field, so this is decoded from text like
                // the others. Text that fails to convert comes back from CopyFromArray as 0 and
                // then fails the zero check below as ArrayTooSmall.
                FrameLength = CopyFromArray(ref dataStream, ref index, _FrameLengthBytesPerField, true);

                // With a 10-character payload FrameLength is 81, so the array needs at least 81
                // bytes and byte 80 must be the end byte; bytes after FrameLength are accepted and
                // ignored. The zero check also keeps the unsigned FrameLength - 1 from wrapping
                // around to a huge index.
                if ((FrameLength == 0) || (dataStream.Length < FrameLength))
                {
                    LastError = EErrorCodes.ArrayTooSmall;
                    noError = false;
                }
                else if (dataStream[FrameLength - 1] != _EndOfFrame)
                {
                    LastError = EErrorCodes.InvalidLastByte;
                    noError = false;
                }
            }

            if (noError)
            {
                // Reading resumes at index 13, right after the frame length field, and follows the
                // same order GetDataStream writes.
                _SourceAddresss = CopyFromArray(ref dataStream, ref index, (int)_SourceAddresssBytesPerField);
                _DestinationAddress = CopyFromArray(ref dataStream, ref index, (int)_DestinationAddressBytesPerField);
                CommandType = CopyFromArray(ref dataStream, ref index, _CommandTypeBytesPerField);
                PacketType = CopyFromArray(ref dataStream, ref index, _PacketTypeBytesPerField);
                Status = CopyFromArray(ref dataStream, ref index, _StatusBytesPerField);
                Response = CopyFromArray(ref dataStream, ref index, _ResponseBytesPerField);
                _CommandFormat = CopyFromArray(ref dataStream, ref index, _CommandFormatBytesPerField);
                _SerialCommandId = CopyFromArray(ref dataStream, ref index, _SerialCommandIdBytesPerField);
                _Authentication = CopyFromArray(ref dataStream, ref index, _AuthenticationBytesPerField);
                // The payload is read by this declared length, not by FrameLength. The string
                // overload of CopyFromArray stops at the end of the array, so a short array yields
                // a shorter PayloadData instead of an exception.
                UInt32 payloadLength = CopyFromArray(ref dataStream, ref index, _PayloadLengthBytesPerField);
                PayloadData = CopyFromArray(ref dataStream, ref index, (int)payloadLength);
            }

            return noError;
        }

        /// <summary>
        /// Builds a multi-line, human-readable dump of the frame; incoming only picks the heading.
        /// verbose adds product ID, revision, frame length, addresses, command format, serial ID
        /// and authentication. Fields are printed as they stand, so for an outgoing frame
        /// FrameLength is current only after GetDataStream has run.
        /// </summary>
        public string OutputTranslatedString(bool incoming, bool verbose = false)
        {
            StringBuilder sb = new StringBuilder((incoming ? "Incoming Data:" : "Outgoing Data:") + _NL);
            sb.AppendFormat("Start Of Frame      = 0x{0:X2}{1}", _StartOfFrame, _NL);
            if (verbose)
            {
                sb.AppendFormat("Product ID          = {0}{1}", _ProductID, _NL);
                sb.AppendFormat("Revision            = {0}{1}", Revision, _NL);
                sb.AppendFormat("Frame Length        = {0}{1}", FrameLength, _NL);
                // Only an empty string is printed as the word Empty; any other address text is
                // printed unchanged.
                sb.AppendFormat("Source Address      = {0}{1}", _SourceAddresss == string.Empty ? "Empty" : _SourceAddresss, _NL);
                sb.AppendFormat("Destination Address = {0}{1}", _DestinationAddress == string.Empty ? "Empty" : _DestinationAddress, _NL);
            }
            // The number is cast to EPayloadType and Cmd is removed from its name for display; a
            // value with no member prints as its digits, because Enum.ToString falls back to the
            // number.
            sb.AppendFormat("Command Type        = {0}{1}", ((Constants.EPayloadType)CommandType).ToString().Replace("Cmd", ""), _NL);
            sb.AppendFormat("Packet Type         = {0}{1}", ConvertPacketType(), _NL);
            sb.AppendFormat("Status              = {0}{1}", ConvertStatus(), _NL);
            sb.AppendFormat("Response            = {0}{1}", ConvertResponse(), _NL);
            if (verbose)
            {
                sb.AppendFormat("Command Format      = {0}{1}", _CommandFormat, _NL);
                sb.AppendFormat("Serial Command ID   = {0}{1}", _SerialCommandId, _NL);
                sb.AppendFormat("Authentication      = {0}{1}", _Authentication, _NL);
            }
            // Shows PayloadData's character count, not the length field that was parsed from the
            // stream.
            sb.AppendFormat("Payload Length      = {0}{1}", PayloadData.Length, _NL);
            sb.AppendFormat("Payload Data        = {0}", _NL);
            StringBuilder payloadSB = new StringBuilder();
            // Wrapped so a malformed payload cannot abort the dump: range errors from Substring in
            // GetParameterFromPayload, conversion errors from GetBlockNumber or GetParameterNumber
            // and a missing Common are caught, and the exception text takes the place of the
            // payload lines.
            try
            {
                // Called without compactVersion, so EPCmd payloads appear in their full form here.
                payloadSB.Append(ConvertPayloadData());
            }
            catch (Exception ex)
            {
                payloadSB.Append($"{ex.ToString()}");
            }
            // The end-of-frame line follows the payload and ends with two line breaks, which
            // leaves a blank line between consecutive dumps.
            payloadSB.AppendFormat("End Of Frame        = 0x{0:X2}{1}{1}", _EndOfFrame, _NL);

            sb.Append(payloadSB);

            return sb.ToString();
        }

        /// <summary>
        /// Frame size is the 71 fixed bytes plus one byte per payload character; a 24-character
        /// payload gives 95.
        /// </summary>
        uint CalculatePacketLength()
        {
            return MinimumPacketLength + Convert.ToUInt32(PayloadData.Length);
        }

        /// <summary>
        /// Maps PacketType to a display word. Any value outside the listed Constants.EPacketType
        /// members prints as Unknown followed by the number in parentheses.
        /// </summary>
        string ConvertPacketType()
        {
            switch (PacketType)
            {
                case (UInt32)Constants.EPacketType.Write:
                {
                    return "Write";
                }
                case (UInt32)Constants.EPacketType.Read:
                {
                    return "Read";
                }
                case (UInt32)Constants.EPacketType.Request:
                {
                    return "Request";
                }
                case (UInt32)Constants.EPacketType.Response:
                {
                    return "Response";
                }
                case (UInt32)Constants.EPacketType.Notify:
                {
                    return "Notification";
                }
                case (UInt32)Constants.EPacketType.Enable:
                {
                    return "Enable";
                }
                case (UInt32)Constants.EPacketType.VerboseLevel:
                {
                    return "Verbose Level";
                }
                case (UInt32)Constants.EPacketType.Internal:
                {
                    return "Internal";
                }
                case (UInt32)Constants.EPacketType.Relative:
                {
                    return "Relative";
                }
                case (UInt32)Constants.EPacketType.Percent:
                {
                    return "Percent";
                }
                default:
                {
                    return string.Format("Unknown ({0})", PacketType);
                }
            }
        }

        /// <summary>
        /// Response has no name table, so it is printed as a plain number with en-US formatting,
        /// independent of the machine's culture.
        /// </summary>
        string ConvertResponse()
        {
            return Response.ToString(new CultureInfo("en-US"));
        }

        /// <summary>
        /// Only the Success and Failure values get names; every other status falls through to its
        /// number, formatted the same way as in ConvertResponse.
        /// </summary>
        string ConvertStatus()
        {
            switch (Status)
            {
                case (ushort)Constants.EEndPointStatus.Success:
                {
                    return "Success";
                }
                case (ushort)Constants.EEndPointStatus.Failure:
                {
                    return "Failure";
                }
                default:
                    break;
            }

            return Status.ToString(new CultureInfo("en-US"));
        }

        /// <summary>
        /// Chooses the decoder for CommandType and returns its indented text. compactVersion
        /// changes only the EPCmd output; every other branch ignores it. RAMPCmd, MFGCmd,
        /// VOIPUPDATECmd and a group of other types produce a fixed not-converted line, and INFOCmd
        /// or any unlisted value also echoes the raw PayloadData. Exceptions from a decoder
        /// propagate to the caller here; OutputTranslatedString is the one caller in this class
        /// that catches them.
        /// </summary>
        public string ConvertPayloadData(bool compactVersion = false)
        {
            StringBuilder payloadSB = new StringBuilder();

            switch((Constants.EPayloadType)CommandType)
            {
                // The only branch that passes compactVersion on.
                case Constants.EPayloadType.EPCmd:
                {
                   payloadSB.Append(OutputEPCmd(compactVersion));
                   break;
                }
                case Constants.EPayloadType.EPRCmd:
                {
                  payloadSB.Append(OutputEPRCmd());
                   break;
                }
                case Constants.EPayloadType.EPCFCmd:
                {
                  payloadSB.Append(OutputEPCFCmd());
                   break;
                }
                case Constants.EPayloadType.RAMPCmd:
                {
                    payloadSB.Append( $"                      Ramp Command not being converted at this time.{_NL}");
                    break;
                }
                case Constants.EPayloadType.FILTERCmd:
                {
                  payloadSB.Append(OutputFILTERCmd());
                   break;
                }
                case Constants.EPayloadType.MTXCmd:
                {
                  payloadSB.Append(OutputMTXCmd());
                   break;
                }
                case Constants.EPayloadType.MTCFCmd:
                {
                  payloadSB.Append(OutputMTCF());
                   break;
                }
                case Constants.EPayloadType.CLRMATRIXCmd:
                {
                  payloadSB.Append(OutputCLRMATRIX());
                   break;
                }
                case Constants.EPayloadType.EBUSSATUCmd:
                {
                  payloadSB.Append(OutputEBUSSATU());
                   break;
                }
                case Constants.EPayloadType.MCCFCmd:
                {
                  payloadSB.Append(OutputMCCF());
                   break;
                }
                case Constants.EPayloadType.WAITCmd:
                {
                  payloadSB.Append(OutputWAIT());
                   break;
                }
                case Constants.EPayloadType.BOXCmd:
                {
                  payloadSB.Append(OutputBOX());
                   break;
                }
                case Constants.EPayloadType.BXCFCmd:
                {
                  payloadSB.Append(OutputBXCF());
                   break;
                }
                case Constants.EPayloadType.UPLOADCmd:
                {
                  payloadSB.Append(OutputUPLOAD());
                   break;
                }
                case Constants.EPayloadType.DNLOADCmd:
                {
                  payloadSB.Append(OutputDNLOAD());
                   break;
                }
                case Constants.EPayloadType.LOADSTATCmd:
                {
                  payloadSB.Append(OutputLOADSTAT());
                   break;
                }
                case Constants.EPayloadType.VERSIONCmd:
                {
                  payloadSB.Append(OutputVERSION());
                   break;
                }
                case Constants.EPayloadType.DELFILECmd:
                {
                  payloadSB.Append(OutputDELFILE());
                   break;
                }
                case Constants.EPayloadType.RESETCmd:
                {
                  payloadSB.Append(OutputRESET());
                   break;
                }
                case Constants.EPayloadType.FACTORYDEFAULTCmd:
                {
                  payloadSB.Append(OutputFACTORYDEFAULT());
                   break;
                }
                case Constants.EPayloadType.DEFAULTCMDCmd:
                {
                  payloadSB.Append(OutputDEFAULT());
                   break;
                }
                case Constants.EPayloadType.SHUTDOWNCmd:
                {
                  payloadSB.Append(OutputSHUTDOWN());
                   break;
                }
                case Constants.EPayloadType.MFGCmd:
                {
                    payloadSB.Append( $"                      Command not being converted at this time.{_NL}");
                    break;
                }
                case Constants.EPayloadType.STACKCmd:
                {
                  payloadSB.Append(OutputSTACK());
                   break;
                }
                case Constants.EPayloadType.HEARTBEATCmd:
                {
                  payloadSB.Append(OutputHEARTBEAT());
                   break;
                }
                case Constants.EPayloadType.GPCmd:
                {
                  payloadSB.Append(OutputGP());
                   break;
                }
                case Constants.EPayloadType.GPIOATUCmd:
                {
                  payloadSB.Append(OutputGPIOATU());
                   break;
                }
                case Constants.EPayloadType.GPIOATU_INCmd:
                {
                  payloadSB.Append(OutputGPIOATU_IN());
                   break;
                }
                case Constants.EPayloadType.GPIOATU_OUTCmd:
                {
                  payloadSB.Append(OutputGPIOATU_OUT());
                   break;
                }
                case Constants.EPayloadType.TIMEDEVENTSCmd:
                {
                  payloadSB.Append(OutputTIMEDEVENTS());
                   break;
                }
                case Constants.EPayloadType.METERCmd:
                {
                  payloadSB.Append(OutputMETER());
                   break;
                }
                case Constants.EPayloadType.LEVELCmd:
                {
                  payloadSB.Append(OutputLEVEL());
                   break;
                }
                case Constants.EPayloadType.METERTABLECmd:
                {
                  payloadSB.Append(OutputMETERTABLE());
                   break;
                }
                case Constants.EPayloadType.LEVELTABLECmd:
                {
                  payloadSB.Append(OutputLEVELTABLE());
                   break;
                }
                case Constants.EPayloadType.METERPRESENTCmd:
                {
                  payloadSB.Append(OutputMETERPRESENTCmd());
                   break;
                }
                case Constants.EPayloadType.LEVELPRESENTCmd:
                {
                  payloadSB.Append(OutputLEVELPRESENTCmd());
                   break;
                }
                case Constants.EPayloadType.GATECmd:
                {
                  payloadSB.Append(OutputGATECmd());
                   break;
                }
                case Constants.EPayloadType.GATEREPORTCmd:
                {
                  payloadSB.Append(OutputGATEREPORTCmd());
                   break;
                }
                case Constants.EPayloadType.VOIPUPDATECmd:
                {
                    payloadSB.Append( $"                      Command not being converted at this time.{_NL}");
                    break;
                }
                case Constants.EPayloadType.SYSTEMCHECKCmd:
                {
                  payloadSB.Append(OutputSYSTEMCHECK());
                   break;
                }
                case Constants.EPayloadType.SYSTEMCHECKSTATSCmd:
                {
                  payloadSB.Append(OutputSYSTEMCHECKSTATS());
                   break;
                }
                case Constants.EPayloadType.DISCCmd:
                {
                  payloadSB.Append(OutputDISC());
                   break;
                }
                case Constants.EPayloadType.AUTHCmd:
                {
                  payloadSB.Append(OutputAUTH());
                   break;
                }
                // These types share the placeholder line and, unlike the default branch, do not
                // echo the payload.
                case Constants.EPayloadType.GGMUCmd:
                case Constants.EPayloadType.ROOMATUCmd:
                case Constants.EPayloadType.NAME_UPDATECmd:
                case Constants.EPayloadType.NAME_CREATECmd:
                case Constants.EPayloadType.MEMBER_UPDATECmd:
                case Constants.EPayloadType.SWDCmd:
                {
                    payloadSB.Append($"                      Command not being converted at this time.{_NL}");
                    break;
                }
                case Constants.EPayloadType.ROOMCmd:
                {
                    payloadSB.Append(OutputROOMCmd());
                    break;
                }
                // INFOCmd, the command type SetDefaults assigns, shares the default branch, so a
                // default frame prints its raw payload text.
                case Constants.EPayloadType.INFOCmd:
                default:
                {
                    payloadSB.Append($"                      Command not being converted at this time. Payload data: {PayloadData}{_NL}");
                    break;
                }
            }

            return payloadSB.ToString();
        }

        #region Private Data Elements

        /// <summary>
        /// Reads one numeric field at index and advances index by its width. With keepBinary and a
        /// width of 1 the byte itself is the value; in every other case, keepBinary with a wider
        /// field included, the bytes are decoded as UTF-8 text and passed to MyConvert.ToUInt32. A
        /// conversion failure is logged at Debug and gives 0, with index already past the field so
        /// later fields stay aligned; index 1 with width 4 reads bytes 1-4 and leaves index at 5.
        /// </summary>
        uint CopyFromArray(ref byte[] destination, ref int index, uint bytesPerField, bool keepBinary = false)
        {
            UInt32 val = 0;

            if(keepBinary == true)
            {
                if(bytesPerField == 1)
                {
                    // Raw byte value from 0 to 255; in SetDataFromStream only the start marker
                    // takes this path.
                    val = destination[index++];
                }
                else
                {
                    // GetChars sits outside the try, so a range running past the array end throws;
                    // SetDataFromStream keeps header reads in range through its 71-byte minimum.
                    char[] cArray = Encoding.UTF8.GetChars(destination, index, (int)bytesPerField);
                    string cString = new string(cArray);
                    index += (int)bytesPerField;
                    try
                    {
                        val = MyConvert.ToUInt32(cString);
                    }
                    catch(Exception err)
                    {
                        _Logger.Debug(err.Message);
                    }
                }
            }
            else
            {
                // The normal path for every multi-byte header field, with the same
                // swallow-and-return-0 handling of conversion failures.
                char[] cArray = Encoding.UTF8.GetChars(destination, index, (int)bytesPerField);
                string cString = new string(cArray);
                index += (int)bytesPerField;
                try
                {
                    val = MyConvert.ToUInt32(cString);
                }
                catch (Exception err)
                {
                    _Logger.Debug(err.Message);
                }
            }

            return val;
        }

        /// <summary>
        /// Reads up to length bytes as characters and advances index by the number actually read. A
        /// length of 0 or less gives an empty string, and reaching the end of the array ends the
        /// read early instead of throwing.
        /// </summary>
        string CopyFromArray(ref byte[] destination, ref int index, int length)
        {
            string tempString = string.Empty;

            for (int i = 0; (i < length) && (index < destination.Length); i++)
            {
                // The (char) cast maps each byte 0-255 to the character with the same code, not
                // through UTF-8 as the numeric overload does.
                tempString += ((char)destination[index++]).ToString();
            }

            return tempString;
        }

        /// <summary>
        /// Writes one numeric field at index. With keepBinary and width 1 the value is stored as a
        /// single raw byte; a wider keepBinary field is written as text through the non-binary
        /// path, mirroring CopyFromArray. Text comes from C1Packet.ConvertNumberToString, and each
        /// of its characters becomes one byte, so index advances by that string's length.
        /// </summary>
        void CopyToArray(ref byte[] destination, ref int index, UInt32 val, uint bytesPerField, bool keepBinary = false)
        {
            if (keepBinary)
            {
                if(bytesPerField == 1)
                {
                    // Stores the low byte of val; GetDataStream uses this for the start and end
                    // markers.
                    destination[index++] = (byte)val;
                }
                else
                {
                    // Recursion with keepBinary false, so any field wider than one byte is always
                    // written as text.
                    CopyToArray(ref destination, ref index, val, bytesPerField);
                }
            }
            else
            {
                // The third argument is val's decimal digit count, for example 3 for 100.
                char[] tempArray = C1Packet.ConvertNumberToString(val, bytesPerField, val.ToString().Length).ToCharArray();
                CopyToArray(ref destination, ref index, tempArray);
            }
        }

        /// <summary>
        /// Strings are written at their own length, with no padding or truncation to a field width.
        /// </summary>
        void CopyToArray(ref byte[] destination, ref int index, string val)
        {
            char[] tempArray = val.ToCharArray();
            CopyToArray(ref destination, ref index, tempArray);
        }

        /// <summary>
        /// Each character is narrowed to a byte. Writing past the array end throws
        /// IndexOutOfRangeException, which is why GetDataStream sizes its array before writing.
        /// </summary>
        void CopyToArray(ref byte[] destination, ref int index, char[] cAry)
        {
            for(int i = 0; i < cAry.Length; i++)
            {
                destination[index++] = (byte)cAry[i];
            }
        }

        /// <summary>
        /// Reads a length-prefixed string from PayloadData: maxParamSize characters of length text
        /// parsed with MyConvert.ToInt32, then that many characters with NUL characters trimmed
        /// from both ends. index and length are updated for the caller, which prints length beside
        /// the value. A zero or negative length gives the text No Data and consumes only the
        /// prefix. At index 10 with width 4 the prefix is characters 10-13; if it yields 6, the
        /// value is characters 14-19 and index ends at 20.
        /// </summary>
        string GetLengthAndStringFromPayload(ref int index, ref int length, UInt16 maxParamSize)
        {
            string s = string.Empty;
            // When the prefix itself would run past the payload, length becomes 0, a diagnostic
            // string is returned and logged, and index still advances by maxParamSize, so later
            // reads shift along with it.
            if (index + maxParamSize <= PayloadData.Length)
            {
                try
                {
                    length = MyConvert.ToInt32(PayloadData.Substring(index, maxParamSize));
                    index += maxParamSize;
                    if (length > 0)
                    {
                        s = PayloadData.Substring(index, length).Trim('\0');
                        index += length;
                    }
                    else
                    {
                        s = "No Data";
                    }
                }
                catch (Exception e)
                {
                    _Logger.Error($"[{GetType().Namespace}] GetLengthAndStringFromPayload: caught exception: {e.Message}");
                    _Logger.Error($"[{GetType().Namespace}] GetLengthAndStringFromPayload: data: {PayloadData.Substring(index)}");
                }
            }
            else
            {
                length = 0;
                s = $"Invalid Length Data. Packet here to end = '{PayloadData.Substring(index)}'";
                _Logger.Error($"[{GetType().Namespace}] GetLengthAndStringFromPayload: {s}");
                _Logger.Error($"[{GetType().Namespace}] GetLengthAndStringFromPayload: maxParamSize = {maxParamSize}");
                _Logger.Error($"[{GetType().Namespace}] GetLengthAndStringFromPayload: index = {index}");
                _Logger.Error($"[{GetType().Namespace}] GetLengthAndStringFromPayload: payload = {PayloadData}");
                index += maxParamSize;
            }

            return s;
        }

        /// <summary>
        /// Takes a fixed-width field of maxParamSize characters and advances index by that width.
        /// It does not check bounds itself: String.Substring throws ArgumentOutOfRangeException
        /// when the payload ends early. The text is returned untrimmed.
        /// </summary>
        string GetParameterFromPayload(ref int index, UInt16 maxParamSize)
        {
            string s = PayloadData.Substring(index, maxParamSize);
            index += maxParamSize;

            return s;
        }

        /// <summary>
        /// Turns a block-number field into display text. data is converted with Convert.ToUInt16,
        /// which throws on text that is not a number or is out of range. When eept is None the
        /// endpoint type is first resolved from groupName through
        /// Common.ConvertGroupNameToSystemNumbering, and the result is written back through ref, so
        /// the caller's next GetParameterNumber call uses the resolved type. The (type, number)
        /// pair is then looked up in Common._BlockNumberToText; without a match the original field
        /// text is returned.
        /// </summary>
        string GetBlockNumber(ref EEPT eept, string data, string groupName)
        {
            UInt16 bn = Convert.ToUInt16(data);
            if (eept == EEPT.None)
            {
                // These locals only satisfy the resolver's ref and out parameters; their values
                // are not read afterwards.
                bool doVideoMock = false;
                CLocationID locationID = null;
                decimal temp = decimal.Zero;
                eept = (EEPT)Common.ConvertGroupNameToSystemNumbering(Kernel, VTable, groupName, ref temp, out _, ref doVideoMock, ref locationID);
            }
            Tuple<EEPT, UInt16> t = new Tuple<EEPT, UInt16>(eept, bn);

            if (Common._BlockNumberToText.ContainsKey(t))
            {
                return Common._BlockNumberToText[t];
            }

            return data;
        }

        /// <summary>
        /// Resolves a parameter number through Common._ParameterNumberToText, keyed by endpoint
        /// type, block text and number. bn is the string GetBlockNumber returned, so the key holds
        /// the block name when one was found and the raw digits otherwise. Without a match the
        /// field text is returned; data must convert to UInt16 or Convert throws.
        /// </summary>
        string GetParameterNumber(EEPT eept, string bn, string data)
        {
            UInt16 pn = Convert.ToUInt16(data);
            Tuple<EEPT, string, UInt16> t = new Tuple<EEPT, string, UInt16>(eept, bn, pn);

            if (Common._ParameterNumberToText.ContainsKey(t))
            {
                return Common._ParameterNumberToText[t];
            }

            return data;
        }

        /// <summary>
        /// Payload: a parameter value and a message, each with a 4-character length prefix; BXCF,
        /// EPCF, MCCF and MTCF have the same shape.
        /// </summary>
        string OutputAUTH()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Payload: length-prefixed box name, 4-character block number, 2-character parameter
        /// number, then length-prefixed value and message. The endpoint type is preset to Box
        /// instead of coming from the payload, and no group name is passed for resolution.
        /// </summary>
        string OutputBOX()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;
            EEPT eept = EEPT.Box;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            string bn = GetBlockNumber(ref eept, s, string.Empty);
            sb.AppendFormat("                      Block Number           = {0}{1}", bn, _NL);

            s = GetParameterFromPayload(ref index, 2);
            // Passes EEPT.Box directly rather than the eept that GetBlockNumber received by ref.
            string pn = GetParameterNumber(EEPT.Box, bn, s);
            sb.AppendFormat("                      Parameter Number       = {0}{1}", pn, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Two length-prefixed fields: a parameter value and a message.
        /// </summary>
        string OutputBXCF()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// The payload is a single length-prefixed message, the same shape as EBUSSATU, GPIOATU and
        /// HEARTBEAT.
        /// </summary>
        string OutputCLRMATRIX()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message        = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name and message, both length-prefixed; FACTORYDEFAULT, RESET, SHUTDOWN and
        /// TIMEDEVENTS decode the same two fields.
        /// </summary>
        string OutputDEFAULT()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name, a 2-character file type shown as raw text, then value and message. DNLOAD,
        /// UPLOAD and LOADSTAT read the same layout but map the file type through EFileType.
        /// </summary>
        string OutputDELFILE()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      File Type              = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Starts with three fixed-width fields of 6, 32 and 2 characters, so 40 characters must be
        /// present before the two length-prefixed fields or Substring throws.
        /// </summary>
        string OutputDISC()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 6);
            sb.AppendFormat("                      TCP Port Address       = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 32);
            sb.AppendFormat("                      Status                 = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Level                  = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as DELFILE, but the file type text is mapped to an EFileType name.
        /// </summary>
        string OutputDNLOAD()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            EFileType fileType;
            // TryParse accepts a name or a number, so 02 becomes Config. A number with no member
            // still parses and prints as digits, and text that fails leaves the value 0, which
            // also prints as 0 because EFileType has no member for it.
            Enum.TryParse(s, out fileType);
            sb.AppendFormat("                      File Type              = {0}{1}", fileType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// A single length-prefixed message.
        /// </summary>
        string OutputEBUSSATU()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message        = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Parameter value then message, both length-prefixed.
        /// </summary>
        string OutputEPCFCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Payload: 2-character endpoint type, 4-character endpoint number, length-prefixed group
        /// name, 4-character block number, 2-character parameter number, then length-prefixed value
        /// and message. compactVersion drops the three length lines and the message and folds the
        /// rest into one line.
        /// </summary>
        string OutputEPCmd(bool compactVersion)
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 2);
            // Text that does not parse leaves eptType at its default. If eptType ends up None,
            // GetBlockNumber resolves it from the group name read next.
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type         = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number       = {0}{1}", s, _NL);

            string groupName = GetLengthAndStringFromPayload(ref index, ref length, 4);
            if (!compactVersion)
            {
                sb.AppendFormat("                      Group Name Length      = {0}{1}", length, _NL);
            }
            sb.AppendFormat("                      Group Name             = {0}{1}", groupName, _NL);

            s = GetParameterFromPayload(ref index, 4);
            // eptType is passed by ref, so the parameter lookup below uses whatever type
            // GetBlockNumber resolved.
            string bn = GetBlockNumber(ref eptType, s, groupName);
            sb.AppendFormat("                      Block Number           = {0}{1}", bn, _NL);

            s = GetParameterFromPayload(ref index, 2);
            string pn = GetParameterNumber(eptType, bn, s);
            sb.AppendFormat("                      Parameter Number       = {0}{1}", pn, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            if (!compactVersion)
            { 
                sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            }
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            // In compact mode the message is still read from the payload but not printed.
            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            if (!compactVersion)
            {
                sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            }
            if (!compactVersion)
            {
                sb.AppendFormat("                      Message                = {0}{1}", s, _NL);
            }
            // Compacting turns line breaks into spaces, then deletes pairs of spaces left to
            // right, so odd runs shrink to one space and even runs vanish. With the aligned
            // labels, the 9 spaces after End Point Type leave one, giving End Point Type = value,
            // while the 8 after Parameter Value leave none, giving Parameter Value= value. Spaces
            // inside values are treated the same way.
            if (compactVersion)
            {
                sb = sb.Replace(_NL, " ");
                sb = sb.Replace("  ", "");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same layout and the same name lookups as the full form of OutputEPCmd, with no compact
        /// option.
        /// </summary>
        string OutputEPRCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type         = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number       = {0}{1}", s, _NL);

            string groupName = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Group Name Length      = {0}{1}", length, _NL);
            sb.AppendFormat("                      Group Name             = {0}{1}", groupName, _NL);

            s = GetParameterFromPayload(ref index, 4);
            string bn = GetBlockNumber(ref eptType, s, groupName);
            sb.AppendFormat("                      Block Number           = {0}{1}", bn, _NL);

            s = GetParameterFromPayload(ref index, 2);
            string pn = GetParameterNumber(eptType, bn, s);
            sb.AppendFormat("                      Parameter Number       = {0}{1}", pn, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name and message, both length-prefixed.
        /// </summary>
        string OutputFACTORYDEFAULT()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Payload: 4-character endpoint type (two characters wider than in the EP decoders),
        /// 4-character endpoint number, length-prefixed group name, 2-character filter number, then
        /// eleven length-prefixed fields ending with the message. No block or parameter lookup
        /// happens here.
        /// </summary>
        string OutputFILTERCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type           = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number         = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Group Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Group Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Filter Number            = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Filter Enable Length     = {0}{1}", length, _NL);
            sb.AppendFormat("                      Filter Enable            = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Filter Type Length       = {0}{1}", length, _NL);
            // Filter type and slope filter type both map to EFilterTypes through one variable;
            // TryParse assigns it on each call, including a failed one, so the slope value never
            // inherits the first result.
            Enum.TryParse(s, out EFilterTypes filterType);
            sb.AppendFormat("                      Filter Type              = {0}{1}", filterType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Frequency Value Length   = {0}{1}", length, _NL);
            sb.AppendFormat("                      Frequency Value          = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Gain Value Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Gain Value               = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Slope Value Length       = {0}{1}", length, _NL);
            sb.AppendFormat("                      Slope Value              = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Slope Filter Type Length = {0}{1}", length, _NL);
            Enum.TryParse(s, out filterType);
            sb.AppendFormat("                      Slope Filter Type        = {0}{1}", filterType, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Bandwidth Value Length   = {0}{1}", length, _NL);
            sb.AppendFormat("                      Bandwidth Value          = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter1 Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter1               = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter2 Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter2               = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter3 Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter3               = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length           = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                  = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name, 4-character timeout, 4-character report number, then the message; METERPRESENT
        /// uses the same layout.
        /// </summary>
        string OutputGATECmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value   = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Report Number   = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// The GATE fields plus a length-prefixed parameter value before the message; LEVELPRESENT
        /// decodes the same layout.
        /// </summary>
        string OutputGATEREPORTCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Number Length      = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Report Number          = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name, value and message, all length-prefixed.
        /// </summary>
        string OutputGP()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// A single length-prefixed message.
        /// </summary>
        string OutputGPIOATU()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message        = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// 4-character endpoint number, 2-character transition, length-prefixed command and file
        /// name, 2-character mode, then the message; every field is shown as raw text.
        /// </summary>
        string OutputGPIOATU_IN()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      GPIO Endpoint Number = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Transition           = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Command Length       = {0}{1}", length, _NL);
            sb.AppendFormat("                      Command              = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      File Name Length     = {0}{1}", length, _NL);
            sb.AppendFormat("                      File Name            = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Mode                 = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length       = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message              = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Starts like OutputEPCmd (type, number, group name, block and parameter with name lookup,
        /// value), then adds a second 4-character endpoint number, a 2-character pin state and a
        /// 2-character mode before the message.
        /// </summary>
        string OutputGPIOATU_OUT()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      GPIO Endpoint Type     = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      GPIO Endpoint Number   = {0}{1}", s, _NL);

            string groupName = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Group Name Length      = {0}{1}", length, _NL);
            sb.AppendFormat("                      Group Name             = {0}{1}", groupName, _NL);

            s = GetParameterFromPayload(ref index, 4);
            string bn = GetBlockNumber(ref eptType, s, groupName);
            sb.AppendFormat("                      Block Number           = {0}{1}", bn, _NL);

            s = GetParameterFromPayload(ref index, 2);
            string pn = GetParameterNumber(eptType, bn, s);
            sb.AppendFormat("                      Parameter Number       = {0}{1}", pn, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      GPIO Endpoint Number   = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Output Pin State       = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Mode                   = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// A single length-prefixed message.
        /// </summary>
        string OutputHEARTBEAT()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message        = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// 4-character timeout, 2-character endpoint type, 4-character endpoint number, 2-character
        /// meter type mapped through EMeterType, then value and message; METER uses the same
        /// layout.
        /// </summary>
        string OutputLEVEL()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type         = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number       = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EMeterType meterType);
            sb.AppendFormat("                      Meter Type             = {0}{1}", meterType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Three 4-character fields (timeout, table number, entry count) followed by value and
        /// message; METERTABLE is identical.
        /// </summary>
        string OutputLEVELTABLE()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Table Number           = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Number Of Entries      = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name, 4-character timeout and report number, then value and message.
        /// </summary>
        string OutputLEVELPRESENTCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Report Number          = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as DNLOAD and UPLOAD, with the file type mapped through EFileType.
        /// </summary>
        string OutputLOADSTAT()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            EFileType fileType;
            Enum.TryParse(s, out fileType);
            sb.AppendFormat("                      File Type              = {0}{1}", fileType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Parameter value then message, both length-prefixed.
        /// </summary>
        string OutputMCCF()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as OutputLEVEL, including the EMeterType mapping.
        /// </summary>
        string OutputMETER()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type         = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number       = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EMeterType meterType);
            sb.AppendFormat("                      Meter Type             = {0}{1}", meterType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name, 4-character timeout and report number, then the message.
        /// </summary>
        string OutputMETERPRESENTCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value   = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Report Number   = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Timeout, table number and entry count at 4 characters each, then value and message.
        /// </summary>
        string OutputMETERTABLE()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Timeout Value          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Table Number           = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Number Of Entries      = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Describes a crosspoint: an input endpoint (2-character type, 4-character number,
        /// length-prefixed group), an output endpoint of the same shape, then enable, attenuation
        /// type, attenuation value and message, all length-prefixed. No block or parameter lookup
        /// happens here.
        /// </summary>
        string OutputMTXCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type Input                 = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number Input               = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Input Group Length                   = {0}{1}", length, _NL);
            sb.AppendFormat("                      Input Group                          = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            // eptType is reused for the output endpoint; TryParse replaces the input value,
            // falling back to the default when the text does not parse.
            Enum.TryParse(s, out eptType);
            sb.AppendFormat("                      End Point Type Output                = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      End Point Number Output              = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Output Group Length                  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Output Group                         = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Cross Point Enable Length            = {0}{1}", length, _NL);
            sb.AppendFormat("                      Cross Point Enable                   = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Cross Point Attenuation Type Length  = {0}{1}", length, _NL);
            // Mapped through the private ECrosspointType; a value of 2 has no member and so prints
            // as its digits.
            Enum.TryParse(s, out ECrosspointType crosspointType);
            sb.AppendFormat("                      Cross Point Attenuation Type         = {0}{1}", crosspointType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Cross Point Attenuation Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Cross Point Attenuation Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length                       = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                              = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Parameter value then message, both length-prefixed.
        /// </summary>
        string OutputMTCF()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name and message, both length-prefixed.
        /// </summary>
        string OutputRESET()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// 4-character room number, 2-character option mapped through ERoomOption, four
        /// length-prefixed values, then the message.
        /// </summary>
        string OutputROOMCmd()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Room Number        = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out ERoomOption roomOption);
            sb.AppendFormat("                      Option             = {0}{1}", roomOption.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Value One Length   = {0}{1}", length, _NL);
            sb.AppendFormat("                      Value One          = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Value Two Length   = {0}{1}", length, _NL);
            sb.AppendFormat("                      Value Two          = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Value Three Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Value Three        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Value Four Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Value Four         = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length     = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message            = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name and message, both length-prefixed.
        /// </summary>
        string OutputSHUTDOWN()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Block and parameter fields with name lookup for the Stack endpoint type, then value and
        /// message; this payload has no endpoint or group field.
        /// </summary>
        string OutputSTACK()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;
            EEPT eptType = EEPT.Stack;

            string s = GetParameterFromPayload(ref index, 4);
            string bn = GetBlockNumber(ref eptType, s, string.Empty);
            sb.AppendFormat("                      Block Number           = {0}{1}", bn, _NL);

            s = GetParameterFromPayload(ref index, 2);
            string pn = GetParameterNumber(EEPT.Stack, bn, s);
            sb.AppendFormat("                      Parameter Number       = {0}{1}", pn, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// 2-character tone output type and 4-character number, then a length-prefixed microphone
        /// list and message.
        /// </summary>
        string OutputSYSTEMCHECK()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      Tone Output Endpoint Type   = {0}{1}", eptType, _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Tone Output Endpoint Number = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Microphone List Length      = {0}{1}", length, _NL);
            sb.AppendFormat("                      Microphone List             = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length              = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                     = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// 2-character endpoint type and 4-character number, then length-prefixed statistics and
        /// message.
        /// </summary>
        string OutputSYSTEMCHECKSTATS()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetParameterFromPayload(ref index, 2);
            Enum.TryParse(s, out EEPT eptType);
            sb.AppendFormat("                      End Point Type         = {0}{1}", eptType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 4);
            sb.AppendFormat("                      Endpoint Number         = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Statistics Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Statistics Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length          = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                 = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name and message, both length-prefixed.
        /// </summary>
        string OutputTIMEDEVENTS()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;

            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length  = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message         = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as DNLOAD, with the file type mapped through EFileType.
        /// </summary>
        string OutputUPLOAD()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;
            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            EFileType fileType;
            Enum.TryParse(s, out fileType);
            sb.AppendFormat("                      File Type              = {0}{1}", fileType.ToString(), _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// Box name, 2-character device type mapped through EVersionDeviceType, 2-character device
        /// type number shown as raw text, then value and message.
        /// </summary>
        string OutputVERSION()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;
            string s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Box Name Length        = {0}{1}", length, _NL);
            sb.AppendFormat("                      Box Name               = {0}{1}", s, _NL);

            s = GetParameterFromPayload(ref index, 2);
            EVersionDeviceType deviceType;
            Enum.TryParse(s, out deviceType);
            sb.AppendFormat("                      Device Type            = {0}{1}", deviceType.ToString(), _NL);

            s = GetParameterFromPayload(ref index, 2);
            sb.AppendFormat("                      Device Type Number     = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Parameter Value Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Parameter Value        = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length         = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message                = {0}{1}", s, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// An 8-character delay field shown as raw text, then the message.
        /// </summary>
        string OutputWAIT()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            int length = 0;
            string s = GetParameterFromPayload(ref index, 8);
            sb.AppendFormat("                      Delay(ms)      = {0}{1}", s, _NL);

            s = GetLengthAndStringFromPayload(ref index, ref length, 4);
            sb.AppendFormat("                      Message Length = {0}{1}", length, _NL);
            sb.AppendFormat("                      Message        = {0}{1}", s, _NL);

            return sb.ToString();
        }
        #endregion // Private Data Elements

        /// <summary>
        /// Sets every field width and the starting header values; all constructors run it first.
        /// The widths sum to 1+4+4+4+16+16+4+4+2+2+1+4+4+4+1 = 71 for MinimumPacketLength, and with
        /// the empty PayloadData set here a fresh object serializes to exactly those 71 bytes.
        /// </summary>
        void SetDefaults()
        {
            _StartOfFrameBytesPerField              = 1;
            _ProductIDBytesPerField                 = 4;
            _RevisionBytesPerField                  = 4;
            _FrameLengthBytesPerField               = 4;
            _SourceAddresssBytesPerField            = 16;
            _DestinationAddressBytesPerField        = 16;
            _CommandTypeBytesPerField               = 4;
            _PacketTypeBytesPerField                = 4;
            _StatusBytesPerField                    = 2;
            _ResponseBytesPerField                  = 2;
            _CommandFormatBytesPerField             = 1;
            _SerialCommandIdBytesPerField           = 4;
            _AuthenticationBytesPerField            = 4;
            _PayloadLengthBytesPerField             = 4;
            _EndOfFrameBytesPerField                = 1;

            _MinimumPacketLength =  _StartOfFrameBytesPerField +
                                    _ProductIDBytesPerField +
                                    _FrameLengthBytesPerField +
                                    _RevisionBytesPerField +
                                    _SourceAddresssBytesPerField +
                                    _DestinationAddressBytesPerField +
                                    _CommandTypeBytesPerField +
                                    _PacketTypeBytesPerField +
                                    _StatusBytesPerField +
                                    _ResponseBytesPerField +
                                    _CommandFormatBytesPerField +
                                    _SerialCommandIdBytesPerField +
                                    _AuthenticationBytesPerField +
                                    _PayloadLengthBytesPerField +
                                    _EndOfFrameBytesPerField;

            _StartOfFrame = (uint)Constants.EPacketFormat.StartByte;
            _ProductID = _TimpProductID;
            Revision = 8;
            // FrameLength starts at the minimum, matching the empty payload assigned below.
            FrameLength = _MinimumPacketLength;
            // Address text comes from C1Packet.ConvertNumberToString at width 16, the width
            // SetDataFromStream reads back.
            _SourceAddresss = C1Packet.ConvertNumberToString(decimal.Zero, _SourceAddresssBytesPerField, 1);
            _DestinationAddress = C1Packet.ConvertNumberToString(decimal.Zero, _DestinationAddressBytesPerField, 1);
            // With INFOCmd as the default, a fresh frame's payload goes through the not-converted
            // branch of ConvertPayloadData.
            CommandType = (uint)Constants.EPayloadType.INFOCmd;
            PacketType = 0;
            Status = 0;
            Response = 0;
            _CommandFormat = (uint)Constants.ECommandFormat.Single_Command;
            _SerialCommandId = 0;
            _Authentication = 1;
            PayloadData = string.Empty;
            _EndOfFrame = (uint)Constants.EPacketFormat.EndByte;
        }

        /// <summary>
        /// Display names for the crosspoint attenuation type in OutputMTXCmd; value 2 has no member
        /// and prints as a number.
        /// </summary>
        enum ECrosspointType : byte
        {
            None        = 0,
            Crosspoint  = 1,
            Gated       = 3,
            NonGated    = 4,
            PreAEC      = 5,
            Clear       = 6
        }

        /// <summary>
        /// Display names for the file type field of DNLOAD, UPLOAD and LOADSTAT payloads; there is
        /// no member for 0.
        /// </summary>
        enum EFileType : byte
        {
            App                 = 1,
            Config              = 2,
            Syslog              = 3,
            Live                = 4,
            Kernel              = 5,
            Software_Config     = 6,
            MDO                 = 7,
            TFTP                = 8,
            VBox                = 9,
            Labels              = 10,
            BFM                 = 11,
            EXP_D20Mic          = 12,
            EXP_USB             = 13,
            EXP_GPIO            = 14,
            VCERT               = 15,
            CTBFM               = 16,
            CTBFMD              = 17,
            EXP_BT              = 18,
            CTHBFM              = 19,
            CT2BFM              = 20,
            D360BFM             = 21
        }

        /// <summary>
        /// Display names for the option field of ROOM payloads.
        /// </summary>
        enum ERoomOption : byte
        {
            Divider_GPIO_Override       = 1,
            Divider_State               = 2,
            Divider_And_GPIO            = 3,
            GPIO_And_Divider            = 4,
            Add_Preset                  = 5,
            Delete_Preset               = 6,
            Select_Preset               = 7,
            Preset_By_Number            = 8,
            Partition_Change            = 9,
            Partition_Change_By_Number  = 10
        }

        /// <summary>
        /// Display names for the device type field of VERSION payloads. The numbering is separate
        /// from EFileType, so one word can carry different values: Kernel is 5 there and 3 here.
        /// </summary>
        enum EVersionDeviceType : byte
        {
            Firmware    = 1,
            CSV         = 2,
            Kernel      = 3,
            UBoot       = 4,
            FPGA        = 5,
            DSP         = 6,
            Dante       = 7,
            VoIP        = 8,
            BFM         = 9,
            SFB         = 10,
            EXP_D20Mic  = 11,
            EXP_USB     = 12,
            EXP_GPIO    = 13,
            CTBFM       = 14,
            CTBFMD      = 15,
            EXP_BT      = 16,
            CTHBFM      = 17
        }

        /// <summary>
        /// The packet types of the packets the converter builds: to a device on the network, to the
        /// host, and to the router.
        /// </summary>
        public const uint NETWORK_DEVICE_PACKET = (uint)Constants.EPacketType.Command;
        /// <summary>
        /// As const fields, these values are copied into the code that references them at compile
        /// time.
        /// </summary>
        public const uint HOST_PACKET = (uint)Constants.EPacketType.Internal;
        public const uint ROUTER_PACKET = (uint)Constants.EPacketType.Request;
    }
}
