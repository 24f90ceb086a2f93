/*
 * Holds the settings of one signal generator (frequency, signal type, amplitude, sweep parameters,
 * an ID and an enable flag) together with a location path, and keeps each setting inside fixed
 * bounds. Each property setter clamps its input to the static _Min/_Max members, then runs the
 * matching validation function, and stores the value and raises PropertyChanged only if that check
 * passes. GetPayloadData and SetPayloadData move the same fields to and from a type-30 packet
 * payload in struct declaration order, followed by the serialized location. GetLocalObject,
 * SetLocalObject, GetValue and SetValue address the object by matching a location-path prefix, and
 * pick a field by the numeric IDs that the static _PropertyID members also expose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{
    /// <summary>
    /// Instances start from the static defaults. A derived class can extend location lookup by
    /// overriding GetLocalObjectFromChild and SetLocalObjectToChild, which return null and false
    /// here, so any path longer than this object's own ends unresolved.
    /// </summary>
    public class CSignalGenerator : ISignalGenerator, INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declared order with no padding. The
        /// payload methods write and read these fields in this same order by hand, so adding or
        /// moving a field means changing both methods, the 47-byte fixed length in GetPayloadData,
        /// Equals and IsValid.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SSignalGenerator
        {
            /// <summary>
            /// Decimal fields keep full precision in memory but travel in the payload as a 4-byte
            /// Single inside a 16-byte slot.
            /// </summary>
            public Decimal  Frequency;
            public Byte     SignalGeneratorType;
            public Decimal  Amplitude;
            public UInt16   SweepRate;
            public Byte     SweepRepeat;
            public UInt32   ID;
            /// <summary>
            /// Holds 0 or 1 when set through the Enable property; that setter treats the value 2 as
            /// a toggle request and never stores it.
            /// </summary>
            public Byte     Enable;
            public UInt16   SweepEndFrequency;
            public UInt16   SweepIncrementFrequency;
            public UInt16   SweepStartFrequency;
        };

        /// <summary>
        /// Backing store for all ten settings. It starts zeroed and the constructors overwrite it
        /// through the setters at once; Equals, IsValid and the payload writer read these raw
        /// fields directly.
        /// </summary>
        private SSignalGenerator _SignalGenerator;

        /// <summary>
        /// Created by the field initializer so LocationID is usable before any path is assigned.
        /// SetValues replaces it with a new instance, and the LocationID setter stores whatever
        /// reference it is given.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing. SetPayloadData clears it for a silent bulk
        /// update and sets it back afterwards, on failure as well.
        /// </summary>
        private Boolean     _SendNotification = true;
        #endregion

        #region Methods

        /// <summary>
        /// Field initializers have already created the LocationID and enabled notifications before
        /// SetDefaultValues runs.
        /// </summary>
        public CSignalGenerator()
        {
            SetDefaultValues();
        }
        /// <summary>
        /// Chains to the default constructor first, so every field starts at its default and then
        /// takes the other instance's value through the setters. A null argument throws when
        /// SetValues reads from it.
        /// </summary>
        public CSignalGenerator(CSignalGenerator signalgenerator) : this()
        {
            SetValues(signalgenerator);
        }
        ~CSignalGenerator()
        {

        }


        #endregion

        #region ISignalGenerator Implementation

        public Decimal Frequency
        {
            get
            {
                return _SignalGenerator.Frequency;
            }
            // Out-of-range input is clamped, not rejected: 25000 becomes 20000 and 5 becomes 20.
            // The clamped value must still pass IsValidFrequency, so 1000.015 is dropped silently
            // and the old value is kept, with no notification.
            set
            {
                Decimal newValue = value;
                if (newValue > Frequency_Max)
                {
                    newValue = Frequency_Max;
                }
                else if(newValue < Frequency_Min)
                {
                    newValue = Frequency_Min;
                }

                if(IsValidFrequency(newValue))
                {
                    _SignalGenerator.Frequency = newValue;
                    // Raised whenever a value is accepted, even one equal to the stored value.
                    OnPropertyChanged("Frequency");
                }
            }
        }
        public Byte SignalGeneratorType
        {
            get
            {
                return _SignalGenerator.SignalGeneratorType;
            }
            // Clamped to 1..4, so 0 becomes 1 and 9 becomes 4. Because the step is 1, every
            // clamped value then passes validation.
            set
            {
                Byte newValue = value;
                if (newValue > SignalGeneratorType_Max)
                {
                    newValue = SignalGeneratorType_Max;
                }
                else if(newValue < SignalGeneratorType_Min)
                {
                    newValue = SignalGeneratorType_Min;
                }

                if(IsValidSignalGeneratorType(newValue))
                {
                    _SignalGenerator.SignalGeneratorType = newValue;
                    OnPropertyChanged("SignalGeneratorType");
                }
            }
        }
        public Decimal Amplitude
        {
            get
            {
                return _SignalGenerator.Amplitude;
            }
            // Clamped to -60..20. With a step of 1 and the truncating step check in
            // IsValidAmplitude, fractional levels such as -5.5 are accepted and stored exactly as
            // given.
            set
            {
                Decimal newValue = value;
                if (newValue > Amplitude_Max)
                {
                    newValue = Amplitude_Max;
                }
                else if(newValue < Amplitude_Min)
                {
                    newValue = Amplitude_Min;
                }

                if(IsValidAmplitude(newValue))
                {
                    _SignalGenerator.Amplitude = newValue;
                    OnPropertyChanged("Amplitude");
                }
            }
        }
        public UInt16 SweepRate
        {
            get
            {
                return _SignalGenerator.SweepRate;
            }
            // After clamping to 10..20000, the value must be 10 plus a multiple of 100, or exactly
            // 20000. So 110 and 20000 are stored, while 55 is ignored and the previous rate stays.
            set
            {
                UInt16 newValue = value;
                if (newValue > SweepRate_Max)
                {
                    newValue = SweepRate_Max;
                }
                else if(newValue < SweepRate_Min)
                {
                    newValue = SweepRate_Min;
                }

                if(IsValidSweepRate(newValue))
                {
                    _SignalGenerator.SweepRate = newValue;
                    OnPropertyChanged("SweepRate");
                }
            }
        }
        public Byte SweepRepeat
        {
            get
            {
                return _SignalGenerator.SweepRepeat;
            }
            // Anything above 1 is clamped to 1, so any nonzero byte turns repeat on.
            set
            {
                Byte newValue = value;
                if (newValue > SweepRepeat_Max)
                {
                    newValue = SweepRepeat_Max;
                }
                else if(newValue < SweepRepeat_Min)
                {
                    newValue = SweepRepeat_Min;
                }

                if(IsValidSweepRepeat(newValue))
                {
                    _SignalGenerator.SweepRepeat = newValue;
                    OnPropertyChanged("SweepRepeat");
                }
            }
        }
        public UInt32 ID
        {
            get
            {
                return _SignalGenerator.ID;
            }
            // Values above ID_Max are clamped to it, so UInt32.MaxValue is stored as 4294967000.
            // The step of 1 accepts every clamped value.
            set
            {
                UInt32 newValue = value;
                if (newValue > ID_Max)
                {
                    newValue = ID_Max;
                }
                else if(newValue < ID_Min)
                {
                    newValue = ID_Min;
                }

                if(IsValidID(newValue))
                {
                    _SignalGenerator.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        public Byte Enable
        {
            get
            {
                return _SignalGenerator.Enable;
            }
            // This setter does no clamping: values above 2 fail IsValidEnable and are ignored. 0
            // and 1 are stored as given, while 2 flips the current state, 0 to 1 or 1 to 0. A
            // caller that wants the generator on must pass 1, not 2.
            set
            {
                if (IsValidEnable(value))
                {
                    if (value == Enable_Max)
                    {
                        if (_SignalGenerator.Enable == Enable_Min)
                        {
                            _SignalGenerator.Enable++;
                        }
                        else
                        {
                            _SignalGenerator.Enable--;
                        }
                    }
                    else
                    {
                        _SignalGenerator.Enable = value;
                    }
                    OnPropertyChanged("Enable");
                }
            }
        }
        public UInt16 SweepEndFrequency
        {
            get
            {
                return _SignalGenerator.SweepEndFrequency;
            }
            // Clamped to 20..22000, then accepted only at 20 plus a multiple of 100, or at 22000.
            // So 1020 is stored and 1000 is ignored.
            set
            {
                UInt16 newValue = value;
                if (newValue > SweepEndFrequency_Max)
                {
                    newValue = SweepEndFrequency_Max;
                }
                else if(newValue < SweepEndFrequency_Min)
                {
                    newValue = SweepEndFrequency_Min;
                }

                if(IsValidSweepEndFrequency(newValue))
                {
                    _SignalGenerator.SweepEndFrequency = newValue;
                    OnPropertyChanged("SweepEndFrequency");
                }
            }
        }
        public UInt16 SweepIncrementFrequency
        {
            get
            {
                return _SignalGenerator.SweepIncrementFrequency;
            }
            // Clamped to 1..22000, then accepted only at 1 plus a multiple of 100 (1, 101, 201 and
            // so on) or at 22000. A value of 100 is therefore ignored.
            set
            {
                UInt16 newValue = value;
                if (newValue > SweepIncrementFrequency_Max)
                {
                    newValue = SweepIncrementFrequency_Max;
                }
                else if(newValue < SweepIncrementFrequency_Min)
                {
                    newValue = SweepIncrementFrequency_Min;
                }

                if(IsValidSweepIncrementFrequency(newValue))
                {
                    _SignalGenerator.SweepIncrementFrequency = newValue;
                    OnPropertyChanged("SweepIncrementFrequency");
                }
            }
        }
        public UInt16 SweepStartFrequency
        {
            get
            {
                return _SignalGenerator.SweepStartFrequency;
            }
            // Follows the same rules as SweepEndFrequency: clamp to 20..22000, then store only 20
            // plus a multiple of 100, or 22000.
            set
            {
                UInt16 newValue = value;
                if (newValue > SweepStartFrequency_Max)
                {
                    newValue = SweepStartFrequency_Max;
                }
                else if(newValue < SweepStartFrequency_Min)
                {
                    newValue = SweepStartFrequency_Min;
                }

                if(IsValidSweepStartFrequency(newValue))
                {
                    _SignalGenerator.SweepStartFrequency = newValue;
                    OnPropertyChanged("SweepStartFrequency");
                }
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Stores the given reference as it is and raises no notification. Equals,
            // GetPayloadData and the location lookups all dereference whatever is held here.
            set
            {
                _LocationID = value;
            }
        }

        /// <summary>
        /// The static _Max, _Min and _Increment members drive both the clamping in the setters and
        /// the validation functions, so changing one changes what the setters accept. The _Default
        /// members feed SetDefaultValues.
        /// </summary>
        public static Decimal Frequency_Max
        {
            get
            {
                return 20000.00M;
            }
        }
        public static Decimal Frequency_Min
        {
            get
            {
                return 20.00M;
            }
        }
        public static Decimal Frequency_Default
        {
            get
            {
                return 1000.00M;
            }
        }
        /// <summary>
        /// IsValidFrequency scales this by 1000 to the integer step 10, so frequencies are accepted
        /// in hundredths.
        /// </summary>
        public static Decimal Frequency_Increment
        {
            get
            {
                return 0.01M;
            }
        }
        /// <summary>
        /// Two decimal places matches the 0.01 step in Frequency_Increment.
        /// </summary>
        public static Byte Frequency_Precision
        {
            get
            {
                return 2;
            }
        }
        public static Boolean Frequency_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 Frequency_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String Frequency_Description
        {
            get
            {
                return "Frequency will set the frequency level.";
            }
        }
        /// <summary>
        /// GetValue and SetValue switch on the literal 29 rather than on this member, so a change
        /// here must be repeated in both switches. The same holds for every _PropertyID below.
        /// </summary>
        public static UInt32 Frequency_PropertyID
        {
            get
            {
                return 29;
            }
        }

        /// <summary>
        /// The setter clamps to this value, so adding a type code above 4 also needs this raised.
        /// </summary>
        public static Byte SignalGeneratorType_Max
        {
            get
            {
                return 4;
            }
        }
        public static Byte SignalGeneratorType_Min
        {
            get
            {
                return 1;
            }
        }
        public static Byte SignalGeneratorType_Default
        {
            get
            {
                return 1;
            }
        }
        public static Byte SignalGeneratorType_Increment
        {
            get
            {
                return 1;
            }
        }
        public static Byte SignalGeneratorType_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean SignalGeneratorType_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 SignalGeneratorType_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String SignalGeneratorType_Description
        {
            get
            {
                return "SignalGeneratorType will set the type of signal to generate. 1 = tone, 2 = white noise, 3 = pink noise, 4 = Swept Sine.";
            }
        }
        public static UInt32 SignalGeneratorType_PropertyID
        {
            get
            {
                return 80;
            }
        }

        public static Decimal Amplitude_Max
        {
            get
            {
                return 20.00M;
            }
        }
        /// <summary>
        /// Unlike the unsigned fields, this minimum is negative, so the lower clamp applies to
        /// ordinary negative input such as -80, which becomes -60.
        /// </summary>
        public static Decimal Amplitude_Min
        {
            get
            {
                return -60.00M;
            }
        }
        public static Decimal Amplitude_Default
        {
            get
            {
                return 0.00M;
            }
        }
        public static Decimal Amplitude_Increment
        {
            get
            {
                return 1.00M;
            }
        }
        public static Byte Amplitude_Precision
        {
            get
            {
                return 2;
            }
        }
        public static Boolean Amplitude_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 Amplitude_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String Amplitude_Description
        {
            get
            {
                return "Amplitude will set the level of the signal generated.";
            }
        }
        public static UInt32 Amplitude_PropertyID
        {
            get
            {
                return 81;
            }
        }

        public static UInt16 SweepRate_Max
        {
            get
            {
                return 20000;
            }
        }
        /// <summary>
        /// IsValidSweepRate counts steps from this minimum, giving valid rates of 10, 110, 210 and
        /// so on. Changing the minimum shifts every valid rate.
        /// </summary>
        public static UInt16 SweepRate_Min
        {
            get
            {
                return 10;
            }
        }
        public static UInt16 SweepRate_Default
        {
            get
            {
                return 10;
            }
        }
        public static UInt16 SweepRate_Increment
        {
            get
            {
                return 100;
            }
        }
        public static Byte SweepRate_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean SweepRate_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 SweepRate_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String SweepRate_Description
        {
            get
            {
                return "SweepRate will set the rate in which the tone of the signal generator will increment during the sweep in ms.";
            }
        }
        public static UInt32 SweepRate_PropertyID
        {
            get
            {
                return 82;
            }
        }

        public static Byte SweepRepeat_Max
        {
            get
            {
                return 1;
            }
        }
        public static Byte SweepRepeat_Min
        {
            get
            {
                return 0;
            }
        }
        public static Byte SweepRepeat_Default
        {
            get
            {
                return 0;
            }
        }
        public static Byte SweepRepeat_Increment
        {
            get
            {
                return 1;
            }
        }
        public static Byte SweepRepeat_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean SweepRepeat_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 SweepRepeat_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String SweepRepeat_Description
        {
            get
            {
                return "SweepRepeat will state whether the sweep is to repeat. 0 = repeat off, 1 = repeat on.";
            }
        }
        public static UInt32 SweepRepeat_PropertyID
        {
            get
            {
                return 83;
            }
        }

        /// <summary>
        /// This is below UInt32.MaxValue, so the ID setter pulls the top of the UInt32 range down
        /// to this value.
        /// </summary>
        public static UInt32 ID_Max
        {
            get
            {
                return 4294967000;
            }
        }
        public static UInt32 ID_Min
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_Increment
        {
            get
            {
                return 1;
            }
        }
        public static Byte ID_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean ID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        /// <summary>
        /// Also acts as the toggle request in the Enable setter. Raising it would change which
        /// input toggles and which values could be stored.
        /// </summary>
        public static Byte Enable_Max
        {
            get
            {
                return 2;
            }
        }
        public static Byte Enable_Min
        {
            get
            {
                return 0;
            }
        }
        public static Byte Enable_Default
        {
            get
            {
                return 0;
            }
        }
        public static Byte Enable_Increment
        {
            get
            {
                return 1;
            }
        }
        public static Byte Enable_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean Enable_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 Enable_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String Enable_Description
        {
            get
            {
                return "Enable will enable the signal generator.";
            }
        }
        public static UInt32 Enable_PropertyID
        {
            get
            {
                return 65608;
            }
        }

        public static UInt16 SweepEndFrequency_Max
        {
            get
            {
                return 22000;
            }
        }
        public static UInt16 SweepEndFrequency_Min
        {
            get
            {
                return 20;
            }
        }
        /// <summary>
        /// This default lies below SweepEndFrequency_Min, so after SetDefaultValues the field holds
        /// 20, not 0.
        /// </summary>
        public static UInt16 SweepEndFrequency_Default
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Steps count from SweepEndFrequency_Min, giving 20, 120 and so on up to 21920, plus the
        /// maximum 22000 itself.
        /// </summary>
        public static UInt16 SweepEndFrequency_Increment
        {
            get
            {
                return 100;
            }
        }
        public static Byte SweepEndFrequency_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean SweepEndFrequency_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 SweepEndFrequency_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String SweepEndFrequency_Description
        {
            get
            {
                return "SweepEndFrequency will set the frequency in which to end the sweep of the signal generator.";
            }
        }
        public static UInt32 SweepEndFrequency_PropertyID
        {
            get
            {
                return 65609;
            }
        }

        public static UInt16 SweepIncrementFrequency_Max
        {
            get
            {
                return 22000;
            }
        }
        public static UInt16 SweepIncrementFrequency_Min
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// This default lies below the minimum of 1, so SetDefaultValues leaves the field at 1.
        /// </summary>
        public static UInt16 SweepIncrementFrequency_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt16 SweepIncrementFrequency_Increment
        {
            get
            {
                return 100;
            }
        }
        public static Byte SweepIncrementFrequency_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean SweepIncrementFrequency_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 SweepIncrementFrequency_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String SweepIncrementFrequency_Description
        {
            get
            {
                return "SweepIncrementFrequency will set the incremental steps the sweep of the signal generator will make.";
            }
        }
        public static UInt32 SweepIncrementFrequency_PropertyID
        {
            get
            {
                return 65610;
            }
        }

        public static UInt16 SweepStartFrequency_Max
        {
            get
            {
                return 22000;
            }
        }
        public static UInt16 SweepStartFrequency_Min
        {
            get
            {
                return 20;
            }
        }
        /// <summary>
        /// As with the end frequency, this default lies below the minimum of 20, so the field ends
        /// up at 20 after SetDefaultValues.
        /// </summary>
        public static UInt16 SweepStartFrequency_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt16 SweepStartFrequency_Increment
        {
            get
            {
                return 100;
            }
        }
        public static Byte SweepStartFrequency_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean SweepStartFrequency_ReadOnly
        {
            get
            {
                return true;
            }
        }
        public static UInt32 SweepStartFrequency_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String SweepStartFrequency_Description
        {
            get
            {
                return "SweepStartFrequency will set the frequency in which to start the sweep of the signal generator.";
            }
        }
        public static UInt32 SweepStartFrequency_PropertyID
        {
            get
            {
                return 65611;
            }
        }

        /// <summary>
        /// Goes through every setter, so each default is clamped and validated, and each field
        /// raises PropertyChanged for any subscribers. LocationID is reset on its existing instance
        /// rather than replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = CSignalGenerator.Frequency_Default;       
            SignalGeneratorType = CSignalGenerator.SignalGeneratorType_Default;       
            Amplitude = CSignalGenerator.Amplitude_Default;       
            SweepRate = CSignalGenerator.SweepRate_Default;       
            SweepRepeat = CSignalGenerator.SweepRepeat_Default;       
            ID = CSignalGenerator.ID_Default;       
            Enable = CSignalGenerator.Enable_Default;       
            // Worked result of the clamping: SweepEndFrequency and SweepStartFrequency become 20
            // and SweepIncrementFrequency becomes 1, not the declared 0 defaults.
            SweepEndFrequency = CSignalGenerator.SweepEndFrequency_Default;       
            SweepIncrementFrequency = CSignalGenerator.SweepIncrementFrequency_Default;       
            SweepStartFrequency = CSignalGenerator.SweepStartFrequency_Default;
            // Called on the current instance, unlike SetValues, which installs a new CLocationID.
            LocationID.SetDefaultValues();
        }
        /// <summary>
        /// Copies through the setters, so the source's values are clamped and step-checked again,
        /// and each field raises PropertyChanged. The source's Enable is 0 or 1, so it is stored
        /// directly rather than toggling.
        /// </summary>
        public void SetValues(CSignalGenerator signalgenerator)
        {
            Frequency = signalgenerator.Frequency;
            SignalGeneratorType = signalgenerator.SignalGeneratorType;
            Amplitude = signalgenerator.Amplitude;
            SweepRate = signalgenerator.SweepRate;
            SweepRepeat = signalgenerator.SweepRepeat;
            ID = signalgenerator.ID;
            Enable = signalgenerator.Enable;
            SweepEndFrequency = signalgenerator.SweepEndFrequency;
            SweepIncrementFrequency = signalgenerator.SweepIncrementFrequency;
            SweepStartFrequency = signalgenerator.SweepStartFrequency;
            // Replaces the reference with a new CLocationID built from the source's, instead of
            // assigning the source's instance.
            LocationID = new CLocationID(signalgenerator.LocationID);
        }
        /// <summary>
        /// Compares the raw stored fields and hands the location comparison to CLocationID.Equals.
        /// A null or non-CSignalGenerator argument fails the type test and returns false before any
        /// cast.
        /// </summary>
        public override bool Equals(object other)
        {
            return (
                (other is CSignalGenerator) &&
                (this._SignalGenerator.Frequency == ((CSignalGenerator)other)._SignalGenerator.Frequency) &&
                (this._SignalGenerator.SignalGeneratorType == ((CSignalGenerator)other)._SignalGenerator.SignalGeneratorType) &&
                (this._SignalGenerator.Amplitude == ((CSignalGenerator)other)._SignalGenerator.Amplitude) &&
                (this._SignalGenerator.SweepRate == ((CSignalGenerator)other)._SignalGenerator.SweepRate) &&
                (this._SignalGenerator.SweepRepeat == ((CSignalGenerator)other)._SignalGenerator.SweepRepeat) &&
                (this._SignalGenerator.ID == ((CSignalGenerator)other)._SignalGenerator.ID) &&
                (this._SignalGenerator.Enable == ((CSignalGenerator)other)._SignalGenerator.Enable) &&
                (this._SignalGenerator.SweepEndFrequency == ((CSignalGenerator)other)._SignalGenerator.SweepEndFrequency) &&
                (this._SignalGenerator.SweepIncrementFrequency == ((CSignalGenerator)other)._SignalGenerator.SweepIncrementFrequency) &&
                (this._SignalGenerator.SweepStartFrequency == ((CSignalGenerator)other)._SignalGenerator.SweepStartFrequency) &&
                (this._LocationID.Equals(((CSignalGenerator)other)._LocationID))
            );
        }
        public override int GetHashCode()
        {
            // Only ID feeds the hash. Objects that are equal under Equals share an ID and so hash
            // alike, while objects that differ only in other fields collide.
            return this._SignalGenerator.ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs the setters' checks against the stored fields. LocationID is not part of this
        /// check.
        /// </summary>
        public virtual bool IsValid()
        {
            return (
                IsValidFrequency(_SignalGenerator.Frequency) && 
                IsValidSignalGeneratorType(_SignalGenerator.SignalGeneratorType) && 
                IsValidAmplitude(_SignalGenerator.Amplitude) && 
                IsValidSweepRate(_SignalGenerator.SweepRate) && 
                IsValidSweepRepeat(_SignalGenerator.SweepRepeat) && 
                IsValidID(_SignalGenerator.ID) && 
                IsValidEnable(_SignalGenerator.Enable) && 
                IsValidSweepEndFrequency(_SignalGenerator.SweepEndFrequency) && 
                IsValidSweepIncrementFrequency(_SignalGenerator.SweepIncrementFrequency) && 
                IsValidSweepStartFrequency(_SignalGenerator.SweepStartFrequency)
            );
        }

        /// <summary>
        /// Serializes into a type-30 payload that SetPayloadData accepts back. Any exception while
        /// building it is swallowed and reported as false, with payload still initialized by
        /// InitPayload.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean success = true;

            // Type 30 is the code SetPayloadData requires, so the two methods round-trip.
            C1Packet.InitPayload(out payload, 30, 3);

            try
            {
                UInt32 copyOffset = 0;
                // This is 47 bytes of fixed fields: 16 + 1 + 16 + 2 + 1 + 4 + 1 + 2 + 2 + 2, using
                // 16-byte slots for the two Decimal fields. The location's length is added next.
                UInt32 payloadLength = 26 + 21;

                C1Packet.SPayload locationid_payload;
                // The location is serialized first only to learn its length, so the buffer can be
                // allocated once at full size.
                _LocationID.GetPayloadData(out locationid_payload);

                payloadLength += locationid_payload.Header.PayloadLength;

                payload.Payload = new Byte[payloadLength];

                // Frequency is narrowed to a 4-byte Single at offset 0, but the offset advances by
                // sizeof(Decimal), 16, leaving bytes 4 to 15 zero. SetPayloadData reads with the
                // same stride.
                BitConverter.GetBytes((Single)_SignalGenerator.Frequency).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(Decimal);
                // Offsets from here on: type 16, Amplitude 17, SweepRate 33, SweepRepeat 35, ID
                // 36, Enable 40, SweepEndFrequency 41, SweepIncrementFrequency 43,
                // SweepStartFrequency 45, location 47.
                payload.Payload[copyOffset] = _SignalGenerator.SignalGeneratorType; copyOffset += sizeof(Byte);
                BitConverter.GetBytes((Single)_SignalGenerator.Amplitude).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(Decimal);
                // BitConverter writes multi-byte integers in the machine's own byte order, and the
                // reader uses BitConverter too.
                BitConverter.GetBytes(_SignalGenerator.SweepRate).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(UInt16);
                payload.Payload[copyOffset] = _SignalGenerator.SweepRepeat; copyOffset += sizeof(Byte);
                BitConverter.GetBytes(_SignalGenerator.ID).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(UInt32);
                payload.Payload[copyOffset] = _SignalGenerator.Enable; copyOffset += sizeof(Byte);
                BitConverter.GetBytes(_SignalGenerator.SweepEndFrequency).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(UInt16);
                BitConverter.GetBytes(_SignalGenerator.SweepIncrementFrequency).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(UInt16);
                BitConverter.GetBytes(_SignalGenerator.SweepStartFrequency).CopyTo(payload.Payload, copyOffset); copyOffset += sizeof(UInt16);

                // The serialized location fills the buffer from offset 47 onward.
                C1Packet.PayloadToByteArray(locationid_payload).CopyTo(payload.Payload, copyOffset);
                copyOffset += locationid_payload.Header.PayloadLength;

                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Failure is reported only through this flag; no exception leaves the method, and
                // payload.Payload may be partly filled.
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Accepts only payload type 30 and returns false for anything else without touching the
        /// object. Fields are decoded at the offsets GetPayloadData uses and assigned through the
        /// setters, so they are clamped and step-checked again, and a rejected value leaves the old
        /// one in place.
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean success = true;

            if (payload.Header.PayloadType == 30)
            {
                try
                {
                    // With sendNotifications false, the per-field events are muted and a single
                    // 'SignalGenerator' event replaces them at the end.
                    if (!sendNotifications) _SendNotification = false;

                    UInt32 copyOffset = 0;

                    // Reads the Single back and widens it to Decimal, then skips the rest of the
                    // 16-byte slot.
                    Frequency = (Decimal)BitConverter.ToSingle(payload.Payload, (Int32)copyOffset); copyOffset += sizeof(Decimal);
                    SignalGeneratorType = payload.Payload[copyOffset]; copyOffset += sizeof(Byte);
                    Amplitude = (Decimal)BitConverter.ToSingle(payload.Payload, (Int32)copyOffset); copyOffset += sizeof(Decimal);
                    SweepRate = BitConverter.ToUInt16(payload.Payload, (Int32)copyOffset); copyOffset += sizeof(UInt16);
                    SweepRepeat = payload.Payload[copyOffset]; copyOffset += sizeof(Byte);
                    // With isCopy, the ID bytes are skipped rather than read, but the offset still
                    // advances by four so later fields stay aligned.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (Int32)copyOffset);
                    }
                    copyOffset += sizeof(UInt32);
                    // Goes through the Enable setter, so a byte of 2 toggles the current state
                    // instead of storing 2.
                    Enable = payload.Payload[copyOffset]; copyOffset += sizeof(Byte);
                    SweepEndFrequency = BitConverter.ToUInt16(payload.Payload, (Int32)copyOffset); copyOffset += sizeof(UInt16);
                    SweepIncrementFrequency = BitConverter.ToUInt16(payload.Payload, (Int32)copyOffset); copyOffset += sizeof(UInt16);
                    SweepStartFrequency = BitConverter.ToUInt16(payload.Payload, (Int32)copyOffset); copyOffset += sizeof(UInt16);

                    // ByteArrayToPayload moves copyOffset past the location bytes through ref. The
                    // location is decoded even when isCopy will discard it.
                    C1Packet.SPayload locationid_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref copyOffset);
                    if (!isCopy)
                    {
                        // With isCopy the object keeps its own location, matching the ID it kept.
                        LocationID.SetPayloadData(locationid_payload, isCopy, sendNotifications);
                    }

                    if (!sendNotifications)
                    {
                        // Notifications are turned back on before the aggregate event, because
                        // OnPropertyChanged would otherwise drop it.
                        _SendNotification = true;
                        OnPropertyChanged("SignalGenerator");
                    }
                }
                catch
                {
                    // Any exception ends here, such as a Payload array shorter than the 47 fixed
                    // bytes. Notifications are restored but no aggregate event is raised, and
                    // fields assigned before the exception keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    success = false;
                }
            }
            else
            {
                // Wrong payload type: nothing is read and notifications are never muted.
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds this object's location as the parent path in nodes plus one node for itself
        /// (ObjectID = ID, Type 20). With addNode false it changes nothing.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            //create our node
            if (addNode)
            {
                CIDNode newNode = new CIDNode();
                // Uses the ID current at call time, so ID must be set first. A later ID change
                // does not update this node.
                newNode.ObjectID = this.ID;
                newNode.Type = 20;

                //add our node
                CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
                // Copies the parent path into a new array, leaving the caller's array unaltered.
                // For example, two parent nodes give a three-node path with this object last.
                for (int nodeIndex = 0; nodeIndex < nodes.Length; nodeIndex++)
                {
                    newNodes[nodeIndex] = nodes[nodeIndex];
                }
                newNodes[newNodes.Length - 1] = newNode;

                LocationID.VersionNumber = 1;
                // Count is a byte, so the path must stay under 256 nodes for the count to match
                // the array.
                LocationID.Count = (byte)newNodes.Length;
                LocationID.IDNode = newNodes;
                C1Packet.SPayload payload;
                // Serialized only after VersionNumber, Count and IDNode are set, so TotalSize
                // reflects the new path.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        /// <summary>
        /// Resolves a location path against this object's own, which must be a prefix of the
        /// requested one. Equal length returns this; a longer request goes to
        /// GetLocalObjectFromChild. Example: with own path [A,B], a request of [A,B] gives this,
        /// [A,B,C] goes to the child lookup, and [A,X] or [A] gives null.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object result = null;
            CLocationID locationid_local = LocationID;
            // A request shorter than this object's own path cannot point at it or anything below
            // it.
            if (locationid_local.Count <= locationid.Count)
            {
                Boolean matched = true;
                for (UInt16 index = 0; index < locationid_local.Count; index++)
                {
                    // Compares node by node with CIDNode.Equals and stops at the first mismatch.
                    if (!locationid_local.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        matched = false;
                        break;
                    }
                }
                if (matched)
                {
                    // A longer matched path means the target lies below this object.
                    if (locationid.Count > locationid_local.Count)
                    {
                        result = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        result = this;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the same prefix matching as GetLocalObject. On an exact match, obj must be a
        /// CSignalGenerator; otherwise the result stays false.
        /// </summary>
        public virtual Boolean SetLocalObject(CLocationID locationid, Object obj)
        {
            Boolean result = false;
            CLocationID locationid_local = LocationID;
            if (locationid_local.Count <= locationid.Count)
            {
                Boolean matched = true;
                for (UInt16 index = 0; index < locationid_local.Count; index++)
                {
                    if (!locationid_local.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        matched = false;
                        break;
                    }
                }
                if (matched)
                {
                    if (locationid.Count > locationid_local.Count)
                    {
                        result = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CSignalGenerator)
                    {
                        // SetValues runs every setter and replaces LocationID, so this object
                        // takes over the source's location and re-validates its values.
                        this.SetValues((CSignalGenerator)obj);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Proceeds only when the location resolves to a CSignalGenerator, and then reads this
        /// instance's own properties. Results are boxed in the property's type: Decimal for 29 and
        /// 81, Byte for 80, 83 and 65608, UInt16 for 82 and 65609 to 65611, UInt32 for 154. An
        /// unknown property ID or unmatched location gives null.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object value = null;

            Object obj = GetLocalObject(locationid);
            if (obj != null && obj is CSignalGenerator)
            {
                switch (propertyid)
                {
                    case 29:
                        {
                            value = Frequency;
                            break;
                        }
                    case 80:
                        {
                            value = SignalGeneratorType;
                            break;
                        }
                    case 81:
                        {
                            value = Amplitude;
                            break;
                        }
                    case 82:
                        {
                            value = SweepRate;
                            break;
                        }
                    case 83:
                        {
                            value = SweepRepeat;
                            break;
                        }
                    case 154:
                        {
                            value = ID;
                            break;
                        }
                    case 65608:
                        {
                            value = Enable;
                            break;
                        }
                    case 65609:
                        {
                            value = SweepEndFrequency;
                            break;
                        }
                    case 65610:
                        {
                            value = SweepIncrementFrequency;
                            break;
                        }
                    case 65611:
                        {
                            value = SweepStartFrequency;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            return value;
        }
        /// <summary>
        /// Converts value with Convert.To* before the setter runs. A value outside the target type,
        /// such as 300 for a Byte field, throws OverflowException out of this method instead of
        /// being clamped, and null converts to 0. Returns true whenever the location matched, even
        /// for an unknown property ID or a value the setter rejected.
        /// </summary>
        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            Boolean result = false;

            Object obj = GetLocalObject(locationid);
            if (obj != null && obj is CSignalGenerator)
            {
                switch (propertyid)
                {
                    case 29:
                        {
                            Frequency = Convert.ToDecimal(value);
                            break;
                        }
                    case 80:
                        {
                            SignalGeneratorType = Convert.ToByte(value);
                            break;
                        }
                    case 81:
                        {
                            Amplitude = Convert.ToDecimal(value);
                            break;
                        }
                    case 82:
                        {
                            SweepRate = Convert.ToUInt16(value);
                            break;
                        }
                    case 83:
                        {
                            SweepRepeat = Convert.ToByte(value);
                            break;
                        }
                    case 154:
                        {
                            ID = Convert.ToUInt32(value);
                            break;
                        }
                    case 65608:
                        {
                            // Goes through the Enable setter, so 2 toggles the current state.
                            Enable = Convert.ToByte(value);
                            break;
                        }
                    case 65609:
                        {
                            SweepEndFrequency = Convert.ToUInt16(value);
                            break;
                        }
                    case 65610:
                        {
                            SweepIncrementFrequency = Convert.ToUInt16(value);
                            break;
                        }
                    case 65611:
                        {
                            SweepStartFrequency = Convert.ToUInt16(value);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                result = true;
            }
            return result;
        }
        #endregion

        #region Validation Functions

        /// <summary>
        /// Scales by 1000 and converts to Int64 so the range and the 0.01 step are tested as
        /// integers. For example, 1000.01 becomes 1000010, which is divisible by 10 and passes,
        /// while 1000.015 becomes 1000015 and fails.
        /// </summary>
        protected Boolean IsValidFrequency(Decimal frequency)
        {
            Boolean result = true;

            if ((Convert.ToInt64(frequency * 1000) < Convert.ToInt64(Frequency_Min * 1000)) ||
               (Convert.ToInt64(frequency * 1000) > Convert.ToInt64(Frequency_Max * 1000)))
            {
                result = false;
            }
            else if (((Convert.ToInt64(frequency * 1000) % Convert.ToInt64(Frequency_Increment * 1000)) != 0) && (frequency != Frequency_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// With a step of 1, every value inside 1..4 passes. The step term counts from
        /// SignalGeneratorType_Min.
        /// </summary>
        protected Boolean IsValidSignalGeneratorType(Byte signalgeneratortype)
        {
            Boolean result = true;

            if ((signalgeneratortype < SignalGeneratorType_Min) ||
               (signalgeneratortype > SignalGeneratorType_Max))
            {
                result = false;
            }
            else if ((((signalgeneratortype - SignalGeneratorType_Min) % SignalGeneratorType_Increment) != 0) && (signalgeneratortype != SignalGeneratorType_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The range is checked on the exact Decimal, but the step check truncates toward zero with
        /// Int32 casts. With Amplitude_Increment at 1 the remainder is 0 for every in-range value,
        /// so fractional values pass too.
        /// </summary>
        protected Boolean IsValidAmplitude(Decimal amplitude)
        {
            Boolean result = true;

            if ((amplitude < Amplitude_Min) ||
               (amplitude > Amplitude_Max))
            {
                result = false;
            }
            else if ((((Int32)amplitude - (Int32)Amplitude_Min) % (Int32)Amplitude_Increment != 0) && ((Int32)amplitude != (Int32)Amplitude_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Steps count from SweepRate_Min: 210 gives (210 - 10) % 100 = 0 and passes, while 250
        /// gives 40 and fails. The maximum 20000 passes only through the explicit exception, since
        /// (20000 - 10) % 100 = 90.
        /// </summary>
        protected Boolean IsValidSweepRate(UInt16 sweeprate)
        {
            Boolean result = true;

            if ((sweeprate < SweepRate_Min) ||
               (sweeprate > SweepRate_Max))
            {
                result = false;
            }
            else if ((((sweeprate - SweepRate_Min) % SweepRate_Increment) != 0) && (sweeprate != SweepRate_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The step is taken from zero rather than from the minimum, which gives the same result
        /// while SweepRepeat_Min is 0.
        /// </summary>
        protected Boolean IsValidSweepRepeat(Byte sweeprepeat)
        {
            Boolean result = true;

            if ((sweeprepeat < SweepRepeat_Min) ||
               (sweeprepeat > SweepRepeat_Max))
            {
                result = false;
            }
            else if (((sweeprepeat % SweepRepeat_Increment) != 0) && (sweeprepeat != SweepRepeat_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// With an unsigned id and ID_Min at 0, the lower test never fails, and with a step of 1
        /// only the upper bound rejects anything.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean result = true;

            if ((id < ID_Min) ||
               (id > ID_Max))
            {
                result = false;
            }
            else if (((id % ID_Increment) != 0) && (id != ID_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts 0, 1 and 2. The Enable setter acts only when this passes, and then treats 2 as a
        /// toggle.
        /// </summary>
        protected Boolean IsValidEnable(Byte enable)
        {
            Boolean result = true;

            if ((enable < Enable_Min) ||
               (enable > Enable_Max))
            {
                result = false;
            }
            else if (((enable % Enable_Increment) != 0) && (enable != Enable_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Since (22000 - 20) % 100 = 80, the value 22000 passes only through the explicit maximum
        /// exception; 21920 is the highest stepped value below it.
        /// </summary>
        protected Boolean IsValidSweepEndFrequency(UInt16 sweependfrequency)
        {
            Boolean result = true;

            if ((sweependfrequency < SweepEndFrequency_Min) ||
               (sweependfrequency > SweepEndFrequency_Max))
            {
                result = false;
            }
            else if (((sweependfrequency - SweepEndFrequency_Min) % SweepEndFrequency_Increment != 0) && (sweependfrequency != SweepEndFrequency_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Steps count from 1, so 1, 101 and 21901 pass. Since (22000 - 1) % 100 = 99, the value
        /// 22000 passes only as the maximum.
        /// </summary>
        protected Boolean IsValidSweepIncrementFrequency(UInt16 sweepincrementfrequency)
        {
            Boolean result = true;

            if ((sweepincrementfrequency < SweepIncrementFrequency_Min) ||
               (sweepincrementfrequency > SweepIncrementFrequency_Max))
            {
                result = false;
            }
            else if (((sweepincrementfrequency - SweepIncrementFrequency_Min) % SweepIncrementFrequency_Increment != 0) && (sweepincrementfrequency != SweepIncrementFrequency_Max))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Follows the same stepping as the end frequency: 20, 120 and so on up to 21920, plus
        /// 22000.
        /// </summary>
        protected Boolean IsValidSweepStartFrequency(UInt16 sweepstartfrequency)
        {
            Boolean result = true;

            if ((sweepstartfrequency < SweepStartFrequency_Min) ||
               (sweepstartfrequency > SweepStartFrequency_Max))
            {
                result = false;
            }
            else if (((sweepstartfrequency - SweepStartFrequency_Min) % SweepStartFrequency_Increment != 0) && (sweepstartfrequency != SweepStartFrequency_Max))
            {
                result = false;
            }
            return result;
        }

        #endregion

        #region Location ID Functions

        //returns whether the location id is the same as our own instance of the location id
        public bool LocationIDEquals(CLocationID other)
        {
            // Compares against whichever CLocationID was last assigned or installed by SetValues.
            return _LocationID.Equals(other);
        }
        //returns itself or a child object by a location id
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            // An override point for derived types. Returning null here makes GetLocalObject, and
            // so GetValue and SetValue, fail for any path deeper than this object's own.
            return null;
        }
        //returns whether the data was set to itself or a child
        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            // An override point; returning false makes SetLocalObject fail for any deeper path.
            return false;
        }



        #endregion

        #region INotifyPropertyChanged Implementation

        // Summary:
        //     Occurs when a property value changes.
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber and SetPayloadData has not
        /// muted notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));

            }
        }

        #endregion
    }
}
