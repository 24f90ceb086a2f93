/*
 * Holds six settings: four numeric parameters, numbered 1 to 4 under sub-block 12, plus an ID and
 * a text label. Every public setter clamps the incoming value to its range, checks it with the
 * matching IsValid method, and only then stores it and raises PropertyChanged, so constructors,
 * SetValues and SetEPACommandPayload all pass through the same rules. The stored values are
 * written out as comma-separated configuration lines, macro strings and a packed command payload
 * through C1Packet, and SetEPACommandPayload reads that payload back in the same field order.
 * Equals compares all six stored fields, while GetHashCode uses only the ID.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
  public class CTIMP014MicrophoneSIG_GEN : System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Backing storage for all six properties; Pack = 1 lays the fields out in declared order with
    /// no padding between them.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private struct STIMP014MicrophoneSIG_GEN
    {
      public System.Byte TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE;
      public System.UInt16 TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY;
      public System.Byte TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE;
      public System.Decimal TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN;
      public System.UInt32 ID;
      public System.String RmrLabel;
    };

    private STIMP014MicrophoneSIG_GEN _TIMP014MicrophoneSIG_GEN;

    protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
    protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();

    /// <summary>
    /// The label is set directly before SetDefaultValues runs because a string field in a new
    /// struct starts as null.
    /// </summary>
    public CTIMP014MicrophoneSIG_GEN()
    {
      // initialize strings

      _TIMP014MicrophoneSIG_GEN.RmrLabel = string.Empty;

      // end initialize strings

      SetDefaultValues();
    }

    /// <summary>
    /// this() runs first and applies the defaults, then SetValues copies each value through the
    /// setters, so the copy is clamped and validated again rather than copied raw.
    /// </summary>
    public CTIMP014MicrophoneSIG_GEN(CTIMP014MicrophoneSIG_GEN timp014microphonesig_gen)
      : this()
    {
      SetValues(timp014microphonesig_gen);
    }

    ~CTIMP014MicrophoneSIG_GEN()
    {
    }

    public System.Byte TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE
    {
      get
      {
        return _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE;
      }

      // A value above 5 becomes 5 and a value of 0 becomes 1, so for example 9 is stored as 5.
      set
      {
        System.Byte val = value;

        if (val > (System.Byte)5)
        {
          val = (System.Byte)5;
        }

        if (val < (System.Byte)1)
        {
          val = (System.Byte)1;
        }

        // When the check fails, the old value stays in place and no notification is raised; when
        // it passes, PropertyChanged fires even if the value did not change.
        if (IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE(val))
        {
          _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE = val;
          OnPropertyChanged("TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE");
        }
      }
    }

    public System.UInt16 TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY
    {
      get
      {
        return _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY;
      }

      // Clamped to 20..24000, for example 30000 is stored as 24000 and 5 as 20.
      set
      {
        System.UInt16 val = value;

        if (val > (System.UInt16)24000)
        {
          val = (System.UInt16)24000;
        }

        if (val < (System.UInt16)20)
        {
          val = (System.UInt16)20;
        }

        if (IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_FCY(val))
        {
          _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY = val;
          OnPropertyChanged("TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY");
        }
      }
    }

    public System.Byte TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE
    {
      get
      {
        return _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE;
      }

      // Anything above 2 is stored as 2, for example 7 becomes 2.
      set
      {
        System.Byte val = value;

        if (val > (System.Byte)2)
        {
          val = (System.Byte)2;
        }

        if (val < (System.Byte)0)
        {
          val = (System.Byte)0;
        }

        if (IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE(val))
        {
          _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE = val;
          OnPropertyChanged("TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE");
        }
      }
    }

    public System.Decimal TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN
    {
      get
      {
        return _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN;
      }

      // Clamping keeps the decimal scale of the limit, so 25 is stored as 20.000 and -80 as
      // -65.000. A value inside the range must still be a multiple of 0.5 to pass the validator,
      // so 1.25 is ignored and 1.5 is kept.
      set
      {
        System.Decimal val = value;

        if (val > (System.Decimal)20.000m)
        {
          val = (System.Decimal)20.000m;
        }

        if (val < (System.Decimal)(-65.000m))
        {
          val = (System.Decimal)(-65.000m);
        }

        if (IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN(val))
        {
          _TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN = val;
          OnPropertyChanged("TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN");
        }
      }
    }

    public System.UInt32 ID
    {
      get
      {
        return _TIMP014MicrophoneSIG_GEN.ID;
      }

      // The upper clamp 0xffffff00 is the same number as the 4294967040 limit in IsValidID, so a
      // clamped value always passes.
      set
      {
        System.UInt32 val = value;

        if (val > (System.UInt32)0xffffff00)
        {
          val = (System.UInt32)0xffffff00;
        }

        if (val < (System.UInt32)0)
        {
          val = (System.UInt32)0;
        }

        if (IsValidID(val))
        {
          _TIMP014MicrophoneSIG_GEN.ID = val;
          OnPropertyChanged("ID");
        }
      }
    }

    public System.String RmrLabel
    {
      get
      {
        return _TIMP014MicrophoneSIG_GEN.RmrLabel;
      }

      // There is no clamp here, so a null label or one longer than 255 characters is ignored and
      // the previous label stays.
      set
      {
        System.String val = value;

        if (IsValidRmrLabel(val))
        {
          _TIMP014MicrophoneSIG_GEN.RmrLabel = val;
          OnPropertyChanged("RmrLabel");
        }
      }
    }

    /// <summary>
    /// The ParameterNumber values 1 to 4 are the same indexes that GetEPAConfigString and
    /// GetEPAMacroString use for the four numeric fields. MaxParameterSize is the width passed to
    /// C1Packet and summed by GetEPAPayloadLength.
    /// </summary>
    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE_ParameterNumber
    {
      get
      {
        return 1;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE_MaxParameterSize
    {
      get
      {
        return 3;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE_PropertyID
    {
      get
      {
        return 123;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY_ParameterNumber
    {
      get
      {
        return 2;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY_MaxParameterSize
    {
      get
      {
        return 10;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY_PropertyID
    {
      get
      {
        return 124;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE_ParameterNumber
    {
      get
      {
        return 3;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE_MaxParameterSize
    {
      get
      {
        return 3;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE_PropertyID
    {
      get
      {
        return 125;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN_ParameterNumber
    {
      get
      {
        return 4;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN_MaxParameterSize
    {
      get
      {
        return 7;
      }
    }

    public static System.UInt32 TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN_PropertyID
    {
      get
      {
        return 126;
      }
    }

    /// <summary>
    /// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
    /// length and never appear in the payload itself.
    /// </summary>
    public static System.UInt32 ID_ParameterNumber
    {
      get
      {
        return 0;
      }
    }

    public static System.UInt32 ID_MaxParameterSize
    {
      get
      {
        return 0;
      }
    }

    public static System.UInt32 ID_PropertyID
    {
      get
      {
        return 3413;
      }
    }

    public static System.UInt32 RmrLabel_ParameterNumber
    {
      get
      {
        return 0;
      }
    }

    public static System.UInt32 RmrLabel_MaxParameterSize
    {
      get
      {
        return 0;
      }
    }

    public static System.UInt32 RmrLabel_PropertyID
    {
      get
      {
        return 65538;
      }
    }

    /// <summary>
    /// Virtual and called from the constructor. The defaults go through the setters and all lie
    /// inside their ranges, for example frequency 1000 falls within 20..24000.
    /// </summary>
    public virtual void SetDefaultValues()
    {
        TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE = 1;
        TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY = 1000;
        TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE = 0;
        TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN = 0.0m;
        ID = 0;
        RmrLabel = "";
    }

    /// <summary>
    /// Each value is assigned through its public setter, which raises a notification per field. A
    /// null argument throws NullReferenceException on the first read.
    /// </summary>
    public void SetValues(CTIMP014MicrophoneSIG_GEN timp014microphonesig_gen)
    {
        TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE = timp014microphonesig_gen.TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE;
        TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY = timp014microphonesig_gen.TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY;
        TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE = timp014microphonesig_gen.TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE;
        TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN = timp014microphonesig_gen.TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN;
        ID = timp014microphonesig_gen.ID;
        RmrLabel = timp014microphonesig_gen.RmrLabel;
    }

    /// <summary>
    /// This reads the private struct fields of both objects directly, and the label comparison uses
    /// string ==, which compares by value.
    /// </summary>
    public override bool Equals(object other)
    {
        return
            (other is CTIMP014MicrophoneSIG_GEN) &&
            (_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE == ((CTIMP014MicrophoneSIG_GEN)other)._TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE) &&
            (_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY == ((CTIMP014MicrophoneSIG_GEN)other)._TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY) &&
            (_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE == ((CTIMP014MicrophoneSIG_GEN)other)._TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE) &&
            (_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN == ((CTIMP014MicrophoneSIG_GEN)other)._TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN) &&
            (_TIMP014MicrophoneSIG_GEN.ID == ((CTIMP014MicrophoneSIG_GEN)other)._TIMP014MicrophoneSIG_GEN.ID) &&
            (_TIMP014MicrophoneSIG_GEN.RmrLabel == ((CTIMP014MicrophoneSIG_GEN)other)._TIMP014MicrophoneSIG_GEN.RmrLabel) &&
            true;
    }

    /// <summary>
    /// Hashing only the ID stays consistent with Equals, because equal objects must have equal IDs.
    /// </summary>
    public override int GetHashCode()
    {
        return ID.GetHashCode();
    }

    /// <summary>
    /// Applies the same checks the setters use to the values that are currently stored.
    /// </summary>
    public virtual bool IsValid()
    {
      return
        IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE(_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE) &&
        IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_FCY(_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY) &&
        IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE(_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE) &&
        IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN(_TIMP014MicrophoneSIG_GEN.TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN) &&
        IsValidID(_TIMP014MicrophoneSIG_GEN.ID) &&
        IsValidRmrLabel(_TIMP014MicrophoneSIG_GEN.RmrLabel);
    }

    /// <summary>
    /// Builds the prefix "12,&lt;ID&gt;,", so an ID of 7 gives "12,7,", and delegates to the
    /// overload that appends the lines.
    /// </summary>
    public virtual void GetEPAConfigString(ref System.String configString)
    {
      System.String configBeginning = String.Format("{0},{1},", (System.UInt16)12, ID);

      GetEPAConfigString(configBeginning, ref configString);
    }

    /// <summary>
    /// Appends one CRLF-terminated line per numeric field to the existing string and does not clear
    /// it first. With ID 7 and type 1, the first line is "12,7,12,1,1". Only the gain is formatted
    /// with the invariant culture, so its decimal point is always '.'; a clamped gain appears as
    /// "12,7,12,4,20.000".
    /// </summary>
    public virtual void GetEPAConfigString(System.String configBeginning, ref System.String configString)
    {

      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)12, (System.UInt16)1, TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)12, (System.UInt16)2, TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY);
      configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)12, (System.UInt16)3, TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE);
      configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)12, (System.UInt16)4, TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN);
    }

    /// <summary>
    /// Unlike GetEPAConfigString, this replaces configString instead of appending to it, for
    /// example giving "12,7".
    /// </summary>
    public virtual void GetEPAGroupConfigString(ref System.String configString)
    {
        configString = String.Format("{0},{1}", (System.UInt16)12, ID);
    }

    /// <summary>
    /// The output is cleared first, so any sub-block other than 12, or any parameter number outside
    /// 1 to 4, returns an empty string. For example, prefix "M" with parameter 2 and frequency 1000
    /// gives "M,1000".
    /// </summary>
    public virtual void GetEPAMacroString(System.String prefix, System.UInt32 subBlockNumber, System.UInt32 parameterNumber, ref System.String macrostring)
    {
      macrostring = String.Empty;

      if (subBlockNumber == (System.UInt32)12)
      {
        switch (parameterNumber)
        {
          case (System.UInt32)1:
            macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE);
            break;
          case (System.UInt32)2:
            macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY);
            break;
          case (System.UInt32)3:
            macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE);
            break;
          case (System.UInt32)4:
            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN);
            break;
        }
      }
    }

    /// <summary>
    /// Sums the widths 3 + 10 + 3 + 7 + 0 and returns "23". The label is not part of the sum.
    /// </summary>
    public virtual void GetEPAPayloadLength(ref System.String payloadLength)
    {
      System.UInt32 expectedLength = TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE_MaxParameterSize +
                  TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY_MaxParameterSize +
                  TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE_MaxParameterSize +
                  TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN_MaxParameterSize +
                  ID_MaxParameterSize;

      payloadLength = String.Format("{0}", expectedLength);
    }

    public virtual void GetEPACommandPayload(ref System.String payload)
    {
        // Fields are written in the order type, frequency, enable, gain. SetEPACommandPayload
        // reads them back in this same order, so changing one order requires changing the other.
        payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE, TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE_MaxParameterSize, TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE.ToString().Length);
        payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY, TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY_MaxParameterSize, TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY.ToString().Length);
        payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE, TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE_MaxParameterSize, TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE.ToString().Length);
        payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN, TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN_MaxParameterSize, TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN.ToString().Length);
    }

    /// <summary>
    /// offset starts at 0 and each ConvertStringToNumber call advances it by ref, so the fields
    /// must be read in exactly this order. Each result goes through a setter, which clamps and
    /// validates it. Convert.ToByte and Convert.ToUInt16 throw OverflowException for values outside
    /// their type's range before any clamp can apply, for example a type read as 300.
    /// </summary>
    public virtual void SetEPACommandPayload(System.String payload)
    {
      System.Int32 offset = 0;

      TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE_MaxParameterSize));
      TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY = System.Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014MicrophoneSIG_GEN_SIG_GEN_FCY_MaxParameterSize));
      TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE_MaxParameterSize));
      TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN_MaxParameterSize);
    }

    /// <summary>
    /// Accepts only 1 through 5. The setter's clamp means any byte it stores already falls in this
    /// range.
    /// </summary>
    protected System.Boolean IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_TYPE(System.Byte timp014microphonesig_gen_sig_gen_type)
    {
      System.Boolean valid = true;

      // check range
      if ((timp014microphonesig_gen_sig_gen_type < 1) || (timp014microphonesig_gen_sig_gen_type > 5))
      {
        valid = false;
      }
      else if (((timp014microphonesig_gen_sig_gen_type - 1) % 1.0) != 0)
      {
        if (timp014microphonesig_gen_sig_gen_type != 5)
        {
          valid = false;
        }
      }

      return valid;
    }

    /// <summary>
    /// Accepts 20 through 24000 inclusive.
    /// </summary>
    protected System.Boolean IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_FCY(System.UInt16 timp014microphonesig_gen_sig_gen_fcy)
    {
      System.Boolean valid = true;

      // check range
      if ((timp014microphonesig_gen_sig_gen_fcy < 20) || (timp014microphonesig_gen_sig_gen_fcy > 24000))
      {
        valid = false;
      }
      else if (((timp014microphonesig_gen_sig_gen_fcy - 20) % 1.0) != 0)
      {
        if (timp014microphonesig_gen_sig_gen_fcy != 24000)
        {
          valid = false;
        }
      }

      return valid;
    }

    /// <summary>
    /// Accepts 0, 1 or 2.
    /// </summary>
    protected System.Boolean IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_ENABLE(System.Byte timp014microphonesig_gen_sig_gen_enable)
    {
      System.Boolean valid = true;

      // check range
      if ((timp014microphonesig_gen_sig_gen_enable < 0) || (timp014microphonesig_gen_sig_gen_enable > 2))
      {
        valid = false;
      }
      else if ((timp014microphonesig_gen_sig_gen_enable % 1.0) != 0)
      {
        if (timp014microphonesig_gen_sig_gen_enable != 2)
        {
          valid = false;
        }
      }

      return valid;
    }

    /// <summary>
    /// The gain is scaled by 1000 and rounded to an Int64, so the checks work in thousandths. The
    /// range is -65000..20000, and the scaled value must be a multiple of 500, which means steps of
    /// 0.5. For example, -3.5 gives -3500, which divides by 500 and is valid, while 1.25 gives
    /// 1250, which leaves 250 and is rejected. The value 20 itself is always allowed.
    /// </summary>
    protected System.Boolean IsValidTIMP014MicrophoneSIG_GEN_SIG_GEN_GAIN(System.Decimal timp014microphonesig_gen_sig_gen_gain)
    {
      System.Boolean valid = true;

      // check range
      if ((System.Convert.ToInt64(timp014microphonesig_gen_sig_gen_gain * (System.Decimal)1000) < System.Convert.ToInt64((System.Decimal)(-65000))) || 
          (System.Convert.ToInt64(timp014microphonesig_gen_sig_gen_gain * (System.Decimal)1000) > System.Convert.ToInt64((System.Decimal)20000)))
      {
        valid = false;
      }
      else if ((System.Convert.ToInt64(timp014microphonesig_gen_sig_gen_gain * (System.Decimal)1000) % System.Convert.ToInt64((System.Decimal)500)) != 0)
      {
        if (timp014microphonesig_gen_sig_gen_gain != (System.Decimal)20)
        {
          valid = false;
        }
      }

      return valid;
    }

    /// <summary>
    /// Accepts any value up to 4294967040.
    /// </summary>
    protected System.Boolean IsValidID(System.UInt32 id)
    {
      System.Boolean valid = true;

      // check range
      if ((id < 0) || (id > 4294967040))
      {
        valid = false;
      }
      else if ((id % 1.0) != 0)
      {
        if (id != 4294967040)
        {
          valid = false;
        }
      }

      return valid;
    }

    /// <summary>
    /// A label is valid when it is not null and has at most 255 characters, so the empty default is
    /// valid.
    /// </summary>
    protected System.Boolean IsValidRmrLabel(System.String rmrlabel)
    {
      System.Boolean valid = true;

      // check range including restriction size
      if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
      {
        valid = false;
      }

      return valid;
    }

    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// The event is raised only when there are subscribers and _SendNotification is true.
    /// </summary>
    protected virtual void OnPropertyChanged(String name)
    {
      if (PropertyChanged != null && this._SendNotification)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
    }

    /// <summary>
    /// Starts true; no member of this class sets it to false.
    /// </summary>
    private Boolean _SendNotification = true;
  }
}
