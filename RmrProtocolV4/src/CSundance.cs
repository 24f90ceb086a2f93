/*
 * Models a device that owns one GR device and hands out indexed basic microphones and output GRs.
 * Each getter passes its object through SetLocationID, which rebuilds the GR device's LocationID
 * and stamps the same one-node location path onto the returned object.
 */
using System;

namespace RmrProtocol_V4
{
	public class CSundance : IRDevice
	{
		~CSundance()
		{
		}

		public CGRDevice GRDevice 
		{
			get
			{
				Object obj = _GRDevice;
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
		/// Returns null when index is at or past the count (count 2, index 2 gives null); otherwise
		/// builds a new microphone on every call.
		/// </summary>
		public CBasicMicrophone GetBasicMicrophone(UInt16 index)
		{
			Object obj = null;

			if (index < _BasicMicrophoneCount)
			{
				obj = new CBasicMicrophone();
				(obj as CBasicMicrophone).ID = index;
				SetLocationID(ref obj);
			}

			return obj as CBasicMicrophone;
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

		public COutputGR GetOutputGR(UInt16 index)
		{
			Object obj = null;

			if (index < _OutputGRCount)
			{
				obj = new COutputGR();
				(obj as COutputGR).ID = index;
				SetLocationID(ref obj);
			}

			return obj as COutputGR;
		}

		/// <summary>
		/// TotalSize is read from the payload only after the node array is assigned, so that
		/// payload reflects the new node. Objects of other types get no location nodes.
		/// </summary>
		protected void SetLocationID(ref Object obj)
		{
			RmrProtocol_V4.CIDNode idNode = new CIDNode();
			idNode.ObjectID = _GRDevice.ObjectID;
			idNode.Type = (uint)RmrProtocol_V4.ROOMRAPID_OBJECT_TYPE.GR_DEVICE_TYPE;		
			CIDNode [] idNodeArray = { idNode };

			_GRDevice.LocationID.VersionNumber = 1;
			_GRDevice.LocationID.Count = 1;					
			_GRDevice.LocationID.IDNode = idNodeArray;	
			C1Packet.SPayload payload;
			_GRDevice.LocationID.GetPayloadData(out payload);
			_GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;

			if (obj is CGRDevice)
			{
				(obj as CGRDevice).SetLocationNodes(idNodeArray, true);
			}
			else if (obj is CBasicMicrophone)
			{
				(obj as CBasicMicrophone).SetLocationNodes(idNodeArray, true);
			}
			else if (obj is COutputGR)
			{
				(obj as COutputGR).SetLocationNodes(idNodeArray, true);
			}
		}

		private uint _BasicMicrophoneCount = 0;
		private uint _OutputGRCount = 0;
		/// <summary>
		/// SetLocationID reads this field, so whatever the setter assigns becomes the root of every
		/// location path.
		/// </summary>
		private CGRDevice _GRDevice = new CGRDevice();
	}	
}
