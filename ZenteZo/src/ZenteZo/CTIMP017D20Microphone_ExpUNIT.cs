/*
 * Holds a record of four text values, a numeric ID and a label, and announces every accepted
 * change through INotifyPropertyChanged. Every public setter runs the matching IsValid check and
 * silently drops rejected input, so the stored struct changes only through those setters and the
 * constructor. The static MaxParameterSize properties drive both validation and a fixed-width text
 * codec. GetEPACommandPayload writes the four text fields in parameter order 1 to 4, and
 * SetEPACommandPayload reads them back from the same offsets. The config and group strings are
 * built from sub-block number 4 and the ID.
 */
using System;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
namespace ZenteZo
{
  /// <summary>
  /// Handlers on PropertyChanged hear about each accepted assignment, including those made by
  /// SetDefaultValues during construction, although no handler can be attached that early.
  /// </summary>
  public class CTIMP017D20Microphone_ExpUNIT : INotifyPropertyChanged
  {
    /// <summary>
    /// Keeps all six values in one value-type field; Equals and IsValid read it directly instead of
    /// going through the getters.
    /// </summary>
    [StructLayout (LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
    private struct STIMP017D20Microphone_ExpUNIT
    {
      public string TIMP017D20Microphone_ExpUNIT_UNIT_MODEL;
      public string TIMP017D20Microphone_ExpUNIT_UNIT_SN;
      public string TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
      public string TIMP017D20Microphone_ExpUNIT_UNIT_TEMP;
      public uint ID;
      public string RmrLabel;
    }

    /// <summary>
    /// Starts zeroed by the runtime, so ID is 0 before any setter runs.
    /// </summary>
    private STIMP017D20Microphone_ExpUNIT _TIMP017D20Microphone_ExpUNIT;
    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
    /// <summary>
    /// Checked in OnPropertyChanged; when false, accepted assignments are still stored but no event
    /// is raised.
    /// </summary>
    private bool _SendNotification = true;
    public CTIMP017D20Microphone_ExpUNIT ()
    {
      // The four strings and RmrLabel get non-null values directly, so they hold a valid value
      // even if an override of the virtual SetDefaultValues skips one of them.
      _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL = string.Empty;
      _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_SN = string.Empty;
      _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
      _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP = string.Empty;
      _TIMP017D20Microphone_ExpUNIT.RmrLabel = string.Empty;
      // Runs through the setters, so each default value is validated like any other assignment.
      SetDefaultValues ();
    }
    
    public CTIMP017D20Microphone_ExpUNIT (CTIMP017D20Microphone_ExpUNIT timp017d20microphone_expunit)
      : this ()
    {
      // Copies through the public setters, so the copy gets the same validation; a null argument
      // makes SetValues throw NullReferenceException.
      SetValues (timp017d20microphone_expunit);
    }
    
    ~CTIMP017D20Microphone_ExpUNIT ()
    {
    }
    
    public string TIMP017D20Microphone_ExpUNIT_UNIT_MODEL {
      get {
        return _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL;
      }
      // A null value, or one longer than 32 characters, is ignored: the old value stays and no
      // event fires. An empty string is accepted.
      set {
        string timp017d20microphone_expunit_unit_model = value;
        if (IsValidTIMP017D20Microphone_ExpUNIT_UNIT_MODEL (timp017d20microphone_expunit_unit_model)) {
          _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL = timp017d20microphone_expunit_unit_model;
          OnPropertyChanged ("TIMP017D20Microphone_ExpUNIT_UNIT_MODEL");
        }
      }
    }
    
    public string TIMP017D20Microphone_ExpUNIT_UNIT_SN {
      get {
        return _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_SN;
      }
      set {
        string timp017d20microphone_expunit_unit_sn = value;
        if (IsValidTIMP017D20Microphone_ExpUNIT_UNIT_SN (timp017d20microphone_expunit_unit_sn)) {
          _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_SN = timp017d20microphone_expunit_unit_sn;
          OnPropertyChanged ("TIMP017D20Microphone_ExpUNIT_UNIT_SN");
        }
      }
    }
    
    public string TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER {
      get {
        return _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
      }
      set {
        string timp017d20microphone_expunit_unit_pcb_number = value;
        if (IsValidTIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER (timp017d20microphone_expunit_unit_pcb_number)) {
          _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = timp017d20microphone_expunit_unit_pcb_number;
          OnPropertyChanged ("TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER");
        }
      }
    }
    
    public string TIMP017D20Microphone_ExpUNIT_UNIT_TEMP {
      get {
        return _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP;
      }
      // The limit here is 8 characters, smaller than the 32 used by the other three text fields.
      set {
        string timp017d20microphone_expunit_unit_temp = value;
        if (IsValidTIMP017D20Microphone_ExpUNIT_UNIT_TEMP (timp017d20microphone_expunit_unit_temp)) {
          _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP = timp017d20microphone_expunit_unit_temp;
          OnPropertyChanged ("TIMP017D20Microphone_ExpUNIT_UNIT_TEMP");
        }
      }
    }
    
    public uint ID {
      get {
        return _TIMP017D20Microphone_ExpUNIT.ID;
      }
      // Values above 4294967040 are clamped to it, so 4294967295 becomes 4294967040; after
      // clamping every value passes IsValidID, so this setter always stores the value and
      // notifies.
      set {
        uint id = value;
        if (id > (uint)4294967040) {
          id = 4294967040;
        }
        if (id < 0) {
          id = 0;
        }
        if (IsValidID (id)) {
          _TIMP017D20Microphone_ExpUNIT.ID = id;
          OnPropertyChanged ("ID");
        }
      }
    }
    
    public string RmrLabel {
      get {
        return _TIMP017D20Microphone_ExpUNIT.RmrLabel;
      }
      set {
        string rmrlabel = value;
        // Accepts up to 255 characters, a limit written in IsValidRmrLabel rather than taken from
        // RmrLabel_MaxParameterSize, which is 0.
        if (IsValidRmrLabel (rmrlabel)) {
          _TIMP017D20Microphone_ExpUNIT.RmrLabel = rmrlabel;
          OnPropertyChanged ("RmrLabel");
        }
      }
    }
    
    /// <summary>
    /// Parameter numbers 1 to 4 give the order of the text fields in the command payload and match
    /// the cases tested in GetEPAMacroString.
    /// </summary>
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_ParameterNumber {
      get {
        return 1;
      }
    }
    
    /// <summary>
    /// Serves both as the setter's length limit and as this field's fixed width in the payload, so
    /// changing it shifts every later offset in SetEPACommandPayload.
    /// </summary>
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize {
      get {
        return 32;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_PropertyID {
      get {
        return (2200U);
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_SN_ParameterNumber {
      get {
        return 2;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize {
      get {
        return 32;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_SN_PropertyID {
      get {
        return (2201U);
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber {
      get {
        return 3;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize {
      get {
        return 32;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_PropertyID {
      get {
        return (2202U);
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_ParameterNumber {
      get {
        return 4;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize {
      get {
        return 8;
      }
    }
    
    public static uint TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_PropertyID {
      get {
        return (2203U);
      }
    }
    
    /// <summary>
    /// ID and RmrLabel have parameter number 0 and size 0, and neither is written to or read from
    /// the payload.
    /// </summary>
    public static uint ID_ParameterNumber {
      get {
        return 0;
      }
    }
    
    public static uint ID_MaxParameterSize {
      get {
        return 0;
      }
    }
    
    public static uint ID_PropertyID {
      get {
        return (3413U);
      }
    }
    
    public static uint RmrLabel_ParameterNumber {
      get {
        return 0;
      }
    }
    
    public static uint RmrLabel_MaxParameterSize {
      get {
        return 0;
      }
    }
    
    public static uint RmrLabel_PropertyID {
      get {
        return (65538U);
      }
    }
    
    /// <summary>
    /// Each value goes through its setter, so each one raises PropertyChanged when a handler is
    /// attached and notifications are on.
    /// </summary>
    public virtual void SetDefaultValues ()
    {
      TIMP017D20Microphone_ExpUNIT_UNIT_MODEL = "";
      TIMP017D20Microphone_ExpUNIT_UNIT_SN = "";
      TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = "";
      TIMP017D20Microphone_ExpUNIT_UNIT_TEMP = "";
      ID = 0;
      RmrLabel = "";
    }
    
    /// <summary>
    /// The source's values already passed the same non-virtual checks, so all six are copied, each
    /// raising its own PropertyChanged in the order listed.
    /// </summary>
    public void SetValues (CTIMP017D20Microphone_ExpUNIT timp017d20microphone_expunit)
    {
      TIMP017D20Microphone_ExpUNIT_UNIT_MODEL = timp017d20microphone_expunit.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL;
      TIMP017D20Microphone_ExpUNIT_UNIT_SN = timp017d20microphone_expunit.TIMP017D20Microphone_ExpUNIT_UNIT_SN;
      TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = timp017d20microphone_expunit.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
      TIMP017D20Microphone_ExpUNIT_UNIT_TEMP = timp017d20microphone_expunit.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP;
      ID = timp017d20microphone_expunit.ID;
      RmrLabel = timp017d20microphone_expunit.RmrLabel;
    }
    
    public override bool Equals (object other)
    {
      // Compares all six stored fields by value, RmrLabel included; a null or other-typed argument
      // yields false because the type test fails.
      return  ((other is CTIMP017D20Microphone_ExpUNIT) &&
        _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL == 
        ((CTIMP017D20Microphone_ExpUNIT) other)._TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL && _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_SN == 
        ((CTIMP017D20Microphone_ExpUNIT) other)._TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_SN && _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER == 
        ((CTIMP017D20Microphone_ExpUNIT) other)._TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER && _TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP == 
        ((CTIMP017D20Microphone_ExpUNIT) other)._TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP && _TIMP017D20Microphone_ExpUNIT.ID == 
        ((CTIMP017D20Microphone_ExpUNIT) other)._TIMP017D20Microphone_ExpUNIT.ID && _TIMP017D20Microphone_ExpUNIT.RmrLabel == 
        ((CTIMP017D20Microphone_ExpUNIT) other)._TIMP017D20Microphone_ExpUNIT.RmrLabel);
    }
    
    public override int GetHashCode ()
    {
      // Hashes ID alone, which stays consistent with Equals because equal objects have equal IDs;
      // objects that differ only in their text fields share a hash.
      return ID.GetHashCode ();
    }
    
    public virtual bool IsValid ()
    {
      // Rechecks the stored values with the same validators the setters use and stops at the first
      // failure.
      return  (IsValidTIMP017D20Microphone_ExpUNIT_UNIT_MODEL (_TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_MODEL) &&
        IsValidTIMP017D20Microphone_ExpUNIT_UNIT_SN (_TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_SN) &&
        IsValidTIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER (_TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER) &&
        IsValidTIMP017D20Microphone_ExpUNIT_UNIT_TEMP (_TIMP017D20Microphone_ExpUNIT.TIMP017D20Microphone_ExpUNIT_UNIT_TEMP) &&
        IsValidID (_TIMP017D20Microphone_ExpUNIT.ID) &&
        IsValidRmrLabel (_TIMP017D20Microphone_ExpUNIT.RmrLabel));
    }
    
    public virtual void GetEPAConfigString (ref string configString)
    {
      // Sub-block number 4 identifies this block in the config, group and macro strings.
      uint subBlockNumber = (ushort) 4;
      // With ID 7 the prefix is "4,7,".
      string configBeginning = string.Format ("{0},{1},", subBlockNumber, ID);
      // The overload below does nothing in this class, so configString comes back unchanged unless
      // a derived class overrides it.
      GetEPAConfigString (configBeginning, ref configString);
    }
    
    public virtual void GetEPAConfigString (string configBeginning, ref string configString)
    {
    }
    
    public virtual void GetEPAGroupConfigString (ref string configString)
    {
      // Overwrites configString instead of appending, and has no trailing comma: ID 7 gives "4,7".
      configString = string.Format ("{0},{1}", (ushort) 4, ID);
    }
    
    public virtual void GetEPAMacroString (string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    {
      // Cleared first, and this class adds nothing afterwards, so the result is empty for any
      // arguments unless a derived class overrides the method.
      macrostring = string.Empty;
      string macroBeginning = string.Format ("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
      if (subBlockNumber == (uint) 4)
      {
        switch (parameterNumber)
        {
        case (1):
          break;
        case (2):
          break;
        case (3):
          break;
        case (4):
          break;
        }
      }
      return ;
    }
    
    public virtual void GetEPAPayloadLength (ref string payloadLength)
    {
      // Sums the fixed widths, 32 + 32 + 32 + 8 + 0 = 104, which matches the number of characters
      // GetEPACommandPayload appends.
      uint length = TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize + TIMP017D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize +
        TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize + ID_MaxParameterSize;
      payloadLength = string.Format ("{0}", length);
    }
    
    /// <summary>
    /// Appends to whatever the caller already holds in payload, in the same order
    /// SetEPACommandPayload reads the fields. Values are padded with '\0' to their max
    /// size. ID and RmrLabel are not part of the payload.
    /// </summary>
    public virtual void GetEPACommandPayload (ref string payload)
    {
      // PadRight never truncates, but the setters keep each value within its size, so each segment
      // is exactly its width; a model "AB" becomes "AB" followed by 30 '\0' characters.
      payload += TIMP017D20Microphone_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
      payload += TIMP017D20Microphone_ExpUNIT_UNIT_SN.PadRight((int)TIMP017D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
      payload += TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
      payload += TIMP017D20Microphone_ExpUNIT_UNIT_TEMP.PadRight((int)TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize, '\0');
    }
    
    public virtual void SetEPACommandPayload (string payload)
    {
      int startIndex = 0;
      // Reads from index 0, so the caller must pass a string that starts at this block's data. It
      // needs at least 104 characters, or Substring throws ArgumentOutOfRangeException after the
      // earlier fields have already been set. Trim('\0') strips nulls at both ends, so a value
      // that itself starts or ends with '\0' does not come back unchanged.
      TIMP017D20Microphone_ExpUNIT_UNIT_MODEL = payload.Substring (startIndex, (int) TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize).Trim ('\0');
      startIndex = startIndex + (int) TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize;
      TIMP017D20Microphone_ExpUNIT_UNIT_SN = payload.Substring (startIndex, (int) TIMP017D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize).Trim ('\0');
      startIndex = startIndex + (int) TIMP017D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize;
      TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring (startIndex, (int) TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim ('\0');
      startIndex = startIndex + (int) TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
      TIMP017D20Microphone_ExpUNIT_UNIT_TEMP = payload.Substring (startIndex, (int) TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize).Trim ('\0');
      startIndex = startIndex + (int) TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize;
    }
    
    protected bool IsValidTIMP017D20Microphone_ExpUNIT_UNIT_MODEL (string timp017d20microphone_expunit_unit_model)
    {
      bool valid = true;
      // Empty strings pass; only null or a length above 32 fails.
      if (timp017d20microphone_expunit_unit_model == null || timp017d20microphone_expunit_unit_model.Length < 0 || timp017d20microphone_expunit_unit_model.Length > (long) TIMP017D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize)
      {
        valid = false;
      }
      return valid;
    }
    
    protected bool IsValidTIMP017D20Microphone_ExpUNIT_UNIT_SN (string timp017d20microphone_expunit_unit_sn)
    {
      bool valid = true;
      if (timp017d20microphone_expunit_unit_sn == null || timp017d20microphone_expunit_unit_sn.Length < 0 || timp017d20microphone_expunit_unit_sn.Length > (long) TIMP017D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize)
      {
        valid = false;
      }
      return valid;
    }
    
    protected bool IsValidTIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER (string timp017d20microphone_expunit_unit_pcb_number)
    {
      bool valid = true;
      if (timp017d20microphone_expunit_unit_pcb_number == null || timp017d20microphone_expunit_unit_pcb_number.Length < 0 || timp017d20microphone_expunit_unit_pcb_number.Length > (long) TIMP017D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize)
      {
        valid = false;
      }
      return valid;
    }
    
    protected bool IsValidTIMP017D20Microphone_ExpUNIT_UNIT_TEMP (string timp017d20microphone_expunit_unit_temp)
    {
      bool valid = true;
      if (timp017d20microphone_expunit_unit_temp == null || timp017d20microphone_expunit_unit_temp.Length < 0 || timp017d20microphone_expunit_unit_temp.Length > (long) TIMP017D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize)
      {
        valid = false;
      }
      return valid;
    }
    
    /// <summary>
    /// Only values above 4294967040 fail, and the ID setter clamps before calling, so the check
    /// always passes there.
    /// </summary>
    protected bool IsValidID (uint id)
    {
      bool valid = true;
      if (id < 0 || id > 4294967040)
      {
        valid = false;
      }
      else if ((id % 1) != 0 && id != 4294967040)
        {
          valid = false;
        }
      return valid;
    }
    
    protected bool IsValidRmrLabel (string rmrlabel)
    {
      bool valid = true;
      // Null fails, so assigning null to RmrLabel keeps the old label and raises no event.
      if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
      {
        valid = false;
      }
      return valid;
    }
    
    /// <summary>
    /// Handlers receive this instance as the sender and the property name as given to
    /// OnPropertyChanged.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged (string name)
    {
      // Testing for subscribers first means no event args are allocated when no handler is
      // attached.
      if (PropertyChanged != null && _SendNotification)
      {
        PropertyChanged (this, new PropertyChangedEventArgs (name));
      }
    }
  }
}
