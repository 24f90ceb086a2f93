/*
 * Holds one record of six values: three text fields of up to 32 characters, one of up to 8, a
 * numeric ID and a label of up to 255 characters. The values sit behind properties that raise
 * PropertyChanged on each accepted write. Every setter runs a matching IsValid… check and quietly
 * keeps the old value when it fails, so after construction no field is null or longer than its
 * limit. GetEPACommandPayload writes the four text fields as one fixed-width, NUL-padded block of
 * 104 characters, and SetEPACommandPayload reads them back from the same offsets. The static
 * MaxParameterSize properties set those widths, and GetEPAPayloadLength adds them up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
  public class CTIMP013D20Microphone_ExpUNIT : INotifyPropertyChanged
  {
    /// <summary>
    /// Backing store for every property. Getters read it and setters write it only after
    /// validation, while Equals and IsValid read its fields directly. Its string fields are null
    /// until the constructor fills them.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
    private struct STIMP013D20Microphone_ExpUNIT
    {
      public string TIMP013D20Microphone_ExpUNIT_UNIT_MODEL;
      public string TIMP013D20Microphone_ExpUNIT_UNIT_SN;
      public string TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
      public string UNIT_TEMP;
      public UInt32 ID;
      public string RmrLabel;
    }
    private STIMP013D20Microphone_ExpUNIT _TIMP013D20Microphone_ExpUNIT;
    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
    /// <summary>
    /// Checked by OnPropertyChanged along with the subscriber test. It starts true, so
    /// notifications flow unless it is cleared.
    /// </summary>
    private bool _SendNotification = true;
    /// <summary>
    /// Empty strings go into the backing fields first, so no field is null even if an override of
    /// SetDefaultValues skips one. The defaults then pass through the setters, but no handler can
    /// be attached yet, so no events fire.
    /// </summary>
    public CTIMP013D20Microphone_ExpUNIT()
    {
      _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL = String.Empty;
      _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN = String.Empty;
      _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = String.Empty;
      _TIMP013D20Microphone_ExpUNIT.UNIT_TEMP = String.Empty;
      _TIMP013D20Microphone_ExpUNIT.RmrLabel = String.Empty;
      SetDefaultValues();
    }
    
    /// <summary>
    /// Starts from the defaults, then copies the source's public values through the setters. A null
    /// source throws NullReferenceException at the first property read.
    /// </summary>
    public CTIMP013D20Microphone_ExpUNIT(CTIMP013D20Microphone_ExpUNIT timp013d20microphone_expunit)
      : this()
    {
      this.SetValues(timp013d20microphone_expunit);
    }

    ~CTIMP013D20Microphone_ExpUNIT()
    {
    }


    public String TIMP013D20Microphone_ExpUNIT_UNIT_MODEL 
    { 
      get { 
        return _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL;
      }
      // A null or over-long value is dropped with no exception and no event, and the previous
      // value stays. For example, assigning a 40-character string leaves the model unchanged.
      set { 
        string _value = value;
        if (IsValidTIMP013D20Microphone_ExpUNIT_UNIT_MODEL(_value)) {
          _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL = _value;
          OnPropertyChanged("TIMP013D20Microphone_ExpUNIT_UNIT_MODEL");
        }
      }
    }

    public String TIMP013D20Microphone_ExpUNIT_UNIT_SN 
    { 
      get { 
        return _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN;
      }
      set { 
        string _value = value;
        if (IsValidTIMP013D20Microphone_ExpUNIT_UNIT_SN(_value)) {
          _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN = _value;
          OnPropertyChanged("TIMP013D20Microphone_ExpUNIT_UNIT_SN");
        }
      }
    }

    public String TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER 
    { 
      get { 
        return _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
      }
      set { 
        string _value = value;
        if (IsValidTIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER(_value)) {
          _TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = _value;
          OnPropertyChanged("TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER");
        }
      }
    }

    public String UNIT_TEMP 
    { 
      get { 
        return _TIMP013D20Microphone_ExpUNIT.UNIT_TEMP;
      }
      // The limit is 8 characters, matching UNIT_TEMP_MaxParameterSize: "25.5C" is stored, a
      // 9-character value is ignored.
      set { 
        string _value = value;
        if (IsValidUNIT_TEMP(_value)) {
          _TIMP013D20Microphone_ExpUNIT.UNIT_TEMP = _value;
          OnPropertyChanged("UNIT_TEMP");
        }
      }
    }

    public UInt32 ID 
    { 
      get { 
        return _TIMP013D20Microphone_ExpUNIT.ID;
      }
      // Inputs above 4294967040 are clamped, not rejected, so assigning 4294967295 stores
      // 4294967040, which then passes IsValidID.
      set { 
        UInt32 _value = value;
        if (_value > 4294967040) _value = 4294967040;
        if (_value < 0) _value = 0;
        if (IsValidID(_value)) {
          _TIMP013D20Microphone_ExpUNIT.ID = _value;
          OnPropertyChanged("ID");
        }
      }
    }

    public String RmrLabel 
    { 
      get { 
        return _TIMP013D20Microphone_ExpUNIT.RmrLabel;
      }
      // Any non-null label up to 255 characters is accepted, including the empty string.
      set { 
        string _value = value;
        if (IsValidRmrLabel(_value)) {
          _TIMP013D20Microphone_ExpUNIT.RmrLabel = _value;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// Parameter numbers 1 to 4 follow the order of the text fields in the command payload.
    /// </summary>
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_MODEL_ParameterNumber
    {
      get { return 1; }
    }
    /// <summary>
    /// Each MaxParameterSize is both the field's validation limit and its fixed payload width.
    /// SetEPACommandPayload repeats these widths as literals (32, 32, 32, 8), so a change here must
    /// be made there too.
    /// </summary>
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize
    {
      get { return 32; }
    }
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_MODEL_PropertyID
    {
      get { return 2118; }
    }

    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_SN_ParameterNumber
    {
      get { return 2; }
    }
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize
    {
      get { return 32; }
    }
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_SN_PropertyID
    {
      get { return 2119; }
    }

    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
    {
      get { return 3; }
    }
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
    {
      get { return 32; }
    }
    public static UInt32 TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
    {
      get { return 2120; }
    }

    public static UInt32 UNIT_TEMP_ParameterNumber
    {
      get { return 4; }
    }
    public static UInt32 UNIT_TEMP_MaxParameterSize
    {
      get { return 8; }
    }
    public static UInt32 UNIT_TEMP_PropertyID
    {
      get { return 2121; }
    }

    public static UInt32 ID_ParameterNumber
    {
      get { return 0; }
    }
    /// <summary>
    /// ID and RmrLabel report size 0, so they add nothing to GetEPAPayloadLength.
    /// </summary>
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
    /// Runs through the public setters, so on a live object each assignment raises PropertyChanged
    /// when a handler is attached.
    /// </summary>
    public virtual void SetDefaultValues()
    {
      this.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL = "";
      this.TIMP013D20Microphone_ExpUNIT_UNIT_SN = "";
      this.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = "";
      this.UNIT_TEMP = "";
      this.ID = 0;
      this.RmrLabel = "";
    }

    /// <summary>
    /// Copies field by field through the setters, so each value is checked again and announced
    /// separately. The source's values passed the same checks, so each copy is accepted.
    /// </summary>
    public void SetValues(CTIMP013D20Microphone_ExpUNIT timp013d20microphone_expunit)
    {
      this.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL = timp013d20microphone_expunit.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL;
      this.TIMP013D20Microphone_ExpUNIT_UNIT_SN = timp013d20microphone_expunit.TIMP013D20Microphone_ExpUNIT_UNIT_SN;
      this.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = timp013d20microphone_expunit.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
      this.UNIT_TEMP = timp013d20microphone_expunit.UNIT_TEMP;
      this.ID = timp013d20microphone_expunit.ID;
      this.RmrLabel = timp013d20microphone_expunit.RmrLabel;
    }

    /// <summary>
    /// Compares all six backing fields, with ordinal string comparison. Objects of this type or a
    /// derived type are compared; anything else, null included, is unequal.
    /// </summary>
    public override bool Equals(object other)
    {
      if(!(other is CTIMP013D20Microphone_ExpUNIT)) return false;
      return ((this._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL == ((CTIMP013D20Microphone_ExpUNIT)other)._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL) && (this._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN == ((CTIMP013D20Microphone_ExpUNIT)other)._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN) && (this._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP013D20Microphone_ExpUNIT)other)._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER) && (this._TIMP013D20Microphone_ExpUNIT.UNIT_TEMP == ((CTIMP013D20Microphone_ExpUNIT)other)._TIMP013D20Microphone_ExpUNIT.UNIT_TEMP) && (this._TIMP013D20Microphone_ExpUNIT.ID == ((CTIMP013D20Microphone_ExpUNIT)other)._TIMP013D20Microphone_ExpUNIT.ID) && (this._TIMP013D20Microphone_ExpUNIT.RmrLabel == ((CTIMP013D20Microphone_ExpUNIT)other)._TIMP013D20Microphone_ExpUNIT.RmrLabel));
    }

    /// <summary>
    /// Hashes only ID. Equal objects have equal IDs, so this agrees with Equals, though records
    /// that differ only in text share a hash.
    /// </summary>
    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
    /// <summary>
    /// Applies the setters' own validators to the stored values and returns false at the first
    /// field that fails.
    /// </summary>
    public virtual bool IsValid()
    {
      if(!IsValidTIMP013D20Microphone_ExpUNIT_UNIT_MODEL(this._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL)) return false;
      if(!IsValidTIMP013D20Microphone_ExpUNIT_UNIT_SN(this._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN)) return false;
      if(!IsValidTIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER(this._TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER)) return false;
      if(!IsValidUNIT_TEMP(this._TIMP013D20Microphone_ExpUNIT.UNIT_TEMP)) return false;
      if(!IsValidID(this._TIMP013D20Microphone_ExpUNIT.ID)) return false;
      if(!IsValidRmrLabel(this._TIMP013D20Microphone_ExpUNIT.RmrLabel)) return false;
      return true;
    }
    /// <summary>
    /// Builds the prefix "4,&lt;ID&gt;," (ID 17 gives "4,17,") and passes it to the two-argument
    /// overload. In this class that overload has an empty body, so configString is left as it was.
    /// </summary>
    public virtual void GetEPAConfigString(ref string configString)
    {
      string configBeginning;
      configBeginning = String.Format("{0},{1},", (ushort)4, this.ID);
      GetEPAConfigString(configBeginning, ref configString);
    }
    public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    {
    }
    /// <summary>
    /// Overwrites configString with "4,&lt;ID&gt;" and no trailing comma, so ID 17 gives "4,17".
    /// </summary>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      configString = string.Format("{0},{1}", (ushort)4, this.ID);
    }

    /// <summary>
    /// macrostring is set to empty, and no case of the switch assigns it, so every input returns
    /// the empty string.
    /// </summary>
    public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
      macrostring = string.Empty;
      string prefixString;
      prefixString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
      if(subBlockNumber == 4)
      switch(parameterNumber)
      {
        case 1: break;
        case 2: break;
        case 3: break;
        case 4: break;
      }
    }
    /// <summary>
    /// 32 + 32 + 32 + 8 + 0 (ID) gives the decimal string "104"; RmrLabel is not counted.
    /// </summary>
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      UInt32 payloadLength_UInt32 = TIMP013D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize + TIMP013D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize + TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + UNIT_TEMP_MaxParameterSize + ID_MaxParameterSize;
      payloadLength = string.Format("{0}", payloadLength_UInt32);
    }
    /// <summary>
    /// Appends to payload instead of replacing it. Each field is NUL-padded to its width; the
    /// setters cap lengths, so every segment is exactly that wide. For example, model "M1" becomes
    /// "M1" plus 30 NULs.
    /// </summary>
    public virtual void GetEPACommandPayload(ref string payload)
    {
         payload += this.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP013D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
         payload += this.TIMP013D20Microphone_ExpUNIT_UNIT_SN.PadRight((int)TIMP013D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
         payload += this.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
         payload += this.UNIT_TEMP.PadRight((int)UNIT_TEMP_MaxParameterSize, '\0');
    }
    /// <summary>
    /// Slices offsets 0, 32, 64 and 96 (widths 32, 32, 32, 8) and trims NULs from both ends of each
    /// slice. A payload shorter than 104 characters makes Substring throw
    /// ArgumentOutOfRangeException, and characters past 104 are ignored. A value that starts or
    /// ends with NUL does not survive a round trip.
    /// </summary>
    public virtual void SetEPACommandPayload(string payload)
    {
      int START = 0;
        this.TIMP013D20Microphone_ExpUNIT_UNIT_MODEL = payload.Substring(START, (int)32).Trim('\0');
        START += 32;
        this.TIMP013D20Microphone_ExpUNIT_UNIT_SN = payload.Substring(START, (int)32).Trim('\0');
        START += 32;
        this.TIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(START, (int)32).Trim('\0');
        START += 32;
        this.UNIT_TEMP = payload.Substring(START, (int)8).Trim('\0');
        START += 8;
    }
    /// <summary>
    /// Null and strings over 32 characters fail; the empty string passes.
    /// </summary>
    protected bool IsValidTIMP013D20Microphone_ExpUNIT_UNIT_MODEL(string timp013d20microphone_expunit_unit_model)
    {
      bool valid = true;
      if ((timp013d20microphone_expunit_unit_model == null) || (timp013d20microphone_expunit_unit_model.Length < 0) || (timp013d20microphone_expunit_unit_model.Length > 32))
        valid = false;
      return valid;
    }
    protected bool IsValidTIMP013D20Microphone_ExpUNIT_UNIT_SN(string timp013d20microphone_expunit_unit_sn)
    {
      bool valid = true;
      if ((timp013d20microphone_expunit_unit_sn == null) || (timp013d20microphone_expunit_unit_sn.Length < 0) || (timp013d20microphone_expunit_unit_sn.Length > 32))
        valid = false;
      return valid;
    }
    protected bool IsValidTIMP013D20Microphone_ExpUNIT_UNIT_PCB_NUMBER(string timp013d20microphone_expunit_unit_pcb_number)
    {
      bool valid = true;
      if ((timp013d20microphone_expunit_unit_pcb_number == null) || (timp013d20microphone_expunit_unit_pcb_number.Length < 0) || (timp013d20microphone_expunit_unit_pcb_number.Length > 32))
        valid = false;
      return valid;
    }
    protected bool IsValidUNIT_TEMP(string unit_temp)
    {
      bool valid = true;
      if ((unit_temp == null) || (unit_temp.Length < 0) || (unit_temp.Length > 8))
        valid = false;
      return valid;
    }
    /// <summary>
    /// Accepts 0 through 4294967040 inclusive, the range the ID setter clamps into.
    /// </summary>
    protected bool IsValidID(UInt32 id)
    {
      bool valid = true;
      if ((id < 0) || (id > 4294967040))
        valid = false;
      else if (((id % 1) != 0) && (id != 4294967040))
        valid = false;
      return valid;
    }
    protected bool IsValidRmrLabel(string rmrlabel)
    {
      bool valid = true;
      if ((rmrlabel == null))
          valid = false;
      else if (rmrlabel.Length < 0 || rmrlabel.Length > 255)
        valid = false;
      return valid;
    }
    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the event only when a handler is attached and _SendNotification is true. Otherwise
    /// the write is kept without notice.
    /// </summary>
    protected virtual void OnPropertyChanged(string name)
    {
      if (PropertyChanged != null && _SendNotification)
        PropertyChanged(this, new PropertyChangedEventArgs(name));
    }
  }
}
