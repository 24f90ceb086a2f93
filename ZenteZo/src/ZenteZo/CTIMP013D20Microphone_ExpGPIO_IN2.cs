/*
 * Holds one block's settings and turns them into comma-separated config, macro and payload text.
 * The settings are two 0/1 values, an ID and a label. Every public setter clamps or checks its
 * input with the matching IsValid method before it writes the private struct and raises
 * PropertyChanged. SetDefaultValues, SetValues and the payload decoder all write through those
 * setters, so they obey the same rules. The static size accessors set the field widths for the
 * C1Packet encode and decode calls, and their sum is the reported payload length. Block number 9
 * leads every config, group and macro string.
 */
namespace ZenteZo
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Linq;

  /// <summary>
  /// Raises PropertyChanged only for writes that the setters accept. A rejected write leaves the
  /// old value and raises nothing.
  /// </summary>
  public class CTIMP013D20Microphone_ExpGPIO_IN2 : INotifyPropertyChanged
  {
    #region Construction and Finalization Methods

    public CTIMP013D20Microphone_ExpGPIO_IN2()
    {
            // Writes the label straight into the struct, so it is not null before any setter has
            // run.
            _TIMP013D20Microphone_ExpGPIO_IN2.RmrLabel = string.Empty;

            // Runs every default through the public setters. Subscribers cannot have attached yet,
            // so no events fire here.
            SetDefaultValues();
        }

    public CTIMP013D20Microphone_ExpGPIO_IN2(CTIMP013D20Microphone_ExpGPIO_IN2 timp013d20microphone_expgpio_in2)
      : this()
        {
            // this() has already applied the defaults. The copy then overwrites each value through
            // the setters, and a null source throws NullReferenceException.
            SetValues(timp013d20microphone_expgpio_in2);
        }

    ~CTIMP013D20Microphone_ExpGPIO_IN2()
    {
            }

        #endregion

    #region Properties

    public byte GPIO_IN2_MODE
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE;
      }
      set
      {
        byte tempEPA = value;
        // Values above 1 are pulled down to 1. For example, setting 7 stores 1.
        if (tempEPA > (byte)1)
        {
          tempEPA = (byte)1;
        }

        if (tempEPA < (byte)0)
        {
          tempEPA = (byte)0;
        }

        // The event is raised on every accepted write, even when the stored value does not change.
        if (IsValidGPIO_IN2_MODE(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE = tempEPA;
          OnPropertyChanged("GPIO_IN2_MODE");
        }
      }
    }

    public byte GPIO_IN2_STATE
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_STATE;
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

        if (IsValidGPIO_IN2_STATE(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_STATE = tempEPA;
          OnPropertyChanged("GPIO_IN2_STATE");
        }
      }
    }

    public uint ID
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_IN2.ID;
      }
      set
      {
        uint tempEPA = value;
        // Clamps at 4294967040. For example, uint.MaxValue (4294967295) is stored as 4294967040.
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
          _TIMP013D20Microphone_ExpGPIO_IN2.ID = tempEPA;
          OnPropertyChanged("ID");
        }
      }
    }

    public string RmrLabel
    {
      get
      {
        return _TIMP013D20Microphone_ExpGPIO_IN2.RmrLabel;
      }
      set
      {
        string tempEPA = value;
        // A null label or one longer than 255 characters is ignored. The old label stays and no
        // event fires.
        if (IsValidRmrLabel(tempEPA))
        {
          _TIMP013D20Microphone_ExpGPIO_IN2.RmrLabel = tempEPA;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// These static numbers are fixed per class and do not depend on any instance state.
    /// </summary>
    public static uint GPIO_IN2_MODE_ParameterNumber
    {
      get
      {
        return (uint)1;
      }
    }

    /// <summary>
    /// Used as the field width when the mode is encoded and decoded, and counted in
    /// GetEPAPayloadLength.
    /// </summary>
    public static uint GPIO_IN2_MODE_MaxParameterSize
    {
      get
      {
        return (uint)3;
      }
    }

    public static uint GPIO_IN2_MODE_PropertyID
    {
      get
      {
        return (uint)2143;
      }
    }

    public static uint GPIO_IN2_STATE_ParameterNumber
    {
      get
      {
        return (uint)2;
      }
    }

    public static uint GPIO_IN2_STATE_MaxParameterSize
    {
      get
      {
        return (uint)3;
      }
    }

    public static uint GPIO_IN2_STATE_PropertyID
    {
      get
      {
        return (uint)2144;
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
        // A size of zero means the ID adds nothing to the payload length.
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
      // Each assignment goes through its setter. Calling this after subscribers attach raises four
      // PropertyChanged events.
      GPIO_IN2_MODE = 0;
      GPIO_IN2_STATE = 0;
      ID = 0;
      RmrLabel = "";
    }

    public void SetValues(CTIMP013D20Microphone_ExpGPIO_IN2 timp013d20microphone_expgpio_in2)
    {
      // Copies in a fixed order: mode, state, ID, label. Each value is checked again by this
      // instance's setters.
      GPIO_IN2_MODE = timp013d20microphone_expgpio_in2.GPIO_IN2_MODE;
      GPIO_IN2_STATE = timp013d20microphone_expgpio_in2.GPIO_IN2_STATE;
      ID = timp013d20microphone_expgpio_in2.ID;
      RmrLabel = timp013d20microphone_expgpio_in2.RmrLabel;
    }

    public override bool Equals(object other)
    {
      // Compares the raw struct fields of both objects. The labels are compared with string ==,
      // which is an ordinal, case-sensitive value comparison.
      if (other is CTIMP013D20Microphone_ExpGPIO_IN2 &&
            (_TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE == ((CTIMP013D20Microphone_ExpGPIO_IN2)other)._TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE) &&
            (_TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_STATE == ((CTIMP013D20Microphone_ExpGPIO_IN2)other)._TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_STATE) &&
            (_TIMP013D20Microphone_ExpGPIO_IN2.ID == ((CTIMP013D20Microphone_ExpGPIO_IN2)other)._TIMP013D20Microphone_ExpGPIO_IN2.ID) &&
            (_TIMP013D20Microphone_ExpGPIO_IN2.RmrLabel == ((CTIMP013D20Microphone_ExpGPIO_IN2)other)._TIMP013D20Microphone_ExpGPIO_IN2.RmrLabel))
        return true;

      return false;
    }

    public override int GetHashCode()
    {
      // ID is one of the fields Equals compares, so any two equal objects get the same hash.
      return ID.GetHashCode();
    }

    virtual public bool IsValid()
    {
      // Re-checks the stored fields with the same validators the setters use, and stops at the
      // first failure.
      return (IsValidGPIO_IN2_MODE(_TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE) &&
        IsValidGPIO_IN2_STATE(_TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_STATE) &&
        IsValidID(_TIMP013D20Microphone_ExpGPIO_IN2.ID) &&
        IsValidRmrLabel(_TIMP013D20Microphone_ExpGPIO_IN2.RmrLabel));
    }

    virtual public void GetEPAConfigString(ref string configString)
    {
      // With ID 5 this builds the prefix "9,5,".
      string epaEPABeginning = string.Format("{0},{1},",
        (ushort)9,
        ID);

      GetEPAConfigString(epaEPABeginning, ref configString);
    }

    virtual public void GetEPAConfigString(string configBeginning, ref string configString)
    {
            // Appends rather than assigns, so the caller must clear configString first. Only the
            // mode is written. With prefix "9,5," and mode 1 the appended line is "9,5,9,1,1\r\n".
            configString += string.Format("{0}{1},{2},{3}\r\n",
        configBeginning,
        (ushort)9,
        (ushort)1,
                GPIO_IN2_MODE);
        }

    /// <summary>
    ///  Sets configString to the block number and ID of this group.
    /// </summary>
    virtual public void GetEPAGroupConfigString(
            ref string configString)
    {
      // Overwrites configString. With ID 5 the result is "9,5".
      configString = string.Format("{0},{1}",
        (ushort)9,
        ID);
    }

    virtual public void GetEPAMacroString(
      string prefix,
      uint subBlockNumber,
      uint parameterNumber,
      ref string macrostring)
    {
      // Starts from empty, so any combination not matched below returns an empty string.
      macrostring = string.Empty;
      string tempString = string.Format("{0},{1},{2},",
        prefix, subBlockNumber, parameterNumber);

      // Only sub-block 9 with parameter 1 produces output. With prefix "M" and mode 0 the result
      // is "M,0".
      if (subBlockNumber == 9)
      {
        if (parameterNumber == 1)
        {
          macrostring = string.Format("{0},{1}",
          prefix,
          GPIO_IN2_MODE);
        }
      }
    }

    virtual public void GetEPAPayloadLength(ref string payloadLength)
    {
      uint tempTotal = 0;
      // 3 for the mode, plus 3 for the state, plus 0 for the ID, is reported as "6".
      tempTotal += GPIO_IN2_MODE_MaxParameterSize;
      tempTotal += GPIO_IN2_STATE_MaxParameterSize;
      tempTotal += ID_MaxParameterSize;
      payloadLength = string.Format("{0}", tempTotal);
    }

    /// <summary>
    /// Append the GPIO_IN2_MODE and GPIO_IN2_STATE parameters to a string
    /// </summary>
    /// <param name="payload"></param>
    virtual public void GetEPACommandPayload(
        ref string payload)
    {
      // Appends the mode and then the state, each using its MaxParameterSize width.
      // SetEPACommandPayload reads the two values back in this same order.
      payload += C1Packet.ConvertNumberToString((decimal)GPIO_IN2_MODE,
               GPIO_IN2_MODE_MaxParameterSize,
              GPIO_IN2_MODE.ToString().Length);
    
      payload += C1Packet.ConvertNumberToString((decimal)GPIO_IN2_STATE,
               GPIO_IN2_STATE_MaxParameterSize,
              GPIO_IN2_STATE.ToString().Length);
    
        }

    virtual public void SetEPACommandPayload(
      string payload)
    {
      int payloadOffset = 0;

      // The payload is read from offset 0, and the ref offset advances past the mode so the state
      // is read from where the mode ended. A decoded value from 2 to 255 is clamped to 1 by the
      // setter.
      GPIO_IN2_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,
        ref payloadOffset,
        GPIO_IN2_MODE_MaxParameterSize));

      GPIO_IN2_STATE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,
        ref payloadOffset,
        GPIO_IN2_STATE_MaxParameterSize));
    }

    protected bool IsValidGPIO_IN2_MODE(byte gpio_in2_mode)
    {
      bool isValid = true;
      // For a byte, only 0 and 1 pass this check.
      if ((gpio_in2_mode < ((byte)0)) ||
          (gpio_in2_mode > ((byte)1)))
      {
        isValid = false;
      }
      else if (gpio_in2_mode % (byte)1 != 0 &&
        gpio_in2_mode != (byte)1)
      {
        isValid = false;
      }
      return isValid;
    }

    protected bool IsValidGPIO_IN2_STATE(byte gpio_in2_state)
    {
      bool isValid = true;
      if ((gpio_in2_state < ((byte)0)) ||
          (gpio_in2_state > ((byte)1)))
      {
        isValid = false;
      }
      else if (gpio_in2_state % (byte)1 != 0 &&
        gpio_in2_state != (byte)1)
      {
        isValid = false;
      }
      return isValid;
    }

    protected bool IsValidID(uint id)
    {
      bool isValid = true;
      // Accepts every value from 0 through 4294967040.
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
      // Accepts any non-null string of up to 255 characters, including the empty string.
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
            // Fires only when a handler is attached and notifications are enabled.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    #endregion

    #region Data

    /// <summary>
    /// Holds the actual values behind the public properties. The layout is sequential with 1-byte
    /// packing.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
    private struct STIMP013D20Microphone_ExpGPIO_IN2
    {
      public byte GPIO_IN2_MODE;
      public byte GPIO_IN2_STATE;
      public uint ID;
      public string RmrLabel;
    };
    private STIMP013D20Microphone_ExpGPIO_IN2 _TIMP013D20Microphone_ExpGPIO_IN2;

        protected List<XElement> _UnknownNodes = new List<XElement>();                   //XML elements that do not map to a defined property
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();          //XML attributes that do not map to a defined property
    private bool _SendNotification = true;                                            //Whether changes to properties should send notification
    #endregion
  }
}
