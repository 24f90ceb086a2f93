/*
 * Holds the eight values of one PLink table entry (name, serial number, type, ID, version, family
 * ID and two link-order bytes) in a private struct, and exposes them through properties that clamp
 * numbers, check string lengths and raise PropertyChanged. Values move in and out in two forms: a
 * binary payload of type 1130, built by GetPayloadData and read back by SetPayloadData in the same
 * field order, and the attributes of one XML element, written by ToXml and read by FromXml. XML
 * attributes and child elements the class does not recognise are kept on load and written back on
 * save. Both loaders can turn off per-property events through a shared flag and send a single
 * "VTablePlink" event when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using System.Xml;


namespace RmrProtocol_V10
{

    public partial class CVTablePlink : IRRoomRObj, INotifyPropertyChanged
    {
        #region Structs

        /// <summary>
        /// Backing store for every property; the setters write these fields only after validation,
        /// and Equals, IsValid, the payload writer and ToXml read them directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVTablePlink
        {
            public string Name;     
            public string SerialNumber;     
            public uint Type;   
            public uint ID;     
            public string Version;      
            public string FamilyID;
            public byte PLinkOrder;
            public byte FWPLinkOrder;
        }
        
        // Data members
        //
        private SVTablePlink _VTablePlink;

        #endregion

        #region Unknown Nodes, Attributes during the Xml/File Loads


        /// <summary>
        /// Filled by FromXml with whatever it does not recognise and replayed by ToXml, so a load
        /// followed by a save keeps that content. FromXml clears both lists first, so they only
        /// ever reflect the most recent load.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #region Notification Suppression Support

        /// <summary>
        /// Shared by SetPayloadData and FromXml, which clear it to silence per-property events
        /// during a bulk load and set it again when they finish or fail.
        /// </summary>
        private Boolean _SendNotification = true;

        #endregion

        #region Constructors
        
        /// <summary>
        /// The string fields are set to empty first because SetDefaultValues is virtual and an
        /// override may not assign them. This keeps Name, SerialNumber, Version and FamilyID
        /// non-null whatever the override does.
        /// </summary>
        public CVTablePlink()
        {
            // init strings
            //
            _VTablePlink.Name = String.Empty;
            _VTablePlink.SerialNumber = String.Empty;
            _VTablePlink.Version = String.Empty;
            _VTablePlink.FamilyID = String.Empty;
            // Because SetDefaultValues is virtual, a derived override runs here, before the
            // derived constructor's own body.
            SetDefaultValues();
        }
        
        /// <summary>
        /// Copy constructor; fields are copied through the public setters, so each value is
        /// validated again.
        /// </summary>
        public CVTablePlink(
            CVTablePlink vtableplink)
         : this()
        {
            // No handler can be attached yet, so the PropertyChanged events raised by these
            // setters reach no one.
            SetValues(vtableplink);
        }
        
        /// <summary>
        /// The payload must be of type 1130 or SetPayloadData leaves the object at its defaults.
        /// Its false result is not checked here.
        /// </summary>
        public CVTablePlink(
            C1Packet.SPayload payload)
         : this()
        {
            SetPayloadData(payload, false);  
        }
 

        /// <summary>
        /// Parses a complete payload, header included, from the start of the array and then loads
        /// it the same way the payload constructor does.
        /// </summary>
        public CVTablePlink(
            byte[] data)
         : this()
        {
            UInt32 offset = 0;  // return offset returned populate the local payload structure
            // The offset moves past the parsed payload but is not used afterwards, so any bytes
            // after the first payload are ignored.
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref offset);
            SetPayloadData(payload, false);
        }

        #endregion

        #region Destructor

        ~CVTablePlink()
        {
        }

        #endregion



        #region Properties

  
/// <summary>
/// Each string property follows the same pattern: a value that fails its length check is dropped
/// silently, the old value stays and no event is raised.
/// </summary>
public String                 Name
        {
            get 
            {
                return _VTablePlink.Name;
            }
            set 
            {                
                String newValue = value;
                // Null and names longer than 256 characters fail. For example, a 300-character
                // name leaves Name unchanged.
                if (IsValidName(newValue))
                {
                    _VTablePlink.Name = newValue;
                    OnPropertyChanged("Name");
                }
            }   
        }
/// <summary>
/// The limit is 20 characters, so a 21-character serial number is ignored.
/// </summary>
public String                 SerialNumber
        {
            get 
            {
                return _VTablePlink.SerialNumber;
            }
            set 
            {                
                String newValue = value;
                if (IsValidSerialNumber(newValue))
                {
                    _VTablePlink.SerialNumber = newValue;
                    OnPropertyChanged("SerialNumber");
                }
            }   
        }
public UInt32                 Type
        {
            get 
            {
                return _VTablePlink.Type;
            }
            set 
            {                
                UInt32 newValue = value;
                // Out-of-range values are clamped rather than rejected. Setting 700000 stores
                // 655350 and still raises "Type".
                if( newValue > 655350 )
                {
                  newValue = 655350;
                }
                if( newValue < 0 )
                {
                  newValue = 0;
                }
                if (IsValidType(newValue))
                {
                    _VTablePlink.Type = newValue;
                    OnPropertyChanged("Type");
                }
            }   
        }
public UInt32                 ID
        {
            get 
            {
                return _VTablePlink.ID;
            }
            set 
            {                
                UInt32 newValue = value;
                // Any UInt32 passes this setter, so every ID is stored.
                if( newValue > 4294967295 )
                {
                  newValue = 4294967295;
                }
                if( newValue < 0 )
                {
                  newValue = 0;
                }
                if (IsValidID(newValue))
                {
                    _VTablePlink.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }   
        }
/// <summary>
/// Limited to 20 characters by IsValidVersion; longer text is ignored.
/// </summary>
public String                 Version
        {
            get 
            {
                return _VTablePlink.Version;
            }
            set 
            {                
                String newValue = value;
                if (IsValidVersion(newValue))
                {
                    _VTablePlink.Version = newValue;
                    OnPropertyChanged("Version");
                }
            }   
        }
/// <summary>
/// Limited to 256 characters by IsValidFamilyID; longer text is ignored.
/// </summary>
public String                 FamilyID
        {
            get 
            {
                return _VTablePlink.FamilyID;
            }
            set 
            {                
                String newValue = value;
                if (IsValidFamilyID(newValue))
                {
                    _VTablePlink.FamilyID = newValue;
                    OnPropertyChanged("FamilyID");
                }
            }   
        }
public Byte                   PLinkOrder
        {
            get 
            {
                return _VTablePlink.PLinkOrder;
            }
            set 
            {                
                Byte newValue = value;
                // Clamped to the 0–32 range. Setting 40 stores 32.
                if( newValue > 32 )
                {
                  newValue = 32;
                }
                if( newValue < 0 )
                {
                  newValue = 0;
                }
                if (IsValidPLinkOrder(newValue))
                {
                    _VTablePlink.PLinkOrder = newValue;
                    OnPropertyChanged("PLinkOrder");
                }
            }   
        }
public Byte                   FWPLinkOrder
        {
            get 
            {
                return _VTablePlink.FWPLinkOrder;
            }
            set 
            {                
                Byte newValue = value;
                // Uses the same 0–32 clamp as PLinkOrder.
                if( newValue > 32 )
                {
                  newValue = 32;
                }
                if( newValue < 0 )
                {
                  newValue = 0;
                }
                if (IsValidFWPLinkOrder(newValue))
                {
                    _VTablePlink.FWPLinkOrder = newValue;
                    OnPropertyChanged("FWPLinkOrder");
                }
            }   
        }


     #endregion

    #region contractual definitions
    
      

  /// <summary>
  /// Static metadata for each property (limits, defaults, description and property ID). The setters
  /// and IsValid* checks hard-code their own limits and do not read these values, so a change here
  /// has to be repeated there.
  /// </summary>
  public static  UInt32   Name_Max{get{return  256;}}
  
  public static  UInt32   Name_Min{get{return  0;}}
  
  public static  String   Name_Default{get{return  "1";}}
  
  public static  UInt32   Name_Increment{get{return  1;}}
  
  public static  Byte     Name_Precision{get{return  1;}}
  
  public static  Boolean  Name_ReadOnly{get{return  false;}}
  
  public static  UInt32   Name_ArrayCount{get{return  0;}}
  
  public static  String   Name_Description{get{return  "Name is the user defined name that will be given to an object.";}}
  
  public static  UInt32   Name_PropertyID{get{return  0;}}
  
      

  public static  UInt32   SerialNumber_Max{get{return  20;}}
  
  public static  UInt32   SerialNumber_Min{get{return  0;}}
  
  public static  String   SerialNumber_Default{get{return  "0";}}
  
  public static  UInt32   SerialNumber_Increment{get{return  1;}}
  
  public static  Byte     SerialNumber_Precision{get{return  1;}}
  
  public static  Boolean  SerialNumber_ReadOnly{get{return  true;}}
  
  public static  UInt32   SerialNumber_ArrayCount{get{return  0;}}
  
  public static  String   SerialNumber_Description{get{return  "SerialNumber returns the serial number of the object.";}}
  
  public static  UInt32   SerialNumber_PropertyID{get{return  0x006c;}}
  
      

  public static  UInt32   Type_Max{get{return  655350;}}
  
  public static  UInt32   Type_Min{get{return  0;}}
  
  public static  UInt32   Type_Default{get{return  0;}}
  
  public static  UInt32   Type_Increment{get{return  1;}}
  
  public static  Byte     Type_Precision{get{return  1;}}
  
  public static  Boolean  Type_ReadOnly{get{return  false;}}
  
  public static  UInt32   Type_ArrayCount{get{return  0;}}
  
  public static  String   Type_Description{get{return  "Type will store the type of an object.";}}
  
  public static  UInt32   Type_PropertyID{get{return  0x0092;}}
  
      

  public static  UInt32   ID_Max{get{return  0xFFFFFFFF;}}
  
  public static  UInt32   ID_Min{get{return  0;}}
  
  public static  UInt32   ID_Default{get{return  0;}}
  
  public static  UInt32   ID_Increment{get{return  1;}}
  
  public static  Byte     ID_Precision{get{return  1;}}
  
  public static  Boolean  ID_ReadOnly{get{return  false;}}
  
  public static  UInt32   ID_ArrayCount{get{return  0;}}
  
  public static  String   ID_Description{get{return  "ID is a value that will uniquely identify an object.";}}
  
  public static  UInt32   ID_PropertyID{get{return  0x009a;}}
  
      

  public static  UInt32   Version_Max{get{return  20;}}
  
  public static  UInt32   Version_Min{get{return  0;}}
  
  public static  String   Version_Default{get{return  "0";}}
  
  public static  UInt32   Version_Increment{get{return  1;}}
  
  public static  Byte     Version_Precision{get{return  1;}}
  
  public static  Boolean  Version_ReadOnly{get{return  false;}}
  
  public static  UInt32   Version_ArrayCount{get{return  0;}}
  
  public static  String   Version_Description{get{return  "Version will hold a version number in the form of 0xAABBCCDD which will be the string version of 'AA.BB.CC.DD'";}}
  
  public static  UInt32   Version_PropertyID{get{return  0x00a6;}}
  
      

  public static  UInt32   FamilyID_Max{get{return  256;}}
  
  public static  UInt32   FamilyID_Min{get{return  0;}}
  
  public static  String   FamilyID_Default{get{return  "1";}}
  
  public static  UInt32   FamilyID_Increment{get{return  1;}}
  
  public static  Byte     FamilyID_Precision{get{return  1;}}
  
  public static  Boolean  FamilyID_ReadOnly{get{return  false;}}
  
  public static  UInt32   FamilyID_ArrayCount{get{return  0;}}
  
  public static  String   FamilyID_Description{get{return  "The familyID is used to group devices together into a physical/logical assocation.";}}
  
  public static  UInt32   FamilyID_PropertyID{get{return  0x00ca;}}
  
      

  public static  Byte     PLinkOrder_Max{get{return  32;}}
  
  public static  Byte     PLinkOrder_Min{get{return  0;}}
  
  public static  Byte     PLinkOrder_Default{get{return  0;}}
  
  public static  Byte     PLinkOrder_Increment{get{return  1;}}
  
  public static  Byte     PLinkOrder_Precision{get{return  1;}}
  
  public static  Boolean  PLinkOrder_ReadOnly{get{return  false;}}
  
  public static  UInt32   PLinkOrder_ArrayCount{get{return  0;}}
  
  public static  String   PLinkOrder_Description{get{return  "Physical index of the plink device (connection index)";}}
  
  public static  UInt32   PLinkOrder_PropertyID{get{return  0x00ee;}}
  
      

  public static  Byte     FWPLinkOrder_Max{get{return  32;}}
  
  public static  Byte     FWPLinkOrder_Min{get{return  0;}}
  
  public static  Byte     FWPLinkOrder_Default{get{return  0;}}
  
  public static  Byte     FWPLinkOrder_Increment{get{return  1;}}
  
  public static  Byte     FWPLinkOrder_Precision{get{return  1;}}
  
  public static  Boolean  FWPLinkOrder_ReadOnly{get{return  false;}}
  
  public static  UInt32   FWPLinkOrder_ArrayCount{get{return  0;}}
  
  public static  String   FWPLinkOrder_Description{get{return  "Position of the device in the PLink chain";}}
  
  public static  UInt32   FWPLinkOrder_PropertyID{get{return  0x010240;}}
  
      

        /// <summary>
        /// Assigns through the setters, so each assignment raises PropertyChanged when a handler is
        /// attached and notifications are on.
        /// </summary>
        virtual public void SetDefaultValues()
        {
    
             Name = ""; 
             SerialNumber = ""; 
             Type = 0; 
             ID = 0; 
             Version = ""; 
             FamilyID = ""; 
             PLinkOrder = 0; 
             FWPLinkOrder = 0; 
    
         } 
    

        #endregion

        #region Object Methods


        /// <summary>
        /// Copies field by field through the setters, so this object's events fire, and an incoming
        /// value that fails validation leaves the current value in place.
        /// </summary>
        public void SetValues(
            CVTablePlink vtableplink)
        {
            Name = vtableplink.Name;    
            SerialNumber = vtableplink.SerialNumber;    
            Type = vtableplink.Type;    
            ID = vtableplink.ID;    
            Version = vtableplink.Version;    
            FamilyID = vtableplink.FamilyID;    
            PLinkOrder = vtableplink.PLinkOrder;    
            FWPLinkOrder = vtableplink.FWPLinkOrder;    
        }

        #endregion

        #region System.Object Methods

        /// <summary>
        /// Two objects are equal only when all eight stored fields match; strings are compared by
        /// value and are case-sensitive.
        /// </summary>
        public override Boolean Equals(
            Object other)
        {
            return other is CVTablePlink &&

            _VTablePlink.Name == ((CVTablePlink)other)._VTablePlink.Name && 
            _VTablePlink.SerialNumber == ((CVTablePlink)other)._VTablePlink.SerialNumber && 
            _VTablePlink.Type == ((CVTablePlink)other)._VTablePlink.Type && 
            _VTablePlink.ID == ((CVTablePlink)other)._VTablePlink.ID && 
            _VTablePlink.Version == ((CVTablePlink)other)._VTablePlink.Version && 
            _VTablePlink.FamilyID == ((CVTablePlink)other)._VTablePlink.FamilyID && 
            _VTablePlink.PLinkOrder == ((CVTablePlink)other)._VTablePlink.PLinkOrder && 
            _VTablePlink.FWPLinkOrder == ((CVTablePlink)other)._VTablePlink.FWPLinkOrder;

        }

        /// <summary>
        /// Hashes only the ID. This is consistent with Equals, because objects that are equal
        /// always share an ID, but entries with the same ID land in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return _VTablePlink.ID.GetHashCode();
        }

        /// <summary>
        /// Falls back to the runtime type name when Name is empty, so list displays never show a
        /// blank entry.
        /// </summary>
        public override String ToString()
        {
            String s = Name;
            if (s == String.Empty)
                s = base.ToString();
            return s;
        }

        #endregion

        #region Core Methods

        /// <summary>
        /// Re-runs each field's check on the stored values. Every field is written only through a
        /// checking setter or to String.Empty, so this normally returns true.
        /// </summary>
        public virtual Boolean IsValid()
        {

            return  IsValidName(_VTablePlink.Name) &&


             IsValidSerialNumber(_VTablePlink.SerialNumber) &&


             IsValidType(_VTablePlink.Type) &&


             IsValidID(_VTablePlink.ID) &&


             IsValidVersion(_VTablePlink.Version) &&


             IsValidFamilyID(_VTablePlink.FamilyID) &&


             IsValidPLinkOrder(_VTablePlink.PLinkOrder) &&


             IsValidFWPLinkOrder(_VTablePlink.FWPLinkOrder);



        }

        /// <summary>
        /// Returns false instead of throwing when any step fails; in that case the payload may be
        /// only partly built.
        /// </summary>
        public virtual Boolean GetPayloadData(
            out C1Packet.SPayload payload)
        {
         
            Boolean success = true;

            // 1130 is the type SetPayloadData requires, so a payload made here can be read back by
            // that method.
            C1Packet.InitPayload(out payload, 1130, 9);
             
            try
            {
                
//NetClassPayLoadDataMember
   {
    // Each string becomes its own nested payload, and its header length is what the running offset
    // advances by below.
    C1Packet.SPayload payloadName = C1Packet.CreateStringPayload(_VTablePlink.Name, 0);
    C1Packet.SPayload payloadSerialNumber = C1Packet.CreateStringPayload(_VTablePlink.SerialNumber, 0);
    C1Packet.SPayload payloadVersion = C1Packet.CreateStringPayload(_VTablePlink.Version, 0);
    C1Packet.SPayload payloadFamilyID = C1Packet.CreateStringPayload(_VTablePlink.FamilyID, 0);
    UInt32 runningLength = 0;

    // Worked example: nested payloads of 10, 12, 8 and 9 bytes for the four strings give 10 + 12 +
    // 4 + 4 + 8 + 9 + 1 + 1 = 49 bytes of body.
    UInt32 totalLength =  payloadName.Header.PayloadLength + 

        payloadSerialNumber.Header.PayloadLength + 

        4 +  //        _VTablePlink.Type

        4 +  //        _VTablePlink.ID

        payloadVersion.Header.PayloadLength + 

        payloadFamilyID.Header.PayloadLength + 

        1 +  //        _VTablePlink.PLinkOrder

        1 ;  //        _VTablePlink.FWPLinkOrder

    payload.Payload = new byte[totalLength];
    // The write order (Name, SerialNumber, Type, ID, Version, FamilyID, PLinkOrder, FWPLinkOrder)
    // must match the read order in SetPayloadData exactly. Any change to one method has to be made
    // in the other.
    C1Packet.PayloadToByteArray(payloadName).CopyTo(payload.Payload, runningLength);
    runningLength += payloadName.Header.PayloadLength;   
    C1Packet.PayloadToByteArray(payloadSerialNumber).CopyTo(payload.Payload, runningLength);
    runningLength += payloadSerialNumber.Header.PayloadLength;   
    // BitConverter uses the machine's byte order, and the reader uses the same converter.
    BitConverter.GetBytes(_VTablePlink.Type).CopyTo(payload.Payload, runningLength);
    runningLength += sizeof(UInt32);
    BitConverter.GetBytes(_VTablePlink.ID).CopyTo(payload.Payload, runningLength);
    runningLength += sizeof(UInt32);
    C1Packet.PayloadToByteArray(payloadVersion).CopyTo(payload.Payload, runningLength);
    runningLength += payloadVersion.Header.PayloadLength;   
    C1Packet.PayloadToByteArray(payloadFamilyID).CopyTo(payload.Payload, runningLength);
    runningLength += payloadFamilyID.Header.PayloadLength;   
    payload.Payload[runningLength++] = _VTablePlink.PLinkOrder;     
    payload.Payload[runningLength++] = _VTablePlink.FWPLinkOrder;     
    // Called last, after every body byte is in place.
    C1Packet.CalculatePayloadLength(ref payload);
   }
   //End NetClassPayLoadDataMember
                             

            }
            catch
            {
                success = false;
            }

        	return success;
        }

        /// <summary>
        /// Reads the fields in the order GetPayloadData writes them. With isCopy set, Name and ID
        /// keep their current values, but their bytes are still stepped over so later fields stay
        /// aligned.
        /// </summary>
        public virtual Boolean SetPayloadData(
            C1Packet.SPayload payload,
            Boolean isCopy = false,
            Boolean sendNotifications = true)
        {

            Boolean success = true;

            // Payloads of any other type are rejected at once, with no field changed and no event
            // raised.
            if (payload.Header.PayloadType == 1130)
            {

                try
                {

                    // Clearing the flag silences every setter event until the block finishes or
                    // fails.
                    if (!sendNotifications)
                        _SendNotification = false;

                    UInt32 currentOffset = 0;
//NetPayLoadSetBlock
   {
    C1Packet.SPayload payloadName = C1Packet.ByteArrayToPayload(payload.Payload, ref currentOffset);
    // The nested Name payload is always parsed, because that call advances currentOffset. Only the
    // assignment is skipped for a copy.
    if(!isCopy) Name = ASCIIEncoding.UTF8.GetString(payloadName.Payload);
    C1Packet.SPayload payloadSerialNumber = C1Packet.ByteArrayToPayload(payload.Payload, ref currentOffset);
    // The bytes are decoded as UTF-8. Text that then fails the setter's length check is dropped
    // silently, for example a 25-character serial number.
    SerialNumber = ASCIIEncoding.UTF8.GetString(payloadSerialNumber.Payload);
    Type = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
    currentOffset += sizeof(UInt32);
    // The offset is advanced even when the ID is skipped, so the Version payload is read from the
    // right place.
    if(!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
    currentOffset += sizeof(UInt32);
    C1Packet.SPayload payloadVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref currentOffset);
    Version = ASCIIEncoding.UTF8.GetString(payloadVersion.Payload);
    C1Packet.SPayload payloadFamilyID = C1Packet.ByteArrayToPayload(payload.Payload, ref currentOffset);
    FamilyID = ASCIIEncoding.UTF8.GetString(payloadFamilyID.Payload);
    PLinkOrder = payload.Payload[currentOffset++];
    FWPLinkOrder = payload.Payload[currentOffset++];

    // Restores notifications and sends one "VTablePlink" event in place of the per-field events
    // that were suppressed.
    if (!sendNotifications)
    {
        _SendNotification = true;
        OnPropertyChanged("VTablePlink");
    }

   }
   //End NetPayLoadSetBlock


                }
                catch
                {
                    // Fields set before the failure keep their new values; the object is not
                    // rolled back.
                    success = false;
                    if (!sendNotifications)
                        _SendNotification = true;
                }
            }
            else
            {
                success = false;
            }

            return success;

        }

        #endregion

        #region Xml File Support

        /// <summary>
        /// Appends a new element to rootNode and never replaces it. Returns false if building the
        /// element throws.
        /// </summary>
        virtual public bool ToXml(
            ref XElement rootNode,
                  string name = "",
                  uint index = 0)
        {
            Boolean success = true;

            try
            {
                // With an empty name the element is "VTablePlink"; with name "Main" it becomes
                // "Main_VTablePlink".
                XElement topNode = new XElement(("" == name) ? "VTablePlink" : name + "_VTablePlink");
                // The index is written as an attribute. FromXml reads this attribute but does not
                // store it.
                topNode.SetAttributeValue("XmlArrayIndex", index);
 
//NetToXmlDataMember
   topNode.SetAttributeValue("Name", _VTablePlink.Name);
   topNode.SetAttributeValue("SerialNumber", _VTablePlink.SerialNumber);
   topNode.SetAttributeValue("Type", _VTablePlink.Type);
   topNode.SetAttributeValue("ID", _VTablePlink.ID);
   topNode.SetAttributeValue("Version", _VTablePlink.Version);
   topNode.SetAttributeValue("FamilyID", _VTablePlink.FamilyID);
   topNode.SetAttributeValue("PLinkOrder", _VTablePlink.PLinkOrder);
   // Unknown attributes are written after the known ones. An unknown attribute whose name matches
   // a known one would overwrite that value.
   topNode.SetAttributeValue("FWPLinkOrder", _VTablePlink.FWPLinkOrder);

   // unknown attributes are allowed for forward compatibility
   foreach (XAttribute attrib in _UnknownAttributes)
     topNode.SetAttributeValue(attrib.Name, attrib.Value);
   // unknown child nodes are allowed for forward compatibility
   foreach (XElement subNode in _UnknownNodes)
     topNode.Add(subNode);
   //End NetToXmlDataMember

                                                rootNode.Add(topNode);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Reads the attributes and children of rootNode itself, not of a child element. Unlike the
        /// payload loader, a conversion failure is rethrown to the caller after notifications are
        /// turned back on.
        /// </summary>
        virtual public bool FromXml(
            XElement rootNode,
                     string name = "",
                     bool isCopy = false,
                     bool sendNotifications = true)
        {
            Boolean success = true;

            // Clearing first stops repeated loads from piling up stale unknown content.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // The flag is cleared before the try block, so both the catch path and the normal path
            // below turn it back on.
            if (!sendNotifications)
                _SendNotification = false;
            try
            {

            foreach ( XAttribute attrib in rootNode.Attributes() )
            {
                switch( attrib.Name.LocalName )
                {
 
//NetFromXmlDataMember
   case "Name":
     // For a copy, Name and ID are left as they are, matching SetPayloadData.
     if(isCopy) break;
     Name = Convert.ToString(attrib.Value);
     break;                   
   case "SerialNumber":
     SerialNumber = Convert.ToString(attrib.Value);
     break;                   
   case "Type":
     // Convert throws FormatException or OverflowException on bad text, which reaches the
     // caller. A value that parses but is out of range is clamped by the setter.
     Type = Convert.ToUInt32(attrib.Value);
     break;                   
   case "ID":
     if(isCopy) break;
     ID = Convert.ToUInt32(attrib.Value);
     break;                   
   case "Version":
     Version = Convert.ToString(attrib.Value);
     break;                   
   case "FamilyID":
     FamilyID = Convert.ToString(attrib.Value);
     break;                   
   case "PLinkOrder":
     // Text above 255 makes Convert.ToByte throw an OverflowException. A value from 33 to 255
     // parses and is clamped to 32 by the setter.
     PLinkOrder = Convert.ToByte(attrib.Value);
     break;                   
   case "FWPLinkOrder":
     FWPLinkOrder = Convert.ToByte(attrib.Value);
     break;                   
   //End NetFromXmlDataMember


                    case "XmlArrayIndex":
                        {
                          // The value is parsed and discarded, so non-numeric text still throws.
                          Convert.ToUInt32(attrib.Value);
                        }
                        break;

                    default:
                        {
                            // unknown attributes are allowed for forward compatibility
                            _UnknownAttributes.Add(attrib);
                        }
                        break;
                }
            }

            // No child element is recognised, so every child is kept as unknown and written back
            // by ToXml.
            foreach (XElement subNode in rootNode.Elements() )
            {

                String nodeName = subNode.Name.LocalName;

                switch (nodeName)
                {

                    default:

                        // unknown child nodes are allowed for forward compatibility
                        _UnknownNodes.Add(subNode);
                        break;
                }
            }
            }
            catch
            {
                // Notifications are turned back on before rethrowing, so a failed load does not
                // leave the object silent. Attributes set before the failure keep their new
                // values.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }

            // On success, a single "VTablePlink" event replaces the per-property events that were
            // suppressed.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("VTablePlink");
            }

            // Always true here; failures reach the caller as exceptions instead.
            return success;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Null fails, and so does any string longer than 256 characters; the empty string passes.
        /// </summary>
        protected Boolean IsValidName(String name)
        {
            Boolean status = true;
            if( 
              name == null ||
              name.Length < 0  ||
              name.Length > 256  
            )
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Allows up to 20 characters.
        /// </summary>
        protected Boolean IsValidSerialNumber(String serialnumber)
        {
            Boolean status = true;
            if( 
              serialnumber == null ||
              serialnumber.Length < 0  ||
              serialnumber.Length > 20  
            )
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Passes any value from 0 to 655350. The Type setter clamps before calling this check, so
        /// clamped values always pass.
        /// </summary>
        protected Boolean IsValidType(UInt32 type)
        {
            Boolean status = true;
            if( type < 0 || type > 655350 )
            {
                status = false;
            }
            else if (type % 1 != 0 && type != 655350)
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Accepts every UInt32.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean status = true;
            if( id < 0 || id > 4294967295 )
            {
                status = false;
            }
            else if (id % 1 != 0 && id != 4294967295)
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Allows up to 20 characters.
        /// </summary>
        protected Boolean IsValidVersion(String version)
        {
            Boolean status = true;
            if( 
              version == null ||
              version.Length < 0  ||
              version.Length > 20  
            )
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Allows up to 256 characters.
        /// </summary>
        protected Boolean IsValidFamilyID(String familyid)
        {
            Boolean status = true;
            if( 
              familyid == null ||
              familyid.Length < 0  ||
              familyid.Length > 256  
            )
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Passes 0–32, the same range the PLinkOrder setter clamps to.
        /// </summary>
        protected Boolean IsValidPLinkOrder(Byte plinkorder)
        {
            Boolean status = true;
            if( plinkorder < 0 || plinkorder > 32 )
            {
                status = false;
            }
            else if (plinkorder % 1 != 0 && plinkorder != 32)
            {
                status = false;
            }

            return status;
        }            
        
        /// <summary>
        /// Passes 0–32, matching the FWPLinkOrder clamp.
        /// </summary>
        protected Boolean IsValidFWPLinkOrder(Byte fwplinkorder)
        {
            Boolean status = true;
            if( fwplinkorder < 0 || fwplinkorder > 32 )
            {
                status = false;
            }
            else if (fwplinkorder % 1 != 0 && fwplinkorder != 32)
            {
                status = false;
            }

            return status;
        }            
        

#endregion

        #region INotifyPropertyChanged implementation

#pragma warning disable 67
        virtual public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when a handler is attached and no bulk load has suppressed
        /// notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
#pragma warning restore 67
        #endregion

    }
}
