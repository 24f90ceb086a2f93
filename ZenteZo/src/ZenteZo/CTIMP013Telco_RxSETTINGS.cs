using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
  /// <summary>
  /// Accesses the EPA transaction that can be represented in the RoomR device.
  /// </summary>
  public class CTIMP013Telco_RxSETTINGS : INotifyPropertyChanged
  {
    #region Structures

    /// <summary>
    /// Provides a structure for the current values of the properties
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
    
    struct STIMP013Telco_RxSETTINGS
    {
      public byte SETTINGS_AUTO_ANSWER_RINGS;      
      public byte SETTINGS_AUTO_DISCONNECT_MODE;      
      public byte SETTINGS_RING_TYPE;      
      public byte SETTINGS_ADAPT;      
      public decimal SETTINGS_HOOK_FLASH_DURATION;      
      public byte SETTINGS_RING_ENABLE;      
      public decimal SETTINGS_RING_LEVEL;      
      public byte SETTINGS_AUDIBLE_CONNECT_ENABLE;      
      public byte SETTINGS_RING_CAD_CUST;      
      public byte SETTINGS_RING_ON_TIME;      
      public byte SETTINGS_RING_OFF_TIME;      
      public byte SETTINGS_COUNTRY_CODE;      
      public String SETTINGS_LAST_DIALED_DIGITS;      
      public String SETTINGS_LOCAL_NUMBER;

      public UInt32 ID;
      public String RmrLabel;
        
    }

    #endregion

    
    #region Fields
    
    /// <summary>
    /// Provides a structure for actual property values.
    /// </summary>
    private STIMP013Telco_RxSETTINGS _TIMP013Telco_RxSETTINGS;

    /// <summary>
    /// Provides a list for the extracted XML unknown and empty nodes.
    /// </summary>
    protected List<XElement> _UnknownNodes = new List<XElement>();

    /// <summary>
    /// Provides a list for the extracted XML unknown attributes.
    /// </summary>
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

    private bool _SendNotification = true;

    #endregion


    #region Constructors
    
    /// <summary>
    /// Declares a new instance of this class and initializes its properties.
    /// </summary>
    public CTIMP013Telco_RxSETTINGS()
    {
      // The struct starts with null strings. They are set to empty before calling the virtual
      // SetDefaultValues, so the fields hold non-null text even if an override does not assign
      // them.
      _TIMP013Telco_RxSETTINGS.SETTINGS_LAST_DIALED_DIGITS = String.Empty;
      _TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER = String.Empty;
            _TIMP013Telco_RxSETTINGS.RmrLabel = String.Empty;
      // SetDefaultValues is virtual, so an override runs here before the body of any derived
      // constructor. Every value passes through its setter and is clamped and validated like user
      // input.
      SetDefaultValues();
    }


    /// <summary>
    /// Declares a new instance of this class and initializes its properties from 
    /// the specified object.
    /// </summary>
    /// 
    /// <param name="timp013telco_rxsettings">
    /// The instance of this class to extract property values from.
    /// </param>
    public CTIMP013Telco_RxSETTINGS(CTIMP013Telco_RxSETTINGS timp013telco_rxsettings)
      : this()
    {
      // this() has already applied the defaults, so any value the source cannot overwrite keeps
      // its default. A null argument throws in SetValues.
      SetValues(timp013telco_rxsettings);
    }

    /// <summary>
    /// Safe destructor for this class
    /// </summary>
    ~CTIMP013Telco_RxSETTINGS()
    {
    }

    #endregion


    #region Properties

    /// <summary>
    /// Get/sets the value of the SETTINGS_AUTO_ANSWER_RINGS.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_AUTO_ANSWER_RINGS.
    /// </value>
    public byte SETTINGS_AUTO_ANSWER_RINGS
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS; }

      set
      {
        byte local_value = value;
        // Values above 4 are clamped to 4, so 9 stores 4. After clamping, validation always passes
        // for this byte.
        if (local_value > 4)
        {
          local_value = 4;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_AUTO_ANSWER_RINGS(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS = local_value;

          OnPropertyChanged("SETTINGS_AUTO_ANSWER_RINGS");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_AUTO_DISCONNECT_MODE.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_AUTO_DISCONNECT_MODE.
    /// </value>
    public byte SETTINGS_AUTO_DISCONNECT_MODE
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE; }

      set
      {
        byte local_value = value;
        // Values above 3 are clamped, so 7 stores 3.
        if (local_value > 3)
        {
          local_value = 3;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_AUTO_DISCONNECT_MODE(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE = local_value;

          OnPropertyChanged("SETTINGS_AUTO_DISCONNECT_MODE");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_RING_TYPE.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_RING_TYPE.
    /// </value>
    public byte SETTINGS_RING_TYPE
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE; }

      set
      {
        byte local_value = value;
        if (local_value > 3)
        {
          local_value = 3;

        }
        // The lower bound is 1, so 0 is raised to 1, and anything above 3 stores 3.
        if (local_value < 1)
        {
          local_value = 1;
        }
        if (IsValidSETTINGS_RING_TYPE(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE = local_value;

          OnPropertyChanged("SETTINGS_RING_TYPE");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_ADAPT.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_ADAPT.
    /// </value>
    public byte SETTINGS_ADAPT
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT; }

      set
      {
        byte local_value = value;
        // Values above 2 are clamped to 2.
        if (local_value > 2)
        {
          local_value = 2;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_ADAPT(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT = local_value;

          OnPropertyChanged("SETTINGS_ADAPT");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_HOOK_FLASH_DURATION.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_HOOK_FLASH_DURATION.
    /// </value>
    public decimal SETTINGS_HOOK_FLASH_DURATION
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION; }

      set
      {
        decimal local_value = value;
        if (local_value > 2000.000M)
        {
          local_value = 2000.000M;

        }
        if (local_value < 50.000M)
        {
          local_value = 50.000M;
        }
        // Clamping happens before validation, so out-of-range input is corrected rather than
        // refused. For example, 10 becomes 50.000 and 5000 becomes 2000.000. A value off the 0.5
        // step, such as 100.3, fails validation: the stored duration is kept and no
        // PropertyChanged is raised.
        if (IsValidSETTINGS_HOOK_FLASH_DURATION(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION = local_value;

          OnPropertyChanged("SETTINGS_HOOK_FLASH_DURATION");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_RING_ENABLE.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_RING_ENABLE.
    /// </value>
    public byte SETTINGS_RING_ENABLE
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE; }

      set
      {
        byte local_value = value;
        // Values above 2 are clamped to 2.
        if (local_value > 2)
        {
          local_value = 2;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_RING_ENABLE(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE = local_value;

          OnPropertyChanged("SETTINGS_RING_ENABLE");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_RING_LEVEL.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_RING_LEVEL.
    /// </value>
    public decimal SETTINGS_RING_LEVEL
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL; }

      set
      {
        decimal local_value = value;
        if (local_value > 12.0M)
        {
          local_value = 12.0M;

        }
        if (local_value < -12.0M)
        {
          local_value = -12.0M;
        }
        // The value is clamped first, so 20 becomes 12.0 and -20 becomes -12.0. Values that are
        // not multiples of 0.5 are then refused silently and the old level remains.
        if (IsValidSETTINGS_RING_LEVEL(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL = local_value;

          OnPropertyChanged("SETTINGS_RING_LEVEL");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_AUDIBLE_CONNECT_ENABLE.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_AUDIBLE_CONNECT_ENABLE.
    /// </value>
    public byte SETTINGS_AUDIBLE_CONNECT_ENABLE
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE; }

      set
      {
        byte local_value = value;
        // Values above 2 are clamped to 2.
        if (local_value > 2)
        {
          local_value = 2;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_AUDIBLE_CONNECT_ENABLE(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE = local_value;

          OnPropertyChanged("SETTINGS_AUDIBLE_CONNECT_ENABLE");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_RING_CAD_CUST.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_RING_CAD_CUST.
    /// </value>
    public byte SETTINGS_RING_CAD_CUST
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST; }

      set
      {
        byte local_value = value;
        // Values above 2 are clamped to 2.
        if (local_value > 2)
        {
          local_value = 2;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_RING_CAD_CUST(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST = local_value;

          OnPropertyChanged("SETTINGS_RING_CAD_CUST");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_RING_ON_TIME.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_RING_ON_TIME.
    /// </value>
    public byte SETTINGS_RING_ON_TIME
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME; }

      set
      {
        byte local_value = value;
        // Values above 7 are clamped, so 10 stores 7.
        if (local_value > 7)
        {
          local_value = 7;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_RING_ON_TIME(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME = local_value;

          OnPropertyChanged("SETTINGS_RING_ON_TIME");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_RING_OFF_TIME.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_RING_OFF_TIME.
    /// </value>
    public byte SETTINGS_RING_OFF_TIME
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME; }

      set
      {
        byte local_value = value;
        // Values above 15 are clamped, so 20 stores 15.
        if (local_value > 15)
        {
          local_value = 15;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidSETTINGS_RING_OFF_TIME(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME = local_value;

          OnPropertyChanged("SETTINGS_RING_OFF_TIME");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_COUNTRY_CODE.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_COUNTRY_CODE.
    /// </value>
    public byte SETTINGS_COUNTRY_CODE
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE; }

      set
      {
        byte local_value = value;
        // The value is kept in 1 to 16: 0 becomes 1 and 200 becomes 16.
        if (local_value > 16)
        {
          local_value = 16;

        }
        if (local_value < 1)
        {
          local_value = 1;
        }
        if (IsValidSETTINGS_COUNTRY_CODE(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE = local_value;

          OnPropertyChanged("SETTINGS_COUNTRY_CODE");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_LAST_DIALED_DIGITS.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_LAST_DIALED_DIGITS.
    /// </value>
    public String SETTINGS_LAST_DIALED_DIGITS
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_LAST_DIALED_DIGITS; }

      set
      {
        String local_value = value;
        
        // A null value or one longer than 45 characters is refused without truncation. The old
        // value stays and no event is raised. An empty string is accepted.
        if (IsValidSETTINGS_LAST_DIALED_DIGITS(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_LAST_DIALED_DIGITS = local_value;

          OnPropertyChanged("SETTINGS_LAST_DIALED_DIGITS");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the SETTINGS_LOCAL_NUMBER.
    /// </summary>
    /// 
    /// <value>
    /// A new value for SETTINGS_LOCAL_NUMBER.
    /// </value>
    public String SETTINGS_LOCAL_NUMBER
    {
      get { return _TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER; }

      set
      {
        String local_value = value;
        
        // The same 45-character limit and null rule apply as for the last dialed digits. The limit
        // matches the fixed 45-character slice read back from the payload.
        if (IsValidSETTINGS_LOCAL_NUMBER(local_value))
        {
          _TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER = local_value;

          OnPropertyChanged("SETTINGS_LOCAL_NUMBER");
        }
      }
    }

    /// <summary>
    /// Get/sets the value of the ID.
    /// </summary>
    /// 
    /// <value>
    /// A new value for ID.
    /// </value>
    public UInt32 ID
    {
      get { return _TIMP013Telco_RxSETTINGS.ID; }

      set
      {
        UInt32 local_value = value;
        // IDs above 4294967040 are clamped down to it, so UInt32.MaxValue stores 4294967040.
        if (local_value > 4294967040)
        {
          local_value = 4294967040;

        }
        if (local_value < 0)
        {
          local_value = 0;
        }
        if (IsValidID(local_value))
        {
          _TIMP013Telco_RxSETTINGS.ID = local_value;

          OnPropertyChanged("ID");
        }
      }
    }

    /// <summary>
    /// RmrLabel takes part only in SetDefaultValues, SetValues and Equals. It appears in no
    /// configuration, macro or payload text.
    /// </summary>
    public String RmrLabel
    {
      get { return _TIMP013Telco_RxSETTINGS.RmrLabel; }

      set
      {
        String local_value = value;
        
        // The label may hold up to 255 characters, independent of any parameter size. Null is
        // refused and the previous label kept.
        if (IsValidRmrLabel(local_value))
        {
          _TIMP013Telco_RxSETTINGS.RmrLabel = local_value;

          OnPropertyChanged("RmrLabel");
        }
      }
    }

    #endregion


    #region Property Constants

    /// <summary>
    /// For each setting, ParameterNumber is the address used in the configuration and macro text.
    /// MaxParameterSize is the width counted in GetEPAPayloadLength and passed to the payload
    /// conversion. PropertyID is the identifier for the property.
    /// </summary>
    public static uint SETTINGS_AUTO_ANSWER_RINGS_ParameterNumber
    {get{return 1;}}

    public static uint SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_AUTO_ANSWER_RINGS_PropertyID
    {get{return 207;}}


    public static uint SETTINGS_AUTO_DISCONNECT_MODE_ParameterNumber
    {get{return 2;}}

    public static uint SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_AUTO_DISCONNECT_MODE_PropertyID
    {get{return 208;}}


    public static uint SETTINGS_RING_TYPE_ParameterNumber
    {get{return 3;}}

    public static uint SETTINGS_RING_TYPE_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_RING_TYPE_PropertyID
    {get{return 209;}}


    public static uint SETTINGS_ADAPT_ParameterNumber
    {get{return 4;}}

    public static uint SETTINGS_ADAPT_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_ADAPT_PropertyID
    {get{return 210;}}


    public static uint SETTINGS_HOOK_FLASH_DURATION_ParameterNumber
    {get{return 5;}}

    public static uint SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize
    {get{return 8;}}

    public static uint SETTINGS_HOOK_FLASH_DURATION_PropertyID
    {get{return 211;}}


    public static uint SETTINGS_RING_ENABLE_ParameterNumber
    {get{return 6;}}

    public static uint SETTINGS_RING_ENABLE_MaxParameterSize
    {get{return 3;}}

    public static uint SETTINGS_RING_ENABLE_PropertyID
    {get{return 212;}}


    public static uint SETTINGS_RING_LEVEL_ParameterNumber
    {get{return 7;}}

    public static uint SETTINGS_RING_LEVEL_MaxParameterSize
    {get{return 7;}}

    public static uint SETTINGS_RING_LEVEL_PropertyID
    {get{return 213;}}


    public static uint SETTINGS_AUDIBLE_CONNECT_ENABLE_ParameterNumber
    {get{return 8;}}

    public static uint SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize
    {get{return 3;}}

    public static uint SETTINGS_AUDIBLE_CONNECT_ENABLE_PropertyID
    {get{return 214;}}


    public static uint SETTINGS_RING_CAD_CUST_ParameterNumber
    {get{return 9;}}

    public static uint SETTINGS_RING_CAD_CUST_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_RING_CAD_CUST_PropertyID
    {get{return 215;}}


    public static uint SETTINGS_RING_ON_TIME_ParameterNumber
    {get{return 10;}}

    public static uint SETTINGS_RING_ON_TIME_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_RING_ON_TIME_PropertyID
    {get{return 216;}}


    public static uint SETTINGS_RING_OFF_TIME_ParameterNumber
    {get{return 11;}}

    public static uint SETTINGS_RING_OFF_TIME_MaxParameterSize
    {get{return 5;}}

    public static uint SETTINGS_RING_OFF_TIME_PropertyID
    {get{return 217;}}


    public static uint SETTINGS_COUNTRY_CODE_ParameterNumber
    {get{return 12;}}

    public static uint SETTINGS_COUNTRY_CODE_MaxParameterSize
    {get{return 3;}}

    public static uint SETTINGS_COUNTRY_CODE_PropertyID
    {get{return 218;}}


    public static uint SETTINGS_LAST_DIALED_DIGITS_ParameterNumber
    {get{return 13;}}

    public static uint SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize
    {get{return 45;}}

    public static uint SETTINGS_LAST_DIALED_DIGITS_PropertyID
    {get{return 219;}}


    public static uint SETTINGS_LOCAL_NUMBER_ParameterNumber
    {get{return 14;}}

    public static uint SETTINGS_LOCAL_NUMBER_MaxParameterSize
    {get{return 45;}}

    public static uint SETTINGS_LOCAL_NUMBER_PropertyID
    {get{return 220;}}


    /// <summary>
    /// ID has parameter number 0 and size 0, so it adds nothing to the payload length and is sent
    /// only as the address in the configuration prefix.
    /// </summary>
    public static uint ID_ParameterNumber
    {get{return 0;}}

    public static uint ID_MaxParameterSize
    {get{return 0;}}

    public static uint ID_PropertyID
    {get{return 3413;}}

  
    /// <summary>
    /// RmrLabel also has size 0 and is not part of the payload.
    /// </summary>
    public static uint RmrLabel_ParameterNumber
    {get{return 0;}}

    public static uint RmrLabel_MaxParameterSize
    {get{return 0;}}

    public static uint RmrLabel_PropertyID
    {get{return 0x00010002;}}

  
    #endregion


    #region Methods

    /// <summary>
    /// Sets the properties of this class to their default values.
    /// </summary>
    public virtual void SetDefaultValues()
    {
      SETTINGS_AUTO_ANSWER_RINGS = 0;
      SETTINGS_AUTO_DISCONNECT_MODE = 0;
      // Ring type has a minimum of 1, so 1 is the lowest default it can hold.
      SETTINGS_RING_TYPE = 1;
      SETTINGS_ADAPT = 0;
      // 1007 lies within 50 to 2000 and 1007000 % 500 is 0, so the validator accepts this default.
      SETTINGS_HOOK_FLASH_DURATION = 1007M;
      SETTINGS_RING_ENABLE = 0;
      SETTINGS_RING_LEVEL = 0;
      SETTINGS_AUDIBLE_CONNECT_ENABLE = 0;
      SETTINGS_RING_CAD_CUST = 0;
      SETTINGS_RING_ON_TIME = 0;
      SETTINGS_RING_OFF_TIME = 0;
      // Country code also has a minimum of 1. A value of 0 would be raised to 1 by the setter.
      SETTINGS_COUNTRY_CODE = 1;
      SETTINGS_LAST_DIALED_DIGITS = "";
      SETTINGS_LOCAL_NUMBER = "";

      ID = 0;
      RmrLabel = "";
    }

    /// <summary>
    /// Sets the properties of this class from the properties of the specified
    /// object.
    /// </summary>
    public void SetValues(CTIMP013Telco_RxSETTINGS timp013telco_rxsettings)
    {
      // Every value goes through its setter, so each is clamped and validated again and each
      // raises PropertyChanged. A null argument throws NullReferenceException on the first line.
      SETTINGS_AUTO_ANSWER_RINGS = timp013telco_rxsettings.SETTINGS_AUTO_ANSWER_RINGS;

      SETTINGS_AUTO_DISCONNECT_MODE = timp013telco_rxsettings.SETTINGS_AUTO_DISCONNECT_MODE;

      SETTINGS_RING_TYPE = timp013telco_rxsettings.SETTINGS_RING_TYPE;

      SETTINGS_ADAPT = timp013telco_rxsettings.SETTINGS_ADAPT;

      SETTINGS_HOOK_FLASH_DURATION = timp013telco_rxsettings.SETTINGS_HOOK_FLASH_DURATION;

      SETTINGS_RING_ENABLE = timp013telco_rxsettings.SETTINGS_RING_ENABLE;

      SETTINGS_RING_LEVEL = timp013telco_rxsettings.SETTINGS_RING_LEVEL;

      SETTINGS_AUDIBLE_CONNECT_ENABLE = timp013telco_rxsettings.SETTINGS_AUDIBLE_CONNECT_ENABLE;

      SETTINGS_RING_CAD_CUST = timp013telco_rxsettings.SETTINGS_RING_CAD_CUST;

      SETTINGS_RING_ON_TIME = timp013telco_rxsettings.SETTINGS_RING_ON_TIME;

      SETTINGS_RING_OFF_TIME = timp013telco_rxsettings.SETTINGS_RING_OFF_TIME;

      SETTINGS_COUNTRY_CODE = timp013telco_rxsettings.SETTINGS_COUNTRY_CODE;

      SETTINGS_LAST_DIALED_DIGITS = timp013telco_rxsettings.SETTINGS_LAST_DIALED_DIGITS;

      SETTINGS_LOCAL_NUMBER = timp013telco_rxsettings.SETTINGS_LOCAL_NUMBER;

      ID = timp013telco_rxsettings.ID;
      RmrLabel = timp013telco_rxsettings.RmrLabel;
    }

    /// <summary>
    /// Compares the specified object to itself for equivalence.
    /// </summary>
    /// 
    /// <param name="other">
    /// The other object to compare to this one.
    /// </param>
    /// 
    /// <returns>
    /// True if both objects are associated with the same class type and
    /// are equivalent.  False otherwise.
    /// </returns>
    public override bool Equals(object other)
    {
      // Decimals compare by value, so 1007M equals 1007.000M even though they format differently.
      // Strings compare by ordinal value. ID and RmrLabel take part, although neither is sent in
      // the payload.
      return (other is CTIMP013Telco_RxSETTINGS) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_LAST_DIALED_DIGITS == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_LAST_DIALED_DIGITS) &&
        (_TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER == 
        ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER) &&
        (_TIMP013Telco_RxSETTINGS.ID == ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.ID) &&
        (_TIMP013Telco_RxSETTINGS.RmrLabel == ((CTIMP013Telco_RxSETTINGS)other)._TIMP013Telco_RxSETTINGS.RmrLabel);
    }

    /// <summary>
    /// Gets the hash code for this object.  Useful for HashTable operations.
    /// </summary>
    /// 
    /// <returns>
    /// An int value.  Items which are considered equal according to the 
    /// Equals() method must return the same hash code.
    /// </returns>
    public override int GetHashCode()
    {
      return ID.GetHashCode();
    }


    /// <summary>
    /// Gets a value indicating whether all of this instance's properties
    /// are set with valid values.
    /// </summary>
    /// <returns>
    /// True if the instance's property values are valid.  False otherwise.
    /// </returns>
    public virtual bool IsValid ()
    {    
      return
        (IsValidSETTINGS_AUTO_ANSWER_RINGS(_TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS)) &&
        (IsValidSETTINGS_AUTO_DISCONNECT_MODE(_TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE)) &&
        (IsValidSETTINGS_RING_TYPE(_TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE)) &&
        (IsValidSETTINGS_ADAPT(_TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT)) &&
        (IsValidSETTINGS_HOOK_FLASH_DURATION(_TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION)) &&
        (IsValidSETTINGS_RING_ENABLE(_TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE)) &&
        (IsValidSETTINGS_RING_LEVEL(_TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL)) &&
        (IsValidSETTINGS_AUDIBLE_CONNECT_ENABLE(_TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE)) &&
        (IsValidSETTINGS_RING_CAD_CUST(_TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST)) &&
        (IsValidSETTINGS_RING_ON_TIME(_TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME)) &&
        (IsValidSETTINGS_RING_OFF_TIME(_TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME)) &&
        (IsValidSETTINGS_COUNTRY_CODE(_TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE)) &&
        (IsValidSETTINGS_LAST_DIALED_DIGITS(_TIMP013Telco_RxSETTINGS.SETTINGS_LAST_DIALED_DIGITS)) &&
        (IsValidSETTINGS_LOCAL_NUMBER(_TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER)) &&
          (IsValidID(_TIMP013Telco_RxSETTINGS.ID)) &&
          (IsValidRmrLabel(_TIMP013Telco_RxSETTINGS.RmrLabel)) ;
    }

    /// <summary>
    /// Gets a string value which represents the EPA device configuration 
    /// string for this instance of the class.
    /// </summary>
    /// 
    /// <param name="configString">
    /// The resulting configuration string.
    /// </param>
    public virtual void GetEPAConfigString (ref string configString)
    {
      // This prefix ends with a comma, so each line reads sub-block, ID, sub-block, parameter,
      // value. With ID 5, the first line is "2,5,2,1,0\r\n".
      string epaCommand = String.Format(
        "{0},{1},",
        (UInt16) 2,
                ID);

      GetEPAConfigString(epaCommand, ref configString);
    }

    /// <summary>
    /// Gets a string value which represents the EPA device configuration 
    /// string for this instance of the class.
    /// </summary>
    /// 
    /// <param name="configBeginning">
    /// contains the EPA code for this instance of the class.
    /// </param>
    /// 
    /// 
    /// <param name="configString">
    /// The resulting configuration string.
    /// </param>
    public virtual void GetEPAConfigString (string configBeginning, ref string configString)
    {
      // Lines are appended to configString, so the caller's existing text is kept. Each line uses
      // the parameter number from the matching _ParameterNumber constant, 1 through 14. ID and
      // RmrLabel produce no line of their own.
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 1,
        SETTINGS_AUTO_ANSWER_RINGS);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 2,
        SETTINGS_AUTO_DISCONNECT_MODE);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 3,
        SETTINGS_RING_TYPE);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 4,
        SETTINGS_ADAPT);
      // The decimal is formatted with the invariant culture and keeps its scale. A default 1007M
      // prints "1007", but a value clamped to 2000.000M prints "2000.000" and a level clamped to
      // 12.0M prints "12.0".
      configString = configString +
        String.Format(
        CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 5,
        SETTINGS_HOOK_FLASH_DURATION);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 6,
        SETTINGS_RING_ENABLE);
      configString = configString +
        String.Format(
        CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 7,
        SETTINGS_RING_LEVEL);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 8,
        SETTINGS_AUDIBLE_CONNECT_ENABLE);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 9,
        SETTINGS_RING_CAD_CUST);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 10,
        SETTINGS_RING_ON_TIME);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 11,
        SETTINGS_RING_OFF_TIME);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 12,
        SETTINGS_COUNTRY_CODE);
      // The strings are written as stored, with no escaping. An empty number gives a line ending
      // in ",13,", for example "2,5,2,13,\r\n".
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 13,
        SETTINGS_LAST_DIALED_DIGITS);
      configString = configString +
        String.Format(
        "{0}{1},{2},{3}\r\n",
          configBeginning,
          (UInt16) 2,
          (UInt16) 14,
        SETTINGS_LOCAL_NUMBER);

    }

    /// <summary>
    /// Returns a group config string for all properties which
    /// are applicable to this class.
    /// </summary>
    /// 
    /// <param name="configString">
    /// Resulting configuration string
    /// </param>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      // Unlike GetEPAConfigString, this replaces configString rather than appending, and leaves no
      // trailing comma. ID 5 gives "2,5".
      configString = String.Format(
        "{0},{1}",
        (UInt16) 2,
        ID);
  
    }


    /// <summary>
    /// Retrieves a macro string using the prefix and parameter address that is provided
    /// </summary>
    /// <param name="prefix">This is what starts the macro string</param>
    /// <param name="subBlockNumber">subblock number to get the macro for</param>
    /// <param name="parameterNumber">parameter number to get the macro for</param>
    /// <param name="macrostring">macro string to return</param>
    public virtual void GetEPAMacroString(String prefix, uint subBlockNumber, uint parameterNumber, ref String macrostring)
    {
      // The result is cleared first, so a sub-block other than 2, or a parameter number outside 1
      // to 14, returns an empty string.
      macrostring = String.Empty;
      if (subBlockNumber == ((UInt16)2))
      {
        // The case numbers match the _ParameterNumber constants and the numbers used in
        // GetEPAConfigString. Decimals format the same way as there, so a clamped duration gives
        // "prefix,2000.000".
        switch(parameterNumber)
        {
                    case 1:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_AUTO_ANSWER_RINGS);
                    break;
                    case 2:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_AUTO_DISCONNECT_MODE);
                    break;
                    case 3:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_RING_TYPE);
                    break;
                    case 4:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_ADAPT);
                    break;
                    case 5:
                    macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SETTINGS_HOOK_FLASH_DURATION);
                    break;
                    case 6:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_RING_ENABLE);
                    break;
                    case 7:
                    macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SETTINGS_RING_LEVEL);
                    break;
                    case 8:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_AUDIBLE_CONNECT_ENABLE);
                    break;
                    case 9:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_RING_CAD_CUST);
                    break;
                    case 10:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_RING_ON_TIME);
                    break;
                    case 11:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_RING_OFF_TIME);
                    break;
                    case 12:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_COUNTRY_CODE);
                    break;
                    case 13:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_LAST_DIALED_DIGITS);
                    break;
                    case 14:
                    macrostring = String.Format("{0},{1}", prefix, SETTINGS_LOCAL_NUMBER);
                    break;
                }
      }
    }

    /// <summary>
    /// Gets the sum of the maximum lengths of the EPA parameters in this block
    /// </summary>
    /// 
    /// <param name="payloadLength">
    /// Resulting parameter 
    /// </param>
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      // get sum of the maximum lengths of the EPA parameters in this block
      // MaxParameterSize is used so that the padding for the EPA parameters is included
      uint payloadLengthCount;
      
      // This sums the fixed widths: 5+5+5+5+8+3+7+3+5+5+5+3 = 59 for the numeric fields, plus
      // 45+45 for the two numbers, plus 0 for ID, giving "149". RmrLabel has no width here and is
      // not carried in the payload.
      payloadLengthCount =
        (SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize + SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize + 
        SETTINGS_RING_TYPE_MaxParameterSize + SETTINGS_ADAPT_MaxParameterSize + SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize + 
        SETTINGS_RING_ENABLE_MaxParameterSize + SETTINGS_RING_LEVEL_MaxParameterSize + SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize + 
        SETTINGS_RING_CAD_CUST_MaxParameterSize + SETTINGS_RING_ON_TIME_MaxParameterSize + SETTINGS_RING_OFF_TIME_MaxParameterSize + 
        SETTINGS_COUNTRY_CODE_MaxParameterSize + SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize + 
        SETTINGS_LOCAL_NUMBER_MaxParameterSize + 
        ID_MaxParameterSize);
            payloadLength = String.Format("{0}", payloadLengthCount);
    }

    /// <summary>
    /// Gets a string array of the values of the properties, each value
    /// sized to the limits of the MaxParameterSize property
    /// </summary>
    /// 
    /// <param name="payload">
    /// Resulting sized string array
    /// </param>
    public virtual void GetEPACommandPayload(ref string payload)
    {
      // The fields are appended in parameter-number order, the same order SetEPACommandPayload
      // reads them. The payload is added to whatever the caller passed in, not replaced. The last
      // argument is the length of the value's own text: 4 gives 1, 1007 gives 4, and a clamped
      // 2000.000M gives 8, which equals the 8-character maximum for this field.
      payload = payload + 
        C1Packet.ConvertNumberToString(
        SETTINGS_AUTO_ANSWER_RINGS, SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize, Convert.ToString(SETTINGS_AUTO_ANSWER_RINGS).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_AUTO_DISCONNECT_MODE, SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize, Convert.ToString(SETTINGS_AUTO_DISCONNECT_MODE).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_RING_TYPE, SETTINGS_RING_TYPE_MaxParameterSize, Convert.ToString(SETTINGS_RING_TYPE).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_ADAPT, SETTINGS_ADAPT_MaxParameterSize, Convert.ToString(SETTINGS_ADAPT).Length);
            // Convert.ToString keeps the decimal's scale and uses the current culture. A ring
            // level of -12.0 is 5 characters against a maximum of 7.
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_HOOK_FLASH_DURATION, SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize, Convert.ToString(SETTINGS_HOOK_FLASH_DURATION).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_RING_ENABLE, SETTINGS_RING_ENABLE_MaxParameterSize, Convert.ToString(SETTINGS_RING_ENABLE).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_RING_LEVEL, SETTINGS_RING_LEVEL_MaxParameterSize, Convert.ToString(SETTINGS_RING_LEVEL).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_AUDIBLE_CONNECT_ENABLE, SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize, Convert.ToString(SETTINGS_AUDIBLE_CONNECT_ENABLE).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_RING_CAD_CUST, SETTINGS_RING_CAD_CUST_MaxParameterSize, Convert.ToString(SETTINGS_RING_CAD_CUST).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_RING_ON_TIME, SETTINGS_RING_ON_TIME_MaxParameterSize, Convert.ToString(SETTINGS_RING_ON_TIME).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_RING_OFF_TIME, SETTINGS_RING_OFF_TIME_MaxParameterSize, Convert.ToString(SETTINGS_RING_OFF_TIME).Length);
            payload = payload + 
              C1Packet.ConvertNumberToString(
              SETTINGS_COUNTRY_CODE, SETTINGS_COUNTRY_CODE_MaxParameterSize, Convert.ToString(SETTINGS_COUNTRY_CODE).Length);

            // The two numbers are padded with '\0' to 45 characters, after all numeric fields, and must stay in
            // this order to match the reading side.
            payload = payload + 
              (SETTINGS_LAST_DIALED_DIGITS.PadRight((int)SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize, '\0'));
            payload = payload + 
              (SETTINGS_LOCAL_NUMBER.PadRight((int)SETTINGS_LOCAL_NUMBER_MaxParameterSize, '\0'));
        }

    /// <summary>
    /// Sets the values of the properties, using the string
    /// as input, sized to the limits of the MaxParameterSize
    /// </summary>
    /// 
    /// <param name="payload">
    /// Payload which contains the properties and their values
    /// </param>
    /// 
    public virtual void SetEPACommandPayload(string payload)
    {
      // Each ConvertStringToNumber call advances index by reference, so every read starts where
      // the previous field ended. The reads must follow the same field order as
      // GetEPACommandPayload, or each value lands in the wrong property.
      int index = 0;
      // Convert.ToByte throws OverflowException for a number outside 0 to 255. An in-range number
      // is then clamped by the setter, so 9 read here becomes 4 auto-answer rings.
      SETTINGS_AUTO_ANSWER_RINGS = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize));
      
      SETTINGS_AUTO_DISCONNECT_MODE = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize));
      
      SETTINGS_RING_TYPE = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_RING_TYPE_MaxParameterSize));
      
      SETTINGS_ADAPT = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_ADAPT_MaxParameterSize));
      
      // The decimal goes straight to the setter. It is clamped to 50 through 2000, and a value
      // that is not a multiple of 0.5 leaves the previous duration in place with no notification.
      SETTINGS_HOOK_FLASH_DURATION = 
        (C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize));
      
      SETTINGS_RING_ENABLE = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_RING_ENABLE_MaxParameterSize));
      
      // The ring level is clamped to -12 through 12 by the setter. A value such as 1.25 is dropped
      // by the 0.5-step check, and the previous level stays.
      SETTINGS_RING_LEVEL = 
        (C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_RING_LEVEL_MaxParameterSize));
      
      SETTINGS_AUDIBLE_CONNECT_ENABLE = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize));
      
      SETTINGS_RING_CAD_CUST = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_RING_CAD_CUST_MaxParameterSize));
      
      SETTINGS_RING_ON_TIME = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_RING_ON_TIME_MaxParameterSize));
      
      SETTINGS_RING_OFF_TIME = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_RING_OFF_TIME_MaxParameterSize));
      
      SETTINGS_COUNTRY_CODE = 
        Convert.ToByte(C1Packet.ConvertStringToNumber(
        payload, ref index, SETTINGS_COUNTRY_CODE_MaxParameterSize));
      
      // Each stored number is read as a fixed 45-character slice, with NUL characters trimmed from
      // both ends; spaces and other characters stay. The 45 is written here as a literal, so
      // changing SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize does not change this read. Substring
      // throws ArgumentOutOfRangeException when fewer than 45 characters remain from index.
      SETTINGS_LAST_DIALED_DIGITS = 
        (payload.Substring(index, 45).Trim(new char[] {'\0'} ));
      index += 45;
      // This slice starts right after the previous 45-character slice, so the two numbers must
      // stay in this order to match GetEPACommandPayload.
      SETTINGS_LOCAL_NUMBER = 
        (payload.Substring(index, 45).Trim(new char[] {'\0'} ));
      index += 45;
    }

    
    #endregion


    #region Property Validation Methods
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_AUTO_ANSWER_RINGS
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_auto_answer_rings">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_AUTO_ANSWER_RINGS is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_AUTO_ANSWER_RINGS(byte settings_auto_answer_rings)
    {
      bool isValidSETTINGS_AUTO_ANSWER_RINGS = true;
      
      if ((settings_auto_answer_rings < 0) || (settings_auto_answer_rings > 4))
      {
        isValidSETTINGS_AUTO_ANSWER_RINGS = false;
      }
      
      else if (settings_auto_answer_rings % 1 != 0)
      {
        if ( settings_auto_answer_rings != 4)
        {
          isValidSETTINGS_AUTO_ANSWER_RINGS = false;
        }
      }
            
      return isValidSETTINGS_AUTO_ANSWER_RINGS;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_AUTO_DISCONNECT_MODE
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_auto_disconnect_mode">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_AUTO_DISCONNECT_MODE is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_AUTO_DISCONNECT_MODE(byte settings_auto_disconnect_mode)
    {
      bool isValidSETTINGS_AUTO_DISCONNECT_MODE = true;
      
      if ((settings_auto_disconnect_mode < 0) || (settings_auto_disconnect_mode > 3))
      {
        isValidSETTINGS_AUTO_DISCONNECT_MODE = false;
      }
      
      else if (settings_auto_disconnect_mode % 1 != 0)
      {
        if ( settings_auto_disconnect_mode != 3)
        {
          isValidSETTINGS_AUTO_DISCONNECT_MODE = false;
        }
      }
            
      return isValidSETTINGS_AUTO_DISCONNECT_MODE;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_RING_TYPE
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_ring_type">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_RING_TYPE is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_RING_TYPE(byte settings_ring_type)
    {
      bool isValidSETTINGS_RING_TYPE = true;
      
      // The range starts at 1, matching the setter's lower clamp for ring type.
      if ((settings_ring_type < 1) || (settings_ring_type > 3))
      {
        isValidSETTINGS_RING_TYPE = false;
      }
      
      else if ((settings_ring_type - 1) % 1 != 0)
      {
        if ( settings_ring_type != 3)
        {
          isValidSETTINGS_RING_TYPE = false;
        }
      }
            
      return isValidSETTINGS_RING_TYPE;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_ADAPT
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_adapt">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_ADAPT is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_ADAPT(byte settings_adapt)
    {
      bool isValidSETTINGS_ADAPT = true;
      
      if ((settings_adapt < 0) || (settings_adapt > 2))
      {
        isValidSETTINGS_ADAPT = false;
      }
      
      else if (settings_adapt % 1 != 0)
      {
        if ( settings_adapt != 2)
        {
          isValidSETTINGS_ADAPT = false;
        }
      }
            
      return isValidSETTINGS_ADAPT;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_HOOK_FLASH_DURATION
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_hook_flash_duration">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_HOOK_FLASH_DURATION is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_HOOK_FLASH_DURATION(decimal settings_hook_flash_duration)
    {
      bool isValidSETTINGS_HOOK_FLASH_DURATION = true;
      // The duration is scaled to thousandths and rounded to Int64 so the range and step checks
      // use integer arithmetic. For example, 1007 becomes 1007000, inside 50000 to 2000000, and
      // 1007000 % 500 is 0, so it is valid. 100.25 becomes 100250, and 100250 % 500 is 250, so it
      // is rejected.
      if(( Convert.ToInt64(settings_hook_flash_duration*1000) < Convert.ToInt64(50.000M*1000) ) ||
         ( Convert.ToInt64(settings_hook_flash_duration*1000) > Convert.ToInt64(2000.000M*1000) ))
      {
        isValidSETTINGS_HOOK_FLASH_DURATION = false;
      }
      else if ((Convert.ToInt64(settings_hook_flash_duration*1000) % Convert.ToInt64(0.5M*1000)) != 0)
      {
        if ( settings_hook_flash_duration != 2000.000M)
        {
          isValidSETTINGS_HOOK_FLASH_DURATION = false;
        }
      }
            
      return isValidSETTINGS_HOOK_FLASH_DURATION;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_RING_ENABLE
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_ring_enable">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_RING_ENABLE is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_RING_ENABLE(byte settings_ring_enable)
    {
      bool isValidSETTINGS_RING_ENABLE = true;
      
      if ((settings_ring_enable < 0) || (settings_ring_enable > 2))
      {
        isValidSETTINGS_RING_ENABLE = false;
      }
      
      else if (settings_ring_enable % 1 != 0)
      {
        if ( settings_ring_enable != 2)
        {
          isValidSETTINGS_RING_ENABLE = false;
        }
      }
            
      return isValidSETTINGS_RING_ENABLE;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_RING_LEVEL
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_ring_level">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_RING_LEVEL is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_RING_LEVEL(decimal settings_ring_level)
    {
      bool isValidSETTINGS_RING_LEVEL = true;
      // The same scaling applies to the level, with the remainder taken against 500 thousandths.
      // -3.5 gives -3500 % 500 = 0 and is accepted. 1.25 gives 1250 % 500 = 250 and -1.25 gives
      // -250, so both are rejected.
      if(( Convert.ToInt64(settings_ring_level*1000) < Convert.ToInt64(-12.0M*1000) ) ||
         ( Convert.ToInt64(settings_ring_level*1000) > Convert.ToInt64(12.0M*1000) ))
      {
        isValidSETTINGS_RING_LEVEL = false;
      }
      else if ((Convert.ToInt64(settings_ring_level*1000) % Convert.ToInt64(0.5M*1000)) != 0)
      {
        if ( settings_ring_level != 12.0M)
        {
          isValidSETTINGS_RING_LEVEL = false;
        }
      }
            
      return isValidSETTINGS_RING_LEVEL;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_AUDIBLE_CONNECT_ENABLE
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_audible_connect_enable">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_AUDIBLE_CONNECT_ENABLE is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_AUDIBLE_CONNECT_ENABLE(byte settings_audible_connect_enable)
    {
      bool isValidSETTINGS_AUDIBLE_CONNECT_ENABLE = true;
      
      if ((settings_audible_connect_enable < 0) || (settings_audible_connect_enable > 2))
      {
        isValidSETTINGS_AUDIBLE_CONNECT_ENABLE = false;
      }
      
      else if (settings_audible_connect_enable % 1 != 0)
      {
        if ( settings_audible_connect_enable != 2)
        {
          isValidSETTINGS_AUDIBLE_CONNECT_ENABLE = false;
        }
      }
            
      return isValidSETTINGS_AUDIBLE_CONNECT_ENABLE;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_RING_CAD_CUST
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_ring_cad_cust">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_RING_CAD_CUST is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_RING_CAD_CUST(byte settings_ring_cad_cust)
    {
      bool isValidSETTINGS_RING_CAD_CUST = true;
      
      if ((settings_ring_cad_cust < 0) || (settings_ring_cad_cust > 2))
      {
        isValidSETTINGS_RING_CAD_CUST = false;
      }
      
      else if (settings_ring_cad_cust % 1 != 0)
      {
        if ( settings_ring_cad_cust != 2)
        {
          isValidSETTINGS_RING_CAD_CUST = false;
        }
      }
            
      return isValidSETTINGS_RING_CAD_CUST;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_RING_ON_TIME
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_ring_on_time">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_RING_ON_TIME is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_RING_ON_TIME(byte settings_ring_on_time)
    {
      bool isValidSETTINGS_RING_ON_TIME = true;
      
      if ((settings_ring_on_time < 0) || (settings_ring_on_time > 7))
      {
        isValidSETTINGS_RING_ON_TIME = false;
      }
      
      else if (settings_ring_on_time % 1 != 0)
      {
        if ( settings_ring_on_time != 7)
        {
          isValidSETTINGS_RING_ON_TIME = false;
        }
      }
            
      return isValidSETTINGS_RING_ON_TIME;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_RING_OFF_TIME
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_ring_off_time">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_RING_OFF_TIME is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_RING_OFF_TIME(byte settings_ring_off_time)
    {
      bool isValidSETTINGS_RING_OFF_TIME = true;
      
      if ((settings_ring_off_time < 0) || (settings_ring_off_time > 15))
      {
        isValidSETTINGS_RING_OFF_TIME = false;
      }
      
      else if (settings_ring_off_time % 1 != 0)
      {
        if ( settings_ring_off_time != 15)
        {
          isValidSETTINGS_RING_OFF_TIME = false;
        }
      }
            
      return isValidSETTINGS_RING_OFF_TIME;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_COUNTRY_CODE
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_country_code">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_COUNTRY_CODE is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_COUNTRY_CODE(byte settings_country_code)
    {
      bool isValidSETTINGS_COUNTRY_CODE = true;
      
      // The range is 1 to 16, matching the setter's clamp for country code.
      if ((settings_country_code < 1) || (settings_country_code > 16))
      {
        isValidSETTINGS_COUNTRY_CODE = false;
      }
      
      else if ((settings_country_code - 1) % 1 != 0)
      {
        if ( settings_country_code != 16)
        {
          isValidSETTINGS_COUNTRY_CODE = false;
        }
      }
            
      return isValidSETTINGS_COUNTRY_CODE;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_LAST_DIALED_DIGITS
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_last_dialed_digits">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_LAST_DIALED_DIGITS is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_LAST_DIALED_DIGITS(String settings_last_dialed_digits)
    {
      bool isValidSETTINGS_LAST_DIALED_DIGITS = true;
      
      // The 45-character limit equals SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize. Null fails
      // here before Length is read.
      if ((settings_last_dialed_digits == null) || 
        (settings_last_dialed_digits.Length < 0) || 
        (settings_last_dialed_digits.Length > 45))
      {
        isValidSETTINGS_LAST_DIALED_DIGITS = false;
      }
            
      return isValidSETTINGS_LAST_DIALED_DIGITS;
    }
    
    /// <summary>
    /// Gets a value indicating whether SETTINGS_LOCAL_NUMBER
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="settings_local_number">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if SETTINGS_LOCAL_NUMBER is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidSETTINGS_LOCAL_NUMBER(String settings_local_number)
    {
      bool isValidSETTINGS_LOCAL_NUMBER = true;
      
      // The 45-character limit equals SETTINGS_LOCAL_NUMBER_MaxParameterSize.
      if ((settings_local_number == null) || 
        (settings_local_number.Length < 0) || 
        (settings_local_number.Length > 45))
      {
        isValidSETTINGS_LOCAL_NUMBER = false;
      }
            
      return isValidSETTINGS_LOCAL_NUMBER;
    }
    
    /// <summary>
    /// Gets a value indicating whether ID
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="id">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if ID is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidID(uint id)
    {
      bool isValidID = true;
      
      if ((id < 0) || (id > 4294967040))
      {
        isValidID = false;
      }
      
      else if (id % 1 != 0)
      {
        if ( id != 4294967040)
        {
          isValidID = false;
        }
      }
            
      return isValidID;
    }
        
    /// <summary>
    /// Gets a value indicating whether rmrlabel
    /// is valid given an input.
    /// </summary>
    /// 
    /// <param name="rmrlabel">
    /// The value to evaluate for validity.
    /// </param>
    
    /// 
    /// <returns>
    /// True if rmrlabel is a valid value.  False otherwise.
    /// </returns>
    protected bool IsValidRmrLabel(String rmrlabel)
    {
      bool isValidRmrLabel = true;
      
      // The 255-character limit is separate from RmrLabel_MaxParameterSize, which is 0.
      if ((rmrlabel == null) || 
        (rmrlabel.Length < 0) || 
        (rmrlabel.Length > 255))
      {
        isValidRmrLabel = false;
      }
            
      return isValidRmrLabel;
    }
    
    #endregion

    #region Delegates
    #endregion

    #region Events

    /// <summary>
    /// Happens when property value has been changed
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Occurs when any property is changed
    /// </summary>
    /// <param name="name">
    /// The name of the property that has changed
    /// </param>
    protected virtual void OnPropertyChanged(string name)
    {
        // The event is raised only when a handler is attached and _SendNotification is set.
        // Setters that refuse a value never reach this call.
        if (PropertyChanged != null && _SendNotification)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
    #endregion
  }
}
