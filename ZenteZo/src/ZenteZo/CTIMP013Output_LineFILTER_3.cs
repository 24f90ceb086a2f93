/*
 * Holds one block of filter settings (a numeric type, five text fields, an enable flag, an ID and
 * a label) in a private struct. Properties check each assignment and raise PropertyChanged when
 * they accept it. Numeric setters first clamp to their upper bound, while a rejected text value is
 * dropped silently and the old value stays. The fields are written out as comma-separated config
 * lines keyed by sub-block 4 and parameter numbers 1–7, as single-parameter macro strings, and as
 * a fixed-width command payload, which SetEPACommandPayload reads back in the same field order.
 * The static ParameterNumber and MaxParameterSize properties supply the numbers these formats
 * share, and PropertyID gives a number per field.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;


namespace ZenteZo
{
    
    
    /// <summary>
    /// Every public property reads or writes one field of the private struct. A setter either
    /// stores the value and notifies, or leaves the struct untouched without throwing, so callers
    /// cannot tell from the assignment itself whether a value was rejected.
    /// </summary>
    public class CTIMP013Output_LineFILTER_3 : INotifyPropertyChanged
    {
        
        /// <summary>
        /// A value-type holder, so all nine fields live inline in the object. Until the constructor
        /// runs, its strings are null and its numbers are zero.
        /// </summary>
        private CTIMP013Output_LineFILTER_3.STIMP013Output_LineFILTER_3 _TIMP013Output_LineFILTER_3;
        
        protected System.Collections.Generic.List<XElement> _UnknownNodes = new List<XElement>();
        
        protected System.Collections.Generic.List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        
        /// <summary>
        /// Checked by OnPropertyChanged. While it is false, setters still store accepted values but
        /// raise no event.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// Builds a fully valid instance: every string is empty and TYPE, ENABLE and ID are zero.
        /// No handler can be attached during construction, so the setter calls made here raise no
        /// events.
        /// </summary>
        public CTIMP013Output_LineFILTER_3()
        {
            // The struct's strings start as null, and IsValid rejects null. Setting them directly
            // here means the instance never holds a null string, even before SetDefaultValues
            // runs.
            this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = string.Empty;
            this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = string.Empty;
            this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = string.Empty;
            this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = string.Empty;
            this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = string.Empty;
            this._TIMP013Output_LineFILTER_3.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor's own body.
            this.SetDefaultValues();
        }
        
        /// <summary>
        /// Chains to the default constructor first, so defaults are in place, then copies the other
        /// instance field by field through the validating setters. A null argument throws
        /// NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP013Output_LineFILTER_3(CTIMP013Output_LineFILTER_3 timp013output_linefilter_3) :
                this()
        {
            this.SetValues(timp013output_linefilter_3);
        }
        
        ~CTIMP013Output_LineFILTER_3()
        {
        }
        
        /// <summary>
        /// Values above 11 are stored as 11 instead of being rejected. For example, assigning 200
        /// stores 11 and raises PropertyChanged for this property. An event is raised on every
        /// accepted assignment, even when the value does not change.
        /// </summary>
        public byte TIMP013Output_LineFILTER_3_FILTER_3_TYPE
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE;
            }
            set
            {
                byte timp013output_linefilter_3_filter_3_type = value;
                if ((timp013output_linefilter_3_filter_3_type > 11))
                {
                    timp013output_linefilter_3_filter_3_type = 11;
                }
                if ((timp013output_linefilter_3_filter_3_type < 0))
                {
                    timp013output_linefilter_3_filter_3_type = 0;
                }
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_TYPE(timp013output_linefilter_3_filter_3_type))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = timp013output_linefilter_3_filter_3_type;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_TYPE");
                }
            }
        }
        
        /// <summary>
        /// A null value or one longer than 10 characters is ignored: the old text stays and no
        /// event is raised. The empty string is accepted, and the 10-character limit is what keeps
        /// the payload slice for this field in step.
        /// </summary>
        public string TIMP013Output_LineFILTER_3_FILTER_3_FCY
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY;
            }
            set
            {
                string timp013output_linefilter_3_filter_3_fcy = value;
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_FCY(timp013output_linefilter_3_filter_3_fcy))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = timp013output_linefilter_3_filter_3_fcy;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_FCY");
                }
            }
        }
        
        /// <summary>
        /// Same rule as FCY with a 7-character limit, matching the 7-character payload slice. A
        /// null value or an 8-character value leaves the current value in place.
        /// </summary>
        public string TIMP013Output_LineFILTER_3_FILTER_3_GAIN
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN;
            }
            set
            {
                string timp013output_linefilter_3_filter_3_gain = value;
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_GAIN(timp013output_linefilter_3_filter_3_gain))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = timp013output_linefilter_3_filter_3_gain;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_GAIN");
                }
            }
        }
        
        /// <summary>
        /// Accepts null-free text of at most 7 characters, the width of its payload slice.
        /// </summary>
        public string TIMP013Output_LineFILTER_3_FILTER_3_SLOPE
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE;
            }
            set
            {
                string timp013output_linefilter_3_filter_3_slope = value;
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_SLOPE(timp013output_linefilter_3_filter_3_slope))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = timp013output_linefilter_3_filter_3_slope;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_SLOPE");
                }
            }
        }
        
        /// <summary>
        /// Accepts null-free text of at most 3 characters. For example, "12" is stored and "1234"
        /// is ignored.
        /// </summary>
        public string TIMP013Output_LineFILTER_3_FILTER_3_SFT
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT;
            }
            set
            {
                string timp013output_linefilter_3_filter_3_sft = value;
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_SFT(timp013output_linefilter_3_filter_3_sft))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = timp013output_linefilter_3_filter_3_sft;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_SFT");
                }
            }
        }
        
        /// <summary>
        /// Accepts null-free text of at most 7 characters, the width of its payload slice.
        /// </summary>
        public string TIMP013Output_LineFILTER_3_FILTER_3_BW
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW;
            }
            set
            {
                string timp013output_linefilter_3_filter_3_bw = value;
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_BW(timp013output_linefilter_3_filter_3_bw))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = timp013output_linefilter_3_filter_3_bw;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_BW");
                }
            }
        }
        
        /// <summary>
        /// Values above 2 are stored as 2. For example, assigning 5 stores 2, so the stored flag is
        /// always 0, 1 or 2.
        /// </summary>
        public byte TIMP013Output_LineFILTER_3_FILTER_3_ENABLE
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE;
            }
            set
            {
                byte timp013output_linefilter_3_filter_3_enable = value;
                if ((timp013output_linefilter_3_filter_3_enable > 2))
                {
                    timp013output_linefilter_3_filter_3_enable = 2;
                }
                if ((timp013output_linefilter_3_filter_3_enable < 0))
                {
                    timp013output_linefilter_3_filter_3_enable = 0;
                }
                if (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_ENABLE(timp013output_linefilter_3_filter_3_enable))
                {
                    this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = timp013output_linefilter_3_filter_3_enable;
                    this.OnPropertyChanged("TIMP013Output_LineFILTER_3_FILTER_3_ENABLE");
                }
            }
        }
        
        /// <summary>
        /// Values above 4294967040 are stored as 4294967040, so assigning uint.MaxValue
        /// (4294967295) stores 4294967040. ID is written into every config-line prefix and is the
        /// only input to GetHashCode.
        /// </summary>
        public uint ID
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.ID;
            }
            set
            {
                uint id = value;
                if ((id > 4294967040))
                {
                    id = 4294967040;
                }
                if ((id < 0))
                {
                    id = 0;
                }
                if (this.IsValidID(id))
                {
                    this._TIMP013Output_LineFILTER_3.ID = id;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Accepts any non-null text of up to 255 characters. The label takes part in Equals and
        /// IsValid but is not written by any of the EPA string or payload methods.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return this._TIMP013Output_LineFILTER_3.RmrLabel;
            }
            set
            {
                string rmrlabel = value;
                if (this.IsValidRmrLabel(rmrlabel))
                {
                    this._TIMP013Output_LineFILTER_3.RmrLabel = rmrlabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }
        
        
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_TYPE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_TYPE_ParameterNumber
        {
            get
            {
                // Parameter numbers 1–7 are the second number on each config line and the
                // parameterNumber that GetEPAMacroString switches on.
                return 1;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_TYPE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize
        {
            get
            {
                // Passed as the width argument to C1Packet.ConvertNumberToString and
                // ConvertStringToNumber for TYPE, and counted in GetEPAPayloadLength.
                return 3;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_TYPE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_TYPE_PropertyID
        {
            get
            {
                // The property IDs for the seven parameters run 325–331 in the same order as their
                // parameter numbers 1–7.
                return 325;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_FCY
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_FCY
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize
        {
            get
            {
                // This width of 10 matches the FCY length check and the 10-character slice in
                // SetEPACommandPayload.
                return 10;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_FCY
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_FCY_PropertyID
        {
            get
            {
                return 326;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_GAIN
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_GAIN
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize
        {
            get
            {
                // This width of 7 matches the GAIN length check and the 7-character slice in
                // SetEPACommandPayload.
                return 7;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_GAIN
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_GAIN_PropertyID
        {
            get
            {
                return 327;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_SLOPE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_SLOPE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize
        {
            get
            {
                // This width of 7 matches the SLOPE length check and its 7-character payload
                // slice.
                return 7;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_SLOPE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_SLOPE_PropertyID
        {
            get
            {
                return 328;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_SFT
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_SFT
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize
        {
            get
            {
                // This width of 3 matches the SFT length check and its 3-character payload slice.
                return 3;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_SFT
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_SFT_PropertyID
        {
            get
            {
                return 329;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_BW
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_BW
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize
        {
            get
            {
                // This width of 7 matches the BW length check and its 7-character payload slice.
                return 7;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_BW
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_BW_PropertyID
        {
            get
            {
                return 330;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for TIMP013Output_LineFILTER_3_FILTER_3_ENABLE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for TIMP013Output_LineFILTER_3_FILTER_3_ENABLE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize
        {
            get
            {
                // Used only as the width argument for converting ENABLE to and from the payload,
                // and in the payload length sum. There is no string check against it.
                return 6;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for TIMP013Output_LineFILTER_3_FILTER_3_ENABLE
        /// </summary>
        public static uint TIMP013Output_LineFILTER_3_FILTER_3_ENABLE_PropertyID
        {
            get
            {
                return 331;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for ID
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                // ID has no numbered line of its own. It travels inside the configBeginning prefix
                // instead.
                return 0;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for ID
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                // Contributes 0 to GetEPAPayloadLength.
                return 0;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for ID
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Parameter Number for RmrLabel
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                // Zero because the label is not part of any config line, macro or payload.
                return 0;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Max parameter size for RmrLabel
        /// </summary>
        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Retorna:
        ///     Property ID for RmrLabel
        /// </summary>
        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }
        
        /// <summary>
        /// Resets through the setters rather than the struct, so on a live instance each assignment
        /// raises PropertyChanged when handlers are attached and notification is on. Every default
        /// passes its validator, so none is dropped.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = 0;
            this.TIMP013Output_LineFILTER_3_FILTER_3_FCY = "";
            this.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = "";
            this.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = "";
            this.TIMP013Output_LineFILTER_3_FILTER_3_SFT = "";
            this.TIMP013Output_LineFILTER_3_FILTER_3_BW = "";
            this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }
        
        /// <summary>
        /// Copies each field through its setter, so every value is checked again. A source built by
        /// this class holds only values the same checks already accepted. A null argument throws on
        /// the first line, before any field of this instance changes.
        /// </summary>
        public void SetValues(CTIMP013Output_LineFILTER_3 timp013output_linefilter_3)
        {
            this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE;
            this.TIMP013Output_LineFILTER_3_FILTER_3_FCY = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY;
            this.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN;
            this.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE;
            this.TIMP013Output_LineFILTER_3_FILTER_3_SFT = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT;
            this.TIMP013Output_LineFILTER_3_FILTER_3_BW = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_BW;
            this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = timp013output_linefilter_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE;
            this.ID = timp013output_linefilter_3.ID;
            this.RmrLabel = timp013output_linefilter_3.RmrLabel;
        }
        
        /// <summary>
        /// Compares the raw struct fields of both instances; C# allows reading another instance's
        /// private field within the same class. String == is an ordinal value comparison, and a
        /// null or foreign-typed argument fails the is test and returns false. A derived-class
        /// instance can compare equal to a base instance.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CTIMP013Output_LineFILTER_3 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE) 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY) 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN) 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE) 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT) 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW) 
                        && ((this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE) 
                        && ((this._TIMP013Output_LineFILTER_3.ID == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.ID) 
                        && (this._TIMP013Output_LineFILTER_3.RmrLabel == ((CTIMP013Output_LineFILTER_3)(other))._TIMP013Output_LineFILTER_3.RmrLabel)))))))))));
        }
        
        /// <summary>
        /// Uses only ID. Instances that are equal always share an ID, so equal objects hash alike.
        /// Changing ID changes the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        
        /// <summary>
        /// Re-runs every validator on the stored fields, and &amp;&amp; stops at the first failure.
        /// Because setters refuse invalid values, a freshly constructed instance returns true.
        /// </summary>
        public virtual bool IsValid()
        {
            return (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_TYPE(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE) 
                        && (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_FCY(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY) 
                        && (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_GAIN(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN) 
                        && (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_SLOPE(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE) 
                        && (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_SFT(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT) 
                        && (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_BW(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW) 
                        && (this.IsValidTIMP013Output_LineFILTER_3_FILTER_3_ENABLE(this._TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE) 
                        && (this.IsValidID(this._TIMP013Output_LineFILTER_3.ID) 
                        && this.IsValidRmrLabel(this._TIMP013Output_LineFILTER_3.RmrLabel)))))))));
        }
        
        /// <summary>
        /// Builds the prefix "4,&lt;ID&gt;," and hands it to the overload below. For example, ID 12
        /// gives "4,12,", so a TYPE of 3 becomes the line "4,12,4,1,3" followed by CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", ((ushort)(4)), this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }
        
        /// <summary>
        /// Appends seven lines and never clears configString, so calls can be chained to collect
        /// several blocks. Each line is configBeginning, then sub-block 4, then the parameter
        /// number 1–7, then the value. These numbers match the *_ParameterNumber values and the
        /// arguments GetEPAMacroString accepts. A null configString is treated as empty by
        /// string concatenation.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // The byte TYPE is formatted as a plain decimal number. The three leading numbers of
            // each line come from configBeginning, the fixed 4 and the parameter number.
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(1)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE}));
            // String fields are written as stored, with no quoting or escaping. With prefix
            // "4,12," and FCY "1000", this line reads "4,12,4,2,1000". A comma inside a value
            // would therefore add an extra field to the line.
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(2)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_FCY}));
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(3)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_GAIN}));
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(4)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE}));
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(5)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_SFT}));
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(6)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_BW}));
            // ENABLE is the last of the seven lines, so one call always adds exactly seven
            // CRLF-terminated lines.
            configString = (configString 
                        + string.Format("{0}{1},{2},{3}\r\n", new object[] {
                                configBeginning,
                                ((ushort)(4)),
                                ((ushort)(7)),
                                this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE}));
        }
        
        /// <summary>
        /// Unlike GetEPAConfigString, this replaces configString instead of appending and leaves
        /// off the trailing comma. For example, ID 12 gives "4,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", ((ushort)(4)), this.ID);
        }
        
        /// <summary>
        /// Returns one parameter as "prefix,value". Any sub-block other than 4, or any parameter
        /// number outside 1–7, leaves macrostring empty. For example, prefix "P", sub-block 4 and
        /// parameter 3 with GAIN "2.5" gives "P,2.5".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Clears the output first, so an input that matches no case returns empty text rather
            // than the caller's previous content.
            macrostring = string.Empty;
            if ((subBlockNumber == 4))
            {
                if ((parameterNumber == 1))
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE);
                }
                else
                {
                    if ((parameterNumber == 2))
                    {
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_FCY);
                    }
                    else
                    {
                        if ((parameterNumber == 3))
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_GAIN);
                        }
                        else
                        {
                            if ((parameterNumber == 4))
                            {
                                macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE);
                            }
                            else
                            {
                                if ((parameterNumber == 5))
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_SFT);
                                }
                                else
                                {
                                    if ((parameterNumber == 6))
                                    {
                                        macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_BW);
                                    }
                                    else
                                    {
                                        if ((parameterNumber == 7))
                                        {
                                            macrostring = string.Format("{0},{1}", prefix, this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Sums the MaxParameterSize values 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43 and returns the
        /// total as the decimal string "43". RmrLabel is not counted.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint completePayloadLength = (TIMP013Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize 
                        + (TIMP013Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize 
                        + (TIMP013Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize 
                        + (TIMP013Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize 
                        + (TIMP013Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize 
                        + (TIMP013Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize 
                        + (TIMP013Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize + ID_MaxParameterSize)))))));
            payloadLength = string.Format("{0}", completePayloadLength);
        }
        
        /// <summary>
        /// Appends to the existing payload instead of replacing it. The field order here must stay
        /// in step with SetEPACommandPayload, which reads by position. Numbers go through
        /// C1Packet.ConvertNumberToString with their MaxParameterSize and their digit count; for
        /// type 7 the count is "7".Length = 1. String fields are appended as they are stored.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // A null payload is treated as empty by string concatenation. TYPE is written by
            // C1Packet with a width of 3 and its digit count, for example 2 for the value 11.
            payload = (payload + C1Packet.ConvertNumberToString(this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE, TIMP013Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize, this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE.ToString().Length));
            // PadRight fills with NUL up to 10 characters. Because the setter caps FCY at 10, this
            // segment is always exactly 10 characters: "100" becomes "100" followed by seven NULs.
            payload = (payload + this.TIMP013Output_LineFILTER_3_FILTER_3_FCY.PadRight((int)TIMP013Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0'));
            payload = (payload + this.TIMP013Output_LineFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP013Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0'));
            payload = (payload + this.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP013Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0'));
            // SFT pads to 3 characters, so "5" becomes "5" followed by two NULs. The remaining
            // string segments likewise always come out at their full width.
            payload = (payload + this.TIMP013Output_LineFILTER_3_FILTER_3_SFT.PadRight((int)TIMP013Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0'));
            payload = (payload + this.TIMP013Output_LineFILTER_3_FILTER_3_BW.PadRight((int)TIMP013Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize, '\0'));
            // ENABLE goes last, written by C1Packet with a width of 6 and its digit count, which
            // is always 1 because the value is 0–2.
            payload = (payload + C1Packet.ConvertNumberToString(this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE, TIMP013Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize, this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE.ToString().Length));
        }
        
        /// <summary>
        /// Reads the fields back in the same order GetEPACommandPayload writes them. FCY,
        /// GAIN, SLOPE, SFT and BW are fixed-width slices of 10, 7, 7, 3 and 7 characters, matching
        /// their MaxParameterSize values. Each slice has NUL padding trimmed from both ends. For
        /// example, if the type field leaves index at 3, FCY covers 3–12, GAIN 13–19, SLOPE 20–26,
        /// SFT 27–29 and BW 30–36, and ENABLE starts at 37. If the payload is too short for a
        /// slice, Substring throws ArgumentOutOfRangeException, and the fields assigned before it
        /// keep their new values.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Cursor into payload. It is passed by reference to C1Packet for the two numeric
            // fields and advanced by hand after each fixed-width slice.
            int index = 0;
            // The call can move index past the TYPE field, and the FCY slice starts wherever it
            // leaves it. A value above 11 that reaches the setter is stored as 11.
            this.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize));
            // Trim removes only NUL characters, so spaces inside or around the text are kept. A
            // trimmed slice is never longer than 10 characters, so the setter always accepts it.
            this.TIMP013Output_LineFILTER_3_FILTER_3_FCY = payload.Substring(index, 10).Trim(new char[] {
                        '\x00'});
            index = (index + 10);
            this.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = payload.Substring(index, 7).Trim(new char[] {
                        '\x00'});
            index = (index + 7);
            this.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = payload.Substring(index, 7).Trim(new char[] {
                        '\x00'});
            index = (index + 7);
            this.TIMP013Output_LineFILTER_3_FILTER_3_SFT = payload.Substring(index, 3).Trim(new char[] {
                        '\x00'});
            index = (index + 3);
            // BW is the last fixed-width slice. After it, index sits 34 characters past where the
            // TYPE field ended, which is where ENABLE starts.
            this.TIMP013Output_LineFILTER_3_FILTER_3_BW = payload.Substring(index, 7).Trim(new char[] {
                        '\x00'});
            index = (index + 7);
            // Reads ENABLE with width 6 from the current index. A converted value above 2 is
            // stored as 2 by the setter.
            this.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
        }
        
        /// <summary>
        /// Accepts 0 to 11 inclusive. The setter clamps before calling this, and IsValid calls it
        /// on the stored byte.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_TYPE(byte timp013output_linefilter_3_filter_3_type)
        {
            bool valid = true;
            if ((timp013output_linefilter_3_filter_3_type < 0) 
                        || (timp013output_linefilter_3_filter_3_type > 11))
            {
                valid = false;
            }
            else
            {
                if (((timp013output_linefilter_3_filter_3_type % 1) 
                            != 0) 
                            && (timp013output_linefilter_3_filter_3_type != 11))
                {
                    valid = false;
                }
            }
            return valid;
        }
        
        /// <summary>
        /// Rejects null and text longer than 10 characters. The empty string is valid, which is why
        /// the constructor and SetDefaultValues can use it.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_FCY(string timp013output_linefilter_3_filter_3_fcy)
        {
            bool valid = true;
            if (((timp013output_linefilter_3_filter_3_fcy == null) 
                        || ((timp013output_linefilter_3_filter_3_fcy.Length < 0) 
                        || (timp013output_linefilter_3_filter_3_fcy.Length > 10))))
            {
                valid = false;
            }
            return valid;
        }
        
        /// <summary>
        /// Rejects null and text longer than 7 characters, so the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_GAIN(string timp013output_linefilter_3_filter_3_gain)
        {
            bool valid = true;
            if (((timp013output_linefilter_3_filter_3_gain == null) 
                        || ((timp013output_linefilter_3_filter_3_gain.Length < 0) 
                        || (timp013output_linefilter_3_filter_3_gain.Length > 7))))
            {
                valid = false;
            }
            return valid;
        }
        
        /// <summary>
        /// Rejects null and text longer than 7 characters, so the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_SLOPE(string timp013output_linefilter_3_filter_3_slope)
        {
            bool valid = true;
            if (((timp013output_linefilter_3_filter_3_slope == null) 
                        || ((timp013output_linefilter_3_filter_3_slope.Length < 0) 
                        || (timp013output_linefilter_3_filter_3_slope.Length > 7))))
            {
                valid = false;
            }
            return valid;
        }
        
        /// <summary>
        /// Rejects null and text longer than 3 characters, so the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_SFT(string timp013output_linefilter_3_filter_3_sft)
        {
            bool valid = true;
            if (((timp013output_linefilter_3_filter_3_sft == null) 
                        || ((timp013output_linefilter_3_filter_3_sft.Length < 0) 
                        || (timp013output_linefilter_3_filter_3_sft.Length > 3))))
            {
                valid = false;
            }
            return valid;
        }
        
        /// <summary>
        /// Rejects null and text longer than 7 characters, so the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_BW(string timp013output_linefilter_3_filter_3_bw)
        {
            bool valid = true;
            if (((timp013output_linefilter_3_filter_3_bw == null) 
                        || ((timp013output_linefilter_3_filter_3_bw.Length < 0) 
                        || (timp013output_linefilter_3_filter_3_bw.Length > 7))))
            {
                valid = false;
            }
            return valid;
        }
        
        /// <summary>
        /// Accepts 0, 1 and 2, the same range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_3_FILTER_3_ENABLE(byte timp013output_linefilter_3_filter_3_enable)
        {
            bool valid = true;
            if ((timp013output_linefilter_3_filter_3_enable < 0) 
                        || (timp013output_linefilter_3_filter_3_enable > 2))
            {
                valid = false;
            }
            else
            {
                if (((timp013output_linefilter_3_filter_3_enable % 1) 
                            != 0) 
                            && (timp013output_linefilter_3_filter_3_enable != 2))
                {
                    valid = false;
                }
            }
            return valid;
        }
        
        /// <summary>
        /// Accepts 0 up to 4294967040 inclusive, the bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            if ((id < 0) 
                        || (id > 4294967040))
            {
                valid = false;
            }
            else
            {
                if (((id % 1) 
                            != 0) 
                            && (id != 4294967040))
                {
                    valid = false;
                }
            }
            return valid;
        }
        
        /// <summary>
        /// Rejects null and labels longer than 255 characters, so the empty string is valid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            if (((rmrlabel == null) 
                        || ((rmrlabel.Length < 0) 
                        || (rmrlabel.Length > 255))))
            {
                valid = false;
            }
            return valid;
        }
        
        /// <summary>
        /// Raised by every setter on each accepted assignment, with the property's name as the
        /// argument.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Runs handlers synchronously on the calling thread. The names are string literals, so
        /// renaming a property also requires updating the literal in its setter, or listeners bound
        /// by name will stop seeing its changes.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (((this.PropertyChanged != null) 
                        && this._SendNotification))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        
        /// <summary>
        /// The layout attribute affects only how the struct would be marshalled. Inside this class
        /// its fields are read and written by name only, through the properties, Equals and
        /// IsValid.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto, Pack=1)]
        private struct STIMP013Output_LineFILTER_3
        {
            
            public byte TIMP013Output_LineFILTER_3_FILTER_3_TYPE;
            
            public string TIMP013Output_LineFILTER_3_FILTER_3_FCY;
            
            public string TIMP013Output_LineFILTER_3_FILTER_3_GAIN;
            
            public string TIMP013Output_LineFILTER_3_FILTER_3_SLOPE;
            
            public string TIMP013Output_LineFILTER_3_FILTER_3_SFT;
            
            public string TIMP013Output_LineFILTER_3_FILTER_3_BW;
            
            public byte TIMP013Output_LineFILTER_3_FILTER_3_ENABLE;
            
            /// <summary>
            /// The only field GetHashCode looks at, and the number placed in every config prefix.
            /// </summary>
            public uint ID;
            
            /// <summary>
            /// Carried through Equals, IsValid and SetValues but never written to a config string,
            /// macro string or payload.
            /// </summary>
            public string RmrLabel;
        }
    }
}
