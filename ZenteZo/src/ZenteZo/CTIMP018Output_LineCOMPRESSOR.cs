/*
 * Keeps one set of eleven compressor settings (nine numbered parameters plus an ID and a label) in
 * a private struct. Each property clamps an incoming value to its range and checks it with a
 * matching IsValid method; only then does it store the value and raise PropertyChanged. The nine
 * parameters, in order 1 to 9, are written out in three forms: as comma-separated config lines
 * under sub-block 9, as single macro values, or as a fixed-width payload built with C1Packet.
 * SetEPACommandPayload reads that payload back in the same order through the setters. Static
 * properties give each value's parameter number, payload width and property ID, and the payload
 * length is the sum of the widths. Both constructors run SetDefaultValues, so every instance
 * starts from a known, valid state.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;


namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so listeners see each value a setter accepts; values the
    /// setters reject raise no event.
    /// </summary>
    public class CTIMP018Output_LineCOMPRESSOR : INotifyPropertyChanged
    {

        #region Structs
        /// <summary>
        /// Backing store for all eleven values. Properties read and write its fields directly, and
        /// Equals and IsValid go through them field by field. Sequential layout with Pack = 1 keeps
        /// the fields in declared order without padding when the struct is marshalled.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP018Output_LineCOMPRESSOR
        {
        	public Byte TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
        	public Byte TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
        	public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
        	public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
        	public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
        	public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
        	/// <summary>
        	/// Release is a whole number held as UInt16, unlike the decimal attack and delay values
        	/// beside it.
        	/// </summary>
        	public UInt16 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
        	public Byte TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
        	public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY;
        	/// <summary>
        	/// ID and RmrLabel live in the same struct but are left out of the command payload; ID
        	/// only appears in the config-line prefixes and the group string.
        	/// </summary>
        	public UInt32 ID;
        	public String RmrLabel;
        }
        #endregion
        #region Fields
        /// <summary>
        /// The one instance of the struct; since it is a value type held in a field, setters change
        /// its fields in place.
        /// </summary>
        private STIMP018Output_LineCOMPRESSOR _TIMP018Output_LineCOMPRESSOR;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate for OnPropertyChanged: while this is false, no PropertyChanged event is raised even
        /// when a setter stores a new value.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructors
        public CTIMP018Output_LineCOMPRESSOR()
        {
            // Sets the string field directly so it is not null from the start. SetDefaultValues
            // then resets every value, including this one, through the validating setters.
            _TIMP018Output_LineCOMPRESSOR.RmrLabel = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. this() first installs the defaults, then SetValues copies each value
        /// from the source through the setters, so the copy passes the same clamping and checks. A
        /// null argument throws NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP018Output_LineCOMPRESSOR(CTIMP018Output_LineCOMPRESSOR timp018output_linecompressor)
            : this()
        {
            SetValues(timp018output_linecompressor);
        }

        ~CTIMP018Output_LineCOMPRESSOR()
        {
        }
        #endregion

        #region Properties
        public Byte TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE); }
            // Byte can't be negative, so only the upper clamp acts: 7 becomes 2. The validator
            // then accepts every whole value from 0 to 2, so the clamped value is always stored.
            // PropertyChanged fires even when the new value equals the old one.
            set { Byte newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = value; if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE > 2) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = 2; } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE < 0) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = 0; } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE"); } }
        }

        public Byte TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP); }
            // Same pattern as the enable setter with an upper limit of 4: 9 is stored as 4, and
            // any value from 0 to 4 is accepted and stored.
            set { Byte newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = value; if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP > 4) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = 4; } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP < 0) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = 0; } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP"); } }
        }

        public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN); }
            // Clamps to 0 .. 20 (the limit is 20.000 at scale 3), then stores only values the
            // validator accepts: multiples of 0.5, or exactly 20. For example 25 is stored as
            // 20.000 and 3.5 is stored. 3.2 fails the check, so the old value stays and no event
            // fires. The outer equality test only skips the upper clamp when the value already
            // equals the limit.
            set { Decimal newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = value; if (new Decimal(20000, 0, 0, false, 3) != newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN) if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN > new Decimal(20000, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = new Decimal(20000, 0, 0, false, 3); } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN < new Decimal(0, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = new Decimal(0, 0, 0, false, 3); } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN"); } }
        }

        public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD); }
            // Clamps to -60 .. 20, then requires a multiple of 0.5 like the other decimal setters.
            // -75 becomes -60.000 and is stored; -12.25 is rejected silently and the previous
            // threshold stays in place.
            set { Decimal newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = value; if (new Decimal(20000, 0, 0, false, 3) != newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD) if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD > new Decimal(20000, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = new Decimal(20000, 0, 0, false, 3); } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD < new Decimal(60000, 0, 0, true, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = new Decimal(60000, 0, 0, true, 3); } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD"); } }
        }

        public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK); }
            // Range is 0 .. 100 with a 0.5 step. A value clamped from above is stored as 100.000,
            // and that scale of three decimal places shows when it is later formatted.
            set { Decimal newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = value; if (new Decimal(100000, 0, 0, false, 3) != newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK) if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK > new Decimal(100000, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = new Decimal(100000, 0, 0, false, 3); } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK < new Decimal(0, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = new Decimal(0, 0, 0, false, 3); } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK"); } }
        }

        public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO); }
            // The lower limit here is 1 rather than 0: 0.5 is raised to 1.000 and stored, 25
            // becomes 20.000, and 2.5 passes the 0.5-step check.
            set { Decimal newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = value; if (new Decimal(20000, 0, 0, false, 3) != newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO) if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO > new Decimal(20000, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = new Decimal(20000, 0, 0, false, 3); } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO < new Decimal(1000, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = new Decimal(1000, 0, 0, false, 3); } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO"); } }
        }

        public UInt16 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE); }
            // Whole numbers from 100 to 2000: 50 is raised to 100 and 3000 lowered to 2000. Every
            // value left in that range passes the release validator, so it is always stored.
            set { UInt16 newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = value; if (2000 != newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE) if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE > 2000) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = 2000; } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE < 100) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = 100; } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE"); } }
        }

        public Byte TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE); }
            // Same 0 .. 2 clamp and check as the enable property.
            set { Byte newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = value; if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE > 2) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 2; } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE < 0) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0; } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE"); } }
        }

        public Decimal TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY); }
            // Range 0 .. 250 with a 0.5 step. 300 is stored as 250.000 and 12.5 is stored as
            // given; 12.3 is dropped without an event.
            set { Decimal newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = value; if (new Decimal(250000, 0, 0, false, 3) != newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY) if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY > new Decimal(250000, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = new Decimal(250000, 0, 0, false, 3); } if (newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY < new Decimal(0, 0, 0, false, 3)) { newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = new Decimal(0, 0, 0, false, 3); } if (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY(newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY)) { _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = newTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY; OnPropertyChanged("TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY"); } }
        }

        public UInt32 ID
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.ID); }
            // Clamps to 4294967040, the same upper limit IsValidID uses, so any UInt32 ends up
            // stored: 4294967295 becomes 4294967040.
            set { UInt32 newID = value; if (4294967040 != newID) if (newID > 4294967040) { newID = 4294967040; } if (newID < 0) { newID = 0; } if (IsValidID(newID)) { _TIMP018Output_LineCOMPRESSOR.ID = newID; OnPropertyChanged("ID"); } }
        }

        public String RmrLabel
        {
            get { return (_TIMP018Output_LineCOMPRESSOR.RmrLabel); }
            // No clamping or trimming here. A null or a string longer than 255 characters fails
            // IsValidRmrLabel and is ignored, leaving the previous label.
            set { String newRmrLabel = value; if (IsValidRmrLabel(newRmrLabel)) { _TIMP018Output_LineCOMPRESSOR.RmrLabel = newRmrLabel; OnPropertyChanged("RmrLabel"); } }
        }
        #endregion

        #region Data Format Constants
        /// <summary>
        /// Each value has three constants. ParameterNumber is the number written for it in
        /// GetEPAConfigString and matched in GetEPAMacroString. MaxParameterSize is its width in
        /// the command payload. PropertyID is a fixed number per value.
        /// </summary>
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber { get { return (1); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize { get { return (3); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID { get { return (534); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber { get { return (2); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize { get { return (5); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP_PropertyID { get { return (535); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber { get { return (3); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize { get { return (6); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID { get { return (536); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber { get { return (4); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize { get { return (7); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID { get { return (537); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber { get { return (5); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize { get { return (7); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID { get { return (538); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber { get { return (6); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize { get { return (6); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO_PropertyID { get { return (539); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber { get { return (7); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize { get { return (8); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID { get { return (540); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber { get { return (8); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize { get { return (3); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID { get { return (541); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber { get { return (9); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize { get { return (8); } }
        public static UInt32 TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_PropertyID { get { return (542); } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. They are not among the nine payload
        /// fields, and the ID's zero width adds nothing to GetEPAPayloadLength.
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return (0); } }
        public static UInt32 ID_MaxParameterSize { get { return (0); } }
        public static UInt32 ID_PropertyID { get { return (3413); } }
        public static UInt32 RmrLabel_ParameterNumber { get { return (0); } }
        public static UInt32 RmrLabel_MaxParameterSize { get { return (0); } }
        public static UInt32 RmrLabel_PropertyID { get { return (65538); } }
        #endregion

        #region Methods
        /// <summary>
        /// Virtual so derived classes can change the defaults. Each assignment goes through its
        /// setter, so defaults are clamped, validated and announced like any other value.
        /// </summary>
        virtual public void SetDefaultValues()
        {
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = 0;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = 0;
			// new Decimal(0, 0, 0, false, 1) is 0.0 with one decimal place kept, so the default
			// prints as 0.0 in config and macro strings.
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = new Decimal(0, 0, 0, false, 1);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = new Decimal(0, 0, 0, false, 1);
			// 100 at scale 1 is 10.0 for attack, and 10 at scale 1 below is 1.0 for ratio. Both
			// sit on the 0.5 step, and 1.0 is the lowest ratio the setter allows.
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = new Decimal(100, 0, 0, false, 1);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = new Decimal(10, 0, 0, false, 1);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = 500;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = new Decimal(0, 0, 0, false, 1);
			// ID 0 and an empty label both pass their checks, so both are stored.
			ID = 0;
			RmrLabel = "";
        }

        /// <summary>
        /// Copies the source's values one by one through this object's setters, firing
        /// PropertyChanged for each. Since the source's values already passed the same checks, each
        /// one is stored unchanged, ID and label included, so the copy compares equal to the
        /// source.
        /// </summary>
        public void SetValues(CTIMP018Output_LineCOMPRESSOR timp018output_linecompressor)
        {
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = timp018output_linecompressor.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY;
			ID = timp018output_linecompressor.ID;
			RmrLabel = timp018output_linecompressor.RmrLabel;
        }

        /// <summary>
        /// Compares all eleven stored values; anything that is not this type, including null, is
        /// unequal.
        /// </summary>
        public override bool Equals(Object other)
        {
            if ( !(other is CTIMP018Output_LineCOMPRESSOR) )
                return (false);
            // Decimal == compares numerically, so 20 and 20.000 are equal even though they format
            // differently. The label is compared with string ==, which is ordinal and
            // case-sensitive.
            return (_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE && _TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY && _TIMP018Output_LineCOMPRESSOR.ID == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.ID && _TIMP018Output_LineCOMPRESSOR.RmrLabel == ((CTIMP018Output_LineCOMPRESSOR)other)._TIMP018Output_LineCOMPRESSOR.RmrLabel);
        }

        /// <summary>
        /// Uses only ID, which any two equal objects share, so the hash agrees with Equals. Objects
        /// with the same ID but other differences share a hash. Changing ID on an object already
        /// placed in a hash-based collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs every per-value check over the stored fields. Setters store a value only after its
        /// check passes, so an instance built through these constructors and setters reports true.
        /// </summary>
        virtual public bool IsValid()
        {
            return (IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) && IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY(_TIMP018Output_LineCOMPRESSOR.TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY) && IsValidID(_TIMP018Output_LineCOMPRESSOR.ID) && IsValidRmrLabel(_TIMP018Output_LineCOMPRESSOR.RmrLabel));
        }

        /// <summary>
        /// Builds the line prefix "9,{ID}," and hands it to the overload below, which appends to
        /// whatever configString already holds.
        /// </summary>
        virtual public void GetEPAConfigString(ref String configString)
        {
            String configBeginning = String.Format("{0},{1},", (UInt16)9, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends nine lines, one per parameter in order 1 to 9. Each line holds the prefix,
        /// sub-block 9, the parameter number and the value, and ends in CR LF. With ID 5 and the
        /// defaults, the first line is 9,5,9,1,0 and the attack line is 9,5,9,5,10.0. Callers may
        /// pass any other prefix.
        /// </summary>
        virtual public void GetEPAConfigString(String configBeginning, ref String configString)
        {
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(1), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(2), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP);
			// Decimal values are formatted with the invariant culture, so the decimal separator is
			// a dot whatever the machine's culture; the whole-number lines are formatted without a
			// culture argument.
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(3), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(4), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(5), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(6), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(7), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(8), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(9), (UInt16)(9), TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY);
        }

        /// <summary>
        /// Replaces configString rather than appending, and writes "9,{ID}" with no trailing comma,
        /// unlike the prefix built in GetEPAConfigString.
        /// </summary>
        virtual public void GetEPAGroupConfigString(ref String configString)
        {
            configString = String.Format("{0},{1}", (UInt16)9, ID);
        }

        /// <summary>
        /// Looks up one parameter by number and sets macrostring to "{prefix},{value}". The result
        /// is cleared first, so a sub-block other than 9 or a parameter number outside 1 to 9
        /// leaves it empty. For prefix "M", sub-block 9, parameter 7 and the default release, the
        /// result is "M,500".
        /// </summary>
        virtual public void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = String.Empty;
            String macroStringPrefix = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub-block 9 is handled here; the case numbers match the ParameterNumber
            // constants.
            if (9 == subBlockNumber)
            {
                switch (parameterNumber)
                {
					case 1: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE
					{
						// Whole-number values are formatted without a culture argument, as in
						// GetEPAConfigString.
						macrostring = String.Format("{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE);
						break;
					}
					case 2: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP);
						break;
					}
					case 3: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN
					{
						// Decimals keep their scale in the text: a post gain clamped to 20.000
						// gives "{prefix},20.000", while the default gives "{prefix},0.0".
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN);
						break;
					}
					case 4: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD
					{
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD);
						break;
					}
					case 5: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK
					{
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK);
						break;
					}
					case 6: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO
					{
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO);
						break;
					}
					case 7: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE);
						break;
					}
					case 8: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
						break;
					}
					case 9: //TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY
					{
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY);
						break;
					}
                }
            }
        }

        /// <summary>
        /// Reports the payload width as text: the nine MaxParameterSize values plus ID's sum to
        /// 3+5+6+7+7+6+8+3+8+0 = 53. So payloadLength becomes "53" whatever the current values are.
        /// </summary>
        virtual public void GetEPAPayloadLength(ref String payloadLength)
        {
			UInt32 payloadLengthInternal = 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize + 	TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize + 	ID_MaxParameterSize;
            payloadLength = String.Format("{0}", payloadLengthInternal);
        }

        /// <summary>
        /// Appends the nine values in parameter order, each passed to
        /// C1Packet.ConvertNumberToString with its MaxParameterSize and the length of its
        /// ToString() text. The order and widths must match SetEPACommandPayload, which reads the
        /// fields back in the same sequence. ID and RmrLabel are not included.
        /// </summary>
        virtual public void GetEPACommandPayload(ref String payload)
        {
			// The third argument is the length of the value's text under the current culture: 1
			// for an enable value of 1, 3 for the default release of 500.
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
        }

        /// <summary>
        /// Reads the nine values from payload in the order GetEPACommandPayload writes them, using
        /// each MaxParameterSize as the field width. Each value is assigned through its setter, so
        /// parsed values are clamped and off-step ones leave the old value. ID and RmrLabel are not
        /// touched.
        /// </summary>
        virtual public void SetEPACommandPayload(string payload)
        {
            // Passed by ref to every ConvertStringToNumber call so each read can carry on from
            // where the previous one left the offset.
            int startOffset = 0;
			// Convert.ToByte and Convert.ToUInt16 throw OverflowException when the parsed number
			// is outside the target type's range. Values assigned before that point stay set.
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN = C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD = C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK = C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO = C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize);
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
			TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY = C1Packet.ConvertStringToNumber(payload, ref startOffset, TIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);
        }

        /// <summary>
        /// Accepts 0 to 2. Any whole number divides evenly by 1, so every value in that range
        /// passes the second test as well.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ENABLE(Byte timp018output_linecompressor_compressor_enable)
        {
            bool valid = true;
            if (timp018output_linecompressor_compressor_enable < 0 || timp018output_linecompressor_compressor_enable > 2)
            {
                valid = false;
            }
            else if (timp018output_linecompressor_compressor_enable % 1 != 0 && timp018output_linecompressor_compressor_enable != 2)
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Accepts every value from 0 to 4, by the same reasoning as the enable check.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_GROUP(Byte timp018output_linecompressor_compressor_group)
        {
            bool valid = true;
            if (timp018output_linecompressor_compressor_group < 0 || timp018output_linecompressor_compressor_group > 4)
            {
                valid = false;
            }
            else if (timp018output_linecompressor_compressor_group % 1 != 0 && timp018output_linecompressor_compressor_group != 4)
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Works in thousandths. The value times 1000 is rounded to a whole number with
        /// Convert.ToInt64 and must lie in 0 .. 20000. It must also be a multiple of 500 unless the
        /// value is exactly 20. For 3.5: 3500 % 500 = 0, so it is valid; for 3.2: 3200 % 500 = 200,
        /// so it is invalid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_POST_GAIN(Decimal timp018output_linecompressor_compressor_post_gain)
        {
            bool valid = true;
            // Convert.ToInt64 rounds to the nearest whole number with ties to even, so a value
            // like 0.0004 scales to 0.4, rounds to 0 and passes.
            if (Convert.ToInt64(timp018output_linecompressor_compressor_post_gain * 1000) < Convert.ToInt64(new Decimal(0, 0, 0, false, 3)) || Convert.ToInt64(timp018output_linecompressor_compressor_post_gain * 1000) > Convert.ToInt64(new Decimal(20000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp018output_linecompressor_compressor_post_gain * 1000) % Convert.ToInt64(new Decimal(500000, 0, 0, false, 3)) != 0 && timp018output_linecompressor_compressor_post_gain != new Decimal(20000, 0, 0, false, 3))
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Same scheme as post gain with a range of -60000 .. 20000 thousandths, that is -60 to 20.
        /// For -12.5: -12500 % 500 = 0, so it is valid; the C# remainder takes the sign of the
        /// dividend, and negative multiples of 500 still give 0.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_THRESHOLD(Decimal timp018output_linecompressor_compressor_threshold)
        {
            bool valid = true;
            if (Convert.ToInt64(timp018output_linecompressor_compressor_threshold * 1000) < Convert.ToInt64(new Decimal(60000000, 0, 0, true, 3)) || Convert.ToInt64(timp018output_linecompressor_compressor_threshold * 1000) > Convert.ToInt64(new Decimal(20000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp018output_linecompressor_compressor_threshold * 1000) % Convert.ToInt64(new Decimal(500000, 0, 0, false, 3)) != 0 && timp018output_linecompressor_compressor_threshold != new Decimal(20000, 0, 0, false, 3))
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// 0 to 100 in 0.5 steps, checked in thousandths as 0 .. 100000 with a step of 500. The
        /// default 10.0 gives 10000, which passes.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_ATTACK(Decimal timp018output_linecompressor_compressor_attack)
        {
            bool valid = true;
            if (Convert.ToInt64(timp018output_linecompressor_compressor_attack * 1000) < Convert.ToInt64(new Decimal(0, 0, 0, false, 3)) || Convert.ToInt64(timp018output_linecompressor_compressor_attack * 1000) > Convert.ToInt64(new Decimal(100000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp018output_linecompressor_compressor_attack * 1000) % Convert.ToInt64(new Decimal(500000, 0, 0, false, 3)) != 0 && timp018output_linecompressor_compressor_attack != new Decimal(100000, 0, 0, false, 3))
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Range 1 .. 20 in 0.5 steps, checked in thousandths as 1000 .. 20000 with step 500. So
        /// 1.5 (1500) passes, and 0.5 (500) fails the lower bound.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RATIO(Decimal timp018output_linecompressor_compressor_ratio)
        {
            bool valid = true;
            if (Convert.ToInt64(timp018output_linecompressor_compressor_ratio * 1000) < Convert.ToInt64(new Decimal(1000000, 0, 0, false, 3)) || Convert.ToInt64(timp018output_linecompressor_compressor_ratio * 1000) > Convert.ToInt64(new Decimal(20000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp018output_linecompressor_compressor_ratio * 1000) % Convert.ToInt64(new Decimal(500000, 0, 0, false, 3)) != 0 && timp018output_linecompressor_compressor_ratio != new Decimal(20000, 0, 0, false, 3))
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Accepts 100 to 2000. The step test subtracts the lower limit before taking the remainder
        /// by 1, so every whole value in range passes.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_RELEASE(UInt16 timp018output_linecompressor_compressor_release)
        {
            bool valid = true;
            if (timp018output_linecompressor_compressor_release < 100 || timp018output_linecompressor_compressor_release > 2000)
            {
                valid = false;
            }
            else if ((timp018output_linecompressor_compressor_release - 100) % 1 != 0 && timp018output_linecompressor_compressor_release != 2000)
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Same 0 to 2 check as the enable value.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(Byte timp018output_linecompressor_compressor_delay_enable)
        {
            bool valid = true;
            if (timp018output_linecompressor_compressor_delay_enable < 0 || timp018output_linecompressor_compressor_delay_enable > 2)
            {
                valid = false;
            }
            else if (timp018output_linecompressor_compressor_delay_enable % 1 != 0 && timp018output_linecompressor_compressor_delay_enable != 2)
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// 0 to 250 in 0.5 steps, checked in thousandths as 0 .. 250000 with step 500. 12.5 gives
        /// 12500 and passes; 12.3 gives 12300 and fails.
        /// </summary>
        protected bool IsValidTIMP018Output_LineCOMPRESSOR_COMPRESSOR_DELAY(Decimal timp018output_linecompressor_compressor_delay)
        {
            bool valid = true;
            if (Convert.ToInt64(timp018output_linecompressor_compressor_delay * 1000) < Convert.ToInt64(new Decimal(0, 0, 0, false, 3)) || Convert.ToInt64(timp018output_linecompressor_compressor_delay * 1000) > Convert.ToInt64(new Decimal(250000000, 0, 0, false, 3)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp018output_linecompressor_compressor_delay * 1000) % Convert.ToInt64(new Decimal(500000, 0, 0, false, 3)) != 0 && timp018output_linecompressor_compressor_delay != new Decimal(250000, 0, 0, false, 3))
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Accepts 0 through 4294967040. The ID setter clamps to the same limit, so this check
        /// passes for any stored ID.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if (id < 0 || id > 4294967040)
            {
                valid = false;
            }
            else if (id % 1 != 0 && id != 4294967040)
            {
                valid = false;
            }
            return (valid);
        }

        /// <summary>
        /// Null is rejected, and so is any string longer than 255 characters; the empty string is
        /// accepted.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool valid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return (valid);
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Declared virtual, so derived classes may override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when a handler is attached and _SendNotification is true. The
            // handler receives the property name exactly as the setter passes it.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
