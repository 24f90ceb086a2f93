/*
 * Holds one input-channel record (channel number, ID, label) in a private packed struct, and
 * clamps and validates each value in its property setter, raising PropertyChanged only when the
 * value is accepted. Both constructors start from defaults; the copy constructor then re-applies
 * the source's values through the same setters. Equality compares all three stored fields, while
 * the hash uses only ID. The EPA methods turn the fields into comma-separated config, macro and
 * payload text; SetEPACommandPayload reads the channel number back from such a payload.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
 public class CTIMP013Beamforming_MicINPUT_CHANNEL : INotifyPropertyChanged
 {
  #region class properties
  /// <summary>
  /// Backing store for all three public properties; the getters read it directly and only the
  /// setters, after their checks, write it.
  /// </summary>
  private STIMP013Beamforming_MicINPUT_CHANNEL _TIMP013Beamforming_MicINPUT_CHANNEL;
  protected List<XElement> _UnknownNodes = new List<XElement>();
  protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
  private bool _SendNotification = true;
#endregion

  #region class constructor

  public CTIMP013Beamforming_MicINPUT_CHANNEL()
  {
// A struct's string field starts as null, so the label is given an empty value before the virtual
// SetDefaultValues runs.
_TIMP013Beamforming_MicINPUT_CHANNEL.RmrLabel = string.Empty; 
SetDefaultValues();
}

  public CTIMP013Beamforming_MicINPUT_CHANNEL(CTIMP013Beamforming_MicINPUT_CHANNEL timp013beamforming_micinput_channel) : this()
  {
   // Copying through the setters means each copied value is clamped and validated again, not
   // assigned raw.
   SetValues(timp013beamforming_micinput_channel);
  }

  ~CTIMP013Beamforming_MicINPUT_CHANNEL()
  {
  }
#endregion

#region class data structure
  [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
  struct STIMP013Beamforming_MicINPUT_CHANNEL
  {
   public byte INPUT_CHANNEL_NUMBER;
   public uint ID;
   public string RmrLabel;
  }
  #endregion

  #region class properties

   public byte INPUT_CHANNEL_NUMBER 
   { 
    get
    {
     return _TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER;
    }
    set
    {
     byte tempValue = value;

     // Out-of-range input is clamped rather than rejected, so setting 200 stores 16.
     if (tempValue > 16)
     tempValue = 16;

     if (tempValue < 0)
     tempValue = 0;

     // The check runs on the clamped value; when it fails, the old value is kept and no
     // notification is sent.
     if (IsValidINPUT_CHANNEL_NUMBER(tempValue)) 
     { 
      _TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER = tempValue; 
      OnPropertyChanged("INPUT_CHANNEL_NUMBER"); 
     }
    }
   }

   public uint ID 
   { 
    get
    {
     return _TIMP013Beamforming_MicINPUT_CHANNEL.ID;
    }
    set
    {
     uint tempValue = value;

     // For example, 4294967295 is clamped to 4294967040 and then stored.
     if (tempValue > 4294967040)
     tempValue = 4294967040;

     if (tempValue < 0)
     tempValue = 0;

     if (IsValidID(tempValue)) 
     { 
      _TIMP013Beamforming_MicINPUT_CHANNEL.ID = tempValue; 
      OnPropertyChanged("ID"); 
     }
    }
   }

   public string RmrLabel 
   { 
    get
    {
     return _TIMP013Beamforming_MicINPUT_CHANNEL.RmrLabel;
    }
    set
    {
     string tempValue = value;

     // The label is not clamped: null or more than 255 characters is silently ignored and the
     // previous label stays.
     if (IsValidRmrLabel(tempValue)) 
     { 
      _TIMP013Beamforming_MicINPUT_CHANNEL.RmrLabel = tempValue; 
      OnPropertyChanged("RmrLabel"); 
     }
    }
   }

  #endregion

  #region parameter description
  public static uint INPUT_CHANNEL_NUMBER_ParameterNumber
  {
    get { return 1; }
   }

   /// <summary>
   /// Width used for the channel number in GetEPAPayloadLength, GetEPACommandPayload and
   /// SetEPACommandPayload.
   /// </summary>
   public static uint INPUT_CHANNEL_NUMBER_MaxParameterSize
   {
    get { return 6; }
   }

   public static uint INPUT_CHANNEL_NUMBER_PropertyID
   {
    get { return 1352; }
   }

   public static uint ID_ParameterNumber
  {
    get { return 0; }
   }

   public static uint ID_MaxParameterSize
   {
    get { return 0; }
   }

   public static uint ID_PropertyID
   {
    get { return 3413; }
   }

   public static uint RmrLabel_ParameterNumber
  {
    get { return 0; }
   }

   public static uint RmrLabel_MaxParameterSize
   {
    get { return 0; }
   }

   public static uint RmrLabel_PropertyID
   {
    get { return 65538; }
   }

  #endregion

  #region default values
  public virtual void SetDefaultValues()
  {
   INPUT_CHANNEL_NUMBER = Convert.ToByte("0");
   ID = Convert.ToUInt32("0");
   RmrLabel = "";
  }

  public void SetValues(CTIMP013Beamforming_MicINPUT_CHANNEL timp013beamforming_micinput_channel)
  {
   INPUT_CHANNEL_NUMBER = timp013beamforming_micinput_channel.INPUT_CHANNEL_NUMBER;
   ID = timp013beamforming_micinput_channel.ID;
   RmrLabel = timp013beamforming_micinput_channel.RmrLabel;
  }
  #endregion

  #region provide structure equality
  public override bool Equals(object other)
  {
   // Compares the struct fields directly, and the labels by string value.
   return other is CTIMP013Beamforming_MicINPUT_CHANNEL && _TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER == ((CTIMP013Beamforming_MicINPUT_CHANNEL)other)._TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER 
   && _TIMP013Beamforming_MicINPUT_CHANNEL.ID == ((CTIMP013Beamforming_MicINPUT_CHANNEL)other)._TIMP013Beamforming_MicINPUT_CHANNEL.ID 
   && _TIMP013Beamforming_MicINPUT_CHANNEL.RmrLabel == ((CTIMP013Beamforming_MicINPUT_CHANNEL)other)._TIMP013Beamforming_MicINPUT_CHANNEL.RmrLabel;
  }

  public override int GetHashCode()
  {
   // Records that are equal share the same ID, so hashing on ID alone stays consistent with
   // Equals.
   return ID.GetHashCode();
  }
  #endregion

  #region property checking method
  /// <summary>
  /// Rechecks the values already stored, using the same rules the setters apply.
  /// </summary>
  public virtual bool IsValid()
  {
   return(IsValidINPUT_CHANNEL_NUMBER (_TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER ) 
             && IsValidID (_TIMP013Beamforming_MicINPUT_CHANNEL.ID ) 
             && IsValidRmrLabel (_TIMP013Beamforming_MicINPUT_CHANNEL.RmrLabel  ));
 }

  #endregion

  #region EPA methods
  public virtual void GetEPAConfigString(ref string configString)
  {
   // With ID 5 and channel 3, this prefix is "8,5,", and the overload appends "8,5,8,1,3\r\n".
   string configBeginning = string.Format("{0},{1},", 8, ID );
   GetEPAConfigString(configBeginning, ref configString);
  }
  public virtual void GetEPAConfigString(string configBeginning, ref string configString)
  {
   // Appends to configString instead of replacing it, so several records can build up one config
   // text.
   configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 1, INPUT_CHANNEL_NUMBER ); 
  }

  public virtual void GetEPAGroupConfigString(ref string configString)
  {
   // Unlike GetEPAConfigString, this overwrites configString; ID 5 gives "8,5".
   configString = string.Format("{0},{1}", 8, ID );
  }

  public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
  {
   macrostring = string.Empty;

   string macrostringNoData = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber );

   // Only sub-block 8 with parameter 1 produces output; prefix "P" and channel 3 give "P,3", and
   // every other pair leaves the string empty.
   if (subBlockNumber == 8 && parameterNumber == 1)
   {
    macrostring = string.Format("{0},{1}", prefix , INPUT_CHANNEL_NUMBER );
    }
 }

  public virtual void GetEPAPayloadLength(ref string payloadLength)
  {
     // 6 + 0, so the reported length is "6".
     uint payloadSize = INPUT_CHANNEL_NUMBER_MaxParameterSize + ID_MaxParameterSize;
    payloadLength = string.Format("{0}", payloadSize );
  }

  public virtual void GetEPACommandPayload(ref string payload)
  {
   // Passes C1Packet the channel number, the width of 6 and the number's digit count; the result
   // is appended to any existing payload.
   payload =  payload + C1Packet.ConvertNumberToString(INPUT_CHANNEL_NUMBER , INPUT_CHANNEL_NUMBER_MaxParameterSize, INPUT_CHANNEL_NUMBER .ToString().Length)
;
    }

  public virtual void SetEPACommandPayload(string payload)
  {
   int index = 0;
   // Parsing starts at the beginning of the payload, and the result goes through the setter, so it
   // is clamped to 16 and validated.
   INPUT_CHANNEL_NUMBER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, INPUT_CHANNEL_NUMBER_MaxParameterSize));
  }

  #endregion

  #region property valid checks
  protected bool IsValidINPUT_CHANNEL_NUMBER(byte input_channel_number)
  {
   bool valid = true;

   // Accepts channel numbers from 0 to 16 inclusive.
   if ((input_channel_number < 0) || (input_channel_number > 16))
   {
    valid = false;
 }
   else
     {
    if ((input_channel_number % 1) != 0 && (input_channel_number != 16))
    {
     valid = false;
    }
   }

   return valid;
  }

  protected bool IsValidID(uint id)
  {
   bool valid = true;

   if ((id < 0) || (id > 4294967040))
   {
    valid = false;
 }
   else
    {
    if ((id % 1) != 0 && (id != 4294967040))
    {
     valid = false;
    }
   }

   return valid;
  }

  protected bool IsValidRmrLabel(string rmrlabel)
  {
   bool valid = true;

   // Accepts any non-null label of up to 255 characters, including the empty string.
   if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
   {
    valid = false;
 }

   return valid;
  }

  #endregion

  #region property changed event notifiers
  public virtual event PropertyChangedEventHandler PropertyChanged;

  protected virtual void OnPropertyChanged(string name)
  {
   // The event is raised only when someone has subscribed and _SendNotification is set.
   if (PropertyChanged != null && _SendNotification)
   {
    PropertyChanged(this, new PropertyChangedEventArgs(name));
    }
  }
  #endregion

 }
}
