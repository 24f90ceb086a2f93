/*
 * Holds a heartbeat message made of a success flag, a numeric ID and a text message, and converts
 * it to and from a C1Packet with payload type 25. Public setters check each value, store it in the
 * packed SHeartBeat struct and raise PropertyChanged. A rejected value leaves the old one in place
 * with no notification. SetPacketData decodes through those same setters, so received data is
 * validated and announced the same way. GetPacketData writes the fields in the order SetPacketData
 * reads them, so a change to one must be mirrored in the other.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace SellaLin
{
    public class CHeartBeat : IRCommand, INotifyPropertyChanged
	{
        #region Properties
        public bool SuccessStatus
        {
            get
            {
                return _HeartBeat.SuccessStatus;
            }
            set
            {
                bool tmp = value;
                if (IsValidSuccessStatus(tmp))
                {
                    _HeartBeat.SuccessStatus = tmp;
                    OnPropertyChanged("SuccessStatus");
                }
            }
		}

        public uint ID
        {
            get
            {
                return _HeartBeat.ID;
            }
            set
            {
                uint tmp = value;
                if (tmp > UInt32.MaxValue) { tmp = UInt32.MaxValue; }
                if (tmp < 0) { tmp = 0; }
                if (IsValidID(tmp))
                {
                    _HeartBeat.ID = tmp;
                    OnPropertyChanged("ID");
                }
            }
		}

        public string Message
        {
            get
            {
                return _HeartBeat.Message;
            }
            // A null string or one longer than 256 characters is dropped silently; an empty string
            // is accepted.
            set
            {
                string tmp = value;
                if (IsValidMessage(tmp))
                {
                    _HeartBeat.Message = tmp;
                    OnPropertyChanged("Message");
                }
            }
        }
        #endregion
        #region Private Data
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SHeartBeat
        {
            public bool SuccessStatus;

            public uint ID;

            public string Message;
        }
        private SHeartBeat _HeartBeat;
		#endregion
		#region Constructors
        /// <summary>
        /// Sets the string field directly, without validation or notification, before
        /// SetDefaultValues assigns every default through the setters.
        /// </summary>
        public CHeartBeat()
        {
            _HeartBeat.Message = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first, then copies each value through the setters, so the
        /// source's values pass the same checks as any other assignment.
        /// </summary>
        public CHeartBeat(CHeartBeat heartbeat) : this()
        {
            SetValues(heartbeat);
        }
		#endregion
		#region Destructors
        ~CHeartBeat()
        {
        }
        #endregion
        #region Methods
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";
        }
        public void SetValues(CHeartBeat heartbeat)
        {
            SuccessStatus = heartbeat.SuccessStatus;
            ID = heartbeat.ID;
            Message = heartbeat.Message;
        }
        /// <summary>
        /// Compares the stored struct fields directly. GetHashCode uses only ID, so objects that
        /// compare equal also hash alike.
        /// </summary>
        public override bool Equals(Object other)
        {
            return
                other is CHeartBeat &&
                _HeartBeat.SuccessStatus == ((CHeartBeat)other)._HeartBeat.SuccessStatus &&
                _HeartBeat.ID == ((CHeartBeat)other)._HeartBeat.ID &&
                _HeartBeat.Message == ((CHeartBeat)other)._HeartBeat.Message;
        }
        public override int GetHashCode()
        {
            return _HeartBeat.ID.GetHashCode();
        }
        #endregion
        #region IRCommand methods
        public virtual bool IsValid()
        {
            return
                IsValidSuccessStatus(_HeartBeat.SuccessStatus) &&
                IsValidID(_HeartBeat.ID) &&
                IsValidMessage(_HeartBeat.Message);
        }

        /// <summary>
        /// Payload layout: byte 0 holds SuccessStatus, bytes 1 to 4 hold the ID in BitConverter's
        /// machine byte order, and the serialized message payload starts at byte 5. The buffer size
        /// assumes the serialized message takes exactly its header's PayloadLength bytes.
        /// CalculatePacketLength is called last so it sees the finished payload.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 25, 5);
 			C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_HeartBeat.Message, 0);
 			uint index = 0;
            uint packetsize = 5 + messagepayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetsize];
            BitConverter.GetBytes(_HeartBeat.SuccessStatus).CopyTo(packet.Payload.Payload, index); 
            	index += 1;
            BitConverter.GetBytes(_HeartBeat.ID).CopyTo(packet.Payload.Payload, index); 
            	index += 4;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, index); 
            	index += messagepayload.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Returns false for any payload type other than 25, or when decoding throws, for example
        /// on a buffer shorter than the fields read. Values assigned before the exception keep
        /// their new contents. A decoded message that fails IsValidMessage is ignored, but the
        /// method still returns true.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool rtn = true;
            if (packet.Payload.Header.PayloadType == 25)
            {
            	try
            	{
                	uint index = 0;
                	SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index); 
                		index += 1;
                	ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index); 
                		index += 4;
                	// index is passed by reference so the call can move it past the string payload
                	// it reads.
                	C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	Message = Encoding.UTF8.GetString(messagepayload.Payload);
            	}
            	catch
            	{
                	rtn = false;
            	}
            }
            else
            {
                rtn = false;
            }
            return rtn;
        }
        #endregion
        #region Private Methods
        
        protected bool IsValidSuccessStatus(bool successstatus)
        {
			bool rtn = true;
            return rtn;
        }
        protected bool IsValidID(uint id)
        {
			bool rtn = true;
            if (id < 0 || id > UInt32.MaxValue)
            {
                rtn = false;
            }
            else if (id % 1 != 0 && id != UInt32.MaxValue)
            {
                rtn = false;
            }
            return rtn;
        }
        protected bool IsValidMessage(string message)
        {
			bool rtn = true;
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                rtn = false;
            }
            return rtn;
        }
        #endregion
        #region INotifyPropertyChanged members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is set.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        private bool _SendNotification = true;

    }
}
