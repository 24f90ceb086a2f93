using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CFVLock : IRRoomRObj, INotifyPropertyChanged
    {
        #region Constructors

        //Contructor
        public CFVLock()
        {
            //Initialize the object with default values
            SetDefaultValues();
        }
        //Copy Constructor
        public CFVLock (CFVLock fvlock)
            :this()
        {
            SetValues(fvlock);
        }
        //Payload Constructor
        public CFVLock (C1Packet.SPayload payload)
            : this()
        {
            //call our manual copy function that sends notifications
            SetPayloadData(payload);
        }
        //Buffer Constructor
        public CFVLock (byte[] data)
            : this()
        {
            //call our manual copy function that sends notifications
            UInt32 index = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload);
        }
        //Deconstructor
        ~CFVLock()
        {

        }
		#endregion	//Constructors

        //Public Members
		public UInt32 ObjectID
        {
            get
            {
                return _FVLock.ObjectID;
            }
            set
            {
                UInt32 newValue = value;
                //Make sure that the value is in range
                if (newValue > 0xFFFFFFFF)
                {
                    newValue = 0xFFFFFFFF;
                }
                if (newValue < 0x0)
                {
                    newValue = 0x0;
                }
                if(IsValidObjectID(newValue))
                {
                    _FVLock.ObjectID = newValue;
                    //Notify that we changed
                    OnPropertyChanged("ObjectID");
                }
            }
        }
		public Boolean IsLocked
        {
            get
            {
                return _FVLock.IsLocked;
            }
            set
            {
                Boolean newValue = value;
                //Make sure that the value is in range
                if(IsValidIsLocked(newValue))
                {
                    _FVLock.IsLocked = newValue;
                    //Notify that we changed
                    OnPropertyChanged("IsLocked");
                }
            }
        }
        public static UInt32 ObjectID_Max
        {
            get
            {
                return  4294967295 ;
            }
        }
        public static UInt32 ObjectID_Min
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 ObjectID_Default
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 ObjectID_Increment
        {
            get
            {
                return  1 ;
            }
        }
        public static byte ObjectID_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool ObjectID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 ObjectID_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String ObjectID_Description
        {
            get
            {
                return "ID of object this flow view lock is tied to";
            }
        }
        public static UInt32 ObjectID_PropertyID
        {
            get
            {
                return  66067 ;
            }
        }
        public static Boolean IsLocked_Max
        {
            get
            {
                return  true ;
            }
        }
        public static Boolean IsLocked_Min
        {
            get
            {
                return  false ;
            }
        }
        public static Boolean IsLocked_Default
        {
            get
            {
                return  false ;
            }
        }
        public static Boolean IsLocked_Increment
        {
            get
            {
                return  true ;
            }
        }
        public static byte IsLocked_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool IsLocked_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 IsLocked_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String IsLocked_Description
        {
            get
            {
                return "Is this item locked";
            }
        }
        public static UInt32 IsLocked_PropertyID
        {
            get
            {
                return  66068 ;
            }
        }

		//IRRoomRObj Functions
        //Override this function to set default values
        public virtual void SetDefaultValues()
        {
        	this.ObjectID = 0;
        	this.IsLocked = false;
		}
		//Override this copy function to duplicate your own type.
        public void SetValues(CFVLock fvlock)
        {
            this.ObjectID = fvlock.ObjectID;
            this.IsLocked = fvlock.IsLocked;
        }

		//Override this equals function to replace .net version
        public override bool Equals (object other)
        {
            bool result = false;
            if(other is CFVLock &&
            this._FVLock.ObjectID == ((CFVLock)other)._FVLock.ObjectID &&
            this._FVLock.IsLocked == ((CFVLock)other)._FVLock.IsLocked 
            )
            {
                result =  true;
            }
            return result;
        }

        public override int GetHashCode()
        {
            return this._FVLock.ObjectID.GetHashCode();
        }

		//Check to make sure all values are valid.
        public virtual bool IsValid()
        {
            bool result = false;   
            if (IsValidObjectID(_FVLock.ObjectID) &&
            IsValidIsLocked(_FVLock.IsLocked))
            {
                result = true; 
            }
            return result;
        }
		//Override this function to create custom payload structures if you do not want the one created by the XML file.
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {            
            bool result = true;
            //Init new payload.
            C1Packet.InitPayload (out payload, 1122, 9);
            try
            {
            UInt32 index = 0;
            UInt32 payloadLength = sizeof(UInt32) + sizeof(Boolean);
            payload.Payload = new byte[payloadLength];

            //Copy  ObjectID
			BitConverter.GetBytes(this._FVLock.ObjectID).CopyTo(payload.Payload, index);
            index += sizeof(UInt32);
            	//Copy  IsLocked
			BitConverter.GetBytes(this._FVLock.IsLocked).CopyTo(payload.Payload, index);
			index += sizeof(Boolean);
                //Set Payload Length
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                result = false;
            }
        
    		return result;
    	}
		
		//Override this function to set data into your own type structure
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;
            //Verify that we are copying the right payload type
            if(payload.Header.PayloadType == 1122)
            {
                try
                {
                    if(sendNotifications == false)
                    {
                        _SendNotification = false;
                    }         
                    UInt32 index = 0;
                    this.ObjectID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    this.IsLocked = BitConverter.ToBoolean(payload.Payload, (int)index);
                    index += sizeof(Boolean);
                    if(sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("FVLock");
                    }
                }
                catch
                {
                    result = false;
                    if(sendNotifications == false)
                    {
                        _SendNotification = true;
                    }
                }
            }
            else
            {
                result = false;
            }
        
		    return result;
		}

        //Override this function to set data opposite of FromXml that is sent to external devices.
        public virtual bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            bool result = true;
            try
            {
                XElement xmlNode = new XElement(name == ""? "FVLock" : name + "_FVLock");
                xmlNode.SetAttributeValue("XmlArrayIndex", index);
                xmlNode.SetAttributeValue("ObjectID", this._FVLock.ObjectID);
                xmlNode.SetAttributeValue("IsLocked", this._FVLock.IsLocked);
                //Add all custom attributes last
                foreach(XAttribute node in this._UnknownAttributes)
                {
                    xmlNode.SetAttributeValue(node.Name, node.Value);
                }
                 //Add all custom nodes last
                foreach(XElement node in this._UnknownNodes)
                {
                    xmlNode.Add(node);
                }
                rootNode.Add(xmlNode);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        //Override this function to get unknown attributes and nodes from external devices.
        public virtual bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;
            this._UnknownAttributes.Clear();
            this._UnknownNodes.Clear();
            
            if(sendNotifications == false)
            {
                _SendNotification = false;
            }
            
            try
            {
            foreach (XAttribute node in rootNode.Attributes())
            {
                switch(node.Name.LocalName)
                {
                    case "ObjectID":
                        this.ObjectID = Convert.ToUInt32(node.Value);
                        break;
                    case "IsLocked":
                        this.IsLocked = Convert.ToBoolean(node.Value);
                        break;
                    case "XmlArrayIndex":
                        Convert.ToUInt32(node.Value);
                        break; 
                    default:
                    {
                        this._UnknownAttributes.Add(node);
                        break;
                    }
                }
            }

            foreach (XElement node in rootNode.Elements())
            {
                switch(node.Name.LocalName)
                {
                    default:
                    {
                        this._UnknownNodes.Add(node);
                        break;
                    }
                }
            }
            }
            catch
            {
                if(sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if(sendNotifications == false)
            {
                _SendNotification = true;
                OnPropertyChanged("FVLock");
            }
        
            return result;
        }
		//Valid Functions	
		//Localized value funcions
        protected bool IsValidObjectID(UInt32 objectid)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            //check to see if objectid is within range
            if ((objectid < 0) ||
                (objectid > 0xFFFFFFFF))
            {
                result = false;
            }
            //check to see if objectid is a increment of 1
            //and not disabled
            else if ((objectid % 1 != 0) && 
                     (objectid != 0xFFFFFFFF))
            {
                result = false;
            }
            return result;
        }
        protected bool IsValidIsLocked(Boolean islocked)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            return result;
        }


        //Protected Members
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //Private Members
		private SFVLock _FVLock;
        //Private send notification flag
        private bool _SendNotification = true;

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFVLock
        {
            public UInt32 ObjectID;
            public Boolean IsLocked;

        }

        //!Event handler for when some of our properties change
        public virtual event PropertyChangedEventHandler PropertyChanged;

        //!Function to call our event handler when we need to change the property
        protected virtual void OnPropertyChanged(String name)
        {
            //quickly verify that we aren't sending notifications
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));   
        }
    }
}
