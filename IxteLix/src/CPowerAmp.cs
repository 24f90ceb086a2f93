/*
 * Models one power amplifier output. It keeps three byte settings (polarity, impedance and soft
 * clipping) in a packed struct and owns eight processing sub groups, each with its own payload,
 * location path and value access. Most operations handle the parent output data first, then the
 * three bytes, then the sub groups in a fixed order: compressor, adaptive volume, feedback
 * elimination, noise gate, sound mask, delay, graphic equalizer, limiter. GetPayloadData writes
 * type 37 payloads in that order and SetPayloadData reads them back in the same order, so the two
 * must change together. SetLocationNodes builds the path that GetLocalObject and SetLocalObject
 * match against when they route value requests to this object or to a child. A private flag lets a
 * bulk load silence per-property notifications and raise a single one at the end.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    /// <summary>
    /// Power amplifier output channel with its processing sub groups.
    /// </summary>
    public class CPowerAmp : COutput, IPowerAmp, INotifyPropertyChanged
    {
    #region -- Structures --

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the three bytes adjacent with no padding. Their
        /// declared order is the order GetPayloadData writes them and SetPayloadData reads them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SPowerAmp
        {
            public byte         Polarity;
            public byte         Impedance;
            public byte         SoftClipEnable;
        }

    #endregion
        
    #region -- Protocol ID's --
    #endregion

    #region -- Member Variables --

        /// <summary>Member variable storing all modue data properties.</summary>
        private SPowerAmp                  _PowerAmp;

        /// <summary>
        /// While this is false, OnPropertyChanged raises nothing. SetPayloadData clears it for a
        /// silent bulk load and sets it back to true on both its success and its failure paths.
        /// </summary>
        private bool _SendNotification = true;

    #endregion

    #region -- Constructor/Destructor --
    
        /// <summary>
        /// Field initializers have already created the eight sub groups before this body runs.
        /// SetDefaultValues can therefore reset each one in place and give it ID 1.
        /// </summary>
        public CPowerAmp()
        {
            SetDefaultValues();
           
        }
        
        /// <summary>
        /// Runs the default constructor first, so every field has a default before the copy. The
        /// copy then replaces each sub group with a new instance built from the source's sub group,
        /// so the two objects do not share children.
        /// </summary>
        public CPowerAmp(CPowerAmp poweramp) : this()
        {
            SetValues(poweramp);
        }
        
        ~CPowerAmp()
        {
        }
    #endregion
    
    #region -- Public properties --

    #region -- Sub Groups --

        /// <summary>
        /// Each sub group field starts as its own fresh instance. The setter stores the given
        /// reference as it is, so an object assigned here is shared with whoever passed it in.
        /// </summary>
        private CCompressor _Compressor = new CCompressor();
        public CCompressor Compressor
        {
            get { return _Compressor; }
            set { _Compressor = value; }
        }


        private CAdaptiveVolume _AdaptiveVolume = new CAdaptiveVolume();
        public CAdaptiveVolume AdaptiveVolume
        {
            get { return _AdaptiveVolume; }
            set { _AdaptiveVolume = value; }
        }



        private CFeedbackElimination _FeedbackElimination = new CFeedbackElimination();
        public CFeedbackElimination FeedbackElimination
        {
            get { return _FeedbackElimination; }
            set { _FeedbackElimination = value; }
        }



        private CNoiseGate _NoiseGate = new CNoiseGate();
        public CNoiseGate NoiseGate
        {
            get { return _NoiseGate; }
            set { _NoiseGate = value; }
        }



        private CSoundMask _SoundMask = new CSoundMask();
        public CSoundMask SoundMask
        {
            get { return _SoundMask; }
            set { _SoundMask = value; }
        }



        private CDelay _Delay = new CDelay();
        public CDelay Delay
        {
            get { return _Delay; }
            set { _Delay = value; }
        }



        private CGraphicEqualizer _GEQ = new CGraphicEqualizer();
        public CGraphicEqualizer GEQ
        {
            get { return _GEQ; }
            set { _GEQ = value; }
        }



        private CLimiter _Limiter = new CLimiter();
        public CLimiter Limiter
        {
            get { return _Limiter; }
            set { _Limiter = value; }
        }

    #endregion

        #region Polarity

        /// <summary>
        /// Static range data read by IsValidPolarity. The PropertyID 95 is repeated as a literal in
        /// the GetValue and SetValue switches, so changing one of them means changing the others.
        /// </summary>
        public static byte Polarity_Max { get { return 2; } }
        public static byte Polarity_Min { get { return 0; } }
        public static byte Polarity_Default { get { return 0; } }
        public static byte Polarity_Increment { get { return 1; } }
        public static byte Polarity_Precision { get { return 1; } }
        public static bool Polarity_ReadOnly { get { return false; } }
        public static uint Polarity_ArrayCount { get { return 0; } }
        public static string Polarity_Description { get { return "Polarity changes the audio signal polarity. 0 = normal, 1 = reverse, 2 = toggle (used in commands only)."; } }
        public static uint Polarity_PropertyID { get { return  95; } }

        public byte Polarity
        {
            get { return _PowerAmp.Polarity; }
            // Values above 2 are clamped to 2 first, so setting 200 stores 2. Unlike
            // SoftClipEnable, a 2 is stored as it is and not treated as a toggle. After clamping,
            // every byte passes IsValidPolarity, so the store and the notification happen on every
            // set, even when the value does not change.
            set
            {
                if (value > (byte)2)
                    value = (byte)2;
                if (value < (byte)0)
                    value = (byte)0;
                if (IsValidPolarity(value))
                {
                    _PowerAmp.Polarity = value;
                    OnPropertyChanged("Polarity");

            } } }

        #endregion
        
        #region Impedance

        /// <summary>
        /// Range data for IsValidImpedance. PropertyID 96 is repeated as a literal in the GetValue
        /// and SetValue switches.
        /// </summary>
        public static byte Impedance_Max { get { return 1; } }
        public static byte Impedance_Min { get { return 0; } }
        public static byte Impedance_Default { get { return 0; } }
        public static byte Impedance_Increment { get { return 1; } }
        public static byte Impedance_Precision { get { return 1; } }
        public static bool Impedance_ReadOnly { get { return false; } }
        public static uint Impedance_ArrayCount { get { return 0; } }
        public static string Impedance_Description { get { return "Impedance sets the output impedance. 0 = 8 ohms, 1 = 70/100 volts."; } }
        public static uint Impedance_PropertyID { get { return  96; } }

        public byte Impedance
        {
            get { return _PowerAmp.Impedance; }
            // Values above 1 clamp to 1, so setting 5 stores 1. After clamping, every byte passes
            // IsValidImpedance, so every set stores the value and raises a notification.
            set
            {
                if (value > (byte)1)
                    value = (byte)1;
                if (value < (byte)0)
                    value = (byte)0;
                if (IsValidImpedance(value))
                {
                    _PowerAmp.Impedance = value;
                    OnPropertyChanged("Impedance");

            } } }

        #endregion
        
        #region SoftClipEnable

        /// <summary>
        /// PropertyID 65624 is repeated as a literal in the GetValue and SetValue switches.
        /// </summary>
        public static byte SoftClipEnable_Max { get { return 2; } }
        public static byte SoftClipEnable_Min { get { return 0; } }
        public static byte SoftClipEnable_Default { get { return 0; } }
        public static byte SoftClipEnable_Increment { get { return 1; } }
        public static byte SoftClipEnable_Precision { get { return 1; } }
        public static bool SoftClipEnable_ReadOnly { get { return false; } }
        public static uint SoftClipEnable_ArrayCount { get { return 0; } }
        public static string SoftClipEnable_Description { get { return "SoftClipEnable will turn on or off soft clipping. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
        public static uint SoftClipEnable_PropertyID { get { return 65624; } }

        public byte SoftClipEnable
        {
            get { return _PowerAmp.SoftClipEnable; }
            // There is no clamping here. A value above 2 fails IsValidSoftClipEnable, and the set
            // is then ignored with no notification.
            set
            {
                if (IsValidSoftClipEnable(value))
                {
                    // A 2 is a toggle command and is never stored. A stored 0 becomes 1, and any
                    // other stored value is decremented, so a stored 1 becomes 0.
                    if (value == (byte)2)
                    {
                        if (_PowerAmp.SoftClipEnable == 0)
                            _PowerAmp.SoftClipEnable++;
                        else
                            _PowerAmp.SoftClipEnable--;
                    }
                    else
                        _PowerAmp.SoftClipEnable = value;
                    OnPropertyChanged("SoftClipEnable");

            } } }

        #endregion
        
        #endregion

        /// <summary>
        /// Resets the parent output data first, then this class's data.
        /// </summary>
        public override void SetDefaultValues()
        {
            base.SetDefaultValues();

            // Defaults go through the setters, so each one raises PropertyChanged when
            // notifications are on and a listener is attached.
            Polarity = Polarity_Default;
            Impedance = Impedance_Default;
            SoftClipEnable = SoftClipEnable_Default;
        
            // Sub groups are reset in place rather than replaced, so references to them held
            // elsewhere still point at this object's children.
            Compressor.SetDefaultValues();
            Compressor.ID =1;
            AdaptiveVolume.SetDefaultValues();
            AdaptiveVolume.ID =1;
            FeedbackElimination.SetDefaultValues();
            FeedbackElimination.ID =1;
            NoiseGate.SetDefaultValues();
            NoiseGate.ID =1;
            SoundMask.SetDefaultValues();
            SoundMask.ID =1;
            Delay.SetDefaultValues();
            Delay.ID =1;
            GEQ.SetDefaultValues();
            GEQ.ID =1;
            Limiter.SetDefaultValues();
            Limiter.ID =1;
            
        }
    
        /// <summary>
        /// The three bytes are copied through the setters, so clamping applies and each copy raises
        /// a notification. After this call, the eight sub groups are new objects, so any child
        /// reference taken before the call no longer refers to this object's children.
        /// </summary>
        public void SetValues(CPowerAmp poweramp)
        {
            base.SetValues(poweramp);
            Polarity = poweramp.Polarity;
            Impedance = poweramp.Impedance;
            SoftClipEnable = poweramp.SoftClipEnable;
        
            Compressor = new CCompressor(poweramp.Compressor);
            AdaptiveVolume = new CAdaptiveVolume(poweramp.AdaptiveVolume);
            FeedbackElimination = new CFeedbackElimination(poweramp.FeedbackElimination);
            NoiseGate = new CNoiseGate(poweramp.NoiseGate);
            SoundMask = new CSoundMask(poweramp.SoundMask);
            Delay = new CDelay(poweramp.Delay);
            GEQ = new CGraphicEqualizer(poweramp.GEQ);
            Limiter = new CLimiter(poweramp.Limiter);
        }
        
        /// <summary>
        /// The type test runs first, so the later casts cannot fail. The bytes are compared as raw
        /// struct fields, and each sub group is compared by its own Equals.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CPowerAmp) &&
                    (base.Equals(other)) &&
                    (_PowerAmp.Polarity == ((CPowerAmp)other)._PowerAmp.Polarity) && 
    (_PowerAmp.Impedance == ((CPowerAmp)other)._PowerAmp.Impedance) && 
    (_PowerAmp.SoftClipEnable == ((CPowerAmp)other)._PowerAmp.SoftClipEnable) && 
    (_Compressor.Equals(((CPowerAmp)other)._Compressor)) && 
    (_AdaptiveVolume.Equals(((CPowerAmp)other)._AdaptiveVolume)) && 
    (_FeedbackElimination.Equals(((CPowerAmp)other)._FeedbackElimination)) && 
    (_NoiseGate.Equals(((CPowerAmp)other)._NoiseGate)) && 
    (_SoundMask.Equals(((CPowerAmp)other)._SoundMask)) && 
    (_Delay.Equals(((CPowerAmp)other)._Delay)) && 
    (_GEQ.Equals(((CPowerAmp)other)._GEQ)) && 
    (_Limiter.Equals(((CPowerAmp)other)._Limiter)) );
        }
        
        /// <summary>
        /// Uses only the base hash, so objects that differ only in this class's bytes or sub groups
        /// share a hash. Equal objects still get equal hashes as long as the base class keeps that
        /// rule for its own data.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Returns true if the base data and all of this object's properties are within their range restrictions.
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            // Validates the base data and the three bytes only. The sub groups are not checked
            // here.
            return (base.IsValid() &&
                    IsValidPolarity(_PowerAmp.Polarity) &&
                    IsValidImpedance(_PowerAmp.Impedance) &&
                    IsValidSoftClipEnable(_PowerAmp.SoftClipEnable)
                    );
        }

        /// <summary>
        /// Returns the payload object state from this object. Use this method to extract data to store in XML,
        /// transfer over ethernet, etc.
        /// </summary>
        /// <param name="payload">Payload object to hold data.</param>
        /// <returns>True if successful.</returns>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            // Type 37 is the value SetPayloadData requires before it reads anything.
            C1Packet.InitPayload(out payload, 37, 3);
            try
            {
                C1Packet.SPayload basepayload;
                //Serialize the base data in front of this instances data members.
                base.GetPayloadData(out basepayload);
                // Each child serializes into its own payload first, so the total length is known
                // before the array is allocated.
                C1Packet.SPayload Compressorpayload;
                _Compressor.GetPayloadData(out Compressorpayload);
                C1Packet.SPayload AdaptiveVolumepayload;
                _AdaptiveVolume.GetPayloadData(out AdaptiveVolumepayload);
                C1Packet.SPayload FeedbackEliminationpayload;
                _FeedbackElimination.GetPayloadData(out FeedbackEliminationpayload);
                C1Packet.SPayload NoiseGatepayload;
                _NoiseGate.GetPayloadData(out NoiseGatepayload);
                C1Packet.SPayload SoundMaskpayload;
                _SoundMask.GetPayloadData(out SoundMaskpayload);
                C1Packet.SPayload Delaypayload;
                _Delay.GetPayloadData(out Delaypayload);
                C1Packet.SPayload GEQpayload;
                _GEQ.GetPayloadData(out GEQpayload);
                C1Packet.SPayload Limiterpayload;
                _Limiter.GetPayloadData(out Limiterpayload);
                uint ofs = 0;
                // The size is the base length, plus one byte for each of the three settings, plus
                // every sub group length. For example, a 10-byte base and eight 20-byte sub groups
                // give 10 + 3 + 160 = 173 bytes.
                uint size = basepayload.Header.PayloadLength + 1 + 1 + 1 + Compressorpayload.Header.PayloadLength +
                    AdaptiveVolumepayload.Header.PayloadLength +
                    FeedbackEliminationpayload.Header.PayloadLength +
                    NoiseGatepayload.Header.PayloadLength +
                    SoundMaskpayload.Header.PayloadLength +
                    Delaypayload.Header.PayloadLength +
                    GEQpayload.Header.PayloadLength +
                    Limiterpayload.Header.PayloadLength;
                payload.Payload = new byte[size];
                // The base block goes first. With a 10-byte base, Polarity, Impedance and
                // SoftClipEnable land at offsets 10, 11 and 12, and the compressor block starts at
                // 13.
                C1Packet.PayloadToByteArray(basepayload).CopyTo(payload.Payload, ofs);
                ofs += basepayload.Header.PayloadLength;
                payload.Payload[ofs++] = _PowerAmp.Polarity;
                payload.Payload[ofs++] = _PowerAmp.Impedance;
                payload.Payload[ofs++] = _PowerAmp.SoftClipEnable;
                // Sub group blocks follow in the fixed order, and each one advances ofs by its own
                // header length.
                C1Packet.PayloadToByteArray(Compressorpayload).CopyTo(payload.Payload, ofs);
                ofs += Compressorpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(AdaptiveVolumepayload).CopyTo(payload.Payload, ofs);
                ofs += AdaptiveVolumepayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(FeedbackEliminationpayload).CopyTo(payload.Payload, ofs);
                ofs += FeedbackEliminationpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(NoiseGatepayload).CopyTo(payload.Payload, ofs);
                ofs += NoiseGatepayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(SoundMaskpayload).CopyTo(payload.Payload, ofs);
                ofs += SoundMaskpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(Delaypayload).CopyTo(payload.Payload, ofs);
                ofs += Delaypayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(GEQpayload).CopyTo(payload.Payload, ofs);
                ofs += GEQpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(Limiterpayload).CopyTo(payload.Payload, ofs);
                ofs += Limiterpayload.Header.PayloadLength;
                // Called only after every block has been copied in, so it works on the complete
                // array.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception from a child serializer or a copy is caught and reported as false,
                // and payload may be left partly filled.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Sets the payload data for this object. If the passed payload object contains valid
        /// data for this object then all of the data member data will be updated.
        /// returns true if successful.
        /// </summary>
        /// <param name="payload">Payload object that holds the data that will be used to update this objects data.</param>
        /// <returns>True if successful.</returns>
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool ret = true;
            // A payload of any other type is rejected without touching this object.
            if (payload.Header.PayloadType == 37)
            {
                try
                {
                    // With notifications off, this object's setters stay silent for the whole
                    // load. sendNotifications is also passed to the base class and to each child.
                    if(sendNotifications == false)
                        _SendNotification = false;
                    uint ofs = 0;
                    // ofs is passed by ref and then used to index the next byte, so this read
                    // leaves it just past the base block.
                    C1Packet.SPayload basepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    //Call the COutput class SetPayloadData method to set its properties that are passed in front of this data objects.
                    base.SetPayloadData(basepayload, isCopy, sendNotifications);
                    // The bytes go through the setters. Polarity and Impedance are clamped, and a
                    // SoftClipEnable byte of 2 toggles the current value instead of being stored.
                    Polarity = (byte)payload.Payload[ofs++];
                    Impedance = (byte)payload.Payload[ofs++];
                    SoftClipEnable = (byte)payload.Payload[ofs++];
                    // Sub group blocks are read in the same order GetPayloadData writes them, each
                    // read moving ofs to the next block.
                    C1Packet.SPayload Compressorpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    Compressor.SetPayloadData(Compressorpayload, isCopy, sendNotifications);
                    C1Packet.SPayload AdaptiveVolumepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    AdaptiveVolume.SetPayloadData(AdaptiveVolumepayload, isCopy, sendNotifications);
                    C1Packet.SPayload FeedbackEliminationpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    FeedbackElimination.SetPayloadData(FeedbackEliminationpayload, isCopy, sendNotifications);
                    C1Packet.SPayload NoiseGatepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    NoiseGate.SetPayloadData(NoiseGatepayload, isCopy, sendNotifications);
                    C1Packet.SPayload SoundMaskpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    SoundMask.SetPayloadData(SoundMaskpayload, isCopy, sendNotifications);
                    C1Packet.SPayload Delaypayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    Delay.SetPayloadData(Delaypayload, isCopy, sendNotifications);
                    C1Packet.SPayload GEQpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    GEQ.SetPayloadData(GEQpayload, isCopy, sendNotifications);
                    C1Packet.SPayload Limiterpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ofs);
                    Limiter.SetPayloadData(Limiterpayload, isCopy, sendNotifications);
                    // After a silent load, notifications are turned back on and a single
                    // PropertyChanged named PowerAmp announces the whole change.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("PowerAmp");
                    }

                }
                catch
                {
                    // The flag is restored on failure as well, so an exception partway through
                    // cannot leave the object silent for good. Values set before the failure keep
                    // their new contents.
                    if (sendNotifications == false) { _SendNotification = true; }
                    ret = false;
                }
            }
            else
                ret = false;
            return ret;
        }

        /// <summary>
        /// Sets the path to this data node.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="addnode"></param>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode true, this object's path is the parent's path plus one node carrying
            // this object's ID and the PowerAmp type. For example, a 2-node parent path gives a
            // 3-node path with Count 3.
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = EIDType.PowerAmp;

                CIDNode[] IDPath = new CIDNode[nodes.Length + 1];
                for (int ix = 0; ix < nodes.Length; ix++)
                {
                    IDPath[ix] = nodes[ix];
                }
                IDPath[IDPath.Length - 1] = node;
                // TotalSize comes from serializing LocationID, so it is set only after the node
                // array and count are assigned.
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)IDPath.Length;
                LocationID.IDNode = IDPath;
                C1Packet.SPayload locationpayload;
                LocationID.GetPayloadData(out locationpayload);
                LocationID.TotalSize = locationpayload.Header.PayloadLength;
            }
            // With addNode false, LocationID must already hold a path. The base class gets the
            // finished path with false so it adds no second node, and each child is passed true,
            // as this class is when it must add its own node below this one.
            base.SetLocationNodes(LocationID.IDNode, false);
            _Compressor.SetLocationNodes(LocationID.IDNode, true);
            _AdaptiveVolume.SetLocationNodes(LocationID.IDNode, true);
            _FeedbackElimination.SetLocationNodes(LocationID.IDNode, true);
            _NoiseGate.SetLocationNodes(LocationID.IDNode, true);
            _SoundMask.SetLocationNodes(LocationID.IDNode, true);
            _Delay.SetLocationNodes(LocationID.IDNode, true);
            _GEQ.SetLocationNodes(LocationID.IDNode, true);
            _Limiter.SetLocationNodes(LocationID.IDNode, true);
        }

        /// <summary>
        /// Gets a local data object via a CRmrID object.
        /// </summary>
        /// <param name="locationid">CRmrID object that specifies the data node.</param>
        /// <returns></returns>
        public override Object GetLocalObject(CLocationID locationid)
        {
            // A match needs this object's path to be a prefix of the requested one. An equal
            // length returns this object, and a longer request goes to the children. For example,
            // with an own path of [A,B], a request for [A,B,C] is passed to
            // GetLocalObjectFromChild, while [A,X] or [A] returns null.
            Object ret = null;
            CLocationID id = LocationID;
            // The count check comes before the loop, so indexing the requested nodes by this
            // object's count stays in range.
            if (id.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort ix = 0; ix < id.Count; ix++)
                {
                    if (!id.IDNode[ix].Equals(locationid.IDNode[ix]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    if (locationid.Count > id.Count)
                        ret = GetLocalObjectFromChild(locationid);
                    else
                        ret = this;
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject, with nodes compared through Object.Equals.
        /// On an exact match, only a CPowerAmp is accepted, and it is copied with SetValues. Any
        /// other object type gives false.
        /// </summary>
        public override bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool ret = false;
            CLocationID id = LocationID;
            if (id.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort ix = 0; ix < id.Count; ix++)
                {
                    if (!Object.Equals(id.IDNode[ix], locationid.IDNode[ix]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    if (locationid.Count > id.Count)
                        ret = SetLocalObjectToChild(locationid, obj);
                    else
                    {

                        if (obj is CPowerAmp)
                        {
                            SetValues((CPowerAmp)obj);
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gets a property value from a specified local data object that is contained in this objects
        /// member data. This method recursively penitrates into all member objects.
        /// Returns null if the location id is a invalid path to a local object.
        /// </summary>
        /// <param name="locationid">CRmrID object that defines the local object that is being targeted in the local node structure.</param>
        /// <param name="propertyid">Property ID of the property to change.</param>
        /// <returns></returns>
        public override Object GetValue(CLocationID locationid, uint propertyid)
        {
            // Resolves the target first, so an unmatched path returns null.
            Object ret = null;
            Object obj = GetLocalObject(locationid);       //This will be the target local data object.
            if (obj != null)
            {
                if (obj is CPowerAmp)
                {

                    // For this object, IDs 95, 96 and 65624 map to the three bytes, and any other
                    // ID falls through to the base class.
                    switch(propertyid)
                    {
                        case  95:
                            ret = Polarity;
                            break;
                        case  96:
                            ret = Impedance;
                            break;
                        case 65624:
                            ret = SoftClipEnable;
                            break;
                        default:
                            ret = base.GetValue(locationid, propertyid);
                            break;
                    }
                }
                // These tests are separate ifs, not an else chain. Each one runs, and only the
                // test that matches the target's type replaces ret.
                if (obj is CCompressor)
                    ret = ((CCompressor)obj).GetValue(locationid, propertyid);
                if (obj is CAdaptiveVolume)
                    ret = ((CAdaptiveVolume)obj).GetValue(locationid, propertyid);
                if (obj is CFeedbackElimination)
                    ret = ((CFeedbackElimination)obj).GetValue(locationid, propertyid);
                if (obj is CNoiseGate)
                    ret = ((CNoiseGate)obj).GetValue(locationid, propertyid);
                if (obj is CSoundMask)
                    ret = ((CSoundMask)obj).GetValue(locationid, propertyid);
                if (obj is CDelay)
                    ret = ((CDelay)obj).GetValue(locationid, propertyid);
                if (obj is CGraphicEqualizer)
                    ret = ((CGraphicEqualizer)obj).GetValue(locationid, propertyid);
                if (obj is CEQBand)
                    ret = ((CEQBand)obj).GetValue(locationid, propertyid);
                if (obj is CLimiter)
                    ret = ((CLimiter)obj).GetValue(locationid, propertyid);
            }
            return ret;
        }

        /// <summary>
        /// Sets a property value to a specified local data object that is contained in this objects
        /// member data. This method recursively penitrates into all member objects.
        /// Returns false if the location id is a invalid path to a local object.
        /// </summary>
        /// <param name="locationid">CRmrID object that defines the local object that is being targeted in the local node structure.</param>
        /// <param name="propertyid">Property ID of the property to change.</param>
        /// <param name="value">Value that will be used to change the property value of the local data object.</param>
        /// <returns></returns>
        public override bool SetValue(CLocationID locationid, uint propertyid, Object value)
        {
            bool ret = false;
            // Resolves the target first. An unmatched path returns false and changes nothing.
            Object obj = GetLocalObject(locationid);        //This will be the target local data object.
            if (obj != null)
            {
                if (obj is CPowerAmp)
                {
                    // Values go through the setters, so clamping and the toggle rule apply.
                    // Convert.ToByte throws for values it cannot convert or that fall outside 0 to
                    // 255, and nothing here catches that.
                    switch(propertyid)
                    {
                        case  95:
                            Polarity = Convert.ToByte(value);
                           break;
                        case  96:
                            Impedance = Convert.ToByte(value);
                           break;
                        case 65624:
                            SoftClipEnable = Convert.ToByte(value);
                           break;
                        default:
                            ret = base.SetValue(locationid, propertyid, value);
                           break;
                    }
                    ret = true;
                }
                else
                {
                    // Other targets are dispatched by type to their own SetValue. A type not
                    // listed falls back to the base class.
                    if (obj is CCompressor)
                        ret = ((CCompressor)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CAdaptiveVolume)
                        ret = ((CAdaptiveVolume)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CFeedbackElimination)
                        ret = ((CFeedbackElimination)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CNoiseGate)
                        ret = ((CNoiseGate)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CSoundMask)
                        ret = ((CSoundMask)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CDelay)
                        ret = ((CDelay)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CGraphicEqualizer)
                        ret = ((CGraphicEqualizer)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CEQBand)
                        ret = ((CEQBand)obj).SetValue(locationid, propertyid, value);
                    else if (obj is CLimiter)
                        ret = ((CLimiter)obj).SetValue(locationid, propertyid, value);
                    else
                        ret = base.SetValue(locationid, propertyid, value);
                }
            }
            return ret;
        }

        /// <summary>
        /// Validation that the assigned value is a valid value for the property.
        /// </summary>
        /// <param name="polarity">Value that is stored as a byte</param>
        /// <returns>True if Polarity is a valid value</returns>
        protected bool IsValidPolarity(byte polarity)
        {
            // The allowed range is 0 to 2. With an increment of 1 the modulo test rejects nothing,
            // so 2 passes and 3 fails.
            bool ret = true;
            if (polarity < Polarity_Min || polarity > Polarity_Max)
                ret = false;
            else if ((polarity % Polarity_Increment) != 0 && polarity != 2)
                ret = false;
            return ret;
        }
        
        /// <summary>
        /// Validation that the assigned value is a valid value for the property.
        /// </summary>
        /// <param name="impedance">Value that is stored as a byte</param>
        /// <returns>True if Impedance is a valid value</returns>
        protected bool IsValidImpedance(byte impedance)
        {
            // The allowed range is 0 to 1. With an increment of 1, every value in range passes.
            bool ret = true;
            if (impedance < Impedance_Min || impedance > Impedance_Max)
                ret = false;
            else if ((impedance % Impedance_Increment) != 0 && impedance != 1)
                ret = false;
            return ret;
        }
        
        /// <summary>
        /// Validation that the assigned value is a valid value for the property.
        /// </summary>
        /// <param name="softclipenable">Value that is stored as a byte</param>
        /// <returns>True if SoftClipEnable is a valid value</returns>
        protected bool IsValidSoftClipEnable(byte softclipenable)
        {
            // The allowed range is 0 to 2. A 2 passes here, and the setter then treats it as a
            // toggle instead of storing it.
            bool ret = true;
            if (softclipenable < SoftClipEnable_Min || softclipenable > SoftClipEnable_Max)
                ret = false;
            else if ((softclipenable % SoftClipEnable_Increment) != 0 && softclipenable != 2)
                ret = false;
            return ret;
        }
        
    #region Sub Groups

        /// <summary>
        /// Compares against whichever instance is held now. After SetValues that is a fresh copy,
        /// not the object that was originally created.
        /// </summary>
        public bool CompressorEquals(CCompressor other)
        {
            return _Compressor.Equals(other);
        }


        public bool AdaptiveVolumeEquals(CAdaptiveVolume other)
        {
            return _AdaptiveVolume.Equals(other);
        }



        public bool FeedbackEliminationEquals(CFeedbackElimination other)
        {
            return _FeedbackElimination.Equals(other);
        }



        public bool NoiseGateEquals(CNoiseGate other)
        {
            return _NoiseGate.Equals(other);
        }



        public bool SoundMaskEquals(CSoundMask other)
        {
            return _SoundMask.Equals(other);
        }



        public bool DelayEquals(CDelay other)
        {
            return _Delay.Equals(other);
        }



        public bool GEQEquals(CGraphicEqualizer other)
        {
            return _GEQ.Equals(other);
        }



        public bool LimiterEquals(CLimiter other)
        {
            return _Limiter.Equals(other);
        }

    #endregion
   
        protected Object GetLocalObjectFromChild(CLocationID locationid)
        {
            Object ret = null;

            // The base class is tried first, then each sub group in the fixed order. The search
            // stops at the first non-null result, so an earlier match takes precedence.
            ret = base.GetLocalObjectFromChild(locationid);
            if(ret == null)
                ret = _Compressor.GetLocalObject(locationid);
            if(ret == null)
                ret = _AdaptiveVolume.GetLocalObject(locationid);
            if(ret == null)
                ret = _FeedbackElimination.GetLocalObject(locationid);
            if(ret == null)
                ret = _NoiseGate.GetLocalObject(locationid);
            if(ret == null)
                ret = _SoundMask.GetLocalObject(locationid);
            if(ret == null)
                ret = _Delay.GetLocalObject(locationid);
            if(ret == null)
                ret = _GEQ.GetLocalObject(locationid);
            if(ret == null)
                ret = _Limiter.GetLocalObject(locationid);

            return ret;
        
        }

        protected bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            bool ret = false;
            // The base class is tried first, then each sub group in the fixed order, stopping at
            // the first one that reports success.
            ret = base.SetLocalObjectToChild(locationid, obj);
            if (!ret)
                ret = _Compressor.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _AdaptiveVolume.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _FeedbackElimination.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _NoiseGate.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _SoundMask.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _Delay.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _GEQ.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _Limiter.SetLocalObject(locationid, obj);
            return ret;
        }

        /// <summary>
        /// Use this event to update listeners.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method calls to the updateline event.
        /// </summary>
        /// <param name="name">Name of the property that was changed.</param>
        protected override void OnPropertyChanged(string name)
        {
            // Raised only when a listener is attached and SetPayloadData has not suppressed
            // notifications. The sender is always this object.
            if (PropertyChanged != null && _SendNotification == true)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

    }
}
