/*
 * Three device classes hand out per-index channel and property objects for one device, and stamp
 * each with a location path rooted at that device. Each class keeps a count per object kind, set
 * from outside. It also has a Get method per kind that returns null for an index at or past that
 * count; otherwise it builds a fresh object, sets its ID to the index and passes it through
 * SetLocationID. SetLocationID rewrites the shared _TimpDeviceProps.LocationID as a one-node path
 * holding the device's ObjectID and a class-specific node type, then gives that node array to the
 * new object. The classes differ only in the kinds they expose: CTimp128TD has telco and Dante
 * kinds, CTimp128V has VoIP kinds plus one VoipBase, and CTimp128VD has VoIP, Dante and VoipBase.
 */
using System;


namespace NorvaVex
{
	#region CTimp128TD

	/// <summary>
	/// Device whose location nodes carry node type 7. Alongside the common kinds it offers telco
	/// receive/transmit and Dante input/output, but no VoIP kinds or VoipBase.
	/// </summary>
	public class CTimp128TD
		: IRDevice
	{
		/// <summary>
		/// Each count bounds the indices its matching Get method accepts. All start at zero, so
		/// every Get returns null until a caller sets the count. No setter checks the value against
		/// anything.
		/// </summary>
		private uint _MicrophoneCount = 0;
		private uint _OutputCount = 0;
		private uint _TelcoReceiveCount = 0;
		private uint _TelcoTransmitCount = 0;
		private uint _UsbTransmitCount = 0;
		private uint _ProcBlockCount = 0;
		private uint _FaderCount = 0;
		private uint _UsbReceiveCount = 0;
		private uint _BeamFormingMicrophoneCount = 0;
		private uint _DanteInputCount = 0;
		private uint _DanteOutputCount = 0;
		private uint _BeamForm2DevicePropsCount = 0;
		private uint _OutputRefCustomPropsCount = 0;
		private uint _OutputRefPropsCount = 0;
		/// <summary>
		/// The ObjectID of this shared instance becomes the single node in every location path this
		/// device hands out, and its LocationID is rewritten on every SetLocationID call. It must
		/// stay non-null, because SetLocationID reads it without a check.
		/// </summary>
		private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();

		#region Constructors and destructor

		/// <summary>
		/// No setup happens here; the field initializers above are the whole initial state.
		/// </summary>
		public CTimp128TD()
		{
			
		}

		~CTimp128TD()
		{
			
		}
		#endregion
		#region Generic IRDevice Properties and Handlers

		/// <summary>
		/// A plain stored value. Changing it does not touch objects already returned; it only
		/// widens or narrows what later GetMicrophone calls accept.
		/// </summary>
		public uint MicrophoneCount
		{
			get { return _MicrophoneCount; }
			set { _MicrophoneCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CMicrophone} object
		/// </summary>
		public CMicrophone GetMicrophone(ushort index)
		{
			// The ushort index is widened to uint for the compare. With a count of 3, indices 0 to
			// 2 yield objects and 3 or more yield null. Since index tops out at 65535, a count
			// above 65536 adds no reachable index.
			Object obj = null;
			if (index < _MicrophoneCount)
			{
				// A new object is built on every call and not stored. Edits to a returned
				// microphone are not kept by this device, and two calls with the same index give
				// two separate objects.
				obj = new CMicrophone();
				(obj as CMicrophone).ID = index;
				// ID is set first so the object carries its index when stamped. The call also
				// rewrites _TimpDeviceProps.LocationID, so even a read-style Get changes device
				// state.
				SetLocationID(ref obj);
			}
			// This is null when the range check failed, so callers must test the result before
			// use.
			return (obj as CMicrophone);
		}

		public uint OutputCount
		{
			get { return _OutputCount; }
			set { _OutputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutput} object
		/// </summary>
		public COutput GetOutput(ushort index)
		{
			Object obj = null;
			// Same shape as GetMicrophone, bounded by OutputCount; a count of 0 makes every index
			// return null.
			if (index < _OutputCount)
			{
				obj = new COutput();
				(obj as COutput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutput);
		}

		public uint TelcoReceiveCount
		{
			get { return _TelcoReceiveCount; }
			set { _TelcoReceiveCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CTelcoReceive} object
		/// </summary>
		public CTelcoReceive GetTelcoReceive(ushort index)
		{
			Object obj = null;
			// Bounded by TelcoReceiveCount. Telco kinds exist only in this class, not in CTimp128V
			// or CTimp128VD.
			if (index < _TelcoReceiveCount)
			{
				obj = new CTelcoReceive();
				(obj as CTelcoReceive).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CTelcoReceive);
		}

		public uint TelcoTransmitCount
		{
			get { return _TelcoTransmitCount; }
			set { _TelcoTransmitCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CTelcoTransmit} object
		/// </summary>
		public CTelcoTransmit GetTelcoTransmit(ushort index)
		{
			Object obj = null;
			// Bounded by TelcoTransmitCount; each call yields a fresh, unstored object.
			if (index < _TelcoTransmitCount)
			{
				obj = new CTelcoTransmit();
				(obj as CTelcoTransmit).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CTelcoTransmit);
		}

		public uint UsbTransmitCount
		{
			get { return _UsbTransmitCount; }
			set { _UsbTransmitCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CUsbTransmit} object
		/// </summary>
		public CUsbTransmit GetUsbTransmit(ushort index)
		{
			Object obj = null;
			// Bounded by UsbTransmitCount, with the same null-past-the-end rule.
			if (index < _UsbTransmitCount)
			{
				obj = new CUsbTransmit();
				(obj as CUsbTransmit).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CUsbTransmit);
		}

		public uint ProcBlockCount
		{
			get { return _ProcBlockCount; }
			set { _ProcBlockCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CProcBlock} object
		/// </summary>
		public CProcBlock GetProcBlock(ushort index)
		{
			Object obj = null;
			// Bounded by ProcBlockCount; the returned block is stamped with this device's type-7
			// node.
			if (index < _ProcBlockCount)
			{
				obj = new CProcBlock();
				(obj as CProcBlock).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CProcBlock);
		}

		public uint FaderCount
		{
			get { return _FaderCount; }
			set { _FaderCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CFader} object
		/// </summary>
		public CFader GetFader(ushort index)
		{
			Object obj = null;
			// Bounded by FaderCount; out-of-range indices return null rather than throwing.
			if (index < _FaderCount)
			{
				obj = new CFader();
				(obj as CFader).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CFader);
		}

		public uint UsbReceiveCount
		{
			get { return _UsbReceiveCount; }
			set { _UsbReceiveCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CUsbReceive} object
		/// </summary>
		public CUsbReceive GetUsbReceive(ushort index)
		{
			Object obj = null;
			// Bounded by UsbReceiveCount, with the same fresh-object and null rules.
			if (index < _UsbReceiveCount)
			{
				obj = new CUsbReceive();
				(obj as CUsbReceive).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CUsbReceive);
		}

		public uint BeamFormingMicrophoneCount
		{
			get { return _BeamFormingMicrophoneCount; }
			set { _BeamFormingMicrophoneCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CBeamFormingMicrophone} object
		/// </summary>
		public CBeamFormingMicrophone GetBeamFormingMicrophone(ushort index)
		{
			Object obj = null;
			// Bounded by BeamFormingMicrophoneCount.
			if (index < _BeamFormingMicrophoneCount)
			{
				obj = new CBeamFormingMicrophone();
				(obj as CBeamFormingMicrophone).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CBeamFormingMicrophone);
		}

		public uint DanteInputCount
		{
			get { return _DanteInputCount; }
			set { _DanteInputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CDanteInput} object
		/// </summary>
		public CDanteInput GetDanteInput(ushort index)
		{
			Object obj = null;
			// Bounded by DanteInputCount. Dante kinds appear here and in CTimp128VD, not in
			// CTimp128V.
			if (index < _DanteInputCount)
			{
				obj = new CDanteInput();
				(obj as CDanteInput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CDanteInput);
		}

		public uint DanteOutputCount
		{
			get { return _DanteOutputCount; }
			set { _DanteOutputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CDanteOutput} object
		/// </summary>
		public CDanteOutput GetDanteOutput(ushort index)
		{
			Object obj = null;
			// Bounded by DanteOutputCount.
			if (index < _DanteOutputCount)
			{
				obj = new CDanteOutput();
				(obj as CDanteOutput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CDanteOutput);
		}

		public CTimpDeviceProps TimpDeviceProps
		{
			get
			{
				// Unlike the Get methods, this passes the stored instance itself, not a new
				// object, through SetLocationID. Every read therefore refreshes both its
				// LocationID and its own location nodes, and returns the same object each time.
				Object obj = _TimpDeviceProps as Object;
				SetLocationID(ref obj);
				return (obj as CTimpDeviceProps);
			}
			// Replaces the shared instance without stamping it. Its LocationID is rebuilt only on
			// the next getter read or Get call. With null stored, those later calls throw
			// NullReferenceException when SetLocationID reads ObjectID.
			set { _TimpDeviceProps = value; }
		}

		public uint BeamForm2DevicePropsCount
		{
			get { return _BeamForm2DevicePropsCount; }
			set { _BeamForm2DevicePropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CBeamForm2DeviceProps} object
		/// </summary>
		public CBeamForm2DeviceProps GetBeamForm2DeviceProps(ushort index)
		{
			// Bounded by BeamForm2DevicePropsCount, unlike TimpDeviceProps, which is a single
			// stored instance.
			Object obj = null;
			if (index < _BeamForm2DevicePropsCount)
			{
				obj = new CBeamForm2DeviceProps();
				(obj as CBeamForm2DeviceProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CBeamForm2DeviceProps);
		}

		public uint OutputRefCustomPropsCount
		{
			get { return _OutputRefCustomPropsCount; }
			set { _OutputRefCustomPropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutputRefCustomProps} object
		/// </summary>
		public COutputRefCustomProps GetOutputRefCustomProps(ushort index)
		{
			// Bounded by OutputRefCustomPropsCount.
			Object obj = null;
			if (index < _OutputRefCustomPropsCount)
			{
				obj = new COutputRefCustomProps();
				(obj as COutputRefCustomProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutputRefCustomProps);
		}

		public uint OutputRefPropsCount
		{
			get { return _OutputRefPropsCount; }
			set { _OutputRefPropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutputRefProps} object
		/// </summary>
		public COutputRefProps GetOutputRefProps(ushort index)
		{
			// Bounded by OutputRefPropsCount; this is the last kind the dispatch in SetLocationID
			// checks.
			Object obj = null;
			if (index < _OutputRefPropsCount)
			{
				obj = new COutputRefProps();
				(obj as COutputRefProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutputRefProps);
		}

		protected void SetLocationID(ref Object obj)
		{
			// Builds a one-node location path from this device's ObjectID and node type 7.
			// CTimp128V uses 8 and CTimp128VD uses 9 at this point.
			CIDNode IDNode = new CIDNode();
			IDNode.ObjectID = _TimpDeviceProps.ObjectID;
			IDNode.Type = 7;
			CIDNode[] IDNodes = { IDNode };
			// VersionNumber, Count and IDNode are filled before the payload is built so that
			// GetPayloadData sees the new single node; Count 1 matches the one-element array.
			_TimpDeviceProps.LocationID.VersionNumber = 1;
			_TimpDeviceProps.LocationID.Count = 1;
			_TimpDeviceProps.LocationID.IDNode = IDNodes;
			C1Packet.SPayload Data;
			// TotalSize comes from the header of the payload just built, so it must follow the
			// IDNode assignment. Moved earlier, it would hold a size computed from whatever IDNode
			// held before.
			_TimpDeviceProps.LocationID.GetPayloadData(out Data);
			_TimpDeviceProps.LocationID.TotalSize = Data.Header.PayloadLength;
			// The is-checks run top to bottom and stop at the first match. A null obj matches
			// none, so only the LocationID update above takes effect. The same IDNodes array
			// stored in LocationID is handed to the object. A kind added to this class needs its
			// own branch here, or its objects get no location nodes.
			if (obj is CMicrophone)
				(obj as CMicrophone).SetLocationNodes(IDNodes, true);
			else if (obj is COutput)
				(obj as COutput).SetLocationNodes(IDNodes, true);
			else if (obj is CTelcoReceive)
				(obj as CTelcoReceive).SetLocationNodes(IDNodes, true);
			else if (obj is CTelcoTransmit)
				(obj as CTelcoTransmit).SetLocationNodes(IDNodes, true);
			else if (obj is CUsbTransmit)
				(obj as CUsbTransmit).SetLocationNodes(IDNodes, true);
			else if (obj is CProcBlock)
				(obj as CProcBlock).SetLocationNodes(IDNodes, true);
			else if (obj is CFader)
				(obj as CFader).SetLocationNodes(IDNodes, true);
			else if (obj is CUsbReceive)
				(obj as CUsbReceive).SetLocationNodes(IDNodes, true);
			else if (obj is CBeamFormingMicrophone)
				(obj as CBeamFormingMicrophone).SetLocationNodes(IDNodes, true);
			else if (obj is CDanteInput)
				(obj as CDanteInput).SetLocationNodes(IDNodes, true);
			else if (obj is CDanteOutput)
				(obj as CDanteOutput).SetLocationNodes(IDNodes, true);
			else if (obj is CTimpDeviceProps)
				(obj as CTimpDeviceProps).SetLocationNodes(IDNodes, true);
			else if (obj is CBeamForm2DeviceProps)
				(obj as CBeamForm2DeviceProps).SetLocationNodes(IDNodes, true);
			else if (obj is COutputRefCustomProps)
				(obj as COutputRefCustomProps).SetLocationNodes(IDNodes, true);
			else if (obj is COutputRefProps)
				(obj as COutputRefProps).SetLocationNodes(IDNodes, true);

		}
		#endregion
	}

	#endregion

	#region CTimp128V

	/// <summary>
	/// Device whose location nodes carry node type 8. It adds VoIP receive/transmit and a single
	/// VoipBase to the common kinds, with no telco or Dante kinds.
	/// </summary>
	public class CTimp128V
		: IRDevice
	{
		/// <summary>
		/// Same counting rule as in CTimp128TD: each count bounds one Get method, and zero makes
		/// that Get return only null.
		/// </summary>
		private uint _MicrophoneCount = 0;
		private uint _OutputCount = 0;
		private uint _VoipTransmitCount = 0;
		private uint _UsbTransmitCount = 0;
		private uint _ProcBlockCount = 0;
		private uint _FaderCount = 0;
		private uint _UsbReceiveCount = 0;
		private uint _VoipReceiveCount = 0;
		private uint _BeamFormingMicrophoneCount = 0;
		private uint _BeamForm2DevicePropsCount = 0;
		private uint _OutputRefCustomPropsCount = 0;
		private uint _OutputRefPropsCount = 0;
		/// <summary>
		/// Read by every SetLocationID call, so it must not be null.
		/// </summary>
		private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();

		#region Constructors and destructor

		/// <summary>
		/// No setup happens here; all counts begin at zero.
		/// </summary>
		public CTimp128V()
		{
			
		}

		~CTimp128V()
		{
			
		}
		#endregion
		#region Generic IRDevice Properties and Handlers

		public uint MicrophoneCount
		{
			get { return _MicrophoneCount; }
			set { _MicrophoneCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CMicrophone} object
		/// </summary>
		public CMicrophone GetMicrophone(ushort index)
		{
			Object obj = null;
			// The uint compare against the widened ushort index means a count of 2 admits indices
			// 0 and 1 only.
			if (index < _MicrophoneCount)
			{
				// A fresh, unstored object per call, as in the other Get methods.
				obj = new CMicrophone();
				(obj as CMicrophone).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CMicrophone);
		}

		public uint OutputCount
		{
			get { return _OutputCount; }
			set { _OutputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutput} object
		/// </summary>
		public COutput GetOutput(ushort index)
		{
			Object obj = null;
			if (index < _OutputCount)
			{
				obj = new COutput();
				(obj as COutput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutput);
		}

		public uint VoipTransmitCount
		{
			get { return _VoipTransmitCount; }
			set { _VoipTransmitCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CVoipTransmit} object
		/// </summary>
		public CVoipTransmit GetVoipTransmit(ushort index)
		{
			Object obj = null;
			// Bounded by VoipTransmitCount. VoIP kinds exist here and in CTimp128VD only.
			if (index < _VoipTransmitCount)
			{
				obj = new CVoipTransmit();
				(obj as CVoipTransmit).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CVoipTransmit);
		}

		public uint UsbTransmitCount
		{
			get { return _UsbTransmitCount; }
			set { _UsbTransmitCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CUsbTransmit} object
		/// </summary>
		public CUsbTransmit GetUsbTransmit(ushort index)
		{
			Object obj = null;
			if (index < _UsbTransmitCount)
			{
				obj = new CUsbTransmit();
				(obj as CUsbTransmit).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CUsbTransmit);
		}

		public uint ProcBlockCount
		{
			get { return _ProcBlockCount; }
			set { _ProcBlockCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CProcBlock} object
		/// </summary>
		public CProcBlock GetProcBlock(ushort index)
		{
			Object obj = null;
			if (index < _ProcBlockCount)
			{
				obj = new CProcBlock();
				(obj as CProcBlock).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CProcBlock);
		}

		public uint FaderCount
		{
			get { return _FaderCount; }
			set { _FaderCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CFader} object
		/// </summary>
		public CFader GetFader(ushort index)
		{
			Object obj = null;
			if (index < _FaderCount)
			{
				obj = new CFader();
				(obj as CFader).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CFader);
		}

		public uint UsbReceiveCount
		{
			get { return _UsbReceiveCount; }
			set { _UsbReceiveCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CUsbReceive} object
		/// </summary>
		public CUsbReceive GetUsbReceive(ushort index)
		{
			Object obj = null;
			if (index < _UsbReceiveCount)
			{
				obj = new CUsbReceive();
				(obj as CUsbReceive).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CUsbReceive);
		}

		public uint VoipReceiveCount
		{
			get { return _VoipReceiveCount; }
			set { _VoipReceiveCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CVoipReceive} object
		/// </summary>
		public CVoipReceive GetVoipReceive(ushort index)
		{
			Object obj = null;
			// Bounded by VoipReceiveCount.
			if (index < _VoipReceiveCount)
			{
				obj = new CVoipReceive();
				(obj as CVoipReceive).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CVoipReceive);
		}

		public uint BeamFormingMicrophoneCount
		{
			get { return _BeamFormingMicrophoneCount; }
			set { _BeamFormingMicrophoneCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CBeamFormingMicrophone} object
		/// </summary>
		public CBeamFormingMicrophone GetBeamFormingMicrophone(ushort index)
		{
			Object obj = null;
			if (index < _BeamFormingMicrophoneCount)
			{
				obj = new CBeamFormingMicrophone();
				(obj as CBeamFormingMicrophone).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CBeamFormingMicrophone);
		}

		public CTimpDeviceProps TimpDeviceProps
		{
			get
			{
				// Stamps and returns the stored instance, so each read also rewrites its
				// LocationID with node type 8.
				Object obj = _TimpDeviceProps as Object;
				SetLocationID(ref obj);
				return (obj as CTimpDeviceProps);
			}
			// No stamping happens on assignment; the next read or Get does it.
			set { _TimpDeviceProps = value; }
		}

		/// <summary>
		/// Fixed at 1 with no setter, matching the hard-coded bound in GetVoipBase.
		/// </summary>
		public uint VoipBaseCount
		{
			get { return 1; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CVoipBase} object
		/// </summary>
		public CVoipBase GetVoipBase(ushort index)
		{
			Object obj = null;
			// Only index 0 passes, whatever the other counts hold; any other index returns null.
			if (index < 1)
			{
				obj = new CVoipBase();
				(obj as CVoipBase).ID = index;
				// The VoipBase object gets the same one-node path as every other object of this
				// device.
				SetLocationID(ref obj);
			}
			return (obj as CVoipBase);
		}

		public uint BeamForm2DevicePropsCount
		{
			get { return _BeamForm2DevicePropsCount; }
			set { _BeamForm2DevicePropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CBeamForm2DeviceProps} object
		/// </summary>
		public CBeamForm2DeviceProps GetBeamForm2DeviceProps(ushort index)
		{
			Object obj = null;
			if (index < _BeamForm2DevicePropsCount)
			{
				obj = new CBeamForm2DeviceProps();
				(obj as CBeamForm2DeviceProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CBeamForm2DeviceProps);
		}

		public uint OutputRefCustomPropsCount
		{
			get { return _OutputRefCustomPropsCount; }
			set { _OutputRefCustomPropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutputRefCustomProps} object
		/// </summary>
		public COutputRefCustomProps GetOutputRefCustomProps(ushort index)
		{
			Object obj = null;
			if (index < _OutputRefCustomPropsCount)
			{
				obj = new COutputRefCustomProps();
				(obj as COutputRefCustomProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutputRefCustomProps);
		}

		public uint OutputRefPropsCount
		{
			get { return _OutputRefPropsCount; }
			set { _OutputRefPropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutputRefProps} object
		/// </summary>
		public COutputRefProps GetOutputRefProps(ushort index)
		{
			Object obj = null;
			if (index < _OutputRefPropsCount)
			{
				obj = new COutputRefProps();
				(obj as COutputRefProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutputRefProps);
		}

		protected void SetLocationID(ref Object obj)
		{
			// Same sequence as in CTimp128TD, but the node type is 8, so paths from this class
			// differ from TD paths only in that value.
			CIDNode IDNode = new CIDNode();
			IDNode.ObjectID = _TimpDeviceProps.ObjectID;
			IDNode.Type = 8;
			CIDNode[] IDNodes = { IDNode };
			_TimpDeviceProps.LocationID.VersionNumber = 1;
			_TimpDeviceProps.LocationID.Count = 1;
			_TimpDeviceProps.LocationID.IDNode = IDNodes;
			C1Packet.SPayload Data;
			// Payload is built after the node fields are set, so TotalSize reflects the new single
			// node.
			_TimpDeviceProps.LocationID.GetPayloadData(out Data);
			_TimpDeviceProps.LocationID.TotalSize = Data.Header.PayloadLength;
			// First match wins; CVoipBase has a branch here because only the VoIP classes hand it
			// out.
			if (obj is CMicrophone)
				(obj as CMicrophone).SetLocationNodes(IDNodes, true);
			else if (obj is COutput)
				(obj as COutput).SetLocationNodes(IDNodes, true);
			else if (obj is CVoipTransmit)
				(obj as CVoipTransmit).SetLocationNodes(IDNodes, true);
			else if (obj is CUsbTransmit)
				(obj as CUsbTransmit).SetLocationNodes(IDNodes, true);
			else if (obj is CProcBlock)
				(obj as CProcBlock).SetLocationNodes(IDNodes, true);
			else if (obj is CFader)
				(obj as CFader).SetLocationNodes(IDNodes, true);
			else if (obj is CUsbReceive)
				(obj as CUsbReceive).SetLocationNodes(IDNodes, true);
			else if (obj is CVoipReceive)
				(obj as CVoipReceive).SetLocationNodes(IDNodes, true);
			else if (obj is CBeamFormingMicrophone)
				(obj as CBeamFormingMicrophone).SetLocationNodes(IDNodes, true);
			else if (obj is CTimpDeviceProps)
				(obj as CTimpDeviceProps).SetLocationNodes(IDNodes, true);
			else if (obj is CVoipBase)
				(obj as CVoipBase).SetLocationNodes(IDNodes, true);
			else if (obj is CBeamForm2DeviceProps)
				(obj as CBeamForm2DeviceProps).SetLocationNodes(IDNodes, true);
			else if (obj is COutputRefCustomProps)
				(obj as COutputRefCustomProps).SetLocationNodes(IDNodes, true);
			else if (obj is COutputRefProps)
				(obj as COutputRefProps).SetLocationNodes(IDNodes, true);

		}
		#endregion
	}

	#endregion

	#region CTimp128VD

	/// <summary>
	/// Device whose location nodes carry node type 9. It combines the VoIP kinds and VoipBase of
	/// CTimp128V with the Dante inputs and outputs of CTimp128TD, and has no telco kinds.
	/// </summary>
	public class CTimp128VD
		: IRDevice
	{
		/// <summary>
		/// Counts start at zero and bound their Get methods exactly as in the other two classes.
		/// </summary>
		private uint _MicrophoneCount = 0;
		private uint _OutputCount = 0;
		private uint _VoipTransmitCount = 0;
		private uint _UsbTransmitCount = 0;
		private uint _ProcBlockCount = 0;
		private uint _FaderCount = 0;
		private uint _UsbReceiveCount = 0;
		private uint _VoipReceiveCount = 0;
		private uint _BeamFormingMicrophoneCount = 0;
		private uint _DanteInputCount = 0;
		private uint _DanteOutputCount = 0;
		private uint _BeamForm2DevicePropsCount = 0;
		private uint _OutputRefCustomPropsCount = 0;
		private uint _OutputRefPropsCount = 0;
		/// <summary>
		/// The ObjectID and LocationID of this instance are read and rewritten on every
		/// SetLocationID call, so it must stay non-null.
		/// </summary>
		private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();

		#region Constructors and destructor

		/// <summary>
		/// No setup happens here; until counts are set, only GetVoipBase(0) and the TimpDeviceProps
		/// getter return objects.
		/// </summary>
		public CTimp128VD()
		{
			
		}

		~CTimp128VD()
		{
			
		}
		#endregion
		#region Generic IRDevice Properties and Handlers

		public uint MicrophoneCount
		{
			get { return _MicrophoneCount; }
			set { _MicrophoneCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CMicrophone} object
		/// </summary>
		public CMicrophone GetMicrophone(ushort index)
		{
			Object obj = null;
			// With a count of 4, index 3 yields a microphone and index 4 yields null.
			if (index < _MicrophoneCount)
			{
				obj = new CMicrophone();
				(obj as CMicrophone).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CMicrophone);
		}

		public uint OutputCount
		{
			get { return _OutputCount; }
			set { _OutputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutput} object
		/// </summary>
		public COutput GetOutput(ushort index)
		{
			Object obj = null;
			if (index < _OutputCount)
			{
				obj = new COutput();
				(obj as COutput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutput);
		}

		public uint VoipTransmitCount
		{
			get { return _VoipTransmitCount; }
			set { _VoipTransmitCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CVoipTransmit} object
		/// </summary>
		public CVoipTransmit GetVoipTransmit(ushort index)
		{
			Object obj = null;
			// Bounded by VoipTransmitCount; the returned object is stamped with node type 9.
			if (index < _VoipTransmitCount)
			{
				obj = new CVoipTransmit();
				(obj as CVoipTransmit).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CVoipTransmit);
		}

		public uint UsbTransmitCount
		{
			get { return _UsbTransmitCount; }
			set { _UsbTransmitCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CUsbTransmit} object
		/// </summary>
		public CUsbTransmit GetUsbTransmit(ushort index)
		{
			Object obj = null;
			if (index < _UsbTransmitCount)
			{
				obj = new CUsbTransmit();
				(obj as CUsbTransmit).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CUsbTransmit);
		}

		public uint ProcBlockCount
		{
			get { return _ProcBlockCount; }
			set { _ProcBlockCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CProcBlock} object
		/// </summary>
		public CProcBlock GetProcBlock(ushort index)
		{
			Object obj = null;
			if (index < _ProcBlockCount)
			{
				obj = new CProcBlock();
				(obj as CProcBlock).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CProcBlock);
		}

		public uint FaderCount
		{
			get { return _FaderCount; }
			set { _FaderCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CFader} object
		/// </summary>
		public CFader GetFader(ushort index)
		{
			Object obj = null;
			if (index < _FaderCount)
			{
				obj = new CFader();
				(obj as CFader).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CFader);
		}

		public uint UsbReceiveCount
		{
			get { return _UsbReceiveCount; }
			set { _UsbReceiveCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CUsbReceive} object
		/// </summary>
		public CUsbReceive GetUsbReceive(ushort index)
		{
			Object obj = null;
			if (index < _UsbReceiveCount)
			{
				obj = new CUsbReceive();
				(obj as CUsbReceive).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CUsbReceive);
		}

		public uint VoipReceiveCount
		{
			get { return _VoipReceiveCount; }
			set { _VoipReceiveCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CVoipReceive} object
		/// </summary>
		public CVoipReceive GetVoipReceive(ushort index)
		{
			Object obj = null;
			if (index < _VoipReceiveCount)
			{
				obj = new CVoipReceive();
				(obj as CVoipReceive).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CVoipReceive);
		}

		public uint BeamFormingMicrophoneCount
		{
			get { return _BeamFormingMicrophoneCount; }
			set { _BeamFormingMicrophoneCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CBeamFormingMicrophone} object
		/// </summary>
		public CBeamFormingMicrophone GetBeamFormingMicrophone(ushort index)
		{
			Object obj = null;
			if (index < _BeamFormingMicrophoneCount)
			{
				obj = new CBeamFormingMicrophone();
				(obj as CBeamFormingMicrophone).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CBeamFormingMicrophone);
		}

		public uint DanteInputCount
		{
			get { return _DanteInputCount; }
			set { _DanteInputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CDanteInput} object
		/// </summary>
		public CDanteInput GetDanteInput(ushort index)
		{
			Object obj = null;
			// Bounded by DanteInputCount, shared in shape with CTimp128TD.
			if (index < _DanteInputCount)
			{
				obj = new CDanteInput();
				(obj as CDanteInput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CDanteInput);
		}

		public uint DanteOutputCount
		{
			get { return _DanteOutputCount; }
			set { _DanteOutputCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CDanteOutput} object
		/// </summary>
		public CDanteOutput GetDanteOutput(ushort index)
		{
			Object obj = null;
			// Bounded by DanteOutputCount.
			if (index < _DanteOutputCount)
			{
				obj = new CDanteOutput();
				(obj as CDanteOutput).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CDanteOutput);
		}

		public CTimpDeviceProps TimpDeviceProps
		{
			get
			{
				// Passes the stored instance, not a copy, so reading this property mutates its
				// LocationID and location nodes.
				Object obj = _TimpDeviceProps as Object;
				SetLocationID(ref obj);
				return (obj as CTimpDeviceProps);
			}
			set { _TimpDeviceProps = value; }
		}

		/// <summary>
		/// Constant 1, tied to the literal bound in GetVoipBase; changing one without the other
		/// makes them disagree.
		/// </summary>
		public uint VoipBaseCount
		{
			get { return 1; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CVoipBase} object
		/// </summary>
		public CVoipBase GetVoipBase(ushort index)
		{
			Object obj = null;
			// Accepts index 0 only.
			if (index < 1)
			{
				obj = new CVoipBase();
				(obj as CVoipBase).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CVoipBase);
		}

		public uint BeamForm2DevicePropsCount
		{
			get { return _BeamForm2DevicePropsCount; }
			set { _BeamForm2DevicePropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {CBeamForm2DeviceProps} object
		/// </summary>
		public CBeamForm2DeviceProps GetBeamForm2DeviceProps(ushort index)
		{
			Object obj = null;
			if (index < _BeamForm2DevicePropsCount)
			{
				obj = new CBeamForm2DeviceProps();
				(obj as CBeamForm2DeviceProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as CBeamForm2DeviceProps);
		}

		public uint OutputRefCustomPropsCount
		{
			get { return _OutputRefCustomPropsCount; }
			set { _OutputRefCustomPropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutputRefCustomProps} object
		/// </summary>
		public COutputRefCustomProps GetOutputRefCustomProps(ushort index)
		{
			Object obj = null;
			if (index < _OutputRefCustomPropsCount)
			{
				obj = new COutputRefCustomProps();
				(obj as COutputRefCustomProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutputRefCustomProps);
		}

		public uint OutputRefPropsCount
		{
			get { return _OutputRefPropsCount; }
			set { _OutputRefPropsCount = value; }
		}

		/// <summary>
		/// re-initializes and returns indexed {COutputRefProps} object
		/// </summary>
		public COutputRefProps GetOutputRefProps(ushort index)
		{
			Object obj = null;
			if (index < _OutputRefPropsCount)
			{
				obj = new COutputRefProps();
				(obj as COutputRefProps).ID = index;
				SetLocationID(ref obj);
			}
			return (obj as COutputRefProps);
		}

		protected void SetLocationID(ref Object obj)
		{
			// One-node path from this device's ObjectID; node type 9 is the value that differs
			// from the other two classes.
			CIDNode IDNode = new CIDNode();
			IDNode.ObjectID = _TimpDeviceProps.ObjectID;
			IDNode.Type = 9;
			CIDNode[] IDNodes = { IDNode };
			_TimpDeviceProps.LocationID.VersionNumber = 1;
			_TimpDeviceProps.LocationID.Count = 1;
			_TimpDeviceProps.LocationID.IDNode = IDNodes;
			C1Packet.SPayload Data;
			_TimpDeviceProps.LocationID.GetPayloadData(out Data);
			// Must follow the IDNode assignment so that TotalSize matches the payload of the new
			// path.
			_TimpDeviceProps.LocationID.TotalSize = Data.Header.PayloadLength;
			// This dispatch covers the most kinds of the three, with both Dante and VoIP branches.
			// First match wins, and a null obj skips all branches.
			if (obj is CMicrophone)
				(obj as CMicrophone).SetLocationNodes(IDNodes, true);
			else if (obj is COutput)
				(obj as COutput).SetLocationNodes(IDNodes, true);
			else if (obj is CVoipTransmit)
				(obj as CVoipTransmit).SetLocationNodes(IDNodes, true);
			else if (obj is CUsbTransmit)
				(obj as CUsbTransmit).SetLocationNodes(IDNodes, true);
			else if (obj is CProcBlock)
				(obj as CProcBlock).SetLocationNodes(IDNodes, true);
			else if (obj is CFader)
				(obj as CFader).SetLocationNodes(IDNodes, true);
			else if (obj is CUsbReceive)
				(obj as CUsbReceive).SetLocationNodes(IDNodes, true);
			else if (obj is CVoipReceive)
				(obj as CVoipReceive).SetLocationNodes(IDNodes, true);
			else if (obj is CBeamFormingMicrophone)
				(obj as CBeamFormingMicrophone).SetLocationNodes(IDNodes, true);
			else if (obj is CDanteInput)
				(obj as CDanteInput).SetLocationNodes(IDNodes, true);
			else if (obj is CDanteOutput)
				(obj as CDanteOutput).SetLocationNodes(IDNodes, true);
			else if (obj is CTimpDeviceProps)
				(obj as CTimpDeviceProps).SetLocationNodes(IDNodes, true);
			else if (obj is CVoipBase)
				(obj as CVoipBase).SetLocationNodes(IDNodes, true);
			else if (obj is CBeamForm2DeviceProps)
				(obj as CBeamForm2DeviceProps).SetLocationNodes(IDNodes, true);
			else if (obj is COutputRefCustomProps)
				(obj as COutputRefCustomProps).SetLocationNodes(IDNodes, true);
			else if (obj is COutputRefProps)
				(obj as COutputRefProps).SetLocationNodes(IDNodes, true);

		}
		#endregion
	}

	#endregion

}
