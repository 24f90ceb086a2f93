/*
 * Holds one power amp's shared configuration: adaptive-volume reference channel and object, an ID,
 * an energy-saver state, and a location path. Every property write goes through a clamp, then a
 * validator, then a change notification. GetPayloadData and SetPayloadData turn these fields into
 * a type-49 payload and back, and the location is nested at the end. GetLocalObject and
 * SetLocalObject match a requested location against this object's own location, then get, set or
 * hand off to a child lookup. The _SendNotification flag lets a bulk payload load replace many
 * per-property events with one "PowerAmpCommon" event.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace IxteLix
{
	//Summary:    
	//CPowerAmpCommon is the Auto-Generated Class representation of PowerAmpCommon
	//Description:
	//PowerAmpCommon has some Common Configuration information to configure a every Power Amp.
	public class CPowerAmpCommon : IPowerAmpCommon, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for the four scalar values; Equals, IsValid and the payload methods read
		/// it directly rather than through the properties.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		struct SPowerAmpCommon
		{
			//AdaptiveVolumeReferenceChannel is the channel of the reference object selected.
			public byte AdaptiveVolumeReferenceChannel;
			//AdaptiveVolumeReferenceObject is the object with which to use for adaptive volume.
			public byte AdaptiveVolumeReferenceObject;
			//ID is a value that will uniquely identify an object.
			public uint ID;
			//EnergySaverEnable will enable energy saver mode. 0 = off, 1 = on, 2 = toggle (used in commands only).
			public byte EnergySaverEnable;
		}
		/// <summary>
		/// Starts zeroed; the constructor then sets each value through the setters in
		/// SetDefaultValues.
		/// </summary>
		SPowerAmpCommon _PowerAmpCommon;
		CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Cleared only during SetPayloadData with sendNotifications false, and set back on both
		/// the success and the failure path.
		/// </summary>
		bool _SendNotification = true;
	
		public byte AdaptiveVolumeReferenceChannel
		{
			get
			{
				return _PowerAmpCommon.AdaptiveVolumeReferenceChannel;
			}
			set
			{
				// For a byte both clamps leave the value unchanged, so only the validator can
				// reject it; a rejected value is dropped silently and raises no event.
				byte val = (value > Byte.MaxValue ? Byte.MaxValue : value);
				val = (val < Byte.MinValue ? Byte.MinValue : val);
				if (IsValidAdaptiveVolumeReferenceChannel(val))
				{
					_PowerAmpCommon.AdaptiveVolumeReferenceChannel = val;
					OnPropertyChanged("AdaptiveVolumeReferenceChannel");
				}
			}
		}
		public byte AdaptiveVolumeReferenceObject
		{
			get
			{
				return _PowerAmpCommon.AdaptiveVolumeReferenceObject;
			}
			set
			{
				byte val = (value > Byte.MaxValue ? Byte.MaxValue : value);
				val = (val < Byte.MinValue ? Byte.MinValue : val);
				if (IsValidAdaptiveVolumeReferenceObject(val))
				{
					_PowerAmpCommon.AdaptiveVolumeReferenceObject = val;
					OnPropertyChanged("AdaptiveVolumeReferenceObject");
				}
			}
		}
		public uint ID
		{
			get
			{
				return _PowerAmpCommon.ID;
			}
			set
			{
				// Values above 4294967000 are clamped down before validation, so 4294967295 is
				// stored as 4294967000 instead of being rejected.
				uint val = (value > 4294967000 ? 4294967000 : value);
				val = (val < 0 ? 0 : val);
				if (IsValidID(val))
				{
					_PowerAmpCommon.ID = val;
					OnPropertyChanged("ID");
				}
			}
		}
		public byte EnergySaverEnable
		{
			get
			{
				return _PowerAmpCommon.EnergySaverEnable;
			}
			set
			{
				// Values above 2 are ignored; 2 is a command, not a stored state.
				if (IsValidEnergySaverEnable(value))
				{
					// Toggle: a stored 0 becomes 1 and a stored 1 becomes 0, so the stored value
					// stays 0 or 1 on this path.
					if(value == 2)
					{
						if(_PowerAmpCommon.EnergySaverEnable == 0)
						{
							_PowerAmpCommon.EnergySaverEnable++;
						}
						else
						{
							_PowerAmpCommon.EnergySaverEnable--;
						}
					}
					else
					{
						_PowerAmpCommon.EnergySaverEnable = value;
					}
					OnPropertyChanged("EnergySaverEnable");
				}
			}
		}

	
		public CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}
			// Stores the caller's instance as is and raises no PropertyChanged; SetValues passes a
			// fresh copy to avoid sharing.
			set
			{
				_LocationID = value;
			}
		}
	
		public static byte AdaptiveVolumeReferenceChannel_Max
		{
			get { return 255;}
		}
		public static byte AdaptiveVolumeReferenceChannel_Min
		{
			get { return 0;}
		}
		public static byte AdaptiveVolumeReferenceChannel_Default
		{
			get { return 0;}
		}
		public static byte AdaptiveVolumeReferenceChannel_Increment
		{
			get { return 1;}
		}
		public static byte AdaptiveVolumeReferenceChannel_Precision
		{
			get { return 1;}
		}
		public static bool AdaptiveVolumeReferenceChannel_ReadOnly
		{
			get { return false; }
		}
		public static uint AdaptiveVolumeReferenceChannel_ArrayCount
		{
			get { return 0; }
		}
		public static uint AdaptiveVolumeReferenceChannel_PropertyID
		{
			// These PropertyID values are the keys that GetValue and SetValue switch on.
			get { return 122; }
		}
		public static string AdaptiveVolumeReferenceChannel_Description
		{
			get { return "AdaptiveVolumeReferenceChannel is the channel of the reference object selected.";}
		}
		
		public static byte AdaptiveVolumeReferenceObject_Max
		{
			get { return 255;}
		}
		public static byte AdaptiveVolumeReferenceObject_Min
		{
			get { return 0;}
		}
		public static byte AdaptiveVolumeReferenceObject_Default
		{
			get { return 0;}
		}
		public static byte AdaptiveVolumeReferenceObject_Increment
		{
			get { return 1;}
		}
		public static byte AdaptiveVolumeReferenceObject_Precision
		{
			get { return 1;}
		}
		public static bool AdaptiveVolumeReferenceObject_ReadOnly
		{
			get { return false; }
		}
		public static uint AdaptiveVolumeReferenceObject_ArrayCount
		{
			get { return 0; }
		}
		public static uint AdaptiveVolumeReferenceObject_PropertyID
		{
			get { return 123; }
		}
		public static string AdaptiveVolumeReferenceObject_Description
		{
			get { return "AdaptiveVolumeReferenceObject is the object with which to use for adaptive volume.";}
		}
		
		public static uint ID_Max
		{
			get { return 4294967000;}
		}
		public static uint ID_Min
		{
			get { return 0;}
		}
		public static uint ID_Default
		{
			get { return 0;}
		}
		public static uint ID_Increment
		{
			get { return 1;}
		}
		public static byte ID_Precision
		{
			get { return 1;}
		}
		public static bool ID_ReadOnly
		{
			get { return false; }
		}
		public static uint ID_ArrayCount
		{
			get { return 0; }
		}
		public static uint ID_PropertyID
		{
			get { return 154; }
		}
		public static string ID_Description
		{
			get { return "ID is a value that will uniquely identify an object.";}
		}
		
		public static byte EnergySaverEnable_Max
		{
			get { return 2;}
		}
		public static byte EnergySaverEnable_Min
		{
			get { return 0;}
		}
		public static byte EnergySaverEnable_Default
		{
			get { return 0;}
		}
		public static byte EnergySaverEnable_Increment
		{
			get { return 1;}
		}
		public static byte EnergySaverEnable_Precision
		{
			get { return 1;}
		}
		public static bool EnergySaverEnable_ReadOnly
		{
			get { return false; }
		}
		public static uint EnergySaverEnable_ArrayCount
		{
			get { return 0; }
		}
		public static uint EnergySaverEnable_PropertyID
		{
			// Matches the 65689 case in GetValue and SetValue.
			get { return 65689; }
		}
		public static string EnergySaverEnable_Description
		{
			get { return "EnergySaverEnable will enable energy saver mode. 0 = off, 1 = on, 2 = toggle (used in commands only).";}
		}
		
		public CPowerAmpCommon()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Runs the default constructor first, so LocationID already exists before SetValues
		/// replaces it with a copy of the source's.
		/// </summary>
		public CPowerAmpCommon(CPowerAmpCommon powerampcommon)
			: this()
		{
			SetValues(powerampcommon);
		}

		~CPowerAmpCommon()
		{
		}
		/// <summary>
		/// Goes through the setters, so subscribers get one event per property; the existing
		/// LocationID is reset in place, not replaced.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			AdaptiveVolumeReferenceChannel = 0;
			AdaptiveVolumeReferenceObject = 0;
			ID = 0;
			EnergySaverEnable = 0;
			LocationID.SetDefaultValues();
		}
		/// <summary>
		/// The source's EnergySaverEnable is 0 or 1 when it was set through its setter, so it is
		/// copied directly and not treated as a toggle.
		/// </summary>
		public void SetValues(CPowerAmpCommon powerampcommon)
		{
			AdaptiveVolumeReferenceChannel = powerampcommon.AdaptiveVolumeReferenceChannel;
			AdaptiveVolumeReferenceObject = powerampcommon.AdaptiveVolumeReferenceObject;
			ID = powerampcommon.ID;
			EnergySaverEnable = powerampcommon.EnergySaverEnable;
			LocationID = new CLocationID(powerampcommon.LocationID);
		}
		/// <summary>
		/// Compares the raw stored fields plus the LocationID's own equality.
		/// </summary>
		public override bool Equals(object other)
		{
			return (other is CPowerAmpCommon
				&& _PowerAmpCommon.AdaptiveVolumeReferenceChannel == ((CPowerAmpCommon)other)._PowerAmpCommon.AdaptiveVolumeReferenceChannel
				&& _PowerAmpCommon.AdaptiveVolumeReferenceObject == ((CPowerAmpCommon)other)._PowerAmpCommon.AdaptiveVolumeReferenceObject
				&& _PowerAmpCommon.ID == ((CPowerAmpCommon)other)._PowerAmpCommon.ID
				&& _PowerAmpCommon.EnergySaverEnable == ((CPowerAmpCommon)other)._PowerAmpCommon.EnergySaverEnable
				&& _LocationID.Equals(((CPowerAmpCommon)other)._LocationID));
		}
		public override int GetHashCode()
		{
			// Uses only ID; objects that are Equal always share an ID, so they hash the same.
			return _PowerAmpCommon.ID.GetHashCode();
		}
		public virtual bool IsValid()
		{
			return (IsValidAdaptiveVolumeReferenceChannel(_PowerAmpCommon.AdaptiveVolumeReferenceChannel)
				&& IsValidAdaptiveVolumeReferenceObject(_PowerAmpCommon.AdaptiveVolumeReferenceObject)
				&& IsValidID(_PowerAmpCommon.ID)
				&& IsValidEnergySaverEnable(_PowerAmpCommon.EnergySaverEnable));
		}
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool isSuccessful = true;
			// Payload type 49 is the same value SetPayloadData checks before reading.
			C1Packet.InitPayload(out payload, 49, 3);
			try
			{
				uint offset = 0;
				C1Packet.SPayload locationidPayload;
				_LocationID.GetPayloadData(out locationidPayload);
				// 7 bytes of scalars: channel (1), object (1), ID (4), energy saver (1), followed
				// by the location data.
				uint packetSize = 7 + locationidPayload.Header.PayloadLength;
				payload.Payload = new byte[packetSize];
				payload.Payload[offset++] = _PowerAmpCommon.AdaptiveVolumeReferenceChannel;
				payload.Payload[offset++] = _PowerAmpCommon.AdaptiveVolumeReferenceObject;
				// BitConverter writes the ID in the machine's byte order, and SetPayloadData reads
				// it back with BitConverter in the same way.
				BitConverter.GetBytes(_PowerAmpCommon.ID).CopyTo(payload.Payload, offset);
				offset += 4;
				payload.Payload[offset++] = _PowerAmpCommon.EnergySaverEnable;
				C1Packet.PayloadToByteArray(locationidPayload).CopyTo(payload.Payload, offset);
				offset += locationidPayload.Header.PayloadLength;
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				isSuccessful = false;
			}
			return isSuccessful;
		}
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool isSuccessful = true;
			// Any other payload type is rejected without touching any field.
			if (payload.Header.PayloadType == 49)
			{

				try
				{
					if (!sendNotifications)	{ _SendNotification = false; }
					uint offset = 0;
					// Fields are read in the order GetPayloadData wrote them, and each goes
					// through its setter, so out-of-range values are dropped.
					AdaptiveVolumeReferenceChannel = payload.Payload[offset++];
					AdaptiveVolumeReferenceObject = payload.Payload[offset++];
					// With isCopy the ID and the location are skipped but offset still advances
					// past them, so later fields stay aligned.
					if(!isCopy) { ID = BitConverter.ToUInt32(payload.Payload, (int)offset); }
					offset += 4;
					EnergySaverEnable = payload.Payload[offset++];
					// ByteArrayToPayload advances offset by ref past the nested location data.
					C1Packet.SPayload locationidPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					if(!isCopy) { LocationID.SetPayloadData(locationidPayload, isCopy, sendNotifications); }
					// After a silent load, one "PowerAmpCommon" event stands in for the suppressed
					// per-property events.
					if (!sendNotifications) { _SendNotification = true; OnPropertyChanged("PowerAmpCommon"); }
				}
				catch
				{
					// A too-short payload throws here; fields already assigned before the throw
					// keep their new values, and no summary event is raised.
					if (!sendNotifications) { _SendNotification = true; }
					isSuccessful = false;
				}
			}
			else
			{ isSuccessful = false;	}
			return isSuccessful;
		}
	
		/// <summary>
		/// Appends a node for this object (its ID, type 39) to the parent path and makes that the
		/// LocationID; e.g. 2 parent nodes give a 3-node path with Count 3. With addNode false
		/// nothing changes.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if(addNode)
			{
				CIDNode nodetoadd = new CIDNode();
				nodetoadd.ObjectID = ID;
				nodetoadd.Type = 39; 
				CIDNode[] newnodes = new CIDNode[nodes.Length+1];
				for(int x = 0; x < nodes.Length; x++)
				{
					newnodes[x] = nodes[x];
				}
				newnodes[newnodes.Length-1] = nodetoadd;
				LocationID.VersionNumber = 1;
				LocationID.Count = (byte)newnodes.Length;
				LocationID.IDNode = newnodes;
				C1Packet.SPayload nodepayload;
				LocationID.GetPayloadData(out nodepayload);
				// TotalSize is taken from a fresh serialization so it matches the new node list.
				LocationID.TotalSize = nodepayload.Header.PayloadLength; 
			}
		}
		/// <summary>
		/// This object's location must be a prefix of the requested one. An exact match returns
		/// this; a longer path with the same prefix goes to GetLocalObjectFromChild; anything else
		/// returns null.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object returnobject = null;
			CLocationID locid = LocationID;
			if (locid.Count <= locationid.Count)
			{
				bool matches = true;
				for (UInt16 x = 0; x < locid.Count; x++)
				{
					if(!locid.IDNode[x].Equals(locationid.IDNode[x]))
					{
						matches = false;
						break;
					}
				}
				if (matches)
				{
					if (locationid.Count > locid.Count)
					{
						returnobject = GetLocalObjectFromChild(locationid);
					}
					else
					{
						returnobject = this;
					}
				}
			}
			return returnobject;
		}
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool isSuccessful = false;
			CLocationID locid = LocationID;
			if (locid.Count <= locationid.Count)
			{
				bool matches = true;
				for (UInt16 x = 0; x < locid.Count; x++)
				{
					if (!locid.IDNode[x].Equals(locationid.IDNode[x]))
					{
						matches = false;
						break;
					}
				}
				if (matches)
				{
					if (locationid.Count > locid.Count)
					{
						// A longer matching path is handed to the child hook; the base class
						// returns false there.
						isSuccessful = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CPowerAmpCommon)
					{
						SetValues((CPowerAmpCommon)obj);
						isSuccessful = true;
					}
				}
			}
			return isSuccessful;
		}
		/// <summary>
		/// Returns this object's property values boxed, and null when the location doesn't resolve
		/// or the property id is unknown.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object retValue = null;
			object obj = GetLocalObject(locationid);
			if (obj != null && obj is CPowerAmpCommon)
			{
				switch (propertyid)
				{
					case 122:
						retValue = AdaptiveVolumeReferenceChannel;
						break;
					case 123:
						retValue = AdaptiveVolumeReferenceObject;
						break;
					case 154:
						retValue = ID;
						break;
					case 65689:
						retValue = EnergySaverEnable;
						break;
				}
			}
			return retValue;
		}
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool isSuccessful = false;
			object obj = GetLocalObject(locationid);
			if (obj != null && obj is CPowerAmpCommon)
			{
				switch(propertyid)
				{
					case 122:
						// Convert.ToByte throws OverflowException for values outside 0..255, and
						// this method doesn't catch it.
						AdaptiveVolumeReferenceChannel = System.Convert.ToByte(value);
						break;
					case 123:
						AdaptiveVolumeReferenceObject = System.Convert.ToByte(value);
						break;
					case 154:
						ID = System.Convert.ToUInt32(value);
						break;
					case 65689:
						EnergySaverEnable = System.Convert.ToByte(value);
						break;
				}
				// Reported as success whenever the location resolves, even for an unknown property
				// id or a value the setter silently rejected.
				isSuccessful = true;
			}
			return isSuccessful;
	
		}
		/// <summary>
		/// The range check passes every byte and n % 1 is always 0 for integers, so every byte is
		/// accepted.
		/// </summary>
		protected bool IsValidAdaptiveVolumeReferenceChannel(byte adaptivevolumereferencechannel)
		{
			bool retValue = true;
			if ((adaptivevolumereferencechannel < 0 || adaptivevolumereferencechannel > 255))
			{
				retValue = false;
			}
			else if(((adaptivevolumereferencechannel % 1) != 0) && adaptivevolumereferencechannel != 255)
			{
				retValue = false;
			}
			return retValue;
		}

		protected bool IsValidAdaptiveVolumeReferenceObject(byte adaptivevolumereferenceobject)
		{
			bool retValue = true;
			if ((adaptivevolumereferenceobject < 0 || adaptivevolumereferenceobject > 255))
			{
				retValue = false;
			}
			else if(((adaptivevolumereferenceobject % 1) != 0) && adaptivevolumereferenceobject != 255)
			{
				retValue = false;
			}
			return retValue;
		}

		/// <summary>
		/// Only values above 4294967000 fail.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool retValue = true;
			if ((id < 0 || id > 4294967000))
			{
				retValue = false;
			}
			else if(((id % 1) != 0) && id != 4294967000)
			{
				retValue = false;
			}
			return retValue;
		}

		/// <summary>
		/// Accepts 0, 1 and 2; anything larger fails.
		/// </summary>
		protected bool IsValidEnergySaverEnable(byte energysaverenable)
		{
			bool retValue = true;
			if ((energysaverenable < 0 || energysaverenable > 2))
			{
				retValue = false;
			}
			else if(((energysaverenable % 1) != 0) && energysaverenable != 2)
			{
				retValue = false;
			}
			return retValue;
		}

		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}

		/// <summary>
		/// Base behaviour: there are no children, so deeper paths resolve to nothing; subclasses
		/// can override this to search their children.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			return null;
		}
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			return false;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when there are subscribers and notifications haven't been
		/// suspended by SetPayloadData.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
