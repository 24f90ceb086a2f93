/*
 * Hands out a device's child objects by index: microphones, outputs, Dante input and output
 * children, and the other kinds, with each kind bounded by its own settable count. All counts
 * start at zero, so each getter returns null until its count is assigned. A getter creates a new
 * child holding the requested index and passes it to SetLocationID. That method builds a one-node
 * location path from the ObjectID in _TimpDeviceProps and the IMP128D type tag, writes the path
 * into the properties' LocationID, and hands the same nodes to the child. Setting the device
 * properties' ObjectID first ensures children are stamped with the intended value.
 */
using System;
using static NorvaVex.C1Packet;
using IRpcProtocol;

namespace NorvaVex
{
    public class CTimp128D : IRDevice
    {
        public CTimp128D()
        {
        }

        ~CTimp128D()
        {
        }

        private uint _MicrophoneCount = 0;
        public uint MicrophoneCount
        {
            get { return _MicrophoneCount; }
            set { _MicrophoneCount = value; }
        }

        /// <summary>
        /// Returns a new CMicrophone with ID equal to index, or null when index is at or above
        /// MicrophoneCount. For example, MicrophoneCount 3 allows indices 0 to 2, and
        /// GetMicrophone(3) gives null. No instance is cached between calls.
        /// </summary>
        public CMicrophone GetMicrophone(ushort index)
        {
            object retval = null;

            // The ushort index is widened to uint, so a count above 65535 still exposes only
            // indices up to 65535.
            if (index < _MicrophoneCount)
            {
                retval = new CMicrophone();
                ((CMicrophone)retval).ID = index;

                // Stamping comes after ID is set. This call also overwrites
                // _TimpDeviceProps.LocationID.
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
        /// Same pattern for COutput, bounded by OutputCount.
        /// </summary>
        public COutput GetOutput(ushort index)
        {
            object retval = null;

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

        private uint _DanteInputCount = 0;
        public uint DanteInputCount
        {
            get { return _DanteInputCount; }
            set { _DanteInputCount = value; }
        }

        /// <summary>
        /// Returns a new CDanteInput for index, or null when index is not below DanteInputCount.
        /// Its stamp relies on the CDanteInput branch in SetLocationID.
        /// </summary>
        public CDanteInput GetDanteInput(ushort index)
        {
            object retval = null;

            if (index < _DanteInputCount)
            {
                retval = new CDanteInput();
                ((CDanteInput)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CDanteInput;
        }

        private uint _DanteOutputCount = 0;
        public uint DanteOutputCount
        {
            get { return _DanteOutputCount; }
            set { _DanteOutputCount = value; }
        }

        /// <summary>
        /// Bounded by DanteOutputCount. Like CDanteInput, this kind has a dedicated branch in
        /// SetLocationID, so removing that branch would leave these children without location
        /// nodes.
        /// </summary>
        public CDanteOutput GetDanteOutput(ushort index)
        {
            object retval = null;

            if (index < _DanteOutputCount)
            {
                retval = new CDanteOutput();
                ((CDanteOutput)retval).ID = index;

                this.SetLocationID(ref retval);
            }

            return retval as CDanteOutput;
        }

        /// <summary>
        /// This object's ObjectID is the source of every child's location node, and its LocationID
        /// is rebuilt on every SetLocationID call.
        /// </summary>
        private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();
        public CTimpDeviceProps TimpDeviceProps
        {
            get
            {
                // Returns the stored instance after stamping, not a new object. The
                // CTimpDeviceProps branch then sets nodes on the same object whose LocationID was
                // just rewritten.
                object retval = _TimpDeviceProps;
                this.SetLocationID(ref retval);
                return retval as CTimpDeviceProps;
            }
            // Later stamps use the ObjectID of the instance assigned here. Assigning null makes
            // the next getter call throw NullReferenceException inside SetLocationID.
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
        /// Builds and applies the location path for this device: the path is stored in
        /// _TimpDeviceProps.LocationID with TotalSize computed from its payload, and
        /// SetLocationNodes(nodes, true) is called on obj when its type appears below. The ref
        /// parameter is never reassigned.
        /// </summary>
        protected void SetLocationID(ref object obj)
        {
            CIDNode llevel2 = new CIDNode();
            llevel2.ObjectID = _TimpDeviceProps.ObjectID;
            // The IMP128D tag, narrowed to a byte, separates this device's nodes from those of the
            // sibling device classes.
            llevel2.Type = (byte)(VELRIDEX_OBJECT_TYPE.VELRIDEX_OBJECT_TYPE_IMP128D);

            // A fresh array per call. The same instance ends up in LocationID.IDNode and in the
            // child stamped during this call.
            CIDNode[] nodes = new CIDNode[1];
            nodes[0] = llevel2;

            // Count tracks the single element in nodes, and VersionNumber is reset to 1 every
            // time.
            this._TimpDeviceProps.LocationID.VersionNumber = 0x1;
            this._TimpDeviceProps.LocationID.Count = 0x1;
            this._TimpDeviceProps.LocationID.IDNode = nodes;
            SPayload payload;	// tmp
            // Runs after IDNode is replaced, so the payload header length copied into TotalSize
            // reflects the new single-node path.
            this._TimpDeviceProps.LocationID.GetPayloadData(out payload);
            this._TimpDeviceProps.LocationID.TotalSize = payload.Header.PayloadLength;

            // Types are checked in order and the first match returns. Unlisted types and null fall
            // through, so only the LocationID update above takes effect.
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

            // The Dante input and output checks here have no counterpart in the other device
            // classes' versions of this method.
            if (obj is CDanteInput)
            {
                ((CDanteInput)obj).SetLocationNodes(nodes, true);
                return;
            }

            if (obj is CDanteOutput)
            {
                ((CDanteOutput)obj).SetLocationNodes(nodes, true);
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

            // Final branch: a new child kind added to this class needs its own check here, or its
            // getter returns it without location nodes.
            if (obj is COutputRefProps)
            {
                ((COutputRefProps)obj).SetLocationNodes(nodes, true);
                return;
            }
        }
    }
}
