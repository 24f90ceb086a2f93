/*
 * Holds a heartbeat result: a success flag, a numeric ID and a text message. Its validated setters
 * raise PropertyChanged, and it converts itself to and from a packet of payload type 25. Defaults,
 * copying and packet parsing all go through the setters, so clamping and validation apply
 * everywhere, and a rejected value leaves the old one in place. GetPacketData and SetPacketData
 * must keep the same field order: flag, ID, then the message as a nested string payload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace IxteLix
{
    public class CHeartBeat : IHeartBeat
    #region Interfaces
        , System.ComponentModel.INotifyPropertyChanged
    #endregion
    {
        #region Data Members
        /// <summary>
        /// Backing store for the three properties. Equals, IsValid and GetPacketData read it
        /// directly, bypassing the property getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SHeartBeat
        {
            public bool SuccessStatus;
            public uint ID;
            public string Message;
        };
        private SHeartBeat _HeartBeat;
        /// <summary>
        /// When false, OnPropertyChanged raises nothing. This class only ever sets it to true.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructor / Destructor
        public CHeartBeat()
		{
            // Makes the message field non-null before SetDefaultValues runs its setters.
            _HeartBeat.Message = String.Empty;
			SetDefaultValues();
		}

        /// <summary>
        /// Runs the default constructor first, then copies through the setters, so each copied
        /// value is validated again.
        /// </summary>
        public CHeartBeat(CHeartBeat heartbeat) : this()
        {
            SetValues(heartbeat);
        }
        
        ~CHeartBeat()
		{

		}
        #endregion

        #region Methods

        public bool SuccessStatus
        {
            get
            {
                return _HeartBeat.SuccessStatus;
            }

            set
            {
                if (IsValidSuccessStatus(value))
                {
                    _HeartBeat.SuccessStatus = value;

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
                // Values above 4294967000 are clamped, not rejected: setting 4294967295 stores
                // 4294967000. IsValidID accepts every value that comes out of this clamp.
                uint val = value;

                if (val > 4294967000)
                    val = 4294967000;

                if (val < 0)
                    val = 0;

                if (IsValidID(val))
                {
                    _HeartBeat.ID = val;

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

            set
            {
                // A null message, or one longer than 256 characters, is ignored silently. The
                // previous text is kept and no event is raised.
                if (IsValidMessage(value))
                {
                    _HeartBeat.Message = value;

                    OnPropertyChanged("Message");
                }
            }
        }
        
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
        /// Compares the backing fields directly. GetHashCode uses only ID, which stays consistent
        /// because equal objects share an ID.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CHeartBeat                    &&
                   
                   this._HeartBeat.SuccessStatus == ((CHeartBeat)other)._HeartBeat.SuccessStatus  &&

                   this._HeartBeat.ID == ((CHeartBeat)other)._HeartBeat.ID                        &&

                   this._HeartBeat.Message == ((CHeartBeat)other)._HeartBeat.Message;
        }

        public override int GetHashCode()
        {
            return this._HeartBeat.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_HeartBeat.SuccessStatus) &&
                   
                   IsValidID(_HeartBeat.ID) &&
                   
                   IsValidMessage(_HeartBeat.Message);
        }

        /// <summary>
        /// Builds a type 25 packet in host byte order. The flag is one byte at offset 0, the ID
        /// takes offsets 1 to 4, and the serialized message payload starts at offset 5. The buffer
        /// is sized as 1 + 4 + the message payload's PayloadLength. CalculatePacketLength is called
        /// only after the payload array is in place.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket commandbuffer;

            C1Packet.InitPacket(out commandbuffer, 25, commandpriority.CommandPriorityNormal);

            C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_HeartBeat.Message, 0);

			uint index = 0;

			uint datalength = sizeof(bool) + 
                              sizeof(uint) + 
                              messagepayload.Header.PayloadLength;

			commandbuffer.Payload.Payload = new byte[datalength];

			BitConverter.GetBytes(this._HeartBeat.SuccessStatus).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += sizeof(bool);
			
			BitConverter.GetBytes(this._HeartBeat.ID).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += sizeof(uint);

			C1Packet.PayloadToByteArray(messagepayload).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += messagepayload.Header.PayloadLength;
			
			C1Packet.CalculatePacketLength(ref commandbuffer);

            return commandbuffer;
        }

        /// <summary>
        /// Returns false for any payload type other than 25, or when reading throws, for example on
        /// a buffer too short for BitConverter. Fields assigned before the exception keep their new
        /// values. Decoded values go through the setters, so an over-long message is dropped while
        /// the method still returns true.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool rv = true;

            if (packet.Payload.Header.PayloadType == 25)
            {
                try
                {
                    uint index = 0;

                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int )index);
 
                    index += sizeof(bool);

                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int )index);
 
                    index += sizeof(uint);

                    // index is passed by reference, and the message bytes are then decoded as
                    // UTF-8.
                    C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);

                    Message = System.Text.Encoding.UTF8.GetString(messagepayload.Payload);                  
                }
                catch
                {
                    rv = false;
                }
            }
            else
            {
                rv = false;
            }

            return rv;
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }

        /// <summary>
        /// Accepts IDs from 0 to 4294967000 inclusive.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool rv = true;

            if (id < 0 || id > 4294967000)
            {
                rv = false;
            }
            else if (id % 1 != 0 && id != 4294967000)
            {
                rv = false;
            }

            return rv;
        }

        protected bool IsValidMessage(string message)
        {
            bool rv = true;

            if (message == null || message.Length < 0 || message.Length > 256)
            {
                rv = false;
            }

            return rv;
        }

        #region Interfaces
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and notifications are enabled.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion
        
        #endregion
    }
}
