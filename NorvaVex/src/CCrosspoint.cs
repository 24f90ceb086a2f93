/*
 * Holds one crosspoint's settings: an ID, an attenuation level, a mute flag, input and output
 * routable types and channel IDs, a type code, an opaque FutureData block and a location path. It
 * moves them between property access, a binary C1Packet payload and a location-addressed tree.
 * Each property setter clips the value, runs the matching IsValid check and only then stores it in
 * the private SCrosspoint struct and raises PropertyChanged, so a rejected value is dropped
 * silently. GetPayloadData writes the fields in a fixed order, with FutureData and LocationID as
 * nested payloads, and SetPayloadData reads them back in that same order, so the two must change
 * together. GetLocalObject and SetLocalObject match a CLocationID against this object's own path
 * and pass longer paths to overridable child hooks, while GetValue and SetValue pick a property by
 * the numeric IDs the static *_PropertyID members publish.
 */
namespace NorvaVex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    using NorvaVex;

    /// <summary>
    /// Every public property except LocationID is backed by a field of _Crosspoint. LocationID
    /// lives in its own field. The static members publish each property's limits, default, step,
    /// description and numeric property ID.
    /// </summary>
    public class CCrosspoint : IRRoomRObj, INotifyPropertyChanged
    {
        /* FutureData is read/written during Get/SetPayloadData manually with
        * C1Packet.ByteArrayToPayload() and C1Packet.PayloadToByteArray(). */
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SCrosspoint
        {
            /// <summary>
            /// ID is the first field in the payload and the only field GetHashCode uses.
            /// SetPayloadData leaves it unchanged when isCopy is set.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Kept as a decimal with three decimal places between -20.000 and 12.000 on a 0.5
            /// grid. On the wire it travels as a four-byte Single at the start of a sixteen-byte
            /// slot.
            /// </summary>
            public decimal Attenuation;
            /// <summary>
            /// Only 0 or 1 ever reach this field, because the setter clips any larger byte to 1.
            /// </summary>
            public Byte Mute;
            /// <summary>
            /// Opaque bytes serialized as a nested payload. The constructors keep this non-null
            /// because GetPayloadData, SetValues and IsValidFutureData all read its Length.
            /// </summary>
            public Byte[] FutureData;
            /// <summary>
            /// Acts as the upper bound the FutureData setter checks new arrays against, and is
            /// itself capped at 20971520. It is serialized as a separate four-byte field after the
            /// FutureData block.
            /// </summary>
            public UInt32 FutureDataLength;
            public UInt32 InputRoutableType;
            public UInt32 OutputRoutableType;
            public UInt32 InputChannelID;
            public UInt32 OutputChannelID;
            /// <summary>
            /// The only two-byte numeric field, and the last fixed-size field before the LocationID
            /// block in the payload.
            /// </summary>
            public UInt16 CrosspointType;
        };

        /* the actual object */
        private SCrosspoint _Crosspoint;

        /// <summary>
        /// Initialized at declaration, so it already exists when the constructor body calls
        /// SetDefaultValues, which resets it in place through LocationID.SetDefaultValues.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        // needed for initializing things.
        private Boolean _SendNotification = true;

        /* This sets up FutureData and FutureDataLength */
        public CCrosspoint()
        {
            // FutureData gets an empty array before the virtual SetDefaultValues runs. The field
            // is therefore never null, even if an override of that method skips FutureData.
            _Crosspoint.FutureDataLength = 0;
            _Crosspoint.FutureData = new Byte[_Crosspoint.FutureDataLength];

            // Every setter runs once here. No handler can be attached yet, so these assignments
            // raise no visible PropertyChanged events.
            SetDefaultValues();
        }

        /// <summary>
        /// Chains to the default constructor so the copy starts from defaults, then overwrites
        /// every field from the source. A null source throws a NullReferenceException inside
        /// SetValues.
        /// </summary>
        public CCrosspoint(CCrosspoint crosspoint)
            : this()
        {
            SetValues(crosspoint);
        }

        ~CCrosspoint()
        {
        }
        #region Properties

        /// <summary>
        /// Like every numeric property here, the setter clips, validates, stores and notifies, and
        /// a value the validator rejects is dropped without an exception or event. IsValidID
        /// accepts every UInt32, so assignments to ID always land.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return this._Crosspoint.ID;
            }
            set
            {
                // clip value
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                {
                    temp = UInt32.MaxValue;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidID(temp))
                {
                    this._Crosspoint.ID = temp;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Out-of-range values are first clipped to the nearer limit, then IsValidAttenuation keeps
        /// only multiples of 0.5. Assigning 15 stores 12.000, assigning -25 stores -20.000, and 3.5
        /// is stored as given. Assigning 3.25 is discarded and the previous value stays, with no
        /// event.
        /// </summary>
        public decimal Attenuation
        {
            get
            {
                return this._Crosspoint.Attenuation;
            }
            set
            {
                // clip value
                decimal temp = value;
                // new decimal(12000, 0, 0, false, 3) is 12.000, and the lower bound below is
                // -20.000. These match Attenuation_Max and Attenuation_Min and must change
                // together with them and with IsValidAttenuation.
                if (temp > new decimal(12000, 0, 0, false, 3))
                {
                    temp = new decimal(12000, 0, 0, false, 3);
                }
                if (temp < new decimal(20000, 0, 0, true, 3))
                {
                    temp = new decimal(20000, 0, 0, true, 3);
                }

                // check range
                if (this.IsValidAttenuation(temp))
                {
                    this._Crosspoint.Attenuation = temp;
                    this.OnPropertyChanged("Attenuation");
                }
            }
        }

        /// <summary>
        /// A byte above 1 is clipped to 1 rather than rejected. Assigning 5 therefore stores 1 and
        /// raises a Mute notification.
        /// </summary>
        public Byte Mute
        {
            get
            {
                return this._Crosspoint.Mute;
            }
            set
            {
                // clip value
                Byte temp = value;
                if (temp > 1)
                {
                    temp = 1;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidMute(temp))
                {
                    this._Crosspoint.Mute = temp;
                    this.OnPropertyChanged("Mute");
                }
            }
        }

        /// <summary>
        /// The setter accepts an array only if its Length is no more than the current
        /// FutureDataLength, so raise FutureDataLength before assigning a longer array. A null
        /// array throws a NullReferenceException from the validator's Length read. The array
        /// reference is stored as given and the getter returns that same array.
        /// </summary>
        public Byte[] FutureData
        {
            get
            {
                return this._Crosspoint.FutureData;
            }
            set
            {
                Byte[] temp = value;

                // check range
                if (this.IsValidFutureData(temp))
                {
                    this._Crosspoint.FutureData = temp;
                    this.OnPropertyChanged("FutureData");
                }
            }
        }

        /// <summary>
        /// Values above 20971520 are clipped to that cap, so every assignment is stored and
        /// notified. Lowering the length below the current array's Length does not trim FutureData.
        /// </summary>
        public UInt32 FutureDataLength
        {
            get
            {
                return this._Crosspoint.FutureDataLength;
            }
            set
            {
                // clip value
                UInt32 temp = value;
                if (temp > 20971520)
                {
                    temp = 20971520;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidFutureDataLength(temp))
                {
                    this._Crosspoint.FutureDataLength = temp;
                    this.OnPropertyChanged("FutureDataLength");
                }
            }
        }

        /// <summary>
        /// The routable-type and channel-ID validators accept every UInt32. This setter and the
        /// three after it therefore store whatever they receive and always notify.
        /// </summary>
        public UInt32 InputRoutableType
        {
            get
            {
                return this._Crosspoint.InputRoutableType;
            }
            set
            {
                // clip value
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                {
                    temp = UInt32.MaxValue;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidInputRoutableType(temp))
                {
                    this._Crosspoint.InputRoutableType = temp;
                    this.OnPropertyChanged("InputRoutableType");
                }
            }
        }

        public UInt32 OutputRoutableType
        {
            get
            {
                return this._Crosspoint.OutputRoutableType;
            }
            set
            {
                // clip value
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                {
                    temp = UInt32.MaxValue;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidOutputRoutableType(temp))
                {
                    this._Crosspoint.OutputRoutableType = temp;
                    this.OnPropertyChanged("OutputRoutableType");
                }
            }
        }

        public UInt32 InputChannelID
        {
            get
            {
                return this._Crosspoint.InputChannelID;
            }
            set
            {
                // clip value
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                {
                    temp = UInt32.MaxValue;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidInputChannelID(temp))
                {
                    this._Crosspoint.InputChannelID = temp;
                    this.OnPropertyChanged("InputChannelID");
                }
            }
        }

        public UInt32 OutputChannelID
        {
            get
            {
                return this._Crosspoint.OutputChannelID;
            }
            set
            {
                // clip value
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                {
                    temp = UInt32.MaxValue;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidOutputChannelID(temp))
                {
                    this._Crosspoint.OutputChannelID = temp;
                    this.OnPropertyChanged("OutputChannelID");
                }
            }
        }

        /// <summary>
        /// IsValidCrosspointType accepts every UInt16, so every assignment is stored and raises a
        /// CrosspointType notification.
        /// </summary>
        public UInt16 CrosspointType
        {
            get
            {
                return this._Crosspoint.CrosspointType;
            }
            set
            {
                // clip value
                UInt16 temp = value;
                if (temp > 65535)
                {
                    temp = 65535;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // check range
                if (this.IsValidCrosspointType(temp))
                {
                    this._Crosspoint.CrosspointType = temp;
                    this.OnPropertyChanged("CrosspointType");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter does no validation and raises no
        /// PropertyChanged event. SetValues builds a new CLocationID from the source's rather than
        /// assigning the source's instance here.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return this._LocationID;
            }
            set
            {
                this._LocationID = value;
            }
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Each property has the same set of static descriptors: Max, Min, Default, Increment,
        /// Precision, ReadOnly, ArrayCount, Description and PropertyID. The limits repeat the
        /// literals used in the setters and validators, so a range change must be made in all three
        /// places.
        /// </summary>
        public static UInt32 ID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 ID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte ID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean ID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        /// <summary>
        /// 154 is the case GetValue and SetValue switch on for ID. Each *_PropertyID below likewise
        /// matches exactly one case in those two switches.
        /// </summary>
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        /// <summary>
        /// A decimal with scale 3, so 12.000. It is the same upper bound the Attenuation setter
        /// clips to.
        /// </summary>
        public static decimal Attenuation_Max
        {
            get
            {
                return new decimal(12000, 0, 0, false, 3);
            }
        }

        /// <summary>
        /// -20.000, the lower bound the Attenuation setter clips to and IsValidAttenuation checks,
        /// scaled by 1000, as -20000.
        /// </summary>
        public static decimal Attenuation_Min
        {
            get
            {
                return new decimal(20000, 0, 0, true, 3);
            }
        }

        public static decimal Attenuation_Default
        {
            get
            {
                return new decimal(0, 0, 0, false, 3);
            }
        }

        /// <summary>
        /// 0.500 is the step IsValidAttenuation enforces by requiring attenuation × 1000 to be a
        /// multiple of 500.
        /// </summary>
        public static decimal Attenuation_Increment
        {
            get
            {
                return new decimal(500, 0, 0, false, 3);
            }
        }

        public static Byte Attenuation_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean Attenuation_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 Attenuation_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String Attenuation_Description
        {
            get
            {
                return "Attenuation";
            }
        }

        public static UInt32 Attenuation_PropertyID
        {
            get
            {
                return 165;
            }
        }

        public static Byte Mute_Max
        {
            get
            {
                return 1;
            }
        }

        public static Byte Mute_Min
        {
            get
            {
                return 0;
            }
        }

        public static Byte Mute_Default
        {
            get
            {
                return 0;
            }
        }

        public static Byte Mute_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte Mute_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean Mute_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 Mute_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String Mute_Description
        {
            get
            {
                return "0 = off and 1 = on";
            }
        }

        public static UInt32 Mute_PropertyID
        {
            get
            {
                return 197;
            }
        }

        /// <summary>
        /// Matches the array-length cap in IsValidFutureData and the clip in the FutureDataLength
        /// setter.
        /// </summary>
        public static UInt32 FutureData_Max
        {
            get
            {
                return 20971520;
            }
        }

        public static UInt32 FutureData_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureData_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureData_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte FutureData_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean FutureData_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 FutureData_ArrayCount
        {
            get
            {
                return 0;
            }
        }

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

        public static UInt32 FutureDataLength_Max
        {
            get
            {
                return 20971520;
            }
        }

        public static UInt32 FutureDataLength_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureDataLength_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureDataLength_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte FutureDataLength_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean FutureDataLength_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 FutureDataLength_ArrayCount
        {
            get
            {
                return 0;
            }
        }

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

        public static UInt32 InputRoutableType_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 InputRoutableType_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 InputRoutableType_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 InputRoutableType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte InputRoutableType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean InputRoutableType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 InputRoutableType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String InputRoutableType_Description
        {
            get
            {
                return "Enumeration";
            }
        }

        public static UInt32 InputRoutableType_PropertyID
        {
            get
            {
                return 65694;
            }
        }

        public static UInt32 OutputRoutableType_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 OutputRoutableType_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 OutputRoutableType_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 OutputRoutableType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte OutputRoutableType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean OutputRoutableType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 OutputRoutableType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String OutputRoutableType_Description
        {
            get
            {
                return "Enumeration";
            }
        }

        public static UInt32 OutputRoutableType_PropertyID
        {
            get
            {
                return 65695;
            }
        }

        public static UInt32 InputChannelID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 InputChannelID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 InputChannelID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 InputChannelID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte InputChannelID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean InputChannelID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 InputChannelID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String InputChannelID_Description
        {
            get
            {
                return "ID of input";
            }
        }

        public static UInt32 InputChannelID_PropertyID
        {
            get
            {
                return 65696;
            }
        }

        public static UInt32 OutputChannelID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 OutputChannelID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 OutputChannelID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 OutputChannelID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte OutputChannelID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean OutputChannelID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 OutputChannelID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String OutputChannelID_Description
        {
            get
            {
                return "ID of Output";
            }
        }

        public static UInt32 OutputChannelID_PropertyID
        {
            get
            {
                return 65697;
            }
        }

        public static UInt16 CrosspointType_Max
        {
            get
            {
                return 65535;
            }
        }

        public static UInt16 CrosspointType_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 CrosspointType_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 CrosspointType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte CrosspointType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean CrosspointType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 CrosspointType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String CrosspointType_Description
        {
            get
            {
                return "Enumeration";
            }
        }

        public static UInt32 CrosspointType_PropertyID
        {
            get
            {
                return 65698;
            }
        }

        #endregion

        #region Methods

        /* These are the default values for the object. This is what sets the
         * values when the object is created.*/
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, so defaults are validated too. Calling this on
            // a live object with subscribers raises one PropertyChanged event per property.
            this.ID = 0;
            this.Attenuation = new decimal(0, 0, 0, false, 3);
            this.Mute = 0;
            // The empty array is assigned before FutureDataLength is reset. A zero-length array
            // passes IsValidFutureData whatever the current length, so this order cannot be
            // rejected.
            this.FutureData = new Byte[0];
            this.FutureDataLength = 0;
            this.InputRoutableType = 0;
            this.OutputRoutableType = 0;
            this.InputChannelID = 0;
            this.OutputChannelID = 0;
            this.CrosspointType = 0;
            // Resets the existing LocationID in place rather than replacing the instance.
            this.LocationID.SetDefaultValues();
        }

        /* Sets values of the current object to those of the passed object.*/
        public void SetValues(CCrosspoint crosspoint)
        {
            // A null argument throws on this first read. Values are copied through the setters, so
            // each is revalidated against this object's rules and may raise notifications.
            this.ID = crosspoint.ID;
            this.Attenuation = crosspoint.Attenuation;
            this.Mute = crosspoint.Mute;
            // Writes the field directly, bypassing the FutureData setter, which would reject an
            // array longer than this object's not-yet-copied FutureDataLength. A fresh array is
            // allocated so the two objects do not share the buffer.
            this._Crosspoint.FutureData = new Byte[crosspoint.FutureData.Length];
            // The FutureData getter returns the array just allocated above, so CopyTo fills this
            // object's own copy byte for byte.
            crosspoint.FutureData.CopyTo(this.FutureData, 0);
            this.FutureDataLength = crosspoint.FutureDataLength;
            this.InputRoutableType = crosspoint.InputRoutableType;
            this.OutputRoutableType = crosspoint.OutputRoutableType;
            this.InputChannelID = crosspoint.InputChannelID;
            this.OutputChannelID = crosspoint.OutputChannelID;
            this.CrosspointType = crosspoint.CrosspointType;
            // Builds a new CLocationID from the source's instead of assigning the source's
            // instance.
            this.LocationID = new CLocationID(crosspoint.LocationID);
        }

        /* Simple Equals for the object */
        public override Boolean Equals(Object other)
        {
            // Stays false for null or for any object that is not a CCrosspoint, because the is
            // test fails. FutureData bytes are not compared, only FutureDataLength, so two objects
            // that differ only in those bytes compare equal.
            Boolean equals = false;
            if (other is CCrosspoint)
            {
                CCrosspoint crosspoint = (CCrosspoint)other;
                if (this._Crosspoint.ID == crosspoint._Crosspoint.ID &&
                    this._Crosspoint.Attenuation == crosspoint._Crosspoint.Attenuation &&
                    this._Crosspoint.Mute == crosspoint._Crosspoint.Mute &&
                    this._Crosspoint.FutureDataLength == crosspoint._Crosspoint.FutureDataLength &&
                    this._Crosspoint.InputRoutableType == crosspoint._Crosspoint.InputRoutableType &&
                    this._Crosspoint.OutputRoutableType == crosspoint._Crosspoint.OutputRoutableType &&
                    this._Crosspoint.InputChannelID == crosspoint._Crosspoint.InputChannelID &&
                    this._Crosspoint.OutputChannelID == crosspoint._Crosspoint.OutputChannelID &&
                    this._Crosspoint.CrosspointType == crosspoint._Crosspoint.CrosspointType &&
                    this.LocationID.Equals(crosspoint._LocationID))
                {
                    equals = true;
                }
            }

            return equals;
        }

        /* Uses the ID, which Equals compares. */
        public override int GetHashCode()
        {
            // Hashing only ID stays consistent with Equals: objects Equals treats as equal always
            // share ID and therefore share a hash.
            return this._Crosspoint.ID.GetHashCode();
        }

        /* implemented by Object and Packet classes to ensure the values are inside the required ranges */
        public virtual Boolean IsValid()
        {
            // Checks the stored fields directly rather than through the setters. The ID,
            // routable-type, channel-ID and type checks accept any value of their type. FutureData
            // fails when the stored array is longer than the stored FutureDataLength, which can
            // happen because SetValues writes the array directly and SetPayloadData overwrites the
            // length after storing the array.
            return (this.IsValidID(this._Crosspoint.ID) &&
                this.IsValidAttenuation(this._Crosspoint.Attenuation) &&
                this.IsValidMute(this._Crosspoint.Mute) &&
                this.IsValidFutureData(this._Crosspoint.FutureData) &&
                this.IsValidFutureDataLength(this._Crosspoint.FutureDataLength) &&
                this.IsValidInputRoutableType(this._Crosspoint.InputRoutableType) &&
                this.IsValidOutputRoutableType(this._Crosspoint.OutputRoutableType) &&
                this.IsValidInputChannelID(this._Crosspoint.InputChannelID) &&
                this.IsValidOutputChannelID(this._Crosspoint.OutputChannelID) &&
                this.IsValidCrosspointType(this._Crosspoint.CrosspointType));
        }

        /* Returns the object as a C1Packet payload. */
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            // The outer payload gets type 48, which is the only type SetPayloadData accepts.
            Boolean success = true;
            C1Packet.InitPayload(out payload, 48, 6);

            try
            {
                // get FutureData payload
                C1Packet.SPayload futuredataPayload;
                // FutureData is wrapped in its own nested payload of type 9 so the reader can find
                // where it ends. CalculatePayloadLength is called before
                // futuredataPayload.Header.PayloadLength is read below for sizing and for
                // advancing the offset.
                C1Packet.InitPayload(out futuredataPayload, 9, 1);
                futuredataPayload.Payload = this._Crosspoint.FutureData;
                C1Packet.CalculatePayloadLength(ref futuredataPayload);

                // Get LocationID
                C1Packet.SPayload locationidPayload;
                // The location is serialized by CLocationID itself and placed as the final block
                // of this payload.
                this._LocationID.GetPayloadData(out locationidPayload);
 
                // write the data to the payload and correctly handle the pointers
                uint currentOffset = 0;

                // The buffer holds 21 bytes for ID (4), the sixteen-byte attenuation slot and Mute
                // (1), then the FutureData block, five UInt32 fields (20), CrosspointType (2) and
                // the LocationID block. For example, nested blocks of 8 and 30 bytes give 21 + 8 +
                // 20 + 2 + 30 = 81 bytes.
                uint payloadLength = 21 + futuredataPayload.Header.PayloadLength + 4 + 4 + 4 + 4 + 4 + 2 + locationidPayload.Header.PayloadLength;
                payload.Payload = new Byte[payloadLength];

                // Beginning of payload
                BitConverter.GetBytes(this._Crosspoint.ID).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt32);
                // Attenuation is narrowed to a four-byte Single, and the offset then skips a full
                // sixteen bytes. The other twelve bytes of the slot stay zero from the allocation.
                // SetPayloadData reads the Single from the start of the slot and skips the same
                // sixteen bytes.
                BitConverter.GetBytes((Single)this._Crosspoint.Attenuation).CopyTo(payload.Payload, currentOffset);
                currentOffset += 16;
                // Mute takes one byte, and the post-increment moves the offset past it.
                payload.Payload[currentOffset++] = this._Crosspoint.Mute;
                // The nested FutureData block is copied whole, header included, and the offset
                // advances by its PayloadLength, so the reader's ByteArrayToPayload lands on the
                // next field.
                C1Packet.PayloadToByteArray(futuredataPayload).CopyTo(payload.Payload, currentOffset);
                currentOffset += futuredataPayload.Header.PayloadLength;
                // FutureDataLength is written after the block as its own value, separate from the
                // block's own length.
                BitConverter.GetBytes(this._Crosspoint.FutureDataLength).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt32);
                BitConverter.GetBytes(this._Crosspoint.InputRoutableType).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt32);
                BitConverter.GetBytes(this._Crosspoint.OutputRoutableType).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt32);
                BitConverter.GetBytes(this._Crosspoint.InputChannelID).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt32);
                BitConverter.GetBytes(this._Crosspoint.OutputChannelID).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt32);
                BitConverter.GetBytes(this._Crosspoint.CrosspointType).CopyTo(payload.Payload, currentOffset);
                currentOffset += sizeof(UInt16);
                // The LocationID block comes last, so SetPayloadData parses it after
                // CrosspointType.
                C1Packet.PayloadToByteArray(locationidPayload).CopyTo(payload.Payload, currentOffset);
                currentOffset += locationidPayload.Header.PayloadLength;

                // Runs only after the whole buffer has been filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception from the nested calls or the copies makes the method return false.
                // The payload keeps whatever had been initialized or written before the exception.
                success = false;
            }

            return success;
        }

        /* Sets the current object's values according to C1Packet.payload that is passed into this method.*/
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean success = true;
            // Only payload type 48, the type GetPayloadData writes, is read. Any other type
            // returns false without touching the object.
            if (payload.Header.PayloadType == 48)
            {
                try
                {
                    if (!sendNotifications)
                    {
                        // Clearing the shared flag mutes every OnPropertyChanged call the setters
                        // below make, until the flag is restored.
                        this._SendNotification = false;
                    }

                    uint currentOffset = 0;
                    // With isCopy the stored ID is kept. The offset still skips its four bytes so
                    // the later fields line up.
                    if (!isCopy)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
                    }
                    currentOffset += sizeof(UInt32);
                    // Reads a Single from the first four bytes of the sixteen-byte slot. The
                    // decimal then goes through the Attenuation setter, so a value off the 0.5
                    // grid, such as 0.3, is discarded and the old Attenuation stays.
                    this.Attenuation = (decimal)BitConverter.ToSingle(payload.Payload, (int)currentOffset);
                    currentOffset += 16;
                    this.Mute = payload.Payload[currentOffset++];
                    // ByteArrayToPayload advances currentOffset by ref past the nested FutureData
                    // block, so the next read starts at the serialized FutureDataLength.
                    C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref currentOffset);
                    // FutureDataLength is raised to the block's length first so the FutureData
                    // setter's length check accepts the array. Swapping these two assignments
                    // would let a longer array be rejected.
                    this.FutureDataLength = (uint)tempPayload.Payload.Length;
                    this.FutureData = tempPayload.Payload;
                    
                    // The serialized FutureDataLength then replaces that provisional value. The
                    // array stored just above is left as it is.
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
                    currentOffset += sizeof(UInt32);
                    this.InputRoutableType = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
                    currentOffset += sizeof(UInt32);
                    this.OutputRoutableType = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
                    currentOffset += sizeof(UInt32);
                    this.InputChannelID = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
                    currentOffset += sizeof(UInt32);
                    this.OutputChannelID = BitConverter.ToUInt32(payload.Payload, (int)currentOffset);
                    currentOffset += sizeof(UInt32);
                    this.CrosspointType = BitConverter.ToUInt16(payload.Payload, (int)currentOffset);
                    currentOffset += sizeof(UInt16);

                    // The trailing LocationID block is parsed even when isCopy keeps it from being
                    // applied.
                    C1Packet.SPayload locationPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref currentOffset);

                    if (!isCopy)
                    {
                        // Inside this branch isCopy is always false. The location payload is
                        // applied in place to the existing LocationID, passing the same
                        // notification choice through.
                        this.LocationID.SetPayloadData(locationPayload, isCopy, sendNotifications);
                    }

                    if (!sendNotifications)
                    {
                        // Restores notifications and raises one combined "Crosspoint" change
                        // instead of one per property. When sendNotifications is true the flag was
                        // never cleared and no combined event is raised.
                        this._SendNotification = true;

                        this.OnPropertyChanged("Crosspoint");
                    }
                }
                catch
                {
                    // The flag is also restored on failure, so a malformed payload does not leave
                    // notifications off. Fields read before the exception keep their new values.
                    this._SendNotification = true;
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }

        /* In CCrosspoint, it adds the ID Node to the LocationID for a new object. */
        public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            // With addNode false the call does nothing. Otherwise the path becomes the given nodes
            // followed by a new node of type 44 carrying this object's ID; two parent nodes, for
            // example, yield Count 3 with this crosspoint last. A null nodes array throws on its
            // Length.
            if (addNode)
            {
                CIDNode idNode = new CIDNode();
                idNode.ObjectID = this.ID;
                idNode.Type = 44;

                // The array is one slot longer than the input, so the parents keep their order and
                // the new node goes into the final slot.
                CIDNode[] tempidnodes = new CIDNode[nodes.Length + 1];

                for (int i = 0; i < nodes.Length; i++)
                {
                    tempidnodes[i] = nodes[i];
                }

                tempidnodes[tempidnodes.Length - 1] = idNode;
                C1Packet.SPayload payload;

                // VersionNumber, Count and IDNode are all set before serializing, and TotalSize is
                // then taken from that serialized length. Reading ID here means ID should be set
                // before this call.
                this.LocationID.VersionNumber = 1;
                // Count is stored as a byte, so the path must hold at most 255 nodes for Count to
                // match IDNode.Length.
                this.LocationID.Count = (Byte)tempidnodes.Length;
                this.LocationID.IDNode = tempidnodes;
                this.LocationID.GetPayloadData(out payload);
                this.LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        /* get methods that are used when loading a whole tree. */
        
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            // Treats this object's path as a prefix of the requested one. An equal-length request
            // with matching nodes returns this, a longer request sharing the prefix goes to
            // GetLocalObjectFromChild, and a shorter request or any differing node returns null.
            // With a 3-node path, a matching 3-node request returns this, and a matching 4-node
            // request is passed to the child hook.
            Object obj = null;
            CLocationID currentLocationID = this.LocationID;
            // This guard also keeps the loop below in range, since it indexes locationid.IDNode
            // with this object's Count.
            if (currentLocationID.Count <= locationid.Count)
            {
                Boolean locationIDsMatch = true;
                for (UInt16 i = 0; i < currentLocationID.Count; i++)
                {
                    if (!currentLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        locationIDsMatch = false;
                        break;
                    }
                }

                if (locationIDsMatch)
                {
                    if (locationid.Count > currentLocationID.Count)
                    {
                        obj = this.GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this;
                    }
                }
            }

            return obj;
        }
        
        public virtual Boolean SetLocalObject(CLocationID locationid, Object obj)
        {
            // Uses the same prefix match as GetLocalObject. On an exact match only a CCrosspoint
            // is applied, by copying it in through SetValues; any other object leaves success
            // false.
            Boolean success = false;
            CLocationID currentLocationID = this.LocationID;
            if (currentLocationID.Count <= locationid.Count)
            {
                Boolean locationIDsMatch = true;
                for (UInt16 i = 0; i < currentLocationID.Count; i++)
                {
                    // this is so we don't have to check all the values in the ID
                    if (!currentLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        locationIDsMatch = false;
                        break;
                    }
                }

                if (locationIDsMatch)
                {
                    if (locationid.Count > currentLocationID.Count)
                    {
                        success = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CCrosspoint)
                    {
                        // Copies values, LocationID included, into this instance rather than
                        // replacing it, so existing references and PropertyChanged subscribers
                        // stay attached.
                        this.SetValues((CCrosspoint)obj);
                        success = true;
                    }
                }
            }

            return success;
        }
        #endregion

        #region Get/Set Methods
        /* these methods are for getting/setting objects
         * with a locationID and property ID.*/
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            // Returns null when the location does not resolve to a CCrosspoint or when propertyid
            // matches no case. Numeric values come back boxed in their property's type, and 203
            // returns the stored FutureData array itself.
            Object obj = null;
            Object value = this.GetLocalObject(locationid);
            if ((value != null) && (value is CCrosspoint))
            {
                switch (propertyid)
                {
                    case 154:
                        obj = this.ID;
                        break;

                    case 165:
                        obj = this.Attenuation;
                        break;

                    case 197:
                        obj = this.Mute;
                        break;

                    case 203:
                        obj = this.FutureData;
                        break;

                    case 204:
                        obj = this.FutureDataLength;
                        break;

                    case 65694:
                        obj = this.InputRoutableType;
                        break;

                    case 65695:
                        obj = this.OutputRoutableType;
                        break;

                    case 65696:
                        obj = this.InputChannelID;
                        break;

                    case 65697:
                        obj = this.OutputChannelID;
                        break;

                    case 65698:
                        obj = this.CrosspointType;
                        break;
                }
            }

            return obj;
        }

        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            // Returns true whenever the location resolves to a CCrosspoint, even for an unknown
            // propertyid or a value the setter silently rejects. Conversion failures, such as a
            // number outside the target type's range or a non-array for 203, throw out of this
            // method instead of returning false.
            Boolean success = false;
            Object obj = this.GetLocalObject(locationid);
            if ((obj != null) && (obj is CCrosspoint))
            {
                switch (propertyid)
                {
                    case 154:
                        // Convert.ToUInt32 turns a null value into 0, so passing null sets the
                        // property to zero rather than failing.
                        this.ID = Convert.ToUInt32(value);
                        break;

                    case 165:
                        this.Attenuation = Convert.ToDecimal(value);
                        break;

                    case 197:
                        this.Mute = Convert.ToByte(value);
                        break;

                    case 203:
                        // Direct cast with no conversion. A longer array is dropped by the setter
                        // unless FutureDataLength, property 204, was raised first.
                        this.FutureData = (Byte[])value;
                        break;

                    case 204:
                        this.FutureDataLength = Convert.ToUInt32(value);
                        break;

                    case 65694:
                        this.InputRoutableType = Convert.ToUInt32(value);
                        break;

                    case 65695:
                        this.OutputRoutableType = Convert.ToUInt32(value);
                        break;

                    case 65696:
                        this.InputChannelID = Convert.ToUInt32(value);
                        break;

                    case 65697:
                        this.OutputChannelID = Convert.ToUInt32(value);
                        break;

                    case 65698:
                        this.CrosspointType = Convert.ToUInt16(value);
                        break;

                    default:
                        break;
                }

                success = true;
            }

            return success;
        }
        #endregion

        #region Validation Methods

        protected Boolean IsValidID(UInt32 id)
        {
            // Returns true for every UInt32 value, which is why the ID setter stores whatever it
            // receives.
            Boolean valid = true;

            if (id < 0 || id > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((id % 1 != 0) && (id != UInt32.MaxValue))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidAttenuation(decimal attenuation)
        {
            // Works in thousandths so the comparisons run on exact integers: the bounds reduce to
            // -20000 and 12000 and the step to 500. So 3.5 (3500) passes, while 3.25 (3250) and
            // 12.5 (12500) fail. Convert.ToInt64 rounds, so 3.5002 scales to 3500.2, rounds to
            // 3500 and passes.
            Boolean valid = true;

            // get rid of rounding precision that was giving us false returns.
            if ((Convert.ToInt64(attenuation * 1000) < Convert.ToInt64(new decimal(20000) * new decimal(-1000) / new decimal(1000))) ||
                (Convert.ToInt64(attenuation * 1000) > Convert.ToInt64(new decimal(1200) * new decimal(1000) / new decimal(100))))
            {
                valid = false;
            }
            else if ((Convert.ToInt64(attenuation * 1000) % Convert.ToInt64(new decimal(50) * new decimal(1000) / new decimal(100)) != 0) && (attenuation != new decimal(1200, 0, 0, false, 2)))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidMute(Byte mute)
        {
            // Only 0 and 1 pass, matching Mute_Min and Mute_Max.
            Boolean valid = true;

            if (mute < 0 || mute > 1)
            {
                valid = false;
            }
            else if ((mute % 1 != 0) && (mute != 1))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidFutureData(Byte[] futuredata)
        {
            // The comparison uses the stored FutureDataLength, not an argument, so the result
            // depends on whether length or array was assigned first. A null array throws a
            // NullReferenceException on Length.
            Boolean valid = true;

            if (futuredata.Length > this._Crosspoint.FutureDataLength || futuredata.Length > 20971520)
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidFutureDataLength(UInt32 futuredatalength)
        {
            // Accepts 0 through 20971520 inclusive. The setter's clip means no value stored
            // through it can exceed this.
            Boolean valid = true;

            if (futuredatalength < 0 || futuredatalength > 20971520)
            {
                valid = false;
            }
            else if ((futuredatalength % 1 != 0) && (futuredatalength != 20971520))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidInputRoutableType(UInt32 inputroutabletype)
        {
            // Like IsValidID, this and the three validators after it accept every value of their
            // type.
            Boolean valid = true;

            if (inputroutabletype < 0 || inputroutabletype > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((inputroutabletype % 1 != 0) && (inputroutabletype != UInt32.MaxValue))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidOutputRoutableType(UInt32 outputroutabletype)
        {
            Boolean valid = true;

            if (outputroutabletype < 0 || outputroutabletype > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((outputroutabletype % 1 != 0) && (outputroutabletype != UInt32.MaxValue))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidInputChannelID(UInt32 inputchannelid)
        {
            Boolean valid = true;

            if (inputchannelid < 0 || inputchannelid > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((inputchannelid % 1 != 0) && (inputchannelid != UInt32.MaxValue))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidOutputChannelID(UInt32 outputchannelid)
        {
            Boolean valid = true;

            if (outputchannelid < 0 || outputchannelid > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((outputchannelid % 1 != 0) && (outputchannelid != UInt32.MaxValue))
            {
                valid = false;
            }

            return valid;
        }

        protected Boolean IsValidCrosspointType(UInt16 crosspointtype)
        {
            // Every UInt16 passes, matching CrosspointType_Min and CrosspointType_Max.
            Boolean valid = true;

            if (crosspointtype < 0 || crosspointtype > 65535)
            {
                valid = false;
            }
            else if ((crosspointtype % 1 != 0) && (crosspointtype != 65535))
            {
                valid = false;
            }

            return valid;
        }

        /* Helper Methods */
        public Boolean LocationIDEquals(CLocationID other)
        {
            // Delegates to CLocationID.Equals on the stored location, so the result follows that
            // class's own rules for comparing paths.
            return this._LocationID.Equals(other);
        }
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Virtual so a derived class can resolve paths longer than its own. This version returns
        /// null, which makes GetLocalObject, GetValue and SetValue fail for any deeper path.
        /// </summary>
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Counterpart hook for SetLocalObject. This version returns false, so assignments to
        /// deeper paths report failure unless a derived class overrides it.
        /// </summary>
        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /* Used to raise the property changed notification events for the properties of this class.*/
        protected virtual void OnPropertyChanged(String name)
        {
            // Raises the event only when a handler is attached and SetPayloadData has not muted
            // notifications through _SendNotification.
            if (this.PropertyChanged != null && this._SendNotification == true)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
