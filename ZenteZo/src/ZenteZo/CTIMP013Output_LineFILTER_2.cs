/*
 * Holds nine settings (two bytes, five short strings, a uint ID and a label) in a private struct,
 * and exposes each through a property whose setter clamps numeric input or rejects bad strings
 * before storing and raising PropertyChanged. Static ParameterNumber, MaxParameterSize and
 * PropertyID properties describe each field. Parameter numbers 1 to 7 and the sizes drive the text
 * and payload methods. GetEPACommandPayload and SetEPACommandPayload write and read one
 * fixed-width layout in the same field order. Construction always runs SetDefaultValues before any
 * copy or payload load.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{

public class CTIMP013Output_LineFILTER_2 : INotifyPropertyChanged
{
	/// <summary>
	/// The struct's string fields start as null, so they are set to empty strings directly, with no
	/// validation or notification. SetDefaultValues then assigns every field through its setter. No
	/// PropertyChanged handler can be attached yet, so no events fire here.
	/// </summary>
	public CTIMP013Output_LineFILTER_2()
	{
    _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = string.Empty;
    _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = string.Empty;
    _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = string.Empty;
    _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = string.Empty;
    _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = string.Empty;
    _TIMP013Output_LineFILTER_2.RmrLabel = string.Empty;

	  SetDefaultValues();
	}

   /// <summary>
   /// Chains to the parameterless constructor so defaults are in place, then copies every field
   /// through the setters. A null argument throws as soon as its first property is read.
   /// </summary>
   public CTIMP013Output_LineFILTER_2(CTIMP013Output_LineFILTER_2 timp013output_linefilter_2) : this()
   {
      SetValues(timp013output_linefilter_2);
   }

   ~CTIMP013Output_LineFILTER_2()
   {
   }

   /// <summary>
   /// The clamp leaves a value between 0 and 11, and the validator accepts that whole range, so
   /// every assignment is stored and notified. For example, assigning 200 stores 11.
   /// </summary>
   public byte TIMP013Output_LineFILTER_2_FILTER_2_TYPE {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE;
     }
     set {
       byte toBeSet = value;
       
       // clamp value to min or max if not with in range
       if (toBeSet > 11) {
         toBeSet = 11;
       } 
       if (toBeSet < 0) {
         toBeSet = 0;
       }
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_TYPE(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_TYPE");
       }
		 }
   }
   /// <summary>
   /// The validator rejects null or anything longer than 10 characters. On rejection the old value
   /// stays and no event fires, so an 11-character assignment is silently dropped. The empty string
   /// is accepted.
   /// </summary>
   public string TIMP013Output_LineFILTER_2_FILTER_2_FCY {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY;
     }
     set {
       string toBeSet = value;
       
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_FCY(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_FCY");
       }
		 }
   }
   /// <summary>
   /// Same rule as the other string setters, with a limit of 7 characters. A rejected value leaves
   /// the previous one in place without any notification.
   /// </summary>
   public string TIMP013Output_LineFILTER_2_FILTER_2_GAIN {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN;
     }
     set {
       string toBeSet = value;
       
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_GAIN(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_GAIN");
       }
		 }
   }
   /// <summary>
   /// Accepts non-null strings of up to 7 characters. Anything else is ignored and raises no event.
   /// </summary>
   public string TIMP013Output_LineFILTER_2_FILTER_2_SLOPE {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE;
     }
     set {
       string toBeSet = value;
       
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_SLOPE(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_SLOPE");
       }
		 }
   }
   /// <summary>
   /// Accepts non-null strings of up to 3 characters, which matches the 3-character slot this field
   /// takes in the command payload.
   /// </summary>
   public string TIMP013Output_LineFILTER_2_FILTER_2_SFT {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT;
     }
     set {
       string toBeSet = value;
       
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_SFT(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_SFT");
       }
		 }
   }
   /// <summary>
   /// Accepts non-null strings of up to 7 characters. Longer or null values are dropped and the
   /// stored value is kept.
   /// </summary>
   public string TIMP013Output_LineFILTER_2_FILTER_2_BW {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW;
     }
     set {
       string toBeSet = value;
       
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_BW(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_BW");
       }
		 }
   }
   /// <summary>
   /// Values above 2 are clamped to 2, e.g. 9 becomes 2. After clamping, the validator accepts
   /// every value, so each assignment is stored and notified.
   /// </summary>
   public byte TIMP013Output_LineFILTER_2_FILTER_2_ENABLE {
     get {
         return _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE;
     }
     set {
       byte toBeSet = value;
       
       // clamp value to min or max if not with in range
       if (toBeSet > 2) {
         toBeSet = 2;
       } 
       if (toBeSet < 0) {
         toBeSet = 0;
       }
       
       // validate value
       if (IsValidTIMP013Output_LineFILTER_2_FILTER_2_ENABLE(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = toBeSet;
          OnPropertyChanged("TIMP013Output_LineFILTER_2_FILTER_2_ENABLE");
       }
		 }
   }
   /// <summary>
   /// Values above 0xFFFFFF00 are clamped down to it. The result always passes IsValidID, so the
   /// assignment is always stored.
   /// </summary>
   public uint ID {
     get {
         return _TIMP013Output_LineFILTER_2.ID;
     }
     set {
       uint toBeSet = value;
       
       // clamp value to min or max if not with in range
       if (toBeSet > 0xFFFFFF00) {
         toBeSet = 0xFFFFFF00;
       } 
       if (toBeSet < 0) {
         toBeSet = 0;
       }
       
       // validate value
       if (IsValidID(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.ID = toBeSet;
          OnPropertyChanged("ID");
       }
		 }
   }
   /// <summary>
   /// The label may be empty or up to 255 characters. Null or longer values are ignored without
   /// notification.
   /// </summary>
   public string RmrLabel {
     get {
         return _TIMP013Output_LineFILTER_2.RmrLabel;
     }
     set {
       string toBeSet = value;
       
       
       // validate value
       if (IsValidRmrLabel(toBeSet) == true) {
          _TIMP013Output_LineFILTER_2.RmrLabel = toBeSet;
          OnPropertyChanged("RmrLabel");
       }
		 }
   }
	/// <summary>
	/// Each field has three static descriptors. ParameterNumber is the index used in config lines
	/// and in GetEPAMacroString's switch. MaxParameterSize is the width the field takes in the
	/// command payload.
	/// </summary>
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_TYPE_ParameterNumber
	{
		get
		{
			return 1;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize
	{
		get
		{
			return 3;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_TYPE_PropertyID 
	{
		get
		{
			return 318;
		}
	}
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_FCY_ParameterNumber
	{
		get
		{
			return 2;
		}
	}

	/// <summary>
	/// The largest slot: FCY takes 10 of the 43 payload characters, and SetEPACommandPayload reads
	/// back exactly 10.
	/// </summary>
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize
	{
		get
		{
			return 10;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_FCY_PropertyID 
	{
		get
		{
			return 319;
		}
	}
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_GAIN_ParameterNumber
	{
		get
		{
			return 3;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize
	{
		get
		{
			return 7;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_GAIN_PropertyID 
	{
		get
		{
			return 320;
		}
	}
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_SLOPE_ParameterNumber
	{
		get
		{
			return 4;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize
	{
		get
		{
			return 7;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_SLOPE_PropertyID 
	{
		get
		{
			return 321;
		}
	}
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_SFT_ParameterNumber
	{
		get
		{
			return 5;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize
	{
		get
		{
			return 3;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_SFT_PropertyID 
	{
		get
		{
			return 322;
		}
	}
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_BW_ParameterNumber
	{
		get
		{
			return 6;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize
	{
		get
		{
			return 7;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_BW_PropertyID 
	{
		get
		{
			return 323;
		}
	}
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_ENABLE_ParameterNumber
	{
		get
		{
			return 7;
		}
	}

	/// <summary>
	/// ENABLE's slot is 6 characters wide, even though its value never exceeds 2.
	/// </summary>
	public static uint TIMP013Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize
	{
		get
		{
			return 6;
		}
	}

	public static uint TIMP013Output_LineFILTER_2_FILTER_2_ENABLE_PropertyID 
	{
		get
		{
			return 324;
		}
	}
	/// <summary>
	/// ID and RmrLabel have parameter number 0 and size 0. They are left out of the config lines,
	/// the macro switch and the payload, and they add nothing to GetEPAPayloadLength.
	/// </summary>
	public static uint ID_ParameterNumber
	{
		get
		{
			return 0;
		}
	}

	public static uint ID_MaxParameterSize
	{
		get
		{
			return 0;
		}
	}

	public static uint ID_PropertyID 
	{
		get
		{
			return 3413;
		}
	}
	public static uint RmrLabel_ParameterNumber
	{
		get
		{
			return 0;
		}
	}

	public static uint RmrLabel_MaxParameterSize
	{
		get
		{
			return 0;
		}
	}

	public static uint RmrLabel_PropertyID 
	{
		get
		{
			return 0x00010002;
		}
	}
  /// <summary>
  /// Each assignment goes through its setter, so the clamping and validation rules apply. Each one
  /// raises PropertyChanged if handlers are attached, which is nine events when called on a live
  /// instance.
  /// </summary>
  public virtual void SetDefaultValues()
  {
			TIMP013Output_LineFILTER_2_FILTER_2_TYPE = 0;
			TIMP013Output_LineFILTER_2_FILTER_2_FCY = "";
			TIMP013Output_LineFILTER_2_FILTER_2_GAIN = "";
			TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = "";
			TIMP013Output_LineFILTER_2_FILTER_2_SFT = "";
			TIMP013Output_LineFILTER_2_FILTER_2_BW = "";
			TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
  }

  /// <summary>
  /// Copies field by field through the setters, in declaration order. The source's values already
  /// satisfy the same rules, so every assignment is accepted and each raises a change event.
  /// </summary>
  public void SetValues(CTIMP013Output_LineFILTER_2 timp013output_linefilter_2)
  {
			TIMP013Output_LineFILTER_2_FILTER_2_TYPE = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE;
			TIMP013Output_LineFILTER_2_FILTER_2_FCY = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY;
			TIMP013Output_LineFILTER_2_FILTER_2_GAIN = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN;
			TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE;
			TIMP013Output_LineFILTER_2_FILTER_2_SFT = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT;
			TIMP013Output_LineFILTER_2_FILTER_2_BW = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_BW;
			TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = timp013output_linefilter_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE;
			ID = timp013output_linefilter_2.ID;
			RmrLabel = timp013output_linefilter_2.RmrLabel;
  }

  /// <summary>
  /// The is test makes a null or foreign-typed argument return false. Strings are compared by value
  /// with ==, and all nine stored fields must match.
  /// </summary>
  public override bool Equals(object other)
  {
		if (other is CTIMP013Output_LineFILTER_2 &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW &&
			_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE &&
			_TIMP013Output_LineFILTER_2.ID == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.ID &&
			_TIMP013Output_LineFILTER_2.RmrLabel == ((CTIMP013Output_LineFILTER_2)other)._TIMP013Output_LineFILTER_2.RmrLabel )
    {
      return true;
    }
    return false;
  }

  /// <summary>
  /// Only ID feeds the hash. Objects that Equals considers equal share an ID, so they also share a
  /// hash code.
  /// </summary>
  public override int GetHashCode()
  {
    return ID.GetHashCode();
  }

   /// <summary>
   /// Runs the same validators the setters use, against the stored struct values. It stops at the
   /// first failing field and returns true only when all nine pass.
   /// </summary>
   public virtual bool IsValid()
   {
            return
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_TYPE(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE) == true
			 &&
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_FCY(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY) == true
			 &&
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_GAIN(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN) == true
			 &&
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_SLOPE(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE) == true
			 &&
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_SFT(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT) == true
			 &&
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_BW(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW) == true
			 &&
			 IsValidTIMP013Output_LineFILTER_2_FILTER_2_ENABLE(_TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE) == true
			 &&
			 IsValidID(_TIMP013Output_LineFILTER_2.ID) == true
			 &&
			 IsValidRmrLabel(_TIMP013Output_LineFILTER_2.RmrLabel) == true;
   }

   /// <summary>
   /// Builds the prefix "3,{ID}," and delegates to the overload. With ID 5 and TYPE 2, the first
   /// appended line is "3,5,3,1,2" followed by CRLF.
   /// </summary>
   public virtual void GetEPAConfigString(ref string configString)
   {
	   string beginning = string.Format("{0},{1},", 3, ID);
	   GetEPAConfigString(beginning, ref configString);
   }
   /// <summary>
   /// Appends seven CRLF-terminated lines to whatever configString already holds. Each line is the
   /// prefix, then 3, then the parameter number 1 to 7, then the value. ID and RmrLabel are never
   /// written as lines.
   /// </summary>
   public virtual void GetEPAConfigString(string configBeginning, ref string configString)
   {
	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 1, TIMP013Output_LineFILTER_2_FILTER_2_TYPE);	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 2, TIMP013Output_LineFILTER_2_FILTER_2_FCY);	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 3, TIMP013Output_LineFILTER_2_FILTER_2_GAIN);	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 4, TIMP013Output_LineFILTER_2_FILTER_2_SLOPE);	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 5, TIMP013Output_LineFILTER_2_FILTER_2_SFT);	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 6, TIMP013Output_LineFILTER_2_FILTER_2_BW);	configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, 3, 7, TIMP013Output_LineFILTER_2_FILTER_2_ENABLE);
   }

   /// <summary>
   /// Unlike GetEPAConfigString, this replaces configString instead of appending to it. The result
   /// has no trailing comma or line ending, e.g. "3,5" for ID 5.
   /// </summary>
   public virtual void GetEPAGroupConfigString(ref string configString)
   {
	   configString = string.Format("{0},{1}", 3, ID);
   }
	
   /// <summary>
   /// The result is cleared first, so any sub-block other than 3, or any parameter outside 1 to 7,
   /// leaves an empty string. A match gives "{prefix},{value}", e.g. prefix "P", sub-block 3,
   /// parameter 2 and FCY "100" give "P,100".
   /// </summary>
   public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
	   macrostring = string.Empty;

	   switch(subBlockNumber)
	   {
		   case 3:
			   switch(parameterNumber)
			   {
				case 1:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_TYPE);
				   break;
				case 2:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_FCY);
				   break;
				case 3:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_GAIN);
				   break;
				case 4:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_SLOPE);
				   break;
				case 5:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_SFT);
				   break;
				case 6:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_BW);
				   break;
				case 7:
				macrostring = string.Format("{0},{1}",prefix, TIMP013Output_LineFILTER_2_FILTER_2_ENABLE);
				   break;
			   }
		   break;
	   }
   }

   /// <summary>
   /// Sums the seven payload widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 = 43. This matches the characters
   /// GetEPACommandPayload writes and SetEPACommandPayload consumes. The result is returned as
   /// decimal text, "43".
   /// </summary>
   public virtual void GetEPAPayloadLength(ref string payloadLength)
   {
	   uint length = 
	   TIMP013Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize +
	   TIMP013Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize +
	   TIMP013Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize +
	   TIMP013Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize +
	   TIMP013Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize +
	   TIMP013Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize +
	   TIMP013Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize +
	   0;
		payloadLength = string.Format("{0}",length);
   }

   /// <summary>
   /// Writes the fields in parameter order 1 to 7, the same order SetEPACommandPayload reads them
   /// in, so the two stay aligned only while both keep this order and these widths.
   /// </summary>
   public virtual void GetEPACommandPayload(ref string payload)
   {
   	// Appends to the existing payload rather than replacing it. TYPE and ENABLE are formatted to
   	// their MaxParameterSize widths of 3 and 6. The five strings are padded with '\0' to
   	// the fixed widths SetEPACommandPayload reads them back at.
   	payload = payload + C1Packet.ConvertNumberToString(TIMP013Output_LineFILTER_2_FILTER_2_TYPE, TIMP013Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP013Output_LineFILTER_2_FILTER_2_TYPE.ToString().Length);	payload = payload + TIMP013Output_LineFILTER_2_FILTER_2_FCY.PadRight((int)TIMP013Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');	payload = payload + TIMP013Output_LineFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP013Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');	payload = payload + TIMP013Output_LineFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP013Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');	payload = payload + TIMP013Output_LineFILTER_2_FILTER_2_SFT.PadRight((int)TIMP013Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');	payload = payload + TIMP013Output_LineFILTER_2_FILTER_2_BW.PadRight((int)TIMP013Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');	payload = payload + C1Packet.ConvertNumberToString(TIMP013Output_LineFILTER_2_FILTER_2_ENABLE, TIMP013Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP013Output_LineFILTER_2_FILTER_2_ENABLE.ToString().Length);
   }

   /// <summary>
   /// Reads the fields at fixed offsets: TYPE starts at 0, then FCY at 3, GAIN at 13, SLOPE at 20,
   /// SFT at 27, BW at 30 and ENABLE at 37. Each numeric read passes startIndex by ref to
   /// C1Packet.ConvertStringToNumber, and the next Substring starts wherever that call leaves it.
   /// Trim('\0') strips the padding. A payload too short for a slot makes Substring throw. Every
   /// value goes through its setter, so clamping and validation apply.
   /// </summary>
   public virtual void SetEPACommandPayload(string payload)
   {
	   int startIndex = 0;
	TIMP013Output_LineFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref startIndex, TIMP013Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize));	TIMP013Output_LineFILTER_2_FILTER_2_FCY = payload.Substring(startIndex, 10).Trim('\0');	startIndex += 10;	TIMP013Output_LineFILTER_2_FILTER_2_GAIN = payload.Substring(startIndex, 7).Trim('\0');	startIndex += 7;	TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = payload.Substring(startIndex, 7).Trim('\0');	startIndex += 7;	TIMP013Output_LineFILTER_2_FILTER_2_SFT = payload.Substring(startIndex, 3).Trim('\0');	startIndex += 3;	TIMP013Output_LineFILTER_2_FILTER_2_BW = payload.Substring(startIndex, 7).Trim('\0');	startIndex += 7;	TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref startIndex, TIMP013Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
   }

   	/// <summary>
   	/// A byte from 0 to 11 passes, and anything above 11 fails. The setter's clamp means stored
   	/// values always pass.
   	/// </summary>
   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_TYPE(byte timp013output_linefilter_2_filter_2_type)
	{
            bool retval = true;

            if ((timp013output_linefilter_2_filter_2_type < 0) || (timp013output_linefilter_2_filter_2_type > 11))
            {
                // outside of range?
                retval = false;
            }
            else if (((timp013output_linefilter_2_filter_2_type % 1) != 0) && (timp013output_linefilter_2_filter_2_type != 11))
            {
                // not a step increment?
                retval = false;
            }

            return retval;
	}

   	/// <summary>
   	/// Fails for null or for more than 10 characters, so "" passes. The limit matches
   	/// FCY_MaxParameterSize.
   	/// </summary>
   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_FCY(string timp013output_linefilter_2_filter_2_fcy)
	{
            bool retval = true;

            if ((timp013output_linefilter_2_filter_2_fcy == null) || (timp013output_linefilter_2_filter_2_fcy.Length < 0) || (timp013output_linefilter_2_filter_2_fcy.Length > 10))
            {
                // not a string?
                retval = false;
            }
            return retval;
	}

   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_GAIN(string timp013output_linefilter_2_filter_2_gain)
	{
            bool retval = true;

            if ((timp013output_linefilter_2_filter_2_gain == null) || (timp013output_linefilter_2_filter_2_gain.Length < 0) || (timp013output_linefilter_2_filter_2_gain.Length > 7))
            {
                // not a string?
                retval = false;
            }
            return retval;
	}

   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_SLOPE(string timp013output_linefilter_2_filter_2_slope)
	{
            bool retval = true;

            if ((timp013output_linefilter_2_filter_2_slope == null) || (timp013output_linefilter_2_filter_2_slope.Length < 0) || (timp013output_linefilter_2_filter_2_slope.Length > 7))
            {
                // not a string?
                retval = false;
            }
            return retval;
	}

   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_SFT(string timp013output_linefilter_2_filter_2_sft)
	{
            bool retval = true;

            // The 3-character limit matches SFT's payload width, so a valid value always fits its
            // slot without truncation.
            if ((timp013output_linefilter_2_filter_2_sft == null) || (timp013output_linefilter_2_filter_2_sft.Length < 0) || (timp013output_linefilter_2_filter_2_sft.Length > 3))
            {
                // not a string?
                retval = false;
            }
            return retval;
	}

   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_BW(string timp013output_linefilter_2_filter_2_bw)
	{
            bool retval = true;

            if ((timp013output_linefilter_2_filter_2_bw == null) || (timp013output_linefilter_2_filter_2_bw.Length < 0) || (timp013output_linefilter_2_filter_2_bw.Length > 7))
            {
                // not a string?
                retval = false;
            }
            return retval;
	}

   	protected bool IsValidTIMP013Output_LineFILTER_2_FILTER_2_ENABLE(byte timp013output_linefilter_2_filter_2_enable)
	{
            bool retval = true;

            if ((timp013output_linefilter_2_filter_2_enable < 0) || (timp013output_linefilter_2_filter_2_enable > 2))
            {
                // outside of range?
                retval = false;
            }
            else if (((timp013output_linefilter_2_filter_2_enable % 1) != 0) && (timp013output_linefilter_2_filter_2_enable != 2))
            {
                // not a step increment?
                retval = false;
            }

            return retval;
	}

   	/// <summary>
   	/// Passes any ID up to 0xFFFFFF00. The ID setter clamps to that same ceiling.
   	/// </summary>
   	protected bool IsValidID(uint id)
	{
            bool retval = true;

            if ((id < 0) || (id > 0xFFFFFF00))
            {
                // outside of range?
                retval = false;
            }
            else if (((id % 1) != 0) && (id != 0xFFFFFF00))
            {
                // not a step increment?
                retval = false;
            }

            return retval;
	}

   	/// <summary>
   	/// RmrLabel allows up to 255 characters. It is not written to any payload, so no payload width
   	/// constrains it.
   	/// </summary>
   	protected bool IsValidRmrLabel(string rmrlabel)
	{
            bool retval = true;

            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                // not a string?
                retval = false;
            }
            return retval;
	}
/// <summary>
/// The single backing store for all nine values. The properties read and write its fields directly,
/// and Equals and IsValid inspect them without going through the getters.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
private struct STIMP013Output_LineFILTER_2
{
	 public byte TIMP013Output_LineFILTER_2_FILTER_2_TYPE;
	 public string TIMP013Output_LineFILTER_2_FILTER_2_FCY;
	 public string TIMP013Output_LineFILTER_2_FILTER_2_GAIN;
	 public string TIMP013Output_LineFILTER_2_FILTER_2_SLOPE;
	 public string TIMP013Output_LineFILTER_2_FILTER_2_SFT;
	 public string TIMP013Output_LineFILTER_2_FILTER_2_BW;
	 public byte TIMP013Output_LineFILTER_2_FILTER_2_ENABLE;
	 public uint ID;
	 public string RmrLabel;
}
	
	/// <summary>
	/// A struct value held inline in each instance, so copying between instances happens field by
	/// field through SetValues, never by sharing this storage.
	/// </summary>
	private STIMP013Output_LineFILTER_2 _TIMP013Output_LineFILTER_2;
	private bool _SendNotification=true;
   protected List<XElement> _UnknownNodes = new List<XElement>();
   protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

	public virtual event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Raises the event only when a handler is attached and _SendNotification is true, with the
	/// property name as the argument. Setters call it only after a value has actually been stored.
	/// </summary>
	protected virtual void OnPropertyChanged(string name)
	  {
		 if(PropertyChanged != null && _SendNotification == true)
		{
			PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	   }

}}
