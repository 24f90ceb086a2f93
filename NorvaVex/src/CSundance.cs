/*
 * Wraps one CGRDevice and hands out numbered basic microphones and output GRs. Each object
 * returned is stamped with a location ID that points back to the wrapped device. SetLocationID
 * rebuilds the device's own LocationID on every call, then passes that same single-node array to
 * the object being returned. The two count properties set which indexes the getters accept.
 */
using System;

namespace NorvaVex
{
    public class CSundance : IRDevice
    {
        private CGRDevice _GRDevice = new CGRDevice();
        private uint _BasicMicrophoneCount = 0;
        private uint _OutputGRCount = 0;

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
                object obj = _GRDevice;

                // Each read rebuilds the location ID. The getter returns the stored instance
                // itself, with its location nodes refreshed.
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

        public CBasicMicrophone GetBasicMicrophone(UInt16 index)
        {
            object obj = null;

            // An index at or past the count yields null, so with a count of 0 every call returns
            // null.
            if (index < _BasicMicrophoneCount)
            {
                // A new object is built on every call, so two calls with the same index give
                // separate instances.
                obj = new CBasicMicrophone();

                ((CBasicMicrophone)obj).ID = (uint)index;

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
            object obj = null;

            if (index < _OutputGRCount)
            {
                obj = new COutputGR();
                ((COutputGR)obj).ID = (uint)index;

                SetLocationID(ref obj);
            }


            return obj as COutputGR;
        }

        protected void SetLocationID(ref object obj)
        {
            CIDNode idNode = new CIDNode();

            idNode.ObjectID = _GRDevice.ObjectID;
            idNode.Type = 2;

            // This one array is both stored in the device's LocationID and passed to the target
            // object.
            CIDNode[] node = new CIDNode[1];
            node[0] = idNode;

            _GRDevice.LocationID.VersionNumber = 1;
            _GRDevice.LocationID.Count = 1;
            _GRDevice.LocationID.IDNode = node;

            NorvaVex.C1Packet.SPayload payload;
            // TotalSize is taken from the payload built from the version, count and node set just
            // above.
            _GRDevice.LocationID.GetPayloadData(out payload);
            _GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;

            // An object of any other type is left untouched, but the device's LocationID has still
            // been rewritten.
            if (obj is CGRDevice)
            {
                ((CGRDevice)obj).SetLocationNodes(node, true);
            }
            else if (obj is CBasicMicrophone)
            {
                ((CBasicMicrophone)obj).SetLocationNodes(node, true);
            }
            else if (obj is COutputGR)
            {
                ((COutputGR)obj).SetLocationNodes(node, true);
            }
        }
    }
}
