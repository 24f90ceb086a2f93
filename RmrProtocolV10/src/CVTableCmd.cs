using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public class CVTableCmd : IRCommand, INotifyPropertyChanged
    {
        #region Top Level Property Min Max Defaults


        #endregion Top Level Property Min Max Defaults

        #region Child Object Min Max Defaults

        #endregion Child Object Min Max Defaults

        #region Structures

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVTableCmd
        {
            public bool SuccessStatus;
            public String Message;
        };
        #endregion Structures

        #region Variables Definitions

        private SVTableCmd _VTableCmd = new SVTableCmd();
        private CVTable _VTable = new CVTable();
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion Variables Definitions

        #region Constructors Destructors

        public CVTableCmd()
        {
            _VTableCmd.Message = String.Empty;
            SetDefaultValues();
        }

        public CVTableCmd(CVTableCmd vtablecmd)
            : this()
        {
            SetValues(vtablecmd);
        }
        public CVTableCmd(C1Packet.SPacket packet)
            : this()
        {
            SetPacketData(packet);
        }

        public CVTableCmd(byte[] data)
            : this()
        {
            UInt32 offset = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref offset);
            SetPacketData(packet);
        }

        ~CVTableCmd()
        {
        }

        #endregion Constructors Destructors

        #region Properties

        /// <summary>
        /// When true, this means the command completed successfully.  When false, this means the command failed.
        /// </summary>
        public bool SuccessStatus
        {
            set
            {
                bool tempSuccessStatus = value;

                if (IsValidSuccessStatus(tempSuccessStatus))
                {
                    _VTableCmd.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
            get { return _VTableCmd.SuccessStatus; }
        }

        public String Message
        {
            set
            {
                String tempMessage = value;

                if (IsValidMessage(tempMessage))
                {
                    _VTableCmd.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
            get { return _VTableCmd.Message; }
        }

        /// <summary>
        /// Structure containing flat list of VTable information.
        /// </summary>
        public CVTable VTable
        {
            set { _VTable = value; }
            get { return _VTable; }
        }

        #endregion Properties

        #region Methods

        #region Default

        public virtual void SetDefaultValues()
        {
            this.SuccessStatus = false;
            this.Message = "";
            this.VTable.SetDefaultValues();
        }

        #endregion Default

        #region SetValues

        public void SetValues(CVTableCmd vtablecmd)
        {
            this.SuccessStatus = vtablecmd.SuccessStatus;
            this.Message = vtablecmd.Message;
            this.VTable = new CVTable(vtablecmd.VTable);
        }

        #endregion SetValues

        #region Overrides


        public override bool Equals(object other)
        {
            return other is CVTableCmd &&
                    this._VTableCmd.SuccessStatus == ((CVTableCmd)other)._VTableCmd.SuccessStatus &&
                    this._VTableCmd.Message == ((CVTableCmd)other)._VTableCmd.Message &&
                    this._VTable.Equals(((CVTableCmd)other)._VTable) &&
                    true;
        }

        public override int GetHashCode()
        {
            return this._VTableCmd.SuccessStatus.GetHashCode();
        }

        #endregion Overrides

        #region Payload

        /// <summary>
        /// Checks validity for all internal values to VTableCmd.
        /// </summary>
        /// <returns>True, if ok</returns>
        public virtual bool IsValid()
        {
            //Return true only if all properties match the right values.
            
            return (IsValidSuccessStatus(_VTableCmd.SuccessStatus) && IsValidMessage(_VTableCmd.Message));
        }

        public Constants.EPayloadType PayloadType { get { return Constants.EPayloadType.VTable; } }

        /// <summary>
        /// Grabs the packet from the internal variable for this class for network transmissions.
        /// </summary>
        /// <returns>packet</returns>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (UInt16)(Constants.EPayloadType.VTableCmd), (byte)9);
            C1Packet.SPayload PayloadMessage = C1Packet.CreateStringPayload(_VTableCmd.Message);
            C1Packet.SPayload PayloadVTable;
            _VTable.GetPayloadData(out PayloadVTable);

            UInt32 count = 0;
            UInt32 payloadLength = 1 + PayloadMessage.Header.PayloadLength + PayloadVTable.Header.PayloadLength;
            packet.Payload.Payload = new Byte[payloadLength];
            BitConverter.GetBytes(_VTableCmd.SuccessStatus).CopyTo(packet.Payload.Payload, count); count += 1;
            C1Packet.PayloadToByteArray(PayloadMessage).CopyTo(packet.Payload.Payload, count);
            count += PayloadMessage.Header.PayloadLength;
            C1Packet.PayloadToByteArray(PayloadVTable).CopyTo(packet.Payload.Payload, count);
            count += PayloadVTable.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }


        /// <summary>
        /// Sets up the class based on the internal variables within this class.  Typically used for decoding network communications.
        /// </summary>
        /// <param name="packet">packet</param>
        /// <returns>true, if was setup properly, false if it failed.</returns>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool retVal = true;
            if (packet.Payload.Header.PayloadType == (UInt16)(Constants.EPayloadType.VTableCmd))
            {
                try
                {
                    UInt32 offset = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)offset); offset += 1;
                    C1Packet.SPayload tempPayloadMessage = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    this.Message = System.Text.Encoding.UTF8.GetString(tempPayloadMessage.Payload);
                    C1Packet.SPayload tempPayloadVTable = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    this.VTable.SetPayloadData(tempPayloadVTable);
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        #endregion Payload

        #region Xml

        /// <summary>
        /// This method converts the object into an XML document representation of itself.
        /// </summary>
        /// <param name="rootNode"> is the document to add data to. This is passed by reference because it is an object</param>
        /// <param name="name"> is an optional naming convention to distinguish it from other objects in the XML doc that may be the same type.
        /// If not used, if you call it again it will be overwritten.
        /// If it is used, the XML node name of this object/structure will become [OPTIONAL name_structname]</param>
        /// <param name="index"> is the array index value for arrays.</param>
        /// <returns> true, if successful</returns>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool retVal = true;
            try
            {
                XElement VTableCmd_Node = new System.Xml.Linq.XElement((name == "" ? "VTableCmd" : name + "_VTableCmd"));
                VTableCmd_Node.SetAttributeValue("XmlArrayIndex", index);
                VTableCmd_Node.SetAttributeValue("SuccessStatus", _VTableCmd.SuccessStatus);
                VTableCmd_Node.SetAttributeValue("Message", _VTableCmd.Message);
                foreach (XAttribute a in _UnknownAttributes)
                {
                    VTableCmd_Node.SetAttributeValue(a.Name, a.Value);
                }
                retVal = this.VTable.ToXml(ref VTableCmd_Node, "VTable", 0);
                if (retVal == false) return retVal;
                foreach (XElement node in _UnknownNodes)
                {
                    VTableCmd_Node.Add(node);
                }
                rootNode.Add(VTableCmd_Node);
            }
            catch //Since we are accessing data and parsing, we want to catch all errors to return them.
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// This method constructs the object based on the XML node passed to it.
        /// </summary>
        /// <param name="rootNode"> is the xml node to create this object from.</param>
        /// <param name="name"> is an optional naming convention, you shouldn't have to use this since the XML node you are passing it
        /// should already account for it.</param>
        /// <returns>true, if successful</returns>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (sendNotifications == false)
            {
                _SendNotification = false;
            }
            try
            {
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                switch (attribute.Name.LocalName)
                {
                    case "SuccessStatus":
                        this.SuccessStatus = Convert.ToBoolean(attribute.Value);
                        break;
                    case "Message":
                        this.Message = Convert.ToString(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        uint idx = Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }
            foreach (XElement element in rootNode.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "VTable":
                    case "VTable_VTable":
                        retVal = this.VTable.FromXml(element, "", false, true);
                        if (retVal == false)
                        {
                            if (sendNotifications == false) _SendNotification = true;
                            return retVal;
                        }
                        break;
                    default:
                        _UnknownNodes.Add(element);
                        break;
                }
            }
            }
            catch
            {
                if (sendNotifications == false) _SendNotification = true;
                throw;
            }
            if (sendNotifications == false)
            {
                _SendNotification = true;
                OnPropertyChanged("VTableCmd");
            }
            return retVal;
        }

        #endregion Xml

        #region Validation

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool retVal = true;
            return retVal;
        }


        protected bool IsValidMessage(String message)
        {
            bool retVal = true;

            if ((message == null) || (message.Length < 0) || (message.Length > 256))
                retVal = false;

            return retVal;
        }


        public bool VTableEquals(CVTable other)
        {
            return _VTable.Equals(other);
        }
        #endregion Validation

        #region Event Definitions

        bool _SendNotification = true;
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && (_SendNotification))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Event Definitions

        #endregion Methods
    }
}
