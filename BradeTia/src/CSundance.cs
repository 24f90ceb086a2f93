namespace BradeTia
{
    using System;

    /// <summary>
    /// Provides access to data elements from a Sundance file.
    /// </summary>
    public class CSundance
    {
        private uint _BasicMicrophoneCount;
        private uint _OutputGRCount;
        private CGRDevice _GRDevice = new CGRDevice();

        /// <summary>
        /// Initializes a new instance of the CSundance class.
        /// </summary>
        public CSundance()
        {

        }

        /// <summary>
        /// Class Destructor.
        /// </summary>
        ~CSundance()
        {

        }

        /// <summary>
        /// Gets or sets a Gain Reduction Device object.
        /// </summary>
        public CGRDevice GRDevice
        {
            get
            {
                //copy the device locationID information into the device and it's children.
                object z = _GRDevice;
                // Every read rebuilds the stored device's location path from its current ObjectID
                // and then returns that same instance.
                SetLocationID(ref z);

                //Now return the Gain Reduction Device object.
                return z as CGRDevice;
            }
            set
            {
                _GRDevice = value;
            }
        }

        /// <summary>
        /// Gets or set the number the available basic microphones.
        /// </summary>
        public UInt32 BasicMicrophoneCount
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
        /// Returns a selected basic microphone object of type BradeTia.CBasicMicrophone.
        /// </summary>
        /// <param name="index">An index value indicating which basic microphone object to return.</param>
        public CBasicMicrophone GetBasicMicrophone(ushort index)
        {
            object o = null;

            // An index at or past the count yields null, so a count of zero always returns null.
            // Each call builds a new object rather than reusing one.
            if (index < _BasicMicrophoneCount)
            {
                o = new CBasicMicrophone();
                ((CBasicMicrophone)o).ID = index;
                SetLocationID(ref o);   //copy the device and parent locationIDs into the object.
            }

            return o as CBasicMicrophone;
        }

        /// <summary>
        /// Gets or sets the number of available output Gain Reduction Functions.
        /// </summary>
        public UInt32 OutputGRCount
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

        /// <summary>
        /// Returns a select output Gain Reductions of type BradeTia.COutputGR.
        /// </summary>
        public COutputGR GetOutputGR(ushort index)
        {
            object o = null;

            // Same bound as for microphones: an out-of-range index returns null.
            if (index < _OutputGRCount)
            {
                o = new COutputGR();
                ((COutputGR)o).ID = index;
                SetLocationID(ref o);   //copy the device and parent locationIDs into the object.
            }

            return o as COutputGR;
        }

        /// <summary>
        /// Copies device ID data into the requested object type.
        /// </summary>
        /// <param name="obj">The device to which LocationIDs are to be copied.</param>
        protected void SetLocationID(ref object obj)
        {
            //Create the LocationID for the GR device object.
            CIDNode IDNode = new CIDNode();
            // The path is always built from _GRDevice, so it must be non-null whenever the getter
            // or a Get method runs.
            IDNode.ObjectID = _GRDevice.ObjectID;
            IDNode.Type = (uint)EIDTypes.DEVICE_OBJ;
            CIDNode[] IDNodes = { IDNode };

            //Create parent IDNodes.
            _GRDevice.LocationID.VersionNumber = 1;
            _GRDevice.LocationID.Count = 1;
            _GRDevice.LocationID.IDNode = IDNodes;

            //Set default total size
            C1Packet.SPayload Payload;
            // The payload length is read only after Count and IDNode are set, so TotalSize matches
            // the one-node path. Reading it earlier would store a stale size.
            _GRDevice.LocationID.GetPayloadData(out Payload);
            _GRDevice.LocationID.TotalSize = Payload.Header.PayloadLength;

            // Only these three types receive the nodes. Any other object is returned unchanged.
            if (obj is CGRDevice)
                ((CGRDevice)obj).SetLocationNodes(IDNodes, true);
            else if (obj is CBasicMicrophone)
                ((CBasicMicrophone)obj).SetLocationNodes(IDNodes, true);
            else if (obj is COutputGR)
                ((COutputGR)obj).SetLocationNodes(IDNodes, true);
        }
    }
}
