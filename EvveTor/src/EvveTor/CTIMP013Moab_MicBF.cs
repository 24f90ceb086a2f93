/*
 * Holds one settings record of thirteen values (a mode byte, six zone bytes, four text fields, a
 * numeric ID and a label) and converts it to and from text formats keyed to sub-block 7. Each
 * property setter clamps or validates its input, writes into a single private struct and raises
 * PropertyChanged. SetDefaultValues, SetValues and SetEPACommandPayload all assign through those
 * setters, so the same rules apply to defaults, copies and parsed input. The static
 * ParameterNumber, MaxParameterSize and PropertyID members describe each field. The EPA methods
 * use parameter numbers 1 to 9 as line and switch keys and use the sizes as fixed widths in the
 * command payload.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EvveTor
{

    /// <summary>
    /// Change notification is per property: every accepted assignment raises PropertyChanged with
    /// the property's own name, even when the new value equals the old one.
    /// </summary>
    public class CTIMP013Moab_MicBF: INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding
        /// between them. All stored values live here, and the public properties, Equals and IsValid
        /// read these fields directly rather than keeping separate backing fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP013Moab_MicBF{
        public Byte TIMP013Moab_MicBF_BF_BF_MODE;
        public Byte TIMP013Moab_MicBF_BF_ZONE_1;
        public Byte TIMP013Moab_MicBF_BF_ZONE_2;
        public Byte TIMP013Moab_MicBF_BF_ZONE_3;
        public Byte TIMP013Moab_MicBF_BF_ZONE_4;
        public Byte TIMP013Moab_MicBF_BF_ZONE_5;
        public Byte TIMP013Moab_MicBF_BF_ZONE_6;
        public String TIMP013Moab_MicBF_BF_MUTE_ON;
        public String TIMP013Moab_MicBF_BF_MUTE_OFF;
        public String TIMP013Moab_MicBF_BF_SER_NUMBER;
        public String TIMP013Moab_MicBF_BF_PCB_NUMBER;
        public UInt32 ID;
        public String RmrLabel;
        }
    protected List<XElement> _UnknownNodes = new List<XElement>();
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
    /// <summary>
    /// The one instance of the value struct; because it is a struct field, the setters modify it in
    /// place rather than replacing a reference.
    /// </summary>
    private STIMP013Moab_MicBF _TIMP013Moab_MicBF;
    /// <summary>
    /// Gate checked by OnPropertyChanged in addition to the subscriber test; it starts as true, so
    /// notifications are raised by default.
    /// </summary>
    private bool _SendNotification = true;


    /// <summary>
    /// The text fields are set to String.Empty before the virtual SetDefaultValues runs, so they
    /// are non-null even if an override of SetDefaultValues skips them. Events raised during
    /// construction reach no one, since nothing can have subscribed yet.
    /// </summary>
    public CTIMP013Moab_MicBF()
    {
        _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_ON = String.Empty;
        _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_OFF = String.Empty;
        _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_SER_NUMBER = String.Empty;
        _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_PCB_NUMBER = String.Empty;
        _TIMP013Moab_MicBF.RmrLabel = String.Empty;

        SetDefaultValues();
    }

    /// <summary>
    /// Chaining to this() first applies the defaults, then SetValues copies through the setters.
    /// Any source value the setters reject leaves the default in place. A null source throws inside
    /// SetValues.
    /// </summary>
    public CTIMP013Moab_MicBF(CTIMP013Moab_MicBF timp013moab_micbf):
    this()
    {
        SetValues(timp013moab_micbf);
    }

    ~CTIMP013Moab_MicBF()
    {
    }

    /// <summary>
    /// Clamps to the range 2..3 before validating, so any byte is accepted. For example, 7 is
    /// stored as 3 and 0 is stored as 2, and both raise the event.
    /// </summary>
    public Byte TIMP013Moab_MicBF_BF_BF_MODE
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_BF_MODE; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(3))
            {
                value = (Byte)(3);
            }
            if (value < (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (IsValidTIMP013Moab_MicBF_BF_BF_MODE(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_BF_MODE = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_BF_MODE");
            }
        }
    }
    /// <summary>
    /// Clamps to the range 0..2, for example 5 becomes 2. The lower test can never change a byte,
    /// so in practice only the upper clamp matters. The same pattern holds for zones 2 to 6 below.
    /// </summary>
    public Byte TIMP013Moab_MicBF_BF_ZONE_1
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_1; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (value < (Byte)(0))
            {
                value = (Byte)(0);
            }
            if (IsValidTIMP013Moab_MicBF_BF_ZONE_1(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_1 = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_ZONE_1");
            }
        }
    }
    public Byte TIMP013Moab_MicBF_BF_ZONE_2
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_2; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (value < (Byte)(0))
            {
                value = (Byte)(0);
            }
            if (IsValidTIMP013Moab_MicBF_BF_ZONE_2(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_2 = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_ZONE_2");
            }
        }
    }
    public Byte TIMP013Moab_MicBF_BF_ZONE_3
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_3; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (value < (Byte)(0))
            {
                value = (Byte)(0);
            }
            if (IsValidTIMP013Moab_MicBF_BF_ZONE_3(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_3 = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_ZONE_3");
            }
        }
    }
    public Byte TIMP013Moab_MicBF_BF_ZONE_4
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_4; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (value < (Byte)(0))
            {
                value = (Byte)(0);
            }
            if (IsValidTIMP013Moab_MicBF_BF_ZONE_4(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_4 = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_ZONE_4");
            }
        }
    }
    public Byte TIMP013Moab_MicBF_BF_ZONE_5
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_5; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (value < (Byte)(0))
            {
                value = (Byte)(0);
            }
            if (IsValidTIMP013Moab_MicBF_BF_ZONE_5(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_5 = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_ZONE_5");
            }
        }
    }
    public Byte TIMP013Moab_MicBF_BF_ZONE_6
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_6; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (Byte)(2))
            {
                value = (Byte)(2);
            }
            if (value < (Byte)(0))
            {
                value = (Byte)(0);
            }
            if (IsValidTIMP013Moab_MicBF_BF_ZONE_6(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_6 = (Byte)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_ZONE_6");
            }
        }
    }
    /// <summary>
    /// Unlike the numeric setters, the text setters do no clamping or truncation. A null value or a
    /// value longer than 200 characters fails validation and is dropped silently, with no event and
    /// the old value kept.
    /// </summary>
    public String TIMP013Moab_MicBF_BF_MUTE_ON
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_ON; }
        set
        {
            if (IsValidTIMP013Moab_MicBF_BF_MUTE_ON(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_ON = (String)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_MUTE_ON");
            }
        }
    }
    public String TIMP013Moab_MicBF_BF_MUTE_OFF
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_OFF; }
        set
        {
            if (IsValidTIMP013Moab_MicBF_BF_MUTE_OFF(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_OFF = (String)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_MUTE_OFF");
            }
        }
    }
    /// <summary>
    /// The serial-number text is limited to 13 characters. Longer input is ignored, not cut down,
    /// so the previous value stays.
    /// </summary>
    public String TIMP013Moab_MicBF_BF_SER_NUMBER
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_SER_NUMBER; }
        set
        {
            if (IsValidTIMP013Moab_MicBF_BF_SER_NUMBER(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_SER_NUMBER = (String)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_SER_NUMBER");
            }
        }
    }
    public String TIMP013Moab_MicBF_BF_PCB_NUMBER
    {
        get { return _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_PCB_NUMBER; }
        set
        {
            if (IsValidTIMP013Moab_MicBF_BF_PCB_NUMBER(value))
            {
                _TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_PCB_NUMBER = (String)(value);

                OnPropertyChanged("TIMP013Moab_MicBF_BF_PCB_NUMBER");
            }
        }
    }
    /// <summary>
    /// Values above 4294967040 are lowered to 4294967040, so the top UInt32 values cannot be
    /// stored. For example, UInt32.MaxValue is stored as 4294967040.
    /// </summary>
    public UInt32 ID
    {
        get { return _TIMP013Moab_MicBF.ID; }
        set
        {
            //  Force the value to comply to the Range: Min to Max
            if (value > (UInt32)(4294967040))
            {
                value = (UInt32)(4294967040);
            }
            if (value < (UInt32)(0))
            {
                value = (UInt32)(0);
            }
            if (IsValidID(value))
            {
                _TIMP013Moab_MicBF.ID = (UInt32)(value);

                OnPropertyChanged("ID");
            }
        }
    }
    /// <summary>
    /// Accepts any non-null string of up to 255 characters; other input is ignored, leaving the
    /// current label.
    /// </summary>
    public String RmrLabel
    {
        get { return _TIMP013Moab_MicBF.RmrLabel; }
        set
        {
            if (IsValidRmrLabel(value))
            {
                _TIMP013Moab_MicBF.RmrLabel = (String)(value);

                OnPropertyChanged("RmrLabel");
            }
        }
    }

        /// <summary>
        /// For each field, the ParameterNumber matches the index written by GetEPAConfigString and
        /// the switch case in GetEPAMacroString. MaxParameterSize is the field's width in the
        /// command payload and feeds GetEPAPayloadLength.
        /// </summary>
        public static UInt32 TIMP013Moab_MicBF_BF_BF_MODE_ParameterNumber { get { return 1; } }
        public static UInt32 TIMP013Moab_MicBF_BF_BF_MODE_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_BF_MODE_PropertyID { get { return 3525; } }

        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_1_ParameterNumber { get { return 2; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_1_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_1_PropertyID { get { return 3526; } }

        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_2_ParameterNumber { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_2_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_2_PropertyID { get { return 3527; } }

        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_3_ParameterNumber { get { return 4; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_3_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_3_PropertyID { get { return 3528; } }

        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_4_ParameterNumber { get { return 5; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_4_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_4_PropertyID { get { return 3529; } }

        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_5_ParameterNumber { get { return 6; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_5_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_5_PropertyID { get { return 3530; } }

        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_6_ParameterNumber { get { return 7; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_6_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP013Moab_MicBF_BF_ZONE_6_PropertyID { get { return 3531; } }

        /// <summary>
        /// The text fields use widths of 200, 200, 13 and 13. These equal both the length limits in
        /// their validators and the literal index steps in SetEPACommandPayload, so all three must
        /// change together.
        /// </summary>
        public static UInt32 TIMP013Moab_MicBF_BF_MUTE_ON_ParameterNumber { get { return 8; } }
        public static UInt32 TIMP013Moab_MicBF_BF_MUTE_ON_MaxParameterSize { get { return 200; } }
        public static UInt32 TIMP013Moab_MicBF_BF_MUTE_ON_PropertyID { get { return 3532; } }

        public static UInt32 TIMP013Moab_MicBF_BF_MUTE_OFF_ParameterNumber { get { return 9; } }
        public static UInt32 TIMP013Moab_MicBF_BF_MUTE_OFF_MaxParameterSize { get { return 200; } }
        public static UInt32 TIMP013Moab_MicBF_BF_MUTE_OFF_PropertyID { get { return 3533; } }

        public static UInt32 TIMP013Moab_MicBF_BF_SER_NUMBER_ParameterNumber { get { return 10; } }
        public static UInt32 TIMP013Moab_MicBF_BF_SER_NUMBER_MaxParameterSize { get { return 13; } }
        public static UInt32 TIMP013Moab_MicBF_BF_SER_NUMBER_PropertyID { get { return 3534; } }

        public static UInt32 TIMP013Moab_MicBF_BF_PCB_NUMBER_ParameterNumber { get { return 11; } }
        public static UInt32 TIMP013Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize { get { return 13; } }
        public static UInt32 TIMP013Moab_MicBF_BF_PCB_NUMBER_PropertyID { get { return 3535; } }

        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0, so neither contributes to the
        /// payload length and neither appears in the numbered EPA output.
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return 0; } }
        public static UInt32 ID_MaxParameterSize { get { return 0; } }
        public static UInt32 ID_PropertyID { get { return 4969; } }

        public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static UInt32 RmrLabel_PropertyID { get { return 65538; } }

        /// <summary>
        /// Assigns through the setters, so the defaults go through clamping and validation and
        /// raise PropertyChanged for each property. The mode default is 2, the lowest value the
        /// mode setter allows.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013Moab_MicBF_BF_BF_MODE = 2;
            TIMP013Moab_MicBF_BF_ZONE_1 = 1;
            TIMP013Moab_MicBF_BF_ZONE_2 = 1;
            TIMP013Moab_MicBF_BF_ZONE_3 = 1;
            TIMP013Moab_MicBF_BF_ZONE_4 = 1;
            TIMP013Moab_MicBF_BF_ZONE_5 = 1;
            TIMP013Moab_MicBF_BF_ZONE_6 = 1;
            TIMP013Moab_MicBF_BF_MUTE_ON = "";
            TIMP013Moab_MicBF_BF_MUTE_OFF = "";
            TIMP013Moab_MicBF_BF_SER_NUMBER = "";
            TIMP013Moab_MicBF_BF_PCB_NUMBER = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies property by property through the setters rather than copying the struct. Each
        /// value is re-clamped and re-validated, and each accepted assignment raises an event. A
        /// null argument throws on the first line.
        /// </summary>
        public void SetValues(CTIMP013Moab_MicBF timp013moab_micbf)
        {
            TIMP013Moab_MicBF_BF_BF_MODE = timp013moab_micbf.TIMP013Moab_MicBF_BF_BF_MODE;
            TIMP013Moab_MicBF_BF_ZONE_1 = timp013moab_micbf.TIMP013Moab_MicBF_BF_ZONE_1;
            TIMP013Moab_MicBF_BF_ZONE_2 = timp013moab_micbf.TIMP013Moab_MicBF_BF_ZONE_2;
            TIMP013Moab_MicBF_BF_ZONE_3 = timp013moab_micbf.TIMP013Moab_MicBF_BF_ZONE_3;
            TIMP013Moab_MicBF_BF_ZONE_4 = timp013moab_micbf.TIMP013Moab_MicBF_BF_ZONE_4;
            TIMP013Moab_MicBF_BF_ZONE_5 = timp013moab_micbf.TIMP013Moab_MicBF_BF_ZONE_5;
            TIMP013Moab_MicBF_BF_ZONE_6 = timp013moab_micbf.TIMP013Moab_MicBF_BF_ZONE_6;
            TIMP013Moab_MicBF_BF_MUTE_ON = timp013moab_micbf.TIMP013Moab_MicBF_BF_MUTE_ON;
            TIMP013Moab_MicBF_BF_MUTE_OFF = timp013moab_micbf.TIMP013Moab_MicBF_BF_MUTE_OFF;
            TIMP013Moab_MicBF_BF_SER_NUMBER = timp013moab_micbf.TIMP013Moab_MicBF_BF_SER_NUMBER;
            TIMP013Moab_MicBF_BF_PCB_NUMBER = timp013moab_micbf.TIMP013Moab_MicBF_BF_PCB_NUMBER;
            ID = timp013moab_micbf.ID;
            RmrLabel = timp013moab_micbf.RmrLabel;
        }

        /// <summary>
        /// Compares all thirteen stored fields. String fields use value equality through ==, so two
        /// instances with equal text and equal numbers are equal. Any object that is not this type,
        /// including null, yields false.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CTIMP013Moab_MicBF) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_BF_MODE == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_BF_MODE) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_1 == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_1) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_2 == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_2) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_3 == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_3) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_4 == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_4) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_5 == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_5) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_6 == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_6) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_ON == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_ON) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_OFF == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_OFF) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_SER_NUMBER == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_SER_NUMBER) &&
            (_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_PCB_NUMBER == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_PCB_NUMBER) &&
            (_TIMP013Moab_MicBF.ID == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.ID) &&
            (_TIMP013Moab_MicBF.RmrLabel == ((CTIMP013Moab_MicBF)other)._TIMP013Moab_MicBF.RmrLabel);

        }

        /// <summary>
        /// Hashes only ID. Equal instances share an ID, so they hash alike. Instances that differ
        /// only in other fields collide. Because ID is settable, an instance whose ID changes after
        /// it is put in a hashed collection is then looked up under a different hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every validator on the stored struct fields, stopping at the first failure. When
        /// all fields were written through the setters, each stored value has already passed these
        /// checks.
        /// </summary>
        public virtual bool IsValid()
        {
            //  A Heuristic answer, senseless only to be used by Client Dev Team
            return (IsValidTIMP013Moab_MicBF_BF_BF_MODE(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_BF_MODE)) &&
            (IsValidTIMP013Moab_MicBF_BF_ZONE_1(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_1)) &&
            (IsValidTIMP013Moab_MicBF_BF_ZONE_2(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_2)) &&
            (IsValidTIMP013Moab_MicBF_BF_ZONE_3(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_3)) &&
            (IsValidTIMP013Moab_MicBF_BF_ZONE_4(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_4)) &&
            (IsValidTIMP013Moab_MicBF_BF_ZONE_5(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_5)) &&
            (IsValidTIMP013Moab_MicBF_BF_ZONE_6(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_ZONE_6)) &&
            (IsValidTIMP013Moab_MicBF_BF_MUTE_ON(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_ON)) &&
            (IsValidTIMP013Moab_MicBF_BF_MUTE_OFF(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_MUTE_OFF)) &&
            (IsValidTIMP013Moab_MicBF_BF_SER_NUMBER(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_SER_NUMBER)) &&
            (IsValidTIMP013Moab_MicBF_BF_PCB_NUMBER(_TIMP013Moab_MicBF.TIMP013Moab_MicBF_BF_PCB_NUMBER)) &&
            (IsValidID(_TIMP013Moab_MicBF.ID)) &&
            (IsValidRmrLabel(_TIMP013Moab_MicBF.RmrLabel));
        }


        /// <summary>
        /// Builds the prefix "7,&lt;ID&gt;," and passes it on. For example, ID 12 gives the prefix
        /// "7,12,", and with mode 2 the first appended line is "7,12,7,1,2" followed by CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            String configBeginning = String.Format("{0},{1},", (UInt16)7, ID);
            GetEPAConfigString(configBeginning, ref configString );
        }

        /// <summary>
        /// Appends to configString rather than replacing it, so callers can gather several records
        /// into one string. Each line has the form prefix, sub-block 7, parameter number, value.
        /// Only parameters 1 to 9 are written. The serial and PCB numbers (10 and 11), ID and
        /// RmrLabel are not included.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref String configString)
        {
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(1),TIMP013Moab_MicBF_BF_BF_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(2),TIMP013Moab_MicBF_BF_ZONE_1);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(3),TIMP013Moab_MicBF_BF_ZONE_2);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(4),TIMP013Moab_MicBF_BF_ZONE_3);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(5),TIMP013Moab_MicBF_BF_ZONE_4);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(6),TIMP013Moab_MicBF_BF_ZONE_5);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(7),TIMP013Moab_MicBF_BF_ZONE_6);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(8),TIMP013Moab_MicBF_BF_MUTE_ON);
            configString += String.Format("{0}{1},{2},{3}\r\n",configBeginning, (UInt16)7, (UInt16)(9),TIMP013Moab_MicBF_BF_MUTE_OFF);
        }

        /// <summary>
        /// Unlike the config string methods, this overwrites configString. It produces
        /// "7,&lt;ID&gt;" with no trailing comma, for example "7,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = String.Format("{0},{1}", (UInt16)7, ID);
        }

        /// <summary>
        /// Starts by clearing macrostring, so any sub-block other than 7 or any parameter outside
        /// 1..9 returns an empty string. A matching pair yields "&lt;prefix&gt;,&lt;value&gt;". For
        /// example, prefix "M", sub-block 7, parameter 2 and zone 1 set to 1 give "M,1".
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = String.Empty;
            String buffer = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if(subBlockNumber == 7)
        {
        switch(parameterNumber) {
            case 1:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_BF_MODE);
        break;
            }
            case 2:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_ZONE_1);
        break;
            }
            case 3:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_ZONE_2);
        break;
            }
            case 4:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_ZONE_3);
        break;
            }
            case 5:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_ZONE_4);
        break;
            }
            case 6:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_ZONE_5);
        break;
            }
            case 7:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_ZONE_6);
        break;
            }
            case 8:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_MUTE_ON);
        break;
            }
            case 9:
            {
            macrostring = String.Format("{0},{1}", prefix, TIMP013Moab_MicBF_BF_MUTE_OFF);
        break;
            }
        }
        }
        }

        /// <summary>
        /// Sums the MaxParameterSize values: seven numeric fields of 3 each give 21, and the text
        /// widths 200 + 200 + 13 + 13 give 426. ID adds 0. The total is 447, returned as the
        /// decimal text "447".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 uLen =TIMP013Moab_MicBF_BF_BF_MODE_MaxParameterSize +TIMP013Moab_MicBF_BF_ZONE_1_MaxParameterSize +TIMP013Moab_MicBF_BF_ZONE_2_MaxParameterSize +TIMP013Moab_MicBF_BF_ZONE_3_MaxParameterSize +TIMP013Moab_MicBF_BF_ZONE_4_MaxParameterSize +TIMP013Moab_MicBF_BF_ZONE_5_MaxParameterSize +TIMP013Moab_MicBF_BF_ZONE_6_MaxParameterSize +TIMP013Moab_MicBF_BF_MUTE_ON_MaxParameterSize +TIMP013Moab_MicBF_BF_MUTE_OFF_MaxParameterSize +TIMP013Moab_MicBF_BF_SER_NUMBER_MaxParameterSize +TIMP013Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize +ID_MaxParameterSize;
            payloadLength = String.Format("{0}", uLen);
        }

        /// <summary>
        /// Appends to payload in parameter order 1 to 11. Each numeric field is handed to
        /// C1Packet.ConvertNumberToString with its width and its decimal digit count, for example 2
        /// has 1 digit with a width of 3. ID and RmrLabel are not written.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_BF_MODE, TIMP013Moab_MicBF_BF_BF_MODE_MaxParameterSize, TIMP013Moab_MicBF_BF_BF_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_ZONE_1, TIMP013Moab_MicBF_BF_ZONE_1_MaxParameterSize, TIMP013Moab_MicBF_BF_ZONE_1.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_ZONE_2, TIMP013Moab_MicBF_BF_ZONE_2_MaxParameterSize, TIMP013Moab_MicBF_BF_ZONE_2.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_ZONE_3, TIMP013Moab_MicBF_BF_ZONE_3_MaxParameterSize, TIMP013Moab_MicBF_BF_ZONE_3.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_ZONE_4, TIMP013Moab_MicBF_BF_ZONE_4_MaxParameterSize, TIMP013Moab_MicBF_BF_ZONE_4.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_ZONE_5, TIMP013Moab_MicBF_BF_ZONE_5_MaxParameterSize, TIMP013Moab_MicBF_BF_ZONE_5.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicBF_BF_ZONE_6, TIMP013Moab_MicBF_BF_ZONE_6_MaxParameterSize, TIMP013Moab_MicBF_BF_ZONE_6.ToString().Length);
            // The text fields are padded with '\0' to their full widths; SetEPACommandPayload reads
            // them back at fixed widths of 200, 200, 13 and 13.
            payload += TIMP013Moab_MicBF_BF_MUTE_ON.PadRight((int)TIMP013Moab_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
            // PadRight only lengthens a string. The validators already hold each text at or below
            // its width, so each text segment comes out at exactly its width.
            payload += TIMP013Moab_MicBF_BF_MUTE_OFF.PadRight((int)TIMP013Moab_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
            payload += TIMP013Moab_MicBF_BF_SER_NUMBER.PadRight((int)TIMP013Moab_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
            payload += TIMP013Moab_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP013Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Must read fields in the same order GetEPACommandPayload writes them. Each
        /// C1Packet.ConvertStringToNumber call receives payloadIndex by ref with that field's
        /// width, and the text fields are then read from wherever the index ends up.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            int payloadIndex = 0;
            // Convert.ToByte throws on a number above 255. Smaller numbers then pass through the
            // clamping setters, so a parsed 9 for the mode is stored as 3.
            TIMP013Moab_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_BF_MODE_MaxParameterSize));
            TIMP013Moab_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_ZONE_1_MaxParameterSize));
            TIMP013Moab_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_ZONE_2_MaxParameterSize));
            TIMP013Moab_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_ZONE_3_MaxParameterSize));
            TIMP013Moab_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_ZONE_4_MaxParameterSize));
            TIMP013Moab_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_ZONE_5_MaxParameterSize));
            TIMP013Moab_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex,TIMP013Moab_MicBF_BF_ZONE_6_MaxParameterSize));
            // Each text field is cut at its fixed width and stripped of '\0' at both ends, which
            // undoes the padding. Substring throws if the payload is shorter than the field it
            // reaches.
            TIMP013Moab_MicBF_BF_MUTE_ON = payload.Substring(payloadIndex, (int)TIMP013Moab_MicBF_BF_MUTE_ON_MaxParameterSize).Trim('\0');
            // The literal step must equal the width just read (200), or every later field is read
            // from the wrong offset.
            payloadIndex += 200;
            TIMP013Moab_MicBF_BF_MUTE_OFF = payload.Substring(payloadIndex, (int)TIMP013Moab_MicBF_BF_MUTE_OFF_MaxParameterSize).Trim('\0');
            payloadIndex += 200;
            TIMP013Moab_MicBF_BF_SER_NUMBER = payload.Substring(payloadIndex, (int)TIMP013Moab_MicBF_BF_SER_NUMBER_MaxParameterSize).Trim('\0');
            // The serial number is 13 wide, and the PCB number after it is also 13. After the last
            // step the index points just past the text block. ID and RmrLabel keep their current
            // values because the payload does not carry them.
            payloadIndex += 13;
            TIMP013Moab_MicBF_BF_PCB_NUMBER = payload.Substring(payloadIndex, (int)TIMP013Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize).Trim('\0');
            payloadIndex += 13;
        }

        /// <summary>
        /// A value passes when it lies in 2..3. For example, 1 and 4 fail the bounds test. The step
        /// test divides the offset from 2 by a step of 1 and exempts the maximum value 3.
        /// </summary>
        protected bool IsValidTIMP013Moab_MicBF_BF_BF_MODE(Byte timp013moab_micbf_bf_bf_mode)
        {
            bool bRC = true;
            //  Now check bounds
            if(((timp013moab_micbf_bf_bf_mode < (Byte)(2)) || (timp013moab_micbf_bf_bf_mode > (Byte)(3))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if((((timp013moab_micbf_bf_bf_mode - (Byte)(2)) %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_bf_mode!=((Byte)(3))))
            {
                    bRC = false;
            }
            return bRC;
        }
        /// <summary>
        /// A zone value passes when it lies in 0..2, so 3 fails. The step of 1 and the exemption
        /// for 2 follow the same pattern as the mode check.
        /// </summary>
        protected bool IsValidTIMP013Moab_MicBF_BF_ZONE_1(Byte timp013moab_micbf_bf_zone_1)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((timp013moab_micbf_bf_zone_1 < (Byte)(0)) || (timp013moab_micbf_bf_zone_1 > (Byte)(2))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (timp013moab_micbf_bf_zone_1 %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_zone_1!=((Byte)(2))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_ZONE_2(Byte timp013moab_micbf_bf_zone_2)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((timp013moab_micbf_bf_zone_2 < (Byte)(0)) || (timp013moab_micbf_bf_zone_2 > (Byte)(2))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (timp013moab_micbf_bf_zone_2 %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_zone_2!=((Byte)(2))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_ZONE_3(Byte timp013moab_micbf_bf_zone_3)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((timp013moab_micbf_bf_zone_3 < (Byte)(0)) || (timp013moab_micbf_bf_zone_3 > (Byte)(2))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (timp013moab_micbf_bf_zone_3 %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_zone_3!=((Byte)(2))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_ZONE_4(Byte timp013moab_micbf_bf_zone_4)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((timp013moab_micbf_bf_zone_4 < (Byte)(0)) || (timp013moab_micbf_bf_zone_4 > (Byte)(2))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (timp013moab_micbf_bf_zone_4 %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_zone_4!=((Byte)(2))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_ZONE_5(Byte timp013moab_micbf_bf_zone_5)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((timp013moab_micbf_bf_zone_5 < (Byte)(0)) || (timp013moab_micbf_bf_zone_5 > (Byte)(2))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (timp013moab_micbf_bf_zone_5 %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_zone_5!=((Byte)(2))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_ZONE_6(Byte timp013moab_micbf_bf_zone_6)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((timp013moab_micbf_bf_zone_6 < (Byte)(0)) || (timp013moab_micbf_bf_zone_6 > (Byte)(2))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (timp013moab_micbf_bf_zone_6 %((Byte)(1)) != (Byte)(0)) && timp013moab_micbf_bf_zone_6!=((Byte)(2))))
            {
                bRC = false;
            }
            return bRC;
        }
        /// <summary>
        /// Rejects null and anything over 200 characters. The empty string passes, so clearing a
        /// text field is allowed.
        /// </summary>
        protected bool IsValidTIMP013Moab_MicBF_BF_MUTE_ON(String timp013moab_micbf_bf_mute_on)
        {
            bool bRC = true;
            if(((timp013moab_micbf_bf_mute_on == null) || (timp013moab_micbf_bf_mute_on.Length < (int)(0)) || (timp013moab_micbf_bf_mute_on.Length > (int)(200))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_MUTE_OFF(String timp013moab_micbf_bf_mute_off)
        {
            bool bRC = true;
            if(((timp013moab_micbf_bf_mute_off == null) || (timp013moab_micbf_bf_mute_off.Length < (int)(0)) || (timp013moab_micbf_bf_mute_off.Length > (int)(200))))
            {
                bRC = false;
            }
            return bRC;
        }
        /// <summary>
        /// Same rule with a limit of 13 characters, which matches this field's payload width.
        /// </summary>
        protected bool IsValidTIMP013Moab_MicBF_BF_SER_NUMBER(String timp013moab_micbf_bf_ser_number)
        {
            bool bRC = true;
            if(((timp013moab_micbf_bf_ser_number == null) || (timp013moab_micbf_bf_ser_number.Length < (int)(0)) || (timp013moab_micbf_bf_ser_number.Length > (int)(13))))
            {
                bRC = false;
            }
            return bRC;
        }
        protected bool IsValidTIMP013Moab_MicBF_BF_PCB_NUMBER(String timp013moab_micbf_bf_pcb_number)
        {
            bool bRC = true;
            if(((timp013moab_micbf_bf_pcb_number == null) || (timp013moab_micbf_bf_pcb_number.Length < (int)(0)) || (timp013moab_micbf_bf_pcb_number.Length > (int)(13))))
            {
                bRC = false;
            }
            return bRC;
        }
        /// <summary>
        /// Accepts 0..4294967040, which is the range the ID setter clamps to, so any clamped value
        /// passes here.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool bRC = true;
            //  Now check bounds
            if( ((id < (UInt32)(0)) || (id > (UInt32)(4294967040))))
            {
                bRC = false;
            }
            //  now check that value is an Increment of the range
            else if(( (id %((UInt32)(1)) != (UInt32)(0)) && id!=((UInt32)(4294967040))))
            {
                bRC = false;
            }
            return bRC;
        }
        /// <summary>
        /// The label limit of 255 characters has no matching payload width, because the label is
        /// not part of the command payload.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool bRC = true;

            if(((rmrlabel == null) || (rmrlabel.Length < (int)(0)) || (rmrlabel.Length > (int)(255))))
            {
                bRC = false;
            }
            return bRC;
        }

        /// <summary>
        /// Declared virtual, so a derived class can override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber and _SendNotification is
        /// set. Otherwise the call does nothing and no event args object is created.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification )
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
