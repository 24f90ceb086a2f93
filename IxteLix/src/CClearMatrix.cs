/*
 * Holds a success flag, a numeric ID, a message and a nested CLocationID, and converts them to and
 * from a C1Packet of payload type 23. Setters clamp or validate each value and raise
 * PropertyChanged only when they store it. Defaults, copies and packet decoding all go through
 * those setters. GetPacketData and SetPacketData share one field order and must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;

namespace IxteLix
{
    public class CClearMatrix : IClearMatrix, INotifyPropertyChanged
    {
        #region Protected Var

        /// <summary>
        /// Backing storage for every property except LocationID; the packet methods serialize its
        /// fields one by one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SClearMatrix
        {
            public bool SuccessStatus;
            public uint ID;
            public string Message;
        }
        private SClearMatrix _ClearMatrix;
        /// <summary>
        /// Created here so SetDefaultValues can reset it in place; SetValues and the LocationID
        /// setter replace it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        #endregion Protected Var

        #region Public Var

        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion Public Var

        #region Protected Var

        private bool _SendNotification = true;

        #endregion Protected Var

        /// <summary>
        /// Message is set to empty directly before the virtual SetDefaultValues runs, so a derived
        /// override executes here before the derived constructor body.
        /// </summary>
        public CClearMatrix()
        {
            _ClearMatrix.Message = string.Empty;
            SetDefaultValues();
            return;
        }

        /// <summary>
        /// Applies the defaults first, then copies each field from clearmatrix.
        /// </summary>
        public CClearMatrix(CClearMatrix clearmatrix)
            : this()
        {
            SetValues(clearmatrix);
            return;
        }

        ~CClearMatrix()
        {
            return;
        }


        #region Property Accessors

        public bool SuccessStatus
        {
            get
            {
                return _ClearMatrix.SuccessStatus;
            }
            set
            {
                if (IsValidSuccessStatus(value))
                {
                    _ClearMatrix.SuccessStatus = value;
                    OnPropertyChanged("SuccessStatus");
                }

                return;
            }
        }

        public UInt32 ID
        {
            get
            {
                return _ClearMatrix.ID;
            }
            set
            {
                // Values above 4294967000 are clamped before validation, so 4294967295 is stored
                // as 4294967000.
                if (value > 4294967000)
                {
                    value = 4294967000;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                if (IsValidID(value))
                {
                    _ClearMatrix.ID = value;
                    OnPropertyChanged("ID");
                }

                return;
            }
        }

        public string Message
        {
            get
            {
                return _ClearMatrix.Message;
            }
            set
            {
                // A null message or one over 256 characters is ignored with no error and no event;
                // the previous text stays.
                if (IsValidMessage(value))
                {
                    _ClearMatrix.Message = value;
                    OnPropertyChanged("Message");
                }

                return;
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Swaps the reference without validation or a PropertyChanged event, leaving caller
            // and object sharing one CLocationID.
            set
            {
                _LocationID = value;
            }
        }

        #endregion Property Accessors

        #region Public Methods

        /// <summary>
        /// Each setter raises PropertyChanged for a subscriber; the existing location is reset in
        /// place.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";
            LocationID.SetDefaultValues();
            return;
        }

        /// <summary>
        /// Copies through the setters, so clamping and length checks apply; the location goes into
        /// a new CLocationID instead of being shared.
        /// </summary>
        public void SetValues(CClearMatrix clearmatrix)
        {
            SuccessStatus = clearmatrix.SuccessStatus;
            ID = clearmatrix.ID;
            Message = clearmatrix.Message;
            LocationID = new CLocationID(clearmatrix.LocationID);
            return;
        }

        /// <summary>
        /// True only for a CClearMatrix whose flag, ID, message and location all match.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (other is CClearMatrix)
            {
                if (this._ClearMatrix.SuccessStatus == ((CClearMatrix)other)._ClearMatrix.SuccessStatus &&
                    this._ClearMatrix.ID == ((CClearMatrix)other)._ClearMatrix.ID &&
                    this._ClearMatrix.Message == ((CClearMatrix)other)._ClearMatrix.Message &&
                    this._LocationID.Equals((object)((CClearMatrix)other)._LocationID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hashes ID alone, which Equals also compares, so equal objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this._ClearMatrix.ID.GetHashCode();
        }

        /// <summary>
        /// The location takes no part in this result.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_ClearMatrix.SuccessStatus) &&
                IsValidID(_ClearMatrix.ID) &&
                IsValidMessage(_ClearMatrix.Message));
        }

        /// <summary>
        /// Payload type 23 here matches the only type SetPacketData accepts.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket Packet = new C1Packet.SPacket();
            C1Packet.SPayload MessagePayload;
            C1Packet.SPayload LocationIDPayload;

            UInt32 Index = 0;

            C1Packet.InitPacket(out Packet, 23, 3);

            MessagePayload = C1Packet.CreateStringPayload(_ClearMatrix.Message, 0);

            _LocationID.GetPayloadData(out LocationIDPayload);

            // 5 bytes for the flag and ID plus the message and location payload lengths; lengths
            // of 12 and 6 give a 23-byte buffer.
            Packet.Payload.Payload = new byte[5 +
                MessagePayload.Header.PayloadLength +
                LocationIDPayload.Header.PayloadLength];

            // Index steps by 1 for the bool and 4 for the UInt32, then by each nested header's
            // PayloadLength, in the platform byte order of BitConverter.
            BitConverter.GetBytes(_ClearMatrix.SuccessStatus).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + 1;
            BitConverter.GetBytes(_ClearMatrix.ID).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + 4;
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + MessagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + LocationIDPayload.Header.PayloadLength;

            C1Packet.CalculatePacketLength(ref Packet);

            return Packet;
        }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool IsSetPacket = true;

            // Any other payload type returns false and leaves the object unchanged.
            if (packet.Payload.Header.PayloadType == 23)
            {
                try
                {
                    UInt32 Index = 0;
                    C1Packet.SPayload MessagePayload;
                    C1Packet.SPayload LocationIDPayload;

                    // Reads in the order GetPacketData writes: flag, ID, message, location; values
                    // pass through the setters.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)Index);
                    Index = Index + 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
                    Index = Index + 4;
                    // ByteArrayToPayload moves Index past each nested payload through ref.
                    MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    Message = System.Text.Encoding.UTF8.GetString(MessagePayload.Payload);
                    LocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    LocationID.SetPayloadData(LocationIDPayload, false, true);
                }
                catch
                {
                    // Fields assigned before the exception keep their new values.
                    IsSetPacket = false;
                }
            }
            else
            {
                IsSetPacket = false;
            }

            return IsSetPacket;
        }

        #endregion Public Methods

        #region Protected Methods

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }

        /// <summary>
        /// Accepts 0 through 4294967000 inclusive; 4294967001 returns false.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool IsValidID = true;

            if ((id < 0) || (id > 4294967000))
            {
                IsValidID = false;
            }
            else if (((id % 1) != 0) && (id != 4294967000))
            {
                IsValidID = false;
            }

            return IsValidID;
        }

        /// <summary>
        /// Allows 0 to 256 UTF-16 code units and rejects null.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool IsValidMessage = true;

            if ((message == null) || ((message.Length < 0) || (message.Length > 256)))
            {
                IsValidMessage = false;
            }

            return IsValidMessage;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals((object)other);
        }

        /// <summary>
        /// Raises only with a subscriber and while _SendNotification is set; handlers run
        /// synchronously.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            return;
        }

        #endregion Protected Methods
    }
}
