/*
 * Holds the settings of one compressor object (ratio, attack, release, threshold, gain, gate
 * ratio, delay, enable flags) and moves them between properties, a flat byte payload and a
 * path-addressed get/set interface. Every public setter clamps its input to the static Min/Max
 * limits, checks the step with an IsValid method, and only then stores into the private struct and
 * raises PropertyChanged. GetPayloadData and SetPayloadData write and read the fields in struct
 * declaration order, with the future-data block and the location ID embedded as nested C1Packet
 * payloads. GetLocalObject and SetLocalObject resolve a CLocationID path by prefix match against
 * this object's own LocationID, and GetValue and SetValue then dispatch on numeric property IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorvaVex
{
    /// <summary>
    /// Derived classes can attach children by overriding the two protected hooks at the end. As
    /// written, this object has none, so path lookups stop at itself.
    /// </summary>
    public class CCompressor : IRRoomRObj
    {
        #region Private Structures

        /// <summary>
        /// Sequential layout with Pack = 1 fixes the field order and removes padding. Here the
        /// struct is only in-memory storage, and its field order is also the order in which
        /// GetPayloadData writes and SetPayloadData reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SCompressor
        {
            public Byte CompressorRatio;
            public UInt16 Release;
            /// <summary>
            /// Kept as decimal in memory but carried in the payload as a 4-byte single, so after a
            /// round trip the value keeps at most about seven significant digits.
            /// </summary>
            public decimal DelayTime;
            public UInt32 ID;
            public Byte CompressorGroup;
            /// <summary>
            /// Opaque bytes carried through a payload round trip. FutureDataLength is a separate
            /// field, and the FutureData setter rejects any array longer than it.
            /// </summary>
            public Byte[] FutureData;
            public UInt32 FutureDataLength;
            /// <summary>
            /// Holds 0 or 1 when set through the property. A value of 2 is taken only as a toggle
            /// command and is never stored.
            /// </summary>
            public Byte Enable;
            public decimal Gain;
            public decimal Threshold;
            public Byte GateRatio;
            public UInt16 Attack;
            public Byte DelayEnable;
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// All property values live in this one struct, and Equals compares two instances field by
        /// field through it.
        /// </summary>
        private SCompressor _Compressor;
        /// <summary>
        /// FutureData gets an empty array before SetDefaultValues so that it is not null when
        /// IsValid or SetValues read its Length. SetDefaultValues is virtual, so a derived override
        /// runs here before the derived constructor body.
        /// </summary>
        public CCompressor()
        {
            _Compressor.FutureDataLength = 0;
            _Compressor.FutureData = new Byte[_Compressor.FutureDataLength];
             SetDefaultValues();
        }

        /// <summary>
        /// Sets the defaults first, then copies every field from the source through SetValues. A
        /// null source throws NullReferenceException.
        /// </summary>
        public CCompressor(CCompressor compressor)
            : this()
        {
            SetValues(compressor);
        }

        #region Destructor

        ~CCompressor()
        {

        }
	    #endregion

        #endregion

        #region Public Interface (Properties)

        public Byte CompressorRatio
        {
            get
            {
                return _Compressor.CompressorRatio;
            }
            set
            {
                // Every numeric setter follows this pattern: clamp to Min/Max, then store and
                // notify only if the step check passes. For this byte with step 1 the check always
                // passes after clamping, so 0 is stored as 1 and 50 as 20.
                Byte temp = value;
                if (temp > CompressorRatio_Max)
                    temp = CompressorRatio_Max;
                if (temp < CompressorRatio_Min)
                    temp = CompressorRatio_Min;
                if (IsValidCompressorRatio(temp))
                {
                    _Compressor.CompressorRatio = temp;
                    OnPropertyChanged("CompressorRatio");
                }
            }
        }

        public UInt16 Release
        {
            get
            {
                return _Compressor.Release;
            }
            set
            {
                UInt16 temp = value;
                // Clamping stores 50 as 100 and 3000 as 2000. Any whole value in between passes
                // the step-1 check.
                if (temp > Release_Max)
                    temp = Release_Max;
                if (temp < Release_Min)
                    temp = Release_Min;
                if (IsValidRelease(temp))
                {
                    _Compressor.Release = temp;
                    OnPropertyChanged("Release");
                }
            }
        }

        public decimal DelayTime
        {
            get
            {
                return _Compressor.DelayTime;
            }
            set
            {
                decimal temp = value;
                if (temp > DelayTime_Max)
                    temp = DelayTime_Max;
                if (temp < DelayTime_Min)
                    temp = DelayTime_Min;
                // Values off the 0.5 grid are dropped silently. For 1.2, clamping leaves it
                // unchanged, then IsValidDelayTime finds 1200 % 500 = 200 and rejects it, so the
                // old value stays and no notification is raised. For 1.5, 1500 % 500 = 0, so it is
                // stored.
                if (IsValidDelayTime(temp))
                {
                    _Compressor.DelayTime = temp;
                    OnPropertyChanged("DelayTime");
                }
            }
        }

        public UInt32 ID
        {
            get
            {
                return _Compressor.ID;
            }
            set
            {
                UInt32 temp = value;
                // ID_Min and ID_Max span the whole UInt32 range, so clamping never changes an ID
                // and every value is stored.
                if (temp > ID_Max)
                    temp = ID_Max;
                if (temp < ID_Min)
                    temp = ID_Min;
                if (IsValidID(temp))
                {
                    _Compressor.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }

        public Byte CompressorGroup
        {
            get
            {
                return _Compressor.CompressorGroup;
            }
            set
            {
                Byte temp = value;
                // Groups run 0 to 4, so 9 is stored as 4.
                if (temp > CompressorGroup_Max)
                    temp = CompressorGroup_Max;
                if (temp < CompressorGroup_Min)
                    temp = CompressorGroup_Min;
                if (IsValidCompressorGroup(temp))
                {
                    _Compressor.CompressorGroup = temp;
                    OnPropertyChanged("CompressorGroup");
                }
            }
        }

        public Byte[] FutureData
        {
            get
            {
                return _Compressor.FutureData;
            }
            set
            {
                Byte[] temp = value;
                // There is no clamping here. An array longer than the current FutureDataLength, or
                // than FutureData_Max, is ignored, so the length must be raised before a bigger
                // array is assigned. The caller's array is stored as given, and a null array
                // throws inside the validator.
                if (IsValidFutureData(temp))
                {
                    _Compressor.FutureData = temp;
                    OnPropertyChanged("FutureData");
                }
            }
        }

        public UInt32 FutureDataLength
        {
            get
            {
                return _Compressor.FutureDataLength;
            }
            set
            {
                UInt32 temp = value;
                // Lowering this below FutureData.Length is allowed. It only affects later
                // FutureData assignments and the IsValid result.
                if (temp > FutureDataLength_Max)
                    temp = FutureDataLength_Max;
                if (temp < FutureDataLength_Min)
                    temp = FutureDataLength_Min;
                if (IsValidFutureDataLength(temp))
                {
                    _Compressor.FutureDataLength = temp;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }

        public Byte Enable
        {
            get
            {
                return _Compressor.Enable;
            }
            set
            {
                // There is no clamping for this flag: values above 2 fail IsValidEnable and are
                // ignored. PropertyChanged is raised for every accepted value, even one equal to
                // the current value.
                if (IsValidEnable(value))
                {
                    // A value of 2 flips the stored flag, 0 to 1 or 1 to 0, so the stored value
                    // stays 0 or 1.
                    if (value == 2)
                    { // Toggle
                        if (_Compressor.Enable == 0)
                            _Compressor.Enable += 1;
                        else
                            _Compressor.Enable -= 1;
                    }
                    else
                        _Compressor.Enable = value;
                    OnPropertyChanged("Enable");
                }
            }
        }

        public decimal Gain
        {
            get
            {
                return _Compressor.Gain;
            }
            set
            {
                decimal temp = value;
                if (temp > Gain_Max)
                    temp = Gain_Max;
                if (temp < Gain_Min)
                    temp = Gain_Min;
                // Gain must land on a 0.5 step between 0 and 20. For example, 25 clamps to 20 and
                // -3 clamps to 0, while 3.25 fails because 3250 % 500 = 250, so the old gain
                // stays.
                if (IsValidGain(temp))
                {
                    _Compressor.Gain = temp;
                    OnPropertyChanged("Gain");
                }
            }
        }

        public decimal Threshold
        {
            get
            {
                return _Compressor.Threshold;
            }
            set
            {
                decimal temp = value;
                if (temp > Threshold_Max)
                    temp = Threshold_Max;
                if (temp < Threshold_Min)
                    temp = Threshold_Min;
                // Threshold clamps to -60..20, and the step check truncates to int with step 1, so
                // every in-range value is accepted, fractions included. For -3.5, (-3) - (-60) =
                // 57, and 57 % 1 = 0.
                if (IsValidThreshold(temp))
                {
                    _Compressor.Threshold = temp;
                    OnPropertyChanged("Threshold");
                }
            }
        }

        public Byte GateRatio
        {
            get
            {
                return _Compressor.GateRatio;
            }
            set
            {
                Byte temp = value;
                // Uses the same 1..20 range and unit step as CompressorRatio, so 0 is stored as 1.
                if (temp > GateRatio_Max)
                    temp = GateRatio_Max;
                if (temp < GateRatio_Min)
                    temp = GateRatio_Min;
                if (IsValidGateRatio(temp))
                {
                    _Compressor.GateRatio = temp;
                    OnPropertyChanged("GateRatio");
                }
            }
        }

        public UInt16 Attack
        {
            get
            {
                return _Compressor.Attack;
            }
            set
            {
                UInt16 temp = value;
                // Attack defaults to 10 but is clamped to 0..100, so 250 is stored as 100.
                if (temp > Attack_Max)
                    temp = Attack_Max;
                if (temp < Attack_Min)
                    temp = Attack_Min;
                if (IsValidAttack(temp))
                {
                    _Compressor.Attack = temp;
                    OnPropertyChanged("Attack");
                }
            }
        }

        public Byte DelayEnable
        {
            get
            {
                return _Compressor.DelayEnable;
            }
            set
            {
                // Uses the same toggle handling as Enable: 2 flips between 0 and 1, and values
                // above 2 are ignored.
                if (IsValidDelayEnable(value))
                {
                    if (value == 2)
                    { // Toggle
                        if (_Compressor.DelayEnable == 0)
                            _Compressor.DelayEnable += 1;
                        else
                            _Compressor.DelayEnable -= 1;
                    }
                    else
                        _Compressor.DelayEnable = value;
                    OnPropertyChanged("DelayEnable");
                }
            }
        }

        /// <summary>
        /// Path that addresses this object. GetLocalObject and SetLocalObject compare incoming
        /// paths against it, and SetLocationNodes rebuilds it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Replaced without validation and without PropertyChanged. Equals, the payload methods
            // and SetDefaultValues dereference it, so a null assigned here makes them throw.
            set
            {
                _LocationID = value;
            }
        }
            
        #endregion

        #region Public Interface (Static Properties)

		/// <summary>
		/// Each property has a block of static limits. Max and Min bound its setter's clamp,
		/// Increment is the step its validator checks, and Default feeds SetDefaultValues.
		/// PropertyID is the case label used in GetValue and SetValue, so the two must stay in
		/// step.
		/// </summary>
		public static Byte CompressorRatio_Max { get { return 20; } }
		public static Byte CompressorRatio_Min { get { return 1; } }
		public static Byte CompressorRatio_Default { get { return 1; } }
		public static Byte CompressorRatio_Increment { get { return 1;	} }
		public static Byte CompressorRatio_Precision { get { return 1; } }
		public static Boolean CompressorRatio_ReadOnly { get { return false; } }
		public static UInt32 CompressorRatio_ArrayCount { get { return 0; } }
		public static String CompressorRatio_Description { get { return "CompressorRatio will set the compression ratio."; } }
		public static UInt32 CompressorRatio_PropertyID { get { return 33; } }

		public static UInt16 Release_Max { get { return 2000; } }
		public static UInt16 Release_Min { get { return 100; } }
		public static UInt16 Release_Default { get { return 500; } }
		public static UInt16 Release_Increment { get { return 1;	} }
		public static Byte Release_Precision { get { return 1; } }
		public static Boolean Release_ReadOnly { get { return false; } }
		public static UInt32 Release_ArrayCount { get { return 0; } }
		public static String Release_Description { get { return "Release will set the time before the audio processing stops."; } }
		public static UInt32 Release_PropertyID { get { return 34; } }

		public static decimal DelayTime_Max { get { return 5000.000M; } }
		public static decimal DelayTime_Min { get { return 0.000M; } }
		public static decimal DelayTime_Default { get { return 0.000M; } }
		public static decimal DelayTime_Increment { get { return 0.500M;	} }
		public static Byte DelayTime_Precision { get { return 1; } }
		public static Boolean DelayTime_ReadOnly { get { return false; } }
		public static UInt32 DelayTime_ArrayCount { get { return 0; } }
		public static String DelayTime_Description { get { return "DelayTime will set the amount of time in ms to delay the audio stream."; } }
		public static UInt32 DelayTime_PropertyID { get { return 35; } }

		/// <summary>
		/// ID uses the full UInt32 range, so its setter never clamps and its validator never
		/// rejects.
		/// </summary>
		public static UInt32 ID_Max { get { return UInt32.MaxValue; } }
		public static UInt32 ID_Min { get { return 0; } }
		public static UInt32 ID_Default { get { return 0; } }
		public static UInt32 ID_Increment { get { return 1;	} }
		public static Byte ID_Precision { get { return 1; } }
		public static Boolean ID_ReadOnly { get { return false; } }
		public static UInt32 ID_ArrayCount { get { return 0; } }
		public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static UInt32 ID_PropertyID { get { return 154; } }

		public static Byte CompressorGroup_Max { get { return 4; } }
		public static Byte CompressorGroup_Min { get { return 0; } }
		public static Byte CompressorGroup_Default { get { return 0; } }
		public static Byte CompressorGroup_Increment { get { return 1;	} }
		public static Byte CompressorGroup_Precision { get { return 1; } }
		public static Boolean CompressorGroup_ReadOnly { get { return false; } }
		public static UInt32 CompressorGroup_ArrayCount { get { return 0; } }
		public static String CompressorGroup_Description { get { return "CompressorGroup will select in which group the compressor belongs"; } }
		public static UInt32 CompressorGroup_PropertyID { get { return 187; } }

		/// <summary>
		/// FutureData_Max bounds the array length checked in IsValidFutureData and equals
		/// FutureDataLength_Max.
		/// </summary>
		public static UInt32 FutureData_Max { get { return 20971520; } }
		public static UInt32 FutureData_Min { get { return 0; } }
		public static UInt32 FutureData_Default { get { return 0; } }
		public static UInt32 FutureData_Increment { get { return 1;	} }
		public static Byte FutureData_Precision { get { return 1; } }
		public static Boolean FutureData_ReadOnly { get { return false; } }
		public static UInt32 FutureData_ArrayCount { get { return 0; } }
		public static String FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
		public static UInt32 FutureData_PropertyID { get { return 203; } }

		public static UInt32 FutureDataLength_Max { get { return 20971520; } }
		public static UInt32 FutureDataLength_Min { get { return 0; } }
		public static UInt32 FutureDataLength_Default { get { return 0; } }
		public static UInt32 FutureDataLength_Increment { get { return 1;	} }
		public static Byte FutureDataLength_Precision { get { return 1; } }
		public static Boolean FutureDataLength_ReadOnly { get { return false; } }
		public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }
		public static String FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
		public static UInt32 FutureDataLength_PropertyID { get { return 204; } }

		/// <summary>
		/// Max is 2 so that the toggle command passes validation. Only 0 and 1 are ever stored.
		/// </summary>
		public static Byte Enable_Max { get { return 2; } }
		public static Byte Enable_Min { get { return 0; } }
		public static Byte Enable_Default { get { return 0; } }
		public static Byte Enable_Increment { get { return 1;	} }
		public static Byte Enable_Precision { get { return 1; } }
		public static Boolean Enable_ReadOnly { get { return false; } }
		public static UInt32 Enable_ArrayCount { get { return 0; } }
		public static String Enable_Description { get { return "CompressorEnable will turn on or off the compressor."; } }
		public static UInt32 Enable_PropertyID { get { return 65571; } }

		public static decimal Gain_Max { get { return 20.000M; } }
		public static decimal Gain_Min { get { return 0.000M; } }
		public static decimal Gain_Default { get { return 0.000M; } }
		public static decimal Gain_Increment { get { return 0.500M;	} }
		public static Byte Gain_Precision { get { return 2; } }
		public static Boolean Gain_ReadOnly { get { return false; } }
		public static UInt32 Gain_ArrayCount { get { return 0; } }
		public static String Gain_Description { get { return "Gain will control the volume level of the audio within the object."; } }
		public static UInt32 Gain_PropertyID { get { return 65572; } }

		/// <summary>
		/// Threshold is the only property with a negative minimum. Its validator compares the range
		/// in decimal and casts to int only for the step test.
		/// </summary>
		public static decimal Threshold_Max { get { return 20.000M; } }
		public static decimal Threshold_Min { get { return -60.000M; } }
		public static decimal Threshold_Default { get { return 0.000M; } }
		public static decimal Threshold_Increment { get { return 1.000M;	} }
		public static Byte Threshold_Precision { get { return 2; } }
		public static Boolean Threshold_ReadOnly { get { return false; } }
		public static UInt32 Threshold_ArrayCount { get { return 0; } }
		public static String Threshold_Description { get { return "Threshold will set the level at which the object will start processing the audio."; } }
		public static UInt32 Threshold_PropertyID { get { return 65573; } }

		public static Byte GateRatio_Max { get { return 20; } }
		public static Byte GateRatio_Min { get { return 1; } }
		public static Byte GateRatio_Default { get { return 1; } }
		public static Byte GateRatio_Increment { get { return 1;	} }
		public static Byte GateRatio_Precision { get { return 1; } }
		public static Boolean GateRatio_ReadOnly { get { return false; } }
		public static UInt32 GateRatio_ArrayCount { get { return 0; } }
		public static String GateRatio_Description { get { return "GateRatio will set the gating ratio."; } }
		public static UInt32 GateRatio_PropertyID { get { return 65574; } }

		public static UInt16 Attack_Max { get { return 100; } }
		public static UInt16 Attack_Min { get { return 0; } }
		public static UInt16 Attack_Default { get { return 10; } }
		public static UInt16 Attack_Increment { get { return 1;	} }
		public static Byte Attack_Precision { get { return 1; } }
		public static Boolean Attack_ReadOnly { get { return false; } }
		public static UInt32 Attack_ArrayCount { get { return 0; } }
		public static String Attack_Description { get { return "Attack will set the speed that the audio processing will happen."; } }
		public static UInt32 Attack_PropertyID { get { return 65888; } }

		public static Byte DelayEnable_Max { get { return 2; } }
		public static Byte DelayEnable_Min { get { return 0; } }
		public static Byte DelayEnable_Default { get { return 0; } }
		public static Byte DelayEnable_Increment { get { return 1;	} }
		public static Byte DelayEnable_Precision { get { return 1; } }
		public static Boolean DelayEnable_ReadOnly { get { return false; } }
		public static UInt32 DelayEnable_ArrayCount { get { return 0; } }
		public static String DelayEnable_Description { get { return "DelayEnable will turn on/off the delay. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
		public static UInt32 DelayEnable_PropertyID { get { return 65916; } }


	    #endregion

        #region Public Interface (Methods)

        #region IRoomRObj Methods
        /// <summary>
        /// Defaults go through the public setters, so each one is clamped, validated and raises
        /// PropertyChanged when a handler is attached and notifications are on.
        /// </summary>
        public virtual void SetDefaultValues()
        {
		    CompressorRatio = CompressorRatio_Default;
		    Release = Release_Default;
		    DelayTime = DelayTime_Default;
		    ID = ID_Default;
		    CompressorGroup = CompressorGroup_Default;
		    // An empty array passes the FutureData check whatever the current FutureDataLength is.
		    FutureData = new byte[0];
		    FutureDataLength = FutureDataLength_Default;
		    Enable = Enable_Default;
		    Gain = Gain_Default;
		    Threshold = Threshold_Default;
		    GateRatio = GateRatio_Default;
		    Attack = Attack_Default;
		    DelayEnable = DelayEnable_Default;
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies every field from another instance, ID and LocationID included, through the
        /// setters, so values are re-clamped and each one raises PropertyChanged. FutureData is
        /// written straight into the struct, skipping the setter, because its validator compares
        /// against this object's current FutureDataLength, which may still be smaller than the
        /// source array. The length is copied right after.
        /// </summary>
        public void SetValues(CCompressor compressor)
        {
            CompressorRatio = compressor.CompressorRatio;
            Release = compressor.Release;
            DelayTime = compressor.DelayTime;
            ID = compressor.ID;
            CompressorGroup = compressor.CompressorGroup;
            _Compressor.FutureData = new Byte[compressor.FutureData.Length];
            // Copying into a fresh array keeps the two objects from sharing one buffer. A null
            // source array throws here.
            compressor.FutureData.CopyTo(FutureData, 0);
            FutureDataLength = compressor.FutureDataLength;
            Enable = compressor.Enable;
            Gain = compressor.Gain;
            Threshold = compressor.Threshold;
            GateRatio = compressor.GateRatio;
            Attack = compressor.Attack;
            DelayEnable = compressor.DelayEnable;
            // LocationID is replaced by a new CLocationID built from the source's, rather than
            // assigned by reference.
            LocationID = new CLocationID(compressor.LocationID);
        }

        /// <summary>
        /// Compares every stored field and the location path, except the FutureData bytes, which
        /// count only through FutureDataLength. Any object that is not a CCompressor, null
        /// included, gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CCompressor) && 
                (_Compressor.CompressorRatio == (((CCompressor)other)._Compressor.CompressorRatio)) &&				
                (_Compressor.Release == (((CCompressor)other)._Compressor.Release)) &&				
                (_Compressor.DelayTime == (((CCompressor)other)._Compressor.DelayTime)) &&				
                (_Compressor.ID == (((CCompressor)other)._Compressor.ID)) &&				
                (_Compressor.CompressorGroup == (((CCompressor)other)._Compressor.CompressorGroup)) &&				
                (_Compressor.FutureDataLength == (((CCompressor)other)._Compressor.FutureDataLength)) &&				
                (_Compressor.Enable == (((CCompressor)other)._Compressor.Enable)) &&				
                (_Compressor.Gain == (((CCompressor)other)._Compressor.Gain)) &&				
                (_Compressor.Threshold == (((CCompressor)other)._Compressor.Threshold)) &&				
                (_Compressor.GateRatio == (((CCompressor)other)._Compressor.GateRatio)) &&				
                (_Compressor.Attack == (((CCompressor)other)._Compressor.Attack)) &&				
                (_Compressor.DelayEnable == (((CCompressor)other)._Compressor.DelayEnable)) &&				
                (_LocationID.Equals(((CCompressor)other)._LocationID)));
        }

        /// <summary>
        /// Hashes on ID alone. This is consistent with Equals, since equal objects always share an
        /// ID, but objects differing only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return _Compressor.ID.GetHashCode();
        }

        /// <summary>
        /// True only when every stored value is inside its range and on its step, and FutureData is
        /// no longer than the current FutureDataLength. This matters after the direct struct write
        /// in SetValues, which skips the setter's check.
        /// </summary>
        public virtual bool IsValid()
        {
            return ( 
		IsValidCompressorRatio(_Compressor.CompressorRatio) &&
		IsValidRelease(_Compressor.Release) &&
		IsValidDelayTime(_Compressor.DelayTime) &&
		IsValidID(_Compressor.ID) &&
		IsValidCompressorGroup(_Compressor.CompressorGroup) &&
		IsValidFutureData(_Compressor.FutureData) &&
		IsValidFutureDataLength(_Compressor.FutureDataLength) &&
		IsValidEnable(_Compressor.Enable) &&
		IsValidGain(_Compressor.Gain) &&
		IsValidThreshold(_Compressor.Threshold) &&
		IsValidGateRatio(_Compressor.GateRatio) &&
		IsValidAttack(_Compressor.Attack) &&
		IsValidDelayEnable(_Compressor.DelayEnable));
        }

        /// <summary>
        /// Serializes the fields into one Compressor payload in struct declaration order.
        /// Fixed-size values go through BitConverter in machine byte order, and FutureData and
        /// LocationID are each embedded as a complete nested payload. If any step throws, it
        /// returns false with payload initialized but its body possibly unset or partly written.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retval = true;
            // Initialized before the try so that the out parameter is assigned on every path, the
            // catch included.
            C1Packet.InitPayload(out payload, (uint)C1Packet.EPayloadType.Compressor, 6);
            try
            {
                C1Packet.SPayload futuredata_p;

                // FutureData travels wrapped in its own ByteArray_V1 payload.
                // CalculatePayloadLength fills in the header length that is used below both to
                // size the buffer and to advance past it.
                C1Packet.InitPayload(out futuredata_p, (uint)C1Packet.EPayloadType.ByteArray_V1, 1);
                futuredata_p.Payload = _Compressor.FutureData;
                C1Packet.CalculatePayloadLength(ref futuredata_p);
                
                C1Packet.SPayload locationid_p;
                _LocationID.GetPayloadData(out locationid_p);
                
                UInt32 arrayindex = 0;
            
                // Fixed fields take 65 bytes: 1+2+16+4+1+4+1+16+16+1+2+1, where each decimal-typed
                // field gets a 16-byte slot. The two nested payloads add their header lengths on
                // top.
                UInt32 size = sizeof(Byte) + sizeof(UInt16) + sizeof(decimal) + sizeof(UInt32) + sizeof(Byte) + futuredata_p.Header.PayloadLength + sizeof(UInt32) + sizeof(Byte) + sizeof(decimal) + sizeof(decimal) + sizeof(Byte) + sizeof(UInt16) + sizeof(Byte) + locationid_p.Header.PayloadLength;
                payload.Payload = new Byte[size];

                payload.Payload[arrayindex++] = _Compressor.CompressorRatio;
            
                BitConverter.GetBytes(_Compressor.Release).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(UInt16);

                // DelayTime is written as a 4-byte single, but the offset moves by
                // sizeof(decimal), which is 16. Bytes 7 to 18 of the buffer therefore stay zero
                // from the fresh array, and SetPayloadData reads with the same stride.
                BitConverter.GetBytes( (float)_Compressor.DelayTime).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(decimal);
            
                // ID occupies offsets 19 to 22 and CompressorGroup sits at 23, so the nested
                // FutureData payload begins at offset 24.
                BitConverter.GetBytes(_Compressor.ID).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(UInt32);

                payload.Payload[arrayindex++] = _Compressor.CompressorGroup;
            
                C1Packet.PayloadToByteArray(futuredata_p).CopyTo(payload.Payload, (Int32)arrayindex);
                arrayindex += futuredata_p.Header.PayloadLength;

                BitConverter.GetBytes(_Compressor.FutureDataLength).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(UInt32);

                payload.Payload[arrayindex++] = _Compressor.Enable;

                // Gain and Threshold use the same layout as DelayTime: a 4-byte value in a 16-byte
                // slot.
                BitConverter.GetBytes( (float)_Compressor.Gain).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(decimal);

                BitConverter.GetBytes( (float)_Compressor.Threshold).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(decimal);
                
                payload.Payload[arrayindex++] = _Compressor.GateRatio;
            
                BitConverter.GetBytes(_Compressor.Attack).CopyTo(payload.Payload, arrayindex);
                arrayindex += sizeof(UInt16);

                payload.Payload[arrayindex++] = _Compressor.DelayEnable;
            
                // LocationID goes last, as a nested payload, directly after the DelayEnable byte.
                C1Packet.PayloadToByteArray(locationid_p).CopyTo(payload.Payload, (Int32)arrayindex);
                arrayindex += locationid_p.Header.PayloadLength;

                // Recomputes the outer header length now that the body is filled in.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Exceptions from the nested payload calls or from a copy that runs past the
                // buffer end all end up here.
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Reads a Compressor payload in the same order GetPayloadData writes it, assigning each
        /// value through its setter so it is clamped and validated again. Any other payload type
        /// returns false without touching the object. isCopy keeps this object's ID and LocationID
        /// while still stepping over their bytes. With sendNotifications false, per-property events
        /// are held back and a single "Compressor" notification is raised at the end.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retval = true;
            if ( payload.Header.PayloadType == (UInt32)C1Packet.EPayloadType.Compressor )
            {
                try
                {
                    if (!sendNotifications)
                        _SendNotification = false;

                    UInt32 copyindex = 0;
    		  			 	
				    CompressorRatio = payload.Payload[copyindex++];

				    Release = BitConverter.ToUInt16(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(UInt16);
				    DelayTime = (decimal)BitConverter.ToSingle(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(decimal);
				    // copyindex advances past the ID even when it is not applied, so later offsets
				    // stay aligned.
				    if (!isCopy)
    				    ID = BitConverter.ToUInt32(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(UInt32);
				    CompressorGroup = payload.Payload[copyindex++];

                    // copyindex is passed by ref, and the reads that follow continue from the
                    // value it comes back with.
                    C1Packet.SPayload payload_FutureData = C1Packet.ByteArrayToPayload(payload.Payload, ref copyindex);
                    // The length is first raised to the embedded array's size so that the
                    // FutureData setter, which rejects arrays longer than FutureDataLength,
                    // accepts the array. An array above FutureDataLength_Max is still rejected.
                    FutureDataLength = (UInt32)payload_FutureData.Payload.Length;
                    FutureData = payload_FutureData.Payload;

				    // The length carried in the payload then replaces the temporary one.
				    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(UInt32);
				    Enable = payload.Payload[copyindex++];

				    Gain = (decimal)BitConverter.ToSingle(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(decimal);
				    Threshold = (decimal)BitConverter.ToSingle(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(decimal);
				    GateRatio = payload.Payload[copyindex++];

				    Attack = BitConverter.ToUInt16(payload.Payload, (Int32)copyindex);
                    copyindex += sizeof(UInt16);
				    DelayEnable = payload.Payload[copyindex++];

                    C1Packet.SPayload payload_LocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref copyindex);
                    // The nested location payload is parsed either way, but it is only applied
                    // when this is not a copy. The sendNotifications choice is passed on to it.
                    if (!isCopy)
                        LocationID.SetPayloadData(payload_LocationID, isCopy, sendNotifications);

                    // Notifications are re-enabled before the summary event because
                    // OnPropertyChanged checks the flag.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("Compressor");
                    }
                }
                catch
                {
                    // Setters that ran before the exception keep their new values. Only the
                    // notification flag is restored, and false is returned.
                    if (!sendNotifications)
                        _SendNotification = true;
                    retval = false;
                }
            }
            else
                retval = false;
            return retval;
        }

        /// <summary>
        /// Builds this object's path as the given parent nodes plus one node for itself, then sizes
        /// the result by serializing it. Nothing happens when addNode is false, and a null nodes
        /// array throws when addNode is true.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode id = new CIDNode();
                // The current ID is copied into the node, so changing ID later does not update the
                // path.
                id.ObjectID = ID;
                id.Type = 11;

                // For example, two parent nodes give a three-element array with this object's node
                // last, and Count becomes 3.
                CIDNode[] locationnodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                    locationnodes[i] = nodes[i];
                locationnodes[locationnodes.Length - 1] = id;
                LocationID.VersionNumber = 1;
                // The cast keeps only the low 8 bits, so a path of 256 nodes would store Count 0.
                LocationID.Count = (byte)locationnodes.Length;
                LocationID.IDNode = locationnodes;
                C1Packet.SPayload packet;
                // The serialization runs after VersionNumber, Count and IDNode are set, so
                // TotalSize reflects the new path.
                LocationID.GetPayloadData(out packet);
                LocationID.TotalSize = packet.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Resolves a path by prefix match. An exact match returns this, and a longer matching
        /// request goes to GetLocalObjectFromChild, which returns null here. For example, with a
        /// local path [A,B], the request [A,B] gives this, [A,B,C] gives the child hook's result,
        /// and [A,X] or [A] gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;
            CLocationID localLocationID = LocationID;
            // The length test comes first so that the loop never indexes past the end of the
            // requested path.
            if (localLocationID.Count <= locationid.Count)
            {
                bool found = true;
                for (UInt16 i = 0; i < localLocationID.Count; i++)
                    if (!localLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                if (found)
                {
                    if (locationid.Count > localLocationID.Count)
                        obj = GetLocalObjectFromChild(locationid);
                    else
                        obj = this;
                }
            }
            return obj;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject and returns false when the path does not
        /// match.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retval = false;
            CLocationID localLocationID = LocationID;
            if (localLocationID.Count <= locationid.Count)
            {
                bool found = true;
                for (UInt16 i = 0; i < localLocationID.Count; i++)
                    if (!localLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                if (found)
                {
                    if (locationid.Count > localLocationID.Count)
                        retval = SetLocalObjectToChild(locationid, obj);
                    else if( obj is CCompressor )
                    {
                        // Only a CCompressor is accepted on an exact match. It is copied in full,
                        // so this object's ID and LocationID become the source's.
                        SetValues((CCompressor)obj);
                        retval = true;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns the property whose numeric ID matches its _PropertyID constant, boxed. Unknown
        /// IDs and unresolved paths give null, and FutureData is returned as the stored array
        /// itself.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retval = null;
            object child = GetLocalObject(locationid);
            if( child != null )
                if (child is CCompressor)
                {
                    switch (propertyid)
                    {
			            case 33:
				            retval = CompressorRatio;
				            break;
			            case 34:
				            retval = Release;
				            break;
			            case 35:
				            retval = DelayTime;
				            break;
			            case 154:
				            retval = ID;
				            break;
			            case 187:
				            retval = CompressorGroup;
				            break;
			            case 203:
				            retval = FutureData;
				            break;
			            case 204:
				            retval = FutureDataLength;
				            break;
			            case 65571:
				            retval = Enable;
				            break;
			            case 65572:
				            retval = Gain;
				            break;
			            case 65573:
				            retval = Threshold;
				            break;
			            case 65574:
				            retval = GateRatio;
				            break;
			            case 65888:
				            retval = Attack;
				            break;
			            case 65916:
				            retval = DelayEnable;
				            break;
                        }
                }

            return retval;
        }

        /// <summary>
        /// Converts value to the property's type and assigns it through the setter, so the same
        /// clamping, step checks and notifications apply. Conversion errors are not caught:
        /// Convert.ToByte(300) throws OverflowException before any clamping, and a value that is
        /// not a Byte[] for FutureData throws InvalidCastException.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            bool retval = false;
            object child = GetLocalObject(locationid);
            if( child != null )
                if( child is CCompressor )
                {
                    switch (propertyid)
                    {
			            case 33:
				            CompressorRatio = Convert.ToByte(value);
				            break;
			            case 34:
				            Release = Convert.ToUInt16(value);
				            break;
			            case 35:
				            DelayTime = Convert.ToDecimal(value);
				            break;
			            case 154:
				            ID = Convert.ToUInt32(value);
				            break;
			            case 187:
				            CompressorGroup = Convert.ToByte(value);
				            break;
			            case 203:
				            // A null value passes this cast, and the FutureData validator then
				            // throws NullReferenceException on its Length.
				            FutureData = (Byte[])value;
				            break;
			            case 204:
				            FutureDataLength = Convert.ToUInt32(value);
				            break;
			            case 65571:
				            Enable = Convert.ToByte(value);
				            break;
			            case 65572:
				            Gain = Convert.ToDecimal(value);
				            break;
			            case 65573:
				            Threshold = Convert.ToDecimal(value);
				            break;
			            case 65574:
				            GateRatio = Convert.ToByte(value);
				            break;
			            case 65888:
				            Attack = Convert.ToUInt16(value);
				            break;
			            case 65916:
				            DelayEnable = Convert.ToByte(value);
				            break;
		            }
                    // Returns true whenever the path resolves, even if the property ID matches no
                    // case or the setter dropped the value.
                    retval = true;
                }
            return retval;
        }

        #endregion

        #region Generated Validation Methods

		/// <summary>
		/// Each validator rejects values out of range and values that are not a whole number of
		/// increments above Min. Max itself is always allowed, even off the grid. Since the setters
		/// clamp first, only the step test can fail there.
		/// </summary>
		protected bool IsValidCompressorRatio(Byte compressorratio)
		{
			bool retval = true;
            // out of range
            if (compressorratio < CompressorRatio_Min || compressorratio > CompressorRatio_Max)			
                retval = false;
            // not an increment of the min
            else if( (compressorratio - CompressorRatio_Min) % CompressorRatio_Increment != 0 && compressorratio != CompressorRatio_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidRelease(UInt16 release)
		{
			bool retval = true;
            // out of range
            if (release < Release_Min || release > Release_Max)			
                retval = false;
            // not an increment of the min
            else if( (release - Release_Min) % Release_Increment != 0 && release != Release_Max)
                retval = false;
			return retval;
		}

		/// <summary>
		/// Decimals are scaled by 1000 and converted to Int64, which rounds, so the step test works
		/// in whole thousandths. For example, 2.5 gives 2500 % 500 = 0, and 1.0004 rounds to 1000,
		/// which passes. The step is measured from zero, which matches Min here.
		/// </summary>
		protected bool IsValidDelayTime(decimal delaytime)
		{
			bool retval = true;
            // out of range
            if (Convert.ToInt64(delaytime * 1000) < Convert.ToInt64(DelayTime_Min * 1000) ||
                Convert.ToInt64(delaytime * 1000) > Convert.ToInt64(DelayTime_Max * 1000))
                retval = false;
            // not an increment of the min
            else if (Convert.ToInt64(delaytime * 1000) %
                Convert.ToInt64(DelayTime_Increment * 1000) != 0 && delaytime != DelayTime_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidID(UInt32 id)
		{
			bool retval = true;
            // out of range
            if (id < ID_Min || id > ID_Max)			
                retval = false;
            // not an increment of the min
            else if( (id - ID_Min) % ID_Increment != 0 && id != ID_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidCompressorGroup(Byte compressorgroup)
		{
			bool retval = true;
            // out of range
            if (compressorgroup < CompressorGroup_Min || compressorgroup > CompressorGroup_Max)			
                retval = false;
            // not an increment of the min
            else if( (compressorgroup - CompressorGroup_Min) % CompressorGroup_Increment != 0 && compressorgroup != CompressorGroup_Max)
                retval = false;
			return retval;
		}

		/// <summary>
		/// Unlike the others, this checks the array against the object's current FutureDataLength
		/// as well as the fixed maximum. Its result therefore depends on the order in which length
		/// and array are set.
		/// </summary>
		protected bool IsValidFutureData(Byte[] futuredata)
		{
			bool retval = true;
            // out of range
            if (futuredata.Length > _Compressor.FutureDataLength || futuredata.Length > FutureData_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidFutureDataLength(UInt32 futuredatalength)
		{
			bool retval = true;
            // out of range
            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)			
                retval = false;
            // not an increment of the min
            else if( (futuredatalength - FutureDataLength_Min) % FutureDataLength_Increment != 0 && futuredatalength != FutureDataLength_Max)
                retval = false;
			return retval;
		}

		/// <summary>
		/// The value 2 passes here, which is how the toggle command gets through to the setter.
		/// </summary>
		protected bool IsValidEnable(Byte enable)
		{
			bool retval = true;
            // out of range
            if (enable < Enable_Min || enable > Enable_Max)			
                retval = false;
            // not an increment of the min
            else if( (enable - Enable_Min) % Enable_Increment != 0 && enable != Enable_Max)
                retval = false;
			return retval;
		}

		/// <summary>
		/// Uses the same thousandths scaling as DelayTime, so 0.75 gives 750 % 500 = 250 and is
		/// rejected.
		/// </summary>
		protected bool IsValidGain(decimal gain)
		{
			bool retval = true;
            // out of range
            if (Convert.ToInt64(gain * 1000) < Convert.ToInt64(Gain_Min * 1000) ||
                Convert.ToInt64(gain * 1000) > Convert.ToInt64(Gain_Max * 1000))
                retval = false;
            // not an increment of the min
            else if (Convert.ToInt64(gain * 1000) %
                Convert.ToInt64(Gain_Increment * 1000) != 0 && gain != Gain_Max)
                retval = false;
			return retval;
		}

		/// <summary>
		/// The range is compared in decimal, but the step test truncates both sides to int. With a
		/// step of 1, every in-range value passes.
		/// </summary>
		protected bool IsValidThreshold(decimal threshold)
		{
			bool retval = true;
            // out of range
            if (threshold < Threshold_Min || threshold > Threshold_Max)			
                retval = false;
            // not an increment of the min
            else if (((int)threshold - (int)Threshold_Min) % (int)Threshold_Increment != 0 && (int)threshold != Threshold_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidGateRatio(Byte gateratio)
		{
			bool retval = true;
            // out of range
            if (gateratio < GateRatio_Min || gateratio > GateRatio_Max)			
                retval = false;
            // not an increment of the min
            else if( (gateratio - GateRatio_Min) % GateRatio_Increment != 0 && gateratio != GateRatio_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidAttack(UInt16 attack)
		{
			bool retval = true;
            // out of range
            if (attack < Attack_Min || attack > Attack_Max)			
                retval = false;
            // not an increment of the min
            else if( (attack - Attack_Min) % Attack_Increment != 0 && attack != Attack_Max)
                retval = false;
			return retval;
		}

		protected bool IsValidDelayEnable(Byte delayenable)
		{
			bool retval = true;
            // out of range
            if (delayenable < DelayEnable_Min || delayenable > DelayEnable_Max)			
                retval = false;
            // not an increment of the min
            else if( (delayenable - DelayEnable_Min) % DelayEnable_Increment != 0 && delayenable != DelayEnable_Max)
                retval = false;
			return retval;
		}



        #endregion

        #region Ignored Properties
        /// <summary>
        /// Compares only the location path, separately from the full Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);    
        }
        #endregion

        #endregion

        #region Protected Interface
        /// <summary>
        /// Hook for derived classes that hold child objects. Here there are none, so any path
        /// longer than this object's own resolves to null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Child counterpart of SetLocalObject. Here no child exists, so a longer path is refused
        /// with false.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Private Variables
        /// <summary>
        /// Cleared by SetPayloadData while it applies values with notifications off.
        /// OnPropertyChanged raises nothing while it is false.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region IRRoomRObj Implementation

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is attached and notifications are enabled. No handler can be
        /// attached yet during construction, so the default-setting there raises nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
