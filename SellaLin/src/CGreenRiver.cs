/*
 * Models one device that owns a core node plus six counted kinds of channels, and builds channel
 * objects on request. Each Get method creates a new object for an index below its count and sets
 * its ID to that index. It then passes the object to SetLocationID, which rebuilds the device's
 * one-node location path and applies it to both the device and that object. The counts are plain
 * settable values and are the only bound on which indexes return an object.
 */
using System;
namespace SellaLin
{
	public class CGreenRiver : IRDevice
	{
		#region Properties
		public CGRDevice GRDevice
		{
			// Passes the stored device itself through SetLocationID, so every read refreshes its
			// location path. Because obj and _GRDevice are the same instance here, the device
			// receives SetLocationNodes twice.
			get
			{
				Object obj = _GRDevice as Object;
				SetLocationID(ref obj);
				return obj as CGRDevice;
			}
			set
			{
				_GRDevice = value;
			}
		}

		public uint BasicMicrophoneCount
		{
			get
			{
				return _BasicMicrophoneCount;
			}
			set
			{
				_BasicMicrophoneCount = value;
			}
		}

		/// <summary>
		/// Returns null unless index is below BasicMicrophoneCount. With a count of 4, indexes 0 to
		/// 3 return an object and 4 returns null; a count of 0 always returns null. Each call
		/// builds a new instance, so changes made to a returned object are not kept here.
		/// </summary>
		public CBasicMicrophone GetBasicMicrophone(ushort index)
		{						
			Object obj = null;
			if(index < _BasicMicrophoneCount)
			{
				obj = new CBasicMicrophone();
				((CBasicMicrophone)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as CBasicMicrophone;
		}

		public uint DanteInputCount
		{
			get
			{
				return _DanteInputCount;
			}
			set
			{
				_DanteInputCount = value;
			}
		}

		/// <summary>
		/// Same bounds and same per-call instance as GetBasicMicrophone, checked against
		/// DanteInputCount.
		/// </summary>
		public CDanteInput GetDanteInput(ushort index)
		{						
			Object obj = null;
			if(index < _DanteInputCount)
			{
				obj = new CDanteInput();
				((CDanteInput)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as CDanteInput;
		}

		public uint OutputGRCount
		{
			get
			{
				return _OutputGRCount;
			}
			set
			{
				_OutputGRCount = value;
			}
		}

		public COutputGR GetOutputGR(ushort index)
		{						
			Object obj = null;
			if(index < _OutputGRCount)
			{
				obj = new COutputGR();
				((COutputGR)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as COutputGR;
		}

		public uint DanteOutputCount
		{
			get
			{
				return _DanteOutputCount;
			}
			set
			{
				_DanteOutputCount = value;
			}
		}

		public CDanteOutput GetDanteOutput(ushort index)
		{						
			Object obj = null;
			if(index < _DanteOutputCount)
			{
				obj = new CDanteOutput();
				((CDanteOutput)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as CDanteOutput;
		}

		public uint ExpDanteInputCount
		{
			get
			{
				return _ExpDanteInputCount;
			}
			set
			{
				_ExpDanteInputCount = value;
			}
		}

		public CExpDanteInput GetExpDanteInput(ushort index)
		{						
			Object obj = null;
			if(index < _ExpDanteInputCount)
			{
				obj = new CExpDanteInput();
				((CExpDanteInput)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as CExpDanteInput;
		}

		public uint ExpDanteOutputCount
		{
			get
			{
				return _ExpDanteOutputCount;
			}
			set
			{
				_ExpDanteOutputCount = value;
			}
		}

		public CExpDanteOutput GetExpDanteOutput(ushort index)
		{						
			Object obj = null;
			if(index < _ExpDanteOutputCount)
			{
				obj = new CExpDanteOutput();
				((CExpDanteOutput)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as CExpDanteOutput;
		}

		#endregion

		#region Private Data
		private uint				_BasicMicrophoneCount;
		private uint				_DanteInputCount;
		private uint				_OutputGRCount;
		private uint				_DanteOutputCount;
		private uint				_ExpDanteInputCount;
		private uint				_ExpDanteOutputCount;
		/// <summary>
		/// Created in the constructor; its ObjectID and LocationID feed every SetLocationID call.
		/// </summary>
		private CGRDevice			_GRDevice;
		#endregion
		#region Constructors
		public CGreenRiver()
		{
			_GRDevice = new CGRDevice();
		}
		#endregion
		#region Destructors
		~CGreenRiver()
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Builds a one-element path holding a ROOMR_CORE node with the device's ObjectID. It
		/// stores that path in the device's LocationID as version 1 with a count of 1. TotalSize
		/// comes from the payload serialized from that path, so IDNode must be assigned before
		/// GetPayloadData runs.
		/// </summary>
		protected void SetLocationID(ref Object obj)
		{
			CIDNode IDNode = new CIDNode();
			IDNode.ObjectID = _GRDevice.ObjectID;
			IDNode.Type = CNode.ENodeType.ROOMR_CORE;
			CIDNode[] idnode = new CIDNode[1];
			idnode[0] = IDNode;
			_GRDevice.LocationID.VersionNumber = 1;
			_GRDevice.LocationID.Count = 1;
			_GRDevice.LocationID.IDNode = idnode;
			C1Packet.SPayload payload;
			_GRDevice.LocationID.GetPayloadData(out payload);
			_GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;
			_GRDevice.SetLocationNodes(idnode, true);		//	call for all device type's 
			// Picks the cast by runtime type. An object of a type not listed here gets no
			// location, although the device above has already been updated.
			if(obj is CGRDevice)
			{
				((CGRDevice)obj).SetLocationNodes(idnode, true);
			}
			else if(obj is CBasicMicrophone)
			{
				((CBasicMicrophone)obj).SetLocationNodes(idnode, true);
			}
			else if(obj is CDanteInput)
			{
				((CDanteInput)obj).SetLocationNodes(idnode, true);
			}
			else if(obj is COutputGR)
			{
				((COutputGR)obj).SetLocationNodes(idnode, true);
			}
			else if(obj is CDanteOutput)
			{
				((CDanteOutput)obj).SetLocationNodes(idnode, true);
			}
			else if(obj is CExpDanteInput)
			{
				((CExpDanteInput)obj).SetLocationNodes(idnode, true);
			}
			else if(obj is CExpDanteOutput)
			{
				((CExpDanteOutput)obj).SetLocationNodes(idnode, true);
			}
		}
		#endregion
	}
}
