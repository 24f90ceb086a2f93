/*
 * Models a basic microphone input channel: three byte settings (phantom power, speech level and
 * coarse gain) kept in a packed struct, plus four CFilter stages, a limiter, a gate and a
 * noise-cancellation stage. Property setters check values against the static constraint properties
 * and raise PropertyChanged, and a private flag can mute those events during a bulk load.
 * GetPayloadData and SetPayloadData write and read the whole tree as one C1Packet payload in a
 * fixed order: base input data, the three bytes, the four filters, limiter, gate, noise
 * cancellation. SetLocationNodes builds this object's location-ID chain and passes it to the
 * children. GetLocalObject, SetLocalObject, GetValue and SetValue then use a chain plus a property
 * ID to find and read or write a setting anywhere in the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;

namespace IxteLix
{
    /// <summary>
    /// A composite channel object: its own three bytes live in _BasicMicrophone, and each sub-stage
    /// is a separate object that it owns and copies rather than shares.
    /// </summary>
    public class CBasicMicrophone : CInput, IBasicMicrophone, IInput, IChannel, INotifyPropertyChanged
    {
        #region Constructors and Destructor

        /// <summary>
        /// Fills all four filter slots before SetDefaultValues runs. That call sets each filter's
        /// ID, so the slots must hold objects by then.
        /// </summary>
        public CBasicMicrophone() : base()
        {
           _Filter[0] = new CFilter();
           _Filter[1] = new CFilter();
           _Filter[2] = new CFilter();
           _Filter[3] = new CFilter();

           // Defaults are applied through the property setters, so they pass the same validation
           // as any other value.
           SetDefaultValues();
        }

        /// <summary>
        /// Builds a default object first, so every slot holds an object, then copies the source's
        /// values over it through SetValues.
        /// </summary>
        public CBasicMicrophone(CBasicMicrophone basicmicrophone) : this()
        {
            SetValues(basicmicrophone);
        }

        ~CBasicMicrophone()
        {

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// On/off switch whose legal range runs from C1Packet.FALSE to C1Packet.TOGGLE. Values
        /// outside that range are ignored silently and raise no event.
        /// </summary>
        public byte PhantomPowerEnable
        {
            get { return _BasicMicrophone.PhantomPowerEnable; }
            set
            {
                if (IsValidPhantomPowerEnable(value))
                {
                    // TOGGLE is a command, not a stored state. From FALSE the stored byte is
                    // raised by one, and from any other value it is lowered by one.
                    if(value == C1Packet.TOGGLE)
                    {
                        if(_BasicMicrophone.PhantomPowerEnable == C1Packet.FALSE)
                        {
                            _BasicMicrophone.PhantomPowerEnable++;
                        }
                        else
                        {
                            _BasicMicrophone.PhantomPowerEnable--;
                        }
                    }
                    else
                    {
                        _BasicMicrophone.PhantomPowerEnable = value;
                    }
                    // Raised for an accepted write even if the stored byte did not change. It is
                    // muted while _SendNotification is false.
                    OnPropertyChanged("PhantomPowerEnable");
                }
            }
        }

        /// <summary>
        /// Same scheme as PhantomPowerEnable: a FALSE-to-TOGGLE range, TOGGLE flips the stored
        /// state, and invalid values are dropped without an event.
        /// </summary>
        public byte SpeechLevelEnable
        {
            get { return _BasicMicrophone.SpeechLevelEnable; }
            set
            {
                if (IsValidSpeechLevelEnable(value))
                {
                    // A toggle steps the stored byte up from FALSE or down from any other value,
                    // as for phantom power.
                    if(value == C1Packet.TOGGLE)
                    {
                        if(_BasicMicrophone.SpeechLevelEnable == C1Packet.FALSE)
                        {
                            _BasicMicrophone.SpeechLevelEnable++;
                        }
                        else
                        {
                            _BasicMicrophone.SpeechLevelEnable--;
                        }
                    }
                    else
                    {
                        _BasicMicrophone.SpeechLevelEnable = value;
                    }
                    OnPropertyChanged("SpeechLevelEnable");
                }
            }
        }

        /// <summary>
        /// Gain in steps of CoarseGain_Increment up to CoarseGain_Max. Values above the maximum are
        /// clamped before validation, so 60 is stored as 56.
        /// </summary>
        public byte CoarseGain
        {
            get { return _BasicMicrophone.CoarseGain; }
            set
            {
                byte valuetoset = value;
                if( valuetoset > CoarseGain_Max)
                {
                   valuetoset =  CoarseGain_Max;
                }
                if( value < CoarseGain_Min)
                {
                    valuetoset = CoarseGain_Min;
                }

                // After clamping, the value must still be a multiple of 7 or the maximum. For
                // example, 14 is stored, while 10 (10 % 7 = 3) is rejected: the old gain stays and
                // no event is raised.
                if (IsValidCoarseGain(valuetoset))
                {
                    _BasicMicrophone.CoarseGain = valuetoset;
                    OnPropertyChanged("CoarseGain");
                }

            }
        }

        /// <summary>
        /// The getter returns the live array, so writes into it, as SetValues does, replace filters
        /// in place. The setter allocates a new array of the current length and copies the caller's
        /// references into it, so the filter objects themselves are shared.
        /// </summary>
        public CFilter[] Filter
        {
            get { return _Filter; }
            set
            {
                _Filter = new CFilter[_Filter.Length];
                value.CopyTo(_Filter, 0);
            }
        }
        /// <summary>
        /// Returns the stored filter reference for slots 0 to 3, and null for any larger index.
        /// </summary>
        public CFilter GetFilter(uint index)
        {
            CFilter returnvalue = null;
            if(index >= 0 && index < _MAX_FILTERS)
            {
                 returnvalue = _Filter[index];
            }
            return returnvalue;
        }
        /// <summary>
        /// Stores the caller's filter reference itself, without a copy or a notification, and
        /// returns false for an index of 4 or more.
        /// </summary>
        public bool SetFilter(uint index, CFilter filter)
        {
            bool returnvalue = false;
            if(index >= 0 && index < _MAX_FILTERS)
            {
                _Filter[index] = filter;
                returnvalue = true;
            }
            
            return returnvalue;
        }

        /// <summary>
        /// Limiter, Gate and NoiseCancellation setters swap in the given reference and raise no
        /// PropertyChanged.
        /// </summary>
        public CLimiter Limiter
        {
            get { return _Limiter; }
            set { _Limiter = value; }
        }

        public CGate Gate
        {
            get { return _Gate; }
            set { _Gate = value; }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return _NoiseCancellation; }
            set { _NoiseCancellation = value; }
        }

        #endregion

        #region Parameter Usage

        /// <summary>
        /// Packed, sequential three-byte layout holding the microphone's own settings in the same
        /// order they are written to the payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SBasicMicrophone
        {
            /// <summary>
            /// Holds the last accepted value. The property setter turns a TOGGLE request into a
            /// stored state.
            /// </summary>
            public byte PhantomPowerEnable;
            public byte SpeechLevelEnable;
            public byte CoarseGain;
        }

        #endregion

        #region Parameter Constraints

        /// <summary>
        /// Per-property constraint metadata (max, min, default, increment, precision, read-only,
        /// array count, description, ID). The property setters and the IsValid helpers read the
        /// min, max and increment.
        /// </summary>
        public static byte PhantomPowerEnable_Max
        {
            get { return C1Packet.TOGGLE; }
        }

        public static byte PhantomPowerEnable_Min
        {
            get { return C1Packet.FALSE; }
        }

        public static byte PhantomPowerEnable_Default
        {
            get { return C1Packet.FALSE; }
        }

        public static byte PhantomPowerEnable_Increment
        {
            get { return 0x01; }
        }

        public static byte PhantomPowerEnable_Precision
        {
            get { return 0x01; }
        }

        public static bool PhantomPowerEnable_ReadOnly
        {
            get { return false; }
        }

        public static uint PhantomPowerEnable_ArrayCount
        {
            get { return 0; }
        }

        public static string PhantomPowerEnable_Description
        {
            get {return "PhantomPowerEnable will turn on or off power for the microphone."; }
        }

        /// <summary>
        /// Matches the case label in GetValue and SetValue that routes to PhantomPowerEnable.
        /// </summary>
        public static uint PhantomPowerEnable_PropertyID
        {
            get { return 0x000100A3; }
        }

        public static byte SpeechLevelEnable_Max
        {
            get { return C1Packet.TOGGLE; }
        }

        public static byte SpeechLevelEnable_Min
        {
            get { return C1Packet.FALSE; }
        }

        public static byte SpeechLevelEnable_Default
        {
            get { return C1Packet.FALSE; }
        }

        public static byte SpeechLevelEnable_Increment
        {
            get { return 0x01; }
        }

        public static byte SpeechLevelEnable_Precision
        {
            get { return 0x01; }
        }

        public static bool SpeechLevelEnable_ReadOnly
        {
            get { return false; }
        }

        public static uint SpeechLevelEnable_ArrayCount
        {
            get { return 0; }
        }

        public static string SpeechLevelEnable_Description
        {
            get {return "SpeechLevelEnable will enable speech level control."; }
        }

        /// <summary>
        /// Matches the case label in GetValue and SetValue that routes to SpeechLevelEnable.
        /// </summary>
        public static uint SpeechLevelEnable_PropertyID
        {
            get { return 0x000100A4; }
        }

        /// <summary>
        /// 56 equals 8 × 7, so the valid gains are 0, 7, 14 … 56, nine levels in all.
        /// </summary>
        public static byte CoarseGain_Max
        {
            get { return 56; }
        }

        public static byte CoarseGain_Min
        {
            get { return 0; }
        }

        public static byte CoarseGain_Default
        {
            get { return 0x00; }
        }

        /// <summary>
        /// Step used by IsValidCoarseGain: a value must be divisible by 7 unless it equals
        /// CoarseGain_Max.
        /// </summary>
        public static byte CoarseGain_Increment
        {
            get { return 0x07; }
        }

        public static byte CoarseGain_Precision
        {
            get { return 0x01; }
        }

        public static bool CoarseGain_ReadOnly
        {
            get { return false; }
        }

        public static uint CoarseGain_ArrayCount
        {
            get { return 0; }
        }

        public static string CoarseGain_Description
        {
            get{ return "CoarseGain will set the gain to increments of 7";}
        }

        /// <summary>
        /// Matches the case label in GetValue and SetValue that routes to CoarseGain.
        /// </summary>
        public static uint CoarseGain_PropertyID
        {
            get { return 0x000100A5; }
        }

        #endregion

        #region Class Contract Methods - IsValid, GetHashCode, Equals, SetDefaultValues, and GetPayloadData

        /// <summary>
        /// Fixed number of filter stages. It sizes _Filter and bounds GetFilter and SetFilter,
        /// while serialization and SetDefaultValues name the four slots one by one.
        /// </summary>
        private const uint _MAX_FILTERS = 4;
        private SBasicMicrophone _BasicMicrophone;
        /// <summary>
        /// Elements start as null. The constructor and SetDefaultValues fill them.
        /// </summary>
        private CFilter[] _Filter = new CFilter[_MAX_FILTERS];
        private CLimiter _Limiter = new CLimiter();
        private CGate _Gate = new CGate();
        private CNoiseCancellation _NoiseCancellation = new CNoiseCancellation();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing. SetPayloadData clears it for a silent bulk
        /// load and restores it afterwards.
        /// </summary>
        private bool _SendNotification = true;
        

        /// <summary>
        /// Resets the base input, the three settings and every child stage, then assigns child IDs:
        /// filters get 0 to 3 by slot, and the limiter, gate and noise cancellation each get 1.
        /// </summary>
        public override void  SetDefaultValues()
        {
            // Base defaults come first, so the base class cannot overwrite the values set below.
            base.SetDefaultValues();
            PhantomPowerEnable = PhantomPowerEnable_Default;
            SpeechLevelEnable = SpeechLevelEnable_Default;
            CoarseGain = CoarseGain_Default;

            // A null slot, for example after SetFilter(index, null), is refilled with a new filter
            // before it is reset.
            if (_Filter[0] == null)
            {
                _Filter[0] = new CFilter();
            }
            _Filter[0].SetDefaultValues();
            Filter[0].ID = 0;

            if (_Filter[1] == null)
            {
                _Filter[1] = new CFilter();
            }
            _Filter[1].SetDefaultValues();
            Filter[1].ID = 1;

            if (_Filter[2] == null)
            {
                _Filter[2] = new CFilter();
            }
            _Filter[2].SetDefaultValues();
            Filter[2].ID = 2;

            if (_Filter[3] == null)
            {
                _Filter[3] = new CFilter();
            }
            _Filter[3].SetDefaultValues();
            Filter[3].ID = 3;

            // The other three child stages are reset in place rather than replaced, so existing
            // references to them stay valid.
            Limiter.SetDefaultValues();
            Limiter.ID = 1;

            Gate.SetDefaultValues();
            Gate.ID = 1;

            NoiseCancellation.SetDefaultValues();
            NoiseCancellation.ID = 1;
        }

        /// <summary>
        /// Deep-copies a source microphone: base state, then the three settings through their
        /// validating setters, then new copies of every child stage. Afterwards this object shares
        /// no child instance with the source. A null source throws.
        /// </summary>
        public void SetValues(CBasicMicrophone basicmicrophone)
        {
            base.SetValues(basicmicrophone);
            PhantomPowerEnable = basicmicrophone.PhantomPowerEnable;
            SpeechLevelEnable = basicmicrophone.SpeechLevelEnable;
            CoarseGain = basicmicrophone.CoarseGain;
            // Writes a fresh copy into the live _Filter array through the Filter getter, replacing
            // the old filter object in that slot.
            Filter[0] = new CFilter(basicmicrophone.Filter[0]);
            Filter[1] = new CFilter(basicmicrophone.Filter[1]);
            Filter[2] = new CFilter(basicmicrophone.Filter[2]);
            Filter[3] = new CFilter(basicmicrophone.Filter[3]);
            Limiter = new CLimiter(basicmicrophone.Limiter);
            Gate = new CGate(basicmicrophone.Gate);
            NoiseCancellation = new CNoiseCancellation(basicmicrophone.NoiseCancellation);
            
        }

        /// <summary>
        /// Equal only when the other object is a CBasicMicrophone whose base state, three settings,
        /// four filters (slot by slot), limiter, gate and noise cancellation all compare equal. The
        /// &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CBasicMicrophone &&
                   base.Equals(other) &&
                   _BasicMicrophone.PhantomPowerEnable == ((CBasicMicrophone)other)._BasicMicrophone.PhantomPowerEnable &&
                   _BasicMicrophone.SpeechLevelEnable == ((CBasicMicrophone)other)._BasicMicrophone.SpeechLevelEnable &&
                   _BasicMicrophone.CoarseGain == ((CBasicMicrophone)other)._BasicMicrophone.CoarseGain &&
                   _Filter[0].Equals(((CBasicMicrophone)other)._Filter[0]) &&
                   _Filter[1].Equals(((CBasicMicrophone)other)._Filter[1]) &&
                   _Filter[2].Equals(((CBasicMicrophone)other)._Filter[2]) &&
                   _Filter[3].Equals(((CBasicMicrophone)other)._Filter[3]) &&
                   _Limiter.Equals(((CBasicMicrophone)other)._Limiter) &&
                   _Gate.Equals(((CBasicMicrophone)other)._Gate) &&
                   _NoiseCancellation.Equals(((CBasicMicrophone)other)._NoiseCancellation);
        }

        /// <summary>
        /// Hashes only base state. Objects that compare equal here share a hash as long as equal
        /// base state gives equal base hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks base validity and that each of the three stored bytes passes its range and step
        /// test. Child stages are not checked.
        /// </summary>
        public override bool IsValid()
        {
            return base.IsValid() && IsValidPhantomPowerEnable(_BasicMicrophone.PhantomPowerEnable) && IsValidSpeechLevelEnable(_BasicMicrophone.SpeechLevelEnable) && IsValidCoarseGain(_BasicMicrophone.CoarseGain);
        }

        /// <summary>
        /// Serializes the whole tree into one payload typed eBasicMicrophone. Each part is
        /// serialized on its own first so that its length is known, then the parts are copied into
        /// one buffer in a fixed order. Any exception makes the method return false with a partial
        /// payload.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool returnvalue = true;
            // Initializes the outer payload header before the try, so payload is set on every
            // path.
            C1Packet.InitPayload(out payload, RmrPayload.eBasicMicrophone, 3);
            try
            {
                C1Packet.SPayload basepayload;
                base.GetPayloadData(out basepayload);
                C1Packet.SPayload filter1payload;
                _Filter[0].GetPayloadData(out filter1payload);
                C1Packet.SPayload filter2payload;
                _Filter[1].GetPayloadData(out filter2payload);
                C1Packet.SPayload filter3payload;
                _Filter[2].GetPayloadData(out filter3payload);
                C1Packet.SPayload filter4payload;
                _Filter[3].GetPayloadData(out filter4payload);
                C1Packet.SPayload limiterpayload;
                _Limiter.GetPayloadData(out limiterpayload);
                C1Packet.SPayload gatepayload;
                _Gate.GetPayloadData(out gatepayload);
                C1Packet.SPayload noisecancellationpayload;
                _NoiseCancellation.GetPayloadData(out noisecancellationpayload);

                uint index = 0;
                // Buffer size is the sum of every child's reported PayloadLength plus three bytes
                // for the microphone's own settings. These lengths must match the arrays that
                // PayloadToByteArray returns, or the copies below overrun or leave gaps.
                uint payloadlength = basepayload.Header.PayloadLength +
                                   C1Packet._SIZE_UINT8 + 
                                   C1Packet._SIZE_UINT8 + 
                                   C1Packet._SIZE_UINT8 + 
                                   filter1payload.Header.PayloadLength + 
                                   filter2payload.Header.PayloadLength + 
                                   filter3payload.Header.PayloadLength + 
                                   filter4payload.Header.PayloadLength + 
                                   limiterpayload.Header.PayloadLength + 
                                   gatepayload.Header.PayloadLength +
                                   noisecancellationpayload.Header.PayloadLength;
                                     
                // Bytes are copied and index is advanced by each part's length, so the order here
                // sets the wire layout that SetPayloadData reads back.
                payload.Payload = new byte[payloadlength];
                C1Packet.PayloadToByteArray(basepayload).CopyTo(payload.Payload, index);
                index += basepayload.Header.PayloadLength;
                // The three raw setting bytes follow directly after the base block, in struct
                // order.
                payload.Payload[index++] = _BasicMicrophone.PhantomPowerEnable;
                payload.Payload[index++] = _BasicMicrophone.SpeechLevelEnable;
                payload.Payload[index++] = _BasicMicrophone.CoarseGain;
                C1Packet.PayloadToByteArray(filter1payload).CopyTo(payload.Payload, index);
                index += filter1payload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(filter2payload).CopyTo(payload.Payload, index);
                index += filter2payload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(filter3payload).CopyTo(payload.Payload, index);
                index += filter3payload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(filter4payload).CopyTo(payload.Payload, index);
                index += filter4payload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(limiterpayload).CopyTo(payload.Payload, index);
                index += limiterpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(gatepayload).CopyTo(payload.Payload, index);
                index += gatepayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(noisecancellationpayload).CopyTo(payload.Payload, index);
                index += noisecancellationpayload.Header.PayloadLength;
                

                // Runs only after the buffer is complete, so the C1Packet helper sees all of its
                // content.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception from a child serializer or a copy, such as an index outside the
                // buffer, ends up here.
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// Loads the tree from a payload laid out exactly as GetPayloadData writes it. A payload of
        /// any other type is rejected untouched. With sendNotifications false, per-field events are
        /// muted and one "BasicMicrophone" event is raised at the end.
        /// </summary>
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool returnvalue = true;
            if(payload.Header.PayloadType == RmrPayload.eBasicMicrophone)
            {
                try
                {
                    // Muting has to happen before any setter runs. Child stages get the same flag
                    // and handle their own events.
                    if(!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    uint index = 0;
                    // ByteArrayToPayload advances index past the block it reads, so each later
                    // read starts where the previous one stopped.
                    C1Packet.SPayload basepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    base.SetPayloadData(basepayload, isCopy, sendNotifications);
                    // The raw bytes go through the validating setters. An out-of-range byte leaves
                    // the old value, and a TOGGLE byte flips the current state.
                    PhantomPowerEnable = payload.Payload[index++];
                    SpeechLevelEnable = payload.Payload[index++];
                    CoarseGain = payload.Payload[index++];
                    // Children are read in the same order they were written: four filters,
                    // limiter, gate, noise cancellation.
                    C1Packet.SPayload filter1payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[0].SetPayloadData(filter1payload, isCopy, sendNotifications);
                    C1Packet.SPayload filter2payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[1].SetPayloadData(filter2payload, isCopy, sendNotifications);
                    C1Packet.SPayload filter3payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[2].SetPayloadData(filter3payload, isCopy, sendNotifications);                    
                    C1Packet.SPayload filter4payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Filter[3].SetPayloadData(filter4payload, isCopy, sendNotifications);
                    C1Packet.SPayload limiterpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Limiter.SetPayloadData(limiterpayload, isCopy, sendNotifications);
                    C1Packet.SPayload gatepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Gate.SetPayloadData(gatepayload, isCopy, sendNotifications);
                    C1Packet.SPayload noisecancellationpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    NoiseCancellation.SetPayloadData(noisecancellationpayload, isCopy, sendNotifications);

                    // Restores events and sends one summary notification in place of the per-field
                    // events that were muted.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("BasicMicrophone");
                    }
                }
                catch
                {
                    // On failure, events are turned back on, but the fields applied before the
                    // exception keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    returnvalue = false;
                }
            }
            else
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        #endregion

        #region Location Node Methods
        /// <summary>
        /// Appends this object's own node (its ID, typed ePhysicalInput) to the parent's chain,
        /// stores the result as LocationID, and passes that chain on to the children. With addNode
        /// false, the existing LocationID chain is reused as it is.
        /// </summary>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode idnode = new CIDNode();
                idnode.ObjectID = this.ID;
                idnode.Type = ObjectType.ePhysicalInput;
                // Copies the parent nodes into a new array one longer. For example, a parent chain
                // [A, B] becomes [A, B, self].
                CIDNode[] tempnodes = new CIDNode[nodes.Length + 1];
                for (int index = 0; index < nodes.Length; index++)
                {
                    tempnodes[index] = nodes[index];
                }
                tempnodes[tempnodes.Length - 1] = idnode;

                // Version 1 and the node count are set before serializing, so that TotalSize
                // reflects the completed chain.
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)tempnodes.Length;
                LocationID.IDNode = tempnodes;
                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            // addNode false keeps the base class from appending a second node for this same
            // object.
            base.SetLocationNodes(LocationID.IDNode, false);

            // Each child gets this object's full chain as its parent prefix.
            foreach(CFilter filter in _Filter)
            {
                filter.SetLocationNodes(LocationID.IDNode);
            }
            _Limiter.SetLocationNodes(LocationID.IDNode);
            _Gate.SetLocationNodes(LocationID.IDNode);
            _NoiseCancellation.SetLocationNodes(LocationID.IDNode);
        }

        /// <summary>
        /// This function will return the object that the location id points or owns. 
        /// It will check to see if the location id is smaller then its owned id and if 
        /// any other child data has the location id. 
        /// 
        /// Returns Null if no object is found
        /// </summary>
        /// <param name="locationid"></param>
        /// <returns></returns>
        public override Object GetLocalObject(CLocationID locationid)
        {
            // Returns this object when locationid equals its own chain, searches the children when
            // locationid extends that chain, and returns null otherwise. For example, own [A, B]
            // with a request of [A, B, C] goes to the children, while a request of [A] returns
            // null.
            Object returnvalue = null;
            CLocationID local = LocationID;
            if (local.Count <= locationid.Count)
            {
                bool success = true;
                for (ushort index = 0; index < local.Count; index++)
                {
                    // Every node of this object's chain has to match the request node by node, so
                    // any differing prefix ends the search.
                    if (!local.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        success = false;
                        break;
                    }
                }
                if (success)
                {
                    // A longer request points below this object, so the children are searched.
                    if (locationid.Count > local.Count)
                    {
                        returnvalue = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        returnvalue = this;
                    }
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// This function will set the object into the correct data structure by the location id. 
        /// If a object is found that matches the class type, then this function will attempt to 
        /// copy the value of what the new object is and return true. 
        /// 
        /// It will check to see if the location id is smaller then its owned id and if 
        /// any other child data has the location id. 
        /// 
        /// Returns false if no object is set
        /// </summary>
        /// <param name="locationid"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool SetLocalObject(CLocationID locationid, Object obj)
        {
            // Uses the same prefix rule as GetLocalObject. An exact match copies obj into this
            // object only when obj is a CBasicMicrophone, and a longer chain is passed to the
            // children.
            bool returnvalue = false;
            CLocationID local = LocationID;
            if (local.Count <= locationid.Count)
            {
                bool success = true;
                for (ushort index = 0; index < local.Count; index++)
                {
                    if (!local.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        success = false;
                        break;
                    }
                }
                if (success)
                {
                    if (locationid.Count > local.Count)
                    {
                        returnvalue = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // Any other object type at this exact location is ignored and the method
                        // returns false.
                        if (obj is CBasicMicrophone)
                        {
                            SetValues((CBasicMicrophone)obj);
                            returnvalue = true;
                        }
                    }
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// This function will return the correct value by way of the location id and 
        /// property id. Will return null if no parameter is found.
        /// </summary>
        /// <param name="locationid"></param>
        /// <param name="propertyid"></param>
        /// <returns></returns>
        public override Object GetValue(CLocationID locationid, uint propertyid)
        {
            // Finds the target by location, then reads the property by ID. For an exact match the
            // three microphone IDs are answered here and any other ID goes to the base class.
            // Child targets answer for themselves. Returns null when nothing matches.
            Object returnvalue = null;
            Object searchobj = GetLocalObject(locationid);
            if (searchobj != null)
            {
                if (searchobj is CBasicMicrophone)
                {
                    // The case labels are the values of the PhantomPowerEnable, SpeechLevelEnable
                    // and CoarseGain _PropertyID properties.
                    switch (propertyid)
                    {
                        case 0x000100A3:
                            returnvalue = PhantomPowerEnable;
                            break;
                        case 0x000100A4:
                            returnvalue = SpeechLevelEnable;
                            break;
                        case 0x000100A5:
                            returnvalue = CoarseGain;
                            break;
                        default:
                            // Property IDs not listed here belong to the inherited input settings.
                            returnvalue = base.GetValue(locationid, propertyid);
                            break;
                    }
                }
                else if (searchobj is CFilter)
                {
                    // Children are matched by type and asked with the same location and property
                    // IDs.
                    returnvalue = ((CFilter)searchobj).GetValue(locationid, propertyid);
                }
                else if (searchobj is CLimiter)
                {
                    returnvalue = ((CLimiter)searchobj).GetValue(locationid, propertyid);
                }
                else if (searchobj is CGate)
                {
                    returnvalue = ((CGate)searchobj).GetValue(locationid, propertyid);
                }
                else if (searchobj is CNoiseCancellation)
                {
                    returnvalue = ((CNoiseCancellation)searchobj).GetValue(locationid, propertyid);
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// This function attempts to set a property by way of the location id and property id. 
        /// This will also convert the object to the correct format as if it is a correct parameter. 
        /// Returns false if the location id is not found or the property id is not found.
        /// </summary>
        /// <param name="locationid"></param>
        /// <param name="propertyid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            // Finds the target by location and writes the property by ID. Values are converted
            // with Convert.ToByte, and then the usual setter validation applies. The method
            // returns false when no object is found at the location.
            bool returnvalue = false;
            Object searchobj = GetLocalObject(locationid);
            if (searchobj != null)
            {
                if (searchobj is CBasicMicrophone)
                {
                    switch (propertyid)
                    {
                        case 0x000100A3:
                            // Convert.ToByte throws when the value is out of byte range or cannot
                            // be converted. There is no catch here, so the exception reaches the
                            // caller.
                            PhantomPowerEnable = (byte)Convert.ToByte(value);
                            break;
                        case 0x000100A4:
                            SpeechLevelEnable = (byte)Convert.ToByte(value);
                            break;
                        case 0x000100A5:
                            CoarseGain = (byte)Convert.ToByte(value);
                            break;
                        default:
                            // Property IDs not listed here go to the inherited input settings.
                            returnvalue = base.SetValue(locationid, propertyid, value);
                            break;
                    }
                    returnvalue = true;
                }
                else if (searchobj is CFilter)
                {
                    returnvalue = ((CFilter)searchobj).SetValue(locationid, propertyid, value);
                }
                else if (searchobj is CLimiter)
                {
                    returnvalue = ((CLimiter)searchobj).SetValue(locationid, propertyid, value);
                }
                else if (searchobj is CGate)
                {
                    returnvalue = ((CGate)searchobj).SetValue(locationid, propertyid, value);
                }
                else if (searchobj is CNoiseCancellation)
                {
                    returnvalue = ((CNoiseCancellation)searchobj).SetValue(locationid, propertyid, value);
                }
                else
                {
                    // A target of any other type is handled by the base class.
                    returnvalue = base.SetValue(locationid, propertyid, value);
                }
            }

            return returnvalue;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts values from FALSE to TOGGLE. The step test uses an increment of 1 and also lets
        /// TOGGLE through explicitly.
        /// </summary>
        protected bool IsValidPhantomPowerEnable(byte phantompowerenable)
        {
            bool returnvalue = true;
            if (phantompowerenable < PhantomPowerEnable_Min ||
                phantompowerenable > PhantomPowerEnable_Max)
            {
                returnvalue = false;
            }
            else if ((phantompowerenable % PhantomPowerEnable_Increment != 0 && phantompowerenable != C1Packet.TOGGLE))
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// Same rule as IsValidPhantomPowerEnable: inside the FALSE to TOGGLE range, with TOGGLE
        /// allowed.
        /// </summary>
        protected bool IsValidSpeechLevelEnable(byte speechlevelenable)
        {
            bool returnvalue = true;
            if (speechlevelenable < SpeechLevelEnable_Min ||
                speechlevelenable > SpeechLevelEnable_Max)
            {
                returnvalue = false;
            }
            else if ((speechlevelenable % SpeechLevelEnable_Increment != 0 && speechlevelenable != C1Packet.TOGGLE))
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// Accepts 0 to 56 in steps of 7, and the maximum itself. For example, 21 passes, 22 fails
        /// (22 % 7 = 1), and 57 fails the range test.
        /// </summary>
        protected bool IsValidCoarseGain(byte coarsegain)
        {
            bool returnvalue = true;
            if (coarsegain < CoarseGain_Min ||
                coarsegain > CoarseGain_Max)
            {
                returnvalue = false;
            }
            else if ((coarsegain % CoarseGain_Increment != 0 && coarsegain != CoarseGain_Max))
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// This function will check to see if all the elements in the _Filter array
        /// will match all the elements given in the other parameter. This will check
        /// each individual element one at a time to see if they are equal. Will
        /// return false on the first unequal element.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool FilterEquals(CFilter[] other)
        {
            // Walks the length of other, so an empty array gives true. Slot index i here is
            // compared with other[i].
            bool returnvalue = true;
            for (int index = 0; index < other.Length; index++)
            {
                returnvalue = _Filter[index].Equals(other[index]);
                if (returnvalue == false) break;
            }
            return returnvalue;
        }

        /// <summary>
        /// This function checks to see if the _Limiter equals the other limiter
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool LimiterEquals(CLimiter other)
        {
            // Uses CLimiter.Equals directly, so null handling is up to that method.
            return _Limiter.Equals(other);
        }

        /// <summary>
        /// This function checks to see if the _Gate equals the other gate
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool GateEquals(CGate other)
        {
            return _Gate.Equals(other);
        }

        /// <summary>
        /// This function checks to see if the _NoiseCancellation 
        /// equals the other noise cancellation
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool NoiseCancellationEquals(CNoiseCancellation other)
        {
            return _NoiseCancellation.Equals(other);
        }

        /// <summary>
        /// Hides the base method. It asks the base first, then the four filters in slot order, then
        /// the limiter, gate and noise cancellation, and the first non-null result wins.
        /// </summary>
        protected new Object GetLocalObjectFromChild(CLocationID locationid)
        {
            Object returnvalue = null;
            returnvalue = base.GetLocalObjectFromChild(locationid);
            if (returnvalue == null)
            {
                for (int index = 0; index < _Filter.Length; index++)
                {
                    // Each child applies its own prefix rule, so only the child whose chain
                    // matches the request returns an object.
                    returnvalue = _Filter[index].GetLocalObject(locationid);
                    if (returnvalue != null)
                        break;
                }
            }
            if (returnvalue == null)
            {
                returnvalue = _Limiter.GetLocalObject(locationid);
            }
            if (returnvalue == null)
            {
                returnvalue = _Gate.GetLocalObject(locationid);
            }
            if (returnvalue == null)
            {
                returnvalue = _NoiseCancellation.GetLocalObject(locationid);
            }

            return returnvalue;
        }

        /// <summary>
        /// Same search order as GetLocalObjectFromChild. It stops at the first object that accepts
        /// the assignment.
        /// </summary>
        protected new bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            bool returnvalue = false;
            returnvalue = base.SetLocalObjectToChild(locationid, obj);
            if (returnvalue == false)
            {
                for (int index = 0; index < _Filter.Length; index++)
                {
                    returnvalue = _Filter[index].SetLocalObject(locationid, obj);
                    if (returnvalue)
                        break;
                }
            }
            if (returnvalue == false)
            {
                returnvalue = _Limiter.SetLocalObject(locationid, obj);
            }
            if (returnvalue == false)
            {
                returnvalue = _Gate.SetLocalObject(locationid, obj);
            }
            if (returnvalue == false)
            {
                returnvalue = _NoiseCancellation.SetLocalObject(locationid, obj);
            }

            return returnvalue;
        }
        #endregion

        #region Notification
        /// <summary>
        /// Overrides the base event, so handlers subscribed through this type receive the
        /// notifications raised here.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged;
        protected override void OnPropertyChanged(string name)
        {
            // Raises nothing when no handler is subscribed or when a bulk load has muted
            // notifications.
            if(PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
