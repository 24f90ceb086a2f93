/*
 * Keeps nine numeric compressor settings, an ID and a text label in one private struct, and moves
 * them between that struct, change listeners and several comma-separated text forms. Every write
 * goes through a property setter. The setter clamps the value into range, runs the matching
 * IsValid check, stores the value in the struct and raises PropertyChanged. A value that fails the
 * check is dropped and the old one kept. SetDefaultValues, SetValues and SetEPACommandPayload all
 * write through those setters, so they get the same clamping and notifications, while the GetEPA
 * methods only read the properties and format them using the static parameter numbers and sizes.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// A mutable settings object that raises PropertyChanged after each accepted write. Equals
    /// compares all eleven stored values, but GetHashCode uses ID alone, so an instance must not
    /// have its ID changed while it sits in a hash-based collection.
    /// </summary>
    public class CTIMP014Output_LineCOMPRESSOR : INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Both lists start empty for each instance. Equals, SetValues and the EPA methods neither
        /// read nor copy them, so a copy made with the copy constructor gets new empty lists.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// OnPropertyChanged checks this flag, and while it is false no event is raised even when
        /// handlers are attached. It starts true and nothing in this class changes it.
        /// </summary>
        private Boolean _SendNotification = true;

        /// <summary>
        /// Backing store for every property. Sequential layout with Pack = 1 keeps the members in
        /// declaration order with no padding when the struct is marshalled. Setters write its
        /// members directly, and Equals and IsValid read them without going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]private struct STIMP014Output_LineCOMPRESSOR
        {
            public byte TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
            public byte TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
            /// <summary>
            /// Decimal members keep the scale they were assigned with, so 1.0 and 1.000 are stored
            /// differently even though they compare equal.
            /// </summary>
            public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
            public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
            public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
            public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
            /// <summary>
            /// Release is a whole number, unlike the other timing fields, so it has no 0.5 step and
            /// is checked only against 100 to 2000.
            /// </summary>
            public UInt16 TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
            public byte TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY;
            public UInt32 ID;
            /// <summary>
            /// A fresh struct holds null here, which the label check rejects; the constructor
            /// assigns string.Empty before anything reads it.
            /// </summary>
            public string RmrLabel;
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// The single instance of the struct. It must stay a field: because the struct is a value
        /// type, assignments such as _TIMP014Output_LineCOMPRESSOR.ID = tmp only compile and take
        /// effect on a field, not on a property that returns a copy.
        /// </summary>
        private STIMP014Output_LineCOMPRESSOR _TIMP014Output_LineCOMPRESSOR;

        #endregion

        #region Constructors and Finalizer

        /// <summary>
        /// Leaves every setting at its default: an empty label, both enables and the group at 0,
        /// post gain, threshold and delay at 0.0, attack at 10.0, ratio at 1.0, release at 500 and
        /// ID at 0.
        /// </summary>
        public CTIMP014Output_LineCOMPRESSOR() 
        {
            // Written straight into the struct, skipping validation and notification, so the label
            // is non-null even if an override of SetDefaultValues leaves RmrLabel alone.
            this._TIMP014Output_LineCOMPRESSOR.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body. No handler can be attached yet, so these setter calls raise no
            // events.
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the parameterless constructor first and then SetValues, so each copied value is
        /// clamped and checked again by the setters. A null argument throws NullReferenceException
        /// at the first property read inside SetValues.
        /// </summary>
        public CTIMP014Output_LineCOMPRESSOR(CTIMP014Output_LineCOMPRESSOR timp014output_linecompressor) : this()
        {
            SetValues(timp014output_linecompressor);
        }

        /// <summary>
        /// The finalizer is empty, but declaring any finalizer makes the runtime queue each
        /// instance for finalization before reclaiming it.
        /// </summary>
        ~CTIMP014Output_LineCOMPRESSOR()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Clamps to 0..2 before the check, so this setter accepts any byte: setting 7 stores 2. It
        /// raises a change on every accepted write, even when the stored value does not change.
        /// </summary>
        public byte TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE
        { // Enable
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE; }
            set 
            {
                byte tmp = (byte)value; //Required local variable
                if(tmp > 2) { tmp = 2; }
                if(tmp < 0) { tmp = 0; }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..4, so setting 9 stores 4 and raises a change for the group.
        /// </summary>
        public byte TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP
        { // Compressor Group
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP; }
            set 
            {
                byte tmp = (byte)value; //Required local variable
                if(tmp > 4) { tmp = 4; }
                if(tmp < 0) { tmp = 0; }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP");
                }
            }
        }
        /// <summary>
        /// Clamps to 0.000..20.000, and then the check requires a multiple of 0.5. Setting 25
        /// stores 20.000 and setting 2.5 stores 2.5. Setting 2.3 fails the check, so the old value
        /// stays, no event is raised and the caller gets no signal of the rejection.
        /// </summary>
        public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN
        { // Compressor Postgain
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN; }
            set 
            {
                decimal tmp = (decimal)value; //Required local variable
                // new decimal(20000, 0, 0, false, 3) is 20000 with three decimal places, which is
                // 20.000, so a clamped value is stored with scale 3.
                if(tmp > new decimal(20000, 0, 0, false, 3)) { tmp = new decimal(20000, 0, 0, false, 3); }
                if(tmp < new decimal(0, 0, 0, false, 3)) { tmp = new decimal(0, 0, 0, false, 3); }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN");
                }
            }
        }
        /// <summary>
        /// The range is -60.000..20.000 in 0.5 steps. Setting -75 clamps to -60.000 and is stored,
        /// while setting -12.3 is rejected and the previous threshold is kept.
        /// </summary>
        public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD
        { // Compressor Threshold
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD; }
            set 
            {
                decimal tmp = (decimal)value; //Required local variable
                if(tmp > new decimal(20000, 0, 0, false, 3)) { tmp = new decimal(20000, 0, 0, false, 3); }
                // new decimal(60000, 0, 0, true, 3) is -60.000; the negative flag makes it the
                // lower bound.
                if(tmp < new decimal(60000, 0, 0, true, 3)) { tmp = new decimal(60000, 0, 0, true, 3); }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD");
                }
            }
        }
        /// <summary>
        /// The range is 0.000..100.000 in 0.5 steps, so a value such as 10.25 is rejected while
        /// 10.5 is stored.
        /// </summary>
        public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK
        { // Compressor Attack Time
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK; }
            set 
            {
                decimal tmp = (decimal)value; //Required local variable
                if(tmp > new decimal(100000, 0, 0, false, 3)) { tmp = new decimal(100000, 0, 0, false, 3); }
                if(tmp < new decimal(0, 0, 0, false, 3)) { tmp = new decimal(0, 0, 0, false, 3); }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK");
                }
            }
        }
        /// <summary>
        /// The lower bound is 1.000, not 0: setting 0.5 clamps to 1.000, which passes and is
        /// stored. Between 1 and 20 only halves pass, so 3.2 is rejected.
        /// </summary>
        public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO
        { // Compressor Ratio
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO; }
            set 
            {
                decimal tmp = (decimal)value; //Required local variable
                if(tmp > new decimal(20000, 0, 0, false, 3)) { tmp = new decimal(20000, 0, 0, false, 3); }
                if(tmp < new decimal(1000, 0, 0, false, 3)) { tmp = new decimal(1000, 0, 0, false, 3); }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO");
                }
            }
        }
        /// <summary>
        /// Clamped to 100..2000, and every whole number in that range passes, so setting 50 stores
        /// 100 and setting 3000 stores 2000.
        /// </summary>
        public UInt16 TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE
        { // Compressor Release Time
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE; }
            set 
            {
                UInt16 tmp = (UInt16)value; //Required local variable
                if(tmp > 2000) { tmp = 2000; }
                if(tmp < 100) { tmp = 100; }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE");
                }
            }
        }
        /// <summary>
        /// Uses the same 0..2 clamp and check as the compressor enable, but is stored separately
        /// and notified under its own name.
        /// </summary>
        public byte TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        { // Delay Enable
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE; }
            set 
            {
                byte tmp = (byte)value; //Required local variable
                if(tmp > 2) { tmp = 2; }
                if(tmp < 0) { tmp = 0; }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE");
                }
            }
        }
        /// <summary>
        /// The range is 0.000..250.000 in 0.5 steps. Setting 300 clamps to 250.000, while 1.2 is
        /// rejected and the old delay is kept.
        /// </summary>
        public decimal TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY
        { // Compressor Delay Time
            get { return _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY; }
            set 
            {
                decimal tmp = (decimal)value; //Required local variable
                if(tmp > new decimal(250000, 0, 0, false, 3)) { tmp = new decimal(250000, 0, 0, false, 3); }
                if(tmp < new decimal(0, 0, 0, false, 3)) { tmp = new decimal(0, 0, 0, false, 3); }
                if (IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY = tmp;
                    OnPropertyChanged("TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY");
                }
            }
        }
        /// <summary>
        /// Clamped to UInt32.MaxValue - 255 = 4294967040, so the top 255 values of the type cannot
        /// be stored. Changing ID also changes GetHashCode.
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP014Output_LineCOMPRESSOR.ID; }
            set 
            {
                UInt32 tmp = (UInt32)value; //Required local variable
                if(tmp > UInt32.MaxValue - 255) { tmp = UInt32.MaxValue - 255; }
                if(tmp < 0) { tmp = 0; }
                if (IsValidID(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.ID= tmp;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// There is no clamping here. A null label, or one longer than 255 characters, is rejected
        /// and the old label kept; an empty string is accepted.
        /// </summary>
        public string RmrLabel
        { 
            get { return _TIMP014Output_LineCOMPRESSOR.RmrLabel; }
            set 
            { 
                string tmp = (string)value; //Required local variable
                if (IsValidRmrLabel(tmp)) 
                { 
                    _TIMP014Output_LineCOMPRESSOR.RmrLabel = tmp;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
	
        #region Static Variables
        /// <summary>
        /// Parameter numbers 1..9 match the numbers written by GetEPAConfigString and the
        /// cases in GetEPAMacroString. They also give the field order in the command payload.
        /// </summary>
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// Each MaxParameterSize is summed by GetEPAPayloadLength and passed as the size argument
        /// of the C1Packet calls in both payload methods. A change here alters the payload length
        /// and must hold for writing and reading alike.
        /// </summary>
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize { get { return 3; } }
        /// <summary>
        /// Property IDs 414 to 422 run in the same order as parameter numbers 1 to 9. No method in
        /// this class reads them.
        /// </summary>
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID { get { return 414; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber { get { return 2; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize { get { return 5; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP_PropertyID { get { return 415; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber { get { return 3; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize { get { return 6; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID { get { return 416; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber { get { return 4; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize { get { return 7; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID { get { return 417; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber { get { return 5; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize { get { return 7; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID { get { return 418; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber { get { return 6; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize { get { return 6; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO_PropertyID { get { return 419; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber { get { return 7; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize { get { return 8; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID { get { return 420; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber { get { return 8; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID { get { return 421; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber { get { return 9; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize { get { return 8; } }
        public static uint TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_PropertyID { get { return 422; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0: they are not among the numbered
        /// parameters and add nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// 1024 * 64 + 2 evaluates to 65538.
        /// </summary>
        public static uint RmrLabel_PropertyID { get { return 1024 * 64 + 2; } }
        #endregion

        #region Public Methods
        // Clear each of the properties with its default value.
        public virtual void SetDefaultValues()
        {
            // Each default passes through its setter, so it is clamped, checked and announced like
            // any other write.
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = (byte)0;
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP = (byte)0;
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = new decimal(0, 0, 0, false, 1);
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = new decimal(0, 0, 0, false, 1);
            // new decimal(100, 0, 0, false, 1) is 10.0, a multiple of 0.5, so the attack check
            // accepts it.
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = new decimal(100, 0, 0, false, 1);
            // new decimal(10, 0, 0, false, 1) is 1.0, the lowest ratio the clamp allows; a default
            // of 0 would be raised to 1.000.
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO = new decimal(10, 0, 0, false, 1);
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = 500;
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = (byte)0;
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY = new decimal(0, 0, 0, false, 1);
            ID = 0;
            // The empty label is valid; null here would be rejected and leave the label unchanged.
            RmrLabel = ""; 
        }

        /// <summary>
        /// Copies the eleven values through this object's setters rather than copying the struct,
        /// so each one is re-clamped and re-checked and raises its own PropertyChanged. Listeners
        /// see the fields change one at a time in the order below, so a handler that reads several
        /// properties may see a mix of old and new values.
        /// </summary>
        public void SetValues(CTIMP014Output_LineCOMPRESSOR timp014output_linecompressor) 
        {
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            this.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY = timp014output_linecompressor.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY;
            this.ID = timp014output_linecompressor.ID;
            this.RmrLabel = timp014output_linecompressor.RmrLabel;
        }

        /// <summary>
        /// Compares the stored struct members directly. Decimal == compares by value, so ratios of
        /// 1.0 and 1.000 are equal even though their config strings differ. A null or unrelated
        /// argument fails the is test and returns false, and an instance of a derived class is
        /// compared on these members only.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CTIMP014Output_LineCOMPRESSOR) && 
                (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) &&
    (this._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY) &&
    (this._TIMP014Output_LineCOMPRESSOR.ID == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.ID) &&
    (this._TIMP014Output_LineCOMPRESSOR.RmrLabel == ((CTIMP014Output_LineCOMPRESSOR)other)._TIMP014Output_LineCOMPRESSOR.RmrLabel);
        }

        /// <summary>
        /// Uses ID only. Objects that are Equal always share an ID, so the hashing contract holds,
        /// but objects that differ only in settings share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every field check on the stored values and stops at the first failure through
        /// &amp;&amp;. The setters store only values that pass, so this returns true once the base
        /// SetDefaultValues has run and stays true through any later property writes.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) &&
                IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY(_TIMP014Output_LineCOMPRESSOR.TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY) &&
                IsValidID(_TIMP014Output_LineCOMPRESSOR.ID) &&
                IsValidRmrLabel(_TIMP014Output_LineCOMPRESSOR.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "9,&lt;ID&gt;," and appends the nine parameter lines. With ID 7 and
        /// the defaults, the first line is "9,7,9,1,0" and the ratio line is "9,7,9,6,1.0", each
        /// ended by CR LF.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = String.Format("{0},{1},", (UInt16)9, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends to configString rather than replacing it, so the caller controls what comes
        /// before these lines. A null configString acts as empty because string concatenation
        /// treats null as empty. The 9 after configBeginning and the numbers 1 to 9 match the
        /// ParameterNumber properties.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Decimals are written with the invariant culture and keep their scale, so a clamped
            // gain appears as "20.000" and the default as "0.0".
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(1), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE);
            // Integer fields are formatted without a culture argument, while the decimal lines
            // pass the invariant culture so their separator is always a period.
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(2), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP);
            configString = configString + String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(3), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN);
            configString = configString + String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(4), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD);
            configString = configString + String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(5), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK);
            configString = configString + String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(6), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(7), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(8), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
            configString = configString + String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, (UInt16)(9), TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY);

            return;
        }

        /// <summary>
        /// Unlike GetEPAConfigString, this overwrites configString. With ID 7 the result is
        /// "9,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Writes only the sub-block and the ID, with no trailing comma or line break, unlike
            // the prefix used in GetEPAConfigString.
            configString = String.Format("{0},{1}", (UInt16)9, ID);
            return;
        }

        /// <summary>
        /// Produces "&lt;prefix&gt;,&lt;value&gt;" for one parameter; for example, prefix "M",
        /// sub-block 9 and parameter 7 with a release of 500 give "M,500". The sub-block and
        /// parameter numbers select the value but do not appear in the result.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block other than 9, or a parameter outside 1..9, returns an
            // empty string instead of the caller's previous text.
            macrostring = string.Empty;
            string configBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 9)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP);
                        break;
                    case 3:
                        // The decimal cases use the invariant culture, so a post gain of 2.5 gives
                        // "M,2.5" on every machine.
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD);
                        break;
                    case 5:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK);
                        break;
                    case 6:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE);
                        break;
                    case 8:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
                        break;
                    case 9:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY);
                        break;
                }
            }
        }

        /// <summary>
        /// Adds the nine field sizes and the ID size: 3+5+6+7+7+6+8+3+8+0 = 53, so payloadLength is
        /// always "53". The result does not depend on the current values and replaces whatever
        /// payloadLength held.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint len = 0; // Start with 0
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize; // Add the length to get the command
            len += TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize; // Add the length to get the command
            // ID contributes 0, matching its absence from the command payload.
            len += ID_MaxParameterSize;
            payloadLength = String.Format("{0}", len);
            return;
        }

        /// <summary>
        /// Appends the nine fields in parameter order with the same widths that
        /// SetEPACommandPayload reads. Changing the order or a width here breaks the round
        /// trip. ID and RmrLabel are not included.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to payload, so the caller decides what comes before it. The third argument
            // is the length of the value's default ToString text: an enable of 1 gives 1, against
            // a maximum size of 3.
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
            // A clamped post gain of 20.000 has text length 6, the same as its maximum size; a
            // value assigned with more decimal places, such as 2.50000, has length 7.
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
            // A threshold of -60.000 gives length 7 including the minus sign, matching its size of
            // 7.
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
            return;
        }

        /// <summary>
        /// Reads the fields in the same order and widths as GetEPACommandPayload, with index
        /// carried from one field to the next by ref.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
			// All nine reads share one index, which each call advances through ref, so these
			// statements must keep the order used by GetEPACommandPayload.
			int index = 0; // Start at the beginning
            // Each parsed number goes through its property setter, so out-of-range values are
            // clamped and off-step decimals are dropped without notice, keeping the previous
            // value. Convert.ToByte throws OverflowException for a number outside 0..255, and any
            // fields already assigned above stay changed.
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = (decimal)C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = (decimal)C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO = (decimal)C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize);
            // Convert.ToUInt16 throws for values above 65535. A parsed 50 passes the conversion
            // and is then clamped to 100 by the setter.
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
            TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY = (decimal)C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);
            // ID and RmrLabel are not read, so they keep their current values.
            return;
        }

        /// <summary>
        /// Accepts 0, 1 and 2 and nothing else.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(byte timp014output_linecompressor_compressor_enable)
        {
            bool valid = true;
            if(timp014output_linecompressor_compressor_enable < 0 || timp014output_linecompressor_compressor_enable > 2)
            {
                valid = false;
            }
            else 
            {
                if(((timp014output_linecompressor_compressor_enable % 1 != 0) && (timp014output_linecompressor_compressor_enable != 2) ))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 4.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_GROUP(byte timp014output_linecompressor_compressor_group)
        {
            bool valid = true;
            if(timp014output_linecompressor_compressor_group < 0 || timp014output_linecompressor_compressor_group > 4)
            {
                valid = false;
            }
            else 
            {
                if(((timp014output_linecompressor_compressor_group % 1 != 0) && (timp014output_linecompressor_compressor_group != 4) ))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Works in thousandths: the value times 1000 must lie in 0..20000 and be a multiple of
        /// 500, that is, of 0.5. For 2.5 that is 2500, which is valid; for 2.3 it is 2300,
        /// remainder 300, which is invalid.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(decimal timp014output_linecompressor_compressor_post_gain)
        {
            bool valid = true;
            // new decimal(20000000, 0, 0, false, 3) is 20000.000, which Convert.ToInt64 turns into
            // 20000, the upper bound in thousandths. Convert.ToInt64 rounds to the nearest integer
            // with ties to even, so 2.5004 becomes 2500 and passes.
            if(Convert.ToInt64(timp014output_linecompressor_compressor_post_gain * 1000) < Convert.ToInt64(new decimal(0, 0, 0, false, 3)) || Convert.ToInt64(timp014output_linecompressor_compressor_post_gain * 1000) > Convert.ToInt64(new decimal(20000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else 
            {
                // new decimal(500000, 0, 0, false, 3) is 500.000, giving the step of 500
                // thousandths. The upper bound itself is exempt from the step test.
                if((((Convert.ToInt64((timp014output_linecompressor_compressor_post_gain * 1000)) % Convert.ToInt64(new decimal(500000, 0, 0, false, 3)))) != 0)&&(timp014output_linecompressor_compressor_post_gain != new decimal(20000, 0, 0, false, 3)))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Uses the same thousandths scheme with bounds -60000 and 20000. The remainder keeps the
        /// sign of the dividend, so -12.3 gives -12300 % 500 = -300, which is non-zero and invalid,
        /// while -12.5 gives 0 and passes.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(decimal timp014output_linecompressor_compressor_threshold)
        {
            bool valid = true;
            if(Convert.ToInt64(timp014output_linecompressor_compressor_threshold * 1000) < Convert.ToInt64(new decimal(60000000, 0, 0, true, 3)) || Convert.ToInt64(timp014output_linecompressor_compressor_threshold * 1000) > Convert.ToInt64(new decimal(20000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else 
            {
                if((((Convert.ToInt64((timp014output_linecompressor_compressor_threshold * 1000)) % Convert.ToInt64(new decimal(500000, 0, 0, false, 3)))) != 0)&&(timp014output_linecompressor_compressor_threshold != new decimal(20000, 0, 0, false, 3)))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Bounds are 0 and 100000 thousandths, that is, 0 to 100, with the 500 step. 100 itself is
        /// exempt from the step, and the default 10.0 passes as 10000.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(decimal timp014output_linecompressor_compressor_attack)
        {
            bool valid = true;
            if(Convert.ToInt64(timp014output_linecompressor_compressor_attack * 1000) < Convert.ToInt64(new decimal(0, 0, 0, false, 3)) || Convert.ToInt64(timp014output_linecompressor_compressor_attack * 1000) > Convert.ToInt64(new decimal(100000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else 
            {
                if((((Convert.ToInt64((timp014output_linecompressor_compressor_attack * 1000)) % Convert.ToInt64(new decimal(500000, 0, 0, false, 3)))) != 0)&&(timp014output_linecompressor_compressor_attack != new decimal(100000, 0, 0, false, 3)))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Bounds are 1000 and 20000 thousandths, so ratios 1.0, 1.5, up to 20.0 pass. A direct
        /// call with 0.5 fails the range test, although the setter would have clamped it first.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_RATIO(decimal timp014output_linecompressor_compressor_ratio)
        {
            bool valid = true;
            if(Convert.ToInt64(timp014output_linecompressor_compressor_ratio * 1000) < Convert.ToInt64(new decimal(1000000, 0, 0, false, 3)) || Convert.ToInt64(timp014output_linecompressor_compressor_ratio * 1000) > Convert.ToInt64(new decimal(20000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else 
            {
                if((((Convert.ToInt64((timp014output_linecompressor_compressor_ratio * 1000)) % Convert.ToInt64(new decimal(500000, 0, 0, false, 3)))) != 0)&&(timp014output_linecompressor_compressor_ratio != new decimal(20000, 0, 0, false, 3)))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Accepts each whole number from 100 to 2000.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(UInt16 timp014output_linecompressor_compressor_release)
        {
            bool valid = true;
            if(timp014output_linecompressor_compressor_release < 100 || timp014output_linecompressor_compressor_release > 2000)
            {
                valid = false;
            }
            else 
            {
                if((((timp014output_linecompressor_compressor_release - 100) % 1 != 0) && (timp014output_linecompressor_compressor_release != 2000) ))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(byte timp014output_linecompressor_compressor_delay_enable)
        {
            bool valid = true;
            if(timp014output_linecompressor_compressor_delay_enable < 0 || timp014output_linecompressor_compressor_delay_enable > 2)
            {
                valid = false;
            }
            else 
            {
                if(((timp014output_linecompressor_compressor_delay_enable % 1 != 0) && (timp014output_linecompressor_compressor_delay_enable != 2) ))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Bounds are 0 and 250000 thousandths, that is, 0 to 250, in 0.5 steps; 249.5 passes and
        /// 249.7 does not.
        /// </summary>
        protected bool IsValidTIMP014Output_LineCOMPRESSOR_COMPRESSOR_DELAY(decimal timp014output_linecompressor_compressor_delay)
        {
            bool valid = true;
            if(Convert.ToInt64(timp014output_linecompressor_compressor_delay * 1000) < Convert.ToInt64(new decimal(0, 0, 0, false, 3)) || Convert.ToInt64(timp014output_linecompressor_compressor_delay * 1000) > Convert.ToInt64(new decimal(250000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else 
            {
                if((((Convert.ToInt64((timp014output_linecompressor_compressor_delay * 1000)) % Convert.ToInt64(new decimal(500000, 0, 0, false, 3)))) != 0)&&(timp014output_linecompressor_compressor_delay != new decimal(250000, 0, 0, false, 3)))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Accepts 0 through UInt32.MaxValue - 255, which is 4294967040.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if (id < 0 || id > UInt32.MaxValue - 255)
            {
                valid = false;
            }
            else 
            {
                if ((id % 1 != 0) && (id != UInt32.MaxValue - 255))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Null and labels over 255 characters fail; the empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return valid;
        }
        #endregion  

        #region Events
        /// <summary>
        ///   Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this object as sender and the name given by the caller, but
        /// only when at least one handler is attached and _SendNotification is true. The names are
        /// plain strings, so renaming a property without updating its string leaves listeners
        /// watching the old name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
