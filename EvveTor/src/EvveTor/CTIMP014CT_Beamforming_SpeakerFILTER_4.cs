/*
 * Holds one filter's settings (a type code, five text fields, an enable code, an ID and a label)
 * in a private struct and exposes them through properties that clamp, validate and raise
 * PropertyChanged. Apart from the constructor seeding empty strings directly, every write goes
 * through those setters, so stored values stay within the validators' ranges. The values are
 * rendered as EPA text in three forms: config lines per parameter, a single macro string, and a
 * fixed-width command payload. SetEPACommandPayload reads that payload back in the same field
 * order. Static ParameterNumber and MaxParameterSize values tie each field to its line number and
 * payload width.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

namespace EvveTor
{
  /// <summary>
  /// CTIMP014CT_Beamforming_SpeakerFILTER_4 class declaration
  /// </summary>
  public class CTIMP014CT_Beamforming_SpeakerFILTER_4 : INotifyPropertyChanged
  {
    /// <summary>
    /// All stored values live in this private struct. Because it is a field and not a property, the
    /// setters change its members in place, and Equals reads another instance's struct directly.
    /// </summary>
    private STIMP014CT_Beamforming_SpeakerFILTER_4 _TIMP014CT_Beamforming_SpeakerFILTER_4;
    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
    /// <summary>
    /// Checked by OnPropertyChanged. It starts true; while false, setters still store accepted
    /// values but raise no event.
    /// </summary>
    private bool _SendNotification = true;

    /// <summary>
    /// Default constructor
    /// </summary>
    public CTIMP014CT_Beamforming_SpeakerFILTER_4()
    {
      // Writes the struct's string fields directly, bypassing the setters, so they hold an empty
      // string rather than the struct's default null before SetDefaultValues runs.
      _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = string.Empty;
      _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = string.Empty;
      _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = string.Empty;
      _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = string.Empty;
      _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = string.Empty;
      _TIMP014CT_Beamforming_SpeakerFILTER_4.RmrLabel = string.Empty;
      // SetDefaultValues is virtual, so a derived override runs here before the derived
      // constructor body. Its writes go through the setters, but no handler is attached yet, so no
      // PropertyChanged event is raised.
      this.SetDefaultValues();
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4">CTIMP014CT_Beamforming_SpeakerFILTER_4 class to be copied.</param>
    public CTIMP014CT_Beamforming_SpeakerFILTER_4(CTIMP014CT_Beamforming_SpeakerFILTER_4 timp014ct_beamforming_speakerfilter_4)
      : this()
    {
      // Runs after this() has applied the defaults. The source is read through its getters and
      // written through this instance's setters, so every value is validated again. A null
      // argument throws NullReferenceException at the first property read.
      this.SetValues(timp014ct_beamforming_speakerfilter_4);
    }

    /// <summary>
    /// Destructor
    /// </summary>
    ~CTIMP014CT_Beamforming_SpeakerFILTER_4()
    {
    }

    /// <summary>
    /// Class declaration STIMP014CT_Beamforming_SpeakerFILTER_4
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(
      global::System.Runtime.InteropServices.LayoutKind.Sequential, 
      Pack = 1,
      CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    private struct STIMP014CT_Beamforming_SpeakerFILTER_4
    {
      /// <summary>
      /// The StructLayout attribute keeps these fields in declared order with one-byte packing.
      /// CharSet.Auto governs how the strings would be marshaled.
      /// </summary>
      public byte TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE;
      public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY;
      public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN;
      public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE;
      public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT;
      public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW;
      public byte TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE;
      public uint ID;
      public string RmrLabel;
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE
    /// </summary>
    public byte TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE; }
      set
      {
        // Values above 11 are clamped to 11 rather than rejected, so setting 200 stores 11. The
        // validator accepts every byte from 0 to 11, so after the clamp a value is always stored
        // and the event raised.
        byte p = value;
          
        if (p > 11)
        {
          p = 11;
        }
        if (p < 0)
        {
          p = 0;
        }
        
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE");
        }
      }
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY
    /// </summary>
    public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY; }
      set
      {
        string p = value;

        // A null value, or one longer than 10 characters, is ignored silently: the old value stays
        // and no event fires. An empty string is accepted.
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY");
        }
      }
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN
    /// </summary>
    public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN; }
      set
      {
        string p = value;

        // Same rule as FCY but with a 7-character cap. Null or longer text leaves the old value
        // and raises nothing.
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN");
        }
      }
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE
    /// </summary>
    public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE; }
      set
      {
        string p = value;

        // Accepts null-free text of up to 7 characters. Anything else is dropped without notice.
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE");
        }
      }
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT
    /// </summary>
    public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT; }
      set
      {
        string p = value;

        // The cap here is 3 characters, matching this field's payload width.
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT");
        }
      }
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW
    /// </summary>
    public string TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW; }
      set
      {
        string p = value;

        // Accepts up to 7 characters. A rejected value keeps the previous one and raises no event.
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW");
        }
      }
    }

    /// <summary>
    /// gets/sets TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE
    /// </summary>
    public byte TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE; }
      set
      {
        byte p = value;
          
        // Values above 2 are clamped to 2, so setting 5 stores 2. Every value from 0 to 2 passes
        // the validator, so a store and event always follow.
        if (p > 2)
        {
          p = 2;
        }
        if (p < 0)
        {
          p = 0;
        }
        
        if (this.IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = p;
          this.OnPropertyChanged("TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE");
        }
      }
    }

    /// <summary>
    /// gets/sets ID
    /// </summary>
    public uint ID
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.ID; }
      set
      {
        uint p = value;

        // IDs above 4294967040 are clamped down to it, so uint.MaxValue stores 4294967040.
        if (p > 4294967040)
        {
          p = 4294967040;
        }
        if (p < 0)
        {
          p = 0;
        }
        
        // After the clamp every uint passes IsValidID, so the store and event always happen.
        if (this.IsValidID(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.ID = p;
          this.OnPropertyChanged("ID");
        }
      }
    }

    /// <summary>
    /// gets/sets RmrLabel
    /// </summary>
    public string RmrLabel
    {
      get { return _TIMP014CT_Beamforming_SpeakerFILTER_4.RmrLabel; }
      set
      {
        string p = value;

        // Accepts any non-null label of up to 255 characters. Null or longer text is ignored
        // without an event.
        if (this.IsValidRmrLabel(p))
        {
          _TIMP014CT_Beamforming_SpeakerFILTER_4.RmrLabel = p;
          this.OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// ParameterNumber is the parameter index written in each config line and matched by
    /// GetEPAMacroString's inner switch. MaxParameterSize is the field's width in the command
    /// payload and, for text fields, the length cap its validator enforces.
    /// </summary>
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_ParameterNumber { get { return 1; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize { get { return 3; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_PropertyID { get { return 3424; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_ParameterNumber { get { return 2; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize { get { return 10; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_PropertyID { get { return 3425; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_ParameterNumber { get { return 3; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize { get { return 7; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_PropertyID { get { return 3426; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_ParameterNumber { get { return 4; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize { get { return 7; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_PropertyID { get { return 3427; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_ParameterNumber { get { return 5; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize { get { return 3; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_PropertyID { get { return 3428; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_ParameterNumber { get { return 6; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize { get { return 7; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_PropertyID { get { return 3429; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_ParameterNumber { get { return 7; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize { get { return 6; } }
    public static uint TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_PropertyID { get { return 3430; } }
    /// <summary>
    /// ID and RmrLabel have parameter number and size 0. Neither is written as a config line or
    /// payload field, and ID's zero size adds nothing in GetEPAPayloadLength.
    /// </summary>
    public static uint ID_ParameterNumber { get { return 0; } }
    public static uint ID_MaxParameterSize { get { return 0; } }
    public static uint ID_PropertyID { get { return 4969; } }
    public static uint RmrLabel_ParameterNumber { get { return 0; } }
    public static uint RmrLabel_MaxParameterSize { get { return 0; } }
    public static uint RmrLabel_PropertyID { get { return 65538; } }
    
    /// <summary>
    /// sets the members of CTIMP014CT_Beamforming_SpeakerFILTER_4 to the default values
    /// </summary>
    public virtual void SetDefaultValues()
    {
      // Each default passes its validator, so every assignment here is stored. Each one also
      // raises PropertyChanged if a handler is attached, even when the value was already the same,
      // because setters do not compare against the old value.
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = 0;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = "";
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = "";
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = "";
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = "";
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = "";
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = 0;
      ID = 0;
      RmrLabel = "";
    }

    /// <summary>
    /// sets the values of CTIMP014CT_Beamforming_SpeakerFILTER_4 to the given values
    /// </summary>
    public void SetValues(CTIMP014CT_Beamforming_SpeakerFILTER_4 timp014ct_beamforming_speakerfilter_4)
    {
      // Copies through the setters in declaration order, so the source's values are validated
      // again. Each accepted value raises PropertyChanged, including values equal to the current
      // ones.
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW;
      TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = timp014ct_beamforming_speakerfilter_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE;
      // ID is copied too, so the copy compares equal to its source and has the same hash.
      ID = timp014ct_beamforming_speakerfilter_4.ID;
      RmrLabel = timp014ct_beamforming_speakerfilter_4.RmrLabel;
    }

    /// <summary>
    /// checks whether the given object equals this instance
    /// </summary>
    /// <param name="other">other object used to check equality</param>
    public override bool Equals(object other)
    {
      // Compares every stored field, ID and RmrLabel included; strings are compared by value
      // through ==. A null or differently typed argument fails the is test and yields false, while
      // an instance of a derived class passes the type test.
      if ((other is CTIMP014CT_Beamforming_SpeakerFILTER_4) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.ID == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.ID) &&
          (_TIMP014CT_Beamforming_SpeakerFILTER_4.RmrLabel == ((CTIMP014CT_Beamforming_SpeakerFILTER_4)other)._TIMP014CT_Beamforming_SpeakerFILTER_4.RmrLabel))
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// HashCode Function
    /// </summary>
    /// <returns>The HashCode of CTIMP014CT_Beamforming_SpeakerFILTER_4</returns>
    public override int GetHashCode()
    {
      // Uses ID alone. Instances that are Equals share an ID and therefore a hash, and instances
      // that differ only in other fields share a hash too.
      return ID.GetHashCode();
    }

    /// <summary>
    /// Checks the validity of the properties of this instance
    /// </summary>
    /// <returns>True if every property is valid otherwise false</returns>
    public virtual bool IsValid()
    {
      // Applies the setters' validators to the stored struct values. && short-circuiting stops at
      // the first failure.
      return IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE) &&
             IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY) &&
             IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN) &&
             IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE) &&
             IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT) &&
             IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW) &&
             IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE(_TIMP014CT_Beamforming_SpeakerFILTER_4.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE) &&
             IsValidID(_TIMP014CT_Beamforming_SpeakerFILTER_4.ID) &&
             IsValidRmrLabel(_TIMP014CT_Beamforming_SpeakerFILTER_4.RmrLabel);
    }

    /// <summary>
    /// Gets the command string of the EPA config file
    /// </summary>
    /// <param name="configString">the command in string form</param>
    public virtual void GetEPAConfigString(ref string configString)
    {
      // Builds the shared prefix "5,<ID>,", for example "5,12," for ID 12, and hands it to the
      // two-argument overload.
      string configBeginning = string.Format("{0},{1},", (ushort)5, this.ID);
      GetEPAConfigString(configBeginning, ref configString);
    }

    /// <summary>
    /// Gets the command string of the EPA config file
    /// </summary>
    /// <param name="configBeginning">the begining of the epa config string</param>
    /// <param name="configString">the command in string form</param>
    public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    {
      // Each line is the prefix, sub-block 5, the parameter number, the value and CRLF; with
      // prefix "5,12," and TYPE 3 the first line is "5,12,5,1,3\r\n". Lines are appended with +=,
      // so text already in configString is kept, and a null configString acts as empty.
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)1, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE);
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)2, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY);
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)3, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN);
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)4, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE);
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)5, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT);
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)6, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW);
      // ENABLE is parameter 7 and the last line. ID and RmrLabel get no line of their own; ID
      // appears only inside the prefix.
      configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)7, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE);
    }

    /// <summary>
    /// Gets the EPA group config string
    /// </summary>
    /// <param name="configString">the command in string form</param>
    public virtual void GetEPAGroupConfigString(ref string configString)
    {
      // Overwrites configString instead of appending to it: ID 12 gives "5,12", with no trailing
      // comma or line break.
      configString = string.Format("{0},{1}", (ushort)5, this.ID);
    }

    /// <summary>
    /// Gets the EPA macro string
    /// </summary>
    /// <param name="prefix">the macro prefix (Can be setParameter or getParameter)</param>
    /// <param name="subBlockNumber">the block number</param>
    /// <param name="parameterNumber">the parameter number</param> 
    /// <param name="macrostring">the macro in string form</param>
    public virtual void GetEPAMacroString(System.String prefix, System.UInt32 subBlockNumber, System.UInt32 parameterNumber, ref System.String macrostring)
    {
      // force default
      macrostring = string.Empty;

      // commonly used portion of macro
      string beginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

      // Find the specific parameter and get its string
      switch (subBlockNumber)
      {
        // Only sub-block 5 produces output. Any other subBlockNumber leaves macrostring as the
        // empty string set above.
        case 5: // Speaker FILTER n subsection
        {
          switch (parameterNumber)
          {
          case 1: // FILTER n Filter Type
            // The result holds only the prefix and the value, not the sub-block or parameter
            // number: prefix "getParameter" with parameter 1 and TYPE 3 gives "getParameter,3".
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE));
            break;
          case 2: // FILTER n FREQUENCY (CENTER/CUTOFF)
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY));
            break;
          case 3: // FILTER n GAIN
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN));
            break;
          case 4: // FILTER n SLOPE
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE));
            break;
          case 5: // FILTER n SPEAKER OR MIC FLAT
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT));
            break;
          case 6: // FILTER n Bandwidth
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW));
            break;
          case 7: // FILTER n Enable
            macrostring = string.Format("{0},{1}", prefix, (TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE));
            break;
          // Parameter numbers outside 1 to 7 leave macrostring empty.
          default:
            break;
          }
          break;
        }
        default:// nothing found
          break;
      }
    }

    /// <summary>
    /// Gets the length of the payload in byte form
    /// </summary>
    /// <param name="payloadLength">the length of the payload</param>
    public virtual void GetEPAPayloadLength(ref string payloadLength)
    {
      // Sums the fixed field widths, 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so the result does not
      // depend on the current values.
      uint length = TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize + TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize + TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize + TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize + TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize + TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize + TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize + ID_MaxParameterSize;
      // Replaces payloadLength with the decimal text of the sum, "43".
      payloadLength = string.Format("{0}", length);
    }

    /// <summary>
    /// Gets the command payload of the EPA packet
    /// </summary>
    /// <param name="payload">the payload in string form</param>
    public virtual void GetEPACommandPayload(ref string payload)
    {
      // The fields are appended in the same order SetEPACommandPayload reads them back, starting
      // with TYPE and ending with ENABLE. Numbers go through ConvertNumberToString with their
      // MaxParameterSize, and text fields are padded with NUL characters to their MaxParameterSize.
      payload += C1Packet.ConvertNumberToString(this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE, TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE.ToString().Length);
      // PadRight only lengthens a string. The setter caps FCY at 10 characters, so this segment is
      // always exactly 10 wide: "1000", for example, becomes "1000" plus six NUL characters.
      payload += this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY.PadRight((int)TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize, (char)0x00);
      payload += this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize, (char)0x00);
      payload += this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize, (char)0x00);
      payload += this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT.PadRight((int)TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize, (char)0x00);
      payload += this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW.PadRight((int)TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize, (char)0x00);
      // The third argument is the value's count of decimal digits, for example 1 for ENABLE 2 and
      // 2 for TYPE 11.
      payload += C1Packet.ConvertNumberToString(this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE, TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize, this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE.ToString().Length);
    }

    /// <summary>
    /// Sets the values of this instance form the payload given
    /// </summary>
    /// <param name="payload">the payload in string form</param>
    public virtual void SetEPACommandPayload(string payload)
    {
      int offset = 0;
      string substringPayload;
      
      // offset is passed by reference so the number reader can move it past the TYPE field, and
      // the text fields below start wherever it leaves off. Convert.ToByte throws if the result
      // cannot become a byte, and a value that fits but exceeds 11 is clamped by the setter.
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize));
      // Each text field is cut at a fixed width written as a quotient equal to its
      // MaxParameterSize: 100 / 10 = 10 for FCY, then 7, 7, 3 and 7. Substring throws
      // ArgumentOutOfRangeException if the payload is shorter than offset plus width.
      substringPayload = payload.Substring(offset, (100 / 10));
      // Trim removes NUL padding from both ends, so "1000" plus six NULs reads back as "1000". The
      // trimmed text is at most 10 characters, so the setter accepts it.
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = substringPayload.Trim((char)0x00);
      // The offset advances by hand after each text field. If the number reader leaves offset at
      // 3, FCY spans 3–12, GAIN 13–19, SLOPE 20–26, SFT 27–29 and BW 30–36, and ENABLE starts at
      // 37, which with its 6 characters matches the 43 from GetEPAPayloadLength.
      offset += 10;
      substringPayload = payload.Substring(offset, (70 / 10));
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = substringPayload.Trim((char)0x00);
      offset += 7;
      substringPayload = payload.Substring(offset, (70 / 10));
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = substringPayload.Trim((char)0x00);
      offset += 7;
      // SFT is the narrowest text field at 3 characters, and the offset moves by 3 after it.
      substringPayload = payload.Substring(offset, (30 / 10));
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = substringPayload.Trim((char)0x00);
      offset += 3;
      substringPayload = payload.Substring(offset, (70 / 10));
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = substringPayload.Trim((char)0x00);
      offset += 7;
      // ENABLE is read last with the same reader. A value that fits a byte but exceeds 2 is
      // clamped to 2 by the setter.
      this.TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
    }

    #region Properties Validation
    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_type">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE(byte timp014ct_beamforming_speakerfilter_4_filter_4_type)
    {
      bool valueIsValid = true;
      
      // Accepts 0 through 11 inclusive. Since the argument is a byte, every value in that range
      // passes both tests.
      if (timp014ct_beamforming_speakerfilter_4_filter_4_type < 0 || timp014ct_beamforming_speakerfilter_4_filter_4_type > 11)
      {
        valueIsValid = false;
      }
      else if (timp014ct_beamforming_speakerfilter_4_filter_4_type % 1 != 0 && timp014ct_beamforming_speakerfilter_4_filter_4_type != 11)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_fcy">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY(string timp014ct_beamforming_speakerfilter_4_filter_4_fcy)
    {
      bool valueIsValid = true;
      
      // Null fails, and any length from 0 to 10 passes. The empty string is therefore valid, and
      // an 11-character string such as "12345678901" is not.
      if (timp014ct_beamforming_speakerfilter_4_filter_4_fcy == null || timp014ct_beamforming_speakerfilter_4_filter_4_fcy.Length < 0x00 || timp014ct_beamforming_speakerfilter_4_filter_4_fcy.Length > 10)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_gain">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN(string timp014ct_beamforming_speakerfilter_4_filter_4_gain)
    {
      bool valueIsValid = true;
      
      // Null fails, and lengths 0 to 7 pass, matching GAIN's payload width.
      if (timp014ct_beamforming_speakerfilter_4_filter_4_gain == null || timp014ct_beamforming_speakerfilter_4_filter_4_gain.Length < 0x00 || timp014ct_beamforming_speakerfilter_4_filter_4_gain.Length > 7)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_slope">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE(string timp014ct_beamforming_speakerfilter_4_filter_4_slope)
    {
      bool valueIsValid = true;
      
      if (timp014ct_beamforming_speakerfilter_4_filter_4_slope == null || timp014ct_beamforming_speakerfilter_4_filter_4_slope.Length < 0x00 || timp014ct_beamforming_speakerfilter_4_filter_4_slope.Length > 7)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_sft">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT(string timp014ct_beamforming_speakerfilter_4_filter_4_sft)
    {
      bool valueIsValid = true;
      
      // Null fails, and lengths 0 to 3 pass, matching SFT's payload width.
      if (timp014ct_beamforming_speakerfilter_4_filter_4_sft == null || timp014ct_beamforming_speakerfilter_4_filter_4_sft.Length < 0x00 || timp014ct_beamforming_speakerfilter_4_filter_4_sft.Length > 3)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_bw">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW(string timp014ct_beamforming_speakerfilter_4_filter_4_bw)
    {
      bool valueIsValid = true;
      
      // Null fails, and lengths 0 to 7 pass, matching BW's payload width.
      if (timp014ct_beamforming_speakerfilter_4_filter_4_bw == null || timp014ct_beamforming_speakerfilter_4_filter_4_bw.Length < 0x00 || timp014ct_beamforming_speakerfilter_4_filter_4_bw.Length > 7)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="timp014ct_beamforming_speakerfilter_4_filter_4_enable">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidTIMP014CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE(byte timp014ct_beamforming_speakerfilter_4_filter_4_enable)
    {
      bool valueIsValid = true;
      
      // Accepts 0, 1 and 2. Every byte in that range passes both tests.
      if (timp014ct_beamforming_speakerfilter_4_filter_4_enable < 0 || timp014ct_beamforming_speakerfilter_4_filter_4_enable > 2)
      {
        valueIsValid = false;
      }
      else if (timp014ct_beamforming_speakerfilter_4_filter_4_enable % 1 != 0 && timp014ct_beamforming_speakerfilter_4_filter_4_enable != 2)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="id">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidID(uint id)
    {
      bool valueIsValid = true;
      
      // Accepts 0 through 4294967040 inclusive, the same bound the ID setter clamps to.
      if (id < 0 || id > 4294967040)
      {
        valueIsValid = false;
      }
      else if (id % 1 != 0 && id != 4294967040)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }

    /// <summary>
    /// checks the validity of the given value
    /// </summary>
    /// <param name="rmrlabel">value to be validated</param>
    /// <returns>True if valid otherwise false</returns>
    protected bool IsValidRmrLabel(string rmrlabel)
    {
      bool valueIsValid = true;
      
      // Null fails, and any length from 0 to 255 passes, so an empty label is valid.
      if (rmrlabel == null || rmrlabel.Length < 0x00 || rmrlabel.Length > 255)
      {
        valueIsValid = false;
      }

      return valueIsValid;
    }
    #endregion

    #region INotifyPropertyChanged Members
    /// <summary>
    /// Occurs when a property's value changes
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Call this to notify that a property changed
    /// </summary>
    /// <param name="name">name of property that changed</param>
    protected virtual void OnPropertyChanged(string name)
    {
      // Raises the event only when a handler is attached and _SendNotification is true. The sender
      // is this instance, and the name is the string the setter passes.
      if (this.PropertyChanged != null && _SendNotification)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(name));
      }
    }
    #endregion

  }
}
