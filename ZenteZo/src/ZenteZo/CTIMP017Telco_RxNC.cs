/*
 * Holds four settings (two bytes, a uint ID and a label string) in a packed private struct. It
 * exposes them through properties that clamp numeric input into fixed ranges, validate it, store
 * it and raise PropertyChanged. Static properties give each value a parameter number, a maximum
 * payload size and a property ID. The EPA methods use these to build config lines, macro strings,
 * a payload length and a fixed-width command payload. SetEPACommandPayload reads the two bytes
 * back in the same order that GetEPACommandPayload writes them, so the two methods must stay in
 * step.
 */
using System;
using System.Xml.Linq;
using System.Security;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace ZenteZo
{
public class CTIMP017Telco_RxNC : INotifyPropertyChanged
{
  /// <summary>
  /// Pack = 1 lays the fields out with no padding between them; the label string is marshalled
  /// according to CharSet.Auto.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
  private struct STIMP017Telco_RxNC
  {
    public byte TIMP017Telco_RxNC_NC_ENABLE;
    public byte TIMP017Telco_RxNC_NC_DEPTH;
    public uint ID;
    public string RmrLabel;
  }
  private STIMP017Telco_RxNC _TIMP017Telco_RxNC;
  protected List<XElement> _UnknownNodes = new List<XElement>();
  protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
  /// <summary>
  /// When false, OnPropertyChanged raises nothing; it starts true.
  /// </summary>
  private bool _SendNotification = true;
  /// <summary>
  /// The label is set to empty before SetDefaultValues, which runs every setter, so the defaults
  /// pass through the same clamping and validation as any later value.
  /// </summary>
  public CTIMP017Telco_RxNC()
  {
    _TIMP017Telco_RxNC.RmrLabel = string.Empty;
    SetDefaultValues();
  }
  /// <summary>
  /// this() applies the defaults first, then the values are copied through the setters, so each
  /// copied value is clamped and validated again.
  /// </summary>
  public CTIMP017Telco_RxNC(CTIMP017Telco_RxNC timp017telco_rxnc)
    : this()
  {
    SetValues(timp017telco_rxnc);
  }
  ~CTIMP017Telco_RxNC()
  {
  }
  public byte TIMP017Telco_RxNC_NC_ENABLE
  {
    get
    {
      return _TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_ENABLE;
    }
    set
    {
      // Values above 2 are clamped rather than rejected, so 9 is stored as 2 and still raises the
      // event.
      byte b = value;
      if (b > 2)
      {
        b = 2;
      }
      if (b < 0)
      {
        b = 0;
      }
      if (IsValidTIMP017Telco_RxNC_NC_ENABLE(b))
      {
        _TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_ENABLE = b;
        OnPropertyChanged("TIMP017Telco_RxNC_NC_ENABLE");
      }
    }
  }
  public byte TIMP017Telco_RxNC_NC_DEPTH
  {
    get
    {
      return _TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_DEPTH;
    }
    set
    {
      // Clamps into 6–15: 3 becomes 6 and 20 becomes 15, while the default 7 passes unchanged.
      byte b = value;
      if (b > 15)
      {
        b = 15;
      }
      if (b < 6)
      {
        b = 6;
      }
      if (IsValidTIMP017Telco_RxNC_NC_DEPTH(b))
      {
        _TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_DEPTH = b;
        OnPropertyChanged("TIMP017Telco_RxNC_NC_DEPTH");
      }
    }
  }
  public uint ID
  {
    get
    {
      return _TIMP017Telco_RxNC.ID;
    }
    set
    {
      // Anything above 4294967040, which is 255 below uint.MaxValue, is stored as 4294967040.
      uint newValue = value;
      if (newValue > 4294967040u)
      {
        newValue = 4294967040u;
      }
      if (newValue < 0u)
      {
        newValue = 0u;
      }
      if (IsValidID(newValue))
      {
        _TIMP017Telco_RxNC.ID = newValue;
        OnPropertyChanged("ID");
      }
    }
  }
  public string RmrLabel
  {
    get
    {
      return _TIMP017Telco_RxNC.RmrLabel;
    }
    set
    {
      // The label is not clamped: a null or over-long label fails validation, so the old value
      // stays and no event is raised.
      string text = value;
      if (IsValidRmrLabel(text))
      {
        _TIMP017Telco_RxNC.RmrLabel = text;
        OnPropertyChanged("RmrLabel");
      }
    }
  }
  /// <summary>
  /// Matches the second number in the lines written by GetEPAConfigString and the case chosen in
  /// GetEPAMacroString.
  /// </summary>
  public static uint TIMP017Telco_RxNC_NC_ENABLE_ParameterNumber
  {
    get
    {
      return 1u;
    }
  }
  /// <summary>
  /// Sets the text width used for this value in the command payload and in the payload length.
  /// </summary>
  public static uint TIMP017Telco_RxNC_NC_ENABLE_MaxParameterSize
  {
    get
    {
      return 3u;
    }
  }
  public static uint TIMP017Telco_RxNC_NC_ENABLE_PropertyID
  {
    get
    {
      return 278u;
    }
  }
  public static uint TIMP017Telco_RxNC_NC_DEPTH_ParameterNumber
  {
    get
    {
      return 2u;
    }
  }
  public static uint TIMP017Telco_RxNC_NC_DEPTH_MaxParameterSize
  {
    get
    {
      return 6u;
    }
  }
  public static uint TIMP017Telco_RxNC_NC_DEPTH_PropertyID
  {
    get
    {
      return 279u;
    }
  }
  /// <summary>
  /// ID and RmrLabel have size 0, so they add nothing to the payload length and are not written to
  /// the command payload.
  /// </summary>
  public static uint ID_ParameterNumber
  {
    get
    {
      return 0u;
    }
  }
  public static uint ID_MaxParameterSize
  {
    get
    {
      return 0u;
    }
  }
  public static uint ID_PropertyID
  {
    get
    {
      return 3413u;
    }
  }
  public static uint RmrLabel_ParameterNumber
  {
    get
    {
      return 0u;
    }
  }
  public static uint RmrLabel_MaxParameterSize
  {
    get
    {
      return 0u;
    }
  }
  public static uint RmrLabel_PropertyID
  {
    get
    {
      return 65538u;
    }
  }
  public virtual void SetDefaultValues()
  {
    TIMP017Telco_RxNC_NC_ENABLE = 0;
    TIMP017Telco_RxNC_NC_DEPTH = 7;
    ID = 0u;
    RmrLabel = "";
  }
  public void SetValues(CTIMP017Telco_RxNC timp017telco_rxnc)
  {
    TIMP017Telco_RxNC_NC_ENABLE = timp017telco_rxnc.TIMP017Telco_RxNC_NC_ENABLE;
    TIMP017Telco_RxNC_NC_DEPTH = timp017telco_rxnc.TIMP017Telco_RxNC_NC_DEPTH;
    ID = timp017telco_rxnc.ID;
    RmrLabel = timp017telco_rxnc.RmrLabel;
  }
  /// <summary>
  /// Compares the four stored fields directly; labels are compared with string ==, which compares
  /// the text.
  /// </summary>
  public override bool Equals(object other)
  {
    return other is CTIMP017Telco_RxNC && _TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_ENABLE == ((CTIMP017Telco_RxNC)other)._TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_ENABLE && _TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_DEPTH == ((CTIMP017Telco_RxNC)other)._TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_DEPTH && _TIMP017Telco_RxNC.ID == ((CTIMP017Telco_RxNC)other)._TIMP017Telco_RxNC.ID && _TIMP017Telco_RxNC.RmrLabel == ((CTIMP017Telco_RxNC)other)._TIMP017Telco_RxNC.RmrLabel;
  }
  /// <summary>
  /// Uses ID alone, which stays consistent with Equals because equal objects always share the same
  /// ID.
  /// </summary>
  public override int GetHashCode()
  {
    return ID.GetHashCode();
  }
  public virtual bool IsValid()
  {
    return IsValidTIMP017Telco_RxNC_NC_ENABLE(_TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_ENABLE) && IsValidTIMP017Telco_RxNC_NC_DEPTH(_TIMP017Telco_RxNC.TIMP017Telco_RxNC_NC_DEPTH) && IsValidID(_TIMP017Telco_RxNC.ID) && IsValidRmrLabel(_TIMP017Telco_RxNC.RmrLabel);
  }
  /// <summary>
  /// With ID 12, enable 1 and depth 7, this appends "5,12,5,1,1\r\n5,12,5,2,7\r\n" to whatever
  /// configString already holds.
  /// </summary>
  public virtual void GetEPAConfigString(ref string configString)
  {
    string text = $"{5},{ID},";
    GetEPAConfigString(text, ref configString);
  }
  /// <summary>
  /// Appends rather than replaces, so a caller can build up one string across several blocks.
  /// </summary>
  public virtual void GetEPAConfigString(string configBeginning, ref string configString)
  {
    string text = configString;
    configString = $"{text}{configBeginning}{5},{1},{TIMP017Telco_RxNC_NC_ENABLE}\r\n";
    text = configString;
    configString = $"{text}{configBeginning}{5},{2},{TIMP017Telco_RxNC_NC_DEPTH}\r\n";
  }
  public virtual void GetEPAGroupConfigString(ref string configString)
  {
    configString = $"{5},{ID}";
  }
  /// <summary>
  /// Gives an empty string unless the sub-block is 5 and the parameter is 1 or 2; for example,
  /// prefix "P" with parameter 2 and depth 9 gives "P,9".
  /// </summary>
  public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
  {
    macrostring = string.Empty;
    if (subBlockNumber != 5)
    {
      return;
    }
    switch (parameterNumber)
    {
      case 1u:
        macrostring = $"{prefix},{TIMP017Telco_RxNC_NC_ENABLE}";
        break;
      case 2u:
        macrostring = $"{prefix},{TIMP017Telco_RxNC_NC_DEPTH}";
        break;
    }
  }
  /// <summary>
  /// Adds the sizes 3 + 6 + 0, giving "9".
  /// </summary>
  public virtual void GetEPAPayloadLength(ref string payloadLength)
  {
    uint length = TIMP017Telco_RxNC_NC_ENABLE_MaxParameterSize + TIMP017Telco_RxNC_NC_DEPTH_MaxParameterSize + ID_MaxParameterSize;
    payloadLength = $"{length}";
  }
  /// <summary>
  /// Appends each byte through C1Packet.ConvertNumberToString, passing the field width and the
  /// digit count of the value.
  /// </summary>
  public virtual void GetEPACommandPayload(ref string payload)
  {
    payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxNC_NC_ENABLE, TIMP017Telco_RxNC_NC_ENABLE_MaxParameterSize, TIMP017Telco_RxNC_NC_ENABLE.ToString().Length);
    payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxNC_NC_DEPTH, TIMP017Telco_RxNC_NC_DEPTH_MaxParameterSize, TIMP017Telco_RxNC_NC_DEPTH.ToString().Length);
  }
  /// <summary>
  /// startIndex is advanced by each read, so enable must come first and depth second. The values go
  /// through the setters, so in-range bytes are clamped, while a number beyond byte range makes
  /// Convert.ToByte throw.
  /// </summary>
  public virtual void SetEPACommandPayload(string payload)
  {
    int startIndex = 0;
    TIMP017Telco_RxNC_NC_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP017Telco_RxNC_NC_ENABLE_MaxParameterSize));
    TIMP017Telco_RxNC_NC_DEPTH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP017Telco_RxNC_NC_DEPTH_MaxParameterSize));
  }
  protected bool IsValidTIMP017Telco_RxNC_NC_ENABLE(byte timp017telco_rxnc_nc_enable)
  {
    bool result = true;
    // The 0–2 range check decides the result.
    if (timp017telco_rxnc_nc_enable < 0 || timp017telco_rxnc_nc_enable > 2)
    {
      result = false;
    }
    else if (timp017telco_rxnc_nc_enable % 1 != 0 && timp017telco_rxnc_nc_enable != 2)
    {
      result = false;
    }
    return result;
  }
  protected bool IsValidTIMP017Telco_RxNC_NC_DEPTH(byte timp017telco_rxnc_nc_depth)
  {
    bool result = true;
    if (timp017telco_rxnc_nc_depth < 6 || timp017telco_rxnc_nc_depth > 15)
    {
      result = false;
    }
    else if ((timp017telco_rxnc_nc_depth - 6) % 1 != 0 && timp017telco_rxnc_nc_depth != 15)
    {
      result = false;
    }
    return result;
  }
  protected bool IsValidID(uint id)
  {
    bool result = true;
    if (id < 0 || id > 4294967040u)
    {
      result = false;
    }
    else if (id % 1 != 0 && id != 4294967040u)
    {
      result = false;
    }
    return result;
  }
  /// <summary>
  /// Accepts any non-null string of 0 to 255 characters, so the empty default is valid.
  /// </summary>
  protected bool IsValidRmrLabel(string rmrlabel)
  {
    bool result = true;
    if (rmrlabel == null || (long)rmrlabel.Length < 0L || (long)rmrlabel.Length > 255L)
    {
      result = false;
    }
    return result;
  }
  public virtual event PropertyChangedEventHandler PropertyChanged;
  /// <summary>
  /// The event carries the property name and is raised only when a handler is attached and
  /// _SendNotification is true.
  /// </summary>
  protected virtual void OnPropertyChanged(string name)
  {
    if (this.PropertyChanged != null && _SendNotification)
    {
      this.PropertyChanged(this, new PropertyChangedEventArgs(name));
    }
  }
}
}
