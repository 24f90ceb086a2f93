/*
 * Holds the seven settings of one filter block (type, FCY, gain, slope, SFT, BW, enable), plus an
 * ID and an RmrLabel, in a private struct, and converts them to and from the text used by EPA
 * configuration, macro and command-payload strings. Each property setter clamps numeric input,
 * runs the matching IsValid method, and only then stores the value and raises PropertyChanged; a
 * rejected value is dropped silently and the old one stays. Construction runs SetDefaultValues,
 * and the copy constructor then copies another instance through the same setters.
 * GetEPACommandPayload and SetEPACommandPayload share one fixed field order and the static
 * MaxParameterSize widths, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
  /// <summary>
  /// Change notification comes from the PropertyChanged event near the end of the class, raised
  /// through OnPropertyChanged by every setter that accepts a value.
  /// </summary>
  public class CTIMP014ProcessingFILTER_1: System.ComponentModel.INotifyPropertyChanged
  {
    // Private data in sequential native layout
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
    struct STIMP014ProcessingFILTER_1 
    {
      // Main properties
      public byte TIMP014ProcessingFILTER_1_FILTER_1_TYPE; // Type of filter
      /// <summary>
      /// The five string settings are kept as text, not numbers; their lengths are bounded only by
      /// the IsValid methods (10, 7, 7, 3 and 7 characters), which match the MaxParameterSize
      /// widths used to pad and slice the command payload.
      /// </summary>
      public string TIMP014ProcessingFILTER_1_FILTER_1_FCY;
      public string TIMP014ProcessingFILTER_1_FILTER_1_GAIN;
	  public string TIMP014ProcessingFILTER_1_FILTER_1_SLOPE;
	  public string TIMP014ProcessingFILTER_1_FILTER_1_SFT;
      public string TIMP014ProcessingFILTER_1_FILTER_1_BW;
	  public byte TIMP014ProcessingFILTER_1_FILTER_1_ENABLE; // Enable filter
      // Object and tool properties
      public uint ID; // Unique block ID
      // Object and tool properties dependent on specific context
      public string RmrLabel; // Room-R label for tools
    }
    /// <summary>
    /// Single store for all state: properties read and write it, while Equals and IsValid read its
    /// fields directly and so skip the getters.
    /// </summary>
    private STIMP014ProcessingFILTER_1 _TIMP014ProcessingFILTER_1;
    // Constructor, copy constructor, destructor
    public CTIMP014ProcessingFILTER_1()
    {
      // Initialize strings
      _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY = string.Empty;
      _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN = string.Empty;
      _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE = string.Empty;
      _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT = string.Empty;
      _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_BW = string.Empty;
      _TIMP014ProcessingFILTER_1.RmrLabel = string.Empty;

      // The string fields are set to empty first so that none is null even if a derived override
      // of the virtual SetDefaultValues skips one. Because the call is virtual, a derived override
      // runs here before the derived constructor body has run.
      SetDefaultValues();
    }
    public CTIMP014ProcessingFILTER_1(CTIMP014ProcessingFILTER_1 timp014processingfilter_1)
        : this()
    {
      // this() has already applied the defaults, so SetValues overwrites them with the source's
      // values, each checked again by its setter. A null source throws NullReferenceException
      // inside SetValues.
      SetValues(timp014processingfilter_1);
    }
    ~CTIMP014ProcessingFILTER_1()
    {
    }
    // Accessors and mutators
    // The following properties are device dependent, and should be overridden for those devices which have a valid range of values.
    public byte TIMP014ProcessingFILTER_1_FILTER_1_TYPE { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_TYPE; } set { byte timp014processingfilter_1_filter_1_type = value; if (timp014processingfilter_1_filter_1_type > 11) { timp014processingfilter_1_filter_1_type = 11; } if (timp014processingfilter_1_filter_1_type < 0) { timp014processingfilter_1_filter_1_type = 0; } if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_TYPE(timp014processingfilter_1_filter_1_type) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_TYPE = timp014processingfilter_1_filter_1_type; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_TYPE"); } } }
    /// <summary>
    /// Validation only, no clamping: a null string or one longer than 10 characters is ignored
    /// without an exception, the stored value is kept and no PropertyChanged is raised.
    /// </summary>
    public string TIMP014ProcessingFILTER_1_FILTER_1_FCY { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY; } set { string timp014processingfilter_1_filter_1_fcy = value; if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_FCY(timp014processingfilter_1_filter_1_fcy) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY = timp014processingfilter_1_filter_1_fcy; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_FCY"); } } }
    public string TIMP014ProcessingFILTER_1_FILTER_1_GAIN { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN; } set { string timp014processingfilter_1_filter_1_gain = value; if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_GAIN(timp014processingfilter_1_filter_1_gain) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN = timp014processingfilter_1_filter_1_gain; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_GAIN"); } } }
    public string TIMP014ProcessingFILTER_1_FILTER_1_SLOPE { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE; } set { string timp014processingfilter_1_filter_1_slope = value; if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_SLOPE(timp014processingfilter_1_filter_1_slope) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE = timp014processingfilter_1_filter_1_slope; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_SLOPE"); } } }
    public string TIMP014ProcessingFILTER_1_FILTER_1_SFT { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT; } set { string timp014processingfilter_1_filter_1_sft = value; if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_SFT(timp014processingfilter_1_filter_1_sft) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT = timp014processingfilter_1_filter_1_sft; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_SFT"); } } }
    public string TIMP014ProcessingFILTER_1_FILTER_1_BW { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_BW; } set { string timp014processingfilter_1_filter_1_bw = value; if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_BW(timp014processingfilter_1_filter_1_bw) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_BW = timp014processingfilter_1_filter_1_bw; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_BW"); } } }
    /// <summary>
    /// Clamps to 0..2 before the validity check, so any byte is accepted: 5 becomes 2, stored, and
    /// PropertyChanged fires for the enable property.
    /// </summary>
    public byte TIMP014ProcessingFILTER_1_FILTER_1_ENABLE { get { return _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_ENABLE; } set { byte timp014processingfilter_1_filter_1_enable = value; if (timp014processingfilter_1_filter_1_enable > 2) { timp014processingfilter_1_filter_1_enable = 2; } if (timp014processingfilter_1_filter_1_enable < 0) { timp014processingfilter_1_filter_1_enable = 0; } if (IsValidTIMP014ProcessingFILTER_1_FILTER_1_ENABLE(timp014processingfilter_1_filter_1_enable) == true) { _TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_ENABLE = timp014processingfilter_1_filter_1_enable; OnPropertyChanged("TIMP014ProcessingFILTER_1_FILTER_1_ENABLE"); } } }
    /// <summary>
    /// Values above 0xFFFFFF00 are clamped to it, so 0xFFFFFFFF is stored as 0xFFFFFF00; anything
    /// at or below passes IsValidID.
    /// </summary>
    public uint ID { get { return _TIMP014ProcessingFILTER_1.ID; } set { uint id = value; if (id > 0xFFFFFF00) { id = 0xFFFFFF00; } if (id < 0) { id = 0; } if (IsValidID(id) == true) { _TIMP014ProcessingFILTER_1.ID = id; OnPropertyChanged("ID"); } } }
    /// <summary>
    /// Accepts any non-null label of up to 255 characters; longer or null labels are ignored
    /// silently.
    /// </summary>
    public string RmrLabel { get { return _TIMP014ProcessingFILTER_1.RmrLabel; } set { string rmrlabel = value; if (IsValidRmrLabel(rmrlabel) == true) { _TIMP014ProcessingFILTER_1.RmrLabel = rmrlabel; OnPropertyChanged("RmrLabel"); } } }
    // EPA parameter numbers, message payload lengths, property IDs
	// EPA parameter numbers for setting and getting values
	public static uint TIMP014ProcessingFILTER_1_FILTER_1_TYPE_ParameterNumber { get { return 1; } }
    /// <summary>
    /// These numbers must stay equal to the case labels in GetEPAMacroString, which repeats them as
    /// literals 1 to 7.
    /// </summary>
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_FCY_ParameterNumber { get { return 2; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_GAIN_ParameterNumber { get { return 3; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_ParameterNumber { get { return 4; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_SFT_ParameterNumber { get { return 5; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_BW_ParameterNumber { get { return 6; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_ParameterNumber { get { return 7; } }
    /// <summary>
    /// ID has parameter number 0 and, below, size 0, so it adds nothing to GetEPAPayloadLength and
    /// is never written as a parameter line or payload field; it appears only in the config prefix
    /// and group string.
    /// </summary>
    public static uint ID_ParameterNumber { get { return 0; } }
	// EPA maximum number of bytes of parameter value for setting and getting values
	public static uint TIMP014ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize { get { return 3; } }
    /// <summary>
    /// These widths fix the payload layout: numbers are converted to these sizes and strings are
    /// padded or sliced to them, so changing one moves every later field.
    /// </summary>
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize { get { return 10; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize { get { return 7; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize { get { return 7; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize { get { return 3; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize { get { return 7; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize { get { return 6; } }
    public static uint ID_MaxParameterSize { get { return 0; } }
	// Property IDs for Notification Service property sets
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_TYPE_PropertyID { get { return 795; } }
    /// <summary>
    /// Property IDs run 795 to 801 in the same order as the parameter numbers 1 to 7.
    /// </summary>
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_FCY_PropertyID { get { return 796; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_GAIN_PropertyID { get { return 797; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_PropertyID { get { return 798; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_SFT_PropertyID { get { return 799; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_BW_PropertyID { get { return 800; } }
    public static uint TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_PropertyID { get { return 801; } }
    public static uint ID_PropertyID { get { return 3413; } }
    /// <summary>
    /// RmrLabel has no parameter number or size and is left out of config, macro and payload text;
    /// only its property ID is nonzero.
    /// </summary>
    public static uint RmrLabel_ParameterNumber { get { return 0; } }
    public static uint RmrLabel_MaxParameterSize { get { return 0; } }
    public static uint RmrLabel_PropertyID { get { return 0x10002; } }
    // Methods
    // This method shall be called by the constructors
    // New default values could be added here, by derived classes
    public virtual void SetDefaultValues()
    {
      // Defaults go through the setters, so they are validated and raise PropertyChanged; during
      // construction no handler can be attached yet, but a later call from outside notifies
      // subscribers once per property.
      TIMP014ProcessingFILTER_1_FILTER_1_TYPE = 0;
      TIMP014ProcessingFILTER_1_FILTER_1_FCY = "";
      TIMP014ProcessingFILTER_1_FILTER_1_GAIN = "";
      TIMP014ProcessingFILTER_1_FILTER_1_SLOPE = "";
      TIMP014ProcessingFILTER_1_FILTER_1_SFT = "";
      TIMP014ProcessingFILTER_1_FILTER_1_BW = "";
      TIMP014ProcessingFILTER_1_FILTER_1_ENABLE = 0;
      ID = 0;
      RmrLabel = "";
    }
    // Copy values
    public void SetValues(CTIMP014ProcessingFILTER_1 timp014processingfilter_1)
    {
      // Copies through the public setters rather than the struct, so each value is validated again
      // and each assignment can raise PropertyChanged on this instance.
      TIMP014ProcessingFILTER_1_FILTER_1_TYPE = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_TYPE;
      TIMP014ProcessingFILTER_1_FILTER_1_FCY = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY;
      TIMP014ProcessingFILTER_1_FILTER_1_GAIN = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN;
      TIMP014ProcessingFILTER_1_FILTER_1_SLOPE = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE;
      TIMP014ProcessingFILTER_1_FILTER_1_SFT = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT;
      TIMP014ProcessingFILTER_1_FILTER_1_BW = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_BW;
      TIMP014ProcessingFILTER_1_FILTER_1_ENABLE = timp014processingfilter_1.TIMP014ProcessingFILTER_1_FILTER_1_ENABLE;
      ID = timp014processingfilter_1.ID;
      RmrLabel = timp014processingfilter_1.RmrLabel;
    }
    // Equality operator
    public override bool Equals(Object other)
    {
      // The cast is safe once the type test has passed, since && stops at the first false term;
      // strings compare by value with ==, so two instances with equal text but different string
      // objects are equal.
      bool result = (other is CTIMP014ProcessingFILTER_1) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_TYPE == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_TYPE) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_BW == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_BW) &&
        (_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_ENABLE == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_ENABLE) &&
        (_TIMP014ProcessingFILTER_1.ID == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.ID) &&
        (_TIMP014ProcessingFILTER_1.RmrLabel == ((CTIMP014ProcessingFILTER_1)other)._TIMP014ProcessingFILTER_1.RmrLabel) && true;
      return (result);
    }
    // For the compiler error "CS0659: 'class' ovrerides Object.Equals(object o) but does not override Object.GetHashCode()"
    public override int GetHashCode()
    {
      // Equal objects always share an ID, so hashing only ID keeps GetHashCode consistent with
      // Equals; changing ID while the object is a key in a hashed collection leaves it under the
      // old hash.
      return ID.GetHashCode();
    }
    // Validity check
    public virtual bool IsValid()
    {
      // Rechecks the stored values with the same validators the setters use, stopping at the first
      // failure because of &&.
      bool result = IsValidTIMP014ProcessingFILTER_1_FILTER_1_TYPE(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_TYPE) &&
          IsValidTIMP014ProcessingFILTER_1_FILTER_1_FCY(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_FCY) &&
          IsValidTIMP014ProcessingFILTER_1_FILTER_1_GAIN(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_GAIN) &&
          IsValidTIMP014ProcessingFILTER_1_FILTER_1_SLOPE(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SLOPE) &&
          IsValidTIMP014ProcessingFILTER_1_FILTER_1_SFT(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_SFT) &&
          IsValidTIMP014ProcessingFILTER_1_FILTER_1_BW(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_BW) &&
          IsValidTIMP014ProcessingFILTER_1_FILTER_1_ENABLE(_TIMP014ProcessingFILTER_1.TIMP014ProcessingFILTER_1_FILTER_1_ENABLE) &&
          IsValidID(_TIMP014ProcessingFILTER_1.ID) &&
          IsValidRmrLabel(_TIMP014ProcessingFILTER_1.RmrLabel);

      return (result);
    }
    // Get the EPA configuration string for this object
    public virtual void GetEPAConfigString(ref string configString)
    {
      // 4 is the sub-block number, the same one matched by case 0x0004 in GetEPAMacroString. With
      // ID 12 the prefix is "4,12,".
      string configBeginning = string.Format("{0},{1},", (ushort)4, ID);

      // Passes the ID-based prefix on to the overload below, which appends one line per filter
      // parameter.
      GetEPAConfigString(configBeginning, ref configString);
    }
    // Get the EPA configuration string for this object, with the given vector element name opening tag, and a full list of sub block parameters.
    public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    {
				// Each line is prefix + "4,parameterNumber,value" + CRLF, appended so earlier
				// content in configString is kept. Example: prefix "4,12," and type 3 give
				// "4,12,4,1,3\r\n". Bytes print as decimal and strings as stored, even when empty.
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_TYPE_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_TYPE);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_FCY_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_FCY);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_GAIN_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_GAIN);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_SLOPE);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_SFT_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_SFT);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_BW_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_BW);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_ParameterNumber, TIMP014ProcessingFILTER_1_FILTER_1_ENABLE);
    }
    // Get the EPA configuration string for this object's index tag
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      // Unlike the config methods, this replaces configString instead of appending: ID 12 yields
      // exactly "4,12".
      configString = string.Format("{0},{1}", (ushort)4, ID);
    }
    // Get the EPA macro string for this object's parameter (used for macros)
    // Prefix shall be the sub-block tag...this function shall not send the tag.
    public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
      // Cleared first, so an unknown sub-block or parameter number returns an empty string rather
      // than the caller's old text.
      macrostring = string.Empty;
      
      switch (subBlockNumber)
      {
        case 0x0004:
          switch (parameterNumber)
          {
            case 1:
              // Output is prefix, comma, current value: prefix "P", parameter 1 and type 3 give
              // "P,3". The sub-block tag itself is not added here.
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_TYPE);
              break;
            case 2:
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_FCY);
              break;
            case 3:
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_GAIN);
              break;
            case 4:
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_SLOPE);
              break;
            case 5:
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_SFT);
              break;
            case 6:
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_BW);
              break;
            case 7:
              macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_1_FILTER_1_ENABLE);
              break;
          }
          // Only sub-block 4 is handled; any other value falls out of the switch with macrostring
          // still empty.
          break;
      }
    }
    #region Member writing
    // Parameter Payload write
    // Get EPA Command payload length
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      // Get the maximum parameter size...do not include size of Global Unique ID 32 bit field, if it is present
      uint _PayloadLength = TIMP014ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize +
         TIMP014ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize +
         TIMP014ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize +
         TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize +
         TIMP014ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize +
         TIMP014ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize +
         TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize +
         ID_MaxParameterSize;
      // With the current widths the sum is 3+10+7+7+3+7+6+0 = 43, returned as the decimal text
      // "43" rather than as a number.
      payloadLength = string.Format("{0}", _PayloadLength);
    }
    // Get EPA Command payload
    public virtual void GetEPACommandPayload(ref string payload)
    {
				// The write order here must match the read order in SetEPACommandPayload. The
				// string fields are padded with '\0' to their MaxParameterSize values 10, 7, 7, 3
				// and 7, which the setters never exceed.
				payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_1_FILTER_1_TYPE, TIMP014ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_1_FILTER_1_TYPE.ToString().Length);
				// PadRight pads but never cuts, so a string longer than its width would widen the
				// payload and shift every later field.
				payload += TIMP014ProcessingFILTER_1_FILTER_1_FCY.PadRight((int)TIMP014ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
				payload += TIMP014ProcessingFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP014ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
				payload += TIMP014ProcessingFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
				payload += TIMP014ProcessingFILTER_1_FILTER_1_SFT.PadRight((int)TIMP014ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
				payload += TIMP014ProcessingFILTER_1_FILTER_1_BW.PadRight((int)TIMP014ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
				// The numeric field goes last; if both numeric fields take their full widths, the
				// offsets are type 0, FCY 3, gain 13, slope 20, SFT 30, BW 33 and enable 37...
				// more exactly SFT 27 and BW 30, and the total equals the 43 from
				// GetEPAPayloadLength.
				payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_1_FILTER_1_ENABLE, TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_1_FILTER_1_ENABLE.ToString().Length);
    }
    // Set EPA Command payload
    public virtual void SetEPACommandPayload(string payload)
    {
      // Cursor into payload, shared by all reads in the same order as GetEPACommandPayload writes.
      int index = 0;
			// index is passed by ref to C1Packet.ConvertStringToNumber, while the string reads
			// below move it themselves by each field's width. Convert.ToByte throws if the number
			// is outside 0..255; a number in range but above 11 is then clamped by the setter.
			TIMP014ProcessingFILTER_1_FILTER_1_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if payload is shorter than index plus
			// the width. Trim removes '\0' padding from both ends, so a field that is all padding
			// becomes an empty string.
			TIMP014ProcessingFILTER_1_FILTER_1_FCY = payload.Substring(index, (int)TIMP014ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim('\0'); index += (int)TIMP014ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize;
			TIMP014ProcessingFILTER_1_FILTER_1_GAIN = payload.Substring(index, (int)TIMP014ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim('\0'); index += (int)TIMP014ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize;
			TIMP014ProcessingFILTER_1_FILTER_1_SLOPE = payload.Substring(index, (int)TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim('\0'); index += (int)TIMP014ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
			TIMP014ProcessingFILTER_1_FILTER_1_SFT = payload.Substring(index, (int)TIMP014ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim('\0'); index += (int)TIMP014ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize;
			TIMP014ProcessingFILTER_1_FILTER_1_BW = payload.Substring(index, (int)TIMP014ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize).Trim('\0'); index += (int)TIMP014ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize;
			// After the five string widths (34 characters), the enable value is read the same way
			// as the type; a value of 3 to 255 is clamped to 2 by the setter.
			TIMP014ProcessingFILTER_1_FILTER_1_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
    }
    #endregion Member writing
    
    #region Helper functions
    // Individual property validity check methods
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_TYPE(byte timp014processingfilter_1_filter_1_type)
    {
      // Returns false only for values above 11; the setter clamps first so its own calls pass, but
      // IsValid also runs this on the stored field.
      bool result = true; // Return value
      // The following range check is device dependent, and should be overridden for those devices which have a valid range of values.
      if ((timp014processingfilter_1_filter_1_type < 0) || (timp014processingfilter_1_filter_1_type > 11))
        result = false;
      // The following discrete values check is device dependent, and should be overridden for those devices which have a valid set of values.
      else if ((timp014processingfilter_1_filter_1_type % 1 != 0) && (timp014processingfilter_1_filter_1_type != 11))
        result = false;

      return (result);
    }
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_FCY(string timp014processingfilter_1_filter_1_fcy)
    {
      bool result = true; // Return value

      // Null or more than 10 characters fails; the empty string passes, which is why the defaults
      // of "" are accepted.
      if ((timp014processingfilter_1_filter_1_fcy == null) || (timp014processingfilter_1_filter_1_fcy.Length < 0) || (timp014processingfilter_1_filter_1_fcy.Length > 10))
        result = false;

      return (result);
    }
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_GAIN(string timp014processingfilter_1_filter_1_gain)
    {
      bool result = true; // Return value

      // Gain text may be empty or up to 7 characters, matching its 7-character payload width.
      if ((timp014processingfilter_1_filter_1_gain == null) || (timp014processingfilter_1_filter_1_gain.Length < 0) || (timp014processingfilter_1_filter_1_gain.Length > 7))
        result = false;

      return (result);
    }
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_SLOPE(string timp014processingfilter_1_filter_1_slope)
    {
      bool result = true; // Return value

      // Slope text has the same 7-character limit as gain and bandwidth.
      if ((timp014processingfilter_1_filter_1_slope == null) || (timp014processingfilter_1_filter_1_slope.Length < 0) || (timp014processingfilter_1_filter_1_slope.Length > 7))
        result = false;

      return (result);
    }
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_SFT(string timp014processingfilter_1_filter_1_sft)
    {
      bool result = true; // Return value

      // The shortest string limit, 3 characters, equal to the SFT payload width.
      if ((timp014processingfilter_1_filter_1_sft == null) || (timp014processingfilter_1_filter_1_sft.Length < 0) || (timp014processingfilter_1_filter_1_sft.Length > 3))
        result = false;

      return (result);
    }
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_BW(string timp014processingfilter_1_filter_1_bw)
    {
      bool result = true; // Return value

      // Bandwidth text may be empty or up to 7 characters; null is rejected.
      if ((timp014processingfilter_1_filter_1_bw == null) || (timp014processingfilter_1_filter_1_bw.Length < 0) || (timp014processingfilter_1_filter_1_bw.Length > 7))
        result = false;

      return (result);
    }
    protected bool IsValidTIMP014ProcessingFILTER_1_FILTER_1_ENABLE(byte timp014processingfilter_1_filter_1_enable)
    {
      // Returns false only for values above 2, which the enable setter never passes in because it
      // clamps first.
      bool result = true; // Return value
      // The following range check is device dependent, and should be overridden for those devices which have a valid range of values.
      if ((timp014processingfilter_1_filter_1_enable < 0) || (timp014processingfilter_1_filter_1_enable > 2))
        result = false;
      // The following discrete values check is device dependent, and should be overridden for those devices which have a valid set of values.
      else if ((timp014processingfilter_1_filter_1_enable % 1 != 0) && (timp014processingfilter_1_filter_1_enable != 2))
        result = false;

      return (result);
    }
    protected bool IsValidID(uint id)
    {
      // Returns false only for IDs above 0xFFFFFF00, the same ceiling the ID setter clamps to.
      bool result = true; // Return value
      // The following range check is device dependent, and should be overridden for those devices which have a valid range of values.
      if ((id < 0) || (id > 0xFFFFFF00))
        result = false;
      // The following discrete values check is device dependent, and should be overridden for those devices which have a valid set of values.
      else if ((id % 1 != 0) && (id != 0xFFFFFF00))
        result = false;

      return (result);
    }
    protected bool IsValidRmrLabel(string rmrlabel)
    {
      bool result = true; // Return value

      // Allows up to 255 characters; since the label is not part of any payload, no payload width
      // constrains it.
      if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
        result = false;

      return (result);
    }
    #endregion Helper functions
    #region Belt and suspenders property changed notification
    // "Belt" for all property changed notification
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    // "Suspenders" for all internal property changed notification
    protected virtual void OnPropertyChanged(string name)
    {
      // Handlers run synchronously inside the setter, after the new value is stored, so a handler
      // that reads the property sees the new value.
      if ((PropertyChanged != null) && _SendNotification)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
    }
    /// <summary>
    /// Starts true for each instance; while false, setters still store values but OnPropertyChanged
    /// raises nothing.
    /// </summary>
    private bool _SendNotification = true;
    #endregion Belt and suspenders property changed notification
    // Unknown child nodes (for forward/backward compatibility)
    protected List<XElement> _UnknownNodes = new List<XElement>();
    /// <summary>
    /// Both lists start empty for each instance; SetValues, Equals and the copy constructor leave
    /// them out, so a copy starts with empty lists and instances that differ only in these lists
    /// compare equal.
    /// </summary>
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
  }

}
