/*
 * Holds seven numbered parameters, an ID and a label in one private struct, checks each value as
 * it is assigned and raises PropertyChanged when a value is stored. The seven parameters are
 * written out in three text forms: comma-separated config lines, a single macro value picked by
 * sub-block and parameter number, and a fixed-width payload that SetEPACommandPayload parses back.
 * The static ParameterNumber and MaxParameterSize values tie these forms together. The widths set
 * both how the payload is padded and where it is sliced, and the numbers match the config lines
 * and the macro switch cases. Defaults, copies and parsed payloads all pass through the property
 * setters, so clamping and length checks apply to each of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel; 
using System.Xml.Linq;
using Microsoft.Win32;
using System.Security.AccessControl;



namespace ZenteZo 
{
    /// <summary>
    /// Two instances are equal when all nine stored values match, and hashing uses only ID, which
    /// stays consistent with that because equal objects always share an ID.
    /// </summary>
    public class CTIMP018Output_LineFILTER_1 : System.ComponentModel.INotifyPropertyChanged // Generic EPA class declaration
    {
        // Class data structure used to store the parameters
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP018Output_LineFILTER_1
        {
            /// <summary>
            /// The layout attribute affects only marshaling; inside this class the fields are read
            /// by name. The config and payload methods list the fields explicitly, so the order
            /// here does not change their output. The string fields hold null until the constructor
            /// sets them.
            /// </summary>
            public Byte TIMP018Output_LineFILTER_1_FILTER_1_TYPE;
            public String TIMP018Output_LineFILTER_1_FILTER_1_FCY;
            public String TIMP018Output_LineFILTER_1_FILTER_1_GAIN;
            public String TIMP018Output_LineFILTER_1_FILTER_1_SLOPE;
            public String TIMP018Output_LineFILTER_1_FILTER_1_SFT;
            public String TIMP018Output_LineFILTER_1_FILTER_1_BW;
            public Byte TIMP018Output_LineFILTER_1_FILTER_1_ENABLE;
            public UInt32 ID;
            public String RmrLabel;
        }; // End STIMP018Output_LineFILTER_1

        /// <summary>
        /// All nine values live in this single struct field: getters read it, setters write it
        /// after their checks, and Equals and IsValid read it directly without going through the
        /// properties.
        /// </summary>
        private STIMP018Output_LineFILTER_1 _TIMP018Output_LineFILTER_1; 

        ///< @cond 
        protected List<XElement> _UnknownNodes = new List<XElement> ();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute> ();

        /// <summary>
        /// OnPropertyChanged raises the event only while this is true, and it starts true.
        /// </summary>
        private Boolean _SendNotification = true;
        ///< @endcond 

#region C# INotifyPropertyChanged code 
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String name)
        {
             // Skips the event when no handler is attached or notifications are off, and passes
             // the property name so a binding can refresh just that value.
             if (PropertyChanged != null && _SendNotification)
             {
                 PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name)); 
             }
        }  
        #endregion

#region Constructors and destructor
        /// <summary>
        /// The has default parameter constructor creates an object and initializes the parameters to their default values. 
        /// </summary>
        public CTIMP018Output_LineFILTER_1() 
        {            
            // The struct starts with null strings, and these assignments make every string
            // non-null before the virtual SetDefaultValues runs, so an override that skips a field
            // still leaves it empty rather than null.
            _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY = String.Empty;
            _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN = String.Empty;
            _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE = String.Empty;
            _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT = String.Empty;
            _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_BW = String.Empty;
            _TIMP018Output_LineFILTER_1.RmrLabel = String.Empty;
            
            // Goes through the setters, but no handler can be attached while the constructor runs,
            // so these assignments raise no events.
            SetDefaultValues();
        } // End constructor
        public CTIMP018Output_LineFILTER_1(CTIMP018Output_LineFILTER_1 timp018output_linefilter_1) 
            : this ()
        {            
            // Runs after the default constructor has set defaults and copies each value through
            // the setters. A null argument throws NullReferenceException at the first property
            // read.
            SetValues(timp018output_linefilter_1);
        } // End constructor
        ~CTIMP018Output_LineFILTER_1() {} // End default destructor
#endregion

#region C# properties
        public Byte TIMP018Output_LineFILTER_1_FILTER_1_TYPE
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_TYPE;
            }

            set 
            {
                Byte temp = value;

                // Clamps instead of rejecting: assigning 200 stores 11, so the range check that
                // follows accepts every value that reaches it.
                if (temp > 11) { temp = 11; } 
                if (temp < 0) { temp = 0; }

                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_TYPE (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_TYPE = temp;
                    // Fires on every accepted assignment, even when the new value equals the one
                    // already stored.
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_TYPE");
                } 
            }
        } // end of C# property definition
        public String TIMP018Output_LineFILTER_1_FILTER_1_FCY
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY;
            }

            set 
            {
                String temp = value;

                // Rejected values are dropped silently: null or a string longer than 10 characters
                // leaves the previous value in place, raises no event and throws nothing, while an
                // empty string is accepted.
                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_FCY (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY = temp;
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_FCY");
                } 
            }
        } // end of C# property definition
        public String TIMP018Output_LineFILTER_1_FILTER_1_GAIN
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN;
            }

            set 
            {
                String temp = value;

                // Same rule with a 7-character limit: "12.3456" is stored, but "12.34567" is
                // ignored and the old value stays.
                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_GAIN (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN = temp;
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_GAIN");
                } 
            }
        } // end of C# property definition
        public String TIMP018Output_LineFILTER_1_FILTER_1_SLOPE
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE;
            }

            set 
            {
                String temp = value;

                // Accepts up to 7 characters, and null or a longer string leaves the current value
                // unchanged.
                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_SLOPE (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE = temp;
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_SLOPE");
                } 
            }
        } // end of C# property definition
        public String TIMP018Output_LineFILTER_1_FILTER_1_SFT
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT;
            }

            set 
            {
                String temp = value;

                // The limit here is 3 characters, so "120" is stored and "1200" is ignored.
                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_SFT (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT = temp;
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_SFT");
                } 
            }
        } // end of C# property definition
        public String TIMP018Output_LineFILTER_1_FILTER_1_BW
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_BW;
            }

            set 
            {
                String temp = value;

                // Accepts up to 7 characters, and as with the other strings a rejected value
                // raises no event.
                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_BW (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_BW = temp;
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_BW");
                } 
            }
        } // end of C# property definition
        public Byte TIMP018Output_LineFILTER_1_FILTER_1_ENABLE
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE;
            }

            set 
            {
                Byte temp = value;

                // Clamps like TYPE but to 2, so assigning 5 stores 2 and a value is never
                // rejected.
                if (temp > 2) { temp = 2; } 
                if (temp < 0) { temp = 0; }

                if (IsValidTIMP018Output_LineFILTER_1_FILTER_1_ENABLE (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE = temp;
                    OnPropertyChanged ("TIMP018Output_LineFILTER_1_FILTER_1_ENABLE");
                } 
            }
        } // end of C# property definition
        public UInt32 ID
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.ID;
            }

            set 
            {
                UInt32 temp = value;

                // Values above 4294967040 are stored as 4294967040, so the ID written into config
                // prefixes never exceeds that number.
                if (temp > 4294967040) { temp = 4294967040; } 
                if (temp < 0) { temp = 0; }

                if (IsValidID (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.ID = temp;
                    OnPropertyChanged ("ID");
                } 
            }
        } // end of C# property definition
        public String RmrLabel
        {
            get
            {
                return _TIMP018Output_LineFILTER_1.RmrLabel;
            }

            set 
            {
                String temp = value;

                // Accepts null-free strings of up to 255 characters. This value is never written
                // to config lines, macro strings or the payload.
                if (IsValidRmrLabel (temp)) 
                {
                    _TIMP018Output_LineFILTER_1.RmrLabel = temp;
                    OnPropertyChanged ("RmrLabel");
                } 
            }
        } // end of C# property definition
#endregion

#region Easy use property names and subscript values for the Parameters
        /// <summary>
        /// ParameterNumber is the third number in each config line and the case label in
        /// GetEPAMacroString. MaxParameterSize is the field's width in the command payload.
        /// All three must stay consistent across these methods.
        /// </summary>
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_TYPE_ParameterNumber { get { return (1); } }
        /// <summary>
        /// The widths are summed in GetEPAPayloadLength and set the slices that
        /// SetEPACommandPayload cuts, so changing one width moves the offset of every field after
        /// it.
        /// </summary>
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize { get { return (3); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_TYPE_PropertyID { get { return (491); } }  

        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_FCY_ParameterNumber { get { return (2); } }
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize { get { return (10); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_FCY_PropertyID { get { return (492); } }  

        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_GAIN_ParameterNumber { get { return (3); } }
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize { get { return (7); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_GAIN_PropertyID { get { return (493); } }  

        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_ParameterNumber { get { return (4); } }
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize { get { return (7); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_PropertyID { get { return (494); } }  

        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_SFT_ParameterNumber { get { return (5); } }
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize { get { return (3); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_SFT_PropertyID { get { return (495); } }  

        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_BW_ParameterNumber { get { return (6); } }
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize { get { return (7); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_BW_PropertyID { get { return (496); } }  

        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_ENABLE_ParameterNumber { get { return (7); } }
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize { get { return (6); } }  
        public static UInt32 TIMP018Output_LineFILTER_1_FILTER_1_ENABLE_PropertyID { get { return (497); } }  

        /// <summary>
        /// ParameterNumber 0 matches no case in GetEPAMacroString and no config line, and the width
        /// of 0 adds nothing to the payload total.
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return (0); } }
        public static UInt32 ID_MaxParameterSize { get { return (0); } }  
        public static UInt32 ID_PropertyID { get { return (3413); } }  

        /// <summary>
        /// RmrLabel also has number and width 0, and it is not added into the payload length at
        /// all.
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber { get { return (0); } }
        public static UInt32 RmrLabel_MaxParameterSize { get { return (0); } }  
        public static UInt32 RmrLabel_PropertyID { get { return (65538); } }  

#endregion

#region Operator overloading methods 
        /// <summary>
        /// Assigns through the setters so each default passes the same checks as user input. The
        /// default constructor calls this virtual method, so an override runs before a derived
        /// constructor's own body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP018Output_LineFILTER_1_FILTER_1_TYPE = 0;
            this.TIMP018Output_LineFILTER_1_FILTER_1_FCY = "";
            this.TIMP018Output_LineFILTER_1_FILTER_1_GAIN = "";
            this.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE = "";
            this.TIMP018Output_LineFILTER_1_FILTER_1_SFT = "";
            this.TIMP018Output_LineFILTER_1_FILTER_1_BW = "";
            this.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }
        
        /// <summary>
        /// Copies value by value through the setters. The source's values already passed the same
        /// checks when they were stored there, so each one is accepted here and raises
        /// PropertyChanged.
        /// </summary>
        public void SetValues(CTIMP018Output_LineFILTER_1 timp018output_linefilter_1)
        {            
            this.TIMP018Output_LineFILTER_1_FILTER_1_TYPE = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_TYPE;
            this.TIMP018Output_LineFILTER_1_FILTER_1_FCY = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY;
            this.TIMP018Output_LineFILTER_1_FILTER_1_GAIN = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN;
            this.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE;
            this.TIMP018Output_LineFILTER_1_FILTER_1_SFT = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT;
            this.TIMP018Output_LineFILTER_1_FILTER_1_BW = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_BW;
            this.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE = timp018output_linefilter_1.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE;
            this.ID = timp018output_linefilter_1.ID;
            this.RmrLabel = timp018output_linefilter_1.RmrLabel;
        }       
        
        public override bool Equals(Object other)
        {
            // Null or any unrelated type returns false. The is-test also accepts derived types, so
            // a subclass instance with the same nine values compares equal.
            if (!(other is CTIMP018Output_LineFILTER_1)) 
            {                
                return false;
            }
            else
            {
                // Reads the other object's private struct directly, so no getter logic runs.
                // String == compares contents ordinally, so "1.5" equals another "1.5" instance.
                return (true 
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_TYPE == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_TYPE)
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY)
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN)
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE)
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT)
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_BW == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_BW)
                         && (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE)
                         && (_TIMP018Output_LineFILTER_1.ID == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.ID)
                         && (_TIMP018Output_LineFILTER_1.RmrLabel == ((CTIMP018Output_LineFILTER_1)other)._TIMP018Output_LineFILTER_1.RmrLabel)
                         );       
            } 
        } // end of Equal
        
        public override int GetHashCode ()
        {
            // Only ID feeds the hash, so instances that share an ID but differ in their parameters
            // still land in the same hash bucket.
            return (ID.GetHashCode());
        }
        #endregion

#region Data validation
        // Generic validation based on attributes
        public virtual bool IsValid()
        {
            // Stops at the first field that fails. Because setters clamp numbers and reject bad
            // strings, an instance changed only through its properties passes.
            return IsValidTIMP018Output_LineFILTER_1_FILTER_1_TYPE (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_TYPE) && 
                IsValidTIMP018Output_LineFILTER_1_FILTER_1_FCY (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_FCY) && 
                IsValidTIMP018Output_LineFILTER_1_FILTER_1_GAIN (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_GAIN) && 
                IsValidTIMP018Output_LineFILTER_1_FILTER_1_SLOPE (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SLOPE) && 
                IsValidTIMP018Output_LineFILTER_1_FILTER_1_SFT (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_SFT) && 
                IsValidTIMP018Output_LineFILTER_1_FILTER_1_BW (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_BW) && 
                IsValidTIMP018Output_LineFILTER_1_FILTER_1_ENABLE (_TIMP018Output_LineFILTER_1.TIMP018Output_LineFILTER_1_FILTER_1_ENABLE) && 
                IsValidID (_TIMP018Output_LineFILTER_1.ID) && 
                IsValidRmrLabel (_TIMP018Output_LineFILTER_1.RmrLabel);
        } // End IsValid
        #endregion

#region EPA configuration file methods 
        public virtual void GetEPAConfigString(ref String configString)
        {
            // Builds the prefix "2,ID,", so with ID 5 and TYPE 3 the first line becomes
            // "2,5,2,1,3\r\n".
            String BlockPrefix = String.Format ("{0},{1},", 2, this.ID);
            this.GetEPAConfigString(BlockPrefix, ref configString) ;
        }  
    
        public virtual void GetEPAConfigString(String configBeginning, ref String configString) 
        {    
            // Appends seven CRLF-terminated lines in ParameterNumber order 1 to 7 and keeps any
            // text already in configString. Each line holds the prefix, sub-block 2, the parameter
            // number and the value. An empty string still yields a line that ends in a comma, such
            // as "2,5,2,2,\r\n".
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 1, TIMP018Output_LineFILTER_1_FILTER_1_TYPE);
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 2, TIMP018Output_LineFILTER_1_FILTER_1_FCY);
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 3, TIMP018Output_LineFILTER_1_FILTER_1_GAIN);
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 4, TIMP018Output_LineFILTER_1_FILTER_1_SLOPE);
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 5, TIMP018Output_LineFILTER_1_FILTER_1_SFT);
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 6, TIMP018Output_LineFILTER_1_FILTER_1_BW);
            configString += String.Format ("{0}{1},{2},{3}\r\n", configBeginning, 2, 7, TIMP018Output_LineFILTER_1_FILTER_1_ENABLE);
        } // end GetEPAConfigString                  

        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            // Overwrites rather than appends and leaves off the trailing comma, so ID 5 gives
            // "2,5".
            configString = String.Format ("{0},{1}", 2, this.ID);
        }

        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring) 
        {
            // Cleared first, so any call other than sub-block 2 with a parameter from 1 to 7
            // returns an empty string.
            macrostring = String.Empty;                
            String ParameterPrefix = String.Format ("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 2)
            {
                switch (parameterNumber)
                {
                    // The result holds only the prefix and the value, with no sub-block or
                    // parameter number. For example, prefix "M", parameter 3 and GAIN "1.5" give
                    // "M,1.5".
                    case 1:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_TYPE);
                        break;
                    case 2:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_FCY);
                        break;
                    case 3:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_SLOPE);
                        break;
                    case 5:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_SFT);
                        break;
                    case 6:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_BW);
                        break;
                    case 7:
                        macrostring = String.Format ("{0},{1}", prefix, TIMP018Output_LineFILTER_1_FILTER_1_ENABLE);
                        break;                
                }
            }
        } // end of GetEPAMacroString

          
        #endregion 

#region EPA RS232 config command methods
        /// <summary>
        /// The length is the sum of the fixed field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID
        /// adds 0 because it is not part of the payload. It must stay equal to the total that
        /// SetEPACommandPayload reads.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 PayloadLength;

            // Adds the widths one field at a time, and RmrLabel has no entry here. Putting it in
            // the payload would mean changing this sum and both payload methods together.
            PayloadLength = TIMP018Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize;
            PayloadLength += TIMP018Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize;
            PayloadLength += TIMP018Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize;
            PayloadLength += TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
            PayloadLength += TIMP018Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize;
            PayloadLength += TIMP018Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize;
            PayloadLength += TIMP018Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize;
            PayloadLength += ID_MaxParameterSize;

            // Written as a decimal string, and it replaces whatever payloadLength held before.
            payloadLength = String.Format ("{0}", PayloadLength);
        } // end of GetRS232PayloadLength  

        /// <summary>
        /// The order here must match SetEPACommandPayload, which reads each field at its full
        /// MaxParameterSize. The two Byte fields are formatted to a width of 3 and 6 characters.
        /// The strings are padded with '\0' to their MaxParameterSize. This method appends to payload, so the
        /// caller decides what comes before it.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            // The third argument is the digit count of the current value, for example 2 when TYPE
            // is 11.
            payload += C1Packet.ConvertNumberToString (TIMP018Output_LineFILTER_1_FILTER_1_TYPE, TIMP018Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP018Output_LineFILTER_1_FILTER_1_TYPE.ToString().Length);
            // PadRight only lengthens, never cuts. The setter keeps FCY at 10 characters or fewer,
            // so this always adds exactly 10 characters: "1000" plus six '\0'.
            payload += TIMP018Output_LineFILTER_1_FILTER_1_FCY.PadRight((int)TIMP018Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP018Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_1_FILTER_1_SFT.PadRight((int)TIMP018Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_1_FILTER_1_BW.PadRight((int)TIMP018Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
            // ENABLE holds 0 to 2, a single digit, yet it takes a 6-character slot, and the reader
            // skips the same 6 characters.
            payload += C1Packet.ConvertNumberToString (TIMP018Output_LineFILTER_1_FILTER_1_ENABLE, TIMP018Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP018Output_LineFILTER_1_FILTER_1_ENABLE.ToString().Length);
        } // end of GetRS232ConfigString      

        /// <summary>
        /// Reads the layout written by GetEPACommandPayload back from fixed offsets: TYPE 3
        /// chars, FCY 10, GAIN 7, SLOPE 7, SFT 3, BW 7, ENABLE 6, 43 in all. A payload shorter than
        /// 43 makes Substring throw ArgumentOutOfRangeException, after the fields before it have
        /// already been set.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload) 
        {
            // StartPos is passed by ref into the numeric reads and is not advanced here after
            // them, so the offset used for FCY comes back from that first call.
            int StartPos = 0;

            // Assigns through the setter, so a decoded TYPE above 11 is stored as 11 and raises
            // PropertyChanged like any other change.
            TIMP018Output_LineFILTER_1_FILTER_1_TYPE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref StartPos, TIMP018Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize));
            // Trim('\0') strips padding from both ends but keeps spaces, so "1000" padded to 10
            // characters comes back as "1000".
            TIMP018Output_LineFILTER_1_FILTER_1_FCY = payload.Substring (StartPos, (Int32) TIMP018Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim ('\0');
            StartPos += (Int32) TIMP018Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize;
            TIMP018Output_LineFILTER_1_FILTER_1_GAIN = payload.Substring (StartPos, (Int32) TIMP018Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim ('\0');
            StartPos += (Int32) TIMP018Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize;
            TIMP018Output_LineFILTER_1_FILTER_1_SLOPE = payload.Substring (StartPos, (Int32) TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim ('\0');
            StartPos += (Int32) TIMP018Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
            TIMP018Output_LineFILTER_1_FILTER_1_SFT = payload.Substring (StartPos, (Int32) TIMP018Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim ('\0');
            StartPos += (Int32) TIMP018Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize;
            TIMP018Output_LineFILTER_1_FILTER_1_BW = payload.Substring (StartPos, (Int32) TIMP018Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize).Trim ('\0');
            StartPos += (Int32) TIMP018Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize;
            // ENABLE is the last field read, so any characters past its slot are ignored.
            TIMP018Output_LineFILTER_1_FILTER_1_ENABLE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref StartPos, TIMP018Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
        } // end of SetRS232PayloadConfig

        #endregion
        
#region Validation Methods
        //
        //  Validation methods for each attribute
        //
        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_TYPE (Byte timp018output_linefilter_1_filter_1_type) 
        {
            Boolean ret = true;

            // Accepts 0 through 11. Called from the setter it sees only clamped values, while
            // IsValid passes it the stored field.
            if ((timp018output_linefilter_1_filter_1_type < 0) || (timp018output_linefilter_1_filter_1_type > 11))
            {
                ret = false;
            }
            else if ((timp018output_linefilter_1_filter_1_type % ((UInt16) 1)) != 0 && (timp018output_linefilter_1_filter_1_type != 11))
            {
                ret = false;
            } 
              
            return (ret);
        } // End IsValidTIMP018Output_LineFILTER_1_FILTER_1_TYPE

        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_FCY (String timp018output_linefilter_1_filter_1_fcy) 
        {
            Boolean ret = true;

            // Null fails and an empty string passes. The upper limit equals FCY_MaxParameterSize,
            // and that is what keeps the padded payload slice at its fixed width.
            if ((timp018output_linefilter_1_filter_1_fcy == null) || (timp018output_linefilter_1_filter_1_fcy.Length < 0) || (timp018output_linefilter_1_filter_1_fcy.Length > 10))
            {
                ret = false;
            }

            return (ret);
        } // End  IsValidTIMP018Output_LineFILTER_1_FILTER_1_FCY

        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_GAIN (String timp018output_linefilter_1_filter_1_gain) 
        {
            Boolean ret = true;

            // The limit matches GAIN_MaxParameterSize, which keeps the padding in
            // GetEPACommandPayload exact.
            if ((timp018output_linefilter_1_filter_1_gain == null) || (timp018output_linefilter_1_filter_1_gain.Length < 0) || (timp018output_linefilter_1_filter_1_gain.Length > 7))
            {
                ret = false;
            }

            return (ret);
        } // End  IsValidTIMP018Output_LineFILTER_1_FILTER_1_GAIN

        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_SLOPE (String timp018output_linefilter_1_filter_1_slope) 
        {
            Boolean ret = true;

            // The limit matches SLOPE_MaxParameterSize, and raising one without the other would
            // shift every later payload field.
            if ((timp018output_linefilter_1_filter_1_slope == null) || (timp018output_linefilter_1_filter_1_slope.Length < 0) || (timp018output_linefilter_1_filter_1_slope.Length > 7))
            {
                ret = false;
            }

            return (ret);
        } // End  IsValidTIMP018Output_LineFILTER_1_FILTER_1_SLOPE

        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_SFT (String timp018output_linefilter_1_filter_1_sft) 
        {
            Boolean ret = true;

            // Allows at most 3 characters, the same as SFT_MaxParameterSize.
            if ((timp018output_linefilter_1_filter_1_sft == null) || (timp018output_linefilter_1_filter_1_sft.Length < 0) || (timp018output_linefilter_1_filter_1_sft.Length > 3))
            {
                ret = false;
            }

            return (ret);
        } // End  IsValidTIMP018Output_LineFILTER_1_FILTER_1_SFT

        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_BW (String timp018output_linefilter_1_filter_1_bw) 
        {
            Boolean ret = true;

            // Allows at most 7 characters, the same as BW_MaxParameterSize.
            if ((timp018output_linefilter_1_filter_1_bw == null) || (timp018output_linefilter_1_filter_1_bw.Length < 0) || (timp018output_linefilter_1_filter_1_bw.Length > 7))
            {
                ret = false;
            }

            return (ret);
        } // End  IsValidTIMP018Output_LineFILTER_1_FILTER_1_BW

        protected Boolean IsValidTIMP018Output_LineFILTER_1_FILTER_1_ENABLE (Byte timp018output_linefilter_1_filter_1_enable) 
        {
            Boolean ret = true;

            // Accepts 0 through 2, the same ceiling the ENABLE setter clamps to.
            if ((timp018output_linefilter_1_filter_1_enable < 0) || (timp018output_linefilter_1_filter_1_enable > 2))
            {
                ret = false;
            }
            else if ((timp018output_linefilter_1_filter_1_enable % ((UInt16) 1)) != 0 && (timp018output_linefilter_1_filter_1_enable != 2))
            {
                ret = false;
            } 
              
            return (ret);
        } // End IsValidTIMP018Output_LineFILTER_1_FILTER_1_ENABLE

        protected Boolean IsValidID (UInt32 id) 
        {
            Boolean ret = true;

            // Accepts up to 4294967040, the same value the ID setter clamps to.
            if ((id < 0) || (id > 4294967040))
            {
                ret = false;
            }
            else if ((id % ((UInt32) 1)) != 0 && (id != 4294967040))
            {
                ret = false;
            } 
              
            return (ret);
        } // End IsValidID

        protected Boolean IsValidRmrLabel (String rmrlabel) 
        {
            Boolean ret = true;

            // The 255-character limit is tied to no payload width because RmrLabel is never
            // serialized here.
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                ret = false;
            }

            return (ret);
        } // End  IsValidRmrLabel

        #endregion
    };        
} // End namespace ZenteZo
	
// EOF
