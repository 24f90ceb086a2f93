/*
 * Holds one mixer block group, which is an ID, a ModelID, a location path and four lists of
 * CIDList children (input channels, output channels, input groups, output groups). It converts
 * that state to and from a binary payload, where each list is written as a 4-byte count followed
 * by the children's own payloads, and to and from XML. XML it does not recognise is kept and
 * written back out again. SetLocationNodes builds this object's location path and pushes it down
 * to every child. GetLocalObject, SetLocalObject, GetValue and SetValue then use those paths to
 * find and change this object or a child by prefix match. Bulk loads can hold back change events
 * and raise a single "MixerBlockGroup" event at the end.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Net.Sockets;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
	public partial class CMixerBlockGroup : IRRoomRObj, INotifyPropertyChanged
	{

		#region Constructor and Destructor

		/// <summary>
		/// The four arrays are created empty before SetDefaultValues runs, so no list is ever null,
		/// even while the defaults are being set.
		/// </summary>
		public CMixerBlockGroup ()
		{

            _InputChannelsCount = 0;
            _InputChannels = new CIDList[_InputChannelsCount];

            _OutputChannelsCount = 0;
            _OutputChannels = new CIDList[_OutputChannelsCount];

            _InputGroupsCount = 0;
            _InputGroups = new CIDList[_InputGroupsCount];

            _OutputGroupsCount = 0;
            _OutputGroups = new CIDList[_OutputGroupsCount];

            // Setting the defaults goes through the ID and ModelID setters, so PropertyChanged is
            // raised, but a new instance has no subscribers yet.
            SetDefaultValues ();

		}

		public CMixerBlockGroup (CMixerBlockGroup mixerblockgroup) : this ()
		{

			// Makes a deep copy: each child CIDList and the LocationID are rebuilt from the
			// source, not shared with it.
			SetValues (mixerblockgroup);

		}

		public CMixerBlockGroup (C1Packet.SPayload payload) : this ()
		{

			// The result of SetPayloadData is not checked, so a payload of another type leaves the
			// defaults in place.
			SetPayloadData (payload);

		}

		public CMixerBlockGroup(byte[] data) : this()
		{
			// The buffer must start with a full payload header at offset 0, which
			// ByteArrayToPayload reads before the body.
			uint index = 0;
			C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
			SetPayloadData(payload);
		}

		~CMixerBlockGroup ()
		{
		}

		#endregion

		#region Variables

		/// <summary>
		/// Child elements that FromXml did not recognise; ToXml appends them after the known
		/// children so they survive a round trip.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();

		/// <summary>
		/// Root attributes that FromXml did not recognise; ToXml writes them back onto the element.
		/// </summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// When false, OnPropertyChanged raises no events; the bulk loaders clear it and set it
		/// back when they finish.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// Holds the two scalar values in one packed, sequential struct; GetPayloadData writes them
		/// as the first 8 bytes of the body.
		/// </summary>
		private SMixerBlockGroup _MixerBlockGroup;

		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SMixerBlockGroup
		{

			public uint ID;

			public uint ModelID;

		}

		private CLocationID _LocationID = new CLocationID();

		private CIDList[] _InputChannels;

		/// <summary>
		/// Each count is kept equal to its array's length by the array setters and the loaders, and
		/// it is the count that is written to the payload and to XML.
		/// </summary>
		private uint _InputChannelsCount = 0;

		private CIDList[] _OutputChannels;

		private uint _OutputChannelsCount = 0;

		private CIDList[] _InputGroups;

		private uint _InputGroupsCount = 0;

		private CIDList[] _OutputGroups;

		private uint _OutputGroupsCount = 0;

		#endregion

		#region Properties

		public uint ID
		{
			get
			{
				return _MixerBlockGroup.ID;
			}
			set
			{
				// ID_Min is 0 and ID_Max is uint.MaxValue, so the clamping here never changes a
				// value; the check then accepts every uint.
				uint newValue = value;
				if (newValue > ID_Max)
				{
					newValue = ID_Max;
				}
				if (newValue < ID_Min)
				{
					newValue = ID_Min;
				}

				if (IsValidID(newValue))
				{
					_MixerBlockGroup.ID = newValue;
					OnPropertyChanged("ID");
				}

			}
		}

		public uint ModelID
		{
			get
			{
				return _MixerBlockGroup.ModelID;
			}
			set
			{
				// Values above ModelID_Max are capped rather than rejected, e.g. 4100000000 is
				// stored as 4000000000.
				uint newValue = value;
				if (newValue > ModelID_Max)
				{
					newValue = ModelID_Max;
				}
				if (newValue < ModelID_Min)
				{
					newValue = ModelID_Min;
				}

				if (IsValidModelID(newValue))
				{
					_MixerBlockGroup.ModelID = newValue;
					OnPropertyChanged("ModelID");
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
		/// The setter reads value.Length, so it must not be given null; it keeps
		/// _InputChannelsCount in step with the array.
		/// </summary>
		public CIDList[] InputChannels
		{
			get { return _InputChannels; }
			set {
				_InputChannels = value;
				_InputChannelsCount = (uint)value.Length;
			}
		}

		public CIDList[] OutputChannels
		{
			get { return _OutputChannels; }
			set {
				_OutputChannels = value;
				_OutputChannelsCount = (uint)value.Length;
			}
		}

		public CIDList[] InputGroups
		{
			get { return _InputGroups; }
			set {
				_InputGroups = value;
				_InputGroupsCount = (uint)value.Length;
			}
		}

		public CIDList[] OutputGroups
		{
			get { return _OutputGroups; }
			set {
				_OutputGroups = value;
				_OutputGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// ID_PropertyID (154) and ModelID_PropertyID (232) are the same keys that GetValue and
		/// SetValue switch on.
		/// </summary>
		public static uint ID_Max
		{
			get
			{
				return uint.MaxValue;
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

		public static uint ID_PropertyID
		{
			get
			{
				return 154;
			}
		}

		public static uint ModelID_Max
		{
			get
			{
				return 4000000000;
			}
		}

		public static uint ModelID_Min
		{
			get
			{
				return 0;
			}
		}

		public static uint ModelID_Default
		{
			get
			{
				return 0;
			}
		}

		public static uint ModelID_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte ModelID_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool ModelID_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static uint ModelID_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string ModelID_Description
		{
			get
			{
				return "ID of the parent object (logical component for example)";
			}
		}

		public static uint ModelID_PropertyID
		{
			get
			{
				return 232;
			}
		}

		#endregion

		#region Functions

		/// <summary>
		/// Each count is 0 here, so each loop body never runs and all four lists start empty. The
		/// loops show how a nonzero count would be filled: each entry gets a fresh CIDList whose ID
		/// equals its index.
		/// </summary>
		public virtual void SetDefaultValues ()
		{

			ID = 0;

			ModelID = 0;

			// LocationID is reset in place, so any reference a caller holds to it sees the reset.
			LocationID.SetDefaultValues ();

			_InputChannelsCount = 0;

			InputChannels = new CIDList[_InputChannelsCount];

			for (int index = 0; index < _InputChannels.Length; index++)
			{
				InputChannels[index] = new CIDList ();
			    InputChannels[index].ID = (uint)index;
			}

			_OutputChannelsCount = 0;

			OutputChannels = new CIDList[_OutputChannelsCount];

			for (int index = 0; index < _OutputChannels.Length; index++)
			{
				OutputChannels[index] = new CIDList ();
			    OutputChannels[index].ID = (uint)index;
			}

			_InputGroupsCount = 0;

			InputGroups = new CIDList[_InputGroupsCount];

			for (int index = 0; index < _InputGroups.Length; index++)
			{
				InputGroups[index] = new CIDList ();
			    InputGroups[index].ID = (uint)index;
			}

			_OutputGroupsCount = 0;

			OutputGroups = new CIDList[_OutputGroupsCount];

			for (int index = 0; index < _OutputGroups.Length; index++)
			{
				OutputGroups[index] = new CIDList ();
			    OutputGroups[index].ID = (uint)index;
			}

		}

		/// <summary>
		/// The source must be non-null and have non-null arrays. The copy is deep for the lists and
		/// LocationID, and ID and ModelID pass through their clamping setters.
		/// </summary>
		public void SetValues (CMixerBlockGroup mixerblockgroup)
		{

			ID = mixerblockgroup.ID;

			ModelID = mixerblockgroup.ModelID;

			LocationID = new CLocationID (mixerblockgroup.LocationID);

			InputChannels = new CIDList[mixerblockgroup.InputChannels.Length];

			for (int index = 0; index < InputChannels.Length; index++)
			{
				InputChannels[index] = new CIDList (mixerblockgroup.InputChannels[index]);
			}

			OutputChannels = new CIDList[mixerblockgroup.OutputChannels.Length];

			for (int index = 0; index < OutputChannels.Length; index++)
			{
				OutputChannels[index] = new CIDList (mixerblockgroup.OutputChannels[index]);
			}

			InputGroups = new CIDList[mixerblockgroup.InputGroups.Length];

			for (int index = 0; index < InputGroups.Length; index++)
			{
				InputGroups[index] = new CIDList (mixerblockgroup.InputGroups[index]);
			}

			OutputGroups = new CIDList[mixerblockgroup.OutputGroups.Length];

			for (int index = 0; index < OutputGroups.Length; index++)
			{
				OutputGroups[index] = new CIDList (mixerblockgroup.OutputGroups[index]);
			}

		}

		public override bool Equals(object other)
		{

			// Two groups are equal only if the scalars, LocationID and all four lists match
			// element by element, in order.
			return other is CMixerBlockGroup &&
				_MixerBlockGroup.ID == ((CMixerBlockGroup)other)._MixerBlockGroup.ID && 
				_MixerBlockGroup.ModelID == ((CMixerBlockGroup)other)._MixerBlockGroup.ModelID && 
				_LocationID.Equals(((CMixerBlockGroup)other)._LocationID) &&
				InputChannelsEquals(((CMixerBlockGroup)other)._InputChannels) &&
				OutputChannelsEquals(((CMixerBlockGroup)other)._OutputChannels) &&
				InputGroupsEquals(((CMixerBlockGroup)other)._InputGroups) &&
				OutputGroupsEquals(((CMixerBlockGroup)other)._OutputGroups);

		}

		public override int GetHashCode()
		{
			// Hashing on ID alone fits Equals, since equal groups always share an ID.
			return _MixerBlockGroup.ID.GetHashCode();
		}

		public virtual bool IsValid()
		{

			return (IsValidID (_MixerBlockGroup.ID) && IsValidModelID (_MixerBlockGroup.ModelID));

		}

		/// <summary>
		/// Sub-payloads are built first so their lengths can size the buffer. The body is laid out
		/// as ID, ModelID, the LocationID payload, and then for each list a 4-byte count followed
		/// by its items. Numbers use BitConverter, so they are in the machine's byte order. Any
		/// exception gives false and leaves payload with a partial body.
		/// </summary>
		public virtual bool GetPayloadData (out C1Packet.SPayload payload)
		{

			bool ret = true;

			C1Packet.InitPayload (out payload, (int)Constants.EPayloadType.MIXERBLOCKGROUP, (int)Constants.EPayloadVersion.MIXERBLOCKGROUP);

			try
			{

				C1Packet.SPayload LocationID_payload;
				_LocationID.GetPayloadData (out LocationID_payload);

				uint variableDataLength = 0;
				C1Packet.SPayload[] InputChannels_payload = new C1Packet.SPayload[_InputChannels.Length];

				for (int index = 0; index < _InputChannels.Length; index++)
				{
					_InputChannels [index].GetPayloadData (out InputChannels_payload [index]);
					variableDataLength += InputChannels_payload [index].Header.PayloadLength;
				}

				C1Packet.SPayload[] OutputChannels_payload = new C1Packet.SPayload[_OutputChannels.Length];

				for (int index = 0; index < _OutputChannels.Length; index++)
				{
					_OutputChannels [index].GetPayloadData (out OutputChannels_payload [index]);
					variableDataLength += OutputChannels_payload [index].Header.PayloadLength;
				}

				C1Packet.SPayload[] InputGroups_payload = new C1Packet.SPayload[_InputGroups.Length];

				for (int index = 0; index < _InputGroups.Length; index++)
				{
					_InputGroups [index].GetPayloadData (out InputGroups_payload [index]);
					variableDataLength += InputGroups_payload [index].Header.PayloadLength;
				}

				C1Packet.SPayload[] OutputGroups_payload = new C1Packet.SPayload[_OutputGroups.Length];

				for (int index = 0; index < _OutputGroups.Length; index++)
				{
					_OutputGroups [index].GetPayloadData (out OutputGroups_payload [index]);
					variableDataLength += OutputGroups_payload [index].Header.PayloadLength;
				}

				uint offset = 0;
				// The 8 is ID plus ModelID and the four 4s are the list counts. Example: a 20-byte
				// LocationID and two 12-byte input channels, with the other lists empty, give
				// 8+20+16+24 = 68 bytes.
				uint arraySize = 8 + LocationID_payload.Header.PayloadLength + 4 + 4 + 4 + 4 + variableDataLength;
				payload.Payload = new byte[arraySize];
				BitConverter.GetBytes(_MixerBlockGroup.ID).CopyTo(payload.Payload, offset);
				offset += 4;

				BitConverter.GetBytes(_MixerBlockGroup.ModelID).CopyTo(payload.Payload, offset);
				offset += 4;

				C1Packet.PayloadToByteArray(LocationID_payload).CopyTo(payload.Payload, offset);
				// Each write moves offset forward by the sub-payload's header length, the same
				// figure used to size the buffer.
				offset += LocationID_payload.Header.PayloadLength;

				BitConverter.GetBytes(_InputChannelsCount).CopyTo(payload.Payload, offset);
				offset += 4;

				for (int index = 0; index < _InputChannels.Length; index++)
				{
					C1Packet.PayloadToByteArray(InputChannels_payload[index]).CopyTo(payload.Payload, offset);
					offset += InputChannels_payload[index].Header.PayloadLength;
				}

				BitConverter.GetBytes(_OutputChannelsCount).CopyTo(payload.Payload, offset);
				offset += 4;

				for (int index = 0; index < _OutputChannels.Length; index++)
				{
					C1Packet.PayloadToByteArray(OutputChannels_payload[index]).CopyTo(payload.Payload, offset);
					offset += OutputChannels_payload[index].Header.PayloadLength;
				}

				BitConverter.GetBytes(_InputGroupsCount).CopyTo(payload.Payload, offset);
				offset += 4;

				for (int index = 0; index < _InputGroups.Length; index++)
				{
					C1Packet.PayloadToByteArray(InputGroups_payload[index]).CopyTo(payload.Payload, offset);
					offset += InputGroups_payload[index].Header.PayloadLength;
				}

				BitConverter.GetBytes(_OutputGroupsCount).CopyTo(payload.Payload, offset);
				offset += 4;

				for (int index = 0; index < _OutputGroups.Length; index++)
				{
					C1Packet.PayloadToByteArray(OutputGroups_payload[index]).CopyTo(payload.Payload, offset);
					offset += OutputGroups_payload[index].Header.PayloadLength;
				}

				// Sets the header length from the finished body, so the header matches the bytes
				// just written.
				C1Packet.CalculatePayloadLength(ref payload);

			}
			catch
			{

				ret = false;

			}

			return ret;

		}

		/// <summary>
		/// Rejects any payload whose header type is not MIXERBLOCKGROUP. With isCopy, the ID,
		/// ModelID and LocationID bytes are still stepped over but not applied, while all four
		/// lists are always rebuilt. With sendNotifications false, child events are held back and
		/// one "MixerBlockGroup" event is raised at the end.
		/// </summary>
		public virtual bool SetPayloadData (C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{

			bool ret = true;

			if (payload.Header.PayloadType == (int)Constants.EPayloadType.MIXERBLOCKGROUP)
			{

				try
				{

                    if (!sendNotifications)
					    _SendNotification = false;

                    uint index = 0;

                    if(!isCopy)
					    ID = BitConverter.ToUInt32(payload.Payload, (int)index);

					// The offset advances even when isCopy skips the assignment, so the fields
					// after it are still read from the right place.
					index += 4;

					if(!isCopy)
						ModelID = BitConverter.ToUInt32(payload.Payload, (int)index);

					index += 4;

					// ByteArrayToPayload moves index past the whole LocationID payload, header
					// included.
					C1Packet.SPayload LocationID_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if(!isCopy)
						LocationID.SetPayloadData(LocationID_payload, isCopy, sendNotifications);

					// ReadArrayCount throws FormatException if the count is larger than the bytes
					// left; the catch below turns that into false.
					_InputChannelsCount = ReadArrayCount(payload.Payload, ref index);
					// The backing array is replaced directly, so the new count and array stay in
					// step, and any old children are dropped.
					_InputChannels = new CIDList[_InputChannelsCount];

					for (int i = 0; i < _InputChannelsCount; i++)
					{
						C1Packet.SPayload InputChannels_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						InputChannels[i] = new CIDList();
						// A child that fails stops this list with false, but reading goes on with
						// the next count at the current offset.
						if (!InputChannels[i].SetPayloadData(InputChannels_payload, isCopy, sendNotifications))
						{
							ret = false;
							break;
						}
					}

					_OutputChannelsCount = ReadArrayCount(payload.Payload, ref index);
					_OutputChannels = new CIDList[_OutputChannelsCount];

					for (int i = 0; i < _OutputChannelsCount; i++)
					{
						C1Packet.SPayload OutputChannels_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						OutputChannels[i] = new CIDList();
						if (!OutputChannels[i].SetPayloadData(OutputChannels_payload, isCopy, sendNotifications))
						{
							ret = false;
							break;
						}
					}

					_InputGroupsCount = ReadArrayCount(payload.Payload, ref index);
					_InputGroups = new CIDList[_InputGroupsCount];

					for (int i = 0; i < _InputGroupsCount; i++)
					{
						C1Packet.SPayload InputGroups_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						InputGroups[i] = new CIDList();
						if (!InputGroups[i].SetPayloadData(InputGroups_payload, isCopy, sendNotifications))
						{
							ret = false;
							break;
						}
					}

					_OutputGroupsCount = ReadArrayCount(payload.Payload, ref index);
					_OutputGroups = new CIDList[_OutputGroupsCount];

					for (int i = 0; i < _OutputGroupsCount; i++)
					{
						C1Packet.SPayload OutputGroups_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						OutputGroups[i] = new CIDList();
						if (!OutputGroups[i].SetPayloadData(OutputGroups_payload, isCopy, sendNotifications))
						{
							ret = false;
							break;
						}
					}


					// The flag is restored and the summary event raised here once all four lists
					// have been read, or in the catch below if reading throws.
					if (!sendNotifications)
					{
						_SendNotification = true;
						OnPropertyChanged("MixerBlockGroup");
					}

				}
				catch
				{
					// Any exception, such as a short buffer or a bad count, ends the read with
					// false. The arrays read up to that point stay in place.
					ret = false;
					if (!sendNotifications)
					{
						_SendNotification = true;
						OnPropertyChanged("MixerBlockGroup");
					}
				}

			}
			else
			{
				ret = false;
			}

            return ret;

		}

		/// <summary>
		/// With addNode, this object's path becomes the given parent path plus one node holding
		/// this ID and the MIXERBLOCKGROUP type. For example, a 2-node parent path gives a 3-node
		/// path. In either case the resulting path is then passed to every child in all four lists,
		/// so children extend this path.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{

			if (addNode)
			{

				CIDNode node = new CIDNode();
				node.ObjectID = ID;
				node.Type = (uint)Constants.EPayloadType.MIXERBLOCKGROUP;

				CIDNode[] newNodes = new CIDNode[nodes.Length + 1];

				for (int i = 0; i < nodes.Length; i++)
				{
					newNodes[i] = nodes[i];
				}

				newNodes[newNodes.Length - 1] = node;

				LocationID.VersionNumber = 1;
				// Count is stored as a byte, so a path longer than 255 nodes would wrap.
				LocationID.Count = (byte)newNodes.Length;
				LocationID.IDNode = newNodes;

				C1Packet.SPayload payload;
				LocationID.GetPayloadData(out payload);
				// TotalSize is taken from the serialised length of the path that was just built,
				// so it must be set after IDNode and Count.
				LocationID.TotalSize = payload.Header.PayloadLength;

			}

			foreach (var item in _InputChannels)
			{
				item.SetLocationNodes (LocationID.IDNode);
			}

			foreach (var item in _OutputChannels)
			{
				item.SetLocationNodes (LocationID.IDNode);
			}

			foreach (var item in _InputGroups)
			{
				item.SetLocationNodes (LocationID.IDNode);
			}

			foreach (var item in _OutputGroups)
			{
				item.SetLocationNodes (LocationID.IDNode);
			}

		}

		/// <summary>
		/// Returns this object when the target path equals its own path. It asks the children when
		/// its own path is a strict prefix of the target, and returns null otherwise. For example,
		/// with a 3-node own path, a 4-node target with the same first 3 nodes goes to the
		/// children.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{

			object obj = null;

			CLocationID thisLocationID = LocationID;

			// A target shorter than this object's path can never lead here or below, so it gives
			// null at once.
			if (thisLocationID.Count <= locationid.Count)
			{

				bool match = true;

				for (ushort index = 0; index < thisLocationID.Count; index++)
				{
					if (!thisLocationID.IDNode[index].Equals(locationid.IDNode[index]))
					{
						match = false;
						break;
					}
				}

				if (match)
				{
					if (locationid.Count > thisLocationID.Count)
					{
						obj = GetLocalObjectFromChild(locationid);
					}
					else
					{
						obj = this;
					}
				}

			}

			return obj;

		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. On an exact match it copies the values of
		/// obj in, but only when obj is a CMixerBlockGroup; for any other type it returns false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{

			bool ret = false;

			CLocationID thisLocationID = LocationID;

			if (thisLocationID.Count <= locationid.Count)
			{

				bool match = true;

				for (ushort index = 0; index < thisLocationID.Count; index++)
				{
					if (!thisLocationID.IDNode[index].Equals(locationid.IDNode[index]))
					{
						match = false;
						break;
					}
				}

				if (match)
				{
					if (locationid.Count > thisLocationID.Count)
					{
						ret = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CMixerBlockGroup)
					{
						SetValues((CMixerBlockGroup)obj);
						ret = true;
					}
				}

			}

			return ret;

		}

		/// <summary>
		/// Finds the object at the path first. On this object, 154 returns ID, 232 returns ModelID
		/// and any other key returns null. Any other object gets the call through dynamic binding,
		/// so that object must have a matching GetValue at run time.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{

			object ret = null;

			object obj = GetLocalObject(locationid);

			if (obj != null)
			{
				if (obj is CMixerBlockGroup)
				{
					switch (propertyid)
					{
					case 154:
						ret = ID;
						break;
					case 232:
						ret = ModelID;
						break;
					}
				}
				else
				{
					ret = ((dynamic)obj).GetValue(locationid, propertyid);
				}
			}

			return ret;

		}

		/// <summary>
		/// On this object, it returns true even when propertyid matches neither key, and nothing is
		/// changed in that case. Convert.ToUInt32 throws on values that are not numeric or are out
		/// of range.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{

			bool ret = false;

			object obj = GetLocalObject(locationid);

			if (obj != null)
			{
				if (obj is CMixerBlockGroup)
				{
					switch (propertyid)
					{
					case 154:
						ID = Convert.ToUInt32(value);
						break;
					case 232:
						ModelID = Convert.ToUInt32(value);
						break;
					}
					ret = true;
				}
				else
				{
					ret = ((dynamic)obj).SetValue(locationid, propertyid, value);
				}
			}

			return ret;

		}

		/// <summary>
		/// Writes one element named "MixerBlockGroup", or name + "_MixerBlockGroup". It carries ID,
		/// ModelID, the unknown attributes and the four count attributes, then a LocationID child,
		/// four wrapper elements holding indexed children, and finally the unknown nodes. rootNode
		/// is changed only once everything has succeeded, so any failure leaves it untouched.
		/// </summary>
		public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
		{

			bool ret = true;

			try
			{

				XElement node = new XElement(name == "" ? "MixerBlockGroup" : name + "_MixerBlockGroup");
				node.SetAttributeValue ("XmlArrayIndex", index);
				node.SetAttributeValue ("ID", _MixerBlockGroup.ID);
				node.SetAttributeValue ("ModelID", _MixerBlockGroup.ModelID);

				foreach (XAttribute attribute in _UnknownAttributes)
				{
					node.SetAttributeValue(attribute.Name, attribute.Value);
				}

				ret = LocationID.ToXml(ref node, "LocationID");
				if (!ret)
				    return ret;

				// The count is written as an attribute so that FromXml can size the array before
				// it reads the wrapper's children.
				node.SetAttributeValue ("_InputChannelsCount", _InputChannelsCount);

				XElement InputChannels_node = new XElement("InputChannels");
				for (uint i = 0; i < _InputChannelsCount; i++)
				{
					// Each child is given its index, which it stores as XmlArrayIndex so FromXml
					// can put it back in the same slot.
					ret = InputChannels[i].ToXml(ref InputChannels_node, "InputChannels", i);
					if(!ret)
						return ret;
				}

				node.Add(InputChannels_node);

				node.SetAttributeValue ("_OutputChannelsCount", _OutputChannelsCount);

				XElement OutputChannels_node = new XElement("OutputChannels");
				for (uint i = 0; i < _OutputChannelsCount; i++)
				{
					ret = OutputChannels[i].ToXml(ref OutputChannels_node, "OutputChannels", i);
					if(!ret)
						return ret;
				}

				node.Add(OutputChannels_node);

				node.SetAttributeValue ("_InputGroupsCount", _InputGroupsCount);

				XElement InputGroups_node = new XElement("InputGroups");
				for (uint i = 0; i < _InputGroupsCount; i++)
				{
					ret = InputGroups[i].ToXml(ref InputGroups_node, "InputGroups", i);
					if(!ret)
						return ret;
				}

				node.Add(InputGroups_node);

				node.SetAttributeValue ("_OutputGroupsCount", _OutputGroupsCount);

				XElement OutputGroups_node = new XElement("OutputGroups");
				for (uint i = 0; i < _OutputGroupsCount; i++)
				{
					ret = OutputGroups[i].ToXml(ref OutputGroups_node, "OutputGroups", i);
					if(!ret)
						return ret;
				}

				node.Add(OutputGroups_node);
				


				foreach (XElement unknownNode in _UnknownNodes)
				{
					node.Add(unknownNode);
				}

				rootNode.Add(node);

			}
			catch
			{
				ret = false;
			}

			return ret;

		}

		/// <summary>
		/// Reads all root attributes first, so the four counts are known before any list element is
		/// handled. Existing children are reused when the array length already matches the count,
		/// so their state is merged into, not replaced. Failures from a child return false with
		/// notifications back on but no summary event. Exceptions are rethrown once the flag has
		/// been restored.
		/// </summary>
		public virtual bool FromXml (XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{

			bool ret = true;

			uint index = 0;

			// Cleared before parsing so that a repeated load does not pile up old unknown content.
			_UnknownAttributes.Clear ();
			_UnknownNodes.Clear ();

            if (!sendNotifications)
                _SendNotification = false;
			try
			{

            foreach (XAttribute attribute in rootNode.Attributes())
			{

				string name2 = attribute.Name.LocalName;

				switch (name2)
				{

				case "_InputChannelsCount":
					_InputChannelsCount = Convert.ToUInt32 (attribute.Value);
					break;

				case "_OutputChannelsCount":
					_OutputChannelsCount = Convert.ToUInt32 (attribute.Value);
					break;

				case "_InputGroupsCount":
					_InputGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;

				case "_OutputGroupsCount":
					_OutputGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;

				case "XmlArrayIndex":
					index = Convert.ToUInt32(attribute.Value);
					break;

				case "ID":
					if (!isCopy)
						ID = Convert.ToUInt32 (attribute.Value);
					break;

				case "ModelID":
					if (!isCopy)
						ModelID = Convert.ToUInt32 (attribute.Value);
					break;

				default:
					_UnknownAttributes.Add (attribute);
					break;

				}

			}

			foreach (XNode node in rootNode.Elements())
			{

				XElement child = (XElement)node;

				string name2 = child.Name.LocalName;

				switch (name2)
				{

				case "InputChannels_IDList":
				case "InputChannels":

					// The array is replaced only when the length differs from the count read from
					// the attribute; a missing count attribute keeps the current count.
					if(InputChannels.Length != _InputChannelsCount)
						InputChannels = new CIDList[_InputChannelsCount];

					foreach (XNode node2 in child.Elements())
					{

						XElement child2 = (XElement)node2;

						name2 = child2.Name.LocalName;

						if (name2 == "InputChannels" || name2 == "InputChannels_IDList")
						{
							// The slot comes from each child's XmlArrayIndex. An index not below
							// the count, or a missing attribute, throws into the catch below.
							index = Convert.ToUInt32 (child2.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);

							if (InputChannels [index] == null)
								InputChannels [index] = new CIDList();

							ret = InputChannels[index].FromXml (child2, "", isCopy, sendNotifications);
							if (!ret)
								return EndNotificationSuppression (ret, sendNotifications);
						}
						else
						{
							_UnknownNodes.Add (child2);
						}

					}

					break;

				case "OutputChannels_IDList":
				case "OutputChannels":

					if(OutputChannels.Length != _OutputChannelsCount)
						OutputChannels = new CIDList[_OutputChannelsCount];

					foreach (XNode node2 in child.Elements())
					{

						XElement child2 = (XElement)node2;

						name2 = child2.Name.LocalName;

						if (name2 == "OutputChannels" || name2 == "OutputChannels_IDList")
						{
							index = Convert.ToUInt32 (child2.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);

							if (OutputChannels [index] == null)
								OutputChannels [index] = new CIDList();

							ret = OutputChannels[index].FromXml (child2, "", isCopy, sendNotifications);
							if (!ret)
								return EndNotificationSuppression (ret, sendNotifications);
						}
						else
						{
							_UnknownNodes.Add (child2);
						}

					}

					break;

				case "InputGroups_IDList":
				case "InputGroups":

					if(InputGroups.Length != _InputGroupsCount)
						InputGroups = new CIDList[_InputGroupsCount];

					foreach (XNode node2 in child.Elements())
					{

						XElement child2 = (XElement)node2;

						name2 = child2.Name.LocalName;

						if (name2 == "InputGroups" || name2 == "InputGroups_IDList")
						{
							index = Convert.ToUInt32 (child2.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);

							if (InputGroups [index] == null)
								InputGroups [index] = new CIDList();

							ret = InputGroups[index].FromXml (child2, "", isCopy, sendNotifications);
							if (!ret)
								return EndNotificationSuppression (ret, sendNotifications);
						}
						else
						{
							_UnknownNodes.Add (child2);
						}

					}

					break;

				case "OutputGroups_IDList":
				case "OutputGroups":

					if(OutputGroups.Length != _OutputGroupsCount)
						OutputGroups = new CIDList[_OutputGroupsCount];

					foreach (XNode node2 in child.Elements())
					{

						XElement child2 = (XElement)node2;

						name2 = child2.Name.LocalName;

						if (name2 == "OutputGroups" || name2 == "OutputGroups_IDList")
						{
							index = Convert.ToUInt32 (child2.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);

							if (OutputGroups [index] == null)
								OutputGroups [index] = new CIDList();

							ret = OutputGroups[index].FromXml (child2, "", isCopy, sendNotifications);
							if (!ret)
								return EndNotificationSuppression (ret, sendNotifications);
						}
						else
						{
							_UnknownNodes.Add (child2);
						}

					}

					break;

				case "LocationID":
				case "LocationID_LocationID":

					ret = LocationID.FromXml (child);
					if (!ret)
						return EndNotificationSuppression (ret, sendNotifications);

					break;

				default:
					// Unrecognised children, like unknown items inside the list wrappers, are kept
					// for ToXml to write back.
					_UnknownNodes.Add (child);
					break;

				}

			}

			}
			catch
			{
				if (!sendNotifications)
					_SendNotification = true;
				// The flag is restored before the rethrow, so a failed load does not leave events
				// switched off.
				throw;
			}
			if (!sendNotifications)
			{
				_SendNotification = true;
				OnPropertyChanged("MixerBlockGroup");
			}

			return ret;

		}

		/// <summary>
		/// Checks the range, then the step. For example, if the step were 5, 12 would fail unless
		/// it equalled the maximum. With the current step of 1 only the range check matters.
		/// </summary>
		protected bool IsValidID(uint id)
		{

			bool ret = true;

			if(id < ID_Min || id > ID_Max)
			{
				ret = false;
			}
			else if(ID_Increment > 1)
			{
				if(id % ID_Increment != 0)
				{
					if (id != ID_Max)
					{
						ret = false;
					}
				}
			}

			return ret;

		}

		protected bool IsValidModelID(uint modelid)
		{

			bool ret = true;

			if(modelid < ModelID_Min || modelid > ModelID_Max)
			{
				ret = false;
			}
			else if(ModelID_Increment > 1)
			{
				if(modelid % ModelID_Increment != 0)
				{
					if (modelid != ModelID_Max)
					{
						ret = false;
					}
				}
			}

			return ret;

		}

		/// <summary>
		/// Reads a 4-byte count and moves index past it. The count is then checked against the
		/// bytes left after it. For example, a 40-byte buffer with index 32 leaves 4 bytes after
		/// the count, so any count above 4 throws.
		/// </summary>
		private static uint ReadArrayCount(byte[] data, ref uint index)
		{
			uint count = BitConverter.ToUInt32(data, (int)index);
			index += 4;
			if (count > data.Length - index)
				throw new FormatException("Array count exceeds payload length.");
			return count;
		}

		/// <summary>
		/// Used on early-return paths: it turns notifications back on but raises no summary event.
		/// </summary>
		private bool EndNotificationSuppression(bool ret, bool sendNotifications)
		{
			if (!sendNotifications)
				_SendNotification = true;
			return ret;
		}

		/// <summary>
		/// Rebuilds the array from the current count, with a new CIDList in each slot, so the count
		/// must be set first.
		/// </summary>
		private void SetInputChannelsArray ()
		{

			_InputChannels = new CIDList[_InputChannelsCount];

			for (int i = 0; i < _InputChannelsCount; i++)
			{
				_InputChannels [i] = new CIDList ();
			}

		}

		private void SetOutputChannelsArray ()
		{

			_OutputChannels = new CIDList[_OutputChannelsCount];

			for (int i = 0; i < _OutputChannelsCount; i++)
			{
				_OutputChannels [i] = new CIDList ();
			}

		}

		private void SetInputGroupsArray ()
		{

			_InputGroups = new CIDList[_InputGroupsCount];

			for (int i = 0; i < _InputGroupsCount; i++)
			{
				_InputGroups [i] = new CIDList ();
			}

		}

		private void SetOutputGroupsArray ()
		{

			_OutputGroups = new CIDList[_OutputGroupsCount];

			for (int i = 0; i < _OutputGroupsCount; i++)
			{
				_OutputGroups [i] = new CIDList ();
			}

		}

		public bool LocationIDEquals (CLocationID other)
		{
			return _LocationID.Equals(other);
		}

		/// <summary>
		/// Lengths must match, then elements are compared in order and the first mismatch stops the
		/// loop. other must not be null.
		/// </summary>
		public bool InputChannelsEquals (CIDList[] other)
		{

			bool ret = true;

			if (_InputChannels.Length != other.Length)
				return false;

			for (int index = 0; index < other.Length; index++)
			{
				ret = _InputChannels [index].Equals (other [index]);
				if (!ret)
					break;
			}

			return ret;

		}

		public bool OutputChannelsEquals (CIDList[] other)
		{

			bool ret = true;

			if (_OutputChannels.Length != other.Length)
				return false;

			for (int index = 0; index < other.Length; index++)
			{
				ret = _OutputChannels [index].Equals (other [index]);
				if (!ret)
					break;
			}

			return ret;

		}

		public bool InputGroupsEquals (CIDList[] other)
		{

			bool ret = true;

			if (_InputGroups.Length != other.Length)
				return false;

			for (int index = 0; index < other.Length; index++)
			{
				ret = _InputGroups [index].Equals (other [index]);
				if (!ret)
					break;
			}

			return ret;

		}

		public bool OutputGroupsEquals (CIDList[] other)
		{

			bool ret = true;

			if (_OutputGroups.Length != other.Length)
				return false;

			for (int index = 0; index < other.Length; index++)
			{
				ret = _OutputGroups [index].Equals (other [index]);
				if (!ret)
					break;
			}

			return ret;

		}

		/// <summary>
		/// Searches the lists in a fixed order: input channels, output channels, input groups, then
		/// output groups. The first child that resolves the path wins, so a path that two children
		/// could match resolves to the earlier one.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{

			object ret = null;

			if (ret == null)
			{
				for (int index = 0; index < _InputChannels.Length; index++)
				{
					ret = _InputChannels[index].GetLocalObject(locationid);
					if (ret != null)
						break;
				}
			}

			if (ret == null)
			{
				for (int index = 0; index < _OutputChannels.Length; index++)
				{
					ret = _OutputChannels[index].GetLocalObject(locationid);
					if (ret != null)
						break;
				}
			}

			if (ret == null)
			{
				for (int index = 0; index < _InputGroups.Length; index++)
				{
					ret = _InputGroups[index].GetLocalObject(locationid);
					if (ret != null)
						break;
				}
			}

			if (ret == null)
			{
				for (int index = 0; index < _OutputGroups.Length; index++)
				{
					ret = _OutputGroups[index].GetLocalObject(locationid);
					if (ret != null)
						break;
				}
			}

			return ret;

		}

		/// <summary>
		/// Tries the children in the same order as GetLocalObjectFromChild and stops at the first
		/// one that accepts the object.
		/// </summary>
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{

			bool ret = false;

			if (!ret)
			{
				for (int index = 0; index < _InputChannels.Length; index++)
				{
					ret = _InputChannels[index].SetLocalObject(locationid, obj);
					if (ret)
						break;
				}
			}

			if (!ret)
			{
				for (int index = 0; index < _OutputChannels.Length; index++)
				{
					ret = _OutputChannels[index].SetLocalObject(locationid, obj);
					if (ret)
						break;
				}
			}

			if (!ret)
			{
				for (int index = 0; index < _InputGroups.Length; index++)
				{
					ret = _InputGroups[index].SetLocalObject(locationid, obj);
					if (ret)
						break;
				}
			}

			if (!ret)
			{
				for (int index = 0; index < _OutputGroups.Length; index++)
				{
					ret = _OutputGroups[index].SetLocalObject(locationid, obj);
					if (ret)
						break;
				}
			}

			return ret;

		}

		#endregion

		#region INotifyPropertyChanged interface

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Events are raised only when someone is subscribed and suppression is not active; events
		/// held back during suppression are not replayed later.
		/// </summary>
		protected virtual void OnPropertyChanged (string name)
		{

			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged (this, new PropertyChangedEventArgs (name));
			}

		}

		#endregion

	}

}
