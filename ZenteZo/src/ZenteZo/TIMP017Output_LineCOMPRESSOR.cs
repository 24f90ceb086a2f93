/*
 * Holds one block of nine numeric settings plus an ID and a text label, keeps each setting within
 * fixed bounds and a fixed step, and turns the nine settings into text for outgoing commands or
 * reads them back from a payload. Every public setter first clamps the value into range, then
 * checks it with the matching IsValid helper, and only then stores it in the private struct and
 * raises PropertyChanged. An in-range value that is off the step is therefore dropped without
 * error, and the old value stays. The constructors apply defaults and copies through these same
 * setters. The static MaxParameterSize values set the field widths in the payload methods, and the
 * parameter indices 1 to 9 written by the string methods match the static ParameterNumber values.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

using ZenteZo;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so listeners hear about each accepted set. All property
    /// state lives in one private struct; the class also keeps the unknown-node lists and the
    /// notification flag.
    /// </summary>
    public class CTIMP017Output_LineCOMPRESSOR : INotifyPropertyChanged
    {

        //Private Members
        private STIMP017Output_LineCOMPRESSOR _TIMP017Output_LineCOMPRESSOR;
        #region Unknown Element / Attribute storage.
        /// <summary>
        /// Lists for XML elements and attributes. They play no part in Equals, IsValid, SetValues
        /// or any of the EPA output and parsing methods.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion
        /// <summary>
        /// Checked by OnPropertyChanged. While it is false, accepted sets still store their value
        /// but raise no event. It starts out true.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Backing store for every property. Sequential layout with Pack = 1 asks the marshaler to
        /// keep the declared field order with no padding. Inside this class the struct is read and
        /// written one field at a time.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1,   CharSet = CharSet.Auto )]
        private struct STIMP017Output_LineCOMPRESSOR
        {

            /// <summary>
            /// Each field backs the public property of the same name. Outside the constructor's
            /// label reset, only that property's setter writes it.
            /// </summary>
            public byte TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
            public byte TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
            /// <summary>
            /// Decimal fields keep the scale they were assigned with. A clamped value carries three
            /// decimal places, such as 20.000, while a default carries one, such as 0.0. The
            /// difference shows in every formatted string.
            /// </summary>
            public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
            public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
            public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
            public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
            public UInt16 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
            public byte TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY;

            /// <summary>
            /// ID and RmrLabel are not among the nine payload fields. They take part in equality,
            /// hashing and validation, and ID also heads the EPA config strings.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// A string field in a struct starts as null. The constructor replaces it before
            /// anything reads it.
            /// </summary>
            public string RmrLabel;
        };


        public CTIMP017Output_LineCOMPRESSOR()
        {
            // Sets the label field directly, bypassing the setter. The label is then non-null even
            // if an override of the virtual SetDefaultValues never assigns RmrLabel.
            _TIMP017Output_LineCOMPRESSOR.RmrLabel = string.Empty;
            // Goes through the public setters, so each default is clamped, validated and announced
            // just like a later assignment.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. this() installs the defaults first, then SetValues copies the source
        /// through the setters, so each copied value is clamped and validated again. A null
        /// argument fails as soon as SetValues reads its first property.
        /// </summary>
        public CTIMP017Output_LineCOMPRESSOR(CTIMP017Output_LineCOMPRESSOR timp017output_linecompressor)
            : this()
        {
            SetValues(timp017output_linecompressor);
        }

        ~CTIMP017Output_LineCOMPRESSOR()
        {
        }

        /// <summary>
        /// Accepts 0, 1 or 2. Larger bytes are clamped to 2 before validation, so setting 200
        /// stores 2 and raises PropertyChanged. Every byte input therefore ends up stored.
        /// </summary>
        public byte TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
            }
            set
            {
                byte newValue = value;
                if (value > 2){
                    newValue = 2;
                }

                if (value < 0){
                    newValue = 0;
                }
                
                // The validator checks the clamped value, and only a passing value is stored and
                // announced. The event fires even when the new value equals the old one.
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE");
                }
            }
        }

        /// <summary>
        /// Same pattern as COMPRESSOR_ENABLE, with the range 0 to 4: setting 9 stores 4.
        /// </summary>
        public byte TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
            }
            set
            {
                byte newValue = value;
                if (value > 4){
                    newValue = 4;
                }

                if (value < 0){
                    newValue = 0;
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP");
                }
            }
        }

        /// <summary>
        /// The range is 0.000 to 20.000 in steps of 0.5. An out-of-range input is clamped to the
        /// nearer bound, but an in-range value off the 0.5 grid fails validation and is dropped
        /// silently. For example, 25 is stored as 20.000, 7.5 is stored as 7.5, and 7.3 leaves the
        /// previous value in place.
        /// </summary>
        public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
            }
            set
            {
                decimal newValue = value;
                // new decimal(lo, mid, hi, negative, scale) with scale 3 gives 20000 / 1000 =
                // 20.000.
                if (value > new decimal(20000, 0, 0, false, 3)){
                    newValue = new decimal(20000, 0, 0, false, 3);
                }

                if (value < new decimal(0, 0, 0, false, 3)){
                    newValue = new decimal(0, 0, 0, false, 3);
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN");
                }
            }
        }

        /// <summary>
        /// The range is -60.000 to 20.000 in 0.5 steps, and the sign flag true builds the negative
        /// lower bound. Setting -75 stores -60.000, setting -12.5 is accepted, and setting -12.3 is
        /// ignored.
        /// </summary>
        public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
            }
            set
            {
                decimal newValue = value;
                if (value > new decimal(20000, 0, 0, false, 3)){
                    newValue = new decimal(20000, 0, 0, false, 3);
                }

                if (value < new decimal(60000, 0, 0, true, 3)){
                    newValue = new decimal(60000, 0, 0, true, 3);
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD");
                }
            }
        }

        /// <summary>
        /// The range is 0.000 to 100.000 in 0.5 steps. Setting 150 stores 100.000, and setting 33.3
        /// is ignored.
        /// </summary>
        public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
            }
            set
            {
                decimal newValue = value;
                if (value > new decimal(100000, 0, 0, false, 3)){
                    newValue = new decimal(100000, 0, 0, false, 3);
                }

                if (value < new decimal(0, 0, 0, false, 3)){
                    newValue = new decimal(0, 0, 0, false, 3);
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK");
                }
            }
        }

        /// <summary>
        /// The range is 1.000 to 20.000 in 0.5 steps, so setting 0 raises the value to 1.000 and
        /// stores it. 2.5 passes, while 2.25 fails because 2250 mod 500 = 250.
        /// </summary>
        public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
            }
            set
            {
                decimal newValue = value;
                if (value > new decimal(20000, 0, 0, false, 3)){
                    newValue = new decimal(20000, 0, 0, false, 3);
                }

                if (value < new decimal(1000, 0, 0, false, 3)){
                    newValue = new decimal(1000, 0, 0, false, 3);
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO");
                }
            }
        }

        /// <summary>
        /// Whole numbers from 100 to 2000. Setting 50 raises the value to 100, and setting 65000
        /// lowers it to 2000, so every UInt16 input ends up stored.
        /// </summary>
        public UInt16 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
            }
            set
            {
                UInt16 newValue = value;
                if (value > 2000){
                    newValue = 2000;
                }

                if (value < 100){
                    newValue = 100;
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE");
                }
            }
        }

        /// <summary>
        /// Same 0 to 2 clamp and check as COMPRESSOR_ENABLE.
        /// </summary>
        public byte TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            }
            set
            {
                byte newValue = value;
                if (value > 2){
                    newValue = 2;
                }

                if (value < 0){
                    newValue = 0;
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE");
                }
            }
        }

        /// <summary>
        /// The range is 0.000 to 250.000 in 0.5 steps. Setting 300 stores 250.000, and setting 0.25
        /// is ignored.
        /// </summary>
        public decimal TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY;
            }
            set
            {
                decimal newValue = value;
                if (value > new decimal(250000, 0, 0, false, 3)){
                    newValue = new decimal(250000, 0, 0, false, 3);
                }

                if (value < new decimal(0, 0, 0, false, 3)){
                    newValue = new decimal(0, 0, 0, false, 3);
                }
                
                if (IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY = newValue;
                    OnPropertyChanged("TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY");
                }
            }
        }
        /// <summary>
        /// Values above 4294967040 are clamped to it, and every other UInt32 is stored unchanged.
        /// GetHashCode uses only ID, so changing ID while the instance sits in a hash-based
        /// collection changes its hash there.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.ID;
            }
            set
            {
                UInt32 newValue = value;
                if (value > 4294967040){
                    newValue = 4294967040;
                }

                if (value < 0){
                    newValue = 0;
                }
                
                if (IsValidID(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No clamping here. A null label, or one longer than 255 characters, fails
        /// IsValidRmrLabel, and the assignment is ignored, keeping the old label.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP017Output_LineCOMPRESSOR.RmrLabel;
            }
            set
            {
                string newValue = value;
                
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP017Output_LineCOMPRESSOR.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter 1. This number matches the second index written on each EPA config line and
        /// the case label in GetEPAMacroString; the other eight settings follow the same scheme
        /// with 2 to 9.
        /// </summary>
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber
        {
            get { return 1; }
        }
        /// <summary>
        /// Width for this field in the command payload. The nine widths add up to 53 in
        /// GetEPAPayloadLength.
        /// </summary>
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize
        {
            get { return 3; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID
        {
            get { return 474; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber
        {
            get { return 2; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize
        {
            get { return 5; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP_PropertyID
        {
            get { return 475; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber
        {
            get { return 3; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID
        {
            get { return 476; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber
        {
            get { return 4; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID
        {
            get { return 477; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber
        {
            get { return 5; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID
        {
            get { return 478; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO_PropertyID
        {
            get { return 479; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize
        {
            get { return 8; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID
        {
            get { return 480; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber
        {
            get { return 8; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize
        {
            get { return 3; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID
        {
            get { return 481; }
        }

        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber
        {
            get { return 9; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize
        {
            get { return 8; }
        }
        public static UInt32 TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_PropertyID
        {
            get { return 482; }
        }

        /// <summary>
        /// ID and RmrLabel both have parameter number 0 and width 0. They add nothing to the
        /// payload length and are not written into the payload.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 ID_PropertyID
        {
            get { return 3413; }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before a derived
        /// constructor's body. Each default passes through its setter's clamp and validator, and
        /// every one lies inside its range and on its step.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = 0x0;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP = 0x0;
            // 0.0: value 0 with scale 1. It passes the 0.5 step check because 0 mod 500 is 0.
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = new decimal(0, 0, 0, false, 1);
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = new decimal(0, 0, 0, false, 1);
            // 10.0: 100 with scale 1 means 100 / 10. In thousandths it is 10000, a multiple of
            // 500.
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = new decimal(100, 0, 0, false, 1);
            // 1.0, the lowest value the RATIO setter accepts.
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO = new decimal(10, 0, 0, false, 1);
            // 0x1F4 is 500, inside the 100 to 2000 range.
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = 0x1F4;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0x0;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY = new decimal(0, 0, 0, false, 1);
            this.ID = 0x0;
            // Empty labels pass IsValidRmrLabel, so this assignment is stored and announced.
            this.RmrLabel = "";
        }

        /// <summary>
        /// Copies all eleven values from the source through this instance's setters, in declaration
        /// order, raising one PropertyChanged for each accepted value. The unknown-node lists and
        /// the event subscribers are not copied.
        /// </summary>
        public void SetValues(CTIMP017Output_LineCOMPRESSOR timp017output_linecompressor)
        {
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY = timp017output_linecompressor.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY;
            this.ID = timp017output_linecompressor.ID;
            this.RmrLabel = timp017output_linecompressor.RmrLabel;
        }

        /// <summary>
        /// Value equality over all eleven struct fields. Decimal == compares numeric value, so 10.0
        /// and 10.000 match, and string == compares the label text. Any object that is not this
        /// type or a subclass, including null, gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CTIMP017Output_LineCOMPRESSOR == false){
                return false;
            }
            return
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE &&
                _TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY &&
                _TIMP017Output_LineCOMPRESSOR.ID == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.ID &&
                _TIMP017Output_LineCOMPRESSOR.RmrLabel == ((CTIMP017Output_LineCOMPRESSOR)other)._TIMP017Output_LineCOMPRESSOR.RmrLabel;
        }

        /// <summary>
        /// Hashes ID alone. Instances that are equal always share an ID, so this agrees with
        /// Equals. Instances that differ only in other fields get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs every field validator again on the stored values and stops at the first failure.
        /// These are the same validators the setters apply before storing.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) &&
                IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY(_TIMP017Output_LineCOMPRESSOR.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY) &&
                IsValidID(_TIMP017Output_LineCOMPRESSOR.ID) &&
                IsValidRmrLabel(_TIMP017Output_LineCOMPRESSOR.RmrLabel);
        }

        /// <summary>
        /// Builds the line prefix from block number 9 and the ID: for ID 12 it is "9,12,". It then
        /// hands the prefix to the overload below, which adds to configString rather than replacing
        /// it.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            String EPAConfigCommandBeginning;

            EPAConfigCommandBeginning = String.Format("{0},{1},", (UInt16)9, ID);
            GetEPAConfigString(EPAConfigCommandBeginning, ref configString);

        }

        /// <summary>
        /// Adds nine lines, each ending in CRLF, one per parameter in order 1 to 9, each shaped as
        /// prefix, then "9,index,value". With the defaults and prefix "9,12,", the seventh line
        /// reads "9,12,9,7,500". Decimal values use InvariantCulture, so their separator is always
        /// a dot. Byte and UInt16 values are whole numbers and have no separator.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {


            configString +=  String.Format("{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)1, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE);
            configString +=  String.Format("{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)2, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP);
            // A decimal prints with its stored scale: the default prints as 0.0, and a value
            // clamped to the top prints as 20.000.
            configString +=  String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)3, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN);
            configString +=  String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)4, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD);
            configString +=  String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)5, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK);
            configString +=  String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)6, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO);
            configString +=  String.Format("{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)7, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE);
            configString +=  String.Format("{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)8, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
            configString +=  String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",  configBeginning, (UInt16)9, (UInt16)9, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY);
        }

        /// <summary>
        /// Overwrites configString with the block number and ID only, such as "9,12", with no
        /// trailing comma, unlike the config prefix.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {

            configString = String.Format("{0},{1}", (UInt16)9, ID);
        }

        /// <summary>
        /// Clears macrostring, then fills it as "prefix,value" only when subBlockNumber is 9 and
        /// parameterNumber is 1 to 9. Any other combination leaves it empty. With prefix P,
        /// sub-block 9 and parameter 7 at the defaults, the result is "P,500".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            String EPAMacroCommand = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);


            // Only block 9, the same block number the config strings use, has cases here.
            switch (subBlockNumber)
            {
                case 9:
                    switch (parameterNumber)
                    {
                        case 1:
                            {
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE);
                                break;
                            }
                        case 2:
                            {
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP);
                                break;
                            }
                        case 3:
                            {
                                // InvariantCulture keeps a dot as the separator, as in the config
                                // lines, so 12.5 is written as "P,12.5".
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN);
                                break;
                            }
                        case 4:
                            {
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD);
                                break;
                            }
                        case 5:
                            {
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK);
                                break;
                            }
                        case 6:
                            {
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO);
                                break;
                            }
                        case 7:
                            {
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE);
                                break;
                            }
                        case 8:
                            {
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
                                break;
                            }
                        case 9:
                            {
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY);
                                break;
                            }

                    }
                // Leaves the outer switch after the inner one. A parameter number outside 1 to 9
                // matches no inner case and reaches this point with macrostring still empty.
                break;
            }
        }

        /// <summary>
        /// Writes the total payload width as decimal text: 3+5+6+7+7+6+8+3+8+0 = 53, so
        /// payloadLength becomes "53". The result depends only on the static widths, not on the
        /// current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 length = 0;

            length = TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize
                + TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize
                + ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Adds the nine parameter values, in order 1 to 9, to payload using
        /// C1Packet.ConvertNumberToString, passing each value, its MaxParameterSize and the length
        /// of its ToString text. ID and RmrLabel are not written. SetEPACommandPayload reads the
        /// fields back in this same sequence, so the two orders must stay matched.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The third argument is the length of the value's text in the current culture: 1 for
            // an enable value of 0, and 3 for a RELEASE of 500.
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
            // For a decimal, ToString keeps the stored scale and uses the current culture, so 10.0
            // gives length 4 and 20.000 gives length 6.
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
        }

        /// <summary>
        /// Reads the nine parameters from payload in order 1 to 9, sharing one cursor variable
        /// across all the calls and giving each call that field's MaxParameterSize. Each result
        /// goes through the normal setter, so it is clamped and validated, and an off-step decimal
        /// is dropped with the old value kept. ID and RmrLabel are left unchanged.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            // Starts at index 0, so parameter 1 is read from the very start of the string.
            int payloadCharPos = 0;

            // Convert.ToByte throws OverflowException for a parsed number outside 0 to 255, before
            // the setter's clamp can act. Fields set earlier in this method keep their new values
            // when that happens.
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO = C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize);
            // Convert.ToUInt16 likewise throws for a result outside 0 to 65535. An in-range result
            // is then clamped to 100 to 2000 by the setter.
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
            this.TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY = C1Packet.ConvertStringToNumber(payload, ref payloadCharPos, TIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);

        }

        /// <summary>
        /// Accepts the whole values 0, 1 and 2. Setters call it after clamping, and IsValid calls
        /// it on the stored value.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(byte timp017output_linecompressor_compressor_enable)
        {
            bool bValid = true;
            //  Check minimum value.
            if (timp017output_linecompressor_compressor_enable < 0 || timp017output_linecompressor_compressor_enable > 2){
                bValid = false;
            }
            //  Check value resolution.
            else if (( timp017output_linecompressor_compressor_enable % 1 ) != 0 && timp017output_linecompressor_compressor_enable != 2){
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Accepts the whole values 0 through 4.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_GROUP(byte timp017output_linecompressor_compressor_group)
        {
            bool bValid = true;
            //  Check minimum value.
            if (timp017output_linecompressor_compressor_group < 0 || timp017output_linecompressor_compressor_group > 4){
                bValid = false;
            }
            //  Check value resolution.
            else if (( timp017output_linecompressor_compressor_group % 1 ) != 0 && timp017output_linecompressor_compressor_group != 4){
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Works in thousandths. The value times 1000, converted to Int64, must lie between 0 and
        /// 20000 and be a multiple of 500; the scale-3 constants convert to 0, 20000 and 500. So
        /// 12.5 (12500) passes and 12.3 (12300, remainder 300) fails. Convert.ToInt64 rounds to the
        /// nearest integer, so 12.5004 still passes. The top bound 20.000 also passes the step test
        /// through the explicit equality.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(decimal timp017output_linecompressor_compressor_post_gain)
        {
            bool bValid = true;
            //  Check minimum value.
            if ((Convert.ToInt64(timp017output_linecompressor_compressor_post_gain * 1000)) < (Convert.ToInt64(new decimal(0, 0, 0, false, 3))) || (Convert.ToInt64(timp017output_linecompressor_compressor_post_gain * 1000)) > (Convert.ToInt64(new decimal(20000000, 0, 0, false, 3))))
            {
                bValid = false;
            }
            //  Check value resolution.
            else if ((Convert.ToInt64(timp017output_linecompressor_compressor_post_gain * 1000)) % (Convert.ToInt64(new decimal(500000, 0, 0, false, 3))) != 0 && timp017output_linecompressor_compressor_post_gain != new decimal(20000, 0, 0, false, 3))
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// The bounds in thousandths are -60000 and 20000, with step 500. The C# remainder keeps
        /// the sign of the dividend, so -12500 % 500 is 0 and passes, while -12300 % 500 is -300
        /// and fails.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(decimal timp017output_linecompressor_compressor_threshold)
        {
            bool bValid = true;
            //  Check minimum value.
            if ((Convert.ToInt64(timp017output_linecompressor_compressor_threshold * 1000)) < (Convert.ToInt64(new decimal(60000000, 0, 0, true, 3))) || (Convert.ToInt64(timp017output_linecompressor_compressor_threshold * 1000)) > (Convert.ToInt64(new decimal(20000000, 0, 0, false, 3))))
            {
                bValid = false;
            }
            //  Check value resolution.
            else if ((Convert.ToInt64(timp017output_linecompressor_compressor_threshold * 1000)) % (Convert.ToInt64(new decimal(500000, 0, 0, false, 3))) != 0 && timp017output_linecompressor_compressor_threshold != new decimal(20000, 0, 0, false, 3))
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// The bounds in thousandths are 0 and 100000, with step 500. The default 10.0 gives 10000,
        /// a multiple of 500, so it passes.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(decimal timp017output_linecompressor_compressor_attack)
        {
            bool bValid = true;
            //  Check minimum value.
            if ((Convert.ToInt64(timp017output_linecompressor_compressor_attack * 1000)) < (Convert.ToInt64(new decimal(0, 0, 0, false, 3))) || (Convert.ToInt64(timp017output_linecompressor_compressor_attack * 1000)) > (Convert.ToInt64(new decimal(100000000, 0, 0, false, 3))))
            {
                bValid = false;
            }
            //  Check value resolution.
            else if ((Convert.ToInt64(timp017output_linecompressor_compressor_attack * 1000)) % (Convert.ToInt64(new decimal(500000, 0, 0, false, 3))) != 0 && timp017output_linecompressor_compressor_attack != new decimal(100000, 0, 0, false, 3))
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// The bounds in thousandths are 1000 and 20000, with step 500. The lowest accepted value
        /// is 1.000 and the next is 1.5.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_RATIO(decimal timp017output_linecompressor_compressor_ratio)
        {
            bool bValid = true;
            //  Check minimum value.
            if ((Convert.ToInt64(timp017output_linecompressor_compressor_ratio * 1000)) < (Convert.ToInt64(new decimal(1000000, 0, 0, false, 3))) || (Convert.ToInt64(timp017output_linecompressor_compressor_ratio * 1000)) > (Convert.ToInt64(new decimal(20000000, 0, 0, false, 3))))
            {
                bValid = false;
            }
            //  Check value resolution.
            else if ((Convert.ToInt64(timp017output_linecompressor_compressor_ratio * 1000)) % (Convert.ToInt64(new decimal(500000, 0, 0, false, 3))) != 0 && timp017output_linecompressor_compressor_ratio != new decimal(20000, 0, 0, false, 3))
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Accepts any whole number from 100 to 2000 inclusive, the same range the RELEASE setter
        /// clamps to.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(UInt16 timp017output_linecompressor_compressor_release)
        {
            bool bValid = true;
            //  Check minimum value.
            if (timp017output_linecompressor_compressor_release < 100 || timp017output_linecompressor_compressor_release > 2000){
                bValid = false;
            }
            //  Check value resolution.
            else if (( (timp017output_linecompressor_compressor_release - 100) % 1 ) != 0 && timp017output_linecompressor_compressor_release != 2000){
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Accepts the same whole values 0 to 2 as the enable check.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(byte timp017output_linecompressor_compressor_delay_enable)
        {
            bool bValid = true;
            //  Check minimum value.
            if (timp017output_linecompressor_compressor_delay_enable < 0 || timp017output_linecompressor_compressor_delay_enable > 2){
                bValid = false;
            }
            //  Check value resolution.
            else if (( timp017output_linecompressor_compressor_delay_enable % 1 ) != 0 && timp017output_linecompressor_compressor_delay_enable != 2){
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// The bounds in thousandths are 0 and 250000, with step 500. The top value 250.000 gives
        /// 250000, and 0.5 gives 500, the smallest nonzero value accepted.
        /// </summary>
        protected bool IsValidTIMP017Output_LineCOMPRESSOR_COMPRESSOR_DELAY(decimal timp017output_linecompressor_compressor_delay)
        {
            bool bValid = true;
            //  Check minimum value.
            if ((Convert.ToInt64(timp017output_linecompressor_compressor_delay * 1000)) < (Convert.ToInt64(new decimal(0, 0, 0, false, 3))) || (Convert.ToInt64(timp017output_linecompressor_compressor_delay * 1000)) > (Convert.ToInt64(new decimal(250000000, 0, 0, false, 3))))
            {
                bValid = false;
            }
            //  Check value resolution.
            else if ((Convert.ToInt64(timp017output_linecompressor_compressor_delay * 1000)) % (Convert.ToInt64(new decimal(500000, 0, 0, false, 3))) != 0 && timp017output_linecompressor_compressor_delay != new decimal(250000, 0, 0, false, 3))
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Accepts 0 up to 4294967040, matching the clamp in the ID setter.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool bValid = true;
            //  Check minimum value.
            if (id < 0 || id > 4294967040){
                bValid = false;
            }
            //  Check value resolution.
            else if (( id % 1 ) != 0 && id != 4294967040){
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Rejects null and labels longer than 255 characters. An empty label passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool bValid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                bValid = false;
            }
            return bValid;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by OnPropertyChanged with the name of the public property that was set.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached and _SendNotification is true.
        /// Every accepted set calls it with the property's own name, such as "RmrLabel", and that
        /// name is what binding listeners match against.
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
