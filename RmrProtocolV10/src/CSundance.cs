/*
 * Hands out a device object and, by index, new microphone and output objects, each given a
 * location path that points to the device. Every accessor goes through SetLocationID, which first
 * rebuilds the device's own LocationID from its current ObjectID and then copies that one-node
 * path into the returned object.
 */
using System;

namespace RmrProtocol_V10
{
    public class CSundance
    {
        private CGRDevice _GRDevice = new CGRDevice();
        public CGRDevice GRDevice
        {
            get
            {
                // Each read rewrites the stored device's LocationID, so it follows the device's
                // current ObjectID.
                object obj = _GRDevice;
                SetLocationID(ref obj);
                return obj as CGRDevice;
            }
            set
            {
                _GRDevice = value;
            }
        }

        private uint _BasicMicrophoneCount;
        public uint BasicMicrophoneCount
        {
            get { return _BasicMicrophoneCount; }
            set { _BasicMicrophoneCount = value; }
        }

        public CSundance()
        {
        }

        ~CSundance()
        {
        }

        public CBasicMicrophone GetBasicMicrophone(ushort index)
        {
            object obj = null;
            // With a count of 3, indexes 0 to 2 return a new object and 3 or more return null; a
            // count of 0 always returns null.
            if (index < _BasicMicrophoneCount)
            {
                obj = new CBasicMicrophone();
                ((CBasicMicrophone)obj).ID = index;
                SetLocationID(ref obj);
            }

            return obj as CBasicMicrophone;
        }

        private uint _OutputGRCount;
        public uint OutputGRCount
        {
            get { return _OutputGRCount; }
            set { _OutputGRCount = value; }
        }

        public COutputGR GetOutputGR(ushort index)
        {
            object obj = null;
            if (index < _OutputGRCount)
            {
                obj = new COutputGR();
                ((COutputGR)obj).ID = index;
                SetLocationID(ref obj);
            }

            return obj as COutputGR;
        }

        // set LocationID
        protected void SetLocationID(ref object obj)
        {
            CIDNode id = new CIDNode();
            id.ObjectID = _GRDevice.ObjectID;
            id.Type = 60002u;
            CIDNode[] ids = { id };
            _GRDevice.LocationID.VersionNumber = 1;
            _GRDevice.LocationID.Count = 1;
            _GRDevice.LocationID.IDNode = ids;
            C1Packet.SPayload dummy;
            // The payload is built only so its header length can become TotalSize.
            _GRDevice.LocationID.GetPayloadData(out dummy);
            _GRDevice.LocationID.TotalSize = dummy.Header.PayloadLength;
            // Objects of any other type are left unchanged.
            if (obj is CGRDevice)
                ((CGRDevice)obj).SetLocationNodes(ids, true);
            else if (obj is CBasicMicrophone)
                ((CBasicMicrophone)obj).SetLocationNodes(ids, true);
            else if (obj is COutputGR)
                ((COutputGR)obj).SetLocationNodes(ids, true);
        }
    }
}
