/*
 * Hands out a device's child objects by index, covering both CMicrophone and COutput children
 * along with the other kinds, with each kind bounded by its own count. The counts start at zero
 * and change only through their setters, so callers assign them before fetching. Each indexed
 * getter creates a fresh child carrying the index and routes it through SetLocationID. That method
 * derives a one-node location path from _TimpDeviceProps.ObjectID and the IMP128 type tag, stores
 * the path in the properties' LocationID, and passes it on to the child. As a result, every fetch
 * mutates the shared device properties object.
 */
using System;
using static NorvaVex.C1Packet;
using IRpcProtocol;

namespace NorvaVex
{
    public class CTimp128 : IRDevice
    {
        public CTimp128()
        {
        }

        ~CTimp128()
        {
        }

        private uint _MicrophoneCount = 0;
        public uint MicrophoneCount
        {
            get { return _MicrophoneCount; }
            set { _MicrophoneCount = value; }
        }

        /// <summary>
        /// Returns a new CMicrophone with ID set to index, or null when index is not below
        /// MicrophoneCount. For example, with MicrophoneCount 8, GetMicrophone(7) returns ID 7 and
        /// GetMicrophone(8) returns null.
        /// </summary>
        public CMicrophone GetMicrophone(ushort index)
        {
            object retval = null;

            if (index < _MicrophoneCount)
            {
                retval = new CMicrophone();
                ((CMicrophone)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CMicrophone;
        }

        private uint _OutputCount = 0;
        public uint OutputCount
        {
            get { return _OutputCount; }
            set { _OutputCount = value; }
        }

        /// <summary>
        /// Same pattern for COutput, bounded by OutputCount. Each call returns a distinct, newly
        /// stamped object, even for a repeated index.
        /// </summary>
        public COutput GetOutput(ushort index)
        {
            object retval = null;

            // The ushort index widens to uint, so an index can never exceed 65535 whatever the
            // count holds.
            if (index < _OutputCount)
            {
                retval = new COutput();
                ((COutput)retval).ID = index;

                // Besides stamping the child, this call overwrites _TimpDeviceProps.LocationID.
                this.SetLocationID(ref retval);
            }

            return retval as COutput;
        }

        private uint _UsbTransmitCount = 0;
        public uint UsbTransmitCount
        {
            get { return _UsbTransmitCount; }
            set { _UsbTransmitCount = value; }
        }

        public CUsbTransmit GetUsbTransmit(ushort index)
        {
            object retval = null;

            if (index < _UsbTransmitCount)
            {
                retval = new CUsbTransmit();
                ((CUsbTransmit)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CUsbTransmit;
        }

        private uint _ProcBlockCount = 0;
        public uint ProcBlockCount
        {
            get { return _ProcBlockCount; }
            set { _ProcBlockCount = value; }
        }

        public CProcBlock GetProcBlock(ushort index)
        {
            object retval = null;

            if (index < _ProcBlockCount)
            {
                retval = new CProcBlock();
                ((CProcBlock)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CProcBlock;
        }

        private uint _FaderCount = 0;
        public uint FaderCount
        {
            get { return _FaderCount; }
            set { _FaderCount = value; }
        }

        public CFader GetFader(ushort index)
        {
            object retval = null;

            if (index < _FaderCount)
            {
                retval = new CFader();
                ((CFader)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CFader;
        }

        private uint _UsbReceiveCount = 0;
        public uint UsbReceiveCount
        {
            get { return _UsbReceiveCount; }
            set { _UsbReceiveCount = value; }
        }

        public CUsbReceive GetUsbReceive(ushort index)
        {
            object retval = null;

            if (index < _UsbReceiveCount)
            {
                retval = new CUsbReceive();
                ((CUsbReceive)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CUsbReceive;
        }

        private uint _BeamFormingMicrophoneCount = 0;
        public uint BeamFormingMicrophoneCount
        {
            get { return _BeamFormingMicrophoneCount; }
            set { _BeamFormingMicrophoneCount = value; }
        }

        public CBeamFormingMicrophone GetBeamFormingMicrophone(ushort index)
        {
            object retval = null;

            if (index < _BeamFormingMicrophoneCount)
            {
                retval = new CBeamFormingMicrophone();
                ((CBeamFormingMicrophone)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CBeamFormingMicrophone;
        }

        /// <summary>
        /// The ObjectID held here feeds the location node of every child, and its LocationID is
        /// rebuilt by every SetLocationID call.
        /// </summary>
        private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();
        public CTimpDeviceProps TimpDeviceProps
        {
            get
            {
                // This getter hands back the stored instance after stamping it, instead of
                // creating a new one. The object therefore receives, through SetLocationNodes, the
                // same nodes array that its own LocationID now holds.
                object retval = _TimpDeviceProps;
                this.SetLocationID(ref retval);
                return retval as CTimpDeviceProps;
            }
            // All later stamps use the ObjectID of the instance assigned here. If the instance is
            // null, the next SetLocationID call throws NullReferenceException on reading ObjectID.
            set { _TimpDeviceProps = value; }
        }

        private uint _BeamForm2DevicePropsCount = 0;
        public uint BeamForm2DevicePropsCount
        {
            get { return _BeamForm2DevicePropsCount; }
            set { _BeamForm2DevicePropsCount = value; }
        }

        public CBeamForm2DeviceProps GetBeamForm2DeviceProps(ushort index)
        {
            object retval = null;

            if (index < _BeamForm2DevicePropsCount)
            {
                retval = new CBeamForm2DeviceProps();
                ((CBeamForm2DeviceProps)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CBeamForm2DeviceProps;
        }

        private uint _OutputRefCustomPropsCount = 0;
        public uint OutputRefCustomPropsCount
        {
            get { return _OutputRefCustomPropsCount; }
            set { _OutputRefCustomPropsCount = value; }
        }

        public COutputRefCustomProps GetOutputRefCustomProps(ushort index)
        {
            object retval = null;

            if (index < _OutputRefCustomPropsCount)
            {
                retval = new COutputRefCustomProps();
                ((COutputRefCustomProps)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as COutputRefCustomProps;
        }

        private uint _OutputRefPropsCount = 0;
        public uint OutputRefPropsCount
        {
            get { return _OutputRefPropsCount; }
            set { _OutputRefPropsCount = value; }
        }

        public COutputRefProps GetOutputRefProps(ushort index)
        {
            object retval = null;

            if (index < _OutputRefPropsCount)
            {
                retval = new COutputRefProps();
                ((COutputRefProps)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as COutputRefProps;
        }

        /// <summary>
        /// Produces the location path for this device and applies it. The path goes into
        /// _TimpDeviceProps.LocationID with a computed TotalSize, and obj gets
        /// SetLocationNodes(nodes, true) if its type is listed below. obj is a ref parameter that
        /// is never reassigned.
        /// </summary>
        protected void SetLocationID(ref object obj)
        {
            CIDNode llevel2 = new CIDNode();
            llevel2.ObjectID = _TimpDeviceProps.ObjectID;
            // The IMP128 tag, cast to a byte, is the part of the node that differs from the
            // sibling device classes.
            llevel2.Type = (byte)(VELRIDEX_OBJECT_TYPE.VELRIDEX_OBJECT_TYPE_IMP128);

            // A new array is made per call. The same instance is shared by LocationID.IDNode and
            // the child stamped in this call.
            CIDNode[] nodes = new CIDNode[1];
            nodes[0] = llevel2;

            // Count matches the length of nodes, which is 1. VersionNumber is set to 1 on each
            // call.
            this._TimpDeviceProps.LocationID.VersionNumber = 0x1;
            this._TimpDeviceProps.LocationID.Count = 0x1;
            this._TimpDeviceProps.LocationID.IDNode = nodes;
            SPayload payload;	// tmp
            // Must follow the IDNode assignment, so the payload length copied into TotalSize
            // describes the path just built.
            this._TimpDeviceProps.LocationID.GetPayloadData(out payload);
            this._TimpDeviceProps.LocationID.TotalSize = payload.Header.PayloadLength;

            // The checks are tried in order and stop at the first match. Objects of unlisted
            // types, and null, pass through untouched apart from the LocationID update above.
            if (obj is CMicrophone)
            {
                ((CMicrophone)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is COutput)
            {
                ((COutput)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CUsbTransmit)
            {
                ((CUsbTransmit)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CProcBlock)
            {
                ((CProcBlock)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CFader)
            {
                ((CFader)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CUsbReceive)
            {
                ((CUsbReceive)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CBeamFormingMicrophone)
            {
                ((CBeamFormingMicrophone)obj).SetLocationNodes(nodes, true);
                return;
            }

            // The TimpDeviceProps getter reaches this branch with _TimpDeviceProps itself.
            if (obj is CTimpDeviceProps)
            {
                ((CTimpDeviceProps)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CBeamForm2DeviceProps)
            {
                ((CBeamForm2DeviceProps)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is COutputRefCustomProps)
            {
                ((COutputRefCustomProps)obj).SetLocationNodes(nodes, true);
                return;
            }

            // Last branch: a child kind added to this class needs its own check here, or it is
            // returned without location nodes.
            if (obj is COutputRefProps)
            {
                ((COutputRefProps)obj).SetLocationNodes(nodes, true);
                return;
            }
        }
    }
}
