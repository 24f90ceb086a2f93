/*
 * Holds one output reference's custom properties: an ID, the ID of its output reference, a name of
 * up to 64 characters, two location paths and two lists of COutputRefCpt children. It converts
 * them to and from a binary payload and XML. GetPayloadData writes the fields in a fixed order,
 * and SetPayloadData reads them back in that order with a moving index; each nested object adds
 * its own sub-payload. Property setters raise PropertyChanged unless _SendNotification is cleared,
 * which the bulk loaders do when sendNotifications is false before raising one combined event.
 * LocationID paths let GetValue and SetValue reach this object or a child by property ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{    
	public partial class COutputRefCustomProps : IRRoomRObj, INotifyPropertyChanged
	{
	#region Standard Implementation
		/// <summary>
		/// Sequential layout with no padding, and Name is declared as an inline string of 64
		/// characters for marshalling. GetPayloadData and SetPayloadData build and read the bytes
		/// by hand rather than from this layout.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
		private struct SOutputRefCustomProps
		{
			public UInt32 	ID;
			public UInt32 	OutputRefID;
			[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
			public String 	Name;
		}
		
		/// <summary>
		/// Backing store for ID, OutputRefID and Name. Equals and IsValid read it directly,
		/// bypassing the setters.
		/// </summary>
		private SOutputRefCustomProps	_OutputRefCustomProps;

		/// <summary>
		/// Path from the root to this object. SetLocationNodes rebuilds it, and GetLocalObject and
		/// SetLocalObject match requests against it.
		/// </summary>
		private CLocationID			_LocationID					= new CLocationID();    // @cmember AComponentProps ID
		
		private CLocationID			_OutputChannelLocationID	= new CLocationID();    // @cmember AComponentProps ID
		
		/// <summary>
		/// Kept in step with _ExclusionOutputRefCptsCount by the property setter, SetPayloadData
		/// and SetDefaultValues. The count field, not the array length, is what gets serialized.
		/// </summary>
		private COutputRefCpt[]		_ExclusionOutputRefCpts;          // @cmember aggregated  ExclusionOutputRefCpts
		
		private UInt32				_ExclusionOutputRefCptsCount;  // @cmember Count of ExclusionOutputRefCpts

		
		private COutputRefCpt[]		_MicRefOutputRefCpts;          // @cmember aggregated  MicRefOutputRefCpts
		
		private UInt32				_MicRefOutputRefCptsCount;  // @cmember Count of MicRefOutputRefCpts


		/// <summary>
		/// Elements and attributes that FromXml did not recognize. ToXml writes them back so
		/// unknown XML survives a round trip, and FromXml clears both lists each time it starts.
		/// </summary>
		protected List<XElement>	_UnknownNodes		= new List<XElement>(); // @cmember All unknown XElements from opXml
		protected List<XAttribute>	_UnknownAttributes	= new List<XAttribute>(); // @cmember All unknown XAttributes from opXml

        /// <summary>
        /// While false, OnPropertyChanged raises nothing. The bulk loaders clear it when
        /// sendNotifications is false and restore it afterwards.
        /// </summary>
        private bool _SendNotification = true;

		
		/// <summary>
		/// Starts with an empty name and empty child arrays, then SetDefaultValues assigns the
		/// defaults through the property setters.
		/// </summary>
		public COutputRefCustomProps()
		{
			_OutputRefCustomProps.Name		= String.Empty;		// @cfield String Name
			_ExclusionOutputRefCptsCount    = 0;
			_ExclusionOutputRefCpts			= new COutputRefCpt[(int)_ExclusionOutputRefCptsCount];
 			_MicRefOutputRefCptsCount       = 0;
			_MicRefOutputRefCpts			= new COutputRefCpt[(int)_MicRefOutputRefCptsCount];
			
			SetDefaultValues();
		}
		
		/// <summary>
		/// Deep copy: the default constructor runs first, then SetValues copies every field and
		/// clones the nested objects, so the two instances share no children.
		/// </summary>
		public COutputRefCustomProps(COutputRefCustomProps outputrefcustomprops)
			:this()    // Call "default" constructor
		{
			SetValues(outputrefcustomprops);
		}
		
	    public COutputRefCustomProps(C1Packet.SPayload payload)
		    :this()
        {
	        // SetPayloadData returns false for a payload of another type or a parse failure. That
	        // result is ignored here, so the object keeps its defaults or a partial load.
	        SetPayloadData(payload);
        }

	    public COutputRefCustomProps(Byte[] data)
		    :this()
        {
		    uint index = 0;		
	        // data must begin with one serialized payload; ByteArrayToPayload reads it from offset
	        // 0, and the advanced index is discarded.
	        SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index));
        }

        ~COutputRefCustomProps()
        {
        }

	#endregion
	
	#region Properties

		public  UInt32 ID   // @cmember unique object ID
		{
			get { return _OutputRefCustomProps.ID; }
			// Stores the value and raises PropertyChanged("ID") only when IsValidID accepts it. A
			// rejected value is dropped without an exception or event.
			set
			{
				UInt32 val = value; // Check value
				if(val > UInt32.MaxValue) { val = UInt32.MaxValue; }
				if(val < 0) { val = 0; }
				if (IsValidID(val))
				{
					_OutputRefCustomProps.ID = val;
					OnPropertyChanged("ID");
				}
			} // end set
		} // end property ID
		
		public  UInt32 OutputRefID   // @cmember 
		{
			get { return _OutputRefCustomProps.OutputRefID; }
			set
			{
				UInt32 val = value; // Check value
				if(val > UInt32.MaxValue) { val = UInt32.MaxValue; }
				if(val < 0) { val = 0; }
				if (IsValidOutputRefID(val))
				{
					_OutputRefCustomProps.OutputRefID = val;
					OnPropertyChanged("OutputRefID");
				}
			} // end set
		} // end property OutputRefID
		
		public  String Name   // @cmember 
		{
			get { return _OutputRefCustomProps.Name; }
			// A value rejected by IsValidName (null, or longer than 64 characters) is ignored, so
			// Name keeps its previous value.
			set
			{
				String val = value; // Check value
				if (IsValidName(val))
				{
					_OutputRefCustomProps.Name = val;
					OnPropertyChanged("Name");
				}
			} // end set
		} // end property Name
		
	    /// <summary>
	    /// can be a Room, SourceDev, OutputDev, InputDev, VirtualDev
	    /// </summary>	
		public CLocationID LocationID
		{
			// Returns the live instance, so callers such as SetLocationNodes change this object's
			// path in place. The setter raises no event.
			get { return _LocationID;  }
			set { _LocationID = value; }
		}
		
	    /// <summary>
	    /// can be a Room, SourceDev, OutputDev, InputDev, VirtualDev
	    /// </summary>	
		public CLocationID OutputChannelLocationID
		{
			get { return _OutputChannelLocationID;  }
			set { _OutputChannelLocationID = value; }
		}
		
		public COutputRefCpt[] ExclusionOutputRefCpts
		{
			get { return _ExclusionOutputRefCpts;  }
			set 
			{
				// The count follows the array because GetPayloadData and ToXml serialize the count
				// field. A null value is stored first, and then value.Length throws
				// NullReferenceException.
				_ExclusionOutputRefCpts = value;
				_ExclusionOutputRefCptsCount = (uint)value.Length;
			}
		}
		
		public COutputRefCpt[] MicRefOutputRefCpts
		{
			get { return _MicRefOutputRefCpts;  }
			set 
			{
				_MicRefOutputRefCpts = value;
				_MicRefOutputRefCptsCount = (uint)value.Length;
			}
		}
		
	#endregion
	
	#region Primitive Property Information 

		/// <summary>
		/// Static metadata giving each primitive property's range, default, step and protocol
		/// property ID. The PropertyID values are the keys GetValue and SetValue switch on.
		/// </summary>
		public static UInt32 ID_Max { get { return UInt32.MaxValue; } }
    	public static UInt32 ID_Min { get { return (UInt32)0; } }
    	public static UInt32 ID_Default { get { return (UInt32)0; } }
		public static UInt32 ID_Increment { get { return (UInt32)1; } }
		public static byte ID_Precision { get { return (byte)1; } }
		public static bool ID_ReadOnly { get { return false; } }
		public static UInt32 ID_ArrayCount { get { return (UInt32)0; } }
		public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static UInt32 ID_PropertyID { get { return (UInt32)154; } }
		public static UInt32 OutputRefID_Max { get { return UInt32.MaxValue; } }
    	public static UInt32 OutputRefID_Min { get { return (UInt32)0; } }
    	public static UInt32 OutputRefID_Default { get { return (UInt32)0; } }
		public static UInt32 OutputRefID_Increment { get { return (UInt32)1; } }
		public static byte OutputRefID_Precision { get { return (byte)1; } }
		public static bool OutputRefID_ReadOnly { get { return false; } }
		public static UInt32 OutputRefID_ArrayCount { get { return (UInt32)0; } }
		public static String OutputRefID_Description { get { return "ID of the associated OutputRef object"; } }
		public static UInt32 OutputRefID_PropertyID { get { return (UInt32)66080; } }
		/// <summary>
		/// 64 matches the length limit in IsValidName and the SizeConst on the struct field.
		/// </summary>
		public static UInt32 Name_Max { get { return (UInt32)64; } }
    	public static UInt32 Name_Min { get { return (UInt32)0; } }
    	public static String Name_Default { get { return "1"; } }
		public static UInt32 Name_Increment { get { return (UInt32)1; } }
		public static byte Name_Precision { get { return (byte)1; } }
		public static bool Name_ReadOnly { get { return false; } }
		public static UInt32 Name_ArrayCount { get { return (UInt32)0; } }
		public static String Name_Description { get { return "A copy of the parent OutputRef object"; } }
		public static UInt32 Name_PropertyID { get { return (UInt32)66092; } }

	#endregion
	
	#region Utility Methods
	
		/// <summary>
		/// Assigns through the setters, so listeners are told about ID, OutputRefID and Name. Both
		/// location paths are reset in place, and both child arrays become empty with their counts
		/// at 0.
		/// </summary>
		public virtual void SetDefaultValues()
		{
            ID           = 0;		// UInt32
            OutputRefID  = 0;		// UInt32
            Name         = "";		// String
			        LocationID.SetDefaultValues();		// CLocationID
			OutputChannelLocationID.SetDefaultValues();		// CLocationID
            _ExclusionOutputRefCptsCount	= 0;		
            ExclusionOutputRefCpts			= new COutputRefCpt[(int)_ExclusionOutputRefCptsCount];
            // Gives each slot a fresh COutputRefCpt; with a count of 0 the array is empty and
            // nothing runs.
            for(int i = 0; i < _ExclusionOutputRefCpts.Length; ++i) { ExclusionOutputRefCpts[i] = new COutputRefCpt(); }
            _MicRefOutputRefCptsCount		= 0;		
            MicRefOutputRefCpts				= new COutputRefCpt[(int)_MicRefOutputRefCptsCount];
            for(int i = 0; i < _MicRefOutputRefCpts.Length; ++i) { MicRefOutputRefCpts[i] = new COutputRefCpt(); }
		}
		
		/// <summary>
		/// Deep copy from another instance: new CLocationID and COutputRefCpt objects are built, so
		/// later edits to one object never reach the other. A null array in the source throws
		/// NullReferenceException. A value the setters reject leaves this object's value unchanged.
		/// </summary>
		public void SetValues(COutputRefCustomProps outputrefcustomprops)		// @cmember Set "global" attributes and values of the current Collection
		{
			ID             	= outputrefcustomprops.ID;
			OutputRefID    	= outputrefcustomprops.OutputRefID;
			Name           	= outputrefcustomprops.Name;
			LocationID				= new CLocationID(outputrefcustomprops.LocationID);
			OutputChannelLocationID		    = new CLocationID(outputrefcustomprops.OutputChannelLocationID);
            // Assigning through the property also sets the stored count to the new length.
            ExclusionOutputRefCpts	= new COutputRefCpt[outputrefcustomprops.ExclusionOutputRefCpts.Length];
            for(int i = 0; i < ExclusionOutputRefCpts.Length; ++i) { ExclusionOutputRefCpts[i] = new COutputRefCpt(outputrefcustomprops.ExclusionOutputRefCpts[i]); }
            MicRefOutputRefCpts	= new COutputRefCpt[outputrefcustomprops.MicRefOutputRefCpts.Length];
            for(int i = 0; i < MicRefOutputRefCpts.Length; ++i) { MicRefOutputRefCpts[i] = new COutputRefCpt(outputrefcustomprops.MicRefOutputRefCpts[i]); }
		} 

		// @cmember Comparison operator
        public override bool Equals(Object other)		    // @cmember Comparison operator==
        {
			// Compares the stored fields directly, then both locations and both child arrays
			// element by element. An object of another type is never equal.
			return    (   other is COutputRefCustomProps
					  && _OutputRefCustomProps.ID            == ((COutputRefCustomProps)other)._OutputRefCustomProps.ID
					  && _OutputRefCustomProps.OutputRefID   == ((COutputRefCustomProps)other)._OutputRefCustomProps.OutputRefID
					  && _OutputRefCustomProps.Name          == ((COutputRefCustomProps)other)._OutputRefCustomProps.Name
					  && _LocationID.Equals(((COutputRefCustomProps)other)._LocationID)
					  && _OutputChannelLocationID.Equals(((COutputRefCustomProps)other)._OutputChannelLocationID)
					  && ExclusionOutputRefCptsEquals(((COutputRefCustomProps)other)._ExclusionOutputRefCpts)
					  && MicRefOutputRefCptsEquals(((COutputRefCustomProps)other)._MicRefOutputRefCpts)
				      );
        }

        public override int GetHashCode()				    // @cmember Get the hash code
        {
            // Uses only ID, which Equals also compares, so equal objects always hash alike.
            return _OutputRefCustomProps.ID.GetHashCode();
        }

		public virtual bool IsValid()					// @cmember Is every property valid in the current objects state?
		{
			// Checks only the three primitive fields, not the locations or the children.
			return   (   IsValidID(_OutputRefCustomProps.ID)
					  && IsValidOutputRefID(_OutputRefCustomProps.OutputRefID)
					  && IsValidName(_OutputRefCustomProps.Name)
					  );
		}

		/// <summary>
		/// retVal is the AND of every nested GetPayloadData result, so one failing child makes the
		/// call return false even though a payload is still built. Any exception also yields false.
		/// </summary>
		public virtual Boolean GetPayloadData(out C1Packet.SPayload payload) 	// @cmember Get Payload data for this object
		{
			Boolean retVal = true;
			// This header type is the one SetPayloadData checks on the way back in.
			C1Packet.InitPayload(out payload, (UInt16)RmrPropertyTypesV9.PT_OutputRefCustomProps_CS, (UInt16)9);
			try
			{
				C1Packet.SPayload nameData = C1Packet.CreateStringPayload(_OutputRefCustomProps.Name); 				// Name 

                C1Packet.SPayload locationIDPayloadData;			// LocationID
                retVal &= _LocationID.GetPayloadData(out locationIDPayloadData);

                C1Packet.SPayload outputChannelLocationIDPayloadData;			// OutputChannelLocationID
                retVal &= _OutputChannelLocationID.GetPayloadData(out outputChannelLocationIDPayloadData);


				// The lengths are summed so the buffer can be allocated once at its final size.
				UInt32 exclusionOutputRefCptsSum = 0; 				// Exclusions       
				C1Packet.SPayload[] exclusionOutputRefCptsPayloadData = new C1Packet.SPayload[_ExclusionOutputRefCpts.Length];
				for(int i = 0; i < _ExclusionOutputRefCpts.Length; ++i) 
				{
						retVal &= _ExclusionOutputRefCpts[i].GetPayloadData(out exclusionOutputRefCptsPayloadData[i]);
						exclusionOutputRefCptsSum += (uint)exclusionOutputRefCptsPayloadData[i].Header.PayloadLength;  // Access each struct's Header.PayloadLength property
				}

				UInt32 micRefOutputRefCptsSum = 0; 				// MicRefs       
				C1Packet.SPayload[] micRefOutputRefCptsPayloadData = new C1Packet.SPayload[_MicRefOutputRefCpts.Length];
				for(int i = 0; i < _MicRefOutputRefCpts.Length; ++i) 
				{
						retVal &= _MicRefOutputRefCpts[i].GetPayloadData(out micRefOutputRefCptsPayloadData[i]);
						micRefOutputRefCptsSum += (uint)micRefOutputRefCptsPayloadData[i].Header.PayloadLength;  // Access each struct's Header.PayloadLength property
				}

				if (true)  // assigning for code clarity
				{
					UInt32 dataIndex = 0;
					// Layout: ID (4), OutputRefID (4), name, LocationID, OutputChannelLocationID,
					// exclusion count (4), exclusions, mic-ref count (4), mic-refs. Example: a
					// 10-byte name, 20-byte locations and no children give 8+10+20+20+4+0+4+0 = 66
					// bytes.
					UInt32 totalDataSize = 8+nameData.Header.PayloadLength + locationIDPayloadData.Header.PayloadLength + outputChannelLocationIDPayloadData.Header.PayloadLength + 4 + exclusionOutputRefCptsSum + 4 + micRefOutputRefCptsSum;
					payload.Payload = new byte[totalDataSize];
					// BitConverter writes in the platform's byte order, and SetPayloadData reads
					// with BitConverter too, so both ends must share that order.
					BitConverter.GetBytes(_OutputRefCustomProps.ID).CopyTo(payload.Payload, dataIndex);
					dataIndex += 4;
					BitConverter.GetBytes(_OutputRefCustomProps.OutputRefID).CopyTo(payload.Payload, dataIndex);
					dataIndex += 4;
					// Each sub-payload is copied in serialized form, and the index advances by its
					// Header.PayloadLength. The offsets therefore rely on that length equalling
					// the bytes PayloadToByteArray produces.
					C1Packet.PayloadToByteArray(nameData).CopyTo(payload.Payload, dataIndex);
					dataIndex += nameData.Header.PayloadLength;
					C1Packet.PayloadToByteArray(locationIDPayloadData).CopyTo(payload.Payload, dataIndex);			// LocationID
					dataIndex += locationIDPayloadData.Header.PayloadLength;
					C1Packet.PayloadToByteArray(outputChannelLocationIDPayloadData).CopyTo(payload.Payload, dataIndex);			// OutputChannelLocationID
					dataIndex += outputChannelLocationIDPayloadData.Header.PayloadLength;
					// The stored count is written, not the array length; the two agree as long as
					// the array only changes through paths that update both.
					BitConverter.GetBytes(_ExclusionOutputRefCptsCount).CopyTo(payload.Payload, dataIndex);
					dataIndex += 4;
					for (int i = 0; i < exclusionOutputRefCptsPayloadData.Length; ++i) 
					{
						C1Packet.PayloadToByteArray(exclusionOutputRefCptsPayloadData[i]).CopyTo(payload.Payload, dataIndex);
						dataIndex += exclusionOutputRefCptsPayloadData[i].Header.PayloadLength; 
					}
					BitConverter.GetBytes(_MicRefOutputRefCptsCount).CopyTo(payload.Payload, dataIndex);
					dataIndex += 4;
					for (int i = 0; i < micRefOutputRefCptsPayloadData.Length; ++i) 
					{
						C1Packet.PayloadToByteArray(micRefOutputRefCptsPayloadData[i]).CopyTo(payload.Payload, dataIndex);
						dataIndex += micRefOutputRefCptsPayloadData[i].Header.PayloadLength; 
					}

				// Runs after every byte is placed, so the header length describes the finished
				// buffer.
				C1Packet.CalculatePayloadLength(ref payload);
				} // End of assigning for code clarity
			}
			catch
			{
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// Reads fields in exactly the order GetPayloadData writes them. With isCopy true, ID, Name
		/// and LocationID are left as they are while everything else is overwritten. Returns false
		/// for a wrong payload type, a failed child or any exception.
		/// </summary>
		public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true) 	// @cmember Set Payload data for this object
		{
			Boolean retVal = true;
			if (payload.Header.PayloadType == (UInt16)RmrPropertyTypesV9.PT_OutputRefCustomProps_CS)
			{
				try
				{
                    // Suppression starts here and is lifted at the end or in the catch. Only the
                    // success path raises the single "OutputRefCustomProps" event.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }

					   UInt32 dataIndex = 0;

					    if (!isCopy)
					    {
					       ID = BitConverter.ToUInt32(payload.Payload, (int)dataIndex);
					    }
					    // The 4 ID bytes are always skipped, even when isCopy leaves ID unchanged,
					    // so later offsets stay aligned.
					    dataIndex += 4;					    OutputRefID = BitConverter.ToUInt32(payload.Payload, (int)dataIndex);
					    dataIndex += 4;

					    // The name sub-payload is read even when isCopy ignores it, because
					    // dataIndex must move past it.
					    C1Packet.SPayload nameData = C1Packet.ByteArrayToPayload(payload.Payload, ref dataIndex);	
					    if (!isCopy)
					    {
					       Name = Encoding.UTF8.GetString(nameData.Payload);
					    }
					

					// LocationID is always parsed to advance dataIndex, but it is applied only
					// when isCopy is false.
					C1Packet.SPayload locationIDData = C1Packet.ByteArrayToPayload(payload.Payload, ref dataIndex);		// LocationID
					if (!isCopy)
					{
					   LocationID.SetPayloadData(locationIDData, isCopy, sendNotifications);
					}

					C1Packet.SPayload outputChannelLocationIDData = C1Packet.ByteArrayToPayload(payload.Payload, ref dataIndex);		// OutputChannelLocationID
					OutputChannelLocationID.SetPayloadData(outputChannelLocationIDData, isCopy, sendNotifications);

					UInt32 exclusionOutputRefCptsCount = BitConverter.ToUInt32(payload.Payload, (int)dataIndex);
					dataIndex += 4;
					// A count larger than the bytes remaining is rejected before the array is
					// allocated. Example: with a 40-byte payload and dataIndex 36 after the count,
					// a count of 5 exceeds 4 and throws, which the catch turns into false.
					if (exclusionOutputRefCptsCount > payload.Payload.Length - dataIndex)
					{
						throw new ArgumentOutOfRangeException("payload");
					}
					// Set on the fields directly, so the array and the count change together
					// without going through the property setter.
					_ExclusionOutputRefCptsCount  = exclusionOutputRefCptsCount;
					_ExclusionOutputRefCpts = new COutputRefCpt[_ExclusionOutputRefCptsCount];
					for (int i = 0; i < (int)_ExclusionOutputRefCptsCount; ++i) 
					{
						C1Packet.SPayload  ExclusionOutputRefCptsData = C1Packet.ByteArrayToPayload(payload.Payload, ref dataIndex);		// ExclusionOutputRefCptsS
						ExclusionOutputRefCpts[i] = new COutputRefCpt(   );
						// The loop stops at the first failing child, leaving later slots null.
						// retVal becomes false, but parsing goes on with the mic-ref count.
						if (!ExclusionOutputRefCpts[i].SetPayloadData(ExclusionOutputRefCptsData, isCopy, sendNotifications) ) 
						{
							retVal = false;
							break;
						}
					}
					UInt32 micRefOutputRefCptsCount = BitConverter.ToUInt32(payload.Payload, (int)dataIndex);
					dataIndex += 4;
					if (micRefOutputRefCptsCount > payload.Payload.Length - dataIndex)
					{
						throw new ArgumentOutOfRangeException("payload");
					}
					_MicRefOutputRefCptsCount  = micRefOutputRefCptsCount;
					_MicRefOutputRefCpts = new COutputRefCpt[_MicRefOutputRefCptsCount];
					for (int i = 0; i < (int)_MicRefOutputRefCptsCount; ++i) 
					{
						C1Packet.SPayload  MicRefOutputRefCptsData = C1Packet.ByteArrayToPayload(payload.Payload, ref dataIndex);		// MicRefOutputRefCptsS
						MicRefOutputRefCpts[i] = new COutputRefCpt(   );
						if (!MicRefOutputRefCpts[i].SetPayloadData(MicRefOutputRefCptsData, isCopy, sendNotifications) ) 
						{
							retVal = false;
							break;
						}
					}
                    // Restores notifications and raises one summary event for the whole load.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("OutputRefCustomProps");
                    }
				}
				catch
				{
					retVal = false;
                    // An exception restores notifications but raises no summary event.
                    if (!sendNotifications) { _SendNotification = true; }
				}
			}
			else 
			{
				// A payload of another type is not read at all.
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// Builds LocationID as the given parent path plus one node for this object (its ID and
		/// this payload type), then serializes it once to record TotalSize. Example: 2 parent nodes
		/// give a path with Count 3. With addNode false nothing changes.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)	// @cmember Add nodes to the LocationID
		{
		   if (addNode)
		   {
			   CIDNode node = new CIDNode();
			   node.ObjectID = ID;
			   node.Type = (UInt32)RmrPropertyTypesV9.PT_OutputRefCustomProps_CS;
			   CIDNode[] tmpNodes = new CIDNode[nodes.Length + 1];
			   for (int i = 0; i < nodes.Length; ++i)
			   {
				  tmpNodes[i] = nodes[i];
			   }
			   tmpNodes[tmpNodes.Length-1] = node;
			   LocationID.VersionNumber = 1;
			   LocationID.Count = (byte)tmpNodes.Length;
			   LocationID.IDNode = tmpNodes;
			   C1Packet.SPayload locationNodesPayload;
			   // IDNode must be in place before this call so that TotalSize measures the new path.
			   LocationID.GetPayloadData(out locationNodesPayload);
			   LocationID.TotalSize = locationNodesPayload.Header.PayloadLength;
		   }
		}

		/// <summary>
		/// Treats this object's LocationID as a prefix of the request. Example, with an own path of
		/// 2 nodes: a matching 2-node request returns this, a 3-node request whose first 2 nodes
		/// match goes to GetLocalObjectFromChild, and a 1-node request or any mismatch returns
		/// null.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)	// @cmember Get this object or the appropriate child
		{
			object retVal = null;
			CLocationID tmpLocationID = LocationID;
			if (tmpLocationID.Count <= locationid.Count)
			{
				bool equals = true;
				for (ushort i = 0; i < tmpLocationID.Count; ++i)
				{
					if (!tmpLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						equals = false;
						break;
					}
				}
				if (equals)
				{
				    if (locationid.Count > tmpLocationID.Count)
				    {
					    retVal = GetLocalObjectFromChild(locationid);
				    }
				    else 
				    {
					    retVal = this;
				    }
				}
			}
			return retVal;
		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. On an exact match, obj's values are copied
		/// in with SetValues when obj is a COutputRefCustomProps; otherwise the result is false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj) // @cmember Set this object or the appropriate child
		{
			bool retVal = false;
			CLocationID tmpLocationID = LocationID;
			if (tmpLocationID.Count <= locationid.Count)
			{
				bool equals = true;
				for (ushort i = 0; i < tmpLocationID.Count; ++i)
				{
					if (tmpLocationID.IDNode[i] != locationid.IDNode[i])
					{
						equals = false;
						break;
					}
				}
				if (equals)
				{
				    if (locationid.Count > tmpLocationID.Count)
				    {
					    retVal = SetLocalObjectToChild(locationid, obj);
				    }
				    else if (obj is COutputRefCustomProps)
				    {
					    SetValues((COutputRefCustomProps)obj);
					    retVal = true;
				    }
				}
			}
			return retVal;
		}

		/// <summary>
		/// Resolves the target with GetLocalObject. When the target is this type, the property ID
		/// picks ID, OutputRefID or Name of this instance, and an unknown ID yields null. Any other
		/// target is called through dynamic dispatch and fails at runtime if it has no matching
		/// GetValue.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, UInt32 propertyid) // @cmember Get local R-Room protocol value by Property ID
		{
			object retVal = null;
			object obj = GetLocalObject(locationid);
			dynamic localObj = obj;
			if (localObj != null)
			{
				if (localObj is COutputRefCustomProps)
				{
                    // The case labels equal ID_PropertyID, OutputRefID_PropertyID and
                    // Name_PropertyID.
                    switch(propertyid) 
                    {
	                    case 154: 
		                    retVal = ID;
		                break;
	                    case 66080: 
		                    retVal = OutputRefID;
		                break;
	                    case 66092: 
		                    retVal = Name;
		                break;
                    }
				}
				else
				{
					retVal = localObj.GetValue(locationid, propertyid); // @cmember Get GetValu from child (for lists)
				}
			}
			return retVal;
		}

		/// <summary>
		/// Values pass through Convert and the property setters, so a value the validators reject
		/// is left out, and Convert throws on values it cannot convert. Returns true once the
		/// target is this type, whatever the property ID.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value) // @cmember Set local R-Room protocol value by Property ID
		{
			bool retVal = false;
			object obj = GetLocalObject(locationid);
			dynamic localObj = obj;
			if (localObj != null)
			{
				if (localObj is COutputRefCustomProps)
				{
                    switch(propertyid) 
                    {
	                    case 154: 
		                    ID = Convert.ToUInt32(value);
		                break;
	                    case 66080: 
		                    OutputRefID = Convert.ToUInt32(value);
		                break;
	                    case 66092: 
		                    Name = Convert.ToString(value);
		                break;
                    }
					retVal = true;
				}
				else
				{
					// The child's dynamic result is cast to bool. A null target leaves the result
					// false.
					retVal = (bool)(localObj.SetValue(locationid, propertyid, value)); // @cmember Set GetValu from child (for lists)
				}
			}
			return retVal;
		}
		
	#endregion
		
	#region Access Methods
		
		/// <summary>
		/// Adds one element under rootNode with the three primitives as attributes, then the
		/// retained unknown attributes, both locations, both child lists with count attributes, and
		/// the retained unknown elements. If a nested ToXml fails, it returns false before adding
		/// the element, so rootNode is unchanged.
		/// </summary>
		public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0) // @cmember Optionally add this objects XElement given a root node
		{
			bool retVal = true;
			try
			{
				// Add proper node if ! root node
				XElement newNode = new XElement((name == "") ? "OutputRefCustomProps" : name + "_OutputRefCustomProps");
				// XmlArrayIndex lets FromXml put this element back in its array slot when it is a
				// list item.
				newNode.SetAttributeValue("XmlArrayIndex", index);
					newNode.SetAttributeValue("ID", _OutputRefCustomProps.ID);
					newNode.SetAttributeValue("OutputRefID", _OutputRefCustomProps.OutputRefID);
					newNode.SetAttributeValue("Name", _OutputRefCustomProps.Name);

				// Retain unknown attributes and nodes
				foreach (XAttribute xa in _UnknownAttributes) {newNode.SetAttributeValue(xa.Name, xa.Value);}
					retVal = LocationID.ToXml(ref newNode, "LocationID");
					if (!retVal) return retVal;                    // LocationID
				retVal = OutputChannelLocationID.ToXml(ref newNode, "OutputChannelLocationID");
				if (!retVal) return retVal;                    // OutputChannelLocationID

				// ExclusionOutputRefCpts Begin 
				newNode.SetAttributeValue("_ExclusionOutputRefCptsCount", _ExclusionOutputRefCptsCount);  // aggregated ExclusionOutputRefCpts count
				// The count attribute written just above is read by FromXml before the elements,
				// and it sizes the array that this wrapper's items fill.
				XElement ExclusionOutputRefCptsArray = new XElement("ExclusionOutputRefCpts");
				for (uint i = 0;i < _ExclusionOutputRefCptsCount;++i)
				{
					retVal = ExclusionOutputRefCpts[i].ToXml(ref ExclusionOutputRefCptsArray, "ExclusionOutputRefCpts", i);
					if (!retVal) return retVal;
				}
				newNode.Add(ExclusionOutputRefCptsArray);
			    // ExclusionOutputRefCpts End

				// MicRefOutputRefCpts Begin 
				newNode.SetAttributeValue("_MicRefOutputRefCptsCount", _MicRefOutputRefCptsCount);  // aggregated MicRefOutputRefCpts count
				XElement MicRefOutputRefCptsArray = new XElement("MicRefOutputRefCpts");
				for (uint i = 0;i < _MicRefOutputRefCptsCount;++i)
				{
					retVal = MicRefOutputRefCpts[i].ToXml(ref MicRefOutputRefCptsArray, "MicRefOutputRefCpts", i);
					if (!retVal) return retVal;
				}
				newNode.Add(MicRefOutputRefCptsArray);
			    // MicRefOutputRefCpts End

				foreach (XElement xe in _UnknownNodes) {newNode.Add(xe);}
				// Reached only when every nested write has succeeded.
				rootNode.Add(newNode);
			}
			catch
			{
				retVal = false;
			}
		   return retVal;
		}
	
		/// <summary>
		/// Reads attributes before elements, so the count attributes size the child arrays first.
		/// With isCopy true, ID and Name are kept. Existing arrays whose length already equals the
		/// count are reused, and their children are updated in place.
		/// </summary>
		public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true) // @cmember Optionally derive this object from a given XElement
		{
			bool retVal = true;
			UInt32 xmlArrayIndex = 0;
			_UnknownAttributes.Clear();
			_UnknownNodes.Clear();
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {

			foreach(XAttribute xa in rootNode.Attributes())
			{
				switch(xa.Name.LocalName)
				{
					case "ID":
						if (!isCopy)
						{
							ID = Convert.ToUInt32(xa.Value);
						}
						break;										
					case "OutputRefID":
						OutputRefID = Convert.ToUInt32(xa.Value);
						break;																
					case "Name":
						if (!isCopy)
						{
							Name = Convert.ToString(xa.Value);
						}
						break;
					case "_ExclusionOutputRefCptsCount":
						// Stores only the count; the array is resized when the matching element is
						// reached.
						_ExclusionOutputRefCptsCount = Convert.ToUInt32(xa.Value);
						break;					
					case "_MicRefOutputRefCptsCount":
						_MicRefOutputRefCptsCount = Convert.ToUInt32(xa.Value);
						break;					
					case "XmlArrayIndex":
						xmlArrayIndex = Convert.ToUInt32(xa.Value);
						break;					
					default:									// Generic attributes
						_UnknownAttributes.Add(xa);
						break;
				}
			}
			// Begin nodes
			foreach(XElement xe in rootNode.Elements())
			{
				// Each nested element is accepted under its plain name or its name with a type
				// suffix.
				string s = xe.Name.LocalName;
				switch(s)
				{
					case "LocationID":
					case "LocationID_LocationID": 			 
						retVal = LocationID.FromXml(xe);
						// An early return re-enables notifications without raising the summary
						// event.
						if (!retVal) { _SendNotification = true; return retVal; }
						break;
					case "OutputChannelLocationID":
					case "OutputChannelLocationID_LocationID":
						retVal = OutputChannelLocationID.FromXml(xe);
						if (!retVal) { _SendNotification = true; return retVal; }
						break; 	 
					case "ExclusionOutputRefCpts":
					case "ExclusionOutputRefCpts_OutputRefCpt": 			 
						// Resizing drops the existing children; a matching length keeps them so
						// that their FromXml updates them in place.
						if (ExclusionOutputRefCpts.Length != _ExclusionOutputRefCptsCount)
						{
							ExclusionOutputRefCpts = new COutputRefCpt[_ExclusionOutputRefCptsCount];
						}
						foreach(XElement xe2 in xe.Elements())
						{
							s = xe2.Name.LocalName;
							if (s == "ExclusionOutputRefCpts" || s == "ExclusionOutputRefCpts_OutputRefCpt")
							{
							    // Each item's slot comes from its XmlArrayIndex. An index at or
							    // past the count throws IndexOutOfRangeException, and a missing
							    // attribute throws NullReferenceException; the catch below
							    // rethrows both.
							    xmlArrayIndex = Convert.ToUInt32(xe2.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (ExclusionOutputRefCpts[xmlArrayIndex] == null)
								{
									ExclusionOutputRefCpts[xmlArrayIndex] = new COutputRefCpt();
								}
								retVal = ExclusionOutputRefCpts[xmlArrayIndex].FromXml(xe2, "", isCopy, sendNotifications);
								if (!retVal) { _SendNotification = true; return retVal; }
								continue;
							}
							// Unrecognized children inside the wrapper join _UnknownNodes with the
							// top-level unknowns.
							_UnknownNodes.Add(xe2);
						}
						break;
					case "MicRefOutputRefCpts":
					case "MicRefOutputRefCpts_OutputRefCpt": 			 
						if (MicRefOutputRefCpts.Length != _MicRefOutputRefCptsCount)
						{
							MicRefOutputRefCpts = new COutputRefCpt[_MicRefOutputRefCptsCount];
						}
						foreach(XElement xe2 in xe.Elements())
						{
							s = xe2.Name.LocalName;
							if (s == "MicRefOutputRefCpts" || s == "MicRefOutputRefCpts_OutputRefCpt")
							{
							    xmlArrayIndex = Convert.ToUInt32(xe2.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (MicRefOutputRefCpts[xmlArrayIndex] == null)
								{
									MicRefOutputRefCpts[xmlArrayIndex] = new COutputRefCpt();
								}
								retVal = MicRefOutputRefCpts[xmlArrayIndex].FromXml(xe2, "", isCopy, sendNotifications);
								if (!retVal) { _SendNotification = true; return retVal; }
								continue;
							}
							_UnknownNodes.Add(xe2);
						}
						break;
					default:
						_UnknownNodes.Add(xe);
						break;
				}
			}
            }
            catch
            {
                // The exception is rethrown after notifications are restored, and no summary event
                // is raised.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            // Success path: restores notifications and reports the whole load as one change.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("OutputRefCustomProps");
            }
			return retVal;
		}
	#endregion
		
	#region Validation Methods
		/// <summary>
		/// Accepts an id within the ID_Min..ID_Max range and on the step of 1 given by
		/// ID_Increment.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool retVal = true;
			if ((id < 0) || (id > UInt32.MaxValue))
			{
				retVal = false;
			}
			else if ((id % (UInt32)1 != 0) && (id != UInt32.MaxValue))  // Special rule for MaxValues, we can assume they are all infinity
			{
				retVal = false;
			}
			return retVal;
		}
		protected bool IsValidOutputRefID(UInt32 outputrefid)
		{
			bool retVal = true;
			if ((outputrefid < 0) || (outputrefid > UInt32.MaxValue))
			{
				retVal = false;
			}
			else if ((outputrefid % (UInt32)1 != 0) && (outputrefid != UInt32.MaxValue))  // Special rule for MaxValues, we can assume they are all infinity
			{
				retVal = false;
			}
			return retVal;
		}
		/// <summary>
		/// Rejects null and names longer than 64 characters; the empty string is valid.
		/// </summary>
		protected bool IsValidName(String name)
		{
			bool retVal = true;
			if ((name == null) || (name.Length < 0) || (name.Length > 64)) 
			{
				retVal = false;
			}
			return retVal;
		}
	#endregion
	
	#region Misc Methods
		/// <summary>
		/// Rebuilds the array from the stored count, filling it with fresh instances.
		/// </summary>
		private void SetExclusionOutputRefCptsArray()
		{
			_ExclusionOutputRefCpts = new COutputRefCpt[_ExclusionOutputRefCptsCount];
			for (int i = 0;i < _ExclusionOutputRefCptsCount;++i)
			{
				_ExclusionOutputRefCpts[i] = new COutputRefCpt();
			}
		}
		private void SetMicRefOutputRefCptsArray()
		{
			_MicRefOutputRefCpts = new COutputRefCpt[_MicRefOutputRefCptsCount];
			for (int i = 0;i < _MicRefOutputRefCptsCount;++i)
			{
				_MicRefOutputRefCpts[i] = new COutputRefCpt();
			}
		}
		
		public bool LocationIDEquals(CLocationID other)		// LocationID
		{
			return _LocationID.Equals(other);
		}		public bool OutputChannelLocationIDEquals(CLocationID other)		// OutputChannelLocationID
		{
			return _OutputChannelLocationID.Equals(other);
		}		public bool ExclusionOutputRefCptsEquals(COutputRefCpt[] other)		// ExclusionOutputRefCpts
		{
			bool retVal = true;
			if (_ExclusionOutputRefCpts.Length != other.Length)
			{ return false; }
			for (int i = 0; i < other.Length; ++i)
			{
				retVal = _ExclusionOutputRefCpts[i].Equals(other[i]);
				if (!retVal) { break; }
			}
			return retVal;
		}
		public bool MicRefOutputRefCptsEquals(COutputRefCpt[] other)		// MicRefOutputRefCpts
		{
			bool retVal = true;
			if (_MicRefOutputRefCpts.Length != other.Length)
			{ return false; }
			for (int i = 0; i < other.Length; ++i)
			{
				retVal = _MicRefOutputRefCpts[i].Equals(other[i]);
				if (!retVal) { break; }
			}
			return retVal;
		}
		
		/// <summary>
		/// Returns null here, so a path longer than this object's own resolves to nothing unless a
		/// derived class overrides this.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid) { return null; }
		
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj) { return false; }

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when there are subscribers and _SendNotification is true, so
		/// changes made during a suppressed bulk load are not reported one by one.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		
	#endregion
	}
}
