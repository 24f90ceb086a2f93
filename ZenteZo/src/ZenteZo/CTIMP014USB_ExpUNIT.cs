using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace ZenteZo
{
  #region CTIMP014USB_ExpUNIT class definition
  /// <summary>
  /// Holds the model, serial number and PCB number of the unit, plus ID and RmrLabel, in one
  /// private struct. Every setter validates the value before storing it and raises PropertyChanged
  /// only when the value is accepted.
  /// </summary>
  public class CTIMP014USB_ExpUNIT : INotifyPropertyChanged
  {
    #region Public Member Functions
 
    /// <summary>
    /// Constructor 
    /// </summary>
    /// <returns>N/A</returns>
    public CTIMP014USB_ExpUNIT()
    {
        // The struct strings are assigned directly so they are non-null before any setter or
        // getter runs. These writes raise no notification.
        _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL = string.Empty;
        _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN = string.Empty;
        _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
        _TIMP014USB_ExpUNIT.RmrLabel = string.Empty;
        // SetDefaultValues is virtual, so an override in a derived class runs here, before that
        // class's own constructor body.
        SetDefaultValues();
    }

    /// <summary>
    /// Constructor 
    /// </summary>
    /// <returns>N/A</returns>
    public CTIMP014USB_ExpUNIT(CTIMP014USB_ExpUNIT timp014usb_expunit)
        :this()
    {
        // this() has already applied the defaults. SetValues then copies through the setters, so a
        // source value that fails validation leaves the default in place. A null argument throws
        // NullReferenceException.
        SetValues(timp014usb_expunit);
    }
  
    /// <summary>
    /// Destructor 
    /// </summary>
    /// <returns>N/A</returns>
    ~CTIMP014USB_ExpUNIT()
    {
    }

    /// <summary>
    /// Parameter Number for TIMP014USB_ExpUNIT_UNIT_MODEL
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_MODEL_ParameterNumber
    { 
        get
        {
            // Parameter numbers 1 to 3 follow the order in which GetEPACommandPayload writes the
            // fields and SetEPACommandPayload reads them.
            return 0x00000001;
        }
    }

    /// <summary>
    /// MaxParameterSize for TIMP014USB_ExpUNIT_UNIT_MODEL
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_MODEL_MaxParameterSize  
    { 
        get
        { 
            // 32 characters. This is the width SetEPACommandPayload slices and the limit
            // IsValidTIMP014USB_ExpUNIT_UNIT_MODEL allows.
            return 0x00000020; 
        }
    }

    /// <summary>
    /// PropertyID for TIMP014USB_ExpUNIT_UNIT_MODEL
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_MODEL_PropertyID  
    { 
        get
        { 
            return 0x000008FE; 
        }
    }

    /// <summary>
    /// Parameter Number for TIMP014USB_ExpUNIT_UNIT_SN
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_SN_ParameterNumber
    { 
        get
        {
            return 0x00000002;
        }
    }

    /// <summary>
    /// MaxParameterSize for TIMP014USB_ExpUNIT_UNIT_SN
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_SN_MaxParameterSize  
    { 
        get
        { 
            return 0x00000020; 
        }
    }

    /// <summary>
    /// PropertyID for TIMP014USB_ExpUNIT_UNIT_SN
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_SN_PropertyID  
    { 
        get
        { 
            return 0x000008FF; 
        }
    }

    /// <summary>
    /// Parameter Number for TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
    { 
        get
        {
            return 0x00000003;
        }
    }

    /// <summary>
    /// MaxParameterSize for TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize  
    { 
        get
        { 
            return 0x00000020; 
        }
    }

    /// <summary>
    /// PropertyID for TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER_PropertyID  
    { 
        get
        { 
            return 0x00000900; 
        }
    }

    /// <summary>
    /// Parameter Number for ID
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 ID_ParameterNumber
    { 
        get
        {
            // ID and RmrLabel have parameter number 0 and size 0. They are not part of the payload
            // and add nothing to GetEPAPayloadLength.
            return 0x00000000;
        }
    }

    /// <summary>
    /// MaxParameterSize for ID
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 ID_MaxParameterSize  
    { 
        get
        { 
            return 0x00000000; 
        }
    }

    /// <summary>
    /// PropertyID for ID
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 ID_PropertyID  
    { 
        get
        { 
            return 0x00000D55; 
        }
    }

    /// <summary>
    /// Parameter Number for RmrLabel
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 RmrLabel_ParameterNumber
    { 
        get
        {
            return 0x00000000;
        }
    }

    /// <summary>
    /// MaxParameterSize for RmrLabel
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 RmrLabel_MaxParameterSize  
    { 
        get
        { 
            return 0x00000000; 
        }
    }

    /// <summary>
    /// PropertyID for RmrLabel
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 RmrLabel_PropertyID  
    { 
        get
        { 
            return 0x00010002; 
        }
    }


    /// <summary>
    /// Sets the data members to default values. 
    /// </summary>
    /// <returns>N/A </returns>
    public virtual void SetDefaultValues()
    {
        TIMP014USB_ExpUNIT_UNIT_MODEL = "";
        TIMP014USB_ExpUNIT_UNIT_SN = "";
        TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER = "";
        // Values go through the setters, so each assignment raises PropertyChanged when a
        // subscriber exists.
        ID = 0x00000000;
        RmrLabel = "";
    }
    /// <summary>
    /// Sets the data members to the values of another CTIMP014USB_ExpUNIT. 
    /// </summary>
    /// <returns>N/A </returns>
    public void SetValues(CTIMP014USB_ExpUNIT timp014usb_expunit)
    {
        // Copying through the setters validates each value again and raises one change
        // notification per field.
        TIMP014USB_ExpUNIT_UNIT_MODEL =
                timp014usb_expunit.TIMP014USB_ExpUNIT_UNIT_MODEL;
        TIMP014USB_ExpUNIT_UNIT_SN =
                timp014usb_expunit.TIMP014USB_ExpUNIT_UNIT_SN;
        TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER =
                timp014usb_expunit.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER;
        ID = timp014usb_expunit.ID;
        RmrLabel = timp014usb_expunit.RmrLabel;
    }

    /// <summary>
    /// Determine if another CTIMP014USB_ExpUNIT is the same as the current one. 
    /// </summary>
    /// <returns>true if equal, otherwise false.</returns>
    public override bool Equals(Object other) 
    {
        // Compares the backing struct directly with string ==, so two instances are equal when all
        // five values match by content rather than by reference.
        return other is CTIMP014USB_ExpUNIT &&
               _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL ==
                ((CTIMP014USB_ExpUNIT)other)._TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL  &&
               _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN ==
                ((CTIMP014USB_ExpUNIT)other)._TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN  &&
               _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER ==
                ((CTIMP014USB_ExpUNIT)other)._TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER  &&
               _TIMP014USB_ExpUNIT.ID ==
                ((CTIMP014USB_ExpUNIT)other)._TIMP014USB_ExpUNIT.ID  &&
               _TIMP014USB_ExpUNIT.RmrLabel ==
                ((CTIMP014USB_ExpUNIT)other)._TIMP014USB_ExpUNIT.RmrLabel;
    }

    public override int GetHashCode()
    {
        return ID.GetHashCode();
    }

    /// <summary>
    /// Determine if the current settings are valid
    /// </summary>
    /// <returns>true if valid, otherwise false.</returns>
    public virtual bool IsValid()
    { 
        return IsValidTIMP014USB_ExpUNIT_UNIT_MODEL(_TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL)   &&
               IsValidTIMP014USB_ExpUNIT_UNIT_SN(_TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN)   &&
               IsValidTIMP014USB_ExpUNIT_UNIT_PCB_NUMBER(_TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER)   &&
               IsValidID(_TIMP014USB_ExpUNIT.ID)   &&
               IsValidRmrLabel(_TIMP014USB_ExpUNIT.RmrLabel);
    }

    /// <summary>
    /// Build parameter of EPA command
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPAConfigString(ref String configString)
    {
        // 3 is the sub-block number of this record. With ID 7 the prefix is "3,7,".
        String configBeginning = String.Format("{0},{1},",(UInt16)3, ID);
        GetEPAConfigString(configBeginning, ref  configString);
    }

    /// <summary>
    /// Build parameter of EPA command
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPAConfigString(String configBeginning, ref String configString)
    {

    }

    /// <summary>
    /// Get group configuration string
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPAGroupConfigString(ref String configString)
    {
        // Same sub-block prefix without the trailing comma. With ID 7 the result is "3,7".
        configString = String.Format("{0},{1}",(UInt16)3, ID);
    }

    /// <summary>
    /// Build parameter of EPA macro command
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
    {
        // The caller's string is cleared first, so no earlier value comes back out.
        macrostring = string.Empty;
        String macropostfix = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
        // Only sub-block 3 is handled, the same number used in the config strings.
        if(subBlockNumber == 3)
        {
            switch(parameterNumber)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }
    }
    /// <summary>
    /// Gets total payload length of the sub-block
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
        // Worked example: 32 + 32 + 32 + 0 = 96, written as "96". ID contributes 0.
        UInt32 length = (TIMP014USB_ExpUNIT_UNIT_MODEL_MaxParameterSize + TIMP014USB_ExpUNIT_UNIT_SN_MaxParameterSize +
                         TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + ID_MaxParameterSize);
        payloadLength = string.Format("{0}",length);
    }

    /// <summary>
    /// Get command payload
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPACommandPayload(ref string payload)
    {
        // Appends to whatever the caller already holds, in model, serial, PCB order, which is the
        // order SetEPACommandPayload reads. Values are padded with '\0' to their 32 characters;
        // no separator is added.
        payload = payload + _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP014USB_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
        payload = payload + _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN.PadRight((int)TIMP014USB_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
        payload = payload + _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
    }

    /// <summary>
    /// Set Command payload
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void SetEPACommandPayload(string payload)
    {
        // Expects three 32-character fields at offsets 0, 32 and 64. A payload shorter than 96
        // characters makes Substring throw ArgumentOutOfRangeException, and a null payload throws
        // NullReferenceException. Characters past 96 are ignored.
        int start_index = 0;

        {
            // Only NUL characters are trimmed, from both ends; spaces stay. For example, "ABC"
            // followed by 29 NULs becomes "ABC". The trimmed value is at most 32 characters long,
            // so the setter accepts it.
            TIMP014USB_ExpUNIT_UNIT_MODEL = payload.Substring(start_index, 32).Trim( new char[] {(char)0x00});
            start_index += 32;
        }

        {
            TIMP014USB_ExpUNIT_UNIT_SN = payload.Substring(start_index, 32).Trim( new char[] {(char)0x00});
            start_index += 32;
        }

        {
            TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(start_index, 32).Trim( new char[] {(char)0x00});
            start_index += 32;
        }

    }

    /// <summary>
    /// Determine if the value given is a valid value for TIMP014USB_ExpUNIT_UNIT_MODEL.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidTIMP014USB_ExpUNIT_UNIT_MODEL(string timp014usb_expunit_unit_model)
    {
        bool valid = true;


        // Null is rejected and the empty string is accepted. The limit counts UTF-16 characters,
        // matching the 32-character slice.
        if ((timp014usb_expunit_unit_model == null) || (timp014usb_expunit_unit_model.Length < 0) ||
                (timp014usb_expunit_unit_model.Length > 32))
            {
                valid = false;
            }
        return valid;
    }

    /// <summary>
    /// Determine if the value given is a valid value for TIMP014USB_ExpUNIT_UNIT_SN.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidTIMP014USB_ExpUNIT_UNIT_SN(string timp014usb_expunit_unit_sn)
    {
        bool valid = true;


        if ((timp014usb_expunit_unit_sn == null) || (timp014usb_expunit_unit_sn.Length < 0) ||
                (timp014usb_expunit_unit_sn.Length > 32))
            {
                valid = false;
            }
        return valid;
    }

    /// <summary>
    /// Determine if the value given is a valid value for TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidTIMP014USB_ExpUNIT_UNIT_PCB_NUMBER(string timp014usb_expunit_unit_pcb_number)
    {
        bool valid = true;


        if ((timp014usb_expunit_unit_pcb_number == null) || (timp014usb_expunit_unit_pcb_number.Length < 0) ||
                (timp014usb_expunit_unit_pcb_number.Length > 32))
            {
                valid = false;
            }
        return valid;
    }

    /// <summary>
    /// Determine if the value given is a valid value for ID.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidID(UInt32 id)
    {
        bool valid = true;

        // Accepts 0 through 4294967040 inclusive and rejects anything above.
        if ((id < 0) || ((id > 4294967040) && (id != 4294967040))) 
        {
            valid = false;
        }
        else
        {
            if ((id % 1 != 0) && (id != 4294967040) )
            {
                valid = false;
            }
        }
        return valid;
    }

    /// <summary>
    /// Determine if the value given is a valid value for RmrLabel.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidRmrLabel(string rmrlabel)
    {
        bool valid = true;


        // Null is rejected. Up to 255 characters are accepted.
        if ((rmrlabel == null) || (rmrlabel.Length < 0) ||
                (rmrlabel.Length > 255)) 
        {
            valid = false;
        }
        return valid;
    }
    public string TIMP014USB_ExpUNIT_UNIT_MODEL
    {
      get
      {
        return _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL;
      }
      // An invalid value is dropped without an exception or notification, and the previous value
      // stays. An accepted value raises PropertyChanged even when it equals the old one.
      set
      {
        string val = value;

        if (IsValidTIMP014USB_ExpUNIT_UNIT_MODEL(val))
        {
          _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_MODEL = val;
          OnPropertyChanged("TIMP014USB_ExpUNIT_UNIT_MODEL");
        }
      }
    }

    public string TIMP014USB_ExpUNIT_UNIT_SN
    {
      get
      {
        return _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN;
      }
      set
      {
        string val = value;

        if (IsValidTIMP014USB_ExpUNIT_UNIT_SN(val))
        {
          _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_SN = val;
          OnPropertyChanged("TIMP014USB_ExpUNIT_UNIT_SN");
        }
      }
    }

    public string TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER
    {
      get
      {
        return _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER;
      }
      set
      {
        string val = value;

        if (IsValidTIMP014USB_ExpUNIT_UNIT_PCB_NUMBER(val))
        {
          _TIMP014USB_ExpUNIT.TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER = val;
          OnPropertyChanged("TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER");
        }
      }
    }

    public UInt32 ID
    {
      get
      {
        return _TIMP014USB_ExpUNIT.ID;
      }
      set
      {
        UInt32 val = value;

        // Values above 4294967040 are clamped rather than rejected. For example, 4294967295 is
        // stored as 4294967040 and raises a change.
        if (val > 4294967040) 
        {
            val = 4294967040;
        }
        if (val < 0) 
        {
            val = 0;
        }
        if (IsValidID(val))
        {
          _TIMP014USB_ExpUNIT.ID = val;
          OnPropertyChanged("ID");
        }
      }
    }

    public string RmrLabel
    {
      get
      {
        return _TIMP014USB_ExpUNIT.RmrLabel;
      }
      set
      {
        string val = value;

        if (IsValidRmrLabel(val))
        {
          _TIMP014USB_ExpUNIT.RmrLabel = val;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    #endregion Public Member Functions
    #region Public Events

    public virtual event PropertyChangedEventHandler PropertyChanged;

    #endregion Public Events
    #region Private Member Functions

    /// <summary>
    /// Fires an event to notify subscribers that a property has changed.
    /// </summary>
    protected virtual void OnPropertyChanged(string name)
    {
      // _SendNotification is private and not changed in this class, so whether an event is raised
      // depends only on having a subscriber.
      if ((PropertyChanged != null) && _SendNotification)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(name));
      }
    }

    #endregion Private Member Functions

    #region Private Data Members. 

    /// <summary>
    /// Backing store for all five properties. Equals reads these fields directly, bypassing the
    /// getters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
    private struct STIMP014USB_ExpUNIT 
    {
        public string TIMP014USB_ExpUNIT_UNIT_MODEL;
        public string TIMP014USB_ExpUNIT_UNIT_SN;
        public string TIMP014USB_ExpUNIT_UNIT_PCB_NUMBER;
        public UInt32 ID;
        public string RmrLabel;
    };

    private STIMP014USB_ExpUNIT _TIMP014USB_ExpUNIT;
    protected List<XElement>    _UnknownNodes = new List<XElement>();
    protected List<XAttribute>  _UnknownAttributes = new List<XAttribute>();

    private bool _SendNotification = true;

    #endregion Private Data Members
  };
  #endregion CTIMP014USB_ExpUNIT class definition
}
