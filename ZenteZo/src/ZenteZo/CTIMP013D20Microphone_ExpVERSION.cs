/*
 * Holds four version strings of up to 129 characters each, plus a numeric ID and a label of up to
 * 255 characters. Every value sits behind a property that validates writes and raises
 * PropertyChanged when a write is accepted. A rejected value, null or too long, leaves the old one
 * in place without an exception. The four strings go to a NUL-padded, fixed-width block of 516
 * characters through GetEPACommandPayload and come back from the same offsets through
 * SetEPACommandPayload. Config strings start with the number 3 followed by the ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
  public class CTIMP013D20Microphone_ExpVERSION : INotifyPropertyChanged
  {
    /// <summary>
    /// Backing store behind every property. Equals and IsValid read it directly, bypassing the
    /// setters.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
    private struct STIMP013D20Microphone_ExpVERSION
    {
      public string TIMP013D20Microphone_ExpVERSION_VERSION_MDO;
      public string TIMP013D20Microphone_ExpVERSION_VERSION_FPGA;
      public string VERSION_APP_RX_MASTER;
      public string VERSION_APP_RX_SLAVE;
      public uint ID;
      public string RmrLabel;
    }
    private STIMP013D20Microphone_ExpVERSION _TIMP013D20Microphone_ExpVERSION;
    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
    /// <summary>
    /// Starts true and is tested by OnPropertyChanged, so notifications flow unless it is cleared.
    /// </summary>
    private bool _SendNotification = true;
    /// <summary>
    /// The backing strings are set to empty before SetDefaultValues runs, so none stays null. No
    /// handler can be attached during construction, so the defaults raise no events.
    /// </summary>
    public CTIMP013D20Microphone_ExpVERSION()
    {
      _TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_MDO = String.Empty;
      _TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA = String.Empty;
      _TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_MASTER = String.Empty;
      _TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_SLAVE = String.Empty;
      _TIMP013D20Microphone_ExpVERSION.RmrLabel = String.Empty;
      SetDefaultValues();
    }
    
    /// <summary>
    /// Applies defaults and then copies the source through the setters. A null source throws
    /// NullReferenceException.
    /// </summary>
    public CTIMP013D20Microphone_ExpVERSION(CTIMP013D20Microphone_ExpVERSION timp013d20microphone_expversion)
      : this()
    {
      this.SetValues(timp013d20microphone_expversion);
    }

    ~CTIMP013D20Microphone_ExpVERSION()
    {
    }


    public String TIMP013D20Microphone_ExpVERSION_VERSION_MDO 
    { 
      get { 
        return _TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_MDO;
      }
      // A null value or one over 129 characters is ignored, keeping the previous value and raising
      // nothing. For example, a 130-character string changes nothing.
      set { 
        string _value = value;
        if (IsValidTIMP013D20Microphone_ExpVERSION_VERSION_MDO(_value)) {
          _TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_MDO = _value;
          OnPropertyChanged("TIMP013D20Microphone_ExpVERSION_VERSION_MDO");
        }
      }
    }

    public String TIMP013D20Microphone_ExpVERSION_VERSION_FPGA 
    { 
      get { 
        return _TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA;
      }
      set { 
        string _value = value;
        if (IsValidTIMP013D20Microphone_ExpVERSION_VERSION_FPGA(_value)) {
          _TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA = _value;
          OnPropertyChanged("TIMP013D20Microphone_ExpVERSION_VERSION_FPGA");
        }
      }
    }

    public String VERSION_APP_RX_MASTER 
    { 
      get { 
        return _TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_MASTER;
      }
      // Same 129-character rule; an accepted write raises PropertyChanged with this property's
      // name.
      set { 
        string _value = value;
        if (IsValidVERSION_APP_RX_MASTER(_value)) {
          _TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_MASTER = _value;
          OnPropertyChanged("VERSION_APP_RX_MASTER");
        }
      }
    }

    public String VERSION_APP_RX_SLAVE 
    { 
      get { 
        return _TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_SLAVE;
      }
      set { 
        string _value = value;
        if (IsValidVERSION_APP_RX_SLAVE(_value)) {
          _TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_SLAVE = _value;
          OnPropertyChanged("VERSION_APP_RX_SLAVE");
        }
      }
    }

    public uint ID 
    { 
      get { 
        return _TIMP013D20Microphone_ExpVERSION.ID;
      }
      // Values above 4294967040 are lowered to 4294967040, so any uint assigned here is stored.
      // For example, 4294967295 becomes 4294967040.
      set { 
        uint _value = value;
        if (_value > 4294967040) _value = 4294967040;
        if (_value < 0) _value = 0;
        if (IsValidID(_value)) {
          _TIMP013D20Microphone_ExpVERSION.ID = _value;
          OnPropertyChanged("ID");
        }
      }
    }

    public String RmrLabel 
    { 
      get { 
        return _TIMP013D20Microphone_ExpVERSION.RmrLabel;
      }
      // Null is ignored; the empty string and anything up to 255 characters are stored.
      set { 
        string _value = value;
        if (IsValidRmrLabel(_value)) {
          _TIMP013D20Microphone_ExpVERSION.RmrLabel = _value;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// Parameter numbers 1 to 4 give the order of the strings in the payload; ID and RmrLabel
    /// report 0.
    /// </summary>
    public static uint TIMP013D20Microphone_ExpVERSION_VERSION_MDO_ParameterNumber
    {
      get { return 1; }
    }
    /// <summary>
    /// These 129-character widths drive the validation limit, the NUL padding and the payload
    /// length. SetEPACommandPayload writes the width as the literal 129, so the two must change
    /// together.
    /// </summary>
    public static uint TIMP013D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize
    {
      get { return 129; }
    }
    public static uint TIMP013D20Microphone_ExpVERSION_VERSION_MDO_PropertyID
    {
      get { return 2114; }
    }

    public static uint TIMP013D20Microphone_ExpVERSION_VERSION_FPGA_ParameterNumber
    {
      get { return 2; }
    }
    public static uint TIMP013D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize
    {
      get { return 129; }
    }
    public static uint TIMP013D20Microphone_ExpVERSION_VERSION_FPGA_PropertyID
    {
      get { return 2115; }
    }

    public static uint VERSION_APP_RX_MASTER_ParameterNumber
    {
      get { return 3; }
    }
    public static uint VERSION_APP_RX_MASTER_MaxParameterSize
    {
      get { return 129; }
    }
    public static uint VERSION_APP_RX_MASTER_PropertyID
    {
      get { return 2116; }
    }

    public static uint VERSION_APP_RX_SLAVE_ParameterNumber
    {
      get { return 4; }
    }
    public static uint VERSION_APP_RX_SLAVE_MaxParameterSize
    {
      get { return 129; }
    }
    public static uint VERSION_APP_RX_SLAVE_PropertyID
    {
      get { return 2117; }
    }

    public static uint ID_ParameterNumber
    {
      get { return 0; }
    }
    /// <summary>
    /// Size 0, so ID adds nothing to the payload length.
    /// </summary>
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
    /// <summary>
    /// Each default passes through its setter, so on an existing object with subscribers this
    /// raises one event per property.
    /// </summary>
    public virtual void SetDefaultValues()
    {
      this.TIMP013D20Microphone_ExpVERSION_VERSION_MDO = "";
      this.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA = "";
      this.VERSION_APP_RX_MASTER = "";
      this.VERSION_APP_RX_SLAVE = "";
      this.ID = 0;
      this.RmrLabel = "";
    }

    /// <summary>
    /// Each value is copied through its setter and checked again. Values taken from another
    /// instance already meet the same limits, so all are accepted.
    /// </summary>
    public void SetValues(CTIMP013D20Microphone_ExpVERSION timp013d20microphone_expversion)
    {
      this.TIMP013D20Microphone_ExpVERSION_VERSION_MDO = timp013d20microphone_expversion.TIMP013D20Microphone_ExpVERSION_VERSION_MDO;
      this.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA = timp013d20microphone_expversion.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA;
      this.VERSION_APP_RX_MASTER = timp013d20microphone_expversion.VERSION_APP_RX_MASTER;
      this.VERSION_APP_RX_SLAVE = timp013d20microphone_expversion.VERSION_APP_RX_SLAVE;
      this.ID = timp013d20microphone_expversion.ID;
      this.RmrLabel = timp013d20microphone_expversion.RmrLabel;
    }

    /// <summary>
    /// Field-by-field value equality using ordinal string comparison. Any non-instance, or null,
    /// returns false.
    /// </summary>
    public override bool Equals(object other)
    {
      if(!(other is CTIMP013D20Microphone_ExpVERSION)) return false;
      return ((this._TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_MDO == ((CTIMP013D20Microphone_ExpVERSION)other)._TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_MDO) && (this._TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA == ((CTIMP013D20Microphone_ExpVERSION)other)._TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA) && (this._TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_MASTER == ((CTIMP013D20Microphone_ExpVERSION)other)._TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_MASTER) && (this._TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_SLAVE == ((CTIMP013D20Microphone_ExpVERSION)other)._TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_SLAVE) && (this._TIMP013D20Microphone_ExpVERSION.ID == ((CTIMP013D20Microphone_ExpVERSION)other)._TIMP013D20Microphone_ExpVERSION.ID) && (this._TIMP013D20Microphone_ExpVERSION.RmrLabel == ((CTIMP013D20Microphone_ExpVERSION)other)._TIMP013D20Microphone_ExpVERSION.RmrLabel));
    }

    /// <summary>
    /// Hashes ID alone, which stays consistent with Equals because equal records share an ID.
    /// </summary>
    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }
    /// <summary>
    /// Returns false at the first backing field its validator rejects, in declaration order.
    /// </summary>
    public virtual bool IsValid()
    {
      if(!IsValidTIMP013D20Microphone_ExpVERSION_VERSION_MDO(this._TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_MDO)) return false;
      if(!IsValidTIMP013D20Microphone_ExpVERSION_VERSION_FPGA(this._TIMP013D20Microphone_ExpVERSION.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA)) return false;
      if(!IsValidVERSION_APP_RX_MASTER(this._TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_MASTER)) return false;
      if(!IsValidVERSION_APP_RX_SLAVE(this._TIMP013D20Microphone_ExpVERSION.VERSION_APP_RX_SLAVE)) return false;
      if(!IsValidID(this._TIMP013D20Microphone_ExpVERSION.ID)) return false;
      if(!IsValidRmrLabel(this._TIMP013D20Microphone_ExpVERSION.RmrLabel)) return false;
      return true;
    }
    /// <summary>
    /// The prefix is "3,&lt;ID&gt;,", so ID 5 gives "3,5,". The two-argument overload it calls has
    /// an empty body here, so configString is unchanged.
    /// </summary>
    public virtual void GetEPAConfigString(ref string configString)
    {
      string configBeginning;
      configBeginning = String.Format("{0},{1},", (ushort)3, this.ID);
      GetEPAConfigString(configBeginning, ref configString);
    }
    public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    {
    }
    /// <summary>
    /// Replaces configString with "3,&lt;ID&gt;", for example "3,5", with no trailing comma.
    /// </summary>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      configString = string.Format("{0},{1}", (ushort)3, this.ID);
    }

    /// <summary>
    /// macrostring is emptied first, and none of the cases assigns it, so the result is the empty
    /// string for any arguments.
    /// </summary>
    public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
      macrostring = string.Empty;
      string prefixString;
      prefixString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
      if(subBlockNumber == 3)
      switch(parameterNumber)
      {
        case 1: break;
        case 2: break;
        case 3: break;
        case 4: break;
      }
    }
    /// <summary>
    /// 129 × 4 + 0 for ID = 516, formatted as "516"; RmrLabel is excluded.
    /// </summary>
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      uint payloadLength_uint = TIMP013D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize + TIMP013D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize + VERSION_APP_RX_MASTER_MaxParameterSize + VERSION_APP_RX_SLAVE_MaxParameterSize + ID_MaxParameterSize;
      payloadLength = string.Format("{0}", payloadLength_uint);
    }
    /// <summary>
    /// Appends to whatever payload already holds. Each string is padded with NULs to 129
    /// characters, so the appended block is always 516 characters. For example, an FPGA value "1.2"
    /// fills 3 characters followed by 126 NULs.
    /// </summary>
    public virtual void GetEPACommandPayload(ref string payload)
    {
         payload += this.TIMP013D20Microphone_ExpVERSION_VERSION_MDO.PadRight((int)TIMP013D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
         payload += this.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP013D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
         payload += this.VERSION_APP_RX_MASTER.PadRight((int)VERSION_APP_RX_MASTER_MaxParameterSize, '\0');
         payload += this.VERSION_APP_RX_SLAVE.PadRight((int)VERSION_APP_RX_SLAVE_MaxParameterSize, '\0');
    }
    /// <summary>
    /// Reads 129-character slices at offsets 0, 129, 258 and 387 and strips NULs from both ends.
    /// The payload must hold at least 516 characters or Substring throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void SetEPACommandPayload(string payload)
    {
      int START = 0;
        this.TIMP013D20Microphone_ExpVERSION_VERSION_MDO = payload.Substring(START, (int)129).Trim('\0');
        START += 129;
        this.TIMP013D20Microphone_ExpVERSION_VERSION_FPGA = payload.Substring(START, (int)129).Trim('\0');
        START += 129;
        this.VERSION_APP_RX_MASTER = payload.Substring(START, (int)129).Trim('\0');
        START += 129;
        this.VERSION_APP_RX_SLAVE = payload.Substring(START, (int)129).Trim('\0');
        START += 129;
    }
    /// <summary>
    /// Null and strings longer than 129 characters fail; the empty string is valid.
    /// </summary>
    protected bool IsValidTIMP013D20Microphone_ExpVERSION_VERSION_MDO(string timp013d20microphone_expversion_version_mdo)
    {
      bool valid = true;
      if ((timp013d20microphone_expversion_version_mdo == null) || (timp013d20microphone_expversion_version_mdo.Length < 0) || (timp013d20microphone_expversion_version_mdo.Length > 129))
        valid = false;
      return valid;
    }
    protected bool IsValidTIMP013D20Microphone_ExpVERSION_VERSION_FPGA(string timp013d20microphone_expversion_version_fpga)
    {
      bool valid = true;
      if ((timp013d20microphone_expversion_version_fpga == null) || (timp013d20microphone_expversion_version_fpga.Length < 0) || (timp013d20microphone_expversion_version_fpga.Length > 129))
        valid = false;
      return valid;
    }
    protected bool IsValidVERSION_APP_RX_MASTER(string version_app_rx_master)
    {
      bool valid = true;
      if ((version_app_rx_master == null) || (version_app_rx_master.Length < 0) || (version_app_rx_master.Length > 129))
        valid = false;
      return valid;
    }
    protected bool IsValidVERSION_APP_RX_SLAVE(string version_app_rx_slave)
    {
      bool valid = true;
      if ((version_app_rx_slave == null) || (version_app_rx_slave.Length < 0) || (version_app_rx_slave.Length > 129))
        valid = false;
      return valid;
    }
    /// <summary>
    /// The valid range is 0 through 4294967040 inclusive.
    /// </summary>
    protected bool IsValidID(uint id)
    {
      bool valid = true;
      if ((id < 0) || (id > 4294967040))
        valid = false;
      else if (((id % 1) != 0) && (id != 4294967040))
        valid = false;
      return valid;
    }
    /// <summary>
    /// Null fails, and so does a label over 255 characters.
    /// </summary>
    protected bool IsValidRmrLabel(string rmrlabel)
    {
      bool valid = true;
      if ((rmrlabel == null))
          valid = false;
      else if (rmrlabel.Length < 0 || rmrlabel.Length > 255)
        valid = false;
      return valid;
    }
    /// <summary>
    /// Fired by each setter after an accepted write, carrying the property name.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Notifies only when a handler exists and _SendNotification is true.
    /// </summary>
    protected virtual void OnPropertyChanged(string name)
    {
      if (PropertyChanged != null && _SendNotification)
        PropertyChanged(this, new PropertyChangedEventArgs(name));
    }
  }
}
