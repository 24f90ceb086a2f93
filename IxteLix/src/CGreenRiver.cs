/*
 * Keeps the counts for six kinds of channel on one device and builds channel objects on demand.
 * Each Get method checks the index against its count, creates a new object whose ID is the index,
 * and passes it to SetLocationID. SetLocationID first rebuilds the device's own one-node location
 * path and then adds that path to the object. Reading GRDevice runs the same routine on the device
 * itself, so every read rewrites the device's LocationID. The counts are plain storage; nothing
 * here checks them against the device.
 */
using System;

namespace IxteLix
{
    public class CGreenRiver : IGreenRiver
    {
        #region Data Members

        private uint _BasicMicrophoneCount = 0;
        
        private uint _DanteInputCount = 0;
        
        private uint _OutputGRCount = 0;
        
        private uint _DanteOutputCount = 0;
        
        private uint _ExpDanteInputCount = 0;
        
        private uint _ExpDanteOutputCount = 0;
        
        /// <summary>
        /// Every getter uses this device. Its ObjectID seeds the location path of each object
        /// handed out, and its LocationID is overwritten on each such call. It must therefore stay
        /// non-null, or SetLocationID throws.
        /// </summary>
        private CGRDevice _GRDevice = new CGRDevice();
        
        #endregion

        #region Constructor / Destructor
        public CGreenRiver()
		{
			
		}

		~CGreenRiver()
		{
			
		}
		#endregion

        #region Methods
        /// <summary>
        /// The getter is not a plain read. It passes the stored device through SetLocationID, which
        /// rebuilds the device's LocationID and then calls SetLocationNodes on that same device.
        /// The setter stores the reference as given.
        /// </summary>
        public CGRDevice GRDevice
        {
            get
            {
                object obj = (object)_GRDevice;

                SetLocationID(ref obj);

                // obj still holds the same reference as _GRDevice, so this returns the stored
                // device and not a copy.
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
        /// Returns a new object on each call, or null when index is not below BasicMicrophoneCount.
        /// Example: with a count of 4, index 3 yields an object with ID 3 and index 4 yields null.
        /// A count of 0 yields null for every index. Because index is a ushort, counts above 65535
        /// leave the upper entries out of reach.
        /// </summary>
        public CBasicMicrophone GetBasicMicrophone(ushort index)
        {
            object result = null;
            
            if (index < _BasicMicrophoneCount)
            {
                result = new CBasicMicrophone();

                ((CBasicMicrophone)result).ID = index;

                SetLocationID(ref result);
            }

            return result as CBasicMicrophone;
        }

         public uint DanteInputCount
        {
            get
            {
                return _DanteInputCount;
            }

            set
            {
                _DanteInputCount = value;
            }
        }

        /// <summary>
        /// Same pattern as GetBasicMicrophone, bounded by DanteInputCount. Each call builds a fresh
        /// object, so changes to one returned object are not seen by the next call.
        /// </summary>
        public CDanteInput GetDanteInput(ushort index)
        {
            object result = null;
            
            if (index < _DanteInputCount)
            {
                result = new CDanteInput();

                ((CDanteInput)result).ID = index;

                SetLocationID(ref result);
            }

            return result as CDanteInput;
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

        /// <summary>
        /// Same pattern, bounded by OutputGRCount. Returns null when the count is 0.
        /// </summary>
        public COutputGR GetOutputGR(ushort index)
        {
            object result = null;
            
            if (index < _OutputGRCount)
            {
                result = new COutputGR();

                ((COutputGR)result).ID = index;

                SetLocationID(ref result);
            }

            return result as COutputGR;
        }

        public uint DanteOutputCount
        {
            get
            {
                return _DanteOutputCount;
            }

            set
            {
                _DanteOutputCount = value;
            }
        }

        /// <summary>
        /// Same pattern, bounded by DanteOutputCount.
        /// </summary>
        public CDanteOutput GetDanteOutput(ushort index)
        {
            object result = null;
            
            if (index < _DanteOutputCount)
            {
                result = new CDanteOutput();

                ((CDanteOutput)result).ID = index;

                SetLocationID(ref result);
            }

            return result as CDanteOutput;
        }

        public uint ExpDanteInputCount
        {
            get
            {
                return _ExpDanteInputCount;
            }

            set
            {
                _ExpDanteInputCount = value;
            }
        }

        /// <summary>
        /// Same pattern, bounded by ExpDanteInputCount.
        /// </summary>
        public CExpDanteInput GetExpDanteInput(ushort index)
        {
            object result = null;
            
            if (index < _ExpDanteInputCount)
            {
                result = new CExpDanteInput();

                ((CExpDanteInput)result).ID = index;

                SetLocationID(ref result);
            }

            return result as CExpDanteInput;
        }

        public uint ExpDanteOutputCount
        {
            get
            {
                return _ExpDanteOutputCount;
            }

            set
            {
                _ExpDanteOutputCount = value;
            }
        }

        /// <summary>
        /// Same pattern, bounded by ExpDanteOutputCount.
        /// </summary>
        public CExpDanteOutput GetExpDanteOutput(ushort index)
        {
            object result = null;
            
            if (index < _ExpDanteOutputCount)
            {
                result = new CExpDanteOutput();

                ((CExpDanteOutput)result).ID = index;

                SetLocationID(ref result);
            }

            return result as CExpDanteOutput;
        }

        /// <summary>
        /// Builds a fresh one-node path {device ObjectID, type 1}. It installs that path as the
        /// device's LocationID with version 1 and count 1, then serializes it only to read its
        /// payload length into TotalSize. The same node array then goes to the target's
        /// SetLocationNodes with addNode true, so the target's path starts with this device node.
        /// Objects of a type not listed below get no path, but the device's LocationID is still
        /// rewritten.
        /// </summary>
        protected void SetLocationID(ref object obj)
        {
            CIDNode myidnode = new CIDNode();

            myidnode.ObjectID = _GRDevice.ObjectID;

            myidnode.Type = 1;

            CIDNode[] myidnodes = new CIDNode[1];

            myidnodes[0] = myidnode;

            _GRDevice.LocationID.VersionNumber = 1;

            _GRDevice.LocationID.Count = 1;

            _GRDevice.LocationID.IDNode = myidnodes;

            C1Packet.SPayload payload;

            // This must come after IDNode and Count are set, because the length is taken from the
            // updated node list.
            _GRDevice.LocationID.GetPayloadData(out payload);

            _GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;

            // Types are checked one at a time and the first match returns, so each object receives
            // the node array once.
            if (obj is CGRDevice)
            {
                ((CGRDevice)obj).SetLocationNodes(myidnodes, true);

                return;
            }

            if (obj is CBasicMicrophone)
            {
                ((CBasicMicrophone)obj).SetLocationNodes(myidnodes, true);

                return;
            }

            if (obj is CDanteInput)
            {
                ((CDanteInput)obj).SetLocationNodes(myidnodes, true);

                return;
            }

            if (obj is COutputGR)
            {
                ((COutputGR)obj).SetLocationNodes(myidnodes, true);

                return;
            }

            if (obj is CDanteOutput)
            {
                ((CDanteOutput)obj).SetLocationNodes(myidnodes, true);

                return;
            }

            if (obj is CExpDanteInput)
            {
                ((CExpDanteInput)obj).SetLocationNodes(myidnodes, true);

                return;
            }

            if (obj is CExpDanteOutput)
            {
                ((CExpDanteOutput)obj).SetLocationNodes(myidnodes, true);

                return;
            }
        }
        #endregion
    }
}
