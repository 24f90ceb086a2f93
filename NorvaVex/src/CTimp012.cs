/*
 * Hands out a device's child objects by index, with each kind bounded by its own settable count
 * that starts at zero. Every indexed getter builds a new child carrying the requested index and
 * passes it to SetLocationID. That method gives the child a single-node location path made from
 * the ObjectID in _TimpDeviceProps and the IMP type tag. The ObjectID is read on every call, so
 * children fetched before it is assigned get whatever value the properties object held then. Each
 * getter call also rewrites _TimpDeviceProps.LocationID as a side effect.
 */
using System;
using static NorvaVex.C1Packet;
using IRpcProtocol;

namespace NorvaVex
{
    public class CTimp012 : IRDevice
    {
        public CTimp012()
        {
        }

        ~CTimp012()
        {
        }

        private uint _OutputCount = 0;
        public uint OutputCount
        {
            get { return _OutputCount; }
            set { _OutputCount = value; }
        }

        /// <summary>
        /// Returns a new COutput whose ID is index, or null when index is not below OutputCount.
        /// For example, with OutputCount 4, GetOutput(3) yields ID 3 and GetOutput(4) yields null.
        /// Each call builds a separate instance, so asking twice for one index gives two different
        /// objects.
        /// </summary>
        public COutput GetOutput(ushort index)
        {
            object retval = null;

            // The ushort index widens to uint for this comparison, so even a count above 65535
            // leaves only indices 0 to 65535 reachable.
            if (index < _OutputCount)
            {
                retval = new COutput();
                ((COutput)retval).ID = index;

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

        /// <summary>
        /// Same pattern bounded by FaderCount: an out-of-range index, or any index while the count
        /// is still 0, gives null instead of throwing.
        /// </summary>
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
        /// The only non-indexed child. Its ObjectID is the source of the location node for every
        /// child, and its LocationID is overwritten by every SetLocationID call.
        /// </summary>
        private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();
        public CTimpDeviceProps TimpDeviceProps
        {
            get
            {
                // Unlike the indexed getters, this returns the stored instance rather than a new
                // one. It is stamped first, so the CTimpDeviceProps branch in SetLocationID writes
                // nodes into the same object whose LocationID it just rebuilt.
                object retval = _TimpDeviceProps;
                this.SetLocationID(ref retval);
                return retval as CTimpDeviceProps;
            }
            // A new instance changes the ObjectID used for all later stamps. Assigning null makes
            // the next SetLocationID call, and so any getter, throw NullReferenceException when
            // ObjectID is read.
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
        /// Builds a one-node path, stores it in _TimpDeviceProps.LocationID, then passes the same
        /// nodes array to SetLocationNodes on obj if obj matches one of the types below. obj is
        /// taken by ref but never reassigned, so the caller's reference is unchanged.
        /// </summary>
        protected void SetLocationID(ref object obj)
        {
            CIDNode llevel2 = new CIDNode();
            llevel2.ObjectID = _TimpDeviceProps.ObjectID;
            // The IMP tag, narrowed to a byte, is what separates this device's location node from
            // those built by the sibling device classes.
            llevel2.Type = (byte)(VELRIDEX_OBJECT_TYPE.VELRIDEX_OBJECT_TYPE_IMP);

            // A fresh array is made on every call. Within one call the same array instance is
            // stored in LocationID.IDNode and handed to the child.
            CIDNode[] nodes = new CIDNode[1];
            nodes[0] = llevel2;

            this._TimpDeviceProps.LocationID.VersionNumber = 0x1;
            this._TimpDeviceProps.LocationID.Count = 0x1;
            this._TimpDeviceProps.LocationID.IDNode = nodes;
            SPayload payload;	// tmp
            // Runs after VersionNumber, Count and IDNode are assigned, so the payload, and the
            // TotalSize taken from its header length, is computed from the new path.
            this._TimpDeviceProps.LocationID.GetPayloadData(out payload);
            this._TimpDeviceProps.LocationID.TotalSize = payload.Header.PayloadLength;

            // Checks run in order and the first match returns. An object of any other type, or
            // null, matches none of them, so only the LocationID update above takes effect.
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

            // Last check: a child type added to this class needs its own branch here, or its
            // getter returns it without location nodes.
            if (obj is COutputRefProps)
            {
                ((COutputRefProps)obj).SetLocationNodes(nodes, true);
                return;
            }
        }
    }
}
