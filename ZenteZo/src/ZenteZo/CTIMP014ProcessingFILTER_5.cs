/*
 * Holds one filter record of nine values: a type code, an enable code, five length-limited
 * strings, an ID and a label. They live in a private struct and are exposed as properties whose
 * setters clamp or reject input and then raise PropertyChanged. Apart from the constructor's
 * initial empty strings, every write goes through those setters, including defaults, copying and
 * payload parsing, so the validators decide what is stored. Static per-field parameter numbers and
 * maximum sizes drive the outputs: comma-separated config lines, a single macro value, a summed
 * payload length and a fixed-width command payload. SetEPACommandPayload reads that fixed-width
 * layout back in the same field order that GetEPACommandPayload writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Common;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Instances compare by value across all nine fields but hash by ID alone, and they notify
    /// listeners of every accepted property assignment.
    /// </summary>
    public class CTIMP014ProcessingFILTER_5 : INotifyPropertyChanged
    {
    		#region STIMP014ProcessingFILTER_5 Structure

        /// <summary>
        /// A private backing store only; each public property reads and writes one of its fields
        /// through _TIMP014ProcessingFILTER_5.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
          private struct STIMP014ProcessingFILTER_5 {
             /// <summary>
             /// Kept within 0..11 by its property setter.
             /// </summary>
             public byte TIMP014ProcessingFILTER_5_FILTER_5_TYPE;
        
             /// <summary>
             /// String fields of a new struct start as null; the constructor replaces each with an
             /// empty string before any setter runs.
             /// </summary>
             public string TIMP014ProcessingFILTER_5_FILTER_5_FCY;
        
             public string TIMP014ProcessingFILTER_5_FILTER_5_GAIN;
        
             public string TIMP014ProcessingFILTER_5_FILTER_5_SLOPE;
        
             public string TIMP014ProcessingFILTER_5_FILTER_5_SFT;
        
             public string TIMP014ProcessingFILTER_5_FILTER_5_BW;
        
             /// <summary>
             /// Kept within 0..2 by its property setter.
             /// </summary>
             public byte TIMP014ProcessingFILTER_5_FILTER_5_ENABLE;
        
             /// <summary>
             /// ID is not a payload field; it appears in config line prefixes, the group string and
             /// the hash code.
             /// </summary>
             public UInt32 ID;
        
             /// <summary>
             /// The label is stored, compared and validated (up to 255 characters) but is written
             /// by none of the string-building methods.
             /// </summary>
             public string RmrLabel;
          }

          #endregion

          #region Variable Declaration
            /// <summary>
            /// The struct is a value type held in a field, so setters change it in place; copying
            /// it to a local and changing the copy would leave this object unchanged.
            /// </summary>
            private STIMP014ProcessingFILTER_5 _TIMP014ProcessingFILTER_5   = new STIMP014ProcessingFILTER_5();
            protected List<XElement> _UnknownNodes         = new List<XElement>();
            protected List<XAttribute> _UnknownAttributes  = new List<XAttribute>();

            /// <summary>
            /// Checked by OnPropertyChanged; while false, setters still store values but raise no
            /// event.
            /// </summary>
            private bool _SendNotification = true;
          #endregion

          #region Constructors
          /// <summary>
          /// SetDefaultValues is virtual, so an override in a derived class runs here before that
          /// class's own constructor body.
          /// </summary>
          public CTIMP014ProcessingFILTER_5 ()
          {
            // These direct writes give every string field a non-null value without validation or
            // PropertyChanged, before SetDefaultValues assigns through the setters.
            _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY = String.Empty;
            _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN = String.Empty;
            _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE = String.Empty;
            _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT = String.Empty;
            _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_BW = String.Empty;
            _TIMP014ProcessingFILTER_5.RmrLabel = String.Empty;
            SetDefaultValues();
          }

          /// <summary>
          /// The chained default constructor runs first, then SetValues copies each field through
          /// the setters; a null argument throws NullReferenceException at the first read in
          /// SetValues.
          /// </summary>
          public CTIMP014ProcessingFILTER_5(CTIMP014ProcessingFILTER_5 timp014processingfilter_5) : this ()
            {
              SetValues(timp014processingfilter_5);
            }

          // destructor
          ~CTIMP014ProcessingFILTER_5 ()
          {
          }
          #endregion

          #region Properties

          public Byte TIMP014ProcessingFILTER_5_FILTER_5_TYPE
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_TYPE;
          		}
          		set {
          		        byte val;

          				val = value;
          			
          				// Byte inputs above 11 are clamped instead of rejected; assigning 15
          				// stores 11 and raises the event for this property's name.
          				if (val > 11)
          				  val = 11;

          				if (val < 0)
          					val = 0;

          				// After the clamp the validator accepts the value, so assigning this
          				// property stores a value in 0..11 and raises PropertyChanged even when
          				// the value has not changed.
          				if (IsValidTIMP014ProcessingFILTER_5_FILTER_5_TYPE (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_TYPE = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_TYPE");
          			  }
          		}
          	}

        public string TIMP014ProcessingFILTER_5_FILTER_5_FCY
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY;
          		}
          		set {
          		        string val;

          				val = value;
          			
          				// String setters do not clamp: a null or a string longer than 10
          				// characters is dropped silently, the previous value stays and no event is
          				// raised. A 12-character value is ignored; a 10-character one is stored
          				// and announced.
          				if ( IsValidTIMP014ProcessingFILTER_5_FILTER_5_FCY (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_FCY");
          			  }
          		}
          	}

        public string TIMP014ProcessingFILTER_5_FILTER_5_GAIN
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN;
          		}
          		set {
          		        string val;

          				val = value;
          			
          				// Same rule as FCY with a 7-character limit; longer values or null leave
          				// the old value in place.
          				if ( IsValidTIMP014ProcessingFILTER_5_FILTER_5_GAIN (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_GAIN");
          			  }
          		}
          	}

        public string TIMP014ProcessingFILTER_5_FILTER_5_SLOPE
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE;
          		}
          		set {
          		        string val;

          				val = value;
          			
          				// Same rule with a 7-character limit.
          				if ( IsValidTIMP014ProcessingFILTER_5_FILTER_5_SLOPE (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_SLOPE");
          			  }
          		}
          	}

        public string TIMP014ProcessingFILTER_5_FILTER_5_SFT
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT;
          		}
          		set {
          		        string val;

          				val = value;
          			
          				// Same rule with a 3-character limit, so "1234" is ignored and "123" is
          				// stored.
          				if ( IsValidTIMP014ProcessingFILTER_5_FILTER_5_SFT (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_SFT");
          			  }
          		}
          	}

        public string TIMP014ProcessingFILTER_5_FILTER_5_BW
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_BW;
          		}
          		set {
          		        string val;

          				val = value;
          			
          				// Same rule with a 7-character limit.
          				if ( IsValidTIMP014ProcessingFILTER_5_FILTER_5_BW (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_BW = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_BW");
          			  }
          		}
          	}

        public Byte TIMP014ProcessingFILTER_5_FILTER_5_ENABLE
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_ENABLE;
          		}
          		set {
          		        byte val;

          				val = value;
          			
          				// Inputs above 2 are clamped, so assigning 5 stores 2 and raises the
          				// event.
          				if (val > 2)
          				  val = 2;

          				if (val < 0)
          					val = 0;

          				if (IsValidTIMP014ProcessingFILTER_5_FILTER_5_ENABLE (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_ENABLE = val;
          			    OnPropertyChanged ("TIMP014ProcessingFILTER_5_FILTER_5_ENABLE");
          			  }
          		}
          	}

        public UInt32 ID
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.ID;
          		}
          		set {
          		        UInt32 val;

          				val = value;
          			
          				// Values above 4294967040 are clamped to it; assigning UInt32.MaxValue
          				// stores 4294967040.
          				if (val > 4294967040)
          				  val = 4294967040;

          				if (val < 0)
          					val = 0;

          				if (IsValidID (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.ID = val;
          			    OnPropertyChanged ("ID");
          			  }
          		}
          	}

        public string RmrLabel
          	{
          		get { 
          				return _TIMP014ProcessingFILTER_5.RmrLabel;
          		}
          		set {
          		        string val;

          				val = value;
          			
          				// Accepts any non-null string up to 255 characters; longer values or null
          				// leave the old label.
          				if ( IsValidRmrLabel (val))
          			  {
          			    _TIMP014ProcessingFILTER_5.RmrLabel = val;
          			    OnPropertyChanged ("RmrLabel");
          			  }
          		}
          	}
          #endregion

          #region ParameterizeCode

          /// <summary>
          /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_TYPE
          /// </summary>
          public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_TYPE_ParameterNumber
          {
            // Parameter numbers 1 through 7 number the payload fields in order; they tag each
            // config line and are the cases GetEPAMacroString matches. ID and RmrLabel use 0,
            // which no macro case matches.
            get { return 1;}
          }


          /// <summary>
          /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_TYPE
          /// </summary>
          public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_TYPE_MaxParameterSize
          {
            // Maximum sizes give the widths used by the command payload, its parser and
            // GetEPAPayloadLength; for the string fields they equal the validators' length limits.
            get { return 3 ;}
          }


          /// <summary>
          /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_TYPE
          /// </summary>
          public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_TYPE_PropertyID
          {
      		get { return 823;}
      	  }
            /// <summary>
            /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_FCY
            /// </summary>
            public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_FCY_ParameterNumber
            {
              get { return 2;}
            }


            /// <summary>
            /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_FCY
            /// </summary>
            public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_FCY_MaxParameterSize
            {
              // The FCY width of 10 is also written as a literal in SetEPACommandPayload; changing
              // one without the other shifts every later field when parsing.
              get { return 10 ;}
            }


            /// <summary>
            /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_FCY
            /// </summary>
            public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_FCY_PropertyID
            {
        		get { return 824;}
        	  }
              /// <summary>
              /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_GAIN
              /// </summary>
              public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_GAIN_ParameterNumber
              {
                get { return 3;}
              }


              /// <summary>
              /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_GAIN
              /// </summary>
              public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_GAIN_MaxParameterSize
              {
                // GAIN's width of 7, like SLOPE's and BW's, is repeated as a literal in
                // SetEPACommandPayload and in its validator.
                get { return 7 ;}
              }


              /// <summary>
              /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_GAIN
              /// </summary>
              public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_GAIN_PropertyID
              {
          		get { return 825;}
          	  }
                /// <summary>
                /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_SLOPE
                /// </summary>
                public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_SLOPE_ParameterNumber
                {
                  get { return 4;}
                }


                /// <summary>
                /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_SLOPE
                /// </summary>
                public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_SLOPE_MaxParameterSize
                {
                  get { return 7 ;}
                }


                /// <summary>
                /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_SLOPE
                /// </summary>
                public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_SLOPE_PropertyID
                {
            		get { return 826;}
            	  }
                  /// <summary>
                  /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_SFT
                  /// </summary>
                  public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_SFT_ParameterNumber
                  {
                    get { return 5;}
                  }


                  /// <summary>
                  /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_SFT
                  /// </summary>
                  public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_SFT_MaxParameterSize
                  {
                    // SFT's width of 3 is likewise repeated as a literal in SetEPACommandPayload
                    // and its validator.
                    get { return 3 ;}
                  }


                  /// <summary>
                  /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_SFT
                  /// </summary>
                  public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_SFT_PropertyID
                  {
              		get { return 827;}
              	  }
                    /// <summary>
                    /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_BW
                    /// </summary>
                    public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_BW_ParameterNumber
                    {
                      get { return 6;}
                    }


                    /// <summary>
                    /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_BW
                    /// </summary>
                    public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_BW_MaxParameterSize
                    {
                      get { return 7 ;}
                    }


                    /// <summary>
                    /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_BW
                    /// </summary>
                    public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_BW_PropertyID
                    {
                		get { return 828;}
                	  }
                      /// <summary>
                      /// parameter number of TIMP014ProcessingFILTER_5_FILTER_5_ENABLE
                      /// </summary>
                      public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_ParameterNumber
                      {
                        get { return 7;}
                      }


                      /// <summary>
                      /// Max Parameter Size of TIMP014ProcessingFILTER_5_FILTER_5_ENABLE
                      /// </summary>
                      public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_MaxParameterSize
                      {
                        // ENABLE's size of 6 goes to the C1Packet helpers both when writing and
                        // when reading the payload, so both sides must keep using this same
                        // property.
                        get { return 6 ;}
                      }


                      /// <summary>
                      /// property ID of TIMP014ProcessingFILTER_5_FILTER_5_ENABLE
                      /// </summary>
                      public static UInt32 TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_PropertyID
                      {
                  		get { return 829;}
                  	  }
                  /// <summary>
                  /// parameter number of ID
                  /// </summary>
                  public static UInt32 ID_ParameterNumber
                  {
                    // ID has no payload slot; its size of 0 still enters the sum in
                    // GetEPAPayloadLength without changing it.
                    get { return 0;}
                  }


                  /// <summary>
                  /// Max Parameter Size of ID
                  /// </summary>
                  public static UInt32 ID_MaxParameterSize
                  {
                    get { return 0 ;}
                  }


                  /// <summary>
                  /// property ID of ID
                  /// </summary>
                  public static UInt32 ID_PropertyID
                  {
              		get { return 3413;}
              	  }
                    /// <summary>
                    /// parameter number of RmrLabel
                    /// </summary>
                    public static UInt32 RmrLabel_ParameterNumber
                    {
                      get { return 0;}
                    }


                    /// <summary>
                    /// Max Parameter Size of RmrLabel
                    /// </summary>
                    public static UInt32 RmrLabel_MaxParameterSize
                    {
                      get { return 0 ;}
                    }


                    /// <summary>
                    /// property ID of RmrLabel
                    /// </summary>
                    public static UInt32 RmrLabel_PropertyID
                    {
                		get { return 65538;}
                	  }
          #endregion

      #region SetDefaultValues
        /// <summary>
        /// Resets through the setters, so each field is validated and announced when a handler is
        /// attached and notifications are on. Every default passes its validator, leaving the bytes
        /// and ID at 0 and the strings empty.
        /// </summary>
        virtual public void SetDefaultValues ()
          {
            TIMP014ProcessingFILTER_5_FILTER_5_TYPE  = 0;
            TIMP014ProcessingFILTER_5_FILTER_5_FCY = "";
            TIMP014ProcessingFILTER_5_FILTER_5_GAIN = "";
            TIMP014ProcessingFILTER_5_FILTER_5_SLOPE = "";
            TIMP014ProcessingFILTER_5_FILTER_5_SFT = "";
            TIMP014ProcessingFILTER_5_FILTER_5_BW = "";
            TIMP014ProcessingFILTER_5_FILTER_5_ENABLE  = 0;
            ID  = 0;
            RmrLabel = "";
          }
      #endregion

      #region SetValues
        /// <summary>
        /// Copies field by field through the setters, not by copying the struct, so each value is
        /// revalidated and PropertyChanged is raised on this instance. Values read from another
        /// instance already satisfy the same validators, so each one is taken, ID and RmrLabel
        /// included.
        /// </summary>
        public void SetValues (CTIMP014ProcessingFILTER_5 timp014processingfilter_5)
          {
              TIMP014ProcessingFILTER_5_FILTER_5_TYPE  =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_TYPE;
              TIMP014ProcessingFILTER_5_FILTER_5_FCY =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY;
              TIMP014ProcessingFILTER_5_FILTER_5_GAIN =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN;
              TIMP014ProcessingFILTER_5_FILTER_5_SLOPE =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE;
              TIMP014ProcessingFILTER_5_FILTER_5_SFT =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT;
              TIMP014ProcessingFILTER_5_FILTER_5_BW =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_BW;
              TIMP014ProcessingFILTER_5_FILTER_5_ENABLE  =timp014processingfilter_5.TIMP014ProcessingFILTER_5_FILTER_5_ENABLE;
              ID  =timp014processingfilter_5.ID;
              RmrLabel =timp014processingfilter_5.RmrLabel;
          }
      #endregion


      #region EqualsMethod
        /// <summary>
        /// Value equality over all nine struct fields, ID and RmrLabel included; strings compare
        /// with ==, which compares content ordinally. An argument that is not an instance of this
        /// class, including null, fails the is test before any cast.
        /// </summary>
        public override bool Equals (object other)
          {
            return (
                (other is CTIMP014ProcessingFILTER_5) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_TYPE  == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_TYPE) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_BW == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_BW) &&
                (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_ENABLE  == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_ENABLE) &&
                (_TIMP014ProcessingFILTER_5.ID  == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.ID) &&
                (_TIMP014ProcessingFILTER_5.RmrLabel == ((CTIMP014ProcessingFILTER_5)other)._TIMP014ProcessingFILTER_5.RmrLabel)
              );
          }


          /// <summary>
          /// Hashes ID only, which stays consistent with Equals because equal objects share an ID;
          /// records that differ only in other fields share a hash. Changing ID while the object is
          /// a key in a hash-based collection leaves it filed under the old hash.
          /// </summary>
          public override Int32 GetHashCode ()
            {
              return ID.GetHashCode();
            }
      #endregion

    #region IsValidMethod
        /// <summary>
        /// Applies each field's validator to the stored value and is true only when all nine pass;
        /// being virtual, a derived class may replace or extend the check.
        /// </summary>
        virtual public bool IsValid ()
          {
            return (
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_TYPE (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_TYPE ) &&
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_FCY ( _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_FCY) &&
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_GAIN ( _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_GAIN) &&
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_SLOPE ( _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SLOPE) &&
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_SFT ( _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_SFT) &&
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_BW ( _TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_BW) &&
                 IsValidTIMP014ProcessingFILTER_5_FILTER_5_ENABLE (_TIMP014ProcessingFILTER_5.TIMP014ProcessingFILTER_5_FILTER_5_ENABLE ) &&
                 IsValidID (_TIMP014ProcessingFILTER_5.ID ) &&
                 IsValidRmrLabel ( _TIMP014ProcessingFILTER_5.RmrLabel)
              );
          }
      #endregion

      #region GetConfigString
        /// <summary>
        /// Builds the prefix from 8, the ID and a trailing comma, then delegates; with ID 42 the
        /// prefix is "8,42,". Lines are appended to whatever configString already holds.
        /// </summary>
        virtual public void GetEPAConfigString (ref string configString)
          {
                  string configBeginning;
            configBeginning = String.Format ("{0},{1},", (ushort)8, ID);
                  GetEPAConfigString (configBeginning, ref configString);
          }
      #endregion

         #region GetConfigString
                    /// <summary>
                    /// Appends one CRLF-terminated line per payload field in parameter-number
                    /// order: prefix, 8, parameter number, value. With prefix "8,42," and TYPE 3
                    /// the first line is "8,42,8,1,3\r\n"; an empty FCY gives "8,42,8,2,\r\n". ID
                    /// and RmrLabel get no line of their own, and a caller may pass any prefix.
                    /// </summary>
                    virtual public void GetEPAConfigString (string configBeginning, ref string configString)
                      {
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_TYPE_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_TYPE);
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_FCY_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_FCY);
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_GAIN_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_GAIN);
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_SLOPE_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_SLOPE);
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_SFT_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_SFT);
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_BW_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_BW);
                                    configString = configString + String.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)8, (ushort)TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_ParameterNumber, TIMP014ProcessingFILTER_5_FILTER_5_ENABLE);
                  }
              #endregion

      #region GetGroupConfigString
        /// <summary>
        /// Overwrites configString rather than appending, with 8, a comma and the ID and no
        /// trailing comma or line end; ID 42 gives "8,42".
        /// </summary>
        virtual public void GetEPAGroupConfigString (ref string configString)
          {
            configString = String.Format ("{0},{1}", (ushort)8, ID);
          }
      #endregion

      #region GetMacroString
        /// <summary>
        /// Clears macrostring first, so any request that matches nothing yields the empty string.
        /// Only sub-block 8 is handled; parameter numbers 1 to 7 select one field and produce
        /// prefix, comma, value, so prefix "M1", parameter 2 and FCY "1000" give "M1,1000".
        /// Parameter 0 or anything above 7 falls to default and stays empty.
        /// </summary>
        virtual public void GetEPAMacroString ( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
          {
            macrostring = string.Empty;
            if ((uint)8 ==  subBlockNumber)
            {
              switch (parameterNumber)
              {
                  // C# matches cases by value, not position, so the default case listed first
                  // still runs only when no other case matches.
                  default:
                      break;

            case 1:
                      // Byte fields are formatted in decimal here; TYPE 11 gives the prefix
                      // followed by ",11".
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_TYPE;
                      break;

            case 2:
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_FCY;
                      break;

            case 3:
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_GAIN;
                      break;

            case 4:
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_SLOPE;
                      break;

            case 5:
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_SFT;
                      break;

            case 6:
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_BW;
                      break;

            case 7:
                      macrostring = prefix + "," + TIMP014ProcessingFILTER_5_FILTER_5_ENABLE;
                      break;

        }
            }
          }
      #endregion

      # region Get Configstring Payload length
        /// <summary>
        /// Sums the maximum sizes of the seven payload fields plus ID's 0: 3+10+7+7+3+7+6+0 = 43,
        /// returned as the decimal string "43". The total depends only on the static sizes, not on
        /// current values, and RmrLabel's size is not part of it.
        /// </summary>
        virtual public void GetEPAPayloadLength ( ref string payloadLength)
        {
              uint length;
              length = 0;
              length += TIMP014ProcessingFILTER_5_FILTER_5_TYPE_MaxParameterSize;
              length += TIMP014ProcessingFILTER_5_FILTER_5_FCY_MaxParameterSize;
              length += TIMP014ProcessingFILTER_5_FILTER_5_GAIN_MaxParameterSize;
              length += TIMP014ProcessingFILTER_5_FILTER_5_SLOPE_MaxParameterSize;
              length += TIMP014ProcessingFILTER_5_FILTER_5_SFT_MaxParameterSize;
              length += TIMP014ProcessingFILTER_5_FILTER_5_BW_MaxParameterSize;
              length += TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_MaxParameterSize;
              length += ID_MaxParameterSize;
          payloadLength = String.Format ("{0}",length);
        }
      #endregion

         #region Get Configstring Command Payload
    /// <summary>
    /// Appends to payload and never clears it, so the caller decides what comes before. The two
    /// byte fields go through the number helper with their maximum sizes. The five strings are
    /// padded with '\0' to their maximum sizes.
    /// </summary>
    virtual public void GetEPACommandPayload ( ref string payload)
        {
                            // The third argument is the number of decimal digits in the current
                            // value, for example 2 when TYPE is 11.
                            payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_5_FILTER_5_TYPE, TIMP014ProcessingFILTER_5_FILTER_5_TYPE_MaxParameterSize, (TIMP014ProcessingFILTER_5_FILTER_5_TYPE.ToString()).Length);
                            // PadRight does not truncate a string that already reaches the width,
                            // so the validators' length limits are what keep each slot at its
                            // exact width; FCY "1k" becomes "1k" followed by eight '\0'
                            // characters.
                            payload += TIMP014ProcessingFILTER_5_FILTER_5_FCY.PadRight((int)TIMP014ProcessingFILTER_5_FILTER_5_FCY_MaxParameterSize, '\0');
                            payload += TIMP014ProcessingFILTER_5_FILTER_5_GAIN.PadRight((int)TIMP014ProcessingFILTER_5_FILTER_5_GAIN_MaxParameterSize, '\0');
                            payload += TIMP014ProcessingFILTER_5_FILTER_5_SLOPE.PadRight((int)TIMP014ProcessingFILTER_5_FILTER_5_SLOPE_MaxParameterSize, '\0');
                            payload += TIMP014ProcessingFILTER_5_FILTER_5_SFT.PadRight((int)TIMP014ProcessingFILTER_5_FILTER_5_SFT_MaxParameterSize, '\0');
                            payload += TIMP014ProcessingFILTER_5_FILTER_5_BW.PadRight((int)TIMP014ProcessingFILTER_5_FILTER_5_BW_MaxParameterSize, '\0');
                            // Same pattern as TYPE; an ENABLE value in 0..2 has one digit.
                            payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_5_FILTER_5_ENABLE, TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_MaxParameterSize, (TIMP014ProcessingFILTER_5_FILTER_5_ENABLE.ToString()).Length);
        }
      #endregion

        #region Set Configstring Command Payload
    /// <summary>
    /// Reads fields back in the order GetEPACommandPayload writes them, starting at index 0, so the
    /// payload must begin with this record's fields. Values go through the setters, so clamping,
    /// validation and PropertyChanged apply as for direct assignment.
    /// </summary>
    virtual public void SetEPACommandPayload (string payload)
        {
        int index = 0;
        // index is passed by reference, and the string reads that follow start wherever the helper
        // leaves it, so reading and writing must agree on TYPE's width.
        TIMP014ProcessingFILTER_5_FILTER_5_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_5_FILTER_5_TYPE_MaxParameterSize)); 
      // Each string takes a fixed slice and Trim('\0') strips padding from both ends; a payload
      // shorter than index plus width makes Substring throw ArgumentOutOfRangeException. A
      // 10-character slice fits FCY's limit, so the setter accepts it.
      TIMP014ProcessingFILTER_5_FILTER_5_FCY = ( payload.Substring (index, (int) 10)).Trim('\0');
      // The advance must equal the slice width just read, or every later field is read from the
      // wrong offset.
      index += 10;
      TIMP014ProcessingFILTER_5_FILTER_5_GAIN = ( payload.Substring (index, (int) 7)).Trim('\0');
      index += 7;
      TIMP014ProcessingFILTER_5_FILTER_5_SLOPE = ( payload.Substring (index, (int) 7)).Trim('\0');
      index += 7;
      TIMP014ProcessingFILTER_5_FILTER_5_SFT = ( payload.Substring (index, (int) 3)).Trim('\0');
      index += 3;
      TIMP014ProcessingFILTER_5_FILTER_5_BW = ( payload.Substring (index, (int) 7)).Trim('\0');
      index += 7;
      // ENABLE is read last through the helper, and its setter clamps anything above 2 to 2.
      TIMP014ProcessingFILTER_5_FILTER_5_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_5_FILTER_5_ENABLE_MaxParameterSize)); 
        }
      #endregion

      #region IsValidPropertyMethod

      /// <summary>
      /// True for 0 to 11 inclusive; the setter calls it after clamping, and IsValid calls it on
      /// the stored value.
      /// </summary>
      protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_TYPE ( byte timp014processingfilter_5_filter_5_type)
            {
              bool valid = true;

              if (( timp014processingfilter_5_filter_5_type < 0) || ( timp014processingfilter_5_filter_5_type > 11) )
                {
                  valid = false;
                }
              else if ((timp014processingfilter_5_filter_5_type % (int) 1 != 0) && (timp014processingfilter_5_filter_5_type != 11))
                {
                  valid = false;
                }

              return valid;
            }

        /// <summary>
        /// Rejects null and strings longer than 10; the empty string passes, which the defaults
        /// depend on.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_FCY ( string timp014processingfilter_5_filter_5_fcy)
          {
            bool valid = true;

            if ((timp014processingfilter_5_filter_5_fcy == null) || ( timp014processingfilter_5_filter_5_fcy.Length < 0) || ( timp014processingfilter_5_filter_5_fcy.Length > (int) 10))
              {
                valid = false;
              }

            return valid;
          }

        /// <summary>
        /// Rejects null and strings longer than 7; empty passes.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_GAIN ( string timp014processingfilter_5_filter_5_gain)
          {
            bool valid = true;

            if ((timp014processingfilter_5_filter_5_gain == null) || ( timp014processingfilter_5_filter_5_gain.Length < 0) || ( timp014processingfilter_5_filter_5_gain.Length > (int) 7))
              {
                valid = false;
              }

            return valid;
          }

        /// <summary>
        /// Rejects null and strings longer than 7; empty passes.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_SLOPE ( string timp014processingfilter_5_filter_5_slope)
          {
            bool valid = true;

            if ((timp014processingfilter_5_filter_5_slope == null) || ( timp014processingfilter_5_filter_5_slope.Length < 0) || ( timp014processingfilter_5_filter_5_slope.Length > (int) 7))
              {
                valid = false;
              }

            return valid;
          }

        /// <summary>
        /// Rejects null and strings longer than 3; empty passes.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_SFT ( string timp014processingfilter_5_filter_5_sft)
          {
            bool valid = true;

            if ((timp014processingfilter_5_filter_5_sft == null) || ( timp014processingfilter_5_filter_5_sft.Length < 0) || ( timp014processingfilter_5_filter_5_sft.Length > (int) 3))
              {
                valid = false;
              }

            return valid;
          }

        /// <summary>
        /// Rejects null and strings longer than 7; empty passes.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_BW ( string timp014processingfilter_5_filter_5_bw)
          {
            bool valid = true;

            if ((timp014processingfilter_5_filter_5_bw == null) || ( timp014processingfilter_5_filter_5_bw.Length < 0) || ( timp014processingfilter_5_filter_5_bw.Length > (int) 7))
              {
                valid = false;
              }

            return valid;
          }

        /// <summary>
        /// True for 0 to 2 inclusive, the range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_5_FILTER_5_ENABLE ( byte timp014processingfilter_5_filter_5_enable)
            {
              bool valid = true;

              if (( timp014processingfilter_5_filter_5_enable < 0) || ( timp014processingfilter_5_filter_5_enable > 2) )
                {
                  valid = false;
                }
              else if ((timp014processingfilter_5_filter_5_enable % (int) 1 != 0) && (timp014processingfilter_5_filter_5_enable != 2))
                {
                  valid = false;
                }

              return valid;
            }

        /// <summary>
        /// True for 0 through 4294967040 inclusive; larger UInt32 values are clamped by the setter
        /// before reaching here.
        /// </summary>
        protected bool IsValidID ( UInt32 id)
            {
              bool valid = true;

              if (( id < 0) || ( id > 4294967040) )
                {
                  valid = false;
                }
              else if ((id % (UInt32) 1 != 0) && (id != 4294967040))
                {
                  valid = false;
                }

              return valid;
            }

        /// <summary>
        /// Rejects null and labels longer than 255 characters; the empty default passes.
        /// </summary>
        protected bool IsValidRmrLabel ( string rmrlabel)
          {
            bool valid = true;

            if ((rmrlabel == null) || ( rmrlabel.Length < 0) || ( rmrlabel.Length > (int) 255))
              {
                valid = false;
              }

            return valid;
          }

      #endregion

        #region Notification 


          /// <summary>
          /// Setters raise it with the property name written exactly as declared, so bindings must
          /// use those names.
          /// </summary>
          public virtual event PropertyChangedEventHandler PropertyChanged;

          /// <summary>
          /// Raises only when at least one handler is attached and _SendNotification is true, with
          /// this instance as sender.
          /// </summary>
          protected virtual void OnPropertyChanged(string name)
            {
              if(PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

        #endregion

    }
}
