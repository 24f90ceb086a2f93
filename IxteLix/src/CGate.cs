/*
 * Represents one gate setting block (ratio, mode, hold time, identifier and an override toggle)
 * placed in an object tree by a CLocationID path. Most setters clamp to the ranges that the static
 * _Max/_Min properties also publish; all then validate, store the value and raise PropertyChanged,
 * dropping rejected values silently. GetPayloadData and SetPayloadData share one byte layout that
 * ends with the location payload. GetLocalObject and SetLocalObject match a requested path against
 * this gate's own path. GetValue and SetValue use that match to read or write a property chosen by
 * its EPropertyID number.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;


namespace IxteLix
{
    public class CGate : IGate, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing values. GateHold is kept as a decimal in memory but travels as a float in the
        /// payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SGate
        {
            //Gate Ratio  Valid range is 0-50.  Note: 50 is fully closed and 0 is fully open.
            public byte GateRatio;
            
            //Gate Mode can be 0 = Off, 1 = On, 2 = Auto
            public byte GateMode;
            
            //Gate Hold in seconds.
            public decimal GateHold;
            
            //A value that will uniquely identify an object. Not guaranteed to be unique in every situation. Normally used in conjunction with LocationID.
            public uint ID;
            
            //Write Only - Sets Gate Override Mode cycles 0, 1, 0 with each write.
            public byte OverrideEnable;
        }
        
        private SGate _Gate;
        
        /// <summary>
        /// Path of this gate in the object tree. SetLocationNodes fills it, and the lookup methods
        /// compare against it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        
        /// <summary>
        /// Turned off by SetPayloadData while sendNotifications is false, so the per-property
        /// events are replaced by a single "Gate" event.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// Description: GateRatio will set the gating ratio.
        /// </summary>
        /// <remarks>Max: 50; Min: 0; Increment: 1. Note: 50 is fully closed and 0 is fully open.</remarks>
        public byte GateRatio
        {
            get
            {
                return _Gate.GateRatio;
                    
            }
            set
            {
                byte tempGateRatio = value;
                if(tempGateRatio < 0)
                {
                    tempGateRatio = 0;
                }
                
                // Ratios above 50 are capped: assigning 80 stores 50.
                if(tempGateRatio > 50)
                {
                    tempGateRatio = 50;
                }
                
                if(IsValidGateRatio(tempGateRatio))
                {
                    _Gate.GateRatio = tempGateRatio;
                    OnPropertyChanged("GateRatio");
                }
            }
        }
        
        /// <summary>
        /// Description: GateMode will give set the gating mode. 0 = off, 1 = on, 2 = auto.
        /// </summary>
        /// <remarks>Max: 2; Min: 0; Increment: 1. Gating can be, 0 = Off, 1 = On, 2 = Auto.</remarks>
        public byte GateMode
        {
            get
            {
                return _Gate.GateMode;
                    
            }
            set
            {
                byte tempGateMode = value;
                if(tempGateMode < 0)
                {
                    tempGateMode = 0;
                }
                
                // Modes above 2 are capped, so 5 becomes 2.
                if(tempGateMode > 2)
                {
                    tempGateMode = 2;
                }
                
                if(IsValidGateMode(tempGateMode))
                {
                    _Gate.GateMode = tempGateMode;
                    OnPropertyChanged("GateMode");
                }
            }
        }
        
        /// <summary>
        /// Description: GateHold will set the gating hold time in seconds.
        /// </summary>
        /// <remarks>Max: .8; Min: .01. Increment: .01. Gating hold time in seconds. Max should be 0.8 (800ms), min should be 0.01 (10ms). Resolution in 10ms.</remarks>
        public decimal GateHold
        {
            get
            {
                return _Gate.GateHold;
                    
            }
            set
            {
                decimal tempGateHold = value;
                // Clamped to 0.01–0.8 first, so IsValidGateHold then rejects only values off the
                // 0.01 grid. For 0.015, the value scales to 15 and 15 % 10 = 5, so the old value
                // stays. For 0.0104, the value scales to 10.4, Convert.ToInt64 rounds it to 10,
                // and 0.0104 is stored as given.
                if(tempGateHold < .01m)
                {
                    tempGateHold = .01m;
                }
                
                if(tempGateHold > .8m)
                {
                    tempGateHold = .8m;
                }
                
                if(IsValidGateHold(tempGateHold))
                {
                    _Gate.GateHold = tempGateHold;
                    OnPropertyChanged("GateHold");
                }
            }
        }
        
        /// <summary>
        /// Description: ID is a value that will uniquely identify an object.
        /// </summary>
        /// <remarks>Max: 4294967000; Min: 0; Increment: 1. A value that will uniquely identify an object. Not guaranteed to be unique in every situation. Normally used in conjunction with LocationID.</remarks>
        public uint ID
        {
            get
            {
                return _Gate.ID;
                    
            }
            set
            {
                uint tempID = value;
                if(tempID < 0)
                {
                    tempID = 0;
                }
                
                // Values above 4294967000 are capped, so 4294967295 stores 4294967000.
                if(tempID > 4294967000)
                {
                    tempID = 4294967000;
                }
                
                if(IsValidID(tempID))
                {
                    _Gate.ID = tempID;
                    OnPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Description: GateOverrideEnable will enable the gating override.
        /// </summary>
        /// <remarks>Max: 2; Min: 0; Increment: 1. Write Only - Sets Gate Override Mode cycles 0, 1, 0 with each write.</remarks>
        public byte OverrideEnable
        {
            get
            {
                return _Gate.OverrideEnable;
                    
            }
            set
            {
                byte tempOverrideEnable = value;
                // Writes of 0 or 1 store the value. A write of 2 toggles the stored value, 0 to 1
                // or 1 to 0, so the stored value stays 0 or 1. Values of 3 and above fail
                // validation and are ignored. Every accepted write, toggles included, raises
                // PropertyChanged.
                if(IsValidOverrideEnable(tempOverrideEnable))
                {
                    if(tempOverrideEnable == 2)
                    {
                        if(_Gate.OverrideEnable == 0)
                        {
                            _Gate.OverrideEnable += 1;
                        }
                        else
                        {
                            _Gate.OverrideEnable -= 1;
                        }
                    }
                    else
                    {
                        _Gate.OverrideEnable = tempOverrideEnable;
                    }
                    OnPropertyChanged("OverrideEnable");
                }
            }
        }
        
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
                    
            }
            set
            {
                    // Replaces the reference without copying or raising PropertyChanged, so the
                    // caller's object becomes shared with this gate.
                    _LocationID = value;
            }
        }
        
        
        /// <summary>
        /// Max Gate Ratio
        /// </summary>
        public static byte GateRatio_Max
        {
            get
            {
                // These static limits repeat the literals in the GateRatio setter and
                // IsValidGateRatio, so change both places together.
                return 50;
            }
        }
        
        /// <summary>
        /// Min Gate Ratio
        /// </summary>
        public static byte GateRatio_Min
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Default Gate Ratio
        /// </summary>
        public static byte GateRatio_Default
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Gate Ratio Increment
        /// </summary>
        public static byte GateRatio_Increment
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Precision of the Gate Ratio. This specifies how many characters after the decimal to represent.
        /// </summary>
        public static byte GateRatio_Precision
        {
            get
            {
                // Every _Precision property in this class returns 1, GateHold's included.
                return 1;
            }
        }
        
        /// <summary>
        /// No property here is flagged read-only, OverrideEnable included.
        /// </summary>
        public static bool GateRatio_ReadOnly
        {
            get
            {
                    return false;
            }
        }
        
        /// <summary>
        /// Every _ArrayCount here is 0, since none of the properties is an array.
        /// </summary>
        public static uint GateRatio_ArrayCount
        {
            get
            {
                    return 0;
            }
        }
        
        public static string GateRatio_Description
        {
            get
            {
                    return "GateRatio will set the gating ratio.";
            }
        }
        
        public static uint GateRatio_PropertyID
        {
            get
            {
                    // Property number that GetValue and SetValue switch on to reach GateRatio.
                    return (uint)EPropertyID.GateRatio;
            }
        }
        
        /// <summary>
        /// Max Gate Mode
        /// </summary>
        public static byte GateMode_Max
        {
            get
            {
                return 2;
            }
        }
        
        /// <summary>
        /// Min Gate Mode
        /// </summary>
        public static byte GateMode_Min
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Default Gate Mode
        /// </summary>
        public static byte GateMode_Default
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Gate Mode Increment
        /// </summary>
        public static byte GateMode_Increment
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Precision of the Gate Mode. This specifies how many characters after the decimal to represent.
        /// </summary>
        public static byte GateMode_Precision
        {
            get
            {
                return 1;
            }
        }
        
        public static bool GateMode_ReadOnly
        {
            get
            {
                    return false;
            }
        }
        
        public static uint GateMode_ArrayCount
        {
            get
            {
                    return 0;
            }
        }
        
        public static string GateMode_Description
        {
            get
            {
                    return "GateMode will give set the gating mode. 0 = off, 1 = on, 2 = auto.";
            }
        }
        
        public static uint GateMode_PropertyID
        {
            get
            {
                    return (uint)EPropertyID.GateMode;
            }
        }
        
        /// <summary>
        /// Max Gate Hold
        /// </summary>
        public static decimal GateHold_Max
        {
            get
            {
                // Must stay equal to the .8m used in the GateHold setter and IsValidGateHold.
                return .8m;
            }
        }
        
        /// <summary>
        /// Min Gate Hold
        /// </summary>
        public static decimal GateHold_Min
        {
            get
            {
                return .01m;
            }
        }
        
        /// <summary>
        /// Default Gate Hold
        /// </summary>
        public static decimal GateHold_Default
        {
            get
            {
                // Matches the .01m that SetDefaultValues assigns.
                return .01m;
            }
        }
        
        /// <summary>
        /// Gate Hold Increment
        /// </summary>
        public static decimal GateHold_Increment
        {
            get
            {
                return .01m;
            }
        }
        
        /// <summary>
        /// Precision of the Gate Hold. This specifies how many characters after the decimal to represent.
        /// </summary>
        public static byte GateHold_Precision
        {
            get
            {
                return 1;
            }
        }
        
        public static bool GateHold_ReadOnly
        {
            get
            {
                    return false;
            }
        }
        
        public static uint GateHold_ArrayCount
        {
            get
            {
                    return 0;
            }
        }
        
        public static string GateHold_Description
        {
            get
            {
                    return "GateHold will set the gating hold time in seconds.";
            }
        }
        
        public static uint GateHold_PropertyID
        {
            get
            {
                    return (uint)EPropertyID.GateHold;
            }
        }
        
        /// <summary>
        /// Max ID
        /// </summary>
        public static uint ID_Max
        {
            get
            {
                // Same cap as the ID setter, just below uint.MaxValue (4294967295).
                return 4294967000;
            }
        }
        
        /// <summary>
        /// Min ID
        /// </summary>
        public static uint ID_Min
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Default ID
        /// </summary>
        public static uint ID_Default
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// ID Increment
        /// </summary>
        public static uint ID_Increment
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Precision of the ID. This specifies how many characters after the decimal to represent.
        /// </summary>
        public static byte ID_Precision
        {
            get
            {
                return 1;
            }
        }
        
        public static bool ID_ReadOnly
        {
            get
            {
                    return false;
            }
        }
        
        public static uint ID_ArrayCount
        {
            get
            {
                    return 0;
            }
        }
        
        public static string ID_Description
        {
            get
            {
                    return "ID is a value that will uniquely identify an object.";
            }
        }
        
        public static uint ID_PropertyID
        {
            get
            {
                    return (uint)EPropertyID.ID;
            }
        }
        
        /// <summary>
        /// Max Gate Override Enable
        /// </summary>
        public static byte OverrideEnable_Max
        {
            get
            {
                return 2;
            }
        }
        
        /// <summary>
        /// Min Gate Override Enable
        /// </summary>
        public static byte OverrideEnable_Min
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Default Gate Override Enable
        /// </summary>
        public static byte OverrideEnable_Default
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Gate Override Enable Increment
        /// </summary>
        public static byte OverrideEnable_Increment
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Precision of the Gate Override Enable. This specifies how many characters after the decimal to represent.
        /// </summary>
        public static byte OverrideEnable_Precision
        {
            get
            {
                return 1;
            }
        }
        
        public static bool OverrideEnable_ReadOnly
        {
            get
            {
                    return false;
            }
        }
        
        public static uint OverrideEnable_ArrayCount
        {
            get
            {
                    return 0;
            }
        }
        
        public static string OverrideEnable_Description
        {
            get
            {
                    return "GateOverrideEnable will enable the gating override.";
            }
        }
        
        public static uint OverrideEnable_PropertyID
        {
            get
            {
                    // Maps to EPropertyID.GateOverrideEnable, which is the number GetValue and
                    // SetValue use for OverrideEnable.
                    return (uint)EPropertyID.GateOverrideEnable;
            }
        }
        
        
        public CGate()
        {
            // Defaults go through the setters, so they pass the same clamping and checks as later
            // writes. No handler can be attached yet, so no event fires.
            SetDefaultValues();
            return;
        }
        
        public CGate(CGate gate) : this()
        {
            // Defaults first, then the source's values.
            SetValues(gate);
            return;
        }
        
        ~CGate()
        {
        }
        
        /// <summary>
        /// The GateHold default of .01 sits at the bottom of its range; assigning 0 would be
        /// clamped to 0.01 anyway.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            GateRatio = 0;
            GateMode = 0;
            GateHold = .01m;
            ID = 0;
            OverrideEnable = 0;
            // Resets the existing LocationID in place rather than replacing it.
            LocationID.SetDefaultValues();
            return;
        }
        
        public void SetValues(CGate gate)
        {
            GateRatio = gate.GateRatio;
            GateMode = gate.GateMode;
            GateHold = gate.GateHold;
            ID = gate.ID;
            // Source values are 0 or 1, so they are stored as they are and the toggle on 2 never
            // triggers here.
            OverrideEnable = gate.OverrideEnable;
            // A new CLocationID is built from the source's, so the two gates do not share a path
            // object.
            LocationID = new CLocationID(gate.LocationID);
            return;
        }
        
        public override bool Equals(object other)
        {
            // Compares all five values and the location path. Hashing on ID alone stays consistent
            // because equal gates share an ID.
            return (other is CGate) && (_Gate.GateRatio == ((CGate)other)._Gate.GateRatio) && (_Gate.GateMode == ((CGate)other)._Gate.GateMode) && (_Gate.GateHold == ((CGate)other)._Gate.GateHold) && (_Gate.ID == ((CGate)other)._Gate.ID) && (_Gate.OverrideEnable == ((CGate)other)._Gate.OverrideEnable) && (_LocationID.Equals(((CGate)other)._LocationID));
        }
        
        public override int GetHashCode()
        {
            return _Gate.ID.GetHashCode();
        }
        
        public virtual bool IsValid()
        {
            return IsValidGateRatio(_Gate.GateRatio) && IsValidGateMode(_Gate.GateMode) && IsValidGateHold(_Gate.GateHold) && IsValidID(_Gate.ID) && IsValidOverrideEnable(_Gate.OverrideEnable);
        }
        
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;
            // The tag is set before the try, so even a failed call returns a payload marked as
            // Gate.
            C1Packet.InitPayload(out payload, (UInt16)C1Packet.EPayloadType.Gate, (byte)C1Packet.EDataType.StructureArray);
            try
            {
                C1Packet.SPayload locationidPayload;
                _LocationID.GetPayloadData(out locationidPayload);
                
                uint at = 0;
                // The fixed part is 1 + 1 + 16 + 4 + 1 = 23 bytes (ratio, mode, hold slot, ID,
                // override), plus the location payload's header length. A location length of 12
                // gives 35.
                uint totalLength = (uint)(1+1+16+4+1+locationidPayload.Header.PayloadLength);
                payload.Payload = new byte[totalLength];
                
                payload.Payload[at++] = _Gate.GateRatio;
                payload.Payload[at++] = _Gate.GateMode;
                // The hold time is written as a 4-byte float at the start of a 16-byte slot. The
                // other 12 bytes stay zero, and the cursor skips the whole slot so that later
                // offsets stay fixed.
                BitConverter.GetBytes((float)(_Gate.GateHold)).CopyTo(payload.Payload, at);
                at += 16;
                BitConverter.GetBytes(_Gate.ID).CopyTo(payload.Payload, at);
                at += 4;
                payload.Payload[at++] = _Gate.OverrideEnable;
                
                // The location path comes last, and its length is read back from its own header.
                C1Packet.PayloadToByteArray(locationidPayload).CopyTo(payload.Payload, at);
                at += locationidPayload.Header.PayloadLength;
                // The payload length is recalculated only after the buffer is completely filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }
        
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;
            // Any other payload type returns false and changes nothing.
            if(payload.Header.PayloadType == (UInt16)C1Packet.EPayloadType.Gate)
            {
                try
                {
                    if(!sendNotifications)
                    {
                        // Suppresses per-property events while fields are loaded. The flag is
                        // restored on both the normal path and the exception path.
                        _SendNotification = false;
                    }
                    uint at = 0;
                    GateRatio = payload.Payload[at++];
                    GateMode = payload.Payload[at++];
                    // Read back through a float, so the hold time round-trips only to float
                    // precision before the setter clamps and validates it.
                    GateHold = (decimal)BitConverter.ToSingle(payload.Payload, (int)at);
                    at += 16;
                    // With isCopy, the ID and location path are skipped so this object keeps its
                    // own identity. The cursor still advances past both, so the layout stays
                    // aligned.
                    if(!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)at);
                    }
                    at += 4;
                    // Goes through the setter, so a received 2 toggles the stored value rather
                    // than storing 2.
                    OverrideEnable = payload.Payload[at++];
                    // Parses the embedded location payload and moves the cursor past it even when
                    // isCopy skips applying it.
                    C1Packet.SPayload locationidPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref at);
                    if(!isCopy)
                    {
                        // Passes both flags on, so the path object follows the same copy and
                        // notification rules.
                        LocationID.SetPayloadData(locationidPayload, isCopy, sendNotifications);
                    }
                    if(!sendNotifications)
                    {
                        _SendNotification = true;
                        // One summary event replaces the suppressed per-property events.
                        OnPropertyChanged("Gate");
                    }
                }
                catch
                {
                    if(!sendNotifications) { _SendNotification = true; }
                    // Values set before the failure stay applied, so a false result can mean a
                    // partial update.
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false nothing happens, and the current path is kept.
            if(addNode)
            {
                CIDNode selfNode = new CIDNode();
                selfNode.ObjectID = ID;
                selfNode.Type = (byte)C1Packet.EDataType.StructureArray;
                
                // Copies the parent path and appends a node for this gate with ObjectID = ID. Two
                // parent nodes give a path of Count 3 ending in this gate.
                CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
                for(int i = 0; i < nodes.Length; i++)
                {
                    newNodes[i] = nodes[i];
                }
                newNodes[(newNodes.Length - 1)] = selfNode;
                // Version and count are rewritten on each call from the given parents. Calling
                // again therefore replaces the path rather than extending it.
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)(newNodes.Length);
                LocationID.IDNode = newNodes;
                C1Packet.SPayload p;
                // TotalSize is read from a serialized payload, so it must be computed after Count
                // and IDNode hold the new path.
                LocationID.GetPayloadData(out p);
                LocationID.TotalSize = p.Header.PayloadLength;
            }
        }
        
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retVal = null;
            CLocationID localLocation = LocationID;
            // A request shorter than this gate's path cannot point at it or below it, so null is
            // returned.
            if(localLocation.Count <= locationid.Count)
            {
                bool valid = true;
                // Each node of this gate's path must equal the node at the same index in the
                // request; in other words, this path must be a prefix of the requested one.
                for(ushort i = 0; i < localLocation.Count; i++)
                {
                    if(!localLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        valid = false;
                        break;
                    }
                }
                
                if(valid)
                {
                    if(locationid.Count > localLocation.Count)
                    {
                        // Longer requests go to the child hook, which returns null here, so a
                        // plain CGate resolves only its exact path.
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retVal = this;
                    }
                }
            }
            return retVal;
        }
        
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID localLocation = LocationID;
            if(localLocation.Count <= locationid.Count)
            {
                bool valid = true;
                for(ushort i = 0; i < localLocation.Count; i++)
                {
                    if(!localLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        valid = false;
                        break;
                    }
                }
                
                if(valid)
                {
                    if(locationid.Count > localLocation.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // On an exact match, the given gate's values are copied into this one
                        // through SetValues, keeping this object in place. A non-CGate object
                        // returns false.
                        if(obj is CGate)
                        {
                            SetValues((CGate)(obj));
                            retVal = true;
                        }
                    }
                }
            }
            return retVal;
        }
        
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object retVal = null;
            // Reads properties of this instance once the path resolves. An unknown property number
            // returns null.
            object obj = GetLocalObject(locationid);
            if(obj != null && obj is CGate)
            {
                switch (propertyid)
                {
                    case ((UInt32)EPropertyID.GateRatio):
                        retVal = GateRatio;
                        break;

                    case ((UInt32)EPropertyID.GateMode):
                        retVal = GateMode;
                        break;

                    case ((UInt32)EPropertyID.GateHold):
                        retVal = GateHold;
                        break;

                    case ((UInt32)EPropertyID.ID):
                        retVal = ID;
                        break;

                    case ((UInt32)EPropertyID.GateOverrideEnable):
                        retVal = OverrideEnable;
                        break;
                }
            }
            return retVal;
        }
        
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool retVal = false;
            object obj = GetLocalObject(locationid);
            if(obj != null && obj is CGate)
            {
                // Convert can throw before any setter clamps. For example, Convert.ToByte(300)
                // raises OverflowException, and nothing here catches it.
                switch (propertyid)
                {
                    case ((UInt32)EPropertyID.GateRatio):
                        GateRatio = Convert.ToByte(value);
                        break;

                    case ((UInt32)EPropertyID.GateMode):
                        GateMode = Convert.ToByte(value);
                        break;

                    case ((UInt32)EPropertyID.GateHold):
                        GateHold = Convert.ToDecimal(value);
                        break;

                    case ((UInt32)EPropertyID.ID):
                        ID = Convert.ToUInt32(value);
                        break;

                    case ((UInt32)EPropertyID.GateOverrideEnable):
                        OverrideEnable = Convert.ToByte(value);
                        break;
                }
                // Returns true whenever the path resolves, even for an unknown property number or
                // for a value the setter rejected.
                retVal = true;
            }
            return retVal;
        }
        
        protected bool IsValidGateRatio(byte gateratio)
        {
            bool retVal = true;
            
            // Accepts 0 through 50.
            if((gateratio < 0)||(gateratio > 50))
            {
                retVal = false;
            }
            else if((gateratio%1) != 0 && gateratio != 50)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidGateMode(byte gatemode)
        {
            bool retVal = true;
            
            if((gatemode < 0)||(gatemode > 2))
            {
                retVal = false;
            }
            else if((gatemode%1) != 0 && gatemode != 2)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidGateHold(decimal gatehold)
        {
            bool retVal = true;
            
            // Scales by 1000 to compare integers: the value must lie between 10 and 800 and be a
            // multiple of 10, with 0.8 itself always accepted.
            if((Convert.ToInt64(gatehold * 1000) < Convert.ToInt64(.01m*1000))||(Convert.ToInt64(gatehold * 1000) > Convert.ToInt64(.8m*1000)))
            {
                retVal = false;
            }
            else if((Convert.ToInt64(gatehold * 1000) % Convert.ToInt64(.01m * 1000)) != 0 && gatehold != .8m)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidID(uint id)
        {
            bool retVal = true;
            
            if((id < 0)||(id > 4294967000))
            {
                retVal = false;
            }
            else if((id%1) != 0 && id != 4294967000)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidOverrideEnable(byte overrideenable)
        {
            bool retVal = true;
            
            // Accepts 0, 1 and 2, where 2 is the toggle command in the setter.
            if((overrideenable < 0)||(overrideenable > 2))
            {
                retVal = false;
            }
            else if((overrideenable%1) != 0 && overrideenable != 2)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        
        /// <summary>
        /// Hook for derived classes that hold children. Returning null leaves deeper paths
        /// unresolved.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }
        
        /// <summary>
        /// Same hook for writes. False means the object was not placed.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name) 
        {
            // Also suppressed by SetPayloadData while sendNotifications is false.
            if((PropertyChanged != null)&&(_SendNotification)) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
