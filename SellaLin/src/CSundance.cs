/*
 * Hands out this device's GR device and its indexed microphone and output objects, each given a
 * location path before it is returned. The GRDevice getter and both Get methods pass their object
 * to SetLocationID, which builds a one-node location from the GR device's object ID, stores it on
 * _GRDevice, then applies the same nodes to the object. The counts bound which indexes are valid.
 */
using System;

namespace SellaLin
{
	public class CSundance : IRDevice
	{
		#region Constructors
		public CSundance()
		{
		}

		~CSundance()
		{
		}
		#endregion

		#region Device Collections
		private CGRDevice _GRDevice = new CGRDevice();
		public CGRDevice GRDevice { 
			get 
			{ 
				// Boxed so it can be passed by ref; every read also rewrites _GRDevice's own
				// location.
				object obj = (object)_GRDevice;
				SetLocationID(ref obj);
				return obj as CGRDevice; 
			}
			set { _GRDevice = value; }
		}

		private uint _BasicMicrophoneCount;
		public uint BasicMicrophoneCount { 
			get { return _BasicMicrophoneCount; } 
			set { _BasicMicrophoneCount = value;}
		}

		public CBasicMicrophone GetBasicMicrophone(ushort index)
		{
			object obj = null;
			// An index at or past the count (index 3 with count 3) returns null; a count of 0
			// returns null for every index.
			if (index < _BasicMicrophoneCount)
			{
				obj = (object)new CBasicMicrophone();
				((CBasicMicrophone)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as CBasicMicrophone;
		}

		private uint _OutputGRCount;
		public uint OutputGRCount { 
			get { return _OutputGRCount; } 
			set { _OutputGRCount = value;}
		}

		public COutputGR GetOutputGR(ushort index)
		{
			object obj = null;
			// Same bound as microphones: an out-of-range index returns null.
			if (index < _OutputGRCount)
			{
				obj = (object)new COutputGR();
				((COutputGR)obj).ID = index;
				SetLocationID(ref obj);
			}
			return obj as COutputGR;
		}

		#endregion

		#region device Methods
		protected void SetLocationID(ref object obj)
		{
			CIDNode node = new CIDNode();
			// The single node always refers to the GR device, whichever object is being stamped.
			node.ObjectID = _GRDevice.ObjectID;
			node.Type = 2;

			// Create the array of IDNodes
			CIDNode[] nodes = new CIDNode[1];
			nodes[0] = node;

			_GRDevice.LocationID.VersionNumber = 0x01;
			_GRDevice.LocationID.Count = 1;
			_GRDevice.LocationID.IDNode = nodes;
			C1Packet.SPayload payload;
			_GRDevice.LocationID.GetPayloadData(out payload);
			// TotalSize comes from the payload built from the version, count and nodes, so those
			// must be set first.
			_GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;
			_GRDevice.SetLocationNodes(nodes, true);
			// Depending on the calling object
			if (obj is CGRDevice)
				((CGRDevice)obj).SetLocationNodes(nodes, true);
			else if (obj is CBasicMicrophone)
				((CBasicMicrophone)obj).SetLocationNodes(nodes, true);
			else if (obj is COutputGR)
				((COutputGR)obj).SetLocationNodes(nodes, true);
		}
		#endregion
	}
}
