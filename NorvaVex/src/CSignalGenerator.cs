/*
 * Models one signal generator as a set of range-checked settings held in a packed struct, plus a
 * location path, and converts them to and from a C1Packet byte payload. Most property setters
 * clamp the input to the static _Max/_Min values, run the matching IsValid check, and only then
 * store the value and raise PropertyChanged; a rejected value leaves the old one in place.
 * GetPayloadData and SetPayloadData share one fixed field order and slot sizes, so the two must
 * change together. GetLocalObject, SetLocalObject, GetValue and SetValue resolve a CLocationID
 * path to this object and read or write its settings, the last two by numeric property ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorvaVex
{
    /// <summary>
    /// Exposes the generator settings for data binding through INotifyPropertyChanged;
    /// notifications can be paused while a whole payload is loaded (see _SendNotification).
    /// </summary>
    public class CSignalGenerator : IRRoomRObj, INotifyPropertyChanged
    {
        // struct that defines the datatype for RmrProtocol.dll
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SSignalGenerator
        {
            /// <summary>
            /// Backing store for every numeric property: getters read these fields and setters
            /// write them. The payload methods write the fields in this same order, but by hand.
            /// FutureData goes in as a nested payload and each decimal as a float in a 16-byte
            /// slot, so the wire format comes from those methods and not from this struct layout.
            /// </summary>
            public decimal Frequency;		                // frequency of the tone of the signal generator
            public byte SignalGeneratorType;		        // the type of signal generator
            public ushort SweepRate;		                // the amount of time before the signal generator increments the sweep frequency
            public byte SweepRepeat;		                // a value that states that the sweep will repeat
            public uint ID;		                            // value that will uniquely identify an object
            public byte[] FutureData;		                // FutureData will hold envelopes of a version newer than the current version of object that        
            public uint FutureDataLength;		            // Length of FutureData
            public byte Enable;		                        // enable signal generator
            public ushort SweepEndFrequency;		        // frequency that the sweep will stop at
            public ushort SweepIncrementFrequency;		    // frequency that the sweep will increment at
            public ushort SweepStartFrequency;		        // frequency that the sweep will start at
            public decimal Amplitude;		                // amplitude level of the signal generator
        }

        private SSignalGenerator _SignalGenerator;         // local containment of SSignalGenerator data structure
        private CLocationID _LocationID = new CLocationID();    // containment location of SignalGenerator
        /// <summary>
        /// Gate checked by OnPropertyChanged. It is cleared only inside SetPayloadData when the
        /// caller asks for no notifications, and set back to true on both its success and its
        /// failure path.
        /// </summary>
        private bool _SendNotification = true;


        /// <summary>
        /// Zero length and an empty array are stored first, so the struct holds a non-null array
        /// and a matching length before any setter runs. SetDefaultValues is virtual, so an
        /// override in a derived type runs here, before that type's own constructor body.
        /// </summary>
        public CSignalGenerator()
        {
            _SignalGenerator.FutureDataLength = 0;
            _SignalGenerator.FutureData = new byte[_SignalGenerator.FutureDataLength];

            SetDefaultValues();
        }


        /// <summary>
        /// Builds a default instance first, then copies every setting from the source through
        /// SetValues, including its ID and location; a null source throws.
        /// </summary>
        public CSignalGenerator(CSignalGenerator signalgenerator) : this()
        {
            SetValues(signalgenerator);
        }


        ~CSignalGenerator()
        {
        }


        /// <summary>
        /// Clamps to 20..20000, then accepts only multiples of 0.010. Example: 25000 becomes 20000
        /// and is stored. 1000.005 is 1000005 mHz and 1000005 % 10 = 5, so it is rejected and the
        /// previous value stays, with no notification.
        /// </summary>
        public decimal Frequency
        {
            get { return _SignalGenerator.Frequency; }
            set
            {
                decimal newvalue = value;
                if (newvalue > Frequency_Max) { newvalue = Frequency_Max; }
                if (newvalue < Frequency_Min) { newvalue = Frequency_Min; }

                if (IsValidFrequency(newvalue))
                {
                    _SignalGenerator.Frequency = newvalue;
                    OnPropertyChanged("Frequency");
                }
            }
        }

        /// <summary>
        /// Clamped to 1..5. Every whole value in that range passes the step check, so any byte ends
        /// up stored after clamping. Example: 0 is stored as 1 and 9 as 5.
        /// </summary>
        public byte SignalGeneratorType
        {
            get { return _SignalGenerator.SignalGeneratorType; }
            set
            {
                byte newvalue = value;
                if (newvalue > SignalGeneratorType_Max) { newvalue = SignalGeneratorType_Max; }
                if (newvalue < SignalGeneratorType_Min) { newvalue = SignalGeneratorType_Min; }

                if (IsValidSignalGeneratorType(newvalue))
                {
                    _SignalGenerator.SignalGeneratorType = newvalue;
                    OnPropertyChanged("SignalGeneratorType");
                }
            }
        }

        /// <summary>
        /// Clamped to 10..20000, then accepted only on 100-step boundaries counted from 10, or at
        /// exactly 20000. Example: 110 and 20000 are stored; 150 gives (150 - 10) % 100 = 40 and is
        /// dropped, leaving the old rate.
        /// </summary>
        public UInt16 SweepRate
        {
            get { return _SignalGenerator.SweepRate; }
            set
            {
                UInt16 newvalue = value;
                if (newvalue > SweepRate_Max) { newvalue = SweepRate_Max; }
                if (newvalue < SweepRate_Min) { newvalue = SweepRate_Min; }

                if (IsValidSweepRate(newvalue))
                {
                    _SignalGenerator.SweepRate = newvalue;
                    OnPropertyChanged("SweepRate");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..1, so any input ends up stored as 0 or 1; 7 becomes 1.
        /// </summary>
        public byte SweepRepeat
        {
            get { return _SignalGenerator.SweepRepeat; }
            set
            {
                byte newvalue = value;
                if (newvalue > SweepRepeat_Max) { newvalue = SweepRepeat_Max; }
                if (newvalue < SweepRepeat_Min) { newvalue = SweepRepeat_Min; }

                if (IsValidSweepRepeat(newvalue))
                {
                    _SignalGenerator.SweepRepeat = newvalue;
                    OnPropertyChanged("SweepRepeat");
                }
            }
        }

        /// <summary>
        /// The limits span the whole uint range with step 1, so every value is stored.
        /// </summary>
        public uint ID
        {
            get { return _SignalGenerator.ID; }
            set
            {
                uint newvalue = value;
                if (newvalue > ID_Max) { newvalue = ID_Max; }
                if (newvalue < ID_Min) { newvalue = ID_Min; }

                if (IsValidID(newvalue))
                {
                    _SignalGenerator.ID = newvalue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Not clamped. The array is stored only if its length is no more than the current
        /// FutureDataLength and FutureData_Max, so FutureDataLength must be raised first. Example:
        /// with FutureDataLength 0, assigning a 3-byte array is ignored. The array reference is
        /// kept as given, and a null array makes the check throw NullReferenceException.
        /// </summary>
        public byte[] FutureData
        {
            get { return _SignalGenerator.FutureData; }
            set
            {
                byte[] newvalue = value;

                if (IsValidFutureData(newvalue))
                {
                    _SignalGenerator.FutureData = newvalue;
                    OnPropertyChanged("FutureData");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..FutureDataLength_Max with step 1, so every value is stored after clamping.
        /// Lowering it does not trim the stored array; it only limits which arrays the FutureData
        /// setter accepts next.
        /// </summary>
        public uint FutureDataLength
        {
            get { return _SignalGenerator.FutureDataLength; }
            set
            {
                uint newvalue = value;
                if (newvalue > FutureDataLength_Max) { newvalue = FutureDataLength_Max; }
                if (newvalue < FutureDataLength_Min) { newvalue = FutureDataLength_Min; }

                if (IsValidFutureDataLength(newvalue))
                {
                    _SignalGenerator.FutureDataLength = newvalue;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }

        /// <summary>
        /// Accepts 0, 1 or 2 and never stores 2. The value 2 is a toggle request that flips the
        /// stored 0/1, while 0 and 1 are stored as given. Values above 2 are rejected, not clamped.
        /// Example: with 1 stored, assigning 2 gives 0, and assigning 2 again gives 1.
        /// </summary>
        public byte Enable
        {
            get { return _SignalGenerator.Enable; }
            set
            {
                if (IsValidEnable(value))
                {
                    // Toggle Signal Generator Enable
                    if (value == 0x02)
                    {
                        // Ensure the value is either 0 or 1
                        if (_SignalGenerator.Enable == 0) { _SignalGenerator.Enable++; }
                        else { _SignalGenerator.Enable--; }
                    }
                    // Explicitly set Signal Generator Enable
                    else { _SignalGenerator.Enable = value; }

                    OnPropertyChanged("Enable");
                }
            }
        }

        /// <summary>
        /// Clamped to 20..20000 with step 1, so every value is stored after clamping; the default
        /// of 0 therefore becomes 20.
        /// </summary>
        public UInt16 SweepEndFrequency
        {
            get { return _SignalGenerator.SweepEndFrequency; }
            set
            {
                UInt16 newvalue = value;
                if (newvalue > SweepEndFrequency_Max) { newvalue = SweepEndFrequency_Max; }
                if (newvalue < SweepEndFrequency_Min) { newvalue = SweepEndFrequency_Min; }

                if (IsValidSweepEndFrequency(newvalue))
                {
                    _SignalGenerator.SweepEndFrequency = newvalue;
                    OnPropertyChanged("SweepEndFrequency");
                }
            }
        }

        /// <summary>
        /// Clamped to 1..20000 with step 1, so every value is stored after clamping; the default of
        /// 0 therefore becomes 1.
        /// </summary>
        public UInt16 SweepIncrementFrequency
        {
            get { return _SignalGenerator.SweepIncrementFrequency; }
            set
            {
                UInt16 newvalue = value;
                if (newvalue > SweepIncrementFrequency_Max) { newvalue = SweepIncrementFrequency_Max; }
                if (newvalue < SweepIncrementFrequency_Min) { newvalue = SweepIncrementFrequency_Min; }

                if (IsValidSweepIncrementFrequency(newvalue))
                {
                    _SignalGenerator.SweepIncrementFrequency = newvalue;
                    OnPropertyChanged("SweepIncrementFrequency");
                }
            }
        }

        /// <summary>
        /// Clamped to 20..20000 with step 1, so every value is stored after clamping; the default
        /// of 0 therefore becomes 20.
        /// </summary>
        public UInt16 SweepStartFrequency
        {
            get { return _SignalGenerator.SweepStartFrequency; }
            set
            {
                UInt16 newvalue = value;
                if (newvalue > SweepStartFrequency_Max) { newvalue = SweepStartFrequency_Max; }
                if (newvalue < SweepStartFrequency_Min) { newvalue = SweepStartFrequency_Min; }

                if (IsValidSweepStartFrequency(newvalue))
                {
                    _SignalGenerator.SweepStartFrequency = newvalue;
                    OnPropertyChanged("SweepStartFrequency");
                }
            }
        }

        /// <summary>
        /// Clamped to -60..20. The step check in IsValidAmplitude works on truncated ints with step
        /// 1, so any value inside the range is stored, fractional ones such as -12.5 included.
        /// </summary>
        public decimal Amplitude
        {
            get { return _SignalGenerator.Amplitude; }
            set
            {
                decimal newvalue = value;
                if (newvalue > Amplitude_Max) { newvalue = Amplitude_Max; }
                if (newvalue < Amplitude_Min) { newvalue = Amplitude_Min; }

                if (IsValidAmplitude(newvalue))
                {
                    _SignalGenerator.Amplitude = newvalue;
                    OnPropertyChanged("Amplitude");
                }
            }
        }


        /// <summary>
        /// Replaces the reference without validation or a PropertyChanged event. SetValues uses it
        /// to install a new CLocationID built from the source.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }


        // Validation Properties
        public static decimal Frequency_Max { get { return 20000.000m; } }
        /// <summary>
        /// Each property has a matching group of static metadata. Max and Min drive the clamping in
        /// the setters, Increment drives the step check in the IsValid methods, and Default is what
        /// SetDefaultValues assigns. PropertyID is the key switched on in GetValue and SetValue,
        /// whose case labels repeat these numbers and must be kept in step with them.
        /// </summary>
        public static decimal Frequency_Min { get { return 20.000m; } }
        public static decimal Frequency_Default { get { return 1000.000m; } }
        /// <summary>
        /// IsValidFrequency multiplies this by 1000, so the step is 10 mHz and allowed frequencies
        /// are whole multiples of 0.01 counted from zero.
        /// </summary>
        public static decimal Frequency_Increment { get { return 0.010m; } }
        public static byte Frequency_Precision { get { return 2; } }
        public static bool Frequency_ReadOnly { get { return false; } }
        public static UInt32 Frequency_ArrayCount { get { return 0; } }
        public static string Frequency_Description { get { return "Frequency will set the frequency level."; } }
        public static UInt32 Frequency_PropertyID { get { return 0x0000001D; } }

        /// <summary>
        /// The setter clamps to this range, so 0 and anything above 5 are never stored.
        /// </summary>
        public static byte SignalGeneratorType_Max { get { return (byte)5; } }
        public static byte SignalGeneratorType_Min { get { return (byte)1; } }
        public static byte SignalGeneratorType_Default { get { return (byte)1; } }
        public static byte SignalGeneratorType_Increment { get { return (byte)1; } }
        public static byte SignalGeneratorType_Precision { get { return 1; } }
        public static bool SignalGeneratorType_ReadOnly { get { return false; } }
        public static UInt32 SignalGeneratorType_ArrayCount { get { return 0; } }
        public static string SignalGeneratorType_Description { get { return "SignalGeneratorType will set the type of signal to generate. 1 = tone, 2 = white noise, 3 = pink noise, 4 = Swept Sine."; } }
        public static UInt32 SignalGeneratorType_PropertyID { get { return 0x00000050; } }

        public static UInt16 SweepRate_Max { get { return (UInt16)20000; } }
        public static UInt16 SweepRate_Min { get { return (UInt16)10; } }
        public static UInt16 SweepRate_Default { get { return (UInt16)10; } }
        /// <summary>
        /// Steps are counted from SweepRate_Min, so valid rates are 10, 110, 210 and so on up to
        /// 19910, plus 20000 through the Max exception in IsValidSweepRate.
        /// </summary>
        public static UInt16 SweepRate_Increment { get { return (UInt16)100; } }
        public static byte SweepRate_Precision { get { return 1; } }
        public static bool SweepRate_ReadOnly { get { return false; } }
        public static UInt32 SweepRate_ArrayCount { get { return 0; } }
        public static string SweepRate_Description { get { return "SweepRate will set the rate in which the tone of the signal generator will increment during the sweep in ms."; } }
        public static UInt32 SweepRate_PropertyID { get { return 0x00000052; } }

        public static byte SweepRepeat_Max { get { return (byte)1; } }
        public static byte SweepRepeat_Min { get { return (byte)0; } }
        public static byte SweepRepeat_Default { get { return (byte)0; } }
        public static byte SweepRepeat_Increment { get { return (byte)1; } }
        public static byte SweepRepeat_Precision { get { return 1; } }
        public static bool SweepRepeat_ReadOnly { get { return false; } }
        public static UInt32 SweepRepeat_ArrayCount { get { return 0; } }
        public static string SweepRepeat_Description { get { return "SweepRepeat will state whether the sweep is to repeat. 0 = repeat off, 1 = repeat on."; } }
        public static UInt32 SweepRepeat_PropertyID { get { return 0x00000053; } }

        /// <summary>
        /// Full uint range with step 1, so IsValidID accepts every value.
        /// </summary>
        public static UInt32 ID_Max { get { return UInt32.MaxValue; } }
        public static UInt32 ID_Min { get { return (UInt32)0; } }
        public static UInt32 ID_Default { get { return (UInt32)0; } }
        public static UInt32 ID_Increment { get { return (UInt32)1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static UInt32 ID_PropertyID { get { return 0x0000009A; } }

        /// <summary>
        /// Caps the length of the FutureData array in IsValidFutureData; FutureDataLength_Max uses
        /// the same figure.
        /// </summary>
        public static UInt32 FutureData_Max { get { return (UInt32)20971520; } }
        public static UInt32 FutureData_Min { get { return (UInt32)0; } }
        public static UInt32 FutureData_Default { get { return (UInt32)0; } }
        public static UInt32 FutureData_Increment { get { return (UInt32)1; } }
        public static byte FutureData_Precision { get { return 1; } }
        public static bool FutureData_ReadOnly { get { return false; } }
        public static UInt32 FutureData_ArrayCount { get { return 0; } }
        public static string FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static UInt32 FutureData_PropertyID { get { return 0x000000CB; } }

        public static UInt32 FutureDataLength_Max { get { return (UInt32)20971520; } }
        public static UInt32 FutureDataLength_Min { get { return (UInt32)0; } }
        public static UInt32 FutureDataLength_Default { get { return (UInt32)0; } }
        public static UInt32 FutureDataLength_Increment { get { return (UInt32)1; } }
        public static byte FutureDataLength_Precision { get { return 1; } }
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }
        public static string FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static UInt32 FutureDataLength_PropertyID { get { return 0x000000CC; } }

        /// <summary>
        /// IsValidEnable accepts 2, but the Enable setter treats it as a toggle, so only 0 and 1
        /// are ever stored.
        /// </summary>
        public static byte Enable_Max { get { return (byte)0x02; } }
        public static byte Enable_Min { get { return (byte)0; } }
        public static byte Enable_Default { get { return (byte)0; } }
        public static byte Enable_Increment { get { return (byte)1; } }
        public static byte Enable_Precision { get { return 1; } }
        public static bool Enable_ReadOnly { get { return false; } }
        public static UInt32 Enable_ArrayCount { get { return 0; } }
        public static string Enable_Description { get { return "Enable will enable the signal generator."; } }
        public static UInt32 Enable_PropertyID { get { return 0x00010048; } }

        public static UInt16 SweepEndFrequency_Max { get { return (UInt16)20000; } }
        public static UInt16 SweepEndFrequency_Min { get { return (UInt16)20; } }
        /// <summary>
        /// Below SweepEndFrequency_Min, so SetDefaultValues ends up storing 20, not 0.
        /// </summary>
        public static UInt16 SweepEndFrequency_Default { get { return (UInt16)0; } }
        public static UInt16 SweepEndFrequency_Increment { get { return (UInt16)1; } }
        public static byte SweepEndFrequency_Precision { get { return 1; } }
        public static bool SweepEndFrequency_ReadOnly { get { return false; } }
        public static UInt32 SweepEndFrequency_ArrayCount { get { return 0; } }
        public static string SweepEndFrequency_Description { get { return "SweepEndFrequency will set the frequency in which to end the sweep of the signal generator."; } }
        public static UInt32 SweepEndFrequency_PropertyID { get { return 0x00010049; } }

        public static UInt16 SweepIncrementFrequency_Max { get { return (UInt16)20000; } }
        public static UInt16 SweepIncrementFrequency_Min { get { return (UInt16)1; } }
        /// <summary>
        /// Below SweepIncrementFrequency_Min, so the stored default is 1.
        /// </summary>
        public static UInt16 SweepIncrementFrequency_Default { get { return (UInt16)0; } }
        public static UInt16 SweepIncrementFrequency_Increment { get { return (UInt16)1; } }
        public static byte SweepIncrementFrequency_Precision { get { return 1; } }
        public static bool SweepIncrementFrequency_ReadOnly { get { return false; } }
        public static UInt32 SweepIncrementFrequency_ArrayCount { get { return 0; } }
        public static string SweepIncrementFrequency_Description { get { return "SweepIncrementFrequency will set the incremental steps the sweep of the signal generator will make."; } }
        public static UInt32 SweepIncrementFrequency_PropertyID { get { return 0x0001004A; } }

        public static UInt16 SweepStartFrequency_Max { get { return (UInt16)20000; } }
        public static UInt16 SweepStartFrequency_Min { get { return (UInt16)20; } }
        /// <summary>
        /// Below SweepStartFrequency_Min, so the stored default is 20.
        /// </summary>
        public static UInt16 SweepStartFrequency_Default { get { return (UInt16)0; } }
        public static UInt16 SweepStartFrequency_Increment { get { return (UInt16)1; } }
        public static byte SweepStartFrequency_Precision { get { return 1; } }
        public static bool SweepStartFrequency_ReadOnly { get { return true; } }
        public static UInt32 SweepStartFrequency_ArrayCount { get { return 0; } }
        public static string SweepStartFrequency_Description { get { return "SweepStartFrequency will set the frequency in which to start the sweep of the signal generator."; } }
        public static UInt32 SweepStartFrequency_PropertyID { get { return 0x0001004B; } }

        public static decimal Amplitude_Max { get { return 20.000m; } }
        /// <summary>
        /// The range -60 to 20 is inclusive. Because Increment is cast to int as 1, the step check
        /// in IsValidAmplitude never rejects a value inside it.
        /// </summary>
        public static decimal Amplitude_Min { get { return -60.000m; } }
        public static decimal Amplitude_Default { get { return 0.000m; } }
        public static decimal Amplitude_Increment { get { return 1.000m; } }
        public static byte Amplitude_Precision { get { return 2; } }
        public static bool Amplitude_ReadOnly { get { return false; } }
        public static UInt32 Amplitude_ArrayCount { get { return 0; } }
        public static string Amplitude_Description { get { return ""; } }
        public static UInt32 Amplitude_PropertyID { get { return 0x00010251; } }


        /// <summary>
        /// Resets every field through its setter, so the usual clamping applies and the three
        /// sweep-frequency defaults of 0 land on their minimums. FutureData is set to an empty
        /// array before FutureDataLength; this passes the length check because 0 is no more than
        /// any stored length. Each setter raises PropertyChanged while notifications are on.
        /// LocationID is reset through its own method rather than replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = Frequency_Default;
            SignalGeneratorType = SignalGeneratorType_Default;
            SweepRate = SweepRate_Default;
            SweepRepeat = SweepRepeat_Default;
            ID = ID_Default;
            FutureData = new byte[0];
            FutureDataLength = FutureDataLength_Default;
            Enable = Enable_Default;
            SweepEndFrequency = SweepEndFrequency_Default;
            SweepIncrementFrequency = SweepIncrementFrequency_Default;
            SweepStartFrequency = SweepStartFrequency_Default;
            Amplitude = Amplitude_Default;

            LocationID.SetDefaultValues();
        }


        /// <summary>
        /// Copies field by field through the setters, so the source's values are clamped and
        /// validated again. FutureData is written straight into the struct, skipping
        /// IsValidFutureData, which would compare it against this instance's old length;
        /// FutureDataLength is copied after it. ID and LocationID are copied as well. A null
        /// source, or a null FutureData on the source, throws.
        /// </summary>
        public void SetValues( CSignalGenerator signalgenerator )
        {
            Frequency = signalgenerator.Frequency;
            SignalGeneratorType = signalgenerator.SignalGeneratorType;
            SweepRate = signalgenerator.SweepRate;
            SweepRepeat = signalgenerator.SweepRepeat;
            ID = signalgenerator.ID;
            // The bytes go into a fresh array of the source's length, so the two instances do not
            // share one buffer. The getter used as CopyTo's target already returns that new array.
            _SignalGenerator.FutureData = new byte[signalgenerator.FutureData.Length]; signalgenerator.FutureData.CopyTo( FutureData, 0 );
            FutureDataLength = signalgenerator.FutureDataLength;
            Enable = signalgenerator.Enable;
            SweepEndFrequency = signalgenerator.SweepEndFrequency;
            SweepIncrementFrequency = signalgenerator.SweepIncrementFrequency;
            SweepStartFrequency = signalgenerator.SweepStartFrequency;
            Amplitude = signalgenerator.Amplitude;

            // Installs a new CLocationID built from the source's location rather than sharing the
            // source's object.
            LocationID = new CLocationID( signalgenerator.LocationID );
        }


        public override bool Equals( object other )
        {
            // Compares every struct field except the FutureData bytes, for which only
            // FutureDataLength is checked, and then the location. The 'is' test makes null or any
            // other type return false before any cast runs.
            return ((other is CSignalGenerator) &&
                (_SignalGenerator.Frequency == ((CSignalGenerator)other)._SignalGenerator.Frequency) &&
                (_SignalGenerator.SignalGeneratorType == ((CSignalGenerator)other)._SignalGenerator.SignalGeneratorType) &&
                (_SignalGenerator.SweepRate == ((CSignalGenerator)other)._SignalGenerator.SweepRate) &&
                (_SignalGenerator.SweepRepeat == ((CSignalGenerator)other)._SignalGenerator.SweepRepeat) &&
                (_SignalGenerator.ID == ((CSignalGenerator)other)._SignalGenerator.ID) &&
                (_SignalGenerator.FutureDataLength == ((CSignalGenerator)other)._SignalGenerator.FutureDataLength) &&
                (_SignalGenerator.Enable == ((CSignalGenerator)other)._SignalGenerator.Enable) &&
                (_SignalGenerator.SweepEndFrequency == ((CSignalGenerator)other)._SignalGenerator.SweepEndFrequency) &&
                (_SignalGenerator.SweepIncrementFrequency == ((CSignalGenerator)other)._SignalGenerator.SweepIncrementFrequency) &&
                (_SignalGenerator.SweepStartFrequency == ((CSignalGenerator)other)._SignalGenerator.SweepStartFrequency) &&
                (_SignalGenerator.Amplitude == ((CSignalGenerator)other)._SignalGenerator.Amplitude) &&
                _LocationID.Equals(((CSignalGenerator)other)._LocationID));
        }

        // hash code for class CSignalGenerator is the hash of its ID, which Equals compares
        public override int GetHashCode()
        {
            return _SignalGenerator.ID.GetHashCode();
        }


        /// <summary>
        /// Re-runs every validator against the stored values. This covers state written without a
        /// setter, such as the FutureData array that SetValues stores directly. A null FutureData
        /// array throws inside IsValidFutureData.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidFrequency(_SignalGenerator.Frequency) &&
                IsValidSignalGeneratorType(_SignalGenerator.SignalGeneratorType) &&
                IsValidSweepRate(_SignalGenerator.SweepRate) &&
                IsValidSweepRepeat(_SignalGenerator.SweepRepeat) &&
                IsValidID(_SignalGenerator.ID) &&
                IsValidFutureData(_SignalGenerator.FutureData) &&
                IsValidFutureDataLength(_SignalGenerator.FutureDataLength) &&
                IsValidEnable(_SignalGenerator.Enable) &&
                IsValidSweepEndFrequency(_SignalGenerator.SweepEndFrequency) &&
                IsValidSweepIncrementFrequency(_SignalGenerator.SweepIncrementFrequency) &&
                IsValidSweepStartFrequency(_SignalGenerator.SweepStartFrequency) &&
                IsValidAmplitude(_SignalGenerator.Amplitude));
        }

        /// <summary>
        /// Serializes the settings into a PTDevice_SignalGenerator payload: fixed-size fields in
        /// struct order, with FutureData and LocationID embedded as nested payloads. Returns false
        /// if any step throws, and payload may then be only partly filled. SetPayloadData reads the
        /// same layout, so any change to offsets or sizes here needs the matching change there.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload futurepayload;
            C1Packet.SPayload locationidpayload;
            bool success = true;

            // The outer payload is initialized before the try, so the out parameter is assigned
            // even when serialization fails.
            C1Packet.InitPayload(out payload, (UInt32)C1Packet.PayloadType.PTDevice_SignalGenerator, (UInt32)C1Packet.SourceType.STLibrary);

            try
            {
                //=======================
                // FUTURE DATA
                //=======================
                C1Packet.InitPayload(out futurepayload, (UInt32)C1Packet.PayloadType.PTFutureData, (UInt32)(C1Packet.SourceType.STPayload));
                // The nested payload refers to the same FutureData array. CalculatePayloadLength
                // then sets its header length, which sizes its slot below.
                futurepayload.Payload = _SignalGenerator.FutureData;
                C1Packet.CalculatePayloadLength(ref futurepayload);

                //=======================
                // Location ID
                //=======================
                _LocationID.GetPayloadData(out locationidpayload);

                // Running write offset into payload.Payload; after each field it moves by that
                // field's slot size.
                UInt32 dataarrayindex = 0;

                // Calculate the size of the data array that will contain all of the structure components
                float floatvalue;
                // The fixed fields total 51 bytes, because Marshal.SizeOf gives each decimal slot
                // 16 bytes, and the two nested payload lengths are added to that. Example: nested
                // lengths of 12 and 40 give 103 bytes. Frequency sits at offset 0, the type at 16,
                // SweepRate at 17, SweepRepeat at 19, ID at 20 and the future payload at 24.
                UInt32 buffersize =
                    (UInt32)Marshal.SizeOf(typeof(decimal)) + /* Frequency */
                    (UInt32)Marshal.SizeOf(typeof(Byte)) +    /* Sweep Generator Type */
                    (UInt32)Marshal.SizeOf(typeof(UInt16)) +  /* SweepRate */
                    (UInt32)Marshal.SizeOf(typeof(Byte)) +    /* SweepRepeat */
                    (UInt32)Marshal.SizeOf(typeof(UInt32)) +  /* ID */
                    futurepayload.Header.PayloadLength +       /* Future Data */
                    (UInt32)Marshal.SizeOf(typeof(UInt32)) +  /* FutureDataLength */
                    (UInt32)Marshal.SizeOf(typeof(Byte)) +    /* Enable */
                    (UInt32)Marshal.SizeOf(typeof(UInt16)) +  /* SweepEndFrequency */
                    (UInt32)Marshal.SizeOf(typeof(UInt16)) +  /* SweepIncrementFrequency */
                    (UInt32)Marshal.SizeOf(typeof(UInt16)) +  /* SweepStartFrequency */
                    (UInt32)Marshal.SizeOf(typeof(decimal)) + /* Amplitude */
                    locationidpayload.Header.PayloadLength;    /* LocationID */

                // A new array is zero-filled, so any part of a slot that a shorter value does not
                // cover stays 0.
                payload.Payload = new byte[buffersize];

                // Frequency
                floatvalue = (float)_SignalGenerator.Frequency;
                // The value travels as a 4-byte float in the host's byte order, so it keeps only
                // float precision, about seven significant digits.
                BitConverter.GetBytes( floatvalue ).CopyTo( payload.Payload, dataarrayindex );
                // Only 4 float bytes were written, but the index skips the full 16-byte decimal
                // slot, leaving bytes 4 to 15 as zeros; SetPayloadData skips the same 16.
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( decimal ) );

                // Sweep Generator Type
                payload.Payload[dataarrayindex++] = _SignalGenerator.SignalGeneratorType;

                // SweepRate
                BitConverter.GetBytes( _SignalGenerator.SweepRate ).CopyTo( payload.Payload, dataarrayindex );
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                // SweepRepeat
                payload.Payload[dataarrayindex++] = _SignalGenerator.SweepRepeat;

                // ID
                BitConverter.GetBytes( _SignalGenerator.ID ).CopyTo( payload.Payload, dataarrayindex );
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt32 ) );

                // Future Data
                C1Packet.PayloadToByteArray( futurepayload ).CopyTo( payload.Payload, dataarrayindex );
                // The nested future payload is copied in as the bytes from PayloadToByteArray, and
                // the index moves by its header PayloadLength, the same figure used in buffersize.
                dataarrayindex += futurepayload.Header.PayloadLength;

                // FutureDataLength
                BitConverter.GetBytes( _SignalGenerator.FutureDataLength ).CopyTo( payload.Payload, dataarrayindex );
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt32 ) );

                // Enable
                payload.Payload[dataarrayindex++] = _SignalGenerator.Enable;

                // SweepEndFrequency
                BitConverter.GetBytes( _SignalGenerator.SweepEndFrequency ).CopyTo( payload.Payload, dataarrayindex );
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                // SweepIncrementFrequency
                BitConverter.GetBytes( _SignalGenerator.SweepIncrementFrequency ).CopyTo( payload.Payload, dataarrayindex );
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                // SweepStartFrequency
                BitConverter.GetBytes( _SignalGenerator.SweepStartFrequency ).CopyTo( payload.Payload, dataarrayindex );
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                // Amplitude
                floatvalue = (float)_SignalGenerator.Amplitude;
                BitConverter.GetBytes( floatvalue ).CopyTo( payload.Payload, dataarrayindex );
                // Amplitude, like Frequency, is a 4-byte float in a 16-byte slot.
                dataarrayindex += (UInt32)Marshal.SizeOf( typeof( decimal ) );

                // Location ID
                C1Packet.PayloadToByteArray( locationidpayload ).CopyTo( payload.Payload, dataarrayindex );
                // The index now equals buffersize, since the same sizes were added in the same
                // order.
                dataarrayindex += locationidpayload.Header.PayloadLength;

                // Sets the outer header length last, once all bytes are in place.
                C1Packet.CalculatePayloadLength( ref payload );
            }
            catch
            {
                // Any exception is swallowed and reported only through the false return; for
                // example, CopyTo throws if a nested byte array is longer than its reserved slot.
                success = false;
            }

            return success;
        }
        
        /// <summary>
        /// Loads the settings from a payload in the layout GetPayloadData writes, returning false
        /// for a different payload type or for any exception. Each field goes through its setter,
        /// so out-of-range or off-step wire values are clamped or dropped one by one. isCopy keeps
        /// this instance's own ID and LocationID. With sendNotifications false, per-field events
        /// are paused and one 'SignalGenerator' event is raised at the end instead.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            // Only the signal generator payload type is parsed; anything else leaves every field
            // untouched.
            if (payload.Header.PayloadType == C1Packet.PayloadType.PTDevice_SignalGenerator )
            {
                try
                {
                    // Only the false case touches the flag, so a caller passing true gets one
                    // event per accepted field.
                    if (!sendNotifications) { _SendNotification = false; }

                    // Read offset, advanced by the same slot sizes GetPayloadData used when
                    // writing.
                    UInt32 dataarrayindex = 0;

                    C1Packet.SPayload futurepayload;
                    C1Packet.SPayload locationidpayload;

                    // Frequency
                    Frequency = (decimal)BitConverter.ToSingle( payload.Payload, (Int32)dataarrayindex );
                    // A float is read from the first 4 bytes, then the whole 16-byte decimal slot
                    // is skipped.
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( decimal ) );

                    // Sweep Generator Type
                    SignalGeneratorType = payload.Payload[dataarrayindex++];

                    // SweepRate
                    SweepRate = BitConverter.ToUInt16( payload.Payload, (Int32)dataarrayindex );
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                    // SweepRepeat
                    SweepRepeat = payload.Payload[dataarrayindex++];

                    // ID
                    if (!isCopy) { ID = BitConverter.ToUInt32( payload.Payload, (Int32)dataarrayindex ); }
                    // When isCopy is set, the ID bytes are skipped rather than read, but the
                    // offset still advances so every later field stays aligned.
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt32 ) );

                    // Future Data
                    futurepayload = C1Packet.ByteArrayToPayload( payload.Payload, ref dataarrayindex );
                    // ByteArrayToPayload receives the offset by ref and is relied on to move it
                    // past the nested payload. FutureDataLength is raised to the array's length
                    // first so that the FutureData setter's length check lets the array in; with
                    // an old value of 0, a 5-byte array would be rejected.
                    FutureDataLength = (UInt32)futurepayload.Payload.Length;
                    FutureData = futurepayload.Payload;

                    // Reset the FutureDataLength to the correct value
                    FutureDataLength = BitConverter.ToUInt32( payload.Payload, (Int32)dataarrayindex );
                    // The wire value read just above is what stays stored as FutureDataLength, and
                    // the offset then moves past its 4 bytes.
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt32 ) );

                    // Enable
                    Enable = payload.Payload[dataarrayindex++];

                    // SweepEndFrequency
                    SweepEndFrequency = BitConverter.ToUInt16( payload.Payload, (Int32)dataarrayindex );
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                    // SweepIncrementFrequency
                    SweepIncrementFrequency = BitConverter.ToUInt16( payload.Payload, (Int32)dataarrayindex );
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                    // SweepStartFrequency
                    SweepStartFrequency = BitConverter.ToUInt16( payload.Payload, (Int32)dataarrayindex );
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( UInt16 ) );

                    // Amplitude
                    Amplitude = (decimal)BitConverter.ToSingle( payload.Payload, (Int32)dataarrayindex );
                    // Amplitude, like Frequency, is read as a float and its full 16-byte slot
                    // skipped.
                    dataarrayindex += (UInt32)Marshal.SizeOf( typeof( decimal ) );

                    // Location ID
                    locationidpayload = C1Packet.ByteArrayToPayload( payload.Payload, ref dataarrayindex );
                    // The nested location payload is always read so the offset stays correct, but
                    // it is applied only when this is not a copy; a copy keeps its own location.
                    if (!isCopy)
                        LocationID.SetPayloadData( locationidpayload, isCopy, sendNotifications );

                    // The flag is restored before the event is raised, because OnPropertyChanged
                    // would otherwise drop this single summary event.
                    if (!sendNotifications) { _SendNotification = true; OnPropertyChanged( "SignalGenerator" ); }
                }
                catch
                {
                    // Fields set before the exception keep their new values; the flag is restored,
                    // but no summary event is raised.
                    if (!sendNotifications) { _SendNotification = true; }
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }
        
        /// <summary>
        /// Builds this object's location path from the given parent nodes plus one node for itself.
        /// Example: two parent nodes give a path of three, whose last node carries this ID. When
        /// addNode is false nothing changes, and a null nodes array throws.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode=true)
        {
            if (addNode)
            {
                CIDNode newNode = new CIDNode();
                newNode.ObjectID = ID;
                newNode.Type = 20;

                // The parent nodes are copied into a larger array, so the caller's array is left
                // as it was.
                CIDNode[] newNodes = new CIDNode[nodes.Length + 1];

                for (int i = 0; i < nodes.Length; i++)
                {
                    newNodes[i] = nodes[i];
                }

                newNodes[newNodes.Length - 1] = newNode;

                C1Packet.SPayload payload;

                // The nodes and count are set before GetPayloadData, so the serialized length
                // stored in TotalSize reflects the new path.
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newNodes.Length;
                LocationID.IDNode = newNodes;
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        
        /// <summary>
        /// Returns this object when locationid equals its own path, calls GetLocalObjectFromChild
        /// when locationid extends that path, and returns null otherwise. Example: with own path
        /// [A, B], a request for [A, B] returns this, [A, B, C] goes to the child hook, which
        /// returns null here, and [A] or [A, X] returns null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;

            // A request shorter than this object's own path cannot point at it or at anything
            // beneath it.
            if (LocationID.Count <= locationid.Count)
            { // this is the potential parent

                bool nodematched = true;

                // Both IDNode arrays are indexed up to this object's Count, and the first
                // differing node ends the match.
                for (int index = 0; index < LocationID.Count; index++)
                {
                    if (!LocationID.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        nodematched = false;
                        break;
                    }
                }

                if (nodematched)
                {
                    if (locationid.Count > LocationID.Count)
                        obj = this.GetLocalObjectFromChild(locationid);
                    else
                        obj = this as object;
                }
            }

            return obj;
        }
        
        /// <summary>
        /// Uses the same path match as GetLocalObject. An exact match copies obj's settings into
        /// this instance through SetValues, a longer path goes to SetLocalObjectToChild, and any
        /// other case returns false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool success = false;

            if (LocationID.Count <= locationid.Count)
            { // this is the potential parent

                bool nodematched = true;

                for (int index = 0; index < LocationID.Count; index++)
                {
                    if (!LocationID.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        nodematched = false;
                        break;
                    }
                }

                if (nodematched)
                {
                    if (locationid.Count > LocationID.Count)
                        success = this.SetLocalObjectToChild(locationid, obj);
                    else
                    {
                        // Only a CSignalGenerator can be copied in; any other object leaves this
                        // one unchanged and returns false. SetValues overwrites ID and LocationID
                        // too.
                        if (obj is CSignalGenerator)
                        {
                            this.SetValues((CSignalGenerator)obj);
                            success = true;
                        }
                    }
                }
            }

            return success;
        }
        
        /// <summary>
        /// Returns the boxed property value for a numeric property ID once the path resolves, or
        /// null for an unresolved path or an unknown ID. The case labels repeat the _PropertyID
        /// values, so a new property needs both. Example: propertyid 0x00000052 returns SweepRate
        /// as a boxed UInt16.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value = null;
            object localobj = GetLocalObject(locationid);

            // Once the path resolves, values are read from this instance's own properties.
            if ((localobj != null) && (localobj is CSignalGenerator))
            {
                switch (propertyid)
                {
                    case 0x0000001D: //Frequency_PropertyID:
                        value = this.Frequency;
                        break;
                    case 0x00000050: //SignalGeneratorType_PropertyID:
                        value = this.SignalGeneratorType;
                        break;
                    case 0x00000052: //SweepRate_PropertyID:
                        value = this.SweepRate;
                        break;
                    case 0x00000053: //SweepRepeat_PropertyID:
                        value = this.SweepRepeat;
                        break;
                    case 0x0000009A: //ID_PropertyID:
                        value = this.ID;
                        break;
                    case 0x000000CB: //FutureData_PropertyID:
                        value = this.FutureData;
                        break;
                    case 0x000000CC: //FutureDataLength_PropertyID:
                        value = this.FutureDataLength;
                        break;
                    case 0x00010048: //Enable_PropertyID:
                        value = this.Enable;
                        break;
                    case 0x00010049: //SweepEndFrequency_PropertyID:
                        value = this.SweepEndFrequency;
                        break;
                    case 0x0001004A: //SweepIncrementFrequency_PropertyID:
                        value = this.SweepIncrementFrequency;
                        break;
                    case 0x0001004B: //SweepStartFrequency_PropertyID:
                        value = this.SweepStartFrequency;
                        break;
                    case 0x00010251: //Amplitude_PropertyID:
                        value = this.Amplitude;
                        break;
                    default:
                        break;
                }
            }

            return value;
        }
        
        /// <summary>
        /// Writes one property by numeric ID through its normal setter, converting value with
        /// Convert. Returns true whenever the path resolves, even for an unknown ID or a value the
        /// setter clamps or drops. Example: SweepRate (0x00000052) set to 150 fails the step check,
        /// yet the call still returns true.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool success = false;
            object localobj = this.GetLocalObject(locationid);

            if ((localobj != null) && (localobj is CSignalGenerator))
            {
                // Conversion errors are not caught here and reach the caller; for example,
                // Convert.ToByte(300) throws OverflowException.
                switch (propertyid)
                {
                    case 0x0000001D: //Frequency_PropertyID:
                        Frequency = Convert.ToDecimal(value);
                        break;
                    case 0x00000050: //SignalGeneratorType_PropertyID:
                        SignalGeneratorType = Convert.ToByte(value);
                        break;
                    case 0x00000052: //SweepRate_PropertyID:
                        SweepRate = Convert.ToUInt16(value);
                        break;
                    case 0x00000053: //SweepRepeat_PropertyID:
                        SweepRepeat = Convert.ToByte(value);
                        break;
                    case 0x0000009A: //ID_PropertyID:
                        ID = Convert.ToUInt32(value);
                        break;
                    case 0x000000CB: //FutureData_PropertyID:
                        // FutureData takes the value as a byte[], and the cast throws
                        // InvalidCastException for any other type. The setter still requires
                        // FutureDataLength to be at least the array's length.
                        FutureData = (byte[])value;
                        break;
                    case 0x000000CC: //FutureDataLength_PropertyID:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 0x00010048: //Enable_PropertyID:
                        Enable = Convert.ToByte(value);
                        break;
                    case 0x00010049: //SweepEndFrequency_PropertyID:
                        SweepEndFrequency = Convert.ToUInt16(value);
                        break;
                    case 0x0001004A: //SweepIncrementFrequency_PropertyID:
                        SweepIncrementFrequency = Convert.ToUInt16(value);
                        break;
                    case 0x0001004B: //SweepStartFrequency_PropertyID:
                        SweepStartFrequency = Convert.ToUInt16(value);
                        break;
                    case 0x00010251: //Amplitude_PropertyID:
                        Amplitude = Convert.ToDecimal(value);
                        break;
                    default:
                        break;
                }
                success = true;
            }

            return success;
        }


        // The following Is[VariableName] functions will validate a given value of the corresponding
        // variable to determine if it is within range of min/max specifications as well as conforming to the 
        // increment value.
        protected bool IsValidFrequency(decimal frequency)
        {
            // Bounds and step are compared in whole millihertz. Example: 1000.01 is 1000010 mHz,
            // which the 10 mHz step divides, so it passes; Max passes even when off-step.
            // Convert.ToInt64 first rounds to the nearest integer, so parts below 0.5 mHz do not
            // count against the step.
            bool valid = true;
            // convert to millihertz

            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(Frequency_Min * 1000) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(Frequency_Max * 1000))
            {
                valid = false;
            }
            else if (((Convert.ToInt64(frequency * 1000)) % (Convert.ToInt64(Frequency_Increment * 1000)) != 0) && (frequency != Frequency_Max))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Range is checked first, then the step counted from Min. With step 1, every in-range type
        /// passes.
        /// </summary>
        protected bool IsValidSignalGeneratorType(byte signalgeneratortype)
        {
            bool valid = true;
            if (signalgeneratortype < SignalGeneratorType_Min || signalgeneratortype > SignalGeneratorType_Max)
            {
                valid = false;
            }
            else if (((signalgeneratortype - SignalGeneratorType_Min) % SignalGeneratorType_Increment != 0) && (signalgeneratortype != SignalGeneratorType_Max))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Example: 210 passes since (210 - 10) % 100 = 0; 215 fails with remainder 5. 20000 passes
        /// through the Max exception, although (20000 - 10) % 100 = 90.
        /// </summary>
        protected bool IsValidSweepRate(UInt16 sweeprate)
        {
            bool valid = true;
            if (sweeprate < SweepRate_Min || sweeprate > SweepRate_Max)
            {
                valid = false;
            }
            else if (((sweeprate - SweepRate_Min) % SweepRate_Increment != 0) && (sweeprate != SweepRate_Max))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidSweepRepeat(byte sweeprepeat)
        {
            bool valid = true;
            if (sweeprepeat < SweepRepeat_Min || sweeprepeat > SweepRepeat_Max)
            {
                valid = false;
            }
            else if (((sweeprepeat - SweepRepeat_Min) % SweepRepeat_Increment != 0) && (sweeprepeat != SweepRepeat_Max))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if (id < ID_Min || id > ID_Max)
            {
                valid = false;
            }
            else if (((id - ID_Min) % ID_Increment != 0) && (id != ID_Max))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Ignores Min and Increment and compares the array's length with the FutureDataLength
        /// currently stored, so its result depends on the order in which the two are set. Example:
        /// a stored length of 4 accepts arrays of 0 to 4 bytes and rejects 5.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool valid = true;
            if ((futuredata.Length > _SignalGenerator.FutureDataLength) || (futuredata.Length > FutureData_Max))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool valid = true;
            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
            {
                valid = false;
            }
            else if (((futuredatalength - FutureDataLength_Min) % FutureDataLength_Increment != 0) && (futuredatalength != FutureDataLength_Max))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Accepts 0, 1 and 2 only; with Min 0 and step 1, the step test never fails.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool valid = true;
            if (enable < Enable_Min || enable > Enable_Max)
            {
                valid = false;
            }
            else if (((enable - Enable_Min) % Enable_Increment != 0) && (enable != Enable_Max))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidSweepEndFrequency(UInt16 sweependfrequency)
        {
            bool valid = true;
            if (sweependfrequency < SweepEndFrequency_Min || sweependfrequency > SweepEndFrequency_Max)
            {
                valid = false;
            }
            else if (((sweependfrequency - SweepEndFrequency_Min) % SweepEndFrequency_Increment != 0) && (sweependfrequency != SweepEndFrequency_Max))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidSweepIncrementFrequency(UInt16 sweepincrementfrequency)
        {
            bool valid = true;
            if (sweepincrementfrequency < SweepIncrementFrequency_Min || sweepincrementfrequency > SweepIncrementFrequency_Max)
            {
                valid = false;
            }
            else if (((sweepincrementfrequency - SweepIncrementFrequency_Min) % SweepIncrementFrequency_Increment != 0) && (sweepincrementfrequency != SweepIncrementFrequency_Max))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidSweepStartFrequency(UInt16 sweepstartfrequency)
        {
            bool valid = true;
            if (sweepstartfrequency < SweepStartFrequency_Min || sweepstartfrequency > SweepStartFrequency_Max)
            {
                valid = false;
            }
            else if (((sweepstartfrequency - SweepStartFrequency_Min) % SweepStartFrequency_Increment != 0) && (sweepstartfrequency != SweepStartFrequency_Max))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// The bounds use the exact decimal, but the step test truncates to int: (int)(amplitude +
        /// 60) % 1 is always 0, so every in-range value passes. Example: -12.5 passes; 20.5 fails
        /// the bound test.
        /// </summary>
        protected bool IsValidAmplitude(decimal amplitude)
        {
            bool valid = true;
            if (amplitude < Amplitude_Min || amplitude > Amplitude_Max)
            {
                valid = false;
            }
            else if (((int)(amplitude - Amplitude_Min) % (int)Amplitude_Increment != 0) && ((int)amplitude != Amplitude_Max))
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Compares only the location path, using CLocationID.Equals, and ignores every setting.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }



        #region Virtual methods for support of CRoom object

        /// <summary>
        /// Hook for types that hold children. This base type has none, so a path that extends its
        /// own resolves to null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }
        /// <summary>
        /// Write-side counterpart that returns false, so SetLocalObject fails for any longer path
        /// unless a derived type overrides it.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }

        #endregion

        #region INotify Methods

        /// <summary>
        /// Raised with the property's name by each setter that accepts a value, and with
        /// 'SignalGenerator' by SetPayloadData after a quiet load.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Nothing is raised while _SendNotification is false or while there are no subscribers, so
        /// the setter calls made during construction raise nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
