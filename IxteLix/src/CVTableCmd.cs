/*
 * Wraps a CVTable in a command with a success flag and a text message, and converts the command to
 * and from a C1Packet packet. GetPacketData writes the flag byte, then the message as a nested
 * string payload, then the table's own payload. SetPacketData checks for packet type 12 and reads
 * the fields back in that order. The flag and message setters validate before storing and raise
 * PropertyChanged through OnPropertyChanged.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{
    public class CVTableCmd : IVTableCmd, INotifyPropertyChanged
    {
        #region STRUCTURES

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVTableCmd
        {
            public bool SuccessStatus;
            public string Message;
        }

        #endregion STRUCTURES

        #region PRIVATE MEMBERS
        private SVTableCmd _VTableCmd;
        /// <summary>
        /// Created at declaration so that SetDefaultValues in the constructor can reset it; the
        /// VTable setter swaps in another instance by reference.
        /// </summary>
        private CVTable _VTable = new CVTable();
        private bool _SendNotification = true;
        #endregion PRIVATE MEMBERS


        #region CONSTRUCTORS
        /// <summary>
        /// Empties the message, then calls SetDefaultValues, which resets the flag, the message and
        /// the embedded table through their setters.
        /// </summary>
        public CVTableCmd()
        {
            _VTableCmd.Message = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Deep copy: SetValues rebuilds the embedded table with CVTable's copy constructor instead
        /// of sharing it.
        /// </summary>
        public CVTableCmd(CVTableCmd vtablecmd)
            : this()
        {
            SetValues(vtablecmd);
        }
        #endregion CONSTRUCTORS

        #region DESTRUCTOR
        ~CVTableCmd()
        {
        }
        #endregion DESTRUCTOR

        #region PUBLIC PROPERTIES
        public bool SuccessStatus
        {
            get
            {
                return _VTableCmd.SuccessStatus;
            }
            set
            {
                var tempSuccessStatus = value;
                // IsValidSuccessStatus accepts both values, so every assignment is stored and
                // raises an event.
                if (IsValidSuccessStatus(tempSuccessStatus))
                {
                    _VTableCmd.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public string Message
        {
            get
            {
                return _VTableCmd.Message;
            }
            set
            {
                var tempMessage = value;
                // A null message, or one longer than 256 characters, is ignored without an
                // exception.
                if (IsValidMessage(tempMessage))
                {
                    _VTableCmd.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
        }
        /// <summary>
        /// Assigns by reference and raises no PropertyChanged event.
        /// </summary>
        public CVTable VTable { get { return _VTable; } set { _VTable = value; } }

        #endregion PUBLIC PROPERTIES

        #region PUBLIC METHODS
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            Message = "";
            VTable.SetDefaultValues();
        }

        public void SetValues(CVTableCmd vtablecmd)
        {
            SuccessStatus = vtablecmd.SuccessStatus;
            Message = vtablecmd.Message;
            VTable = new CVTable(vtablecmd.VTable);
        }

        /// <summary>
        /// Compares the flag, the message and the embedded table via CVTable.Equals; null or
        /// another type gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CVTableCmd))
                return false;

            if (_VTableCmd.SuccessStatus != ((CVTableCmd)other)._VTableCmd.SuccessStatus)
                return false;

            if (_VTableCmd.Message != ((CVTableCmd)other)._VTableCmd.Message)
                return false;

            if (!_VTable.Equals(((CVTableCmd)other)._VTable))
                return false;

            return true;
        }
        /// <summary>
        /// Hashes only SuccessStatus, which Equals also compares, so equal commands share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return _VTableCmd.SuccessStatus.GetHashCode();
        }

        /// <summary>
        /// Checks only the flag and the message; the embedded table is not validated here.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_VTableCmd.SuccessStatus) &&
                   IsValidMessage(_VTableCmd.Message);
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 12, 3);
            var tempMessagePayload = C1Packet.CreateStringPayload(_VTableCmd.Message, 0);
            C1Packet.SPayload tempVTablePayload;
            _VTable.GetPayloadData(out tempVTablePayload);
            uint payloadIndex = 0;

            // One byte for the flag plus the two nested payload lengths. Example: 1 + 10 + 63 = 74
            // bytes.
            var payloadSize = 1 +
                             tempMessagePayload.Header.PayloadLength +
                             tempVTablePayload.Header.PayloadLength;

            packet.Payload.Payload = new byte[payloadSize];

            //SuccessStatus
            BitConverter.GetBytes(_VTableCmd.SuccessStatus).CopyTo(packet.Payload.Payload, payloadIndex); payloadIndex += (uint)1;

            //Message
            C1Packet.PayloadToByteArray(tempMessagePayload).CopyTo(packet.Payload.Payload, payloadIndex); payloadIndex += tempMessagePayload.Header.PayloadLength;

            //VTable
            C1Packet.PayloadToByteArray(tempVTablePayload).CopyTo(packet.Payload.Payload, payloadIndex); payloadIndex += tempVTablePayload.Header.PayloadLength;

            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }
        /// <summary>
        /// Reads each field at the offset it was written to, and ByteArrayToPayload advances
        /// payloadIndex past each nested payload. Any exception, such as a read past the buffer,
        /// makes the method return false. Fields set before the exception keep their new values.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            var status = true;
            if (packet.Payload.Header.PayloadType == 12)
            {
                try
                {
                    uint payloadIndex = 0;

                    //SuccessStatus
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)payloadIndex); payloadIndex++;

                    //Message
                    var tempMessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadIndex);
                    Message = System.Text.Encoding.UTF8.GetString(tempMessagePayload.Payload);

                    //VTable
                    var tempVTablePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadIndex);
                    // With the default arguments, the table's name is overwritten and its events
                    // are raised.
                    VTable.SetPayloadData(tempVTablePayload);


                }
                catch
                {
                    status = false;
                }
            }
            else
                status = false;
            return status;
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            var status = true;

            return status;
        }
        protected bool IsValidMessage(string message)
        {
            var status = true;
            if ((message == null) || (message.Length < 0) || (message.Length > 256))
                status = false;
            return status;
        }

        /// <summary>
        /// Delegates to CVTable.Equals, so a null argument gives false.
        /// </summary>
        public bool VTableEquals(CVTable other)
        {
            return _VTable.Equals(other);
        }
        #endregion PRIVATE METHODS

        #region INotifyPropertyChanged IMPLEMENTATION
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion INotifyPropertyChanged IMPLEMENTATION
    }
}
