/*
 * Holds a single ID together with the location path that addresses it, and lets callers read,
 * write, copy and serialize it. SetLocationNodes extends a parent's node path with this list's own
 * node. GetLocalObject and SetLocalObject match an incoming path against that stored path, and
 * GetValue and SetValue use the same match to reach the ID by property number 154. The static ID_
 * members publish the ID's range and metadata. Serialization uses payload type 82: the ID followed
 * by the nested location payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace IxteLix
{
    public class CIDList : IIDList
    #region Interfaces
        , System.ComponentModel.INotifyPropertyChanged
    #endregion
    {
        #region Data Members
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SIDList
        {
            public uint ID;
        };
        private SIDList _IDList;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Set to false only while SetPayloadData runs with notifications off, and restored before
        /// it returns.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructor / Destructor
        public CIDList()
		{
			SetDefaultValues();
		}

        public CIDList(CIDList idlist) : this()
        {
            SetValues(idlist);
        }
        
        ~CIDList()
		{

		}
        #endregion

        #region Methods

        public uint ID
        {
            get
            {
                return _IDList.ID;
            }

            set
            {
                uint val = value;

                // Values above 4294967000 are clamped to it, and IsValidID then accepts them.
                if (val > 4294967000)
                    val = 4294967000;

                if (val < 0)
                    val = 0;

                if (IsValidID(val))
                {
                    _IDList.ID = val;

                    OnPropertyChanged("ID");
                }
            }
        }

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

		/// <summary>
		/// These static values match what the setter and IsValidID enforce: range 0 to 4294967000,
		/// default 0, step 1.
		/// </summary>
		public static uint ID_Max
		{
			get
			{
				return 4294967000;
			}
		}

		public static uint ID_Min
		{
			get
			{
				return 0;
			}
		}

		public static uint ID_Default
		{
			get
			{
				return 0;
			}
		}

		public static uint ID_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte ID_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool ID_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static uint ID_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string ID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}

		/// <summary>
		/// GetValue and SetValue match property requests against this number.
		/// </summary>
		public static uint ID_PropertyID
		{
			get
			{
				return 154;
			}
		}
        
        
        /// <summary>
        /// Resets the ID through its setter, and resets the existing location object in place.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0;

            LocationID.SetDefaultValues();
        }

        public void SetValues(CIDList idlist)
        {
            ID = idlist.ID;

            // A new CLocationID is built from the source's, so the two lists do not share one
            // instance.
            LocationID = new CLocationID(idlist.LocationID);
        }

        /// <summary>
        /// Equal when the IDs match and the locations compare equal. GetHashCode uses only the ID.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CIDList                     &&
                   
                   this._IDList.ID == ((CIDList)other)._IDList.ID  &&

                   this._LocationID.Equals(((CIDList)other)._LocationID);
        }

        public override int GetHashCode()
        {
            return this._IDList.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return IsValidID(_IDList.ID);
        }

        /// <summary>
        /// Layout: the ID in 4 bytes in host byte order, then the serialized location payload.
        /// Returns false if building the payload throws; by then payload has already been
        /// initialized with type 82.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool rv = true;

			C1Packet.InitPayload(out payload, 82, commandpriority.CommandPriorityNormal);

            try
            {
                C1Packet.SPayload locationidpayload;

                _LocationID.GetPayloadData(out locationidpayload);

			    uint index = 0;

			    uint datalength = sizeof(uint) + 
                                  locationidpayload.Header.PayloadLength;

			    payload.Payload = new byte[datalength];

			    BitConverter.GetBytes(this._IDList.ID).CopyTo(payload.Payload, index);
			    
			    index += sizeof(uint);

			    C1Packet.PayloadToByteArray(locationidpayload).CopyTo(payload.Payload, index);
			    
			    index += locationidpayload.Header.PayloadLength;
			    
			    C1Packet.CalculatePayloadLength(ref payload);            
            }
            catch
            {
                rv = false;
            }

            return rv;
        }

        /// <summary>
        /// With isCopy true it parses the layout but applies nothing: the ID bytes are skipped and
        /// the location payload is read but not passed on. With sendNotifications false,
        /// per-property events are muted during the update, and one "IDList" event is raised at the
        /// end. If reading throws, notifications are turned back on without that event, and the
        /// method returns false.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool rv = true;

            if (payload.Header.PayloadType == 82)
            {
                try
                {
                    if (sendNotifications == false)
                    {
                        this._SendNotification = false;
                    }

                    uint index = 0;

                    if (isCopy == false)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int )index);
 
                        index += sizeof(uint);
                    }
                    else
                    {
                        // The 4 ID bytes are still skipped, so the location payload is found at
                        // the same offset.
                        index += sizeof(uint);                        
                    }

                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);

                    if (isCopy == false)
                    {
                        // The same isCopy and sendNotifications flags are forwarded to the
                        // location object.
                        LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);                        
                    }

                    if (sendNotifications == false)
                    {
                        this._SendNotification = true;

                        OnPropertyChanged("IDList");
                    }
                }
                catch
                {
                    if (sendNotifications == false) { this._SendNotification = true; }
                    rv = false;
                }
            }
            else
            {
                rv = false;
            }

            return rv;
        }

        /// <summary>
        /// Builds this list's path as the given nodes plus one node of its own, with ObjectID set
        /// to this ID and type 72. It then stores version 1, the node count and the nodes, and sets
        /// TotalSize from the re-serialized length. Example: given the one-node device path from
        /// CGreenRiver, the result has two nodes, the device and then the list. With addNode false
        /// nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode == true)
            {
                CIDNode myidnode = new CIDNode();

                myidnode.ObjectID = ID;

                myidnode.Type = 72;

                CIDNode[] myidnodes = new CIDNode[nodes.Length + 1];
                
                for (int i = 0;i < nodes.Length;i ++)
                {
                    myidnodes[i] = nodes[i];
                }
                
                myidnodes[myidnodes.Length - 1] = myidnode;

                LocationID.VersionNumber = 1;

                LocationID.Count = (byte)myidnodes.Length;

                LocationID.IDNode = myidnodes;

                C1Packet.SPayload payload;

                // Serialized only after Count and IDNode are set, so TotalSize matches the new
                // path.
                LocationID.GetPayloadData(out payload);

                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Returns this when the requested path equals the stored one. When the stored path is a
        /// strict prefix of the request, it returns the child hook's result; otherwise it returns
        /// null. Example with stored path [A,B]: [A,B] gives this, [A,B,C] goes to
        /// GetLocalObjectFromChild (null here), and [A,X] and [A] give null. The loop reads
        /// locationid.IDNode by index, so that array needs at least as many entries as this list's
        /// own path.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object rv = null;

            CLocationID mylocationid = this.LocationID;
         
            if (mylocationid.Count <= locationid.Count)
            {
                bool matchfound = true;
                for (ushort i = 0; i < mylocationid.Count;i++)
                {
                    if (mylocationid.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        matchfound = false;
                        
                        break;
                    }
                }

                if (matchfound == true)
                {
                    if (locationid.Count > mylocationid.Count)
                    {
                        rv = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        rv = this;
                    }
                }
            }

            return rv;
        }
        
        /// <summary>
        /// Uses the same path match as GetLocalObject. On an exact match it copies a CIDList's
        /// values through SetValues and returns true; any other object type gives false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool rv = false;

            CLocationID mylocationid = this.LocationID;
         
            if (mylocationid.Count <= locationid.Count)
            {
                bool matchfound = true;
                for (ushort i = 0; i < mylocationid.Count;i++)
                {
                    if (mylocationid.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        matchfound = false;
                        
                        break;
                    }
                }

                if (matchfound == true)
                {
                    if (locationid.Count > mylocationid.Count)
                    {
                        rv = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is CIDList)
                        {
                            SetValues((CIDList)obj);

                            rv = true;
                        }
                    }                    
                }
            }

            return rv;
        }

        /// <summary>
        /// Resolves the path, then answers only property 154 with this list's ID. Any other
        /// property, or a path that does not match, gives null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object rv = null;

            object localobject = GetLocalObject(locationid);

            if (localobject != null)
            {
                if (localobject is CIDList)
                {
                    if (propertyid == CIDList.ID_PropertyID)
                    {
                        rv = this.ID;
                    }
                }
            }

            return rv;
        }
        
        /// <summary>
        /// Resolves the path like GetValue. Convert.ToUInt32 throws on a value it cannot convert,
        /// and the ID setter then clamps anything above 4294967000. The result is true whenever the
        /// path resolves to this list, even if the property number is not 154.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool rv = false;

            object localobject = GetLocalObject(locationid);

            if (localobject != null)
            {
                if (localobject is CIDList)
                {
                    if (propertyid == CIDList.ID_PropertyID)
                    {
                        this.ID = Convert.ToUInt32(value);
                    }

                    rv = true;
                }
            }

            return rv;
        }
        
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

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Hook for derived types that hold children. It returns null here, so longer paths resolve
        /// to nothing.
        /// </summary>
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Hook for derived types that hold children. It returns false here, so writes to longer
        /// paths fail.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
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
