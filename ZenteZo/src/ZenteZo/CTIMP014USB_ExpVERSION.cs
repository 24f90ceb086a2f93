using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace ZenteZo
{
  #region CTIMP014USB_ExpVERSION class definition
  /// <summary>
  /// Holds the MDO, application and FPGA version strings of the unit, plus ID and RmrLabel, in one
  /// private struct. Each setter validates before storing and raises PropertyChanged only for
  /// accepted values.
  /// </summary>
  public class CTIMP014USB_ExpVERSION : INotifyPropertyChanged
  {
    #region Public Member Functions
 
    /// <summary>
    /// Constructor 
    /// </summary>
    /// <returns>N/A</returns>
    public CTIMP014USB_ExpVERSION()
    {
        // The struct strings are assigned directly so they are non-null before any setter or
        // getter runs. No notification is raised for these writes.
        _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO = string.Empty;
        _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP = string.Empty;
        _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA = string.Empty;
        _TIMP014USB_ExpVERSION.RmrLabel = string.Empty;
        // SetDefaultValues is virtual, so a derived override runs here, before the derived
        // constructor body.
        SetDefaultValues();
    }

    /// <summary>
    /// Constructor 
    /// </summary>
    /// <returns>N/A</returns>
    public CTIMP014USB_ExpVERSION(CTIMP014USB_ExpVERSION timp014usb_expversion)
        :this()
    {
        // The defaults from this() stay in place for any source value that fails validation. A
        // null argument throws NullReferenceException.
        SetValues(timp014usb_expversion);
    }
  
    /// <summary>
    /// Destructor 
    /// </summary>
    /// <returns>N/A</returns>
    ~CTIMP014USB_ExpVERSION()
    {
    }

    /// <summary>
    /// Parameter Number for TIMP014USB_ExpVERSION_VERSION_MDO
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_MDO_ParameterNumber
    { 
        get
        {
            // Parameter numbers 1 to 3 match the order of the fields in the command payload: MDO,
            // APP, FPGA.
            return 0x00000001;
        }
    }

    /// <summary>
    /// MaxParameterSize for TIMP014USB_ExpVERSION_VERSION_MDO
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_MDO_MaxParameterSize  
    { 
        get
        { 
            // 128 characters. This is the slice width in SetEPACommandPayload and the limit in
            // IsValidTIMP014USB_ExpVERSION_VERSION_MDO.
            return 0x00000080; 
        }
    }

    /// <summary>
    /// PropertyID for TIMP014USB_ExpVERSION_VERSION_MDO
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_MDO_PropertyID  
    { 
        get
        { 
            return 0x00000903; 
        }
    }

    /// <summary>
    /// Parameter Number for TIMP014USB_ExpVERSION_VERSION_APP
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_APP_ParameterNumber
    { 
        get
        {
            return 0x00000002;
        }
    }

    /// <summary>
    /// MaxParameterSize for TIMP014USB_ExpVERSION_VERSION_APP
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_APP_MaxParameterSize  
    { 
        get
        { 
            return 0x00000080; 
        }
    }

    /// <summary>
    /// PropertyID for TIMP014USB_ExpVERSION_VERSION_APP
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_APP_PropertyID  
    { 
        get
        { 
            return 0x00000904; 
        }
    }

    /// <summary>
    /// Parameter Number for TIMP014USB_ExpVERSION_VERSION_FPGA
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_FPGA_ParameterNumber
    { 
        get
        {
            return 0x00000003;
        }
    }

    /// <summary>
    /// MaxParameterSize for TIMP014USB_ExpVERSION_VERSION_FPGA
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_FPGA_MaxParameterSize  
    { 
        get
        { 
            return 0x00000080; 
        }
    }

    /// <summary>
    /// PropertyID for TIMP014USB_ExpVERSION_VERSION_FPGA
    /// </summary>
    /// <returns>UInt32</returns>
    public static UInt32 TIMP014USB_ExpVERSION_VERSION_FPGA_PropertyID  
    { 
        get
        { 
            return 0x00000905; 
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
            // ID and RmrLabel have parameter number 0 and size 0. They are not carried in the
            // payload and add nothing to the payload length.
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
        TIMP014USB_ExpVERSION_VERSION_MDO = "";
        TIMP014USB_ExpVERSION_VERSION_APP = "";
        TIMP014USB_ExpVERSION_VERSION_FPGA = "";
        // Each assignment goes through a setter and so raises PropertyChanged when a subscriber
        // exists.
        ID = 0x00000000;
        RmrLabel = "";
    }
    /// <summary>
    /// Sets the data members to the values of another CTIMP014USB_ExpVERSION. 
    /// </summary>
    /// <returns>N/A </returns>
    public void SetValues(CTIMP014USB_ExpVERSION timp014usb_expversion)
    {
        // Copying through the setters validates each value again and raises one notification per
        // field.
        TIMP014USB_ExpVERSION_VERSION_MDO =
                timp014usb_expversion.TIMP014USB_ExpVERSION_VERSION_MDO;
        TIMP014USB_ExpVERSION_VERSION_APP =
                timp014usb_expversion.TIMP014USB_ExpVERSION_VERSION_APP;
        TIMP014USB_ExpVERSION_VERSION_FPGA =
                timp014usb_expversion.TIMP014USB_ExpVERSION_VERSION_FPGA;
        ID = timp014usb_expversion.ID;
        RmrLabel = timp014usb_expversion.RmrLabel;
    }

    /// <summary>
    /// Determine if another CTIMP014USB_ExpVERSION is the same as the current one. 
    /// </summary>
    /// <returns>true if equal, otherwise false.</returns>
    public override bool Equals(Object other) 
    {
        // Compares the backing struct fields with string ==, so equality means the same five
        // values by content, not the same instance.
        return other is CTIMP014USB_ExpVERSION &&
               _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO ==
                ((CTIMP014USB_ExpVERSION)other)._TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO  &&
               _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP ==
                ((CTIMP014USB_ExpVERSION)other)._TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP  &&
               _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA ==
                ((CTIMP014USB_ExpVERSION)other)._TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA  &&
               _TIMP014USB_ExpVERSION.ID ==
                ((CTIMP014USB_ExpVERSION)other)._TIMP014USB_ExpVERSION.ID  &&
               _TIMP014USB_ExpVERSION.RmrLabel ==
                ((CTIMP014USB_ExpVERSION)other)._TIMP014USB_ExpVERSION.RmrLabel;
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
        return IsValidTIMP014USB_ExpVERSION_VERSION_MDO(_TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO)   &&
               IsValidTIMP014USB_ExpVERSION_VERSION_APP(_TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP)   &&
               IsValidTIMP014USB_ExpVERSION_VERSION_FPGA(_TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA)   &&
               IsValidID(_TIMP014USB_ExpVERSION.ID)   &&
               IsValidRmrLabel(_TIMP014USB_ExpVERSION.RmrLabel);
    }

    /// <summary>
    /// Build parameter of EPA command
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPAConfigString(ref String configString)
    {
        // 5 is the sub-block number of this record. With ID 12 the prefix is "5,12,".
        String configBeginning = String.Format("{0},{1},",(UInt16)5, ID);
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
        // Same sub-block prefix without the trailing comma. With ID 12 the result is "5,12".
        configString = String.Format("{0},{1}",(UInt16)5, ID);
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
        // Only sub-block 5 is handled, the number used in the config strings.
        if(subBlockNumber == 5)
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
        // Worked example: 128 + 128 + 128 + 0 = 384, written as "384". ID contributes 0.
        UInt32 length = (TIMP014USB_ExpVERSION_VERSION_MDO_MaxParameterSize + TIMP014USB_ExpVERSION_VERSION_APP_MaxParameterSize +
                         TIMP014USB_ExpVERSION_VERSION_FPGA_MaxParameterSize + ID_MaxParameterSize);
        payloadLength = string.Format("{0}",length);
    }

    /// <summary>
    /// Get command payload
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void GetEPACommandPayload(ref string payload)
    {
        // Appends to the caller's existing string in MDO, APP, FPGA order, matching the order
        // SetEPACommandPayload reads. Values are padded with '\0' to their 128 characters,
        // with no separator.
        payload = payload + _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO.PadRight((int)TIMP014USB_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
        payload = payload + _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP.PadRight((int)TIMP014USB_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
        payload = payload + _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP014USB_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
    }

    /// <summary>
    /// Set Command payload
    /// </summary>
    /// <returns>N/A</returns>
    public virtual void SetEPACommandPayload(string payload)
    {
        // Expects three 128-character fields at offsets 0, 128 and 256. A payload shorter than 384
        // characters makes Substring throw ArgumentOutOfRangeException, and a null payload throws
        // NullReferenceException. Characters past 384 are ignored.
        int start_index = 0;

        {
            // Only NUL characters are trimmed, from both ends; spaces stay. For example, "1.2"
            // followed by 125 NULs becomes "1.2". A trimmed slice is never longer than 128
            // characters, so the setter accepts it.
            TIMP014USB_ExpVERSION_VERSION_MDO = payload.Substring(start_index, 128).Trim( new char[] {(char)0x00});
            start_index += 128;
        }

        {
            TIMP014USB_ExpVERSION_VERSION_APP = payload.Substring(start_index, 128).Trim( new char[] {(char)0x00});
            start_index += 128;
        }

        {
            TIMP014USB_ExpVERSION_VERSION_FPGA = payload.Substring(start_index, 128).Trim( new char[] {(char)0x00});
            start_index += 128;
        }

    }

    /// <summary>
    /// Determine if the value given is a valid value for TIMP014USB_ExpVERSION_VERSION_MDO.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidTIMP014USB_ExpVERSION_VERSION_MDO(string timp014usb_expversion_version_mdo)
    {
        bool valid = true;


        // Null is rejected and the empty string is accepted. The 128 limit counts UTF-16
        // characters, the same unit as the slice width.
        if ((timp014usb_expversion_version_mdo == null) || (timp014usb_expversion_version_mdo.Length < 0) ||
                (timp014usb_expversion_version_mdo.Length > 128))
            {
                valid = false;
            }
        return valid;
    }

    /// <summary>
    /// Determine if the value given is a valid value for TIMP014USB_ExpVERSION_VERSION_APP.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidTIMP014USB_ExpVERSION_VERSION_APP(string timp014usb_expversion_version_app)
    {
        bool valid = true;


        if ((timp014usb_expversion_version_app == null) || (timp014usb_expversion_version_app.Length < 0) ||
                (timp014usb_expversion_version_app.Length > 128))
            {
                valid = false;
            }
        return valid;
    }

    /// <summary>
    /// Determine if the value given is a valid value for TIMP014USB_ExpVERSION_VERSION_FPGA.
    /// </summary>
    /// <returns>True if valid, otherwise false.</returns>
    protected bool IsValidTIMP014USB_ExpVERSION_VERSION_FPGA(string timp014usb_expversion_version_fpga)
    {
        bool valid = true;


        if ((timp014usb_expversion_version_fpga == null) || (timp014usb_expversion_version_fpga.Length < 0) ||
                (timp014usb_expversion_version_fpga.Length > 128))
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
    public string TIMP014USB_ExpVERSION_VERSION_MDO
    {
      get
      {
        return _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO;
      }
      // An invalid value is dropped silently and the previous value stays. An accepted value
      // raises PropertyChanged even when it equals the old one.
      set
      {
        string val = value;

        if (IsValidTIMP014USB_ExpVERSION_VERSION_MDO(val))
        {
          _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_MDO = val;
          OnPropertyChanged("TIMP014USB_ExpVERSION_VERSION_MDO");
        }
      }
    }

    public string TIMP014USB_ExpVERSION_VERSION_APP
    {
      get
      {
        return _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP;
      }
      set
      {
        string val = value;

        if (IsValidTIMP014USB_ExpVERSION_VERSION_APP(val))
        {
          _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_APP = val;
          OnPropertyChanged("TIMP014USB_ExpVERSION_VERSION_APP");
        }
      }
    }

    public string TIMP014USB_ExpVERSION_VERSION_FPGA
    {
      get
      {
        return _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA;
      }
      set
      {
        string val = value;

        if (IsValidTIMP014USB_ExpVERSION_VERSION_FPGA(val))
        {
          _TIMP014USB_ExpVERSION.TIMP014USB_ExpVERSION_VERSION_FPGA = val;
          OnPropertyChanged("TIMP014USB_ExpVERSION_VERSION_FPGA");
        }
      }
    }

    public UInt32 ID
    {
      get
      {
        return _TIMP014USB_ExpVERSION.ID;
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
          _TIMP014USB_ExpVERSION.ID = val;
          OnPropertyChanged("ID");
        }
      }
    }

    public string RmrLabel
    {
      get
      {
        return _TIMP014USB_ExpVERSION.RmrLabel;
      }
      set
      {
        string val = value;

        if (IsValidRmrLabel(val))
        {
          _TIMP014USB_ExpVERSION.RmrLabel = val;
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
      // _SendNotification is private and not changed in this class, so an event is raised whenever
      // a subscriber exists.
      if ((PropertyChanged != null) && _SendNotification)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(name));
      }
    }

    #endregion Private Member Functions

    #region Private Data Members. 

    /// <summary>
    /// Backing store for all five properties. Equals compares these fields directly instead of
    /// going through the getters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
    private struct STIMP014USB_ExpVERSION 
    {
        public string TIMP014USB_ExpVERSION_VERSION_MDO;
        public string TIMP014USB_ExpVERSION_VERSION_APP;
        public string TIMP014USB_ExpVERSION_VERSION_FPGA;
        public UInt32 ID;
        public string RmrLabel;
    };

    private STIMP014USB_ExpVERSION _TIMP014USB_ExpVERSION;
    protected List<XElement>    _UnknownNodes = new List<XElement>();
    protected List<XAttribute>  _UnknownAttributes = new List<XAttribute>();

    private bool _SendNotification = true;

    #endregion Private Data Members
  };
  #endregion CTIMP014USB_ExpVERSION class definition
}
