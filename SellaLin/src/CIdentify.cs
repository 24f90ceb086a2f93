/*
 * Carries an identify command for a device: a status flag, an ID, a message, an enable state, a
 * device name and a location path, exchanged as C1Packet payload type 37. Setters validate each
 * value before storing it into the packed SIdentify struct and raising PropertyChanged. Enable
 * treats the value 2 as a toggle rather than a level. SetPacketData decodes in the order
 * GetPacketData writes and feeds each value through those setters, so received data is validated
 * and can toggle Enable the same way.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace SellaLin
{
    public class CIdentify : IRCommand, INotifyPropertyChanged
	{
        #region Properties
        public bool SuccessStatus
        {
            get
            {
                return _Identify.SuccessStatus;
            }
            set
            {
                bool tmp = value;
                if (IsValidSuccessStatus(tmp))
                {
                    _Identify.SuccessStatus = tmp;
                    OnPropertyChanged("SuccessStatus");
                }
            }
		}

        public uint ID
        {
            get
            {
                return _Identify.ID;
            }
            set
            {
                uint tmp = value;
                if (tmp > UInt32.MaxValue) { tmp = UInt32.MaxValue; }
                if (tmp < 0) { tmp = 0; }
                if (IsValidID(tmp))
                {
                    _Identify.ID = tmp;
                    OnPropertyChanged("ID");
                }
            }
		}

        public string Message
        {
            get
            {
                return _Identify.Message;
            }
            set
            {
                string tmp = value;
                // A null string or one longer than 256 characters is ignored without notification;
                // an empty string is accepted.
                if (IsValidMessage(tmp))
                {
                    _Identify.Message = tmp;
                    OnPropertyChanged("Message");
                }
            }
        }

        public byte Enable
        {
            get
            {
                return _Identify.Enable;
            }
            set
            {
                // Valid values are 0 to 2, with no clamping, so 3 and above are ignored. Values 0
                // and 1 are stored as given, while 2 flips the stored state: 0 becomes 1 and 1
                // becomes 0. Because this setter never stores 2 itself, the stored value stays 0
                // or 1. PropertyChanged is raised for every accepted value, even when it matches
                // the current state.
                if (IsValidEnable(value))
                {
                    if (value == 2)
                    {
                        if (_Identify.Enable == 0)
                        {
                            _Identify.Enable++;
                        }
                        else
                        {
                            _Identify.Enable--;
                        }
                    }
                    else
                    {
                        _Identify.Enable = value;
                    }
                    OnPropertyChanged("Enable");
                }
            }
		}

        public string DeviceName
        {
            get
            {
                return _Identify.DeviceName;
            }
            set
            {
                string tmp = value;
                if (IsValidDeviceName(tmp))
                {
                    _Identify.DeviceName = tmp;
                    OnPropertyChanged("DeviceName");
                }
            }
        }

        /// <summary>
        /// Assigned as given, without validation or PropertyChanged, so the caller and the command
        /// share the instance.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }


        #endregion
        #region Private Data
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SIdentify
        {
            public bool SuccessStatus;

            public uint ID;

            public string Message;

            public byte Enable;

            public string DeviceName;
        }
        private SIdentify _Identify;

        private CLocationID _LocationID = new CLocationID();
		#endregion
		#region Constructors
        /// <summary>
        /// Gives both string fields an empty value directly before SetDefaultValues assigns the
        /// defaults through the setters.
        /// </summary>
        public CIdentify()
        {
            _Identify.Message = string.Empty;
            _Identify.DeviceName = string.Empty;
            SetDefaultValues();
        }
        public CIdentify(CIdentify identify) : this()
        {
            SetValues(identify);
        }
		#endregion
		#region Destructors
        ~CIdentify()
        {
        }
        #endregion
        #region Methods
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";
            Enable = 0;
            DeviceName = "";
            LocationID.SetDefaultValues();
        }
        /// <summary>
        /// Enable is copied through its setter. Since a stored value is 0 or 1, it is taken as is
        /// rather than toggled. The location path becomes a new instance built from the source's.
        /// </summary>
        public void SetValues(CIdentify identify)
        {
            SuccessStatus = identify.SuccessStatus;
            ID = identify.ID;
            Message = identify.Message;
            Enable = identify.Enable;
            DeviceName = identify.DeviceName;
            LocationID = new CLocationID(identify.LocationID);
        }
        /// <summary>
        /// Compares every struct field plus the location path via CLocationID.Equals. GetHashCode
        /// uses only ID, which equal objects share.
        /// </summary>
        public override bool Equals(Object other)
        {
            return
                other is CIdentify &&
                _Identify.SuccessStatus == ((CIdentify)other)._Identify.SuccessStatus &&
                _Identify.ID == ((CIdentify)other)._Identify.ID &&
                _Identify.Message == ((CIdentify)other)._Identify.Message &&
                _Identify.Enable == ((CIdentify)other)._Identify.Enable &&
                _Identify.DeviceName == ((CIdentify)other)._Identify.DeviceName &&
                _LocationID.Equals(((CIdentify)other)._LocationID);
        }
        public override int GetHashCode()
        {
            return _Identify.ID.GetHashCode();
        }
        #endregion
        #region IRCommand methods
        public virtual bool IsValid()
        {
            return
                IsValidSuccessStatus(_Identify.SuccessStatus) &&
                IsValidID(_Identify.ID) &&
                IsValidMessage(_Identify.Message) &&
                IsValidEnable(_Identify.Enable) &&
                IsValidDeviceName(_Identify.DeviceName);
        }

        /// <summary>
        /// SuccessStatus sits at byte 0 and the ID at bytes 1 to 4. Then come the message payload,
        /// one raw Enable byte, the device-name payload and the location payload. The Enable offset
        /// therefore moves with the message: if the message payload is L bytes long, Enable sits at
        /// 5 + L.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 37, 5);
 			C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_Identify.Message, 0);
 			C1Packet.SPayload devicenamepayload = C1Packet.CreateStringPayload(_Identify.DeviceName, 0);
 			C1Packet.SPayload locationpayload;
            _LocationID.GetPayloadData(out locationpayload);
 			uint index = 0;
            // The 6 fixed bytes are the five before the message plus the Enable byte.
            uint packetsize = 5 + messagepayload.Header.PayloadLength + 1 + devicenamepayload.Header.PayloadLength + locationpayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetsize];
            BitConverter.GetBytes(_Identify.SuccessStatus).CopyTo(packet.Payload.Payload, index); 
            	index += 1;
            BitConverter.GetBytes(_Identify.ID).CopyTo(packet.Payload.Payload, index); 
            	index += 4;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, index); 
            	index += messagepayload.Header.PayloadLength;
            packet.Payload.Payload[index++] = _Identify.Enable;
            C1Packet.PayloadToByteArray(devicenamepayload).CopyTo(packet.Payload.Payload, index); 
            	index += devicenamepayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(locationpayload).CopyTo(packet.Payload.Payload, index); 
            	index += locationpayload.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Returns false for a type other than 37, or when reading throws; fields assigned before
        /// the failure stay updated. An Enable byte of 2 in the packet toggles the local state
        /// instead of being stored.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool rtn = true;
            if (packet.Payload.Header.PayloadType == 37)
            {
            	try
            	{
                	uint index = 0;
                	SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index); 
                		index += 1;
                	ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index); 
                		index += 4;
                	C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	Message = Encoding.UTF8.GetString(messagepayload.Payload);
                	// Read only after the message payload, because its position depends on that
                	// payload's length as advanced through index.
                	Enable = packet.Payload.Payload[index++];
                	C1Packet.SPayload devicenamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	DeviceName = Encoding.UTF8.GetString(devicenamepayload.Payload);
                	C1Packet.SPayload locationpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	LocationID.SetPayloadData(locationpayload, false, true);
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
        protected bool IsValidEnable(byte enable)
        {
			bool rtn = true;
            if (enable < 0 || enable > 2)
            {
                rtn = false;
            }
            else if (enable % 1 != 0 && enable != 2)
            {
                rtn = false;
            }
            return rtn;
        }
        /// <summary>
        /// Same rule as the message: non-null and no longer than 256 characters, with empty
        /// allowed.
        /// </summary>
        protected bool IsValidDeviceName(string devicename)
        {
			bool rtn = true;
            if (devicename == null || devicename.Length < 0 || devicename.Length > 256)
            {
                rtn = false;
            }
            return rtn;
        }
        #endregion
        #region Public methods
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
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
