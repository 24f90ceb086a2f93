/*
 * Hands out the stored device and new microphone or output objects, each given a location path.
 * Every getter passes its object through SetLocationID, which rewrites the stored device's
 * LocationID and attaches one node built from the device's ObjectID. Assign the device before
 * reading any getter, since that ObjectID is read at call time.
 */
using System;
using static RmrProtocol_V7.C1Packet;

namespace RmrProtocol_V7
{
    public class CSundance
    {
        CGRDevice _GRDevice = new CGRDevice();
        UInt32 _BasicMicrophoneCount;
        UInt32 _OutputGRCount;
        public CSundance()
        {
            
        }
        ~CSundance()
        {

        }
		
        public CGRDevice GRDevice
        {
            get
            {
                // obj refers to the stored device instance, so the location nodes are set on
                // _GRDevice itself.
                object obj = _GRDevice; //Local Copy
                //Create Location ID
                SetLocationID(ref obj); //note: ByRef
                return obj as CGRDevice;
            }
            set
            {
                _GRDevice = value;
            }
        }

        public UInt32 BasicMicrophoneCount
        {
            get { return _BasicMicrophoneCount; }
            set { _BasicMicrophoneCount = value; }
        }
        public CBasicMicrophone GetBasicMicrophone(UInt16 index)
        {
            object obj = null;
            // Valid indexes run from zero to count minus one; with a count of 2, index 2 returns
            // null.
            if (index < _BasicMicrophoneCount)
            {
                obj = new CBasicMicrophone();
                ((CBasicMicrophone)obj).ID = index;
                //Create Location ID
                SetLocationID(ref obj); //note: ByRef
            }
            return obj as CBasicMicrophone;
        }

        public UInt32 OutputGRCount
        {
            get { return _OutputGRCount; }
            set { _OutputGRCount = value; }
        }
        public COutputGR GetOutputGR(UInt16 index)
        {
            object obj = null;
            // Same bounds rule as microphones, checked against OutputGRCount.
            if (index < _OutputGRCount)
            {
                obj = new COutputGR();
                ((COutputGR)obj).ID = index;
                //Create Location ID
                SetLocationID(ref obj); //note: ByRef
            }
            return obj as COutputGR;
        }

        protected void SetLocationID(ref object obj)
        {
            // Each call builds a fresh one-node array, so every returned object gets its own
            // array.
            CIDNode leaf = new CIDNode();
            //Set Object ID of this node
            leaf.ObjectID = _GRDevice.ObjectID;
            //Set type in ObjectID
            leaf.Type = 146;
            //Child
            CIDNode[] childNodes = new CIDNode[1];
            childNodes[0] = leaf;
            _GRDevice.LocationID.VersionNumber = 1;
            _GRDevice.LocationID.Count = 1;
            _GRDevice.LocationID.IDNode = childNodes;
            SPayload payload;
            // TotalSize comes from the serialized payload, so it must follow the VersionNumber,
            // Count and IDNode assignments.
            _GRDevice.LocationID.GetPayloadData(out payload);
            _GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;

            // Other types get no nodes, but the device's LocationID has still been rewritten.
            if (obj is CGRDevice)
            {
                ((CGRDevice)obj).SetLocationNodes(childNodes, true);
            }
            else if (obj is CBasicMicrophone)
            {
                ((CBasicMicrophone)obj).SetLocationNodes(childNodes, true);
            }
            else if (obj is COutputGR)
            {
                ((COutputGR)obj).SetLocationNodes(childNodes, true);
            }
        }

    }
}
