/*
 * Stores the settings of one block as two 0/1 bytes, an ID and a label, and renders them as
 * comma-separated config, macro and payload strings. Every property setter clamps or validates
 * before it updates the private struct and raises PropertyChanged. This means defaults, copies and
 * decoded payloads all pass the same checks. The fixed static sizes set the C1Packet field widths
 * and add up to the payload length. Block number 10 is placed first in the config, group and macro
 * output.
 */
namespace ZenteZo
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Linq;

  /// <summary>
  /// Only accepted property writes notify listeners. An invalid write is dropped silently.
  /// </summary>
  public class CTIMP013D20Microphone_ExpGPIO_OUT1 : INotifyPropertyChanged
  {
    #region Construction and Finalization Methods

    public CTIMP013D20Microphone_ExpGPIO_OUT1()
    {
            // Gives the struct's label an empty value directly, so it is never null during
            // construction.
            _TIMP013D20Microphone_ExpGPIO_OUT1.RmrLabel = string.Empty;

            // Defaults go through the setters. No handlers exist yet, so no notifications are
            // sent.
            SetDefaultValues();
        }

    public CTIMP013D20Microphone_ExpGPIO_OUT1(CTIMP013D20Microphone_ExpGPIO_OUT1 timp013d20microphone_expgpio_out1)
      : this()
        {
            // The chained this() sets the defaults first, and then every property is copied
            // through its setter. Passing null throws NullReferenceException.
            SetValues(timp013d20microphone_expgpio_out1);
        }

    ~CTIMP013D20Microphone_ExpGPIO_OUT1()
    {
            }

        #endregion

    #region Properties

    public byte GPIO_OUT1_MODE
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE;
      }
      set
      {
        byte tempEPA = value;
        // Anything above 1 becomes 1. For example, 200 is stored as 1.
        if (tempEPA > (byte)1)
        {
          tempEPA = (byte)1;
        }

        if (tempEPA < (byte)0)
        {
          tempEPA = (byte)0;
        }

        // Notifies on every accepted write, whether or not the value actually changed.
        if (IsValidGPIO_OUT1_MODE(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE = tempEPA;
          OnPropertyChanged("GPIO_OUT1_MODE");
        }
      }
    }

    public byte GPIO_OUT1_STATE
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_STATE;
      }
      set
      {
        byte tempEPA = value;
        if (tempEPA > (byte)1)
        {
          tempEPA = (byte)1;
        }

        if (tempEPA < (byte)0)
        {
          tempEPA = (byte)0;
        }

        if (IsValidGPIO_OUT1_STATE(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_STATE = tempEPA;
          OnPropertyChanged("GPIO_OUT1_STATE");
        }
      }
    }

    public uint ID
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_OUT1.ID;
      }
      set
      {
        uint tempEPA = value;
        // The upper clamp is 4294967040. For example, 4294967100 is stored as 4294967040.
        if (tempEPA > (uint)4294967040)
        {
          tempEPA = (uint)4294967040;
        }

        if (tempEPA < (uint)0)
        {
          tempEPA = (uint)0;
        }

        if (IsValidID(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_OUT1.ID = tempEPA;
          OnPropertyChanged("ID");
        }
      }
    }

    public string RmrLabel
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_OUT1.RmrLabel;
      }
      set
      {
        string tempEPA = value;
        // Null or labels over 255 characters are ignored. The previous label is kept and nothing
        // is raised.
        if (IsValidRmrLabel(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_OUT1.RmrLabel = tempEPA;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// Static constants shared by all instances.
    /// </summary>
    public static uint GPIO_OUT1_MODE_ParameterNumber
    {
      get
      {
        return (uint)1;
      }
    }

    /// <summary>
    /// The width the mode occupies when encoded or decoded in a command payload.
    /// </summary>
    public static uint GPIO_OUT1_MODE_MaxParameterSize
    {
      get
      {
        return (uint)3;
      }
    }

    public static uint GPIO_OUT1_MODE_PropertyID
    {
      get
      {
        return (uint)2145;
      }
    }

    public static uint GPIO_OUT1_STATE_ParameterNumber
    {
      get
      {
        return (uint)2;
      }
    }

    public static uint GPIO_OUT1_STATE_MaxParameterSize
    {
      get
      {
        return (uint)3;
      }
    }

    public static uint GPIO_OUT1_STATE_PropertyID
    {
      get
      {
        return (uint)2146;
      }
    }

    public static uint ID_ParameterNumber
    {
      get
      {
        return (uint)0;
      }
    }

    public static uint ID_MaxParameterSize
    {
      get
      {
        // Zero, so the ID contributes nothing to GetEPAPayloadLength.
        return (uint)0;
      }
    }

    public static uint ID_PropertyID
    {
      get
      {
        return (uint)3413;
      }
    }

    public static uint RmrLabel_ParameterNumber
    {
      get
      {
        return (uint)0;
      }
    }

    public static uint RmrLabel_MaxParameterSize
    {
      get
      {
        return (uint)0;
      }
    }

    public static uint RmrLabel_PropertyID
    {
      get
      {
        return (uint)65538;
      }
    }

    #endregion

    #region Methods
    /// <summary>
    /// Set all properties to their default values.
    /// </summary>
    virtual public void SetDefaultValues()
    {
      // Every assignment runs through its setter. After handlers attach, this raises one event per
      // property.
      GPIO_OUT1_MODE = 0;
      GPIO_OUT1_STATE = 0;
      ID = 0;
      RmrLabel = "";
    }

    public void SetValues(CTIMP013D20Microphone_ExpGPIO_OUT1 timp013d20microphone_expgpio_out1)
    {
      // Copies mode, state, ID and label in that order. The receiving setters validate each one
      // again.
      GPIO_OUT1_MODE = timp013d20microphone_expgpio_out1.GPIO_OUT1_MODE;
      GPIO_OUT1_STATE = timp013d20microphone_expgpio_out1.GPIO_OUT1_STATE;
      ID = timp013d20microphone_expgpio_out1.ID;
      RmrLabel = timp013d20microphone_expgpio_out1.RmrLabel;
    }

    public override bool Equals(object other)
    {
      // Checks the four struct fields directly. The labels must match exactly, using an ordinal,
      // case-sensitive comparison.
      if (other is CTIMP013D20Microphone_ExpGPIO_OUT1 &&
            (_TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE == ((CTIMP013D20Microphone_ExpGPIO_OUT1)other)._TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE) &&
            (_TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_STATE == ((CTIMP013D20Microphone_ExpGPIO_OUT1)other)._TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_STATE) &&
            (_TIMP013D20Microphone_ExpGPIO_OUT1.ID == ((CTIMP013D20Microphone_ExpGPIO_OUT1)other)._TIMP013D20Microphone_ExpGPIO_OUT1.ID) &&
            (_TIMP013D20Microphone_ExpGPIO_OUT1.RmrLabel == ((CTIMP013D20Microphone_ExpGPIO_OUT1)other)._TIMP013D20Microphone_ExpGPIO_OUT1.RmrLabel))
        return true;

      return false;
    }

    public override int GetHashCode()
    {
      // Hashing only the ID keeps equal objects in the same hash bucket, because Equals also
      // requires equal IDs.
      return ID.GetHashCode();
    }

    virtual public bool IsValid()
    {
      // Applies the setter validators to the stored values. It returns false at the first field
      // that fails.
      return (IsValidGPIO_OUT1_MODE(_TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE) &&
        IsValidGPIO_OUT1_STATE(_TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_STATE) &&
        IsValidID(_TIMP013D20Microphone_ExpGPIO_OUT1.ID) &&
        IsValidRmrLabel(_TIMP013D20Microphone_ExpGPIO_OUT1.RmrLabel));
    }

    virtual public void GetEPAConfigString(ref string configString)
    {
      // With ID 12 the prefix becomes "10,12,".
      string epaEPABeginning = string.Format("{0},{1},",
        (ushort)10,
        ID);

      GetEPAConfigString(epaEPABeginning, ref configString);
    }

    virtual public void GetEPAConfigString(string configBeginning, ref string configString)
    {
            // Adds to whatever configString already holds. Only the mode is emitted. With prefix
            // "10,12," and mode 0 it appends "10,12,10,1,0\r\n".
            configString += string.Format("{0}{1},{2},{3}\r\n",
        configBeginning,
        (ushort)10,
        (ushort)1,
                GPIO_OUT1_MODE);
        }

    /// <summary>
    ///  Sets configString to the block number and ID of this group.
    /// </summary>
    virtual public void GetEPAGroupConfigString(
            ref string configString)
    {
      // Replaces configString entirely. With ID 12 the result is "10,12".
      configString = string.Format("{0},{1}",
        (ushort)10,
        ID);
    }

    virtual public void GetEPAMacroString(
      string prefix,
      uint subBlockNumber,
      uint parameterNumber,
      ref string macrostring)
    {
      // Cleared first, so unmatched sub-block and parameter numbers yield an empty string.
      macrostring = string.Empty;
      string tempString = string.Format("{0},{1},{2},",
        prefix, subBlockNumber, parameterNumber);

      // Only sub-block 10 with parameter 1 matches. Prefix "P" with mode 1 gives "P,1".
      if (subBlockNumber == 10)
      {
        if (parameterNumber == 1)
        {
          macrostring = string.Format("{0},{1}",
          prefix,
          GPIO_OUT1_MODE);
        }
      }
    }

    virtual public void GetEPAPayloadLength(ref string payloadLength)
    {
      uint tempTotal = 0;
      // 3 plus 3 plus 0 gives a length of "6".
      tempTotal += GPIO_OUT1_MODE_MaxParameterSize;
      tempTotal += GPIO_OUT1_STATE_MaxParameterSize;
      tempTotal += ID_MaxParameterSize;
      payloadLength = string.Format("{0}", tempTotal);
    }

    /// <summary>
    /// Append the GPIO_OUT1_MODE and GPIO_OUT1_STATE parameters to a string
    /// </summary>
    /// <param name="payload"></param>
    virtual public void GetEPACommandPayload(
        ref string payload)
    {
      // The mode goes first and the state second, each padded to its MaxParameterSize width. The
      // decoder below expects this same order.
      payload += C1Packet.ConvertNumberToString((decimal)GPIO_OUT1_MODE,
               GPIO_OUT1_MODE_MaxParameterSize,
              GPIO_OUT1_MODE.ToString().Length);
    
      payload += C1Packet.ConvertNumberToString((decimal)GPIO_OUT1_STATE,
               GPIO_OUT1_STATE_MaxParameterSize,
              GPIO_OUT1_STATE.ToString().Length);
    
        }

    virtual public void SetEPACommandPayload(
      string payload)
    {
      int payloadOffset = 0;

      // The shared offset starts at 0 and moves past the mode, so the state is read from the
      // following field. Decoded values above 1 that fit in a byte are clamped to 1 by the
      // setters.
      GPIO_OUT1_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,
        ref payloadOffset,
        GPIO_OUT1_MODE_MaxParameterSize));

      GPIO_OUT1_STATE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,
        ref payloadOffset,
        GPIO_OUT1_STATE_MaxParameterSize));
    }

    protected bool IsValidGPIO_OUT1_MODE(byte gpio_out1_mode)
    {
      bool isValid = true;
      // Only 0 and 1 are valid for a byte here.
      if ((gpio_out1_mode < ((byte)0)) ||
          (gpio_out1_mode > ((byte)1)))
      {
        isValid = false;
      }
      else if (gpio_out1_mode % (byte)1 != 0 &&
        gpio_out1_mode != (byte)1)
      {
        isValid = false;
      }
      return isValid;
    }

    protected bool IsValidGPIO_OUT1_STATE(byte gpio_out1_state)
    {
      bool isValid = true;
      if ((gpio_out1_state < ((byte)0)) ||
          (gpio_out1_state > ((byte)1)))
      {
        isValid = false;
      }
      else if (gpio_out1_state % (byte)1 != 0 &&
        gpio_out1_state != (byte)1)
      {
        isValid = false;
      }
      return isValid;
    }

    protected bool IsValidID(uint id)
    {
      bool isValid = true;
      // Valid IDs run from 0 to 4294967040 inclusive.
      if ((id < ((uint)0)) ||
          (id > ((uint)4294967040)))
      {
        isValid = false;
      }
      else if (id % (uint)1 != 0 &&
        id != (uint)4294967040)
      {
        isValid = false;
      }
      return isValid;
    }

    protected bool IsValidRmrLabel(string rmrlabel)
    {
      bool isValid = true;
      // Rejects null and strings longer than 255 characters. The empty string is accepted.
      if (rmrlabel == null ||
        rmrlabel.Length < ((ushort)0) ||
        rmrlabel.Length > ((ushort)255))
      {
        isValid = false;
      }
      return isValid;
    }
    #endregion

    #region Events

    virtual public event PropertyChangedEventHandler PropertyChanged;
    virtual protected void OnPropertyChanged(string name)
    {
            // Nothing is raised unless a handler is attached and notifications are on.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    #endregion

    #region Data

    /// <summary>
    /// The backing storage for every property, laid out sequentially with 1-byte packing.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
    private struct STIMP013D20Microphone_ExpGPIO_OUT1
    {
      public byte GPIO_OUT1_MODE;
      public byte GPIO_OUT1_STATE;
      public uint ID;
      public string RmrLabel;
    };
    private STIMP013D20Microphone_ExpGPIO_OUT1 _TIMP013D20Microphone_ExpGPIO_OUT1;

        protected List<XElement> _UnknownNodes = new List<XElement>();                   //XML elements that do not map to a defined property
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();          //XML attributes that do not map to a defined property
    private bool _SendNotification = true;                                            //Whether changes to properties should send notification
    #endregion
  }
}
