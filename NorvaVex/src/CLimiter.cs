/*
 * Models a limiter as an observable object whose six values (ID, FutureData, FutureDataLength,
 * Enable, Threshold, EnableSoftClip) sit in one private struct. Every public setter clamps where
 * it has limits, checks the value with the matching IsValid method, and only then stores it and
 * raises PropertyChanged. GetPayloadData and SetPayloadData turn those values into a C1Packet
 * payload and back, using a fixed field order that both methods must keep in step. A CLocationID
 * path places the object in a tree: SetLocationNodes builds that path, GetLocalObject and
 * SetLocalObject match paths against it, and GetValue and SetValue use it to read or write one
 * property chosen by its numeric property id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace NorvaVex
{
    public class CLimiter : IRRoomRObj, INotifyPropertyChanged
    {
        #region Structures
        /// <summary>
        /// Backing store for all six property values. The getters and setters go through the
        /// _Limiter field, and GetPayloadData writes each field out by hand rather than marshalling
        /// the struct as a whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SLimiter
        {
            public UInt32 ID;
            public byte[] FutureData;
            public UInt32 FutureDataLength;
            public byte Enable;
            public Decimal Threshold;
            public byte EnableSoftClip;
        }
        #endregion
        #region Constructor
        /// <summary>
        /// FutureDataLength is set to 0 and FutureData to an empty array before SetDefaultValues
        /// runs. The LocationID field initializer has already run by then, so SetDefaultValues can
        /// call LocationID.SetDefaultValues without a null object.
        /// </summary>
        public CLimiter()
        {
            _Limiter.FutureDataLength = 0;
            _Limiter.FutureData = new byte[_Limiter.FutureDataLength];
            SetDefaultValues();
        }

        /// <summary>
        /// this() first puts every field at its default, then SetValues overwrites them from the
        /// source. The new FutureData array is separate, so later changes to one object's array do
        /// not affect the other.
        /// </summary>
        public CLimiter(
            CLimiter limiter)
            : this()
        {
            SetValues(limiter);
        }

        ~CLimiter()
        {
        } // end ~Dtor
        #endregion
        #region Public Properties
        public UInt32 ID
        {
            get
            {
                return _Limiter.ID;
            }
            set
            {
                UInt32 val = value;
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }
                // A rejected ID is ignored without error: the old value stays and no
                // PropertyChanged is raised.
                if (IsValidID(val))
                {
                    this._Limiter.ID = val;
                    OnPropertyChanged("ID");
                }
            } // end set
        } // end ID

        public byte[] FutureData
        {
            get
            {
                return _Limiter.FutureData;
            }
            set
            {
                byte[] val = value;
                // IsValidFutureData compares the array length with the current FutureDataLength.
                // FutureDataLength must therefore be at least the new array's length before this
                // setter is called, or the array is silently ignored.
                if (IsValidFutureData(val))
                {
                    _Limiter.FutureData = val;
                    OnPropertyChanged("FutureData");
                }
            }
        } // end FutureData

        public UInt32 FutureDataLength
        {
            get
            {
                return _Limiter.FutureDataLength;
            }
            set
            {
                UInt32 val = value;
                // Values above 20971520 are clamped down to 20971520 before the check, so for
                // example 30000000 is stored as 20971520. Changing the length leaves the
                // FutureData array as it is.
                if (val > 20971520)
                {
                    val = 20971520;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidFutureDataLength(val))
                {
                    _Limiter.FutureDataLength = val;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        } // end FutureDataLength

        public byte Enable
        {
            get
            {
                return _Limiter.Enable;
            }
            set
            {
                if (IsValidEnable(value))
                {
                    // The value 2 means toggle rather than a stored state: 0 becomes 1, and any
                    // other current value is decremented, so 1 becomes 0. Values 0 and 1 are
                    // stored as given, and values above 2 fail IsValidEnable and change nothing.
                    if (value == 2)
                    {
                        if (_Limiter.Enable == 0)
                        {
                            _Limiter.Enable++;
                        }
                        else
                        {
                            _Limiter.Enable--;
                        }
                    }
                    else
                    {
                        this._Limiter.Enable = value;
                    }
                    OnPropertyChanged("Enable");
                }
            } // end set
        } // end Enable

        public Decimal Threshold
        {
            get
            {
                return _Limiter.Threshold;
            }
            set
            {
                Decimal val = value;
                // Out-of-range input is clamped before the check, so 25 is stored as 20 and -80 as
                // -65. A value in range that is not a multiple of 0.5, such as 3.25, fails
                // IsValidThreshold, and the old threshold is kept.
                if (val > 20.000M)
                {
                    val = 20.000M;
                }
                if (val < -65.000M)
                {
                    val = -65.000M;
                }
                if (IsValidThreshold(val))
                {
                    this._Limiter.Threshold = val;
                    OnPropertyChanged("Threshold");
                }
            } // end set
        } // end Threshold

        public byte EnableSoftClip
        {
            get
            {
                return _Limiter.EnableSoftClip;
            }
            set
            {
                if (IsValidEnableSoftClip(value))
                {
                    // Uses the same toggle rule as Enable: 2 flips 0 to 1, or decrements any other
                    // current value, while 0 and 1 are stored as given.
                    if (value == 2)
                    {
                        if (_Limiter.EnableSoftClip == 0)
                        {
                            _Limiter.EnableSoftClip++;
                        }
                        else
                        {
                            _Limiter.EnableSoftClip--;
                        }
                    }
                    else
                    {
                        this._Limiter.EnableSoftClip = value;
                    }
                    OnPropertyChanged("EnableSoftClip");
                }
            } // end set
        } // end EnableSoftClip

        /// <summary>
        /// The setter stores the reference it is given without checking it and without raising
        /// PropertyChanged. SetValues, Equals, GetLocalObject and the payload methods all read this
        /// object.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return this._LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }

        /// <summary>
        /// Static metadata for each property: limits, default, step, precision and a numeric
        /// property id. The _PropertyID values are the same numbers the switch statements in
        /// GetValue and SetValue match on.
        /// </summary>
        public static UInt32 ID_Max { get { return UInt32.MaxValue; } }
        public static UInt32 ID_Min { get { return 0; } }
        public static UInt32 ID_Default { get { return 0; } }
        public static UInt32 ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }

        public static String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        public static UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        public static UInt32 FutureData_Max { get { return 20971520; } }
        public static UInt32 FutureData_Min { get { return 0; } }
        public static UInt32 FutureData_Default { get { return 0; } }
        public static UInt32 FutureData_Increment { get { return 1; } }
        public static byte FutureData_Precision { get { return 1; } }
        public static bool FutureData_ReadOnly { get { return false; } }
        public static UInt32 FutureData_ArrayCount { get { return 0; } }

        public static String FutureData_Description
        {
            get
            {
                return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";
            }
        }

        public static UInt32 FutureData_PropertyID
        {
            get
            {
                return 203;
            }
        }

        public static UInt32 FutureDataLength_Max { get { return 20971520; } }
        public static UInt32 FutureDataLength_Min { get { return 0; } }
        public static UInt32 FutureDataLength_Default { get { return 0; } }
        public static UInt32 FutureDataLength_Increment { get { return 1; } }
        public static byte FutureDataLength_Precision { get { return 1; } }
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }

        public static String FutureDataLength_Description
        {
            get
            {
                return "FutureDataLength is the length of the data that is contained within FutureData.";
            }
        }

        public static UInt32 FutureDataLength_PropertyID
        {
            get
            {
                return 204;
            }
        }

        public static byte Enable_Max { get { return 2; } }
        public static byte Enable_Min { get { return 0; } }
        public static byte Enable_Default { get { return 0; } }
        public static byte Enable_Increment { get { return 1; } }
        public static byte Enable_Precision { get { return 1; } }
        public static bool Enable_ReadOnly { get { return false; } }
        public static UInt32 Enable_ArrayCount { get { return 0; } }

        public static String Enable_Description
        {
            get
            {
                return "Enable will turn on or off the limiter. 0 = off, 1 = on, 2 = toggle (used in commands only).";
            }
        }

        public static UInt32 Enable_PropertyID
        {
            get
            {
                return 65625;
            }
        }

        /// <summary>
        /// The 0.5 step and the -65 to 20 range match the checks in IsValidThreshold and the
        /// clamping in the Threshold setter.
        /// </summary>
        public static Decimal Threshold_Max { get { return 20.000M; } }
        public static Decimal Threshold_Min { get { return -65.000M; } }
        public static Decimal Threshold_Default { get { return 0.000M; } }
        public static Decimal Threshold_Increment { get { return 0.500M; } }
        public static byte Threshold_Precision { get { return 2; } }
        public static bool Threshold_ReadOnly { get { return false; } }
        public static UInt32 Threshold_ArrayCount { get { return 0; } }

        public static String Threshold_Description
        {
            get
            {
                return "Threshold will set the level at which the object will start processing the audio.";
            }
        }

        public static UInt32 Threshold_PropertyID
        {
            get
            {
                return 65626;
            }
        }

        public static byte EnableSoftClip_Max { get { return 2; } }
        public static byte EnableSoftClip_Min { get { return 0; } }
        public static byte EnableSoftClip_Default { get { return 0; } }
        public static byte EnableSoftClip_Increment { get { return 1; } }
        public static byte EnableSoftClip_Precision { get { return 1; } }
        public static bool EnableSoftClip_ReadOnly { get { return false; } }
        public static UInt32 EnableSoftClip_ArrayCount { get { return 0; } }

        public static String EnableSoftClip_Description
        {
            get
            {
                return "0 = off, 1 = on, 2 = toggle (used in commands only).";
            }
        }

        public static UInt32 EnableSoftClip_PropertyID
        {
            get
            {
                return 65893;
            }
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Resets values through the public setters, so each reset raises PropertyChanged if
        /// notifications are on. The empty array is assigned before the length is reset to 0. An
        /// empty array passes IsValidFutureData whatever the current length is.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0;
            FutureData = new byte[0];
            FutureDataLength = 0;
            Enable = 0;
            Threshold = 0.000M;
            EnableSoftClip = 0;
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Assigns directly to _Limiter.FutureData, which skips IsValidFutureData. Without this, a
        /// source array longer than this object's current FutureDataLength would be rejected. The
        /// bytes are then copied into the fresh array, and FutureDataLength is taken from the
        /// source afterwards.
        /// </summary>
        public void SetValues(
            CLimiter limiter)
        {
            ID = limiter.ID;
            _Limiter.FutureData = new byte[limiter.FutureData.Length];
            limiter.FutureData.CopyTo(FutureData, 0);
            FutureDataLength = limiter.FutureDataLength;
            Enable = limiter.Enable;
            Threshold = limiter.Threshold;
            EnableSoftClip = limiter.EnableSoftClip;
            // Builds a new CLocationID from the source's LocationID instead of sharing the
            // source's reference.
            this.LocationID = new CLocationID(limiter.LocationID);
        }

        /// <summary>
        /// Equality compares ID, FutureDataLength, Enable, Threshold, EnableSoftClip and
        /// LocationID. The bytes of FutureData are not compared, so two limiters that differ only
        /// in those bytes are equal.
        /// </summary>
        public override bool Equals(
            object other)
        {
            return other is CLimiter &&
                this._Limiter.ID == ((CLimiter)other)._Limiter.ID &&
                this._Limiter.FutureDataLength == ((CLimiter)other)._Limiter.FutureDataLength &&
                this._Limiter.Enable == ((CLimiter)other)._Limiter.Enable &&
                this._Limiter.Threshold == ((CLimiter)other)._Limiter.Threshold &&
                this._Limiter.EnableSoftClip == ((CLimiter)other)._Limiter.EnableSoftClip &&
                this._LocationID.Equals(((CLimiter)other)._LocationID);
        }

        /// <summary>
        /// Uses only ID, which stays consistent with Equals because equal objects always have equal
        /// IDs.
        /// </summary>
        public override int GetHashCode()
        {
            return _Limiter.ID.GetHashCode();
        }

        /// <summary>
        /// Checks the stored values again with the same per-field checks the setters use. Values
        /// written straight into _Limiter, as SetValues does with FutureData, are only checked
        /// here.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidID(_Limiter.ID) &&
                    IsValidFutureData(_Limiter.FutureData) &&
                    IsValidFutureDataLength(_Limiter.FutureDataLength) &&
                    IsValidEnable(_Limiter.Enable) &&
                    IsValidThreshold(_Limiter.Threshold) &&
                    IsValidEnableSoftClip(_Limiter.EnableSoftClip));
        }

        /// <summary>
        /// Returns false if anything in the try block throws. In that case payload may already be
        /// initialized with only part of its data.
        /// </summary>
        public virtual bool GetPayloadData(
            out C1Packet.SPayload payload)
        {
            bool retval = true;

            // The header type is ePTLimiter. SetPayloadData refuses any payload whose header type
            // is not ePTLimiter.
            C1Packet.InitPayload(out payload, (byte)C1Packet.ObjectTypes.ePTLimiter, 6);

            // special or future fields
            try
            {
                // FutureData is wrapped in its own nested payload of type ePTData. Its header
                // length is recalculated so that the outer buffer size and the write offset can
                // use it.
                C1Packet.SPayload _Payload_FutureData;
                C1Packet.InitPayload(out _Payload_FutureData, (byte)C1Packet.ObjectTypes.ePTData, 1);
                _Payload_FutureData.Payload = this._Limiter.FutureData;
                C1Packet.CalculatePayloadLength(ref _Payload_FutureData); // update the length in the header

                C1Packet.SPayload _Payload_LocationIDID;
                _LocationID.GetPayloadData(out _Payload_LocationIDID);

                // Create the payload
                UInt32 _T = 0;
                // Buffer layout, in order: ID (4 bytes), nested FutureData payload,
                // FutureDataLength (4), Enable (1), a 16-byte Threshold slot, EnableSoftClip (1),
                // then the nested LocationID payload. SetPayloadData reads the fields back in
                // exactly this order, so a change here must be made there too.
                UInt32 totalSize = (UInt32)4 + (UInt32)_Payload_FutureData.Header.PayloadLength +
                                      (UInt32)4 + (UInt32)1 + (UInt32)16 + (UInt32)1 + (UInt32)_Payload_LocationIDID.Header.PayloadLength;
                payload.Payload = new byte[totalSize];
                BitConverter.GetBytes(this._Limiter.ID).CopyTo(payload.Payload, _T); _T += 4;
                C1Packet.PayloadToByteArray(_Payload_FutureData).CopyTo(payload.Payload, _T); _T += _Payload_FutureData.Header.PayloadLength;
                BitConverter.GetBytes(this._Limiter.FutureDataLength).CopyTo(payload.Payload, _T); _T += 4;
                payload.Payload[_T] = this._Limiter.Enable; _T += 1;
                // Threshold is converted to float before BitConverter writes it. The offset still
                // moves forward by the full 16-byte slot, matching the 16 counted in totalSize.
                BitConverter.GetBytes((float)this._Limiter.Threshold).CopyTo(payload.Payload, _T); _T += 16;
                payload.Payload[_T] = this._Limiter.EnableSoftClip; _T += 1;
                C1Packet.PayloadToByteArray(_Payload_LocationIDID).CopyTo(payload.Payload, _T); _T += _Payload_LocationIDID.Header.PayloadLength;
                // Recalculates the outer header length once the whole buffer has been filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch { retval = false; }

            return retval;
        }

        /// <summary>
        /// isCopy leaves this object's ID and LocationID untouched but still moves past their
        /// bytes, so the other fields can be loaded into an object that keeps its own identity.
        /// With sendNotifications false, the per-property events are held back and one "Limiter"
        /// event is raised at the end.
        /// </summary>
        public virtual bool SetPayloadData(
            C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retval = true;

            if (payload.Header.PayloadType == (byte)C1Packet.ObjectTypes.ePTLimiter)
            {
                try
                {
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    UInt32 startIndex = 0;
                    if (!isCopy)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (Int32)startIndex);
                    }
                    startIndex += 4;
                    C1Packet.SPayload _Payload_FutureData = C1Packet.ByteArrayToPayload(payload.Payload, ref startIndex);
                    // FutureDataLength is first set to the incoming array's length so that the
                    // FutureData setter accepts the array. It is then overwritten with the length
                    // value stored in the payload.
                    this.FutureDataLength = (UInt32)_Payload_FutureData.Payload.Length;
                    this.FutureData = _Payload_FutureData.Payload;
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (Int32)startIndex); startIndex += 4;
                    this.Enable = payload.Payload[startIndex++];
                    // Reads a float from the start of the 16-byte Threshold slot and moves past
                    // the whole slot. The Threshold setter then clamps the value and checks it is
                    // a multiple of 0.5.
                    this.Threshold = (Decimal)BitConverter.ToSingle(payload.Payload, (Int32)startIndex);  startIndex += 16;
                    this.EnableSoftClip = payload.Payload[startIndex++];
                    // The LocationID bytes are always parsed so the read is complete, but they are
                    // only applied when isCopy is false.
                    C1Packet.SPayload _Payload_LocationIDID = C1Packet.ByteArrayToPayload(payload.Payload, ref startIndex);
                    if (!isCopy)
                    {
                        this.LocationID.SetPayloadData(_Payload_LocationIDID, isCopy, sendNotifications);
                    }
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("Limiter");
                    }
                }
                catch
                {
                    retval = false;
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                    }
                }
            }
            else
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// When addNode is false, nothing changes. Otherwise the path becomes the given nodes plus
        /// one node for this object, built from its ID and type 28. For example, two parent nodes
        /// produce a path with Count 3 whose last node carries this ID.
        /// </summary>
        public virtual void SetLocationNodes(
            CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode myNode = new CIDNode();
                myNode.ObjectID = this.ID;
                myNode.Type = 28;

                // Builds a new array rather than growing the one passed in, so the caller's array
                // is never modified.
                CIDNode[] allNodes = new CIDNode[nodes.Length + 1];
                for (int I = 0; I < nodes.Length; I++)
                {
                    allNodes[I] = nodes[I];
                }
                allNodes[allNodes.Length - 1] = myNode;

                this.LocationID.VersionNumber = 1;
                this.LocationID.Count = (byte)allNodes.Length;
                this.LocationID.IDNode = allNodes;
                C1Packet.SPayload _Payload_LocationIDID;
                // The path is serialized only after VersionNumber, Count and IDNode are set,
                // because TotalSize is taken from the length of that serialized payload.
                LocationID.GetPayloadData(out _Payload_LocationIDID);
        
                this.LocationID.TotalSize = _Payload_LocationIDID.Header.PayloadLength; 
            }
        }

        /// <summary>
        /// Matches this object's path as a prefix of the requested path. For example, if this path
        /// is [A,B], then [A,B] returns this, [A,B,C] goes to GetLocalObjectFromChild, and [A,X] or
        /// the shorter [A] returns null.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object retval = null;

            CLocationID nodes = LocationID;

            // search for final object
            if (nodes.Count <= locationid.Count)
            {
                bool found = true;
                for (UInt16 I = 0; I < nodes.Count; I++)
                {
                    if (!nodes.IDNode[I].Equals(locationid.IDNode[I]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    if (locationid.Count > nodes.Count)
                    {
                        retval = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retval = this;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match, values are copied in
        /// with SetValues only when obj is a CLimiter. Any other object type returns false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool retval = false;

            CLocationID nodes = LocationID;

            // search for final object
            if (nodes.Count <= locationid.Count)
            {
                bool found = true;
                for (UInt16 I = 0; I < nodes.Count; I++)
                {
                    if (!nodes.IDNode[I].Equals(locationid.IDNode[I]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    if (locationid.Count > nodes.Count)
                    {
                        retval = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CLimiter)
                    {
                        SetValues((CLimiter)obj);
                        retval = true;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Resolves the path first and returns null when it does not resolve to a CLimiter or when
        /// propertyid matches none of the six ids.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object retval = null;

            Object localObject = GetLocalObject(locationid);
        
            if (localObject != null &&
                localObject is CLimiter)
            {
                // The case values are the _PropertyID constants: 154 for ID, 203 for FutureData,
                // 204 for FutureDataLength, 65625 for Enable, 65626 for Threshold and 65893 for
                // EnableSoftClip.
                switch (propertyid)
                {
                    case 154:
                        retval = ID;
                        break;

                    case 203:
                        retval = FutureData;
                        break;

                    case 204:
                        retval = FutureDataLength;
                        break;

                    case 65625:
                        retval = Enable;
                        break;

                    case 65626:
                        retval = Threshold;
                        break;

                    case 65893:
                        retval = EnableSoftClip;
                        break;

                    default:
                        break;
                }
            }

            return retval;
        }

        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            bool retval = false;

            Object localObject = GetLocalObject(locationid);
        
            // Values pass through the normal setters, so clamping, the toggle value 2 and the
            // validity checks all apply. Convert throws on input it cannot convert, and a cast
            // that is not a byte array throws for FutureData.
            if (localObject != null && localObject is CLimiter)
            {
                switch (propertyid)
                {
                    case 154:
                        ID = Convert.ToUInt32(value);
                        break;
                    case 203:
                        FutureData = (byte[])value;
                        break;
                    case 204:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 65625:
                        Enable = Convert.ToByte(value);
                        break;
                    case 65626:
                        Threshold = Convert.ToDecimal(value);
                        break;
                    case 65893:
                        EnableSoftClip = Convert.ToByte(value);
                        break;
                    default:
                        break;
                }
                // Returns true whenever the path resolves to a CLimiter. This includes an unknown
                // propertyid and a value the setter quietly rejected.
                retval = true;
            }

            return retval;
        }
        #endregion
        #region Protected Methods
        protected bool IsValidID(UInt32 id)
        {
            bool retval = true;
            if (id < 0 ||
                id > UInt32.MaxValue)
            {
                retval = false;
            }
            else if (((UInt32)id % 1) != 0 &&
                     (UInt32)id != UInt32.MaxValue)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Rejects an array longer than the current FutureDataLength or longer than 20971520 bytes.
        /// A null array throws NullReferenceException when its Length is read.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool retval = true;
            if (futuredata.Length > this._Limiter.FutureDataLength ||
                futuredata.Length > 20971520)
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool retval = true;
            if (futuredatalength < 0 ||
                futuredatalength > 20971520)
            {
                retval = false;
            }
            else if (((UInt32)futuredatalength % 1) != 0 &&
                     (UInt32)futuredatalength != 20971520)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Accepts 0, 1 and 2. The value 2 is allowed here so the setters can treat it as a toggle.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool retval = true;
            if (enable < 0 ||
                enable > 2)
            {
                retval = false;
            }
            else if (((byte)enable % 1) != 0 &&
                     (byte)enable != 2)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The value is scaled by 1000 and converted to Int64 so the range and step checks use
        /// whole numbers. For example, -12.5 becomes -12500, and -12500 % 500 is 0, so it is
        /// accepted. 3.25 becomes 3250, which leaves 250, so it is rejected.
        /// </summary>
        protected bool IsValidThreshold(Decimal threshold)
        {
            bool retval = true;
            if (Convert.ToInt64(threshold * 1000) < Convert.ToInt64(-65.000M * 1000) ||
                Convert.ToInt64(threshold * 1000) > Convert.ToInt64(20.000M * 1000))
            {
                retval = false;
            }
            else if ((Convert.ToInt64(threshold * 1000) %
                      Convert.ToInt64(0.500M * 1000)) != 0 &&
                     threshold != 20.000M)
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidEnableSoftClip(byte enablesoftclip)
        {
            bool retval = true;
            if (enablesoftclip < 0 ||
                enablesoftclip > 2)
            {
                retval = false;
            }
            else if (((byte)enablesoftclip % 1) != 0 &&
                     (byte)enablesoftclip != 2)
            {
                retval = false;
            }

            return retval;
        }
        #endregion
        /// <summary>
        /// Compares against the LocationID field, which is the same object the LocationID property
        /// returns.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Called by GetLocalObject when the requested path goes deeper than this object. This
        /// class has no children and returns null, and a subclass can override it.
        /// </summary>
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// SetLocalObject's counterpart to GetLocalObjectFromChild. In this class it always returns
        /// false.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }
        #region Protected Variables
        #endregion
        #region Private Variables
        /// <summary>
        /// All values start at zero or null until the constructor sets FutureData and the defaults.
        /// </summary>
        private SLimiter _Limiter;
        private CLocationID _LocationID = new CLocationID();
        #endregion

        #region EventHandler INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when it has subscribers and _SendNotification is true.
        /// SetPayloadData turns _SendNotification off and back on to group its changes into one
        /// event.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private bool _SendNotification = true;
        #endregion
    } // end CLimiter
}
