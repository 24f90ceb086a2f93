using System;
using System.Collections.Generic;
using System.Linq;
using NorvaVex;

namespace NorvaVex
{
    // This class defines an CAudioConfiguration of CConfig
    public class CAudioConfiguration : CConfig, IRRoomRObj
    {
        #region Fields
        #endregion

        #region Public Functions

        // This is the constructor for default construction of CAudioConfiguration.
        public CAudioConfiguration()
        {
            // This dispatches to the override below, which only applies the CConfig defaults.
            SetDefaultValues();
        }
        
        // This is the copy constructor of CAudioConfiguration and will deep copy the values
        public CAudioConfiguration(CAudioConfiguration audioconfiguration) : this()
        {
            // this() applies defaults first, then the source values are copied over them.
            SetValues(audioconfiguration);
        }
        
        // This is the destructor of CAudioConfiguration.
        ~CAudioConfiguration()
        {
        }
        #endregion

        #region Properties
        #endregion
        
        #region Public Methods
        // This will set the values of the object to default values.
               
        override public void SetDefaultValues()
        {
            base.SetDefaultValues();
        }

        // This will set the values of the object from a different CAudioConfiguration. This is a deep copy and so the memory locations will not be the same.
        public void SetValues(CAudioConfiguration audioconfiguration)
        {
            base.SetValues(audioconfiguration);
        }

        // This will check if this instance of the object is equal to obj
        override public bool Equals(object other)
        {
            // Both objects must be CAudioConfiguration. A plain CConfig with the same values is
            // not equal from this side.
            return (other is CAudioConfiguration && base.Equals(other));
        }

        // This will return the HashCode of the object
        override public int GetHashCode() 
        {
            return base.GetHashCode();
        }

        // This will check whether the data is valid
        override public bool IsValid()
        {
            return base.IsValid();
        }

        // This will Get the information and build the SPayload that can be used to send it.
        override public bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;
            // The whole CConfig payload is nested inside a payload tagged with this class's own
            // type.
            NorvaVex.C1Packet.InitPayload(out payload, (ushort)EType.PropertyType_RAudioConfiguration, 6);
            try
            {
                C1Packet.SPayload CContainerPayload;
                base.GetPayloadData(out CContainerPayload);              
                uint i = 0;
                // There are no fields of this class's own, so the size is exactly the nested
                // CConfig payload's length.
                UInt32 TotalSize = CContainerPayload.Header.PayloadLength;
                payload.Payload = new byte[TotalSize];  
                NorvaVex.C1Packet.PayloadToByteArray(CContainerPayload).CopyTo(payload.Payload, i); i += CContainerPayload.Header.PayloadLength;
                NorvaVex.C1Packet.CalculatePayloadLength(ref payload);
                retVal = true;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        // This will get the information from the SPayload and set it as the items internal data. If this is a copy then all IDs will be copied and not just settable values.
        override public bool SetPayloadData(NorvaVex.C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;
            // Only a payload tagged RAudioConfiguration is accepted. Anything else returns false
            // unchanged.
            if (payload.Header.PayloadType == (ushort)EType.PropertyType_RAudioConfiguration)
            {
                try
                {
                    uint i = 0;
                    // The nested CConfig payload starts at offset 0 and is handed to the base with
                    // the same isCopy and sendNotifications flags.
                    NorvaVex.C1Packet.SPayload CContainerPayload = NorvaVex.C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    base.SetPayloadData(CContainerPayload, isCopy, sendNotifications);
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
        
        // This will set the location nodes
        override public void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode == true)
            {
                CIDNode AudioConfigurationItem = new CIDNode();
                AudioConfigurationItem.ObjectID = this.ID;
                // This appends this object's node (its current ID, type 69) to the parent path.
                // Set ID before calling.
                AudioConfigurationItem.Type = 69;
                CIDNode[] idNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                    idNodes[i] = nodes[i];
                idNodes[idNodes.Length - 1] = AudioConfigurationItem;
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)idNodes.Length;
                LocationID.IDNode = idNodes;
                NorvaVex.C1Packet.SPayload locationPayload;
                LocationID.GetPayloadData(out locationPayload);
                // TotalSize must follow the Count and IDNode assignments because it is taken from
                // serializing them.
                LocationID.TotalSize = locationPayload.Header.PayloadLength;
            }
            // The base receives the path that already ends with this node and addNode false, so it
            // does not append a second node.
            base.SetLocationNodes(LocationID.IDNode, false);
        }

        // This will return the object of this instance if found.
        override public object GetLocalObject(CLocationID locationid)
        {
            object localObj = null;
            CLocationID itemID = LocationID;
            // This object's path must be a prefix of the requested one. An exact match returns
            // this, and a longer path goes to the child lookup.
            if (itemID.Count <= locationid.Count)
            {
                bool FoundItem = true;
                for (UInt16 i = 0; i < itemID.Count; i++)
                {
                    if (itemID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        FoundItem = false;
                        break;
                    }
                }

                if (FoundItem == true)
                {
                    if (locationid.Count > itemID.Count)
                        localObj = GetLocalObjectFromChild(locationid);
                    else
                        localObj = this;
                }
            }
            return localObj;
        }

        // This will set local object to the instance of the object
        override public bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool retVal = false;
            CLocationID itemID = LocationID;
            if (itemID.Count <= locationid.Count)
            {
                bool FoundItem = true;
                for (UInt16 i = 0; i < itemID.Count; i++)
                {
                    if (itemID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        FoundItem = false;
                        break;
                    }
                }

                if (FoundItem == true)
                {
                    if (locationid.Count > itemID.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // On an exact match, values are copied only from another
                        // CAudioConfiguration.
                        if (obj is CAudioConfiguration)
                        {
                            SetValues((CAudioConfiguration)obj);
                            retVal = true;
                        }
                    }
                }
            }
           return retVal;
        }

        // This will get the values of the object as a Generic Type.
        override public object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value_ = null;
            object localObj = GetLocalObject(locationid);
            if ((localObj != null) && (localObj is CAudioConfiguration))
            {
                // The property lookup itself is left to CConfig.
                value_ = base.GetValue(locationid, propertyid);
            }
            return value_;
        }

        // This will set the values of the object as a Generic Type.
        override public bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;
            object localObj = GetLocalObject(locationid);
            if ((localObj != null) && (localObj is CAudioConfiguration))
            {
                retVal = base.SetValue(locationid, propertyid, value);
            }
            return retVal;
        }
        #endregion

        #region protected Methods
        #endregion

        #region virtual Methods
        /// <summary>
        /// These are hidden with new rather than overridden. They only forward to the base version,
        /// so calls reach the same code either way.
        /// </summary>
        protected new object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid);
        }

        protected new bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj);
        }
        #endregion
   }
}
