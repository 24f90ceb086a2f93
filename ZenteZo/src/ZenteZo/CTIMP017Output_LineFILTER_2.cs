using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Holds one filter block's settings in a struct. Every setter validates its value and silently
    /// keeps the old value when the new one is rejected. PropertyChanged is raised only for
    /// accepted writes.
    /// </summary>
    public class CTIMP017Output_LineFILTER_2 : INotifyPropertyChanged
    {
        #region C Struct
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP017Output_LineFILTER_2
        {
            // Payload data variables
            // Property #438 - Parameter #1
            public byte TIMP017Output_LineFILTER_2_FILTER_2_TYPE;
            // Property #439 - Parameter #2
            public string TIMP017Output_LineFILTER_2_FILTER_2_FCY;
            // Property #440 - Parameter #3
            public string TIMP017Output_LineFILTER_2_FILTER_2_GAIN;
            // Property #441 - Parameter #4
            public string TIMP017Output_LineFILTER_2_FILTER_2_SLOPE;
            // Property #442 - Parameter #5
            public string TIMP017Output_LineFILTER_2_FILTER_2_SFT;
            // Property #443 - Parameter #6
            public string TIMP017Output_LineFILTER_2_FILTER_2_BW;
            // Property #444 - Parameter #7
            public byte TIMP017Output_LineFILTER_2_FILTER_2_ENABLE;

            // Block #3413 - Parameter #0
            public uint ID;
            public string RmrLabel;
        }
        #endregion C Struct

        /// <summary>
        /// The struct is stored by value in this field, so each instance owns its own copy. Copying
        /// between instances goes field by field through SetValues.
        /// </summary>
        private STIMP017Output_LineFILTER_2 _TIMP017Output_LineFILTER_2;

        #region Third party Protocol defined parameters

        /// <summary>
        /// Parameter 1 of Block 3
        /// </summary>
        public Byte TIMP017Output_LineFILTER_2_FILTER_2_TYPE
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_TYPE; }
            set
            {
                Byte temp = value;

                // An out-of-range type is clamped rather than rejected, so assigning 200 stores
                // 11.
                if (temp > 11)
                {
                    temp = 11;
                }
                else if (temp < 0)
                {
                    temp = 0;
                }

                // After clamping, every byte passes the 0 to 11 check. Every assignment is
                // therefore stored and raises PropertyChanged, even when the value is unchanged.
                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_TYPE(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_TYPE = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_TYPE");
                }
            }
        }

        /// <summary>
        /// Parameter 2 of Block 3
        /// </summary>
        public string TIMP017Output_LineFILTER_2_FILTER_2_FCY
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY; }
            set
            {
                string temp = value;


                // String setters do not truncate. Null or a value longer than 10 characters is
                // dropped without notification, and the previous value stays.
                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_FCY(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_FCY");
                }
            }
        }

        /// <summary>
        /// Parameter 3 of Block 3
        /// </summary>
        public string TIMP017Output_LineFILTER_2_FILTER_2_GAIN
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN; }
            set
            {
                string temp = value;


                // GAIN longer than 7 characters, or null, is dropped and the previous value kept.
                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_GAIN(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_GAIN");
                }
            }
        }

        /// <summary>
        /// Parameter 4 of Block 3
        /// </summary>
        public string TIMP017Output_LineFILTER_2_FILTER_2_SLOPE
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE; }
            set
            {
                string temp = value;


                // SLOPE longer than 7 characters, or null, is dropped and the previous value kept.
                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_SLOPE(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_SLOPE");
                }
            }
        }

        /// <summary>
        /// Parameter 5 of Block 3
        /// </summary>
        public string TIMP017Output_LineFILTER_2_FILTER_2_SFT
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT; }
            set
            {
                string temp = value;


                // SFT longer than 3 characters, or null, is dropped and the previous value kept.
                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_SFT(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_SFT");
                }
            }
        }

        /// <summary>
        /// Parameter 6 of Block 3
        /// </summary>
        public string TIMP017Output_LineFILTER_2_FILTER_2_BW
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_BW; }
            set
            {
                string temp = value;


                // BW longer than 7 characters, or null, is dropped and the previous value kept.
                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_BW(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_BW = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_BW");
                }
            }
        }

        /// <summary>
        /// Parameter 7 of Block 3
        /// </summary>
        public Byte TIMP017Output_LineFILTER_2_FILTER_2_ENABLE
        {
            get { return this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE; }
            set
            {
                Byte temp = value;

                // ENABLE is clamped to 2, so assigning 5 stores 2.
                if (temp > 2)
                {
                    temp = 2;
                }
                else if (temp < 0)
                {
                    temp = 0;
                }

                if (IsValidTIMP017Output_LineFILTER_2_FILTER_2_ENABLE(temp))
                {
                    this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE = temp;
                    OnPropertyChanged("TIMP017Output_LineFILTER_2_FILTER_2_ENABLE");
                }
            }
        }

        /// <summary>
        /// Parameter 0 of Block 3413
        /// </summary>
        public UInt32 ID
        {
            // The ID appears in the configuration prefix and the group string, but never in the
            // command payload.
            get { return this._TIMP017Output_LineFILTER_2.ID; }
            set
            {
                UInt32 temp = value;

                // IDs above 0xffffff00 (4294967040) are clamped, so 0xFFFFFFFF is stored as
                // 0xffffff00.
                if (temp > 0xffffff00)
                {
                    temp = 0xffffff00;
                }
                else if (temp < 0)
                {
                    temp = 0;
                }

                if (IsValidID(temp))
                {
                    this._TIMP017Output_LineFILTER_2.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// RmrLabel takes part only in copying and equality. It is not written to configuration
        /// lines, macros or payloads.
        /// </summary>
        public String RmrLabel
        {
            get { return this._TIMP017Output_LineFILTER_2.RmrLabel; }
            set
            {
                String temp = value;


                // Null is rejected. Any string of up to 255 characters, including empty, is
                // stored.
                if (IsValidRmrLabel(temp))
                {
                    this._TIMP017Output_LineFILTER_2.RmrLabel = temp;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion

        #region Generated structures

        #region ParameterInfo structures

        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_TYPE - IDs of Parameter #1 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_TYPE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// MaxParameterSize is the field width in payload characters. GetEPAPayloadLength sums
        /// these widths, and the numeric conversions are given this width.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize { get { return 3; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_TYPE_PropertyID { get { return 438; } }
        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_FCY - IDs of Parameter #2 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_FCY_ParameterNumber { get { return 2; } }
        /// <summary>
        /// This width must match the literal 10 used by Substring in SetEPACommandPayload. Change
        /// both together.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize { get { return 10; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_FCY_PropertyID { get { return 439; } }
        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_GAIN - IDs of Parameter #3 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_GAIN_ParameterNumber { get { return 3; } }
        /// <summary>
        /// This must match the literal 7 used when GAIN is read back from the payload.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize { get { return 7; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_GAIN_PropertyID { get { return 440; } }
        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_SLOPE - IDs of Parameter #4 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_SLOPE_ParameterNumber { get { return 4; } }
        /// <summary>
        /// This must match the literal 7 used when SLOPE is read back from the payload.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize { get { return 7; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_SLOPE_PropertyID { get { return 441; } }
        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_SFT - IDs of Parameter #5 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_SFT_ParameterNumber { get { return 5; } }
        /// <summary>
        /// This must match the literal 3 used when SFT is read back from the payload.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize { get { return 3; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_SFT_PropertyID { get { return 442; } }
        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_BW - IDs of Parameter #6 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_BW_ParameterNumber { get { return 6; } }
        /// <summary>
        /// This must match the literal 7 used when BW is read back from the payload.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize { get { return 7; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_BW_PropertyID { get { return 443; } }
        /// <summary>
        /// Parameter TIMP017Output_LineFILTER_2_FILTER_2_ENABLE - IDs of Parameter #7 in Block #3
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_ENABLE_ParameterNumber { get { return 7; } }
        /// <summary>
        /// This is the width passed when ENABLE is both written and read.
        /// </summary>
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize { get { return 6; } }
        public static uint TIMP017Output_LineFILTER_2_FILTER_2_ENABLE_PropertyID { get { return 444; } }

        /// <summary>
        /// Parameter ID - IDs of Parameter #0 in Block #3413
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        /// <summary>
        /// A width of 0 adds nothing to the payload length, matching the absence of the ID from the
        /// payload.
        /// </summary>
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }

        /// <summary>
        /// Parameter RmrLabel - IDs of Parameter #0 in Block #65538
        /// </summary>
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// RmrLabel has no payload width and is not included in GetEPAPayloadLength.
        /// </summary>
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        #endregion ParameterInfo structures

        #endregion Generated structures

        // Unknown XML elements and XML attributes
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();


        /// <summary>
        /// Default Constructor
        /// </summary>
        public CTIMP017Output_LineFILTER_2()
        {
            // The struct's string fields start as null. Setting them to empty here keeps them
            // non-null even if an override of the virtual SetDefaultValues does not assign them.
            this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY = String.Empty;
            this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN = String.Empty;
            this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE = String.Empty;
            this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT = String.Empty;
            this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_BW = String.Empty;
            this._TIMP017Output_LineFILTER_2.RmrLabel = String.Empty;
            // This is a virtual call inside a constructor, so a derived override runs before the
            // derived constructor body has run.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public CTIMP017Output_LineFILTER_2(CTIMP017Output_LineFILTER_2 timp017output_linefilter_2)
            : this()
        {
            // this() has already applied the defaults. Each value is then copied through its
            // setter, so it is validated again. A null argument throws NullReferenceException
            // inside SetValues.
            this.SetValues(timp017output_linefilter_2);

        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CTIMP017Output_LineFILTER_2()
        {

        }

        // private boolean to determine if we want to send a notification
        private Boolean _SendNotification = true;




        /// <summary>
        /// This virtual function is called when a Notifiable Module's property has changed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;




        /// <summary>
        /// This virtual function is called when a Notifiable Module's property has changed.
        /// </summary>
        /// <param name="name">The property that has changed.</param>
        protected virtual void OnPropertyChanged(string name)
        {

            // Handlers run only while one is attached and _SendNotification is true. During
            // construction no handler can be attached yet, so no events are seen.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }



        /// <summary>
        /// Set the property to its default value.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Defaults go through the setters, so each one is validated and raises PropertyChanged
            // for every property.
            this.TIMP017Output_LineFILTER_2_FILTER_2_TYPE = 0;
            this.TIMP017Output_LineFILTER_2_FILTER_2_FCY = "";
            this.TIMP017Output_LineFILTER_2_FILTER_2_GAIN = "";
            this.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE = "";
            this.TIMP017Output_LineFILTER_2_FILTER_2_SFT = "";
            this.TIMP017Output_LineFILTER_2_FILTER_2_BW = "";
            this.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }





        /// <summary>
        /// Set all properties to the specified values.
        /// </summary>
        ///<param name='timp017output_linefilter_2'>The value to which to all properties should be set.</param>
        public void SetValues(CTIMP017Output_LineFILTER_2 timp017output_linefilter_2)
        {

            // Every property, including ID and RmrLabel, is copied through its setter and raises
            // PropertyChanged once per property.
            this.TIMP017Output_LineFILTER_2_FILTER_2_TYPE = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_TYPE;
            this.TIMP017Output_LineFILTER_2_FILTER_2_FCY = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY;
            this.TIMP017Output_LineFILTER_2_FILTER_2_GAIN = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN;
            this.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE;
            this.TIMP017Output_LineFILTER_2_FILTER_2_SFT = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT;
            this.TIMP017Output_LineFILTER_2_FILTER_2_BW = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_BW;
            this.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE = timp017output_linefilter_2.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE;
            this.ID = timp017output_linefilter_2.ID;
            this.RmrLabel = timp017output_linefilter_2.RmrLabel;

        }




        /// <summary>
        /// Compare to the specified value.
        /// </summary>
        /// <param name='other'>The value to compare.</param>
        /// <returns>True if the objects are equal.</returns>
        public override bool Equals(System.Object other)
        {
            // The "is" test returns false for null or another type before any cast. Strings are
            // compared by value with ==.
            return other is CTIMP017Output_LineFILTER_2 &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_TYPE == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_TYPE &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_BW == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_BW &&
                   this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE &&
                   this._TIMP017Output_LineFILTER_2.ID == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.ID &&
                   this._TIMP017Output_LineFILTER_2.RmrLabel == ((CTIMP017Output_LineFILTER_2)other)._TIMP017Output_LineFILTER_2.RmrLabel;

        }

        /// <summary>
        /// Overrided GetHashCode.
        /// </summary>
        /// <returns>The hash code for this object.</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }




        /// <summary>
        /// Return whether property values are acceptable.
        /// </summary>
        /// <returns>
        /// True if every property value is acceptable for what it represents.
        /// </returns>
        public virtual bool IsValid()
        {
            return (this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_TYPE(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_TYPE) &&
                    this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_FCY(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_FCY) &&
                    this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_GAIN(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_GAIN) &&
                    this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_SLOPE(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SLOPE) &&
                    this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_SFT(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_SFT) &&
                    this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_BW(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_BW) &&
                    this.IsValidTIMP017Output_LineFILTER_2_FILTER_2_ENABLE(this._TIMP017Output_LineFILTER_2.TIMP017Output_LineFILTER_2_FILTER_2_ENABLE) &&
                    this.IsValidID(this._TIMP017Output_LineFILTER_2.ID) &&
                    this.IsValidRmrLabel(this._TIMP017Output_LineFILTER_2.RmrLabel));
        }


        #region EPA Protocol Support API

        /// <summary>
        /// Used to get the configuration string of the block using a default
        /// configuration prefix.
        /// </summary>
        /// <returns>
        /// Configuration String
        /// </returns>
        public virtual void GetEPAConfigString(ref string configString)
        {

            // The default prefix is the block number and the ID, for example "3,42," for ID 42.
            string prefix = string.Format("{0},{1},",
               (ushort)(3), ID);

            // With the default prefix each line looks like "3,42,3,1,5" for a TYPE of 5.
            GetEPAConfigString(prefix, ref configString);

        }



        /// <summary>
        /// Used to get the configuration string of the block using the supplied prefix.
        /// </summary>
        /// <param name="configBeginning"></param>
        /// <param name="configString"></param>
        /// <returns>
        /// Configuration String
        /// </returns>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {

            // Lines are appended to the existing text, one per parameter 1 to 7, each ending in
            // CRLF. An empty string field produces a line ending in a comma, for example
            // "3,42,3,2,".
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(1), TIMP017Output_LineFILTER_2_FILTER_2_TYPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(2), TIMP017Output_LineFILTER_2_FILTER_2_FCY);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(3), TIMP017Output_LineFILTER_2_FILTER_2_GAIN);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(4), TIMP017Output_LineFILTER_2_FILTER_2_SLOPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(5), TIMP017Output_LineFILTER_2_FILTER_2_SFT);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(6), TIMP017Output_LineFILTER_2_FILTER_2_BW);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(3), (ushort)(7), TIMP017Output_LineFILTER_2_FILTER_2_ENABLE);

        }




        /// <summary>
        /// Used to get the configuration strings for this objects GROUP property.
        /// </summary>
        /// <param name="configString"></param>
        /// <returns>
        /// Configuration String
        /// </returns>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {

            // This replaces the incoming text rather than appending to it. For ID 42 the result is
            // "3,42", with no trailing comma.
            configString = string.Format("{0},{1}",
               (ushort)(3), ID);

        }




        /// <summary>
        /// Get macro strings for additional information on a specific sub block parameter.
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="subBlockNumber"></param>
        /// <param name="parameterNumber"></param>
        /// <param name="macrostring"></param>
        public virtual void GetEPAMacroString(string prefix,
                                                         uint subBlockNumber,
                                                         uint parameterNumber,
                                                         ref string macrostring)
        {


            //Initial Value
            macrostring = string.Empty;


            string prefixString = string.Empty;

            //Add prefix string if passed in
            prefixString = string.Format("{0},{1},{2},",
                                                    prefix,
                                                    subBlockNumber,
                                                    parameterNumber);

            // Only sub-block 3 produces text. Any other sub-block, or a parameter number outside 1
            // to 7, leaves macrostring empty.
            if (subBlockNumber == 3)
            {
                switch (parameterNumber)
                {
                    // The result is the prefix, a comma and the value, for example "M,5" for
                    // prefix "M" and a TYPE of 5. The sub-block and parameter numbers do not
                    // appear in it.
                    case 1: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_TYPE); break;
                    case 2: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_FCY); break;
                    case 3: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_GAIN); break;
                    case 4: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_SLOPE); break;
                    case 5: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_SFT); break;
                    case 6: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_BW); break;
                    case 7: macrostring = string.Format("{0},{1}", prefix, TIMP017Output_LineFILTER_2_FILTER_2_ENABLE); break;
                    default: break;
                }
            }

        }




        /// <summary>
        /// Used to get the command payload length.
        /// </summary>
        /// <param name="payloadLength">
        /// Payload Length
        /// </param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {


            uint length = 0;

            // The length is the sum of the fixed field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 =
            // 43, returned as the text "43". Changing any MaxParameterSize changes this total.
            length += TIMP017Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize + TIMP017Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize + TIMP017Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize + TIMP017Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize + TIMP017Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize + TIMP017Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize + TIMP017Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize + ID_MaxParameterSize;


            payloadLength = string.Format("{0}", length);

        }




        /// <summary>
        /// Used to get the command payload.
        /// </summary>
        /// <param name="payload">
        /// Payload Data
        /// </param>
        public virtual void GetEPACommandPayload(ref string payload)
        {

            // ConvertNumberToString receives the field width (3) and the digit count of the
            // current value, for example 2 when TYPE is 11.
            payload = payload + C1Packet.ConvertNumberToString(TIMP017Output_LineFILTER_2_FILTER_2_TYPE,
                                                                TIMP017Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize,
                                                                TIMP017Output_LineFILTER_2_FILTER_2_TYPE.ToString().Length);
            // The five string fields are padded with '\0' to their widths, in parameter order 2 to 6,
            // between the two numeric fields.
            payload = payload + TIMP017Output_LineFILTER_2_FILTER_2_FCY.PadRight((int)TIMP017Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            payload = payload + TIMP017Output_LineFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP017Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload = payload + TIMP017Output_LineFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP017Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload = payload + TIMP017Output_LineFILTER_2_FILTER_2_SFT.PadRight((int)TIMP017Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload = payload + TIMP017Output_LineFILTER_2_FILTER_2_BW.PadRight((int)TIMP017Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            // ENABLE is written last with a width of 6, matching the order SetEPACommandPayload
            // reads it back in.
            payload = payload + C1Packet.ConvertNumberToString(TIMP017Output_LineFILTER_2_FILTER_2_ENABLE,
                                                                TIMP017Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize,
                                                                TIMP017Output_LineFILTER_2_FILTER_2_ENABLE.ToString().Length);

        }




        /// <summary>
        /// Used to set the command payload.
        /// </summary>
        /// <param name="payload">
        /// Payload Data
        /// </param>
        public virtual void SetEPACommandPayload(string payload)
        {

            // ConvertStringToNumber moves start forward through the ref argument. The string
            // fields after it advance start by hand with the same widths as their MaxParameterSize
            // values.
            int start = 0;

            // Convert.ToByte throws OverflowException for a number outside 0 to 255. An in-range
            // number above 11 is then clamped to 11 by the setter.
            TIMP017Output_LineFILTER_2_FILTER_2_TYPE =
                Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start,
                                                       TIMP017Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize));



            // FCY is read as a fixed 10-character slice, and NUL padding is trimmed from both
            // ends. Substring throws ArgumentOutOfRangeException if the payload ends before the
            // slice does. If TYPE took its full 3-character width, FCY spans offsets 3 to 12, GAIN
            // 13 to 19, SLOPE 20 to 26, SFT 27 to 29, BW 30 to 36, and ENABLE starts at 37.
            TIMP017Output_LineFILTER_2_FILTER_2_FCY = payload.Substring(start, 10).Trim('\x00');
            start = start + 10;

            TIMP017Output_LineFILTER_2_FILTER_2_GAIN = payload.Substring(start, 7).Trim('\x00');
            start = start + 7;

            TIMP017Output_LineFILTER_2_FILTER_2_SLOPE = payload.Substring(start, 7).Trim('\x00');
            start = start + 7;

            TIMP017Output_LineFILTER_2_FILTER_2_SFT = payload.Substring(start, 3).Trim('\x00');
            start = start + 3;

            TIMP017Output_LineFILTER_2_FILTER_2_BW = payload.Substring(start, 7).Trim('\x00');
            start = start + 7;

            // ENABLE is read from wherever start has reached after BW, with a width of 6. The
            // setter clamps any result above 2 to 2.
            TIMP017Output_LineFILTER_2_FILTER_2_ENABLE =
                Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start,
                                                       TIMP017Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize));

        }




        #endregion EPA Protocol Support API



        #region Validedit methods

        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_TYPE property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_TYPE(byte timp017output_linefilter_2_filter_2_type)
        {
            bool valid = true;
            // Accepts 0 through 11.
            if ((timp017output_linefilter_2_filter_2_type < 0) ||
                     (timp017output_linefilter_2_filter_2_type > 11))
            {
                valid = false;
            }
            else if ((timp017output_linefilter_2_filter_2_type % 1 != 0) &&
                     (timp017output_linefilter_2_filter_2_type != 11))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_FCY property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_FCY(string timp017output_linefilter_2_filter_2_fcy)
        {
            bool valid = true;
            // Null is rejected. An empty string is accepted, and at most 10 characters are
            // allowed, matching the payload width.
            if ((timp017output_linefilter_2_filter_2_fcy == null) ||
                (timp017output_linefilter_2_filter_2_fcy.Length < 0) ||
                (timp017output_linefilter_2_filter_2_fcy.Length > 10))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_GAIN property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_GAIN(string timp017output_linefilter_2_filter_2_gain)
        {
            bool valid = true;
            // Null is rejected. Empty through 7 characters is accepted.
            if ((timp017output_linefilter_2_filter_2_gain == null) ||
                (timp017output_linefilter_2_filter_2_gain.Length < 0) ||
                (timp017output_linefilter_2_filter_2_gain.Length > 7))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_SLOPE property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_SLOPE(string timp017output_linefilter_2_filter_2_slope)
        {
            bool valid = true;
            // Null is rejected. Empty through 7 characters is accepted.
            if ((timp017output_linefilter_2_filter_2_slope == null) ||
                (timp017output_linefilter_2_filter_2_slope.Length < 0) ||
                (timp017output_linefilter_2_filter_2_slope.Length > 7))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_SFT property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_SFT(string timp017output_linefilter_2_filter_2_sft)
        {
            bool valid = true;
            // Null is rejected. Empty through 3 characters is accepted.
            if ((timp017output_linefilter_2_filter_2_sft == null) ||
                (timp017output_linefilter_2_filter_2_sft.Length < 0) ||
                (timp017output_linefilter_2_filter_2_sft.Length > 3))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_BW property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_BW(string timp017output_linefilter_2_filter_2_bw)
        {
            bool valid = true;
            // Null is rejected. Empty through 7 characters is accepted.
            if ((timp017output_linefilter_2_filter_2_bw == null) ||
                (timp017output_linefilter_2_filter_2_bw.Length < 0) ||
                (timp017output_linefilter_2_filter_2_bw.Length > 7))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// TIMP017Output_LineFILTER_2_FILTER_2_ENABLE property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidTIMP017Output_LineFILTER_2_FILTER_2_ENABLE(byte timp017output_linefilter_2_filter_2_enable)
        {
            bool valid = true;
            // Accepts 0 through 2.
            if ((timp017output_linefilter_2_filter_2_enable < 0) ||
                     (timp017output_linefilter_2_filter_2_enable > 2))
            {
                valid = false;
            }
            else if ((timp017output_linefilter_2_filter_2_enable % 1 != 0) &&
                     (timp017output_linefilter_2_filter_2_enable != 2))
            {
                valid = false;
            }

            return valid;
        }






        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// ID property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            // Accepts 0 through 0xffffff00 (4294967040).
            if ((id < 0) ||
                     (id > 0xffffff00))
            {
                valid = false;
            }
            else if ((id % 1 != 0) &&
                     (id != 0xffffff00))
            {
                valid = false;
            }

            return valid;
        }





        /// <summary>
        /// Return whether the specified value is acceptable for the 
        /// RmrLabel property.
        /// </summary>
        /// <returns>
        /// True if the given value is acceptable for this property.
        /// </returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            // Null is rejected. Empty through 255 characters is accepted.
            if ((rmrlabel == null) ||
                (rmrlabel.Length < 0) ||
                (rmrlabel.Length > 255))
            {
                valid = false;
            }

            return valid;
        }


        #endregion

    }
}
