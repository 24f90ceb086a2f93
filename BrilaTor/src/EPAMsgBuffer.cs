/*
 * Holds bytes from one device connection, with its connection string, device type, status and data
 * type. It cuts those bytes into frames that start with byte 0x01 and end with byte 0x02.
 * ExtractMsgsSendImmediate passes each complete frame to a MessageRouter. When a frame is cut off,
 * it shrinks the buffer to that partial frame. PrependBuffer and AppendBuffer join that remainder
 * with later bytes before the next extraction. For Minnetonka data, a four-digit decimal length
 * read inside the frame overrides the length found from the end byte.
 */
using CalsaFen;
using Slf;
using System;
using System.Collections.Generic;
using System.Text;

namespace BrilaTor
{
    public class EPAMsgBuffer
    {
        /// <summary>
        /// Every method rebuilds this array at its exact length, so _data.Length and _dataLength
        /// stay equal.
        /// </summary>
        private byte[] _data;
        private uint _dataLength;
        private String _connectString;
        private DataTunnelCommon.EStatusValue _status;
        private DataTunnelCommon.EDataType _dataType;
        private C1LocatorCommon.EDeviceType _deviceType;

        private ILogger _logger;

        /// <summary>
        /// Distance from a frame's 0x01 byte to the four-byte length field read for Minnetonka
        /// frames.
        /// </summary>
        private readonly uint frameLengthOffset = 9;

        public EPAMsgBuffer(byte[] d, uint len, string cs, C1LocatorCommon.EDeviceType dt, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType)
        {
            
            _deviceType = dt;
            _connectString = cs;
            _dataType = dataType;
            _status = status;
            _dataLength = len;
            // Copies the first len bytes into a private array; d must hold at least len bytes or
            // BlockCopy throws.
            _data = new byte[_dataLength];
            System.Buffer.BlockCopy(d, 0, _data, 0, (int)len);
            _logger = LoggerService.GetLogger();
        }

        public byte[] Data
        {
            get { return _data; }
        }
        public String ConnectString
        {
            get { return _connectString; }
        }
        public DataTunnelCommon.EStatusValue Status
        {
            get { return _status; }
        }
        public DataTunnelCommon.EDataType DataType
        {
            get { return _dataType; }
        }
        public C1LocatorCommon.EDeviceType DeviceType
        {
            get { return _deviceType; }
        }
        
        /// <summary>
        /// Prepends back incomplete message to the beginning of the buffer
        /// Need to prepend data to be able to view as a EPA msg when calling ExtractMsgs
        /// </summary>
        /// <param name="oldMsg"></param>
        internal void PrependBuffer(byte[] oldMsg)
        {
            // Example: oldMsg [01 41] before data [42 02] gives [01 41 42 02], so a frame split
            // across two payloads is whole again.
            _dataLength += (uint)oldMsg.Length;
            byte[] newData = new byte[_dataLength];
            oldMsg.CopyTo(newData, 0);
            _data.CopyTo(newData, oldMsg.Length);
            _data = newData;
        }
        public void AppendBuffer(byte[] d, uint len)
        {
            // All of d is copied at the old end, so d.Length must not exceed len or CopyTo throws.
            uint oldLength = _dataLength;
            _dataLength += len;
            byte[] newData = _data;
            _data = new byte[_dataLength];
            newData.CopyTo(_data, 0);
            d.CopyTo(_data, oldLength);
        }

        public Boolean StillHasData()
        {
            // Both searches start at index 0: [01 41] gives true, [02 01 41] gives false.
            int startIndex = Array.IndexOf(_data, (byte)'\x01');
            int endIndex = Array.IndexOf(_data, (byte)'\x02');

            return ((startIndex != -1) && (endIndex == -1));
        }

