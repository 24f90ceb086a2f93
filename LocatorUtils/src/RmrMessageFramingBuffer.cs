using System;
using System.Collections.Generic;
using CalsaFen;
using RmrProtocol_V10;

namespace LocatorUtils
{
    /// <summary>
    /// Splits received bytes into RoomR packets: each starts with C1Packet.PacketSignature and its
    /// header's PacketLength counts the whole packet. Bytes before a signature are dropped; a packet
    /// not yet whole stays in Data for the bytes that follow.
    /// </summary>
    public class RmrMessageFramingBuffer : IMessageFramer
    {
        private const int _SignatureLength = 8;
        private const int _LengthFieldEnd = _SignatureLength + 4;

        private byte[] _data;
        private readonly string _connectString;
        private readonly C1LocatorCommon.EDeviceType _deviceType;

        public RmrMessageFramingBuffer(byte[] d, uint len, string cs, C1LocatorCommon.EDeviceType dt)
        {
            _data = new byte[len];
            Buffer.BlockCopy(d, 0, _data, 0, (int)len);
            _connectString = cs;
            _deviceType = dt;
        }

        /// <summary>
        /// The payload version in the header of the RoomR packet msg: the protocol version its
        /// sender speaks.
        /// </summary>
        public static ushort PacketVersionOfByteArray(byte[] msg)
        {
            uint index = 0;
            return C1Packet.ByteArrayToPacket(msg, ref index).Payload.Header.PayloadVersion;
        }

        public byte[] Data
        {
            get { return _data; }
        }

        /// <summary>
        /// The header of the packet that starts at index in byteArray; index moves past the packet.
        /// </summary>
        public static C1Packet.SPacketHeader ByteArrayToPacketHeader(byte[] byteArray, ref uint index)
        {
            return C1Packet.ByteArrayToPacket(byteArray, ref index).Header;
        }

        public List<byte[]> ExtractMsgs()
        {
            var msgs = new List<byte[]>();
            int start = FindSignature(0);
            while (start >= 0 && _data.Length - start >= _LengthFieldEnd)
            {
                uint length = BitConverter.ToUInt32(_data, start + _SignatureLength);
                if (length < _LengthFieldEnd)
                {
                    // No packet is this short: look for the next signature.
                    start = FindSignature(start + 1);
                    continue;
                }
                if (length > _data.Length - start)
                {
                    break;
                }
                var msg = new byte[length];
                Buffer.BlockCopy(_data, start, msg, 0, (int)length);
                msgs.Add(msg);
                start = FindSignature(start + (int)length);
            }
            int keep = start < 0 ? 0 : _data.Length - start;
            var rest = new byte[keep];
            Buffer.BlockCopy(_data, _data.Length - keep, rest, 0, keep);
            _data = rest;
            return msgs;
        }

        public void PrependBuffer(byte[] oldMsg)
        {
            var newData = new byte[oldMsg.Length + _data.Length];
            oldMsg.CopyTo(newData, 0);
            _data.CopyTo(newData, oldMsg.Length);
            _data = newData;
        }

        public void AppendBuffer(byte[] d, uint len)
        {
            var newData = new byte[_data.Length + len];
            _data.CopyTo(newData, 0);
            Buffer.BlockCopy(d, 0, newData, _data.Length, (int)len);
            _data = newData;
        }

        public bool StillHasData()
        {
            return _data.Length > 0;
        }

        /// <summary>
        /// The index of the first signature at or after from, or -1. A signature cut off at the
        /// end of the bytes counts, so that the packet it starts is kept.
        /// </summary>
        private int FindSignature(int from)
        {
            byte[] signature = BitConverter.GetBytes(C1Packet.PacketSignature);
            for (int i = from; i < _data.Length; i++)
            {
                int n = 0;
                while (n < signature.Length && i + n < _data.Length && _data[i + n] == signature[n])
                {
                    n++;
                }
                if (n == signature.Length || i + n == _data.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
