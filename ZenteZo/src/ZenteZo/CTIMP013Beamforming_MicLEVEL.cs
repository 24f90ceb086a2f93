/*
 * Holds a set of gain, mute, locate, label and ID settings as validated properties over one packed
 * struct, and converts them to and from configuration lines, macro lines and a fixed-width command
 * payload. Each numeric setter clamps its value into range, every setter then runs the matching
 * IsValid check, and only a passing value is stored and announced through PropertyChanged; a
 * failing value is dropped and the old one kept. The constructor, SetValues and
 * SetEPACommandPayload all write through those same setters. The static ParameterNumber values
 * number the fields in the text output, and the MaxParameterSize values fix each field's width in
 * the payload, so the payload writer and reader must keep one field order.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenteZo
{
   /// <summary>
   /// Backing storage for all eight property values. The class keeps one copy, and Equals and
   /// IsValid read it directly instead of going through the getters.
   /// </summary>
   [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, 
      Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
   struct STIMP013Beamforming_MicLEVEL
   {
      public decimal	TIMP013Beamforming_MicLEVEL_LEVEL_GAIN;
      public byte	TIMP013Beamforming_MicLEVEL_LEVEL_MUTE;
      public decimal	TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN;
      public decimal	TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN;
      public byte	LEVEL_LOCATE;
      public string TIMP013Beamforming_MicLEVEL_LEVEL_LABEL;
      public uint	ID;
      public string RmrLabel;
   };

	/// <summary>
	/// Each instance is one settings record. Its validity rules live in the protected IsValid
	/// helpers, so derived classes can reuse the checks that the setters apply.
	/// </summary>
	public class CTIMP013Beamforming_MicLEVEL : INotifyPropertyChanged
   {
      /// <summary>
      /// The only place the property values live. It is written only from the constructor presets
      /// and the property setters.
      /// </summary>
      private STIMP013Beamforming_MicLEVEL _TIMP013Beamforming_MicLEVEL;
      protected List<XElement> _UnknownNodes = new List<XElement>();
      protected  List<XAttribute> _UnknownAttributes = new List<XAttribute>();
      /// <summary>
      /// Gate checked by OnPropertyChanged together with the handler test.
      /// </summary>
      private bool _SendNotification = true;
      /// <summary>
      /// After construction every field holds its default: gains 0, 20.0 and -65.0, mute and locate
      /// 0, empty labels and ID 0.
      /// </summary>
      public CTIMP013Beamforming_MicLEVEL ()
      {
         // Presets the two strings directly, so they are non-null even if a derived override of
         // SetDefaultValues skips them.
         _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = string.Empty;
         _TIMP013Beamforming_MicLEVEL.RmrLabel = string.Empty;
         // A virtual call from the constructor, so a derived override runs before the derived
         // constructor body. No handler can be attached yet, so the setters raise no events here.
         SetDefaultValues ();
      }
		
		/// <summary>
		/// Copy constructor: first the defaults, then the source values pass through the setters
		/// again. A null source throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP013Beamforming_MicLEVEL(CTIMP013Beamforming_MicLEVEL timp013beamforming_miclevel) : this () 
		{
			SetValues (timp013beamforming_miclevel);
		}

      ~CTIMP013Beamforming_MicLEVEL()
      {
      }

      /// <summary>
      /// Clamps to -65..20 and then requires a 0.5 step. For example 25 becomes 20.000 and is
      /// stored; 3.25 stays in range but fails the step check, so the previous value is kept and no
      /// event fires.
      /// </summary>
      public decimal TIMP013Beamforming_MicLEVEL_LEVEL_GAIN
      { 
         get { return _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN; }
         set 
         { 
            decimal tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN = value;
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN > 20.000m )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN = 20.000m;
            }
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN < -65.000m )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN = -65.000m;
            }
            // The clamp runs first, so range failures cannot happen here and only the step test
            // can reject.
            if ( IsValidTIMP013Beamforming_MicLEVEL_LEVEL_GAIN ( tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN ) )
            {
               _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = tempTIMP013Beamforming_MicLEVEL_LEVEL_GAIN;
               OnPropertyChanged("TIMP013Beamforming_MicLEVEL_LEVEL_GAIN");
            }
         }
      }

      /// <summary>
      /// Clamped to 0..2; for example 5 is stored as 2.
      /// </summary>
      public byte TIMP013Beamforming_MicLEVEL_LEVEL_MUTE
      { 
         get { return _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE; }
         set 
         { 
            byte tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE = value;
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE > 2 )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE = (byte)2;
            }
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE < 0 )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE = (byte)0;
            }
            if ( IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MUTE ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE ) )
            {
               _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = tempTIMP013Beamforming_MicLEVEL_LEVEL_MUTE;
               OnPropertyChanged("TIMP013Beamforming_MicLEVEL_LEVEL_MUTE");
            }
         }
      }

      /// <summary>
      /// Same range and 0.5-step rules as the gain. The setter does not compare it with MIN_GAIN,
      /// so the two can cross.
      /// </summary>
      public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN
      { 
         get { return _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN; }
         set 
         { 
            decimal tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = value;
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN > 20.000m )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = 20.000m;
            }
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN < -65.000m )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = -65.000m;
            }
            if ( IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN ) )
            {
               _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = tempTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN;
               OnPropertyChanged("TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN");
            }
         }
      }

      /// <summary>
      /// Same range and 0.5-step rules as the gain, with no check against MAX_GAIN.
      /// </summary>
      public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN
      { 
         get { return _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN; }
         set 
         { 
            decimal tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = value;
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN > 20.000m )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = 20.000m;
            }
            if ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN < -65.000m )
            {
               tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = -65.000m;
            }
            if ( IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN ( tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN ) )
            {
               _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = tempTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN;
               OnPropertyChanged("TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN");
            }
         }
      }

      /// <summary>
      /// Clamped to 0..1, so any nonzero input is stored as 1.
      /// </summary>
      public byte LEVEL_LOCATE
      { 
         get { return _TIMP013Beamforming_MicLEVEL.LEVEL_LOCATE; }
         set 
         { 
            byte templevel_locate = value;
            if ( templevel_locate > 1 )
            {
               templevel_locate = (byte)1;
            }
            if ( templevel_locate < 0 )
            {
               templevel_locate = (byte)0;
            }
            if ( IsValidLEVEL_LOCATE ( templevel_locate ) )
            {
               _TIMP013Beamforming_MicLEVEL.LEVEL_LOCATE = templevel_locate;
               OnPropertyChanged("LEVEL_LOCATE");
            }
         }
      }

      /// <summary>
      /// Strings are neither clamped nor cut. A null value or one over 129 characters is ignored,
      /// and the old label stays.
      /// </summary>
      public string TIMP013Beamforming_MicLEVEL_LEVEL_LABEL
      { 
         get { return _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL; }
         set 
         { 
            string tempTIMP013Beamforming_MicLEVEL_LEVEL_LABEL = value;
            if ( IsValidTIMP013Beamforming_MicLEVEL_LEVEL_LABEL ( tempTIMP013Beamforming_MicLEVEL_LEVEL_LABEL ) )
            {
               _TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = tempTIMP013Beamforming_MicLEVEL_LEVEL_LABEL;
               OnPropertyChanged("TIMP013Beamforming_MicLEVEL_LEVEL_LABEL");
            }
         }
      }

      /// <summary>
      /// Values above 4294967040 are clamped down to that bound before validation. The ID is also
      /// the only input to GetHashCode.
      /// </summary>
      public uint ID
      { 
         get { return _TIMP013Beamforming_MicLEVEL.ID; }
         set 
         { 
            uint tempID = value;
            if ( tempID > 4294967040 )
            {
               tempID = (uint)4294967040;
            }
            if ( tempID < 0 )
            {
               tempID = (uint)0;
            }
            if ( IsValidID ( tempID ) )
            {
               _TIMP013Beamforming_MicLEVEL.ID = tempID;
               OnPropertyChanged("ID");
            }
         }
      }

      /// <summary>
      /// Accepts up to 255 characters, which is more than the label allows. A null value is
      /// ignored.
      /// </summary>
      public string RmrLabel
      { 
         get { return _TIMP013Beamforming_MicLEVEL.RmrLabel; }
         set 
         { 
            string tempRmrLabel = value;
            if ( IsValidRmrLabel ( tempRmrLabel ) )
            {
               _TIMP013Beamforming_MicLEVEL.RmrLabel = tempRmrLabel;
               OnPropertyChanged("RmrLabel");
            }
         }
      }

/// <summary>
/// Static metadata per field. ParameterNumber is the field's number in config and macro lines,
/// MaxParameterSize is its width in the command payload, and PropertyID is a separate constant per
/// field.
/// </summary>
static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_GAIN_ParameterNumber
    { get { return (uint)1; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize
    { get { return (uint)8; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_GAIN_PropertyID
    { get { return (uint)1326; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MUTE_ParameterNumber
    { get { return (uint)2; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize
    { get { return (uint)3; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MUTE_PropertyID
    { get { return (uint)1327; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN_ParameterNumber
    { get { return (uint)5; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
    { get { return (uint)6; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN_PropertyID
    { get { return (uint)1328; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN_ParameterNumber
    { get { return (uint)6; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
    { get { return (uint)6; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN_PropertyID
    { get { return (uint)1329; } }

static public uint	LEVEL_LOCATE_ParameterNumber
    { get { return (uint)7; } }

static public uint	LEVEL_LOCATE_MaxParameterSize
    { get { return (uint)3; } }

static public uint	LEVEL_LOCATE_PropertyID
    { get { return (uint)1330; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_LABEL_ParameterNumber
    { get { return (uint)8; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize
    { get { return (uint)129; } }

static public uint	TIMP013Beamforming_MicLEVEL_LEVEL_LABEL_PropertyID
    { get { return (uint)1331; } }

/// <summary>
/// ID and RmrLabel have parameter number 0 and size 0. Neither is written as its own config line or
/// payload field, though ID appears in the config prefix.
/// </summary>
static public uint	ID_ParameterNumber
    { get { return (uint)0; } }

static public uint	ID_MaxParameterSize
    { get { return (uint)0; } }

static public uint	ID_PropertyID
    { get { return (uint)3413; } }

static public uint	RmrLabel_ParameterNumber
    { get { return (uint)0; } }

static public uint	RmrLabel_MaxParameterSize
    { get { return (uint)0; } }

static public uint	RmrLabel_PropertyID
    { get { return (uint)65538; } }

      /// <summary>
      /// Each default goes through its setter, so it is validated and raises an event when handlers
      /// are attached. MAX_GAIN keeps the scale of 20.0m and later formats as "20.0", while a
      /// clamped 25 would be stored as 20.000 and format as "20.000".
      /// </summary>
      public virtual void SetDefaultValues()
      {
         TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = new decimal(0); 
         TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = 0; 
         TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = 20.0m; 
         TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = -65.0m; 
         LEVEL_LOCATE = 0; 
         TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = ( (string) "" ).Trim(); 
         ID = 0; 
         RmrLabel = ( (string) "" ).Trim(); 
      }
      /// <summary>
      /// Copies through the public getters and setters, so each value is checked again and one
      /// change event can fire per property. Fields are copied in declaration order.
      /// </summary>
      public void SetValues(CTIMP013Beamforming_MicLEVEL timp013beamforming_miclevel)
      {
         TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = timp013beamforming_miclevel.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN;
         TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = timp013beamforming_miclevel.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE;
         TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = timp013beamforming_miclevel.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN;
         TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = timp013beamforming_miclevel.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN;
         LEVEL_LOCATE = timp013beamforming_miclevel.LEVEL_LOCATE;
         TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = timp013beamforming_miclevel.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL;
         ID = timp013beamforming_miclevel.ID;
         RmrLabel = timp013beamforming_miclevel.RmrLabel;
      }
      /// <summary>
      /// True only when all eight stored fields match, including ID and RmrLabel. Decimal ==
      /// ignores scale, so 20.0 and 20.000 compare equal.
      /// </summary>
      public override bool Equals (object other) 
      {
         return (other is CTIMP013Beamforming_MicLEVEL) &&
            (_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN ) &&
            (_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE ) &&
            (_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN ) &&
            (_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN ) &&
            (_TIMP013Beamforming_MicLEVEL.LEVEL_LOCATE ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.LEVEL_LOCATE ) &&
            (_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL ) &&
            (_TIMP013Beamforming_MicLEVEL.ID ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.ID ) &&
            (_TIMP013Beamforming_MicLEVEL.RmrLabel ==
                ((CTIMP013Beamforming_MicLEVEL)other)._TIMP013Beamforming_MicLEVEL.RmrLabel );
      }

      /// <summary>
      /// Uses ID alone; objects that are Equals share an ID, so their hashes agree. Changing ID
      /// while the object sits in a hashed collection moves it to another bucket.
      /// </summary>
      public override int GetHashCode() 
      { 
         return ID.GetHashCode(); 
      }
      /// <summary>
      /// Runs each field's check on the stored values, joined with &amp;&amp;, so evaluation stops
      /// at the first failing field.
      /// </summary>
      public virtual bool IsValid()
      {
         return 
            IsValidTIMP013Beamforming_MicLEVEL_LEVEL_GAIN(_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN) &&
            IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MUTE(_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE) &&
            IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN(_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN) &&
            IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN(_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN) &&
            IsValidLEVEL_LOCATE(_TIMP013Beamforming_MicLEVEL.LEVEL_LOCATE) &&
            IsValidTIMP013Beamforming_MicLEVEL_LEVEL_LABEL(_TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL) &&
            IsValidID(_TIMP013Beamforming_MicLEVEL.ID) &&
            IsValidRmrLabel(_TIMP013Beamforming_MicLEVEL.RmrLabel);
      }

      /// <summary>
      /// Builds the line prefix "1,&lt;ID&gt;," and appends this record's lines. For example, ID 7
      /// gives "1,7,".
      /// </summary>
      public virtual void GetEPAConfigString(ref string configString)
      {
         string configBeginning = string.Format("{0},{1},", (ushort)1, this.ID);
         GetEPAConfigString (configBeginning, ref configString);
      }

      public virtual void GetEPAConfigString(string configBeginning, ref string configString)
      {
         configString = configString + string.Format (CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)1, TIMP013Beamforming_MicLEVEL_LEVEL_GAIN);
         configString = configString + string.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)2, TIMP013Beamforming_MicLEVEL_LEVEL_MUTE);
         configString = configString + string.Format (CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)5, TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN);
         configString = configString + string.Format (CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)6, TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN);
         configString = configString + string.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)7, LEVEL_LOCATE);
         // The label is written as stored, so any comma or line break in it becomes part of the
         // line. Lines come out in parameter order 1, 2, 5, 6, 7, 8.
         configString = configString + string.Format ("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)8, TIMP013Beamforming_MicLEVEL_LEVEL_LABEL);
      }

      /// <summary>
      /// Replaces the target instead of appending, and has no trailing comma; ID 7 gives "1,7".
      /// </summary>
      public virtual void GetEPAGroupConfigString(ref string configString)
      {
         configString = string.Format("{0},{1}", (ushort)1, this.ID);
      }

      /// <summary>
      /// Produces "&lt;prefix&gt;,&lt;value&gt;" for one field, chosen by sub-block and parameter
      /// number.
      /// </summary>
      public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
      {
         // Cleared first, so a sub-block other than 1 or an unknown parameter number returns an
         // empty string.
         macrostring = string.Empty;
         string testmacrostring = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
         if ( subBlockNumber == 1 )
         {
            // Case labels match the ParameterNumber constants; parameter numbers 3, 4 and 0 have
            // no case.
            switch( parameterNumber )
            {
            case 1:
               // For example, prefix "P" with gain 2.5 gives "P,2.5".
               macrostring = string.Format (CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013Beamforming_MicLEVEL_LEVEL_GAIN);
               break;
            case 2:
               macrostring = string.Format ("{0},{1}", prefix, TIMP013Beamforming_MicLEVEL_LEVEL_MUTE);
               break;
            case 5:
               macrostring = string.Format (CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN);
               break;
            case 6:
               macrostring = string.Format (CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN);
               break;
            case 7:
               macrostring = string.Format ("{0},{1}", prefix, LEVEL_LOCATE);
               break;
            case 8:
               macrostring = string.Format ("{0},{1}", prefix, TIMP013Beamforming_MicLEVEL_LEVEL_LABEL);
               break;
            }
         }
      }

      /// <summary>
      /// Sums the payload widths: 8 + 3 + 6 + 6 + 3 + 129 + 0 = 155, returned as the text "155".
      /// RmrLabel's size is not part of the sum.
      /// </summary>
      public virtual void GetEPAPayloadLength(ref string payloadLength)
      {
         uint testpayloadLength = (uint)
            TIMP013Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize +
            TIMP013Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize +
            TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize +
            TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize +
            LEVEL_LOCATE_MaxParameterSize +
            TIMP013Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize +
            ID_MaxParameterSize;
         payloadLength = string.Format("{0}", testpayloadLength);
      }

      /// <summary>
      /// Appends the fields in this fixed order, each at its MaxParameterSize width.
      /// SetEPACommandPayload reads them back in the same order, so changing either order breaks
      /// the round trip.
      /// </summary>
      public virtual void GetEPACommandPayload(ref string payload)
      {
         payload = payload + C1Packet.ConvertNumberToString (TIMP013Beamforming_MicLEVEL_LEVEL_GAIN, TIMP013Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP013Beamforming_MicLEVEL_LEVEL_GAIN.ToString().Length);
         payload = payload + C1Packet.ConvertNumberToString (TIMP013Beamforming_MicLEVEL_LEVEL_MUTE, TIMP013Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP013Beamforming_MicLEVEL_LEVEL_MUTE.ToString().Length);
         payload = payload + C1Packet.ConvertNumberToString (TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN, TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN.ToString().Length);
         payload = payload + C1Packet.ConvertNumberToString (TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN, TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN.ToString().Length);
         payload = payload + C1Packet.ConvertNumberToString (LEVEL_LOCATE, LEVEL_LOCATE_MaxParameterSize, LEVEL_LOCATE.ToString().Length);
         // The setter rejects labels over 129 characters, so padding with NUL makes this segment
         // exactly 129 characters.
         payload = payload + TIMP013Beamforming_MicLEVEL_LEVEL_LABEL.PadRight((int)TIMP013Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
      }
      /// <summary>
      /// Parses a payload produced in GetEPACommandPayload's layout. Every value goes through its
      /// setter, so out-of-range numbers are clamped and off-step gains are silently ignored.
      /// </summary>
      public virtual void SetEPACommandPayload(string payload)
      {
         // A single cursor passed by ref to each read, so each field is read from the offset where
         // the previous one ended.
         int iPayload = 0;
         TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber (payload, ref iPayload, TIMP013Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize);
         // Convert.ToByte throws if the parsed number lies outside 0..255. Values from 3 to 255
         // are then clamped to 2 by the setter.
         TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber (payload, ref iPayload, TIMP013Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize));
         TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber (payload, ref iPayload, TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
         TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber (payload, ref iPayload, TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
         LEVEL_LOCATE = System.Convert.ToByte(C1Packet.ConvertStringToNumber (payload, ref iPayload, LEVEL_LOCATE_MaxParameterSize));
         // Takes the 129-character label segment and strips NUL padding from both ends. Substring
         // throws ArgumentOutOfRangeException if the payload ends before that segment is complete.
         TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = payload.Substring(iPayload, 129).Trim('\0');
         iPayload = iPayload + 129;
      }

		/// <summary>
		/// Scales the value by 1000 and works in whole thousandths, using Convert.ToInt64, which
		/// rounds, rather than comparing decimals directly.
		/// </summary>
		protected bool IsValidTIMP013Beamforming_MicLEVEL_LEVEL_GAIN(decimal timp013beamforming_miclevel_level_gain)
		{
			bool valid = true;
			// The range in thousandths is -65000..20000; for example -65.5 gives -65500 and is
			// rejected.
			if ( ( System.Convert.ToInt64((timp013beamforming_miclevel_level_gain*1000) ) < System.Convert.ToInt64( ( -65.000m*1000 ) ) )
				|| ( System.Convert.ToInt64((timp013beamforming_miclevel_level_gain*1000) ) > System.Convert.ToInt64( ( 20.000m*1000 ) ) ) )
			{
				valid = false;
			}
			else if ( ( System.Convert.ToInt64((timp013beamforming_miclevel_level_gain*1000) ) % System.Convert.ToInt64( ( 0.500m*1000 ) ) != 0 )
				&& ( timp013beamforming_miclevel_level_gain != 20.000m ) )
			{
				// Reached when the value is in range but not a multiple of 500 thousandths, that
				// is, not on a 0.5 step. 3.25 gives 3250 % 500 = 250 and is rejected, while -64.5
				// gives -64500 % 500 = 0 and passes.
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts only 0, 1 and 2.
		/// </summary>
		protected bool IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MUTE(byte timp013beamforming_miclevel_level_mute)
		{
			bool valid = true;
			if ( ( timp013beamforming_miclevel_level_mute < 0 ) || ( timp013beamforming_miclevel_level_mute > 2 ) )
			{
				valid = false;
			}
			else if ( ( timp013beamforming_miclevel_level_mute % 1 != 0 )
				&& ( timp013beamforming_miclevel_level_mute != 2 ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Same range and 0.5-step test as the gain check, applied to the maximum gain.
		/// </summary>
		protected bool IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN(decimal timp013beamforming_miclevel_level_max_gain)
		{
			bool valid = true;
			if ( ( System.Convert.ToInt64((timp013beamforming_miclevel_level_max_gain*1000) ) < System.Convert.ToInt64( ( -65.000m*1000 ) ) )
				|| ( System.Convert.ToInt64((timp013beamforming_miclevel_level_max_gain*1000) ) > System.Convert.ToInt64( ( 20.000m*1000 ) ) ) )
			{
				valid = false;
			}
			else if ( ( System.Convert.ToInt64((timp013beamforming_miclevel_level_max_gain*1000) ) % System.Convert.ToInt64( ( 0.500m*1000 ) ) != 0 )
				&& ( timp013beamforming_miclevel_level_max_gain != 20.000m ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Same range and 0.5-step test as the gain check, applied to the minimum gain.
		/// </summary>
		protected bool IsValidTIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN(decimal timp013beamforming_miclevel_level_min_gain)
		{
			bool valid = true;
			if ( ( System.Convert.ToInt64((timp013beamforming_miclevel_level_min_gain*1000) ) < System.Convert.ToInt64( ( -65.000m*1000 ) ) )
				|| ( System.Convert.ToInt64((timp013beamforming_miclevel_level_min_gain*1000) ) > System.Convert.ToInt64( ( 20.000m*1000 ) ) ) )
			{
				valid = false;
			}
			else if ( ( System.Convert.ToInt64((timp013beamforming_miclevel_level_min_gain*1000) ) % System.Convert.ToInt64( ( 0.500m*1000 ) ) != 0 )
				&& ( timp013beamforming_miclevel_level_min_gain != 20.000m ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts only 0 and 1.
		/// </summary>
		protected bool IsValidLEVEL_LOCATE(byte level_locate)
		{
			bool valid = true;
			if ( ( level_locate < 0 ) || ( level_locate > 1 ) )
			{
				valid = false;
			}
			else if ( ( level_locate % 1 != 0 )
				&& ( level_locate != 1 ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Rejects null and any string longer than 129 characters, the width of the label's payload
		/// segment. The empty string passes.
		/// </summary>
		protected bool IsValidTIMP013Beamforming_MicLEVEL_LEVEL_LABEL(string timp013beamforming_miclevel_level_label)
		{
			bool valid = true;
			if ( ( timp013beamforming_miclevel_level_label == null )
				|| ( timp013beamforming_miclevel_level_label.Length < 0 ) || ( timp013beamforming_miclevel_level_label.Length > 129 ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts 0 through 4294967040 inclusive, the same bound the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool valid = true;
			if ( ( id < 0 ) || ( id > 4294967040 ) )
			{
				valid = false;
			}
			else if ( ( id % 1 != 0 )
				&& ( id != 4294967040 ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Rejects null and strings over 255 characters. The empty string passes.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;
			if ( ( rmrlabel == null )
				|| ( rmrlabel.Length < 0 ) || ( rmrlabel.Length > 255 ) )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Raised once for each stored property change, carrying that property's name. Setters that
		/// reject a value raise nothing.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged; 
		protected virtual void OnPropertyChanged(string name) 
		{
			// Raises only when a handler is attached and the notification flag is set.
			if ( PropertyChanged != null && this._SendNotification ) 
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