        public void ExtractMsgsSendImmediate(MessageRouter msgRouter, Boolean debugMsgFraming = false, Boolean processUnknowMsgs = false)
        {
            int startIndex = 0;
            int endIndex = 0;


            // endIndex marks where the next search starts; the loop ends when it reaches the last
            // byte or becomes -1.
            while (endIndex < (_data.Length - 1) && endIndex != -1)
            {
                // this tuple is meant to support minnetonka
                Tuple<CalsaFen.C1LocatorCommon.EDeviceType, UInt16> eDeviceType = CalsaFen.C1LocatorCommon.IsDataEPA( _data);
                // Looks for the next 0x01 from endIndex, then for the first 0x02 after that start.
                startIndex = Array.IndexOf(_data, (byte)'\x01', endIndex);
                if (startIndex != -1)
                    endIndex = Array.IndexOf(_data, (byte)'\x02', startIndex);
                else
                    endIndex = -1;
                if (startIndex != -1 && endIndex != -1)
                {
                           
                    // Example: [01 41 42 02 01 43] finds 0 and 3, so len 4 routes [01 41 42 02]
                    // and endIndex becomes 4. The next pass finds 0x01 at 4 but no 0x02 and keeps
                    // [01 43].
                    int len = endIndex - startIndex+1;
                    //the minnetonka header could be a varied size as a EPA msg hence adjust len with the packetLen
                    if (eDeviceType.Item1  == CalsaFen.C1LocatorCommon.EDeviceType.Minnetonka &&
                        (long)startIndex + frameLengthOffset + 4 <= _data.Length)
                    {
                        // Read only when the field fits in the buffer; a differing declared length
                        // replaces the marker length, even if it ends before or past the first
                        // 0x02.
                        UInt32 packetLen = ExtractFrameLength(_data, startIndex + (int)frameLengthOffset, 4);
                        if (packetLen != len)
                        {
                            if (debugMsgFraming)
                                _logger.Debug("[EPAMsgBuffer][ExtractMsgsSendImmediate] Adjusting packet length {0} and frameLength {1}", len, packetLen);
                            len = (int)packetLen;
                        }
                    }

                     // A length running past the buffer end is not routed; endIndex moves one byte
                     // on so the search resumes after this 0x02.
                     if ( len >= 0 && len <= _data.Length - startIndex )
                    {
                        byte[] dataMessage = new byte[len];
                        System.Buffer.BlockCopy(_data, startIndex, dataMessage, 0, len);
                        msgRouter(dataMessage);

                        if (debugMsgFraming)
                            _logger.Debug("[EPAMsgBuffer][ExtractMsgsSendImmediate] Extracted a message.");

                        // The next search starts after this frame and its end byte.
                        endIndex = Math.Max(endIndex + 1, startIndex + len);
                        startIndex = startIndex + len;
                    }
                    else
                    {
                        _logger.Warn("[EPAMsgBuffer][ExtractMsgsSendImmediate] Possible bad framing of messages.");
                        endIndex++;
                    }
                    
                }
                else if ((startIndex != -1) && (endIndex == -1))
                {   
                    // replace the buffer with the partial message. It will be completed in the next payload.
                    int remaining = _data.Length - startIndex;
                    // Everything before the unmatched 0x01 is dropped; endIndex is -1 here, so the
                    // loop ends.
                    byte[] dataMessage = new byte[remaining];
                    System.Buffer.BlockCopy(_data, startIndex, dataMessage, 0, remaining);
                    _data = dataMessage;
                    _dataLength = (uint)remaining;
                    if (debugMsgFraming)
                        _logger.Debug("[EPAMsgBuffer][ExtractMsgsSendImmediate] front partial message changing buffer to {0}", LocatorUtils.Fast.ToHexString(_data));
                }
                else if ((startIndex == -1) && (endIndex != -1))
                {
                    // continuation with the end of last message
                    // shrink the buffer to just the partial message
                    int len = endIndex;
                    byte[] dataMessage = new byte[len];
                    System.Buffer.BlockCopy(_data, 0, dataMessage, 0, len);
                    _data = dataMessage;
                    _dataLength = (uint)len;
                    if (debugMsgFraming)
                        _logger.Warn("[EPAMsgBuffer][ExtractMsgsSendImmediate] tail partial message changing buffer to {0}", LocatorUtils.Fast.ToHexString(_data));
                }
                else if ((startIndex == -1) && (endIndex == -1))
                {
                    // middle partial message. Waiting for the rest of it as it comes in packets.
                    if(debugMsgFraming)
                        _logger.Warn("[EPAMsgBuffer][ExtractMsgsSendImmediate] middle partial message packet {0}", LocatorUtils.Fast.ToHexString(_data));
                }
            }
        }

        private uint ExtractFrameLength(byte[] destination, int offset, uint bytesPerField)
        {
            UInt32 frameLength = 0;
            // Reads bytesPerField bytes as UTF-8 text and parses them in base 10, so the bytes of
            // "0042" give 42.
            string str = new string(System.Text.Encoding.UTF8.GetChars(destination, offset, (int)bytesPerField));
            offset = offset + (int)bytesPerField;
            try
            {
                frameLength = Convert.ToUInt32(str, 10);
            }
            catch (Exception e)
            {
                // A non-decimal or out-of-range field is only logged, and the method returns 0.
                Slf.LoggerService.GetLogger().Debug(e.Message);
            }
            return frameLength;
        }

    }
}
