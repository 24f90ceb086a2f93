/*
 * Models one output channel as a node in a tree of audio-processing objects: three byte settings
 * on top of the inherited channel state, plus four filters, a compressor, a delay, a graphic
 * equalizer and a limiter. Values arrive through clamping property setters, through SetValues
 * copies, or from the binary payload read by SetPayloadData, which must consume parts in exactly
 * the order GetPayloadData writes them. Each object carries a location path built by
 * SetLocationNodes. GetLocalObject, SetLocalObject, GetValue and SetValue match a requested path
 * against that stored path and forward longer paths to the child processors. Property-change
 * events all pass through one gate, _SendNotification, which a payload load can close so that a
 * single event is raised at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{
    /// <summary>
    /// Channel subclass that adds output-specific settings and a fixed chain of child processors;
    /// it reports property changes and also acts as a lookup node for location paths.
    /// </summary>
    public class COutputGR : CChannel, IOutputGR, INotifyPropertyChanged
    {
        #region PRIVATE STRUCTURE DEFINITION
        #pragma warning disable CS0108 // Member hides inherited member; missing new keyword
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the three bytes adjacent in declaration order;
        /// GetPayloadData writes them in that same order, one byte each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SOutputGR
        {   
            public Byte Polarity;
            public Byte MicLineSwitch;
            /// <summary>
            /// Holds only 0 or 1 after any write through the property setter, because a written 2
            /// is turned into a toggle rather than stored.
            /// </summary>
            public Byte NumberOpenMicsEnable;
        }
        #endregion

        #region PRIVATE MEMBER DEFINITIONS
        /// <summary>
        /// Backing store for the three byte properties; Equals, IsValid and GetPayloadData read
        /// these struct fields directly rather than through the getters.
        /// </summary>
        private SOutputGR _OutputGR;
        /// <summary>
        /// Always four slots: the constructor fills them, GetFilter and SetFilter bound indices to
        /// 0–3, and serialization walks exactly indices 0 to 3.
        /// </summary>
        private CFilter[] _Filter = new CFilter[4];
        /// <summary>
        /// Child processors are held by reference; SetValues replaces them with fresh copies rather
        /// than sharing the source's instances.
        /// </summary>
        private CCompressor _Compressor = new CCompressor();
        private CDelay _Delay = new CDelay();
        private CGraphicEqualizer _GraphicEqualizer = new CGraphicEqualizer();
        private CLimiter _Limiter = new CLimiter();

        /// <summary>
        /// Gate read by OnPropertyChanged; SetPayloadData clears it while loading without
        /// notifications and sets it back on both success and failure.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructors, Destructors
        /// <summary>
        /// The filters are created before SetDefaultValues runs, so its per-slot reset finds
        /// objects to work on; the other children already exist from their field initializers.
        /// </summary>
        public COutputGR() : base()
        {
            _Filter[0] = new CFilter();
            _Filter[1] = new CFilter();
            _Filter[2] = new CFilter();
            _Filter[3] = new CFilter();
            
            SetDefaultValues();
        }
        /// <summary>
        /// Starts from defaults via this() and then overwrites every value from the source, so the
        /// new object owns separate copies of all children.
        /// </summary>
        public COutputGR(COutputGR outputgr) : this()
        {
            SetValues(outputgr);
        }
        ~COutputGR()
        {
        }
        #endregion
        #region PUBLIC PROPERTIES
        public Byte Polarity
        {
            set
            {
                Byte v = value;

				// Clamp before validating: an input of 7 becomes Polarity_Max 2, so every write
				// ends up stored as a value from 0 to 2.
				if (v > COutputGR.Polarity_Max) v = COutputGR.Polarity_Max;
				if (v < COutputGR.Polarity_Min) v = COutputGR.Polarity_Min;
                if (IsValidPolarity(v))
                {
                    // A 2 is stored as-is here; unlike NumberOpenMicsEnable there is no toggle
                    // handling.
                    _OutputGR.Polarity = v;
                    // Raised on every accepted write, including writes that leave the value
                    // unchanged.
                    OnPropertyChanged("Polarity");
                }
             }
			 
            get
            {
                return _OutputGR.Polarity;
            }
        }
        public Byte MicLineSwitch
        {
            set
            {
                Byte v = value;

				// Same clamp-then-validate pattern as Polarity: any byte is stored, with values
				// above 2 becoming 2.
				if (v > COutputGR.MicLineSwitch_Max) v = COutputGR.MicLineSwitch_Max;
				if (v < COutputGR.MicLineSwitch_Min) v = COutputGR.MicLineSwitch_Min;
                if (IsValidMicLineSwitch(v))
                {
                    _OutputGR.MicLineSwitch = v;
                    OnPropertyChanged("MicLineSwitch");
                }
             }
			 
            get
            {
                return _OutputGR.MicLineSwitch;
            }
        }
        public Byte NumberOpenMicsEnable
        {
            set
            {
                Byte v = value;

                // No clamp here, so a value above 2 fails IsValidNumberOpenMicsEnable and the
                // write is ignored without an event.
                if (IsValidNumberOpenMicsEnable(v))
                {
                    // A 2 means toggle. From 0 the stored value becomes 1, and from anything else
                    // it is decremented, so 1 becomes 0. Writing 2 twice starting from 0 therefore
                    // gives 1 and then 0.
                    if (v == 2)
                    {
                        if (_OutputGR.NumberOpenMicsEnable == 0)
                        {
                            _OutputGR.NumberOpenMicsEnable += 1;
                        }
                        else
                        {
                            _OutputGR.NumberOpenMicsEnable -= 1;
                        }
                    }
                    else
                    {
                        // 0 and 1 are stored directly.
                        _OutputGR.NumberOpenMicsEnable = v;
                    }
                    OnPropertyChanged("NumberOpenMicsEnable");
                }
            }
			 
            get
            {
                return _OutputGR.NumberOpenMicsEnable;
            }
        }
        public CFilter[] Filter
        {
            set
            {
                // Allocates a new array of the current length (4) and copies the references from
                // value. An array obtained earlier from the getter no longer reflects later
                // changes. A longer source makes CopyTo throw ArgumentException, and a shorter one
                // leaves the trailing slots null.
                _Filter = new CFilter[_Filter.Length];
                value.CopyTo(_Filter, 0);
            }
            get
            {
                // Returns the live array, so callers such as SetValues can assign into its slots
                // directly.
                return _Filter;
            }
        }
        public CFilter GetFilter(UInt32 index)
        {
            CFilter filter = null;
            // An unsigned index is never negative, so only the upper bound of 4 decides;
            // out-of-range indices return null.
            if (index >= 0 && index < 4)
            {
                filter = _Filter[index];
            }
            return filter;
        }
        /// <summary>
        /// Replaces the slot's reference without copying the filter; returns false for index 4 and
        /// above.
        /// </summary>
        public bool SetFilter(UInt32 index, CFilter filter)
        {
            bool ret = false;
            if (index >= 0 && index < 4)
            {
                _Filter[index] = filter;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// These four properties are plain reference setters that raise no change event.
        /// </summary>
        public CCompressor Compressor
        {
            set
            {
                _Compressor = value;
            }
            get
            {
                return _Compressor;
            }
        }
        public CDelay Delay
        {
            set
            {
                _Delay = value;
            }
            get
            {
                return _Delay;
            }
        }
        public CGraphicEqualizer GraphicEqualizer
        {
            set
            {
                _GraphicEqualizer = value;
            }
            get
            {
                return _GraphicEqualizer;
            }
        }
        public CLimiter Limiter
        {
            set
            {
                _Limiter = value;
            }
            get
            {
                return _Limiter;
            }
        }
        #region CONSTANT SETTINGS

        /// <summary>
        /// Bounds shared by the Polarity setter's clamp and by IsValidPolarity, so changing them
        /// changes both.
        /// </summary>
        static public Byte Polarity_Max
        {
            get { return (Byte)2; }
        }

        static public Byte Polarity_Min
        {
            get { return (Byte)0; }
        }

        static public Byte Polarity_Default
        {
            get { return 0; }
        }

        static public Byte Polarity_Increment
        {
            get { return 1; }
        }

        static public Byte Polarity_Precision
        {
            get { return (Byte)1; }
        }

        static public bool Polarity_ReadOnly
        {
            get { return false; }
        }

        static public UInt32 Polarity_ArrayCount
        {
            get { return (UInt32)0; }
        }

        static public String Polarity_Description
        {
            get
            {
                return "Polarity changes the audio signal polarity. 0 = normal, 1 = reverse, 2 = toggle (used in commands only).";
            }
        }

        /// <summary>
        /// 95 is the ID matched by the literal switch cases in GetValue and SetValue; those
        /// literals must stay in step with this value.
        /// </summary>
        static public UInt32 Polarity_PropertyID
        {
            get { return (UInt32)95; }
        }
        static public Byte MicLineSwitch_Max
        {
            get { return (Byte)2; }
        }

        static public Byte MicLineSwitch_Min
        {
            get { return (Byte)0; }
        }

        static public Byte MicLineSwitch_Default
        {
            get { return 0; }
        }

        static public Byte MicLineSwitch_Increment
        {
            get { return 1; }
        }

        static public Byte MicLineSwitch_Precision
        {
            get { return (Byte)1; }
        }

        static public bool MicLineSwitch_ReadOnly
        {
            get { return false; }
        }

        static public UInt32 MicLineSwitch_ArrayCount
        {
            get { return (UInt32)0; }
        }

        static public String MicLineSwitch_Description
        {
            get
            {
                return "0 = Line, 1 = Mic   Default = Line.   (2 = toggle)";
            }
        }

        /// <summary>
        /// 65848 is the MicLineSwitch ID matched by the literal cases in GetValue and SetValue.
        /// </summary>
        static public UInt32 MicLineSwitch_PropertyID
        {
            get { return (UInt32)65848; }
        }
        /// <summary>
        /// A Max of 2 lets the setter accept the toggle command; the setter converts it into 0 or 1
        /// rather than storing it.
        /// </summary>
        static public Byte NumberOpenMicsEnable_Max
        {
            get { return (Byte)2; }
        }

        static public Byte NumberOpenMicsEnable_Min
        {
            get { return (Byte)0; }
        }

        static public Byte NumberOpenMicsEnable_Default
        {
            get { return 0; }
        }

        static public Byte NumberOpenMicsEnable_Increment
        {
            get { return 1; }
        }

        static public Byte NumberOpenMicsEnable_Precision
        {
            get { return (Byte)1; }
        }

        static public bool NumberOpenMicsEnable_ReadOnly
        {
            get { return false; }
        }

        static public UInt32 NumberOpenMicsEnable_ArrayCount
        {
            get { return (UInt32)0; }
        }

        static public String NumberOpenMicsEnable_Description
        {
            get
            {
                return "NumberOpenMicsEnable will enable the restriction of having only a certain number of microphones on simultaneously.";
            }
        }

        /// <summary>
        /// 65890 is the NumberOpenMicsEnable ID matched by the literal cases in GetValue and
        /// SetValue.
        /// </summary>
        static public UInt32 NumberOpenMicsEnable_PropertyID
        {
            get { return (UInt32)65890; }
        }
        #endregion
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Resets the base state first, then this object's own values through the setters, so each
        /// raises a change notification if handlers exist and the gate is open.
        /// </summary>
        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            Polarity = 0;
            MicLineSwitch = 0;
            NumberOpenMicsEnable = 0;
            // The null checks let the reset rebuild slots that are empty, for example after
            // SetFilter stored null.
            if (_Filter[0] == null)
            {
                _Filter[0] = new CFilter();
            }
            _Filter[0].SetDefaultValues();
            // Filter IDs follow the slot index, 0 to 3, while the single compressor, delay,
            // equalizer and limiter each get ID 1.
            _Filter[0].ID = 0;
            if (_Filter[1] == null)
            {
                _Filter[1] = new CFilter();
            }
            _Filter[1].SetDefaultValues();
            _Filter[1].ID = 1;
            if (_Filter[2] == null)
            {
                _Filter[2] = new CFilter();
            }
            _Filter[2].SetDefaultValues();
            _Filter[2].ID = 2;
            if (_Filter[3] == null)
            {
                _Filter[3] = new CFilter();
            }
            _Filter[3].SetDefaultValues();
            _Filter[3].ID = 3;
            Compressor.SetDefaultValues();
            Compressor.ID = 1;
            Delay.SetDefaultValues();
            Delay.ID = 1;
            GraphicEqualizer.SetDefaultValues();
            GraphicEqualizer.ID = 1;
            Limiter.SetDefaultValues();
            Limiter.ID = 1;
        }
        /// <summary>
        /// Copies the base state and the three settings through the setters, so clamping and
        /// notifications apply. It then replaces every child with a new object built by that
        /// child's copy constructor.
        /// </summary>
        public void SetValues(COutputGR outputgr)
        {
            base.SetValues(outputgr);
            Polarity = outputgr.Polarity;
            MicLineSwitch = outputgr.MicLineSwitch;
            // The source normally holds 0 or 1 here, and those are stored directly; only a 2 would
            // toggle.
            NumberOpenMicsEnable = outputgr.NumberOpenMicsEnable;
            // Writes into the current array's slots through the getter rather than replacing the
            // array.
            Filter[0] = new CFilter((CFilter)outputgr.Filter[0]);
            Filter[1] = new CFilter((CFilter)outputgr.Filter[1]);
            Filter[2] = new CFilter((CFilter)outputgr.Filter[2]);
            Filter[3] = new CFilter((CFilter)outputgr.Filter[3]);
            Compressor = new CCompressor(outputgr.Compressor);
            Delay = new CDelay(outputgr.Delay);
            GraphicEqualizer = new CGraphicEqualizer(outputgr.GraphicEqualizer);
            Limiter = new CLimiter(outputgr.Limiter);
        }       
        /// <summary>
        /// Value equality over the base state, the three stored bytes and all eight children, each
        /// compared with the child's own Equals. The type test comes first, so a null or
        /// non-COutputGR argument returns false before any cast.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is COutputGR &&
                base.Equals(other) &&
                _OutputGR.Polarity == ((COutputGR)other)._OutputGR.Polarity &&
                _OutputGR.MicLineSwitch == ((COutputGR)other)._OutputGR.MicLineSwitch &&
                _OutputGR.NumberOpenMicsEnable == ((COutputGR)other)._OutputGR.NumberOpenMicsEnable &&
                _Filter[0].Equals(((COutputGR)other)._Filter[0]) &&
                _Filter[1].Equals(((COutputGR)other)._Filter[1]) &&
                _Filter[2].Equals(((COutputGR)other)._Filter[2]) &&
                _Filter[3].Equals(((COutputGR)other)._Filter[3]) &&
                _Compressor.Equals(((COutputGR)other)._Compressor) &&
                _Delay.Equals(((COutputGR)other)._Delay) &&
                _GraphicEqualizer.Equals(((COutputGR)other)._GraphicEqualizer) &&
                _Limiter.Equals(((COutputGR)other)._Limiter));
        }
        /// <summary>
        /// Uses only the base hash. Because Equals also requires base.Equals, equal objects share a
        /// hash as long as the base keeps its hash consistent; objects that differ only in output
        /// settings or children share a hash but are not equal.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Checks the base state and the three bytes only; the child processors are not validated
        /// here.
        /// </summary>
        public override bool IsValid()
        {
            return (base.IsValid() &&
                IsValidPolarity(_OutputGR.Polarity) &&
                IsValidMicLineSwitch(_OutputGR.MicLineSwitch) &&
                IsValidNumberOpenMicsEnable(_OutputGR.NumberOpenMicsEnable));
        }
        #region Serialization
        /// <summary>
        /// Serializes to a type-100 payload. The layout is the base payload bytes, then Polarity,
        /// MicLineSwitch and NumberOpenMicsEnable as one byte each, then the four filters,
        /// compressor, delay, equalizer and limiter. SetPayloadData reads the parts back in exactly
        /// this order.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;

            C1Packet.InitPayload(out payload, 100, 3);

            try
            {
                // Each part is serialized first so its length is known before the output buffer is
                // sized; the return values of these calls are not checked.
                C1Packet.SPayload baseclasspayload;
                base.GetPayloadData(out baseclasspayload);

                C1Packet.SPayload filterpayload0;
                _Filter[0].GetPayloadData(out filterpayload0);
                C1Packet.SPayload filterpayload1;
                _Filter[1].GetPayloadData(out filterpayload1);
                C1Packet.SPayload filterpayload2;
                _Filter[2].GetPayloadData(out filterpayload2);
                C1Packet.SPayload filterpayload3;
                _Filter[3].GetPayloadData(out filterpayload3);
                C1Packet.SPayload compressorpayload;
                _Compressor.GetPayloadData(out compressorpayload);
                C1Packet.SPayload delaypayload;
                _Delay.GetPayloadData(out delaypayload);
                C1Packet.SPayload eqpayload;
                _GraphicEqualizer.GetPayloadData(out eqpayload);
                C1Packet.SPayload limiterpayload;
                _Limiter.GetPayloadData(out limiterpayload);

                uint index = 0;
                // The buffer size is the sum of all part lengths plus 3. With a base length of 10,
                // Polarity lands at offset 10, MicLineSwitch at 11, NumberOpenMicsEnable at 12,
                // and filter 0 starts at 13.
                uint length = baseclasspayload.Header.PayloadLength + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + filterpayload0.Header.PayloadLength + filterpayload1.Header.PayloadLength + filterpayload2.Header.PayloadLength + filterpayload3.Header.PayloadLength + compressorpayload.Header.PayloadLength + delaypayload.Header.PayloadLength + eqpayload.Header.PayloadLength + limiterpayload.Header.PayloadLength;
                payload.Payload = new Byte[length];

                // Each part's bytes are copied and the index advances by its header length, so the
                // offsets line up only if PayloadToByteArray yields exactly PayloadLength bytes. A
                // longer array overruns the buffer in CopyTo, and the exception is caught below.
                C1Packet.PayloadToByteArray(baseclasspayload).CopyTo(payload.Payload, index);
                index += baseclasspayload.Header.PayloadLength;
                payload.Payload[index++] = _OutputGR.Polarity;
                payload.Payload[index++] = _OutputGR.MicLineSwitch;
                payload.Payload[index++] = _OutputGR.NumberOpenMicsEnable;
                C1Packet.PayloadToByteArray(filterpayload0).CopyTo(payload.Payload, index);
                index += filterpayload0.Header.PayloadLength;
                C1Packet.PayloadToByteArray(filterpayload1).CopyTo(payload.Payload, index);
                index += filterpayload1.Header.PayloadLength;
                C1Packet.PayloadToByteArray(filterpayload2).CopyTo(payload.Payload, index);
                index += filterpayload2.Header.PayloadLength;
                C1Packet.PayloadToByteArray(filterpayload3).CopyTo(payload.Payload, index);
                index += filterpayload3.Header.PayloadLength;
                C1Packet.PayloadToByteArray(compressorpayload).CopyTo(payload.Payload, index);
                index += compressorpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(delaypayload).CopyTo(payload.Payload, index);
                index += delaypayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(eqpayload).CopyTo(payload.Payload, index);
                index += eqpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(limiterpayload).CopyTo(payload.Payload, index);
                index += limiterpayload.Header.PayloadLength;

                // The header length is computed only after the body is fully filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception makes the result false, and the payload may then be left partly
                // filled.
                ret = false;
            }

            return ret;
        }
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool ret = true;
            // Any payload type other than 100 is rejected with false before any state is touched.
            if (payload.Header.PayloadType == 100)
            {
                try
                {
                    // With notifications off, closing the gate silences this object's own events
                    // during the load; the children receive sendNotifications and handle it
                    // themselves.
                    if (!sendNotifications) _SendNotification = false;

                    UInt32 index = 0;
                    // ByteArrayToPayload takes index by ref, and each following read starts from
                    // the updated index, so the parts are consumed back to back.
                    C1Packet.SPayload baseclasspayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    base.SetPayloadData(baseclasspayload, isCopy, sendNotifications);
                    // The bytes go through the setters. A Polarity byte of 5 is clamped to 2, and
                    // a NumberOpenMicsEnable byte of 2 toggles the current value instead of being
                    // stored.
                    Polarity = payload.Payload[index++];
                    MicLineSwitch = payload.Payload[index++];
                    NumberOpenMicsEnable = payload.Payload[index++];
                    C1Packet.SPayload filterpayload0 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[0].SetPayloadData(filterpayload0, isCopy, sendNotifications);
                    C1Packet.SPayload filterpayload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[1].SetPayloadData(filterpayload1, isCopy, sendNotifications);
                    C1Packet.SPayload filterpayload2 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[2].SetPayloadData(filterpayload2, isCopy, sendNotifications);
                    C1Packet.SPayload filterpayload3 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[3].SetPayloadData(filterpayload3, isCopy, sendNotifications);
                    C1Packet.SPayload compressorpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Compressor.SetPayloadData(compressorpayload, isCopy, sendNotifications);
                    C1Packet.SPayload delaypayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Delay.SetPayloadData(delaypayload, isCopy, sendNotifications);
                    C1Packet.SPayload eqpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    GraphicEqualizer.SetPayloadData(eqpayload, isCopy, sendNotifications);
                    C1Packet.SPayload limiterpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Limiter.SetPayloadData(limiterpayload, isCopy, sendNotifications);

                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // Reopens the gate and raises a single "OutputGR" event that stands for
                        // the whole load.
                        OnPropertyChanged("OutputGR");
                    }
                }
                catch
                {
                    // On failure the gate is reopened, but values already applied stay in place;
                    // no summary event is raised and the result is false.
                    if (!sendNotifications) { _SendNotification = true; }
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        #endregion
        #region Location Management Methods
        /// <summary>
        /// When addNode is true, appends a node for this object (its ID and type OutputGR) to the
        /// parent's path, then passes the resulting path down. For example, a parent path of 2
        /// nodes gives this object a path of 3.
        /// </summary>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode == true)
            {
                CIDNode idnode = new CIDNode();
                idnode.ObjectID = ID;
                idnode.Type = ObjectTypes.OutputGR;

                // Builds a new array one longer than the parent's, so the caller's array is left
                // unchanged.
                CIDNode[] newnodelist = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    newnodelist[i] = nodes[i];
                }
                newnodelist[newnodelist.Length - 1] = idnode;

                LocationID.VersionNumber = (byte)1;
                LocationID.Count = (byte)newnodelist.Length;
                LocationID.IDNode = newnodelist;
                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                // TotalSize is taken from serializing the updated LocationID, so it has to be set
                // after Count and IDNode.
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            // The base gets addNode false because this object's node is already on the path. Every
            // child gets true, so each appends its own node below this one.
            base.SetLocationNodes(LocationID.IDNode, false);
            foreach (CFilter filter in _Filter)
            {
                filter.SetLocationNodes(LocationID.IDNode, true);
            }
            _Compressor.SetLocationNodes(LocationID.IDNode, true);
            _Delay.SetLocationNodes(LocationID.IDNode, true);
            _GraphicEqualizer.SetLocationNodes(LocationID.IDNode, true);
            _Limiter.SetLocationNodes(LocationID.IDNode, true);
        }
        public override object GetLocalObject(CLocationID locationid)
        {
            object obj = null;
            CLocationID mylocid = LocationID;

            // Matches this object's stored path as a prefix of the request. With an own path
            // [A,B], a request of [A,B] returns this object and [A,B,C] is searched in the
            // children. A request of [A] or [A,X] returns null.
            if (mylocid.Count <= locationid.Count)
            {
                bool partialmatch = true;
                for (UInt16 i = 0; i < mylocid.Count; i++)
                {
                    if (!mylocid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        partialmatch = false;
                        break;
                    }
                }
                if (partialmatch == true)
                {
                    if (locationid.Count > mylocid.Count)
                    {
                        obj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this as COutputGR;
                    }
                }
            }
            return obj;
        }
        public override bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool ret = false;
            CLocationID mylocid = LocationID;

            // Same prefix matching as GetLocalObject. At an exact match only a COutputGR is
            // accepted, and its values are copied into this object through SetValues rather than
            // replacing it.
            if (mylocid.Count <= locationid.Count)
            {
                bool partialmatch = true;
                for (UInt16 i = 0; i < mylocid.Count; i++)
                {
                    if (!mylocid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        partialmatch = false;
                        break;
                    }
                }
                if (partialmatch == true)
                {
                    if (locationid.Count > mylocid.Count)
                    {
                        ret = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is COutputGR)
                        {
                            SetValues((COutputGR)obj);
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Resolves the path first. For this object it answers its own three property IDs and
        /// forwards any other ID to the base. For a resolved child it forwards the request to that
        /// child's GetValue. Any other resolved type leaves the result null.
        /// </summary>
        public override Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object ret = null;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is COutputGR)
                {
                    switch (propertyid)
                    {
                        case 95: ret = Polarity; break;
                        case 65848: ret = MicLineSwitch; break;
                        case 65890: ret = NumberOpenMicsEnable; break;
                        default: ret = base.GetValue(locationid, propertyid); break;
                    }
                }
                else
                {
                    // These are independent if tests rather than an else-if chain, so every type
                    // test runs.
                    if (obj is CFilter)
                    {
                        ret = ((CFilter)obj).GetValue(locationid, propertyid);
                    }
                    if (obj is CCompressor)
                    {
                        ret = ((CCompressor)obj).GetValue(locationid, propertyid);
                    }
                    if (obj is CDelay)
                    {
                        ret = ((CDelay)obj).GetValue(locationid, propertyid);
                    }
                    if (obj is CGraphicEqualizer)
                    {
                        ret = ((CGraphicEqualizer)obj).GetValue(locationid, propertyid);
                    }
                    if (obj is CEQBand)
                    {
                        ret = ((CEQBand)obj).GetValue(locationid, propertyid);
                    }
                    if (obj is CLimiter)
                    {
                        ret = ((CLimiter)obj).GetValue(locationid, propertyid);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Uses the same routing as GetValue. For this object, Convert.ToByte throws
        /// OverflowException for numbers above 255 and FormatException for non-numeric strings;
        /// neither is caught here.
        /// </summary>
        public override bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            bool ret = false;
            Object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is COutputGR)
                {
                    switch (propertyid)
                    {
                        case 95: 
                            // After conversion the setter still clamps, so a value of 5 is stored
                            // as 2.
                            Polarity = Convert.ToByte(value); 
                            break;
                        case 65848:
                            MicLineSwitch = Convert.ToByte(value); 
                            break;
                        case 65890:
                            NumberOpenMicsEnable = Convert.ToByte(value); 
                            break;
                        default: ret = base.SetValue(locationid, propertyid, value); 
                            break;
                    }
                    ret = true;
                }
                else
                {
                    if (obj is CFilter)
                    {
                        ret = ((CFilter)obj).SetValue(locationid, propertyid, value);
                    }
                    else if (obj is CCompressor)
                    {
                        ret = ((CCompressor)obj).SetValue(locationid, propertyid, value);
                    }
                    else if (obj is CDelay)
                    {
                        ret = ((CDelay)obj).SetValue(locationid, propertyid, value);
                    }
                    else if (obj is CGraphicEqualizer)
                    {
                        ret = ((CGraphicEqualizer)obj).SetValue(locationid, propertyid, value);
                    }
                    else if (obj is CEQBand)
                    {
                        ret = ((CEQBand)obj).SetValue(locationid, propertyid, value);
                    }
                    else if (obj is CLimiter)
                    {
                        ret = ((CLimiter)obj).SetValue(locationid, propertyid, value);
                    }
                    else
                    {
                        // Any other resolved object type falls back to the base SetValue.
                        ret = base.SetValue(locationid, propertyid, value);
                    }
                }
            }
            return ret;
        }
        #endregion
        #pragma warning restore CS0108 // Member hides inherited member; missing new keyword
        #endregion
        #region PROTECTED METHODS
        /// <summary>
        /// Range check against Min and Max. With an Increment of 1 every byte leaves remainder 0,
        /// so the modulo test never rejects a value that is in range: 1 passes and 3 fails.
        /// </summary>
        protected bool IsValidPolarity(Byte polarity)
        {
            bool ret = true;

            if (polarity < COutputGR.Polarity_Min || polarity > COutputGR.Polarity_Max)
            {
                ret = false;
            }
            else if ((polarity % COutputGR.Polarity_Increment != 0) && (polarity != 2))
            {
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Same range rule as IsValidPolarity, applied to the 0–2 MicLineSwitch bounds.
        /// </summary>
        protected bool IsValidMicLineSwitch(Byte miclineswitch)
        {
            bool ret = true;

            if (miclineswitch < COutputGR.MicLineSwitch_Min || miclineswitch > COutputGR.MicLineSwitch_Max)
            {
                ret = false;
            }
            else if ((miclineswitch % COutputGR.MicLineSwitch_Increment != 0) && (miclineswitch != 2))
            {
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Same range rule; because this setter does not clamp, this check is what turns away
        /// writes of 3 and above.
        /// </summary>
        protected bool IsValidNumberOpenMicsEnable(Byte numberopenmicsenable)
        {
            bool ret = true;

            if (numberopenmicsenable < COutputGR.NumberOpenMicsEnable_Min || numberopenmicsenable > COutputGR.NumberOpenMicsEnable_Max)
            {
                ret = false;
            }
            else if ((numberopenmicsenable % COutputGR.NumberOpenMicsEnable_Increment != 0) && (numberopenmicsenable != 2))
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region HELPER METHODS
        /// <summary>
        /// Compares the first other.Length filters pairwise and stops at the first mismatch. An
        /// empty array gives true. If the first four filters all match, reaching a fifth element
        /// throws IndexOutOfRangeException.
        /// </summary>
        public bool FilterEquals(CFilter[] other)
        {
            bool ret = true;
            for (int i = 0; i < other.Length; i++)
            {
                ret = _Filter[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// These helpers each delegate to the child's own Equals.
        /// </summary>
        public bool CompressorEquals(CCompressor other)
        {
            return _Compressor.Equals(other);
        }
        public bool DelayEquals(CDelay other)
        {
            return _Delay.Equals(other);
        }
        public bool GraphicEqualizerEquals(CGraphicEqualizer other)
        {
            return _GraphicEqualizer.Equals(other);
        }
        public bool LimiterEquals(CLimiter other)
        {
            return _Limiter.Equals(other);
        }
        #endregion
        #region Location Management Helper Methods
        /// <summary>
        /// Hides the base method of the same name (warning CS0108 is disabled above), so
        /// GetLocalObject in this class calls this version. The base's children are searched first,
        /// then filters 0–3, the compressor, delay, equalizer and limiter; the first non-null
        /// result wins.
        /// </summary>
        protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            object obj = null;
            obj = base.GetLocalObjectFromChild(locationid);
            if (obj == null)
            {
                for (int i = 0; i < _Filter.Length; i++)
                {
                    obj = _Filter[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                obj = _Compressor.GetLocalObject(locationid);
            }
            if (obj == null)
            {
                obj = _Delay.GetLocalObject(locationid);
            }
            if (obj == null)
            {
                obj = _GraphicEqualizer.GetLocalObject(locationid);
            }
            if (obj == null)
            {
                obj = _Limiter.GetLocalObject(locationid);
            }
            return obj;
        }
        /// <summary>
        /// Uses the same search order as GetLocalObjectFromChild, and the first child that accepts
        /// the write ends the search.
        /// </summary>
        protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool ret = false;
            ret = base.SetLocalObjectToChild(locationid, obj);
            if (!ret)
            {
                for (int i = 0; i < _Filter.Length; i++)
                {
                    ret = _Filter[i].SetLocalObject(locationid, obj);
                    if (ret)
                    {
                        break;
                    }
                }
            }
            if (!ret)
            {
                ret = _Compressor.SetLocalObject(locationid, obj);
            }
            if (!ret)
            {
                ret = _Delay.SetLocalObject(locationid, obj);
            }
            if (!ret)
            {
                ret = _GraphicEqualizer.SetLocalObject(locationid, obj);
            }
            if (!ret)
            {
                ret = _Limiter.SetLocalObject(locationid, obj);
            }
            return ret;
        }
        #endregion
        #region Notifications
           
           /// <summary>
           /// Overrides the inherited event, so handlers subscribed here receive the events raised
           /// by OnPropertyChanged below.
           /// </summary>
           public override event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises only when handlers exist and the gate is open. As an override, calls made
            /// through the base type also land here and obey the same gate.
            /// </summary>
            protected override void OnPropertyChanged(string name)
            {
                if (PropertyChanged != null && _SendNotification == true)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        #endregion
    }
}
