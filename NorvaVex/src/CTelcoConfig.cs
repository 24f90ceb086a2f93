/*
 * Holds the settings of a telephone interface in one private packed struct and exposes each
 * setting as a property that clamps to static limits, validates, stores and then raises
 * PropertyChanged. Every setting has a block of static limit values, which the setters and the
 * protected IsValid* checks read, so changing a Min, Max or Increment changes both clamping and
 * validation. GetPayloadData writes the fields into a flat byte buffer in a fixed order with a
 * running index. SetPayloadData reads them back in exactly that order, so the two methods must be
 * edited together. During a bulk load, per-field notifications can be switched off through the
 * shared _SendNotification flag, and one summary event is raised at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace NorvaVex
{
    /// <summary>
    /// 	<para> CTelcoConfig holds configuration information used by the Telephone Interface Service. </para> 
    /// </summary>
    public class CTelcoConfig : IRRoomRObj, INotifyPropertyChanged
    {
        #region --------  Constants  ------------
        /// <summary>
        /// Each setting has nine static values: Max, Min, Default, Increment, Precision, ReadOnly,
        /// ArrayCount, Description and PropertyID. The setters clamp to Max and Min. The matching
        /// IsValid* method checks range and step using Min, Max and Increment.
        /// </summary>
        public static byte CountryCode_Max { get { return 16; } }
        public static byte CountryCode_Min { get { return 1; } }
        public static byte CountryCode_Default { get { return 1; } }
        /// <summary>
        /// With an increment of 1, the step test in IsValidCountryCode is (x - 1) % 1, which is 0
        /// for every x. After clamping to 1..16, every country code is therefore accepted.
        /// </summary>
        public static byte CountryCode_Increment { get { return 1; } }
        public static byte CountryCode_Precision { get { return 1; } }
        public static bool CountryCode_ReadOnly { get { return false; } }
        public static UInt32 CountryCode_ArrayCount { get { return 0; } }
        public static String CountryCode_Description { get { return "CountryCode will set the country code for the device. 1 = US, 2 = Europe, 3 = Mexico, 4 = Australia, 5 = South Africa, 6 = Japan, 7 = Brazil, 8 = South Korea, 9 = China, 10 = Singapore, 11 = Taiwan, 12 = New Zealand, 13 = India, 14 = Hong Kong, 15 = Malaysia, 16 = Argentina."; } }
        public static UInt32 CountryCode_PropertyID { get { return 111; } }
        /// <summary>
        /// This is UInt32.MaxValue and Min is 0, so the ID setter's clamp never changes a value and
        /// IsValidID accepts any uint.
        /// </summary>
        public static UInt32 ID_Max { get { return 4294967295; } }
        public static UInt32 ID_Min { get { return 0; } }
        public static UInt32 ID_Default { get { return 0; } }
        public static UInt32 ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }
        public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static UInt32 ID_PropertyID { get { return 154; } }
        /// <summary>
        /// This caps the array length that IsValidFutureData accepts. FutureDataLength below shares
        /// the same ceiling.
        /// </summary>
        public static UInt32 FutureData_Max { get { return 20971520; } }
        public static UInt32 FutureData_Min { get { return 0; } }
        public static UInt32 FutureData_Default { get { return 0; } }
        public static UInt32 FutureData_Increment { get { return 1; } }
        public static byte FutureData_Precision { get { return 1; } }
        public static bool FutureData_ReadOnly { get { return false; } }
        public static UInt32 FutureData_ArrayCount { get { return 0; } }
        public static String FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static UInt32 FutureData_PropertyID { get { return 203; } }
        /// <summary>
        /// The FutureData setter accepts an array only if its length is no more than the stored
        /// FutureDataLength, so this value bounds the array as well as the count.
        /// </summary>
        public static UInt32 FutureDataLength_Max { get { return 20971520; } }
        public static UInt32 FutureDataLength_Min { get { return 0; } }
        public static UInt32 FutureDataLength_Default { get { return 0; } }
        public static UInt32 FutureDataLength_Increment { get { return 1; } }
        public static byte FutureDataLength_Precision { get { return 1; } }
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }
        public static String FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static UInt32 FutureDataLength_PropertyID { get { return 204; } }
        /// <summary>
        /// This is a 0/1 flag. A setter value above 1 is clamped to 1 rather than rejected.
        /// </summary>
        public static byte AutoAnswerEnable_Max { get { return 1; } }
        public static byte AutoAnswerEnable_Min { get { return 0; } }
        public static byte AutoAnswerEnable_Default { get { return 0; } }
        public static byte AutoAnswerEnable_Increment { get { return 1; } }
        public static byte AutoAnswerEnable_Precision { get { return 1; } }
        public static bool AutoAnswerEnable_ReadOnly { get { return false; } }
        public static UInt32 AutoAnswerEnable_ArrayCount { get { return 0; } }
        public static String AutoAnswerEnable_Description { get { return ""; } }
        public static UInt32 AutoAnswerEnable_PropertyID { get { return 66002; } }
        /// <summary>
        /// Allowed range is 0..5 in whole steps. For example, assigning 9 stores 5.
        /// </summary>
        public static byte AutoAnswerRing_Max { get { return 5; } }
        public static byte AutoAnswerRing_Min { get { return 0; } }
        public static byte AutoAnswerRing_Default { get { return 0; } }
        public static byte AutoAnswerRing_Increment { get { return 1; } }
        public static byte AutoAnswerRing_Precision { get { return 1; } }
        public static bool AutoAnswerRing_ReadOnly { get { return false; } }
        public static UInt32 AutoAnswerRing_ArrayCount { get { return 0; } }
        public static String AutoAnswerRing_Description { get { return ""; } }
        public static UInt32 AutoAnswerRing_PropertyID { get { return 66003; } }
        public static byte AutoDisconnect_Max { get { return 5; } }
        public static byte AutoDisconnect_Min { get { return 0; } }
        /// <summary>
        /// SetDefaultValues assigns the literal 3, which matches this default. If one changes, the
        /// other must be kept in step by hand.
        /// </summary>
        public static byte AutoDisconnect_Default { get { return 3; } }
        public static byte AutoDisconnect_Increment { get { return 1; } }
        public static byte AutoDisconnect_Precision { get { return 1; } }
        public static bool AutoDisconnect_ReadOnly { get { return false; } }
        public static UInt32 AutoDisconnect_ArrayCount { get { return 0; } }
        public static String AutoDisconnect_Description { get { return ""; } }
        public static UInt32 AutoDisconnect_PropertyID { get { return 66004; } }
        /// <summary>
        /// Allowed range is 0..3 with default 1. SetDefaultValues uses the same literal.
        /// </summary>
        public static byte RingerSelection_Max { get { return 3; } }
        public static byte RingerSelection_Min { get { return 0; } }
        public static byte RingerSelection_Default { get { return 1; } }
        public static byte RingerSelection_Increment { get { return 1; } }
        public static byte RingerSelection_Precision { get { return 1; } }
        public static bool RingerSelection_ReadOnly { get { return false; } }
        public static UInt32 RingerSelection_ArrayCount { get { return 0; } }
        public static String RingerSelection_Description { get { return ""; } }
        public static UInt32 RingerSelection_PropertyID { get { return 66005; } }
        public static byte TelcoAdaptMode_Max { get { return 1; } }
        public static byte TelcoAdaptMode_Min { get { return 0; } }
        public static byte TelcoAdaptMode_Default { get { return 0; } }
        public static byte TelcoAdaptMode_Increment { get { return 1; } }
        public static byte TelcoAdaptMode_Precision { get { return 1; } }
        public static bool TelcoAdaptMode_ReadOnly { get { return false; } }
        public static UInt32 TelcoAdaptMode_ArrayCount { get { return 0; } }
        public static String TelcoAdaptMode_Description { get { return ""; } }
        public static UInt32 TelcoAdaptMode_PropertyID { get { return 66006; } }
        /// <summary>
        /// The steps are counted from Min, not from zero: valid values are 50, 60, 70 … 2000. The
        /// default 250 passes because (250 - 50) % 10 = 0.
        /// </summary>
        public static UInt16 HookFlashDuration_Max { get { return 2000; } }
        public static UInt16 HookFlashDuration_Min { get { return 50; } }
        public static UInt16 HookFlashDuration_Default { get { return 250; } }
        public static UInt16 HookFlashDuration_Increment { get { return 10; } }
        public static byte HookFlashDuration_Precision { get { return 1; } }
        public static bool HookFlashDuration_ReadOnly { get { return false; } }
        public static UInt32 HookFlashDuration_ArrayCount { get { return 0; } }
        public static String HookFlashDuration_Description { get { return ""; } }
        public static UInt32 HookFlashDuration_PropertyID { get { return 66007; } }
        /// <summary>
        /// Decimal limits of -12..12 in 0.5 steps. IsValidDTMFLevel compares these after scaling by
        /// 1000, giving integer values of -12000..12000 and a step of 500.
        /// </summary>
        public static decimal DTMFLevel_Max { get { return 12.000m; } }
        public static decimal DTMFLevel_Min { get { return -12.000m; } }
        public static decimal DTMFLevel_Default { get { return 0.000m; } }
        public static decimal DTMFLevel_Increment { get { return 0.500m; } }
        public static byte DTMFLevel_Precision { get { return 1; } }
        public static bool DTMFLevel_ReadOnly { get { return false; } }
        public static UInt32 DTMFLevel_ArrayCount { get { return 0; } }
        public static String DTMFLevel_Description { get { return ""; } }
        public static UInt32 DTMFLevel_PropertyID { get { return 66008; } }
        public static byte RingerEnable_Max { get { return 1; } }
        public static byte RingerEnable_Min { get { return 0; } }
        public static byte RingerEnable_Default { get { return 1; } }
        public static byte RingerEnable_Increment { get { return 1; } }
        public static byte RingerEnable_Precision { get { return 1; } }
        public static bool RingerEnable_ReadOnly { get { return false; } }
        public static UInt32 RingerEnable_ArrayCount { get { return 0; } }
        public static String RingerEnable_Description { get { return ""; } }
        public static UInt32 RingerEnable_PropertyID { get { return 66009; } }
        /// <summary>
        /// Same range and 0.5 step as DTMFLevel, checked with the same scale-by-1000 method in
        /// IsValidRingerLevel.
        /// </summary>
        public static decimal RingerLevel_Max { get { return 12.000m; } }
        public static decimal RingerLevel_Min { get { return -12.000m; } }
        public static decimal RingerLevel_Default { get { return 0.000m; } }
        public static decimal RingerLevel_Increment { get { return 0.500m; } }
        public static byte RingerLevel_Precision { get { return 1; } }
        public static bool RingerLevel_ReadOnly { get { return false; } }
        public static UInt32 RingerLevel_ArrayCount { get { return 0; } }
        public static String RingerLevel_Description { get { return ""; } }
        public static UInt32 RingerLevel_PropertyID { get { return 66010; } }
        public static byte AudibleHookIndicationEnable_Max { get { return 1; } }
        public static byte AudibleHookIndicationEnable_Min { get { return 0; } }
        public static byte AudibleHookIndicationEnable_Default { get { return 1; } }
        public static byte AudibleHookIndicationEnable_Increment { get { return 1; } }
        public static byte AudibleHookIndicationEnable_Precision { get { return 1; } }
        public static bool AudibleHookIndicationEnable_ReadOnly { get { return false; } }
        public static UInt32 AudibleHookIndicationEnable_ArrayCount { get { return 0; } }
        public static String AudibleHookIndicationEnable_Description { get { return ""; } }
        public static UInt32 AudibleHookIndicationEnable_PropertyID { get { return 66011; } }
        /// <summary>
        /// Step is 1.0. IsValidAudibleHookIndicationLevel casts to int for its step test, so it
        /// works on whole-number parts rather than the 1000-scaled values used for the 0.5-step
        /// levels.
        /// </summary>
        public static decimal AudibleHookIndicationLevel_Max { get { return 12.000m; } }
        public static decimal AudibleHookIndicationLevel_Min { get { return -12.000m; } }
        public static decimal AudibleHookIndicationLevel_Default { get { return 0.000m; } }
        public static decimal AudibleHookIndicationLevel_Increment { get { return 1.000m; } }
        public static byte AudibleHookIndicationLevel_Precision { get { return 1; } }
        public static bool AudibleHookIndicationLevel_ReadOnly { get { return false; } }
        public static UInt32 AudibleHookIndicationLevel_ArrayCount { get { return 0; } }
        public static String AudibleHookIndicationLevel_Description { get { return "Audible Hook Enable level.  -12 to +12 per Apps.  Not totally sure on the increment, but 1.0 is probably correct"; } }
        public static UInt32 AudibleHookIndicationLevel_PropertyID { get { return 66012; } }
        public static byte RingCadence_Max { get { return 1; } }
        public static byte RingCadence_Min { get { return 0; } }
        public static byte RingCadence_Default { get { return 0; } }
        public static byte RingCadence_Increment { get { return 1; } }
        public static byte RingCadence_Precision { get { return 1; } }
        public static bool RingCadence_ReadOnly { get { return false; } }
        public static UInt32 RingCadence_ArrayCount { get { return 0; } }
        public static String RingCadence_Description { get { return ""; } }
        public static UInt32 RingCadence_PropertyID { get { return 66013; } }
        /// <summary>
        /// RingOnTime allows 0..15. RingOffTime below allows 0..20 with default 1.
        /// </summary>
        public static byte RingOnTime_Max { get { return 15; } }
        public static byte RingOnTime_Min { get { return 0; } }
        public static byte RingOnTime_Default { get { return 0; } }
        public static byte RingOnTime_Increment { get { return 1; } }
        public static byte RingOnTime_Precision { get { return 1; } }
        public static bool RingOnTime_ReadOnly { get { return false; } }
        public static UInt32 RingOnTime_ArrayCount { get { return 0; } }
        public static String RingOnTime_Description { get { return ""; } }
        public static UInt32 RingOnTime_PropertyID { get { return 66014; } }
        public static byte RingOffTime_Max { get { return 20; } }
        public static byte RingOffTime_Min { get { return 0; } }
        public static byte RingOffTime_Default { get { return 1; } }
        public static byte RingOffTime_Increment { get { return 1; } }
        public static byte RingOffTime_Precision { get { return 1; } }
        public static bool RingOffTime_ReadOnly { get { return false; } }
        public static UInt32 RingOffTime_ArrayCount { get { return 0; } }
        public static String RingOffTime_Description { get { return ""; } }
        public static UInt32 RingOffTime_PropertyID { get { return 66015; } }
        /// <summary>
        /// For LocalNumber, these limits apply to the string's character count in
        /// IsValidLocalNumber, not to a numeric value. Increment is not consulted.
        /// </summary>
        public static UInt32 LocalNumber_Max { get { return 20; } }
        public static UInt32 LocalNumber_Min { get { return 0; } }
        public static UInt32 LocalNumber_Default { get { return 0; } }
        public static UInt32 LocalNumber_Increment { get { return 1; } }
        public static byte LocalNumber_Precision { get { return 1; } }
        public static bool LocalNumber_ReadOnly { get { return false; } }
        public static UInt32 LocalNumber_ArrayCount { get { return 0; } }
        public static String LocalNumber_Description { get { return ""; } }
        public static UInt32 LocalNumber_PropertyID { get { return 66016; } }
        public static decimal DialToneLevel_Max { get { return 12.000m; } }
        public static decimal DialToneLevel_Min { get { return -12.000m; } }
        /// <summary>
        /// The default of -6 is the only non-zero level default. It passes the step test because
        /// (-6 - (-12)) % 1 = 0.
        /// </summary>
        public static decimal DialToneLevel_Default { get { return -6.000m; } }
        public static decimal DialToneLevel_Increment { get { return 1.000m; } }
        public static byte DialToneLevel_Precision { get { return 1; } }
        public static bool DialToneLevel_ReadOnly { get { return false; } }
        public static UInt32 DialToneLevel_ArrayCount { get { return 0; } }
        public static String DialToneLevel_Description { get { return "Telco Dial Tone Level"; } }
        public static UInt32 DialToneLevel_PropertyID { get { return 66124; } }
        #endregion -------- Constants ------------

        #region ----------  Local Variables -------------

        /// <summary>
        /// The struct is sequential with Pack = 1. GetPayloadData and SetPayloadData serialize it
        /// field by field with their own offsets rather than marshalling it. Because FutureData and
        /// LocalNumber are references, the struct holds pointers to them, not their bytes.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STelcoConfig
        {
            public Byte CountryCode;
            public UInt32 ID;
            /// <summary>
            /// This reference is replaced, not filled, by the FutureData setter. SetValues
            /// allocates a fresh array here so two instances do not share one.
            /// </summary>
            public Byte[] FutureData;
            /// <summary>
            /// IsValidFutureData reads this field as the upper bound for the array length. It must
            /// therefore be at least the new array's length before the FutureData setter will
            /// accept an array.
            /// </summary>
            public UInt32 FutureDataLength;
            public Byte AutoAnswerEnable;
            public Byte AutoAnswerRing;
            public Byte AutoDisconnect;
            public Byte RingerSelection;
            public Byte TelcoAdaptMode;
            public UInt16 HookFlashDuration;
            /// <summary>
            /// The levels are held as decimal in memory. On the wire each is written as a 4-byte
            /// Single inside a 16-byte slot.
            /// </summary>
            public Decimal DTMFLevel;
            public Byte RingerEnable;
            public Decimal RingerLevel;
            public Byte AudibleHookIndicationEnable;
            public Decimal AudibleHookIndicationLevel;
            public Byte RingCadence;
            public Byte RingOnTime;
            public Byte RingOffTime;
            /// <summary>
            /// This holds a string whose length is limited to LocalNumber_Min..LocalNumber_Max
            /// characters by IsValidLocalNumber. A null is rejected by the setter.
            /// </summary>
            public String LocalNumber;
            public Decimal DialToneLevel;
        };

        /// <summary>
        /// This is the single backing store for every property. As a struct field it starts
        /// zero-filled, so FutureData and LocalNumber are null until the constructor assigns them.
        /// </summary>
        STelcoConfig _TelcoConfig;

        /// <summary>
        /// This shared gate is read by OnPropertyChanged. SetPayloadData clears it to suppress
        /// per-field events during a bulk load and must set it back on every exit path.
        /// </summary>
        private bool _SendNotification = true;

        #endregion ------ Local Variables -------------

        #region ---------- Public Properties ---------

        /// <summary>
        ///     <para> CountryCode will set the country code for the device. 1 = US, 2 = Europe, 3 = Mexico, 4 = Australia, 5 = South Africa, 6 = Japan, 7 = Brazil, 8 = South Korea, 9 = China, 10 = Singapore, 11 = Taiwan, 12 = New Zealand, 13 = India, 14 = Hong Kong, 15 = Malaysia, 16 = Argentina.</para> 
        /// </summary>
        public byte CountryCode
        {
            get { return _TelcoConfig.CountryCode; }

            set
            {
                // Every numeric setter follows this pattern: clamp to Max, clamp to Min, validate,
                // then store and notify. For example, 20 becomes 16 and 0 becomes 1. A value that
                // fails validation is dropped silently and the old value stays.
                byte CountryCodeOut = value;
                if (CountryCodeOut > CountryCode_Max)
                    CountryCodeOut = CountryCode_Max;
                if (CountryCodeOut < CountryCode_Min)
                    CountryCodeOut = CountryCode_Min;
                if (IsValidCountryCode(CountryCodeOut))
                {
                    _TelcoConfig.CountryCode = CountryCodeOut;
                    // The event is raised on every accepted assignment, even when the new value
                    // equals the old one.
                    OnPropertyChanged("CountryCode");
                }
            }
        }
        /// <summary>
        ///     <para> ID is a value that will uniquely identify an object.</para> 
        /// </summary>
        public UInt32 ID
        {
            get { return _TelcoConfig.ID; }

            set
            {
                // With limits spanning the whole UInt32 range, both clamps are no-ops and every ID
                // is stored.
                UInt32 IDOut = value;
                if (IDOut > ID_Max)
                    IDOut = ID_Max;
                if (IDOut < ID_Min)
                    IDOut = ID_Min;
                if (IsValidID(IDOut))
                {
                    _TelcoConfig.ID = IDOut;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        ///     <para> FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss</para> 
        /// </summary>
        public byte[] FutureData
        {
            get { return _TelcoConfig.FutureData; }

            set
            {
                // No clamping is done here. An array is either accepted whole or ignored.
                byte[] FutureDataOut = value;
                // Validation compares against the currently stored FutureDataLength. With
                // FutureDataLength at 0, only an empty array is accepted, and a 10-byte array is
                // dropped. A null value makes IsValidFutureData throw a NullReferenceException.
                if (IsValidFutureData(FutureDataOut))
                {
                    _TelcoConfig.FutureData = FutureDataOut;
                    OnPropertyChanged("FutureData");
                }
            }
        }
        /// <summary>
        ///     <para> FutureDataLength is the length of the data that is contained within FutureData.</para> 
        /// </summary>
        public UInt32 FutureDataLength
        {
            get { return _TelcoConfig.FutureDataLength; }

            set
            {
                // The value is clamped into 0..FutureDataLength_Max. Lowering it does not trim or
                // re-check the array already stored in FutureData.
                UInt32 FutureDataLengthOut = value;
                if (FutureDataLengthOut > FutureDataLength_Max)
                    FutureDataLengthOut = FutureDataLength_Max;
                if (FutureDataLengthOut < FutureDataLength_Min)
                    FutureDataLengthOut = FutureDataLength_Min;
                if (IsValidFutureDataLength(FutureDataLengthOut))
                {
                    _TelcoConfig.FutureDataLength = FutureDataLengthOut;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        public byte AutoAnswerEnable
        {
            get { return _TelcoConfig.AutoAnswerEnable; }

            set
            {
                // Any non-zero value above 1 is clamped to 1. For example, 7 is stored as 1.
                byte AutoAnswerEnableOut = value;
                if (AutoAnswerEnableOut > AutoAnswerEnable_Max)
                    AutoAnswerEnableOut = AutoAnswerEnable_Max;
                if (AutoAnswerEnableOut < AutoAnswerEnable_Min)
                    AutoAnswerEnableOut = AutoAnswerEnable_Min;
                if (IsValidAutoAnswerEnable(AutoAnswerEnableOut))
                {
                    _TelcoConfig.AutoAnswerEnable = AutoAnswerEnableOut;
                    OnPropertyChanged("AutoAnswerEnable");
                }
            }
        }
        public byte AutoAnswerRing
        {
            get { return _TelcoConfig.AutoAnswerRing; }

            set
            {
                // Values above 5 are clamped to 5. Because Min is 0 and the type is unsigned, the
                // lower clamp cannot fire.
                byte AutoAnswerRingOut = value;
                if (AutoAnswerRingOut > AutoAnswerRing_Max)
                    AutoAnswerRingOut = AutoAnswerRing_Max;
                if (AutoAnswerRingOut < AutoAnswerRing_Min)
                    AutoAnswerRingOut = AutoAnswerRing_Min;
                if (IsValidAutoAnswerRing(AutoAnswerRingOut))
                {
                    _TelcoConfig.AutoAnswerRing = AutoAnswerRingOut;
                    OnPropertyChanged("AutoAnswerRing");
                }
            }
        }
        public byte AutoDisconnect
        {
            get { return _TelcoConfig.AutoDisconnect; }

            set
            {
                // The same 0..5 clamp applies to AutoDisconnect, followed by the step check
                // against an increment of 1.
                byte AutoDisconnectOut = value;
                if (AutoDisconnectOut > AutoDisconnect_Max)
                    AutoDisconnectOut = AutoDisconnect_Max;
                if (AutoDisconnectOut < AutoDisconnect_Min)
                    AutoDisconnectOut = AutoDisconnect_Min;
                if (IsValidAutoDisconnect(AutoDisconnectOut))
                {
                    _TelcoConfig.AutoDisconnect = AutoDisconnectOut;
                    OnPropertyChanged("AutoDisconnect");
                }
            }
        }
        public byte RingerSelection
        {
            get { return _TelcoConfig.RingerSelection; }

            set
            {
                // Values above 3 are clamped to 3.
                byte RingerSelectionOut = value;
                if (RingerSelectionOut > RingerSelection_Max)
                    RingerSelectionOut = RingerSelection_Max;
                if (RingerSelectionOut < RingerSelection_Min)
                    RingerSelectionOut = RingerSelection_Min;
                if (IsValidRingerSelection(RingerSelectionOut))
                {
                    _TelcoConfig.RingerSelection = RingerSelectionOut;
                    OnPropertyChanged("RingerSelection");
                }
            }
        }
        public byte TelcoAdaptMode
        {
            get { return _TelcoConfig.TelcoAdaptMode; }

            set
            {
                // This is a 0/1 value. Anything above 1 is stored as 1.
                byte TelcoAdaptModeOut = value;
                if (TelcoAdaptModeOut > TelcoAdaptMode_Max)
                    TelcoAdaptModeOut = TelcoAdaptMode_Max;
                if (TelcoAdaptModeOut < TelcoAdaptMode_Min)
                    TelcoAdaptModeOut = TelcoAdaptMode_Min;
                if (IsValidTelcoAdaptMode(TelcoAdaptModeOut))
                {
                    _TelcoConfig.TelcoAdaptMode = TelcoAdaptModeOut;
                    OnPropertyChanged("TelcoAdaptMode");
                }
            }
        }
        public UInt16 HookFlashDuration
        {
            get { return _TelcoConfig.HookFlashDuration; }

            set
            {
                // Clamping fixes the range but not the step. 30 becomes 50 and 2500 becomes 2000.
                // However, 255 is in range but fails the step test ((255 - 50) % 10 = 5), so it is
                // ignored and the previous value is kept.
                UInt16 HookFlashDurationOut = value;
                if (HookFlashDurationOut > HookFlashDuration_Max)
                    HookFlashDurationOut = HookFlashDuration_Max;
                if (HookFlashDurationOut < HookFlashDuration_Min)
                    HookFlashDurationOut = HookFlashDuration_Min;
                if (IsValidHookFlashDuration(HookFlashDurationOut))
                {
                    _TelcoConfig.HookFlashDuration = HookFlashDurationOut;
                    OnPropertyChanged("HookFlashDuration");
                }
            }
        }
        /// <summary>
        ///     <para> 12dB to -12dB per Apps spec in 1/2 dB increments (0.5 dB)</para> 
        /// </summary>
        public decimal DTMFLevel
        {
            get { return _TelcoConfig.DTMFLevel; }

            set
            {
                // 13 is clamped to 12 and -12.5 to -12. In-range values off the 0.5 grid are not
                // rounded, so 0.3 is rejected (300 % 500 ≠ 0) and the old level stays.
                decimal DTMFLevelOut = value;
                if (DTMFLevelOut > DTMFLevel_Max)
                    DTMFLevelOut = DTMFLevel_Max;
                if (DTMFLevelOut < DTMFLevel_Min)
                    DTMFLevelOut = DTMFLevel_Min;
                if (IsValidDTMFLevel(DTMFLevelOut))
                {
                    _TelcoConfig.DTMFLevel = DTMFLevelOut;
                    OnPropertyChanged("DTMFLevel");
                }
            }
        }
        public byte RingerEnable
        {
            get { return _TelcoConfig.RingerEnable; }

            set
            {
                // Anything above 1 is clamped to 1.
                byte RingerEnableOut = value;
                if (RingerEnableOut > RingerEnable_Max)
                    RingerEnableOut = RingerEnable_Max;
                if (RingerEnableOut < RingerEnable_Min)
                    RingerEnableOut = RingerEnable_Min;
                if (IsValidRingerEnable(RingerEnableOut))
                {
                    _TelcoConfig.RingerEnable = RingerEnableOut;
                    OnPropertyChanged("RingerEnable");
                }
            }
        }
        /// <summary>
        ///     <para> 12dB to -12dB per Apps spec in 1/2 dB increments (0.5 dB)</para> 
        /// </summary>
        public decimal RingerLevel
        {
            get { return _TelcoConfig.RingerLevel; }

            set
            {
                // This uses the same clamp-then-validate path as DTMFLevel. For example, 1.25 is
                // rejected and 1.5 is stored.
                decimal RingerLevelOut = value;
                if (RingerLevelOut > RingerLevel_Max)
                    RingerLevelOut = RingerLevel_Max;
                if (RingerLevelOut < RingerLevel_Min)
                    RingerLevelOut = RingerLevel_Min;
                if (IsValidRingerLevel(RingerLevelOut))
                {
                    _TelcoConfig.RingerLevel = RingerLevelOut;
                    OnPropertyChanged("RingerLevel");
                }
            }
        }
        public byte AudibleHookIndicationEnable
        {
            get { return _TelcoConfig.AudibleHookIndicationEnable; }

            set
            {
                // Anything above 1 is clamped to 1.
                byte AudibleHookIndicationEnableOut = value;
                if (AudibleHookIndicationEnableOut > AudibleHookIndicationEnable_Max)
                    AudibleHookIndicationEnableOut = AudibleHookIndicationEnable_Max;
                if (AudibleHookIndicationEnableOut < AudibleHookIndicationEnable_Min)
                    AudibleHookIndicationEnableOut = AudibleHookIndicationEnable_Min;
                if (IsValidAudibleHookIndicationEnable(AudibleHookIndicationEnableOut))
                {
                    _TelcoConfig.AudibleHookIndicationEnable = AudibleHookIndicationEnableOut;
                    OnPropertyChanged("AudibleHookIndicationEnable");
                }
            }
        }
        /// <summary>
        ///     <para> 12dB to -12dB per Apps spec.  1 dB increments.</para> 
        /// </summary>
        public decimal AudibleHookIndicationLevel
        {
            get { return _TelcoConfig.AudibleHookIndicationLevel; }

            set
            {
                // After clamping to -12..12, the step test works on the value truncated to an int,
                // so any in-range value is kept. For example, 2.5 truncates to 2 and (2 + 12) % 1
                // = 0.
                decimal AudibleHookIndicationLevelOut = value;
                if (AudibleHookIndicationLevelOut > AudibleHookIndicationLevel_Max)
                    AudibleHookIndicationLevelOut = AudibleHookIndicationLevel_Max;
                if (AudibleHookIndicationLevelOut < AudibleHookIndicationLevel_Min)
                    AudibleHookIndicationLevelOut = AudibleHookIndicationLevel_Min;
                if (IsValidAudibleHookIndicationLevel(AudibleHookIndicationLevelOut))
                {
                    _TelcoConfig.AudibleHookIndicationLevel = AudibleHookIndicationLevelOut;
                    OnPropertyChanged("AudibleHookIndicationLevel");
                }
            }
        }
        public byte RingCadence
        {
            get { return _TelcoConfig.RingCadence; }

            set
            {
                // Anything above 1 is clamped to 1.
                byte RingCadenceOut = value;
                if (RingCadenceOut > RingCadence_Max)
                    RingCadenceOut = RingCadence_Max;
                if (RingCadenceOut < RingCadence_Min)
                    RingCadenceOut = RingCadence_Min;
                if (IsValidRingCadence(RingCadenceOut))
                {
                    _TelcoConfig.RingCadence = RingCadenceOut;
                    OnPropertyChanged("RingCadence");
                }
            }
        }
        public byte RingOnTime
        {
            get { return _TelcoConfig.RingOnTime; }

            set
            {
                // Values above 15 are clamped to 15.
                byte RingOnTimeOut = value;
                if (RingOnTimeOut > RingOnTime_Max)
                    RingOnTimeOut = RingOnTime_Max;
                if (RingOnTimeOut < RingOnTime_Min)
                    RingOnTimeOut = RingOnTime_Min;
                if (IsValidRingOnTime(RingOnTimeOut))
                {
                    _TelcoConfig.RingOnTime = RingOnTimeOut;
                    OnPropertyChanged("RingOnTime");
                }
            }
        }
        public byte RingOffTime
        {
            get { return _TelcoConfig.RingOffTime; }

            set
            {
                // Values above 20 are clamped to 20.
                byte RingOffTimeOut = value;
                if (RingOffTimeOut > RingOffTime_Max)
                    RingOffTimeOut = RingOffTime_Max;
                if (RingOffTimeOut < RingOffTime_Min)
                    RingOffTimeOut = RingOffTime_Min;
                if (IsValidRingOffTime(RingOffTimeOut))
                {
                    _TelcoConfig.RingOffTime = RingOffTimeOut;
                    OnPropertyChanged("RingOffTime");
                }
            }
        }
        public string LocalNumber
        {
            get { return _TelcoConfig.LocalNumber; }

            set
            {
                // There is no clamping or truncation here. A null, or a string longer than 20
                // characters, is rejected and the previous number stays.
                String LocalNumberOut = value;
                if (IsValidLocalNumber(LocalNumberOut))
                {
                    _TelcoConfig.LocalNumber = LocalNumberOut;
                    OnPropertyChanged("LocalNumber");
                }
            }
        }
        /// <summary>
        ///     <para> 12.000dB to -12.000dB per Apps spec.  1 dB increments.</para> 
        /// </summary>
        public decimal DialToneLevel
        {
            get { return _TelcoConfig.DialToneLevel; }

            set
            {
                // This behaves like AudibleHookIndicationLevel: clamp to -12..12, then an
                // int-truncated step test with increment 1.
                decimal DialToneLevelOut = value;
                if (DialToneLevelOut > DialToneLevel_Max)
                    DialToneLevelOut = DialToneLevel_Max;
                if (DialToneLevelOut < DialToneLevel_Min)
                    DialToneLevelOut = DialToneLevel_Min;
                if (IsValidDialToneLevel(DialToneLevelOut))
                {
                    _TelcoConfig.DialToneLevel = DialToneLevelOut;
                    OnPropertyChanged("DialToneLevel");
                }
            }
        }
        #endregion ---------Public Properties  ------------

        #region ---------- Constructor / Destructor ---------

        /// <summary>
        /// The constructor puts an empty array and an empty string straight into the backing
        /// struct, so neither field is null before SetDefaultValues runs the validating setters. No
        /// handler can be attached yet, so the defaults raise no events.
        /// </summary>
        public CTelcoConfig()
        {
            // This goes into the backing field directly, skipping the setter. The array allocation
            // on the next line reads it as its size, giving a zero-length array.
            _TelcoConfig.FutureDataLength = 0;
            _TelcoConfig.FutureData = new Byte[_TelcoConfig.FutureDataLength];
            _TelcoConfig.LocalNumber = string.Empty;
            SetDefaultValues();

        }

        /// <summary>
        /// The copy constructor runs the default constructor first, so every field holds a default.
        /// SetValues then overwrites them from the source. A null source throws a
        /// NullReferenceException inside SetValues.
        /// </summary>
        public CTelcoConfig(CTelcoConfig telcoconfig)
            : this()
        {
            SetValues(telcoconfig);
        }

        ~CTelcoConfig()
        {
        }
        #endregion -------- Constructor / Destructor ---------

        #region ---------Public Methods  ------------
        /// <summary>
        /// Each default goes through the property setter, so it is clamped, validated and announced
        /// like any caller's value. The literals mirror the _Default constants. Because the method
        /// is virtual, a derived class can replace this set.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            CountryCode = 1;
            ID = 0;
            // An empty array passes IsValidFutureData whatever FutureDataLength holds, so this
            // assignment cannot be rejected.
            FutureData = new byte[0];
            FutureDataLength = 0;
            AutoAnswerEnable = 0;
            AutoAnswerRing = 0;
            AutoDisconnect = 3;
            RingerSelection = 1;
            TelcoAdaptMode = 0;
            HookFlashDuration = 250;
            DTMFLevel = 0.000M;
            RingerEnable = 1;
            RingerLevel = 0.000M;
            AudibleHookIndicationEnable = 1;
            AudibleHookIndicationLevel = 0.000M;
            RingCadence = 0;
            RingOnTime = 0;
            RingOffTime = 1;
            // An empty string passes IsValidLocalNumber because its length 0 is within 0..20.
            LocalNumber = "";
            DialToneLevel = -6.000M;
        }
        /// <summary>
        /// Each field is copied through its setter, so the source values are clamped and validated
        /// again on the way in. A null source, or a source whose FutureData is null, throws a
        /// NullReferenceException.
        /// </summary>
        public void SetValues(CTelcoConfig telcoconfig)
        {
            CountryCode = telcoconfig.CountryCode;
            ID = telcoconfig.ID;
            // A fresh array is allocated in the backing field directly, bypassing
            // IsValidFutureData. This means the copy keeps the source's bytes even when the
            // target's FutureDataLength is still smaller.
            _TelcoConfig.FutureData = new Byte[telcoconfig.FutureData.Length];
            // The FutureData getter returns the array just allocated, so CopyTo fills this
            // instance's own buffer rather than sharing the source's.
            telcoconfig.FutureData.CopyTo(FutureData, 0);
            // The length is copied after the array. It goes through the clamping setter but does
            // not re-check the array.
            FutureDataLength = telcoconfig.FutureDataLength;
            AutoAnswerEnable = telcoconfig.AutoAnswerEnable;
            AutoAnswerRing = telcoconfig.AutoAnswerRing;
            AutoDisconnect = telcoconfig.AutoDisconnect;
            RingerSelection = telcoconfig.RingerSelection;
            TelcoAdaptMode = telcoconfig.TelcoAdaptMode;
            HookFlashDuration = telcoconfig.HookFlashDuration;
            DTMFLevel = telcoconfig.DTMFLevel;
            RingerEnable = telcoconfig.RingerEnable;
            RingerLevel = telcoconfig.RingerLevel;
            AudibleHookIndicationEnable = telcoconfig.AudibleHookIndicationEnable;
            AudibleHookIndicationLevel = telcoconfig.AudibleHookIndicationLevel;
            RingCadence = telcoconfig.RingCadence;
            RingOnTime = telcoconfig.RingOnTime;
            RingOffTime = telcoconfig.RingOffTime;
            // The string reference is shared. That is harmless because .NET strings are immutable.
            LocalNumber = telcoconfig.LocalNumber;
            DialToneLevel = telcoconfig.DialToneLevel;

        }
        /// <summary>
        /// Equality covers every field except the contents of FutureData; only FutureDataLength is
        /// compared. Decimal == compares numeric value, so 1.0m equals 1.00m, and string ==
        /// compares characters.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CTelcoConfig)
            {
                return _TelcoConfig.CountryCode == ((CTelcoConfig)other)._TelcoConfig.CountryCode &&
                    _TelcoConfig.ID == ((CTelcoConfig)other)._TelcoConfig.ID &&
                    _TelcoConfig.FutureDataLength == ((CTelcoConfig)other)._TelcoConfig.FutureDataLength &&
                    _TelcoConfig.AutoAnswerEnable == ((CTelcoConfig)other)._TelcoConfig.AutoAnswerEnable &&
                    _TelcoConfig.AutoAnswerRing == ((CTelcoConfig)other)._TelcoConfig.AutoAnswerRing &&
                    _TelcoConfig.AutoDisconnect == ((CTelcoConfig)other)._TelcoConfig.AutoDisconnect &&
                    _TelcoConfig.RingerSelection == ((CTelcoConfig)other)._TelcoConfig.RingerSelection &&
                    _TelcoConfig.TelcoAdaptMode == ((CTelcoConfig)other)._TelcoConfig.TelcoAdaptMode &&
                    _TelcoConfig.HookFlashDuration == ((CTelcoConfig)other)._TelcoConfig.HookFlashDuration &&
                    _TelcoConfig.DTMFLevel == ((CTelcoConfig)other)._TelcoConfig.DTMFLevel &&
                    _TelcoConfig.RingerEnable == ((CTelcoConfig)other)._TelcoConfig.RingerEnable &&
                    _TelcoConfig.RingerLevel == ((CTelcoConfig)other)._TelcoConfig.RingerLevel &&
                    _TelcoConfig.AudibleHookIndicationEnable == ((CTelcoConfig)other)._TelcoConfig.AudibleHookIndicationEnable &&
                    _TelcoConfig.AudibleHookIndicationLevel == ((CTelcoConfig)other)._TelcoConfig.AudibleHookIndicationLevel &&
                    _TelcoConfig.RingCadence == ((CTelcoConfig)other)._TelcoConfig.RingCadence &&
                    _TelcoConfig.RingOnTime == ((CTelcoConfig)other)._TelcoConfig.RingOnTime &&
                    _TelcoConfig.RingOffTime == ((CTelcoConfig)other)._TelcoConfig.RingOffTime &&
                    _TelcoConfig.LocalNumber == ((CTelcoConfig)other)._TelcoConfig.LocalNumber &&
                    _TelcoConfig.DialToneLevel == ((CTelcoConfig)other)._TelcoConfig.DialToneLevel;
            }

            // A null argument or any object that is not a CTelcoConfig lands here, because the is
            // test returns false for both.
            return false;
        }
        /// <summary>
        /// The hash uses only ID. Instances that Equals calls equal share an ID and therefore a
        /// hash, while instances that differ only in other settings collide.
        /// </summary>
        public override int GetHashCode()
        {
            return _TelcoConfig.ID.GetHashCode();
        }
        /// <summary>
        /// IsValid re-runs every validator against the backing fields rather than through the
        /// setters. It catches states that bypassed validation, such as an array copied in by
        /// SetValues or one left longer than a lowered FutureDataLength. The || chain stops at the
        /// first failure.
        /// </summary>
        public virtual bool IsValid()
        {
            // A null FutureData makes IsValidFutureData throw here instead of returning false,
            // while a null LocalNumber yields false.
            bool ret = true;
            if (!IsValidCountryCode(_TelcoConfig.CountryCode) ||
                !IsValidID(_TelcoConfig.ID) ||
                !IsValidFutureData(_TelcoConfig.FutureData) ||
                !IsValidFutureDataLength(_TelcoConfig.FutureDataLength) ||
                !IsValidAutoAnswerEnable(_TelcoConfig.AutoAnswerEnable) ||
                !IsValidAutoAnswerRing(_TelcoConfig.AutoAnswerRing) ||
                !IsValidAutoDisconnect(_TelcoConfig.AutoDisconnect) ||
                !IsValidRingerSelection(_TelcoConfig.RingerSelection) ||
                !IsValidTelcoAdaptMode(_TelcoConfig.TelcoAdaptMode) ||
                !IsValidHookFlashDuration(_TelcoConfig.HookFlashDuration) ||
                !IsValidDTMFLevel(_TelcoConfig.DTMFLevel) ||
                !IsValidRingerEnable(_TelcoConfig.RingerEnable) ||
                !IsValidRingerLevel(_TelcoConfig.RingerLevel) ||
                !IsValidAudibleHookIndicationEnable(_TelcoConfig.AudibleHookIndicationEnable) ||
                !IsValidAudibleHookIndicationLevel(_TelcoConfig.AudibleHookIndicationLevel) ||
                !IsValidRingCadence(_TelcoConfig.RingCadence) ||
                !IsValidRingOnTime(_TelcoConfig.RingOnTime) ||
                !IsValidRingOffTime(_TelcoConfig.RingOffTime) ||
                !IsValidLocalNumber(_TelcoConfig.LocalNumber) ||
                !IsValidDialToneLevel(_TelcoConfig.DialToneLevel))
                ret = false;
            return ret;
        }
        /// <summary>
        /// The buffer layout is: country code, ID, FutureData sub-payload, FutureDataLength, five
        /// one-byte settings, HookFlashDuration, then levels in 16-byte slots interleaved with
        /// flags, three ring bytes, the LocalNumber sub-payload, and DialToneLevel. SetPayloadData
        /// must read in this same order.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            // This initialises the out parameter before the try block, so the caller receives a
            // typed payload even when serialization fails. SetPayloadData rejects any payload
            // whose type is not Telco_Config.
            C1Packet.InitPayload(out payload, C1Packet.PayloadType.Telco_Config, C1Packet.PayloadVersion.TelcoConfig);
            try
            {
                C1Packet.SPayload FutureDataPayload;
                // FutureData is wrapped in its own sub-payload. Its Header.PayloadLength is used
                // both to size the outer buffer and to advance the index, so the bytes that
                // PayloadToByteArray writes must fit in that count.
                C1Packet.InitPayload(out FutureDataPayload, C1Packet.PayloadType.Byte, C1Packet.PayloadVersion.Byte);
                FutureDataPayload.Payload = _TelcoConfig.FutureData;
                C1Packet.CalculatePayloadLength(ref FutureDataPayload);
                // The local number is wrapped in its own sub-payload. SetPayloadData decodes its
                // bytes with UTF-8, so the string must travel in that encoding.
                C1Packet.SPayload LocalNumberPayload = C1Packet.CreateStringPayload(_TelcoConfig.LocalNumber, 0);
                // Calculate the total length of the payload and allocate
                UInt32 iIndex = 0;
                // The fixed fields add up to 85 bytes: 1 + 4 + 4 + 5 + 2 + 16 + 1 + 16 + 1 + 16 +
                // 3 + 16. The two sub-payload lengths are added on top. For example, with
                // sub-payload lengths of 8 and 12, the buffer is 105 bytes.
                UInt32 PayloadLength =
                                       sizeof(Byte) + //CountryCode
                                       sizeof(UInt32) + //ID
                                                        // future data
                                       FutureDataPayload.Header.PayloadLength + // C1 Header
                                       sizeof(UInt32) +
                                       sizeof(Byte) + //AutoAnswerEnable
                                       sizeof(Byte) + //AutoAnswerRing
                                       sizeof(Byte) + //AutoDisconnect
                                       sizeof(Byte) + //RingerSelection
                                       sizeof(Byte) + //TelcoAdaptMode
                                       sizeof(UInt16) + //HookFlashDuration
                                       sizeof(Decimal) + //DTMFLevel
                                       sizeof(Byte) + //RingerEnable
                                       sizeof(Decimal) + //RingerLevel
                                       sizeof(Byte) + //AudibleHookIndicationEnable
                                       sizeof(Decimal) + //AudibleHookIndicationLevel
                                       sizeof(Byte) + //RingCadence
                                       sizeof(Byte) + //RingOnTime
                                       sizeof(Byte) + //RingOffTime
                                                      // localnumber string
                                       LocalNumberPayload.Header.PayloadLength + // C1 Header
                                       sizeof(Decimal); //DialToneLevel
                // The new array is zero-filled. Any byte the code below does not write, such as
                // the unused tail of each 16-byte level slot, stays 0.
                payload.Payload = new byte[PayloadLength];
                payload.Payload[iIndex++] = _TelcoConfig.CountryCode;
                // BitConverter writes in the machine's byte order (BitConverter.IsLittleEndian),
                // and the reader's BitConverter calls must use the same order. The ID is always
                // written, even though SetPayloadData may skip it when isCopy is true.
                BitConverter.GetBytes(_TelcoConfig.ID).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(UInt32);
                // future data
                C1Packet.PayloadToByteArray(FutureDataPayload).CopyTo(payload.Payload, iIndex);
                iIndex += FutureDataPayload.Header.PayloadLength; // C1 Header 
                // FutureDataLength comes after the FutureData block. The reader depends on this
                // order when it overwrites the length it derived from the array.
                BitConverter.GetBytes(_TelcoConfig.FutureDataLength).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(UInt32);
                payload.Payload[iIndex++] = _TelcoConfig.AutoAnswerEnable;
                payload.Payload[iIndex++] = _TelcoConfig.AutoAnswerRing;
                payload.Payload[iIndex++] = _TelcoConfig.AutoDisconnect;
                payload.Payload[iIndex++] = _TelcoConfig.RingerSelection;
                payload.Payload[iIndex++] = _TelcoConfig.TelcoAdaptMode;
                // This is two bytes in machine order. For example, 250 is written as FA 00 on a
                // little-endian host.
                BitConverter.GetBytes(_TelcoConfig.HookFlashDuration).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(UInt16);
                // Reminder when sending out on the interface this must be converted to single precision floating point
                BitConverter.GetBytes((Single)_TelcoConfig.DTMFLevel).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(Decimal);
                payload.Payload[iIndex++] = _TelcoConfig.RingerEnable;
                // Reminder when sending out on the interface this must be converted to single precision floating point
                BitConverter.GetBytes((Single)_TelcoConfig.RingerLevel).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(Decimal);
                payload.Payload[iIndex++] = _TelcoConfig.AudibleHookIndicationEnable;
                // Reminder when sending out on the interface this must be converted to single precision floating point
                BitConverter.GetBytes((Single)_TelcoConfig.AudibleHookIndicationLevel).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(Decimal);
                payload.Payload[iIndex++] = _TelcoConfig.RingCadence;
                payload.Payload[iIndex++] = _TelcoConfig.RingOnTime;
                // After this byte, the running index sits at 69 plus the FutureData sub-payload
                // length. The local number block starts at that offset.
                payload.Payload[iIndex++] = _TelcoConfig.RingOffTime;
                // local number 
                C1Packet.PayloadToByteArray(LocalNumberPayload).CopyTo(payload.Payload, iIndex);
                iIndex += LocalNumberPayload.Header.PayloadLength; // C1 Header 
                // Reminder when sending out on the interface this must be converted to single precision floating point
                BitConverter.GetBytes((Single)_TelcoConfig.DialToneLevel).CopyTo(payload.Payload, iIndex);
                iIndex += sizeof(Decimal);
                // The outer header length is computed only after the body is filled, so it
                // reflects the final buffer.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception, for example from a sub-payload writing more bytes than its header
                // length, ends here. The payload may then be partially written, and the method
                // returns false.
                ret = false;
            }

            return ret;


        }
        /// <summary>
        /// Fields are read at the offsets GetPayloadData wrote and assigned through the setters, so
        /// wire values are clamped and validated. A rejected value leaves the previous one in
        /// place. When isCopy is true, the existing ID is kept. When sendNotifications is false,
        /// per-field events are held back and a single "TelcoConfig" event follows on success.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool ret = true;
            // A payload of any other type returns false without touching a field.
            if (payload.Header.PayloadType == C1Packet.PayloadType.Telco_Config)
            {
                try
                {
                    // This flag is shared instance state. Both the success path and the catch
                    // block restore it when it was cleared here.
                    if (!sendNotifications)
                        _SendNotification = false;

                    UInt32 index = 0;
                    CountryCode = payload.Payload[index++];
                    // When isCopy is true the ID bytes are not applied, but the index still
                    // advances past them on the next line so later offsets stay aligned.
                    if (!isCopy)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    { // future data
                        // The index is passed by ref. The reads that follow assume it is left just
                        // past the FutureData sub-payload.
                        C1Packet.SPayload FutureDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        // The length is raised to the array's size first so that the FutureData
                        // setter's check (length ≤ FutureDataLength) passes. For example, a
                        // 10-byte array sets the length to 10, and the array is then accepted.
                        FutureDataLength = (UInt32)FutureDataPayload.Payload.Length;
                        FutureData = FutureDataPayload.Payload;
                    }
                    // The length derived from the array is then replaced by the value carried on
                    // the wire. FutureData is not re-checked against it here; IsValid does compare
                    // the two.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    AutoAnswerEnable = payload.Payload[index++];
                    AutoAnswerRing = payload.Payload[index++];
                    AutoDisconnect = payload.Payload[index++];
                    RingerSelection = payload.Payload[index++];
                    TelcoAdaptMode = payload.Payload[index++];
                    HookFlashDuration = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    // Reminder when sending out on the interface this must be converted to single precision floating point
                    DTMFLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    // This skips the whole 16-byte slot, matching the writer's advance of
                    // sizeof(Decimal).
                    index += sizeof(Decimal);
                    RingerEnable = payload.Payload[index++];
                    // Reminder when sending out on the interface this must be converted to single precision floating point
                    RingerLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof(Decimal);
                    AudibleHookIndicationEnable = payload.Payload[index++];
                    // Reminder when sending out on the interface this must be converted to single precision floating point
                    AudibleHookIndicationLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof(Decimal);
                    RingCadence = payload.Payload[index++];
                    RingOnTime = payload.Payload[index++];
                    RingOffTime = payload.Payload[index++];
                    // Local Number
                    {
                        // The index is again advanced by ref past the local-number sub-payload,
                        // and DialToneLevel is read immediately after it.
                        C1Packet.SPayload LocalNumberPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        // The bytes are decoded as UTF-8. A result longer than 20 characters is
                        // rejected by the setter, and the previous number stays.
                        LocalNumber = System.Text.Encoding.UTF8.GetString(LocalNumberPayload.Payload);
                    }
                    // Reminder when sending out on the interface this must be converted to single precision floating point
                    DialToneLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof(Decimal);
                    if (!sendNotifications)
                    {
                        // The flag is turned back on before raising the single summary event,
                        // because OnPropertyChanged checks it. The name "TelcoConfig" tells
                        // listeners that many fields may have changed.
                        _SendNotification = true;
                        OnPropertyChanged("TelcoConfig");
                    }
                }
                catch
                {
                    // The flag is restored on failure so later setter calls notify again. No
                    // summary event is raised, even though fields read before the failure have
                    // changed.
                    if (!sendNotifications)
                        _SendNotification = true;
                    ret = false;
                }
            }
            else
            {
                // Reached when the payload type is not Telco_Config. The object is left unchanged.
                ret = false;
            }
            return ret;
        }
        #endregion ----------Public Methods  ------------

        #region ------------Protected Methods ------------
        /// <summary>
        /// Returns false outside Min..Max. Inside the range, the step is counted from Min, and Max
        /// is accepted even when it falls off the step grid. For example, with Min 1, Increment 2
        /// and Max 16, 16 would still pass.
        /// </summary>
        protected bool IsValidCountryCode(byte countrycode)
        {
            bool ret = true;
            if (countrycode < CountryCode_Min || countrycode > CountryCode_Max)
                ret = false;
            else if ((countrycode - CountryCode_Min) % CountryCode_Increment != 0 &&
                countrycode != CountryCode_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// The step here is counted from 0 rather than from Min, which gives the same result
        /// because ID_Min is 0.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool ret = true;
            if (id < ID_Min || id > ID_Max)
                ret = false;
            else if (id % ID_Increment != 0 &&
                id != ID_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// This reads the stored FutureDataLength, so the result depends on the order in which
        /// FutureDataLength and FutureData are assigned. Dereferencing a null array throws a
        /// NullReferenceException.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool ret = true;
            if (futuredata.LongLength > _TelcoConfig.FutureDataLength ||
                futuredata.LongLength > FutureData_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Range and step check on the length count alone. It does not look at the array currently
        /// held.
        /// </summary>
        protected bool IsValidFutureDataLength(uint futuredatalength)
        {
            bool ret = true;
            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
                ret = false;
            else if (futuredatalength % FutureDataLength_Increment != 0 &&
                futuredatalength != FutureDataLength_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// This is the same shape as the other byte checks, with the step counted from 0. That is
        /// equivalent to counting from Min because every byte setting here has Min 0, except
        /// CountryCode, which has its own check.
        /// </summary>
        protected bool IsValidAutoAnswerEnable(byte autoanswerenable)
        {
            bool ret = true;
            if (autoanswerenable < AutoAnswerEnable_Min || autoanswerenable > AutoAnswerEnable_Max)
                ret = false;
            else if (autoanswerenable % AutoAnswerEnable_Increment != 0 &&
                autoanswerenable != AutoAnswerEnable_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0..5. Any whole value in range passes because the increment is 1.
        /// </summary>
        protected bool IsValidAutoAnswerRing(byte autoanswerring)
        {
            bool ret = true;
            if (autoanswerring < AutoAnswerRing_Min || autoanswerring > AutoAnswerRing_Max)
                ret = false;
            else if (autoanswerring % AutoAnswerRing_Increment != 0 &&
                autoanswerring != AutoAnswerRing_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0..5 with the same whole-step rule.
        /// </summary>
        protected bool IsValidAutoDisconnect(byte autodisconnect)
        {
            bool ret = true;
            if (autodisconnect < AutoDisconnect_Min || autodisconnect > AutoDisconnect_Max)
                ret = false;
            else if (autodisconnect % AutoDisconnect_Increment != 0 &&
                autodisconnect != AutoDisconnect_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0..3.
        /// </summary>
        protected bool IsValidRingerSelection(byte ringerselection)
        {
            bool ret = true;
            if (ringerselection < RingerSelection_Min || ringerselection > RingerSelection_Max)
                ret = false;
            else if (ringerselection % RingerSelection_Increment != 0 &&
                ringerselection != RingerSelection_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0 or 1.
        /// </summary>
        protected bool IsValidTelcoAdaptMode(byte telcoadaptmode)
        {
            bool ret = true;
            if (telcoadaptmode < TelcoAdaptMode_Min || telcoadaptmode > TelcoAdaptMode_Max)
                ret = false;
            else if (telcoadaptmode % TelcoAdaptMode_Increment != 0 &&
                telcoadaptmode != TelcoAdaptMode_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Steps are counted from Min, so 50, 60 … 2000 pass. For example, 255 gives (255 - 50) %
        /// 10 = 5 and is refused, while 2000 passes both as a step and as Max.
        /// </summary>
        protected bool IsValidHookFlashDuration(UInt16 hookflashduration)
        {
            bool ret = true;
            if (hookflashduration < HookFlashDuration_Min || hookflashduration > HookFlashDuration_Max)
                ret = false;
            else if ((hookflashduration - HookFlashDuration_Min) % HookFlashDuration_Increment != 0 &&
                hookflashduration != HookFlashDuration_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Values are scaled by 1000 and rounded by Convert.ToInt64, which rounds half to even,
        /// then compared as integers. 1.5 gives 1500 % 500 = 0 and passes. 1.25 gives 1250 % 500 =
        /// 250 and fails. -0.5 gives -500 % 500 = 0 and passes. 0.5004 rounds to 500 and passes.
        /// </summary>
        protected bool IsValidDTMFLevel(decimal dtmflevel)
        {
            bool ret = true;
            if (Convert.ToInt64(dtmflevel * 1000) < Convert.ToInt64((DTMFLevel_Min * 1000)) || Convert.ToInt64(dtmflevel * 1000) > Convert.ToInt64((DTMFLevel_Max * 1000)))
                ret = false;
            else if (Convert.ToInt64(dtmflevel * 1000) % Convert.ToInt64((DTMFLevel_Increment * 1000)) != 0 &&
                dtmflevel != DTMFLevel_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0 or 1.
        /// </summary>
        protected bool IsValidRingerEnable(byte ringerenable)
        {
            bool ret = true;
            if (ringerenable < RingerEnable_Min || ringerenable > RingerEnable_Max)
                ret = false;
            else if (ringerenable % RingerEnable_Increment != 0 &&
                ringerenable != RingerEnable_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// This uses the same scale-by-1000 method as IsValidDTMFLevel. Because -12 is a multiple
        /// of 0.5, counting steps from 0 lines up with Min.
        /// </summary>
        protected bool IsValidRingerLevel(decimal ringerlevel)
        {
            bool ret = true;
            if (Convert.ToInt64(ringerlevel * 1000) < Convert.ToInt64((RingerLevel_Min * 1000)) || Convert.ToInt64(ringerlevel * 1000) > Convert.ToInt64((RingerLevel_Max * 1000)))
                ret = false;
            else if (Convert.ToInt64(ringerlevel * 1000) % Convert.ToInt64((RingerLevel_Increment * 1000)) != 0 &&
                ringerlevel != RingerLevel_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0 or 1.
        /// </summary>
        protected bool IsValidAudibleHookIndicationEnable(byte audiblehookindicationenable)
        {
            bool ret = true;
            if (audiblehookindicationenable < AudibleHookIndicationEnable_Min || audiblehookindicationenable > AudibleHookIndicationEnable_Max)
                ret = false;
            else if (audiblehookindicationenable % AudibleHookIndicationEnable_Increment != 0 &&
                audiblehookindicationenable != AudibleHookIndicationEnable_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// The range test uses the exact decimal, but the step test casts both sides to int,
        /// truncating toward zero. With an increment of 1, every in-range value passes, for example
        /// 2.5 gives (2 + 12) % 1 = 0.
        /// </summary>
        protected bool IsValidAudibleHookIndicationLevel(decimal audiblehookindicationlevel)
        {
            bool ret = true;
            if (audiblehookindicationlevel < AudibleHookIndicationLevel_Min || audiblehookindicationlevel > AudibleHookIndicationLevel_Max)
                ret = false;
            else if (((int)audiblehookindicationlevel - (int)AudibleHookIndicationLevel_Min) % (int)AudibleHookIndicationLevel_Increment != 0 &&
                audiblehookindicationlevel != AudibleHookIndicationLevel_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0 or 1.
        /// </summary>
        protected bool IsValidRingCadence(byte ringcadence)
        {
            bool ret = true;
            if (ringcadence < RingCadence_Min || ringcadence > RingCadence_Max)
                ret = false;
            else if (ringcadence % RingCadence_Increment != 0 &&
                ringcadence != RingCadence_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0..15.
        /// </summary>
        protected bool IsValidRingOnTime(byte ringontime)
        {
            bool ret = true;
            if (ringontime < RingOnTime_Min || ringontime > RingOnTime_Max)
                ret = false;
            else if (ringontime % RingOnTime_Increment != 0 &&
                ringontime != RingOnTime_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// Accepts 0..20.
        /// </summary>
        protected bool IsValidRingOffTime(byte ringofftime)
        {
            bool ret = true;
            if (ringofftime < RingOffTime_Min || ringofftime > RingOffTime_Max)
                ret = false;
            else if (ringofftime % RingOffTime_Increment != 0 &&
                ringofftime != RingOffTime_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// This checks only null and character count (UTF-16 code units). The Length &lt; 0 test
        /// cannot be true. For example, a 20-character string passes and a 21-character string
        /// fails.
        /// </summary>
        protected bool IsValidLocalNumber(string localnumber)
        {
            bool ret = true;
            if (localnumber == null || localnumber.Length < LocalNumber_Min || localnumber.Length > LocalNumber_Max)
                ret = false;
            return ret;
        }
        /// <summary>
        /// This works like IsValidAudibleHookIndicationLevel: exact range test, then an
        /// int-truncated step test from -12 with increment 1.
        /// </summary>
        protected bool IsValidDialToneLevel(decimal dialtonelevel)
        {
            bool ret = true;
            if (dialtonelevel < DialToneLevel_Min || dialtonelevel > DialToneLevel_Max)
                ret = false;
            else if (((int)dialtonelevel - (int)DialToneLevel_Min) % (int)DialToneLevel_Increment != 0 &&
                dialtonelevel != DialToneLevel_Max)
                ret = false;
            return ret;
        }
        #endregion ------------Protected Methods ------------
        #region --------- INotifiPropertyChanged ------------
        /// <summary>
        /// Declared virtual so derived classes can override the event accessors.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every accepted setter assignment calls this method, and so does the summary step in
        /// SetPayloadData. It raises the event only when a handler is attached and
        /// _SendNotification is true, so events are dropped, not queued, while the flag is off.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion 
    }
}
