/*
 * Holds one filter block's settings: type, enable flag, five text fields, an ID and a label. Every
 * property setter checks the value first. A rejected value is dropped silently, and the property
 * keeps its old value. All values live in one private struct, which the properties, Equals and
 * IsValid read. The EPA methods turn that state into comma-separated config lines, macro strings,
 * and a fixed-width payload, and parse such a payload back. The payload is read in the same field
 * order and with the same widths that GetEPACommandPayload writes, so the two must be changed
 * together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;


namespace ZenteZo
{
  /// <summary>
  /// Raises PropertyChanged only when a setter accepts and stores a value. Rejected values raise
  /// nothing.
  /// </summary>
  public class CTIMP013Output_LineFILTER_1 : INotifyPropertyChanged
  {
    #region Constructors
    /// <summary>
    /// Default CTIMP013Output_LineFILTER_1 constructor. 
    /// Initializes all parameters to their default values.
    /// </summary>
    public CTIMP013Output_LineFILTER_1()
    {
      // The struct's string fields start as null. Setting them to empty here means nothing reads a
      // null before SetDefaultValues runs.
      _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = String.Empty;

      _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = String.Empty;

      _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = String.Empty;

      _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = String.Empty;

      _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = String.Empty;

      _TIMP013Output_LineFILTER_1.RmrLabel = String.Empty;

      // Goes through the property setters, so each default is checked like any other value. The
      // method is virtual, so a derived override runs here, before the derived constructor's body.
      SetDefaultValues();
    }

    /// <summary>
    /// Copy TIMP013Output_LineFILTER_1 constructor.
    /// Initializes all parameters to the values of the TIMP013Output_LineFILTER_1 parameter.
    /// </summary>
    /// <param name="timp013output_linefilter_1"></param>
    public CTIMP013Output_LineFILTER_1(CTIMP013Output_LineFILTER_1 timp013output_linefilter_1)
      : this()
    {
      // This runs after this() has set defaults. Each copied value then goes through this object's
      // setters, so a value its validator rejects leaves the default in place.
      SetValues(timp013output_linefilter_1);
    }

    /// <summary>
    /// Destructor
    /// </summary>
    ~CTIMP013Output_LineFILTER_1()
    {
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Get/Set for Channel Filter Type. 
    /// Allowed values are 0-11 or 11.
    /// </summary>
    public byte TIMP013Output_LineFILTER_1_FILTER_1_TYPE
    {
      // Reads straight from the backing struct, with no conversion.
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE; }
      set
      {
        // A value above 11 is clamped to 11 rather than rejected. For example, setting 200 stores
        // 11.
        byte newValue = value;
        if (newValue > 11)
        {
          newValue = (byte)(11);
        }
        if (newValue < 0)
        {
          newValue = (byte)(0);
        }

        // Clamping keeps the value inside 0 to 11, so this check passes for any byte value.
        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_TYPE(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = newValue;
          // Raised even when the new value equals the old one.
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_TYPE");
        }
      }
    }
    /// <summary>
    /// Get/Set for Frequency 1 in Hz. Must be an integer.
    /// </summary>
    public String TIMP013Output_LineFILTER_1_FILTER_1_FCY
    {
      // Any non-null string of up to 10 characters is accepted, whatever its content.
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY; }
      set
      {
        String newValue = value;
        
        // A null or an 11-character string fails here. The old value stays and no event is raised.
        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_FCY(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = newValue;
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_FCY");
        }
      }
    }
    /// <summary>
    /// Get/Set for Gain at Amplifier in dB.
    /// </summary>
    public String TIMP013Output_LineFILTER_1_FILTER_1_GAIN
    {
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN; }
      set
      {
        String newValue = value;
        
        // Accepted lengths are 0 to 7 characters, which matches the 7-character payload width.
        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_GAIN(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = newValue;
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_GAIN");
        }
      }
    }
    /// <summary>
    /// Get/Set for Slope of Roll Off Curve in dB/octave or dB/decade.
    /// </summary>
    public String TIMP013Output_LineFILTER_1_FILTER_1_SLOPE
    {
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE; }
      set
      {
        String newValue = value;
        
        // Accepted lengths are 0 to 7 characters. The text itself is not parsed.
        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_SLOPE(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = newValue;
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_SLOPE");
        }
      }
    }
    /// <summary>
    /// Get/Set for Sampling Frequency Filter -9 dB cut off frequency in Hz.
    /// </summary>
    public String TIMP013Output_LineFILTER_1_FILTER_1_SFT
    {
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT; }
      set
      {
        String newValue = value;
        
        // Only 0 to 3 characters fit, the same as SFT's payload width of 3.
        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_SFT(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = newValue;
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_SFT");
        }
      }
    }
    /// <summary>
    /// Get/Set for Filter Bandwidth in Hz. 
    /// Must be value greater than 0.
    /// </summary>
    public String TIMP013Output_LineFILTER_1_FILTER_1_BW
    {
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW; }
      set
      {
        String newValue = value;
        
        // Only string length is checked here, from 0 to 7 characters.
        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_BW(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = newValue;
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_BW");
        }
      }
    }
    /// <summary>
    /// Get/Set for Filter enable/disable control. 
    /// 1 = on, 0 = off.
    /// Allowed values are 0-1-2 or 2.
    /// </summary>
    public byte TIMP013Output_LineFILTER_1_FILTER_1_ENABLE
    {
      get { return _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE; }
      set
      {
        // A value above 2 becomes 2. For example, setting 9 stores 2 and raises the event.
        byte newValue = value;
        if (newValue > 2)
        {
          newValue = (byte)(2);
        }
        if (newValue < 0)
        {
          newValue = (byte)(0);
        }

        if (IsValidTIMP013Output_LineFILTER_1_FILTER_1_ENABLE(newValue))
        {
          _TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = newValue;
          OnPropertyChanged("TIMP013Output_LineFILTER_1_FILTER_1_ENABLE");
        }
      }
    }
    /// <summary>
    /// Get/Set for This is the unique sub-block ID. 
    /// Allowed values are 0-16777215 or 4294967040.
    /// </summary>
    public UInt32 ID
    {
      // ID goes into the config headers and is the only input to GetHashCode.
      get { return _TIMP013Output_LineFILTER_1.ID; }
      set
      {
        UInt32 newValue = value;
        // The largest stored ID is 4294967040. Any larger UInt32 is clamped down to it, not
        // rejected.
        if (newValue > 4294967040)
        {
          newValue = (4294967040);
        }
        if (newValue < 0)
        {
          newValue = (0);
        }

        if (IsValidID(newValue))
        {
          _TIMP013Output_LineFILTER_1.ID = newValue;
          OnPropertyChanged("ID");
        }
      }
    }
    /// <summary>
    /// Get/Set for User label sent by Command 131 (RmrLabel Only)
    /// </summary>
    public String RmrLabel
    {
      get { return _TIMP013Output_LineFILTER_1.RmrLabel; }
      set
      {
        String newValue = value;
        
        // Labels of up to 255 characters are accepted. The label is compared by Equals but never
        // written to any EPA string or payload.
        if (IsValidRmrLabel(newValue))
        {
          _TIMP013Output_LineFILTER_1.RmrLabel = newValue;
          OnPropertyChanged("RmrLabel");
        }
      }
    }
    #endregion

    #region Public Static Properties
    /// <summary>
    /// Each ParameterNumber matches the index that GetEPAConfigString and GetEPAMacroString use for
    /// that field, here 1 through 7.
    /// </summary>
    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_TYPE_ParameterNumber { get { return 1; } }

    /// <summary>
    /// MaxParameterSize is the fixed width of the field's payload slot. GetEPACommandPayload,
    /// SetEPACommandPayload and GetEPAPayloadLength all use it.
    /// </summary>
    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize { get { return 3; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_TYPE_PropertyID { get { return 311; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_FCY_ParameterNumber { get { return 2; } }

    /// <summary>
    /// FCY takes 10 characters in the payload, the same limit its validator enforces.
    /// </summary>
    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize { get { return 10; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_FCY_PropertyID { get { return 312; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_GAIN_ParameterNumber { get { return 3; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize { get { return 7; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_GAIN_PropertyID { get { return 313; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_ParameterNumber { get { return 4; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize { get { return 7; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_PropertyID { get { return 314; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_SFT_ParameterNumber { get { return 5; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize { get { return 3; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_SFT_PropertyID { get { return 315; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_BW_ParameterNumber { get { return 6; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize { get { return 7; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_BW_PropertyID { get { return 316; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_ENABLE_ParameterNumber { get { return 7; } }

    /// <summary>
    /// ENABLE's slot is 6 wide, although its value is at most 2.
    /// </summary>
    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize { get { return 6; } }

    public static UInt32 TIMP013Output_LineFILTER_1_FILTER_1_ENABLE_PropertyID { get { return 317; } }

    /// <summary>
    /// ID and RmrLabel have parameter number 0 and size 0. They take no space in the payload, and
    /// the sum in GetEPAPayloadLength is unchanged by ID.
    /// </summary>
    public static UInt32 ID_ParameterNumber { get { return 0; } }

    public static UInt32 ID_MaxParameterSize { get { return 0; } }

    public static UInt32 ID_PropertyID { get { return 3413; } }

    public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }

    public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }

    public static UInt32 RmrLabel_PropertyID { get { return 65538; } }
    #endregion

    #region Public Methods
    /// <summary>
    /// Set all parameters to their default values.
    /// </summary>
    public virtual void SetDefaultValues()
    {
      // Each assignment goes through its setter, so the defaults pass the same validation and may
      // raise PropertyChanged.
      TIMP013Output_LineFILTER_1_FILTER_1_TYPE = 0;

      TIMP013Output_LineFILTER_1_FILTER_1_FCY = "";

      TIMP013Output_LineFILTER_1_FILTER_1_GAIN = "";

      TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = "";

      TIMP013Output_LineFILTER_1_FILTER_1_SFT = "";

      TIMP013Output_LineFILTER_1_FILTER_1_BW = "";

      TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = 0;

      ID = 0;

      RmrLabel = "";

    }
    /// <summary>
    /// Copies all the TIMP013Output_LineFILTER_1 items values to this TIMP013Output_LineFILTER_1.
    /// </summary>
    /// <param name="timp013output_linefilter_1"></param>
    public void SetValues(CTIMP013Output_LineFILTER_1 timp013output_linefilter_1)
    {
      // The source's fields are copied in declaration order, one setter call each, and each copy
      // may raise a PropertyChanged event.
      TIMP013Output_LineFILTER_1_FILTER_1_TYPE = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE;

      TIMP013Output_LineFILTER_1_FILTER_1_FCY = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY;

      TIMP013Output_LineFILTER_1_FILTER_1_GAIN = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN;

      TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE;

      TIMP013Output_LineFILTER_1_FILTER_1_SFT = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT;

      TIMP013Output_LineFILTER_1_FILTER_1_BW = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_BW;

      TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = timp013output_linefilter_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE;

      // Because the setter clamps, ID cannot end up above 4294967040.
      ID = timp013output_linefilter_1.ID;

      RmrLabel = timp013output_linefilter_1.RmrLabel;

    }

    /// <summary>
    /// Determine equality of this CTIMP013Output_LineFILTER_1 with the other TIMP013Output_LineFILTER_1.
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public override bool Equals(object other)
    {
      // A null or another type fails the is test, so the result is false without reaching the
      // casts. Strings are compared with ==, which compares their characters.
      return ((other is CTIMP013Output_LineFILTER_1)
                && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE)
        && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY)
        && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN)
        && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE)
        && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT)
        && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW)
        && (_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE)
        && (_TIMP013Output_LineFILTER_1.ID == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.ID)
        && (_TIMP013Output_LineFILTER_1.RmrLabel == ((CTIMP013Output_LineFILTER_1)other)._TIMP013Output_LineFILTER_1.RmrLabel));
    }

    public override int GetHashCode()
    {
      // Objects that are equal have equal IDs, so hashing only ID matches Equals. Objects
      // differing in other fields may share a hash.
      return ID.GetHashCode();
    }

    /// <summary>
    /// Determine validity of this TIMP013Output_LineFILTER_1.
    /// </summary>
    /// <returns>True valid, false invalid</returns>
    public virtual bool IsValid()
    {
      // Checks the stored struct values rather than the property getters. The && chain stops at
      // the first field that fails.
      return (
            IsValidTIMP013Output_LineFILTER_1_FILTER_1_TYPE(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE)
              && IsValidTIMP013Output_LineFILTER_1_FILTER_1_FCY(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY)
              && IsValidTIMP013Output_LineFILTER_1_FILTER_1_GAIN(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN)
              && IsValidTIMP013Output_LineFILTER_1_FILTER_1_SLOPE(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE)
              && IsValidTIMP013Output_LineFILTER_1_FILTER_1_SFT(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT)
              && IsValidTIMP013Output_LineFILTER_1_FILTER_1_BW(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW)
              && IsValidTIMP013Output_LineFILTER_1_FILTER_1_ENABLE(_TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE)
              && IsValidID(_TIMP013Output_LineFILTER_1.ID)
              && IsValidRmrLabel(_TIMP013Output_LineFILTER_1.RmrLabel)
              );
    }



    public virtual void GetEPAConfigString(ref string configString)
    {
      // The header is the literal 2, then the ID, then a trailing comma. For ID 5 this gives
      // "2,5,".
      string headerString = String.Format("{0},{1}," , 2, ID);

      // Passes the header on as the line prefix. All seven lines then begin with sub-block 2 and
      // this ID.
      GetEPAConfigString(headerString, ref configString);
    }

    /// <summary>
    /// Appends to configString and never clears it, so a caller can build up several blocks in one
    /// string.
    /// </summary>
    public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    {
      // With header "2,5," and TYPE 3 this appends "2,5,2,1,3" and a CR LF. The first 2 is the
      // literal format argument, and 1 is the parameter number.
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 1, TIMP013Output_LineFILTER_1_FILTER_1_TYPE);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 2, TIMP013Output_LineFILTER_1_FILTER_1_FCY);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 3, TIMP013Output_LineFILTER_1_FILTER_1_GAIN);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 4, TIMP013Output_LineFILTER_1_FILTER_1_SLOPE);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 5, TIMP013Output_LineFILTER_1_FILTER_1_SFT);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 6, TIMP013Output_LineFILTER_1_FILTER_1_BW);
      // ENABLE is written last. ID and RmrLabel get no line of their own.
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 7, TIMP013Output_LineFILTER_1_FILTER_1_ENABLE);
    }

    /// <summary>
    /// Assigns rather than appends, so any earlier text in configString is lost. For ID 5 it gives
    /// "2,5", with no trailing comma.
    /// </summary>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      configString = String.Format("{0},{1}",
        2, ID);
    }

    public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
    {
      // Clearing first means an unmatched sub-block or parameter number returns an empty string,
      // not stale text.
      macrostring = String.Empty;
      
      // Only sub-block 2 is handled. Any other number leaves the empty result.
      if (subBlockNumber == 2)

      {
        // The case numbers are the ParameterNumber values 1 to 7. Other numbers, including 0 for
        // ID and RmrLabel, produce nothing.
        switch (parameterNumber)

        {
          case 1:

                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_TYPE);
            break;

          case 2:

                          // With prefix "P" and FCY "1000" the result is "P,1000".
                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_FCY);
            break;

          case 3:

                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_GAIN);
            break;

          case 4:

                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_SLOPE);
            break;

          case 5:

                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_SFT);
            break;

          case 6:

                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_BW);
            break;

          case 7:

                          macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_1_FILTER_1_ENABLE);
            break;

        }
      }
    }

    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
          // Adds the eight MaxParameterSize values: 3+10+7+7+3+7+6+0 = 43.
          UInt32 CommandPayloadSize =

                      TIMP013Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize
           +

                      TIMP013Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize
           +

                      TIMP013Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize
           +

                      TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize
           +

                      TIMP013Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize
           +

                      TIMP013Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize
           +

                      TIMP013Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize
           +
          ID_MaxParameterSize;

          // Returned as decimal text, so with the current widths it is "43".
          payloadLength = String.Format("{0}", CommandPayloadSize);
    }

    /// <summary>
    /// Appends in a fixed order: TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE. SetEPACommandPayload must
    /// read them back in the same order.
    /// </summary>
    public virtual void GetEPACommandPayload(ref string payload)
    {

          // Passes the value, its slot width of 3 and its digit count. For TYPE 11 the digit count
          // is 2.
          payload += C1Packet.ConvertNumberToString((TIMP013Output_LineFILTER_1_FILTER_1_TYPE), (TIMP013Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize), (TIMP013Output_LineFILTER_1_FILTER_1_TYPE).ToString().Length);

          // Pads with NUL characters up to 10. The setter keeps FCY at 10 characters or fewer, so
          // the slot is exactly 10 wide and the next field starts at a known offset.
          payload += TIMP013Output_LineFILTER_1_FILTER_1_FCY.PadRight((int)TIMP013Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');

          // Likewise pads GAIN to 7 characters. The setter's 7-character limit stops the slot from
          // running past its width.
          payload += TIMP013Output_LineFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP013Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');

          payload += TIMP013Output_LineFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');

          // SFT's slot is 3 characters wide, the same as its validator's limit.
          payload += TIMP013Output_LineFILTER_1_FILTER_1_SFT.PadRight((int)TIMP013Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');

          payload += TIMP013Output_LineFILTER_1_FILTER_1_BW.PadRight((int)TIMP013Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');

          // ENABLE goes last, in its 6-wide slot. Nothing is written for ID or RmrLabel.
          payload += C1Packet.ConvertNumberToString((TIMP013Output_LineFILTER_1_FILTER_1_ENABLE), (TIMP013Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize), (TIMP013Output_LineFILTER_1_FILTER_1_ENABLE).ToString().Length);

    }

    public virtual void SetEPACommandPayload(string payload)
    {
      // A single cursor moves through the payload. Each field starts where the previous one ended.
      int payloadIndex = 0;
          // The cursor is passed by ref. The string reads that follow start wherever this call
          // leaves it.
          TIMP013Output_LineFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP013Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize));
 
          // Substring throws ArgumentOutOfRangeException if the payload ends before this
          // 10-character slot does. Trim removes the NUL padding added by GetEPACommandPayload.
          TIMP013Output_LineFILTER_1_FILTER_1_FCY = payload.Substring(payloadIndex, (int) TIMP013Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim('\0');
          // Moves the cursor by the full slot width, whatever the length of the trimmed text.
          payloadIndex += (int) TIMP013Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize;

          // Reads GAIN's 7-character slot. It then goes through the setter, which accepts it
          // because trimming cannot make it longer than 7.
          TIMP013Output_LineFILTER_1_FILTER_1_GAIN = payload.Substring(payloadIndex, (int) TIMP013Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim('\0');
          payloadIndex += (int) TIMP013Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize;

          TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = payload.Substring(payloadIndex, (int) TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim('\0');
          payloadIndex += (int) TIMP013Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize;

          // Reads SFT's 3-character slot in the same way, then moves the cursor by 3.
          TIMP013Output_LineFILTER_1_FILTER_1_SFT = payload.Substring(payloadIndex, (int) TIMP013Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim('\0');
          payloadIndex += (int) TIMP013Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize;

          TIMP013Output_LineFILTER_1_FILTER_1_BW = payload.Substring(payloadIndex, (int) TIMP013Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize).Trim('\0');
          payloadIndex += (int) TIMP013Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize;

          // The parsed number is stored through the setter, so a value above 2 is clamped to 2.
          TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP013Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
 
    }

    #endregion

    #region Protected Methods
    /// <summary>
    /// The else-if branch below only matters for values that are not whole numbers. For a byte the
    /// range test alone decides, and the result is true for 0 to 11.
    /// </summary>
    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_TYPE(byte timp013output_linefilter_1_filter_1_type)
    {
      bool retval = true;

      if (timp013output_linefilter_1_filter_1_type < 0 || timp013output_linefilter_1_filter_1_type > 11)
      {
        retval = false;
      }
      else if ((timp013output_linefilter_1_filter_1_type % 1 != 0) 
                && (timp013output_linefilter_1_filter_1_type != 11))
      {
        retval = false;
      }
 
      return retval;
    }


    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_FCY(String timp013output_linefilter_1_filter_1_fcy)
    {
      bool retval = true;

      // The Length < 0 test cannot be true for a string. Only null or a length over 10 fails.
      if (timp013output_linefilter_1_filter_1_fcy == null || timp013output_linefilter_1_filter_1_fcy.Length < 0 || timp013output_linefilter_1_filter_1_fcy.Length > 10)
      {
        retval = false;
      }

      return retval;
    }

    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_GAIN(String timp013output_linefilter_1_filter_1_gain)
    {
      bool retval = true;

      if (timp013output_linefilter_1_filter_1_gain == null || timp013output_linefilter_1_filter_1_gain.Length < 0 || timp013output_linefilter_1_filter_1_gain.Length > 7)
      {
        retval = false;
      }

      return retval;
    }

    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_SLOPE(String timp013output_linefilter_1_filter_1_slope)
    {
      bool retval = true;

      if (timp013output_linefilter_1_filter_1_slope == null || timp013output_linefilter_1_filter_1_slope.Length < 0 || timp013output_linefilter_1_filter_1_slope.Length > 7)
      {
        retval = false;
      }

      return retval;
    }

    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_SFT(String timp013output_linefilter_1_filter_1_sft)
    {
      bool retval = true;

      // Allows up to 3 characters. For example, "250" is accepted and "1000" is rejected.
      if (timp013output_linefilter_1_filter_1_sft == null || timp013output_linefilter_1_filter_1_sft.Length < 0 || timp013output_linefilter_1_filter_1_sft.Length > 3)
      {
        retval = false;
      }

      return retval;
    }

    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_BW(String timp013output_linefilter_1_filter_1_bw)
    {
      bool retval = true;

      if (timp013output_linefilter_1_filter_1_bw == null || timp013output_linefilter_1_filter_1_bw.Length < 0 || timp013output_linefilter_1_filter_1_bw.Length > 7)
      {
        retval = false;
      }

      return retval;
    }

    protected bool IsValidTIMP013Output_LineFILTER_1_FILTER_1_ENABLE(byte timp013output_linefilter_1_filter_1_enable)
    {
      bool retval = true;

      // Returns true for 0, 1 and 2, and false for 3 and above.
      if (timp013output_linefilter_1_filter_1_enable < 0 || timp013output_linefilter_1_filter_1_enable > 2)
      {
        retval = false;
      }
      else if ((timp013output_linefilter_1_filter_1_enable % 1 != 0) 
                && (timp013output_linefilter_1_filter_1_enable != 2))
      {
        retval = false;
      }
 
      return retval;
    }

    protected bool IsValidID(UInt32 id)
    {
      bool retval = true;

      // UInt32 is never negative, so only values above 4294967040 fail.
      if (id < 0 || id > 4294967040)
      {
        retval = false;
      }
      else if ((id % 1 != 0) 
                && (id != 4294967040))
      {
        retval = false;
      }
 
      return retval;
    }

    protected bool IsValidRmrLabel(String rmrlabel)
    {
      bool retval = true;

      // An empty label passes, and that is the default.
      if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
      {
        retval = false;
      }

      return retval;
    }

    #endregion
    #region Event Handling
    public virtual event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string name)
    {
      // Raises the event only when there is at least one handler and _SendNotification is set.
      if (PropertyChanged != null && _SendNotification)
        PropertyChanged(this, new PropertyChangedEventArgs(name));
    }


    #endregion

    #region Structures

    /// <summary>
    /// Sequential layout with Pack 1 keeps the fields in declaration order with no padding between
    /// them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)] 
    private struct STIMP013Output_LineFILTER_1
    {
      /// <summary>
      /// The struct's fields sit behind the properties one for one. Only the constructor, Equals
      /// and IsValid touch them directly.
      /// </summary>
      public byte TIMP013Output_LineFILTER_1_FILTER_1_TYPE;
      public String TIMP013Output_LineFILTER_1_FILTER_1_FCY;
      public String TIMP013Output_LineFILTER_1_FILTER_1_GAIN;
      public String TIMP013Output_LineFILTER_1_FILTER_1_SLOPE;
      public String TIMP013Output_LineFILTER_1_FILTER_1_SFT;
      public String TIMP013Output_LineFILTER_1_FILTER_1_BW;
      public byte TIMP013Output_LineFILTER_1_FILTER_1_ENABLE;
      public UInt32 ID;
      public String RmrLabel;
    }
    #endregion

    #region Protected Members

    /// <summary>
    /// A value-type field, so writes through it change this object's copy in place. A copy made by
    /// the copy constructor shares nothing with its source.
    /// </summary>
    private STIMP013Output_LineFILTER_1 _TIMP013Output_LineFILTER_1;

    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

    /// <summary>
    /// It is private and set only here, so nothing in this class turns notifications off.
    /// </summary>
    private Boolean _SendNotification = true;

    #endregion



  }

}
