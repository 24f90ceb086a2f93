/*
 * Hands out a device's child objects by index, with each kind bounded by a settable count that is
 * zero until assigned, so every indexed getter returns null until then. Each getter creates a new
 * child holding the requested index and sends it through SetLocationID. That method builds a
 * one-node location path from _TimpDeviceProps.ObjectID and the IMP120 type tag, refreshes the
 * properties' LocationID with it, and passes the path to the child. The device properties object
 * must carry the right ObjectID before children are fetched, because the value is read afresh on
 * every stamp.
 */
using System;
using static NorvaVex.C1Packet;
using IRpcProtocol;

namespace NorvaVex
{
    public class CTimp120 : IRDevice
    {
        public CTimp120()
        {
        }

        ~CTimp120()
        {
        }

        private uint _MicrophoneCount = 0;
        public uint MicrophoneCount
        {
            get { return _MicrophoneCount; }
            set { _MicrophoneCount = value; }
        }

        /// <summary>
        /// Returns a new CMicrophone with ID equal to index, stamped with the device path, or null
        /// when index is at or above MicrophoneCount. For example, with MicrophoneCount 2, indices
        /// 0 and 1 give objects and 2 gives null. Repeated calls never return a cached instance.
        /// </summary>
        public CMicrophone GetMicrophone(ushort index)
        {
            object retval = null;

            // Widening the ushort index to uint means a count larger than 65535 cannot make higher
            // indices reachable.
            if (index < _MicrophoneCount)
            {
                retval = new CMicrophone();
                ((CMicrophone)retval).ID = index;

                // Stamping happens after ID is set, so the child passed to SetLocationNodes
                // already holds its index.
                this.SetLocationID(ref retval);
            }

            return retval as CMicrophone;
        }

        private uint _UsbTransmitCount = 0;
        public uint UsbTransmitCount
        {
            get { return _UsbTransmitCount; }
            set { _UsbTransmitCount = value; }
        }

        /// <summary>
        /// Same shape as GetMicrophone, bounded by UsbTransmitCount.
        /// </summary>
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
        /// The ObjectID of this object is the source of the location node for every child, and its
        /// LocationID is rebuilt on every stamp.
        /// </summary>
        private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();
        public CTimpDeviceProps TimpDeviceProps
        {
            get
            {
                // Returns the stored instance, not a copy, after passing it through SetLocationID.
                // The CTimpDeviceProps branch there then gives this same object the nodes just
                // written into its own LocationID.
                object retval = _TimpDeviceProps;
                this.SetLocationID(ref retval);
                return retval as CTimpDeviceProps;
            }
            // Later stamps read ObjectID from whatever instance is assigned here. A null value
            // makes the next SetLocationID call throw NullReferenceException.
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
        /// Builds the location path, writes it into _TimpDeviceProps.LocationID with its size, and
        /// gives the same nodes array to obj through SetLocationNodes(nodes, true) when obj is one
        /// of the listed child types. The ref parameter is never reassigned.
        /// </summary>
        protected void SetLocationID(ref object obj)
        {
            CIDNode llevel2 = new CIDNode();
            llevel2.ObjectID = _TimpDeviceProps.ObjectID;
            // The IMP120 tag is what distinguishes nodes from this device class from those built
            // by its sibling classes.
            llevel2.Type = (byte)(VELRIDEX_OBJECT_TYPE.VELRIDEX_OBJECT_TYPE_IMP120);

            CIDNode[] nodes = new CIDNode[1];
            nodes[0] = llevel2;

            // Count is kept equal to the length of nodes, which is 1, and VersionNumber is reset
            // to 1 on every call.
            this._TimpDeviceProps.LocationID.VersionNumber = 0x1;
            this._TimpDeviceProps.LocationID.Count = 0x1;
            this._TimpDeviceProps.LocationID.IDNode = nodes;
            SPayload payload;	// tmp
            // GetPayloadData runs only after IDNode is replaced, so the payload length copied into
            // TotalSize on the next line matches the new single-node path.
            this._TimpDeviceProps.LocationID.GetPayloadData(out payload);
            this._TimpDeviceProps.LocationID.TotalSize = payload.Header.PayloadLength;

            // The first matching type wins and returns at once. Any other type, or null, falls
            // through every check, leaving only the LocationID update in effect.
            if (obj is CMicrophone)
            {
                ((CMicrophone)obj).SetLocationNodes(nodes, true);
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

            // Reached from the TimpDeviceProps getter with _TimpDeviceProps itself as obj.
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

            // Final branch. A new child kind added to this class needs a check here, or its getter
            // returns it without location nodes.
            if (obj is COutputRefProps)
            {
                ((COutputRefProps)obj).SetLocationNodes(nodes, true);
                return;
            }
        }
    }
}
