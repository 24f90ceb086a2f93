/*
 * Exposes the device's editable settings as instance properties, and for each setting publishes
 * constant static descriptors: limits, default, step, precision, read-only flag, array count, help
 * text and a numeric property ID. Scalar settings are read from and written to the shared
 * _TimpDeviceProps object. Their setters compare the new value with the stored one, clamp where
 * needed and call the matching IsValid method before storing, then call OnPropertyChanged whenever
 * _SendNotification is set. Ethernet values and GPIO pins live in private arrays, reached either
 * whole or one slot at a time through Get/Set pairs that check the index. The other object-valued
 * settings store whatever they are given, with no check and no notification, and the static
 * descriptors can be read without any instance.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Xml.Serialization;



namespace RmrProtocol_V10
{
    public partial class CTimpDeviceProps : IDeviceProps, IHaveCommunicationTestProps, IDisposable, IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Reads and writes go straight through to _TimpDeviceProps, so this property holds no
        /// state of its own; whatever that object holds is what the getter returns.
        /// </summary>
        public string CurrentIPAddress
        {
            get
            {
                return _TimpDeviceProps.CurrentIPAddress;
            }
            set
            {
                // The write path runs only when the new string differs from the stored one. The !=
                // operator compares string contents, so assigning an equal string skips
                // validation, and so does assigning null when null is already stored.
                if (value != _TimpDeviceProps.CurrentIPAddress)
                {
                    string valueCopy = value;

                    // IsValidCurrentIPAddress alone decides whether the differing value is kept.
                    // When it returns false the previous address stays in place and the assignment
                    // is dropped silently, with no exception, so callers must read the property
                    // back to learn whether it took effect.
                    if (IsValidCurrentIPAddress(valueCopy))
                    {
                        _TimpDeviceProps.CurrentIPAddress = valueCopy;
                    }
                }

                // The notification sits outside the change test. While _SendNotification is true,
                // listeners get "CurrentIPAddress" on every assignment, including one that was
                // equal to the stored value or was rejected; a handler that reads the property in
                // response then sees the old address.
                if (_SendNotification)
                {
                    OnPropertyChanged("CurrentIPAddress");
                }
            }
        }



        /// <summary>
        /// Whole-number setting kept in _TimpDeviceProps. The setter caps it at 5 and then asks
        /// IsValidVoipSetupType before storing it.
        /// </summary>
        public uint VoipSetupType
        {
            get
            {
                return _TimpDeviceProps.VoipSetupType;
            }
            set
            {
                // The change test uses the raw incoming value, before any clamping. For example,
                // with 5 stored, assigning 9 passes this test, is reduced to 5 below, passes
                // validation and is written back as 5. The stored value does not move, but a
                // notification is still raised.
                if (value != _TimpDeviceProps.VoipSetupType)
                {
                    uint valueCopy = value;

                    // Values above 5 are reduced to 5 rather than rejected, so a caller that
                    // passes 200 ends up with 5 stored, provided IsValidVoipSetupType accepts 5.
                    if (valueCopy > 5)
                    {
                        valueCopy = 5;
                    }

                    if (valueCopy < 0)
                    {
                        valueCopy = 0;
                    }

                    // Validation sees the clamped value, so IsValidVoipSetupType is only asked
                    // about values from 0 through 5. A false result leaves the stored value
                    // untouched and reports no error.
                    if (IsValidVoipSetupType(valueCopy))
                    {
                        _TimpDeviceProps.VoipSetupType = valueCopy;
                    }
                }

                // As in every setter here, the event fires whenever notifications are enabled,
                // whether or not anything was stored.
                if (_SendNotification)
                {
                    OnPropertyChanged("VoipSetupType");
                }
            }
        }



        /// <summary>
        /// Signed integer setting kept in _TimpDeviceProps. The setter forces the value into the
        /// range 0 to 5 before asking IsValidVoipLanPort.
        /// </summary>
        public int VoipLanPort
        {
            get
            {
                return _TimpDeviceProps.VoipLanPort;
            }
            set
            {
                // The comparison uses the unclamped value. With 0 stored, assigning -4 counts as a
                // change, is raised to 0 below and is written back as 0. With 5 stored, assigning
                // 5 skips clamping, validation and storage altogether.
                if (value != _TimpDeviceProps.VoipLanPort)
                {
                    int valueCopy = value;

                    // Upper clamp: an input of 12 becomes 5 before validation.
                    if (valueCopy > 5)
                    {
                        valueCopy = 5;
                    }

                    // Lower clamp: the type is int, so negative input can arrive here, and it is
                    // raised to 0; for example, -1 becomes 0.
                    if (valueCopy < 0)
                    {
                        valueCopy = 0;
                    }

                    // Only a value from 0 through 5 reaches IsValidVoipLanPort. If the check
                    // fails, the previous port stays stored and the caller gets no error.
                    if (IsValidVoipLanPort(valueCopy))
                    {
                        _TimpDeviceProps.VoipLanPort = valueCopy;
                    }
                }

                // Raised on every assignment while _SendNotification is true, even when the value
                // was equal or rejected.
                if (_SendNotification)
                {
                    OnPropertyChanged("VoipLanPort");
                }
            }
        }



        /// <summary>
        /// On/off setting kept in _TimpDeviceProps. It is passed through IsValidVoipSipLogEnable
        /// before it is written.
        /// </summary>
        public bool VoipSipLogEnable
        {
            get
            {
                return _TimpDeviceProps.VoipSipLogEnable;
            }
            set
            {
                // Assigning the value already held skips validation and storage; only a flip
                // between true and false reaches the check.
                if (value != _TimpDeviceProps.VoipSipLogEnable)
                {
                    bool boolCopy = value;

                    // A false result from IsValidVoipSipLogEnable keeps the old flag in place, so
                    // a flip can be refused without any error being raised.
                    if (IsValidVoipSipLogEnable(boolCopy))
                    {
                        _TimpDeviceProps.VoipSipLogEnable = boolCopy;
                    }
                }

                // Listeners hear "VoipSipLogEnable" on each assignment while notifications are on,
                // even when the flag did not change.
                if (_SendNotification)
                {
                    OnPropertyChanged("VoipSipLogEnable");
                }
            }
        }






        /// <summary>
        /// Text setting kept in _TimpDeviceProps. Unlike the numeric setters it has no clamping;
        /// only IsValidPowerSupplyTemp decides whether a differing value is kept.
        /// </summary>
        public string PowerSupplyTemp
        {
            get
            {
                return _TimpDeviceProps.PowerSupplyTemp;
            }
            set
            {
                if (value != _TimpDeviceProps.PowerSupplyTemp)
                {
                    string valueCopy = value;

                    // A rejected string leaves the previous text in place and raises nothing, so a
                    // caller must compare the property before and after to tell whether the write
                    // happened.
                    if (IsValidPowerSupplyTemp(valueCopy))
                    {
                        _TimpDeviceProps.PowerSupplyTemp = valueCopy;
                    }
                }

                // Same rule as the other scalar setters: the event follows every assignment while
                // _SendNotification is true.
                if (_SendNotification)
                {
                    OnPropertyChanged("PowerSupplyTemp");
                }
            }
        }




        /// <summary>
        /// The getter returns the private array itself, not a copy. A caller can overwrite elements
        /// through it directly, which bypasses the index check in SetEthernetValues and raises no
        /// notification.
        /// </summary>
        public CEthernetValues[] EthernetValues
        {
            get
            {
                return _EthernetValues;
            }
            // Assignment never keeps the caller's array. It builds a fresh array of the current
            // length and copies the elements into it, so the array size stays fixed and later
            // changes to the caller's array are not seen here. Only the array is new; the
            // CEthernetValues objects inside it are the caller's own.
            set
            {
                // Sized from the existing _EthernetValues, so that field must already hold an
                // array before the first assignment. Reading Length on a null field throws
                // NullReferenceException.
                _EthernetValues = new CEthernetValues[_EthernetValues.Length];

                // Array.CopyTo throws ArgumentException when value has more elements than the
                // destination, and a null value throws NullReferenceException. A shorter value
                // fills only the leading slots and leaves the rest null. For example, with a
                // length of 7 and a value of 3 elements, slots 0 to 2 are filled and slots 3 to 6
                // are null.
                value.CopyTo(_EthernetValues, 0);
            }
        }

        /// <summary>
        /// GetEthernetValues is a method to get values from the _EthernetValues
        /// private member variable.
        /// </summary>
        public CEthernetValues GetEthernetValues(uint index)
        {
            // Starts as null, so an index outside the accepted window returns null instead of
            // throwing. An empty slot also returns null, so callers must check for null either
            // way.
            CEthernetValues returnValue = null;

            // Accepts indexes 0 through 6, seven slots, and an index of 7 or more yields null. The
            // index is used directly on the array, so the array needs at least seven elements for
            // index 6 to succeed.
            if (index >= 0 && index <= 6)
            {
                returnValue = _EthernetValues[index];
            }

            return returnValue;
        }

        /// <summary>
        /// SetEthernetValues is a method to set values in the _EthernetValues
        /// private member variable.
        /// </summary>
        public bool SetEthernetValues(uint index, CEthernetValues ethernetvalues)
        {
            // The bool result only reports whether the index fell in the accepted window; false
            // means nothing was written.
            bool returnValue = false;

            // Uses the same 0-to-6 window as GetEthernetValues. A null ethernetvalues is stored as
            // given, which empties that slot, and no PropertyChanged is raised for the change.
            if (index >= 0 && index <= 6)
            {
                _EthernetValues[index] = ethernetvalues;

                returnValue = true;
            }

            return returnValue;
        }





        /// <summary>
        /// Stores the given location object directly: no validation, no comparison with the old
        /// value and no PropertyChanged call.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }




        /// <summary>
        /// Works like EthernetValues: the getter hands out the internal array, and the setter
        /// copies the caller's elements into a new array of the existing length.
        /// </summary>
        public CGPIOPin[] GPIOPin
        {
            get
            {
                return _GPIOPin;
            }
            set
            {
                // Requires _GPIOPin to be non-null already, because its Length sizes the new
                // array.
                _GPIOPin = new CGPIOPin[_GPIOPin.Length];

                // A value longer than the current array makes CopyTo throw, and a shorter one
                // leaves the trailing slots null; for example, 2 pins copied into a length of 5
                // leave slots 2 to 4 empty.
                value.CopyTo(_GPIOPin, 0);
            }
        }

        /// <summary>
        /// GetGPIOPin is a method to get values from the _GPIOPin
        /// private member variable.
        /// </summary>
        public CGPIOPin GetGPIOPin(uint index)
        {
            // Null is the answer for any index outside the window, as well as for an empty slot.
            CGPIOPin returnValue = null;

            // Valid indexes are 0 through 4, five slots, so the array must hold at least five
            // elements for index 4 to work.
            if (index >= 0 && index <= 4)
            {
                returnValue = _GPIOPin[index];
            }

            return returnValue;
        }

        /// <summary>
        /// SetGPIOPin is a method to set values in the _GPIOPin
        /// private member variable.
        /// </summary>
        public bool SetGPIOPin(uint index, CGPIOPin gpiopin)
        {
            // Returns false without writing when the index is above 4. Otherwise it stores
            // gpiopin, null included, and returns true.
            bool returnValue = false;

            if (index >= 0 && index <= 4)
            {
                _GPIOPin[index] = gpiopin;

                returnValue = true;
            }

            return returnValue;
        }




        /// <summary>
        /// Stores the given serial port object as it is. Unlike the scalar settings above,
        /// assignment here makes no OnPropertyChanged call, so PropertyChanged listeners hear
        /// nothing about it.
        /// </summary>
        public CSerialPort SerialPort
        {
            get
            {
                return _SerialPort;
            }
            set
            {
                _SerialPort = value;
            }
        }




        /// <summary>
        /// Plain pass-through for _DanteCardInfo: no validation, no change test and no
        /// notification.
        /// </summary>
        public CDanteCardInfo DanteCardInfo
        {
            get
            {
                return _DanteCardInfo;
            }
            set
            {
                _DanteCardInfo = value;
            }
        }




        /// <summary>
        /// Plain pass-through for _VoipBase. A null assignment is stored like any other value.
        /// </summary>
        public CVoipBase VoipBase
        {
            get
            {
                return _VoipBase;
            }
            set
            {
                _VoipBase = value;
            }
        }






        /// <summary>
        /// Plain pass-through for _TelcoConfig, with no notification on assignment.
        /// </summary>
        public CTelcoConfig TelcoConfig
        {
            get
            {
                return _TelcoConfig;
            }
            set
            {
                _TelcoConfig = value;
            }
        }






        /// <summary>
        /// Plain pass-through for _VoipSkypeBase, with no validation or notification.
        /// </summary>
        public CVoipSkypeBase VoipSkypeBase
        {
            get
            {
                return _VoipSkypeBase;
            }
            set
            {
                _VoipSkypeBase = value;
            }
        }






        /// <summary>
        /// Plain pass-through for _VoipVlan, with no validation or notification.
        /// </summary>
        public CVoipVlan VoipVlan
        {
            get
            {
                return _VoipVlan;
            }
            set
            {
                _VoipVlan = value;
            }
        }

        /// <summary>
        /// Stores the test settings object directly; nothing is checked or announced when it is
        /// replaced.
        /// </summary>
        public CCommunicationTestProps CommunicationTestProps
        {
            get
            {
                return _CommunicationTestProps;
            }
            set
            {
                _CommunicationTestProps = value;
            }
        }




        /// <summary>
        /// Plain pass-through for _CameraProps, with no validation or notification.
        /// </summary>
        public CCameraProps CameraProps
        {
            get
            {
                return _CameraProps;
            }
            set
            {
                _CameraProps = value;
            }
        }
        #region Static Properties

        /// <summary>
        /// Most settings below have nine static descriptors named with the setting as prefix: _Max,
        /// _Min, _Default, _Increment, _Precision, _ReadOnly, _ArrayCount, _Description and
        /// _PropertyID. Each descriptor returns a constant from code, so changing a limit means
        /// editing its getter. Max, Min, Default and Increment usually take the setting's value
        /// type: byte, ushort, uint or bool.
        /// </summary>
        public static uint Name_Max
        {
            get
            {
                return 256;
            }
        }
        
        /// <summary>
        /// Name's limits are uint numbers although the setting is text.
        /// </summary>
        public static uint Name_Min
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Default is the string "1" while Max and Min are numbers. Code that compares the default
        /// with the limits has to parse it first, and the same holds for the other settings whose
        /// default is a string.
        /// </summary>
        public static string Name_Default
        {
            get
            {
                return "1";
            }
        }
        
        public static uint Name_Increment
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Precision returns 1 for every descriptor in this class. Increment is 1 for the numeric
        /// settings and true for the on/off settings.
        /// </summary>
        public static Byte Name_Precision
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Name is writable; SerialNumber below is the only setting here whose ReadOnly descriptor
        /// returns true.
        /// </summary>
        public static bool Name_ReadOnly
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// ArrayCount 0 marks a single value; IPMask further down is the only setting here with a
        /// non-zero count.
        /// </summary>
        public static uint Name_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string Name_Description
        {
            get
            {
                return "Name is the user defined name that will be given to an object.";
            }
        }

        /// <summary>
        /// Every PropertyID returned in this class differs from the others, so an ID maps back to
        /// exactly one setting.
        /// </summary>
        public static uint Name_PropertyID
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Same pattern as Name, with uint limits 0 to 20 and a string default of "0".
        /// </summary>
        public static uint SerialNumber_Max
        {
            get
            {
                return 20;
            }
        }
        
        public static uint SerialNumber_Min
        {
            get
            {
                return 0;
            }
        }
        
        public static string SerialNumber_Default
        {
            get
            {
                return "0";
            }
        }
        
        public static uint SerialNumber_Increment
        {
            get
            {
                return 1;
            }
        }
        
        public static Byte SerialNumber_Precision
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// The only ReadOnly descriptor in this class that returns true.
        /// </summary>
        public static bool SerialNumber_ReadOnly
        {
            get
            {
                return true;
            }
        }
        
        public static uint SerialNumber_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SerialNumber_Description
        {
            get
            {
                return "SerialNumber returns the serial number of the object.";
            }
        }

        /// <summary>
        /// Property ID 108; IDs outside the region below are not in a continuous sequence.
        /// </summary>
        public static uint SerialNumber_PropertyID
        {
            get
            {
                return 108;
            }
        }

        /// <summary>
        /// The byte range 1 to 16 matches the sixteen codes listed in CountryCode_Description. Min
        /// is 1, so 0 lies outside the range.
        /// </summary>
        public static byte CountryCode_Max
        {
            get
            {
                return 16;
            }
        }

        public static byte CountryCode_Min
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The default of 1 is the code the description pairs with US.
        /// </summary>
        public static byte CountryCode_Default
        {
            get
            {
                return 1;
            }
        }

        public static byte CountryCode_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte CountryCode_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool CountryCode_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint CountryCode_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The numbered list in this text has to match CountryCode_Min and CountryCode_Max; adding
        /// a code means raising Max and extending the list together.
        /// </summary>
        public static string CountryCode_Description
        {
            get
            {
                return "CountryCode will set the country code for the device. 1 = US, " +
"2 = Europe, 3 = Mexico, 4 = Australia, 5 = South Africa, 6 = Japan, 7 = Brazil, 8 " +
"= South Korea, 9 = China, 10 = Singapore, 11 = Taiwan, 12 = New Zealand, 13 = India" +
", 14 = Hong Kong, 15 = Malaysia, 16 = Argentina.";
            }
        }

        public static uint CountryCode_PropertyID
        {
            get
            {
                return 111;
            }
        }

        /// <summary>
        /// Covers the full 32-bit range, so any combination of the flag bits listed in
        /// ErrorLogMask_Description passes a range check.
        /// </summary>
        public static uint ErrorLogMask_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static uint ErrorLogMask_Min
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Default 0 is the value the description names None, meaning no conditions are logged.
        /// </summary>
        public static uint ErrorLogMask_Default
        {
            get
            {
                return 0;
            }
        }

        public static uint ErrorLogMask_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte ErrorLogMask_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool ErrorLogMask_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint ErrorLogMask_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The listed values are single bits that combine with bitwise OR. For example, Reset
        /// (0x00000001) plus Errors (0x00000002) gives 0x00000003, and adding Dial (0x00000010)
        /// gives 0x00000013.
        /// </summary>
        public static string ErrorLogMask_Description
        {
            get
            {
                return "ErrorLogMask will set the flags that represent the conditions that the device will " +
"record log messages. 0x00000000 = None, 0x00000001 = Reset, 0x00000002 = Errors, 0x00000004 = Password Access, " +
"0x00000008 = Telco On/Off, 0x00000010 = Dial, 0x00000020 = Call Duration, 0x00000040 = System Checks, 0x00000080 " +
"= Firmware Download, 0x00000200 = Default, 0x00001000 = Safety Mute, 0x00002000 = Macro Execution, 0x00004000 = " +
"Preset Execution, 0x00008000 = Audio Clipping, 0x00010000 = Microphone Gains, 0x00020000 = Processor Gains, " +
"0x00040000 = Fader Gains, 0x00080000 = Telco Gains, 0x00100000 = Power Amp. Gains, 0x00200000 = Power Amp. Errors, " +
"0x00400000 = Caller ID, 0x00800000 = SIP Message Log.";
            }
        }

        public static uint ErrorLogMask_PropertyID
        {
            get
            {
                return 112;
            }
        }

        /// <summary>
        /// MacAddress follows the text-setting pattern: uint limits 0 to 20, a string default of
        /// "0", and writable.
        /// </summary>
        public static uint MacAddress_Max
        {
            get
            {
                return 20;
            }
        }
        
        public static uint MacAddress_Min
        {
            get
            {
                return 0;
            }
        }
        
        public static string MacAddress_Default
        {
            get
            {
                return "0";
            }
        }
        
        public static uint MacAddress_Increment
        {
            get
            {
                return 1;
            }
        }
        
        public static byte MacAddress_Precision
        {
            get
            {
                return 1;
            }
        }
        
        public static bool MacAddress_ReadOnly
        {
            get
            {
                return false;
            }
        }
        
        public static uint MacAddress_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string MacAddress_Description
        {
            get
            {
                return "MacAddress will hold the Mac address of the ethernet port of the device.";
            }
        }

        public static uint MacAddress_PropertyID
        {
            get
            {
                return 118;
            }
        }

        /// <summary>
        /// ObjectID spans the whole uint range with a default of 0.
        /// </summary>
        public static uint ObjectID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static uint ObjectID_Min
        {
            get
            {
                return 0;
            }
        }

        public static uint ObjectID_Default
        {
            get
            {
                return 0;
            }
        }

        public static uint ObjectID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte ObjectID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool ObjectID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint ObjectID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string ObjectID_Description
        {
            get
            {
                return "ObjectID is an identifier that will be used in identifying where an object exists within the grand scheme of things.";
            }
        }

        public static uint ObjectID_PropertyID
        {
            get
            {
                return 143;
            }
        }

        /// <summary>
        /// Index is a byte, so the limits 0 to 255 cover every value the type can hold.
        /// </summary>
        public static byte Index_Max
        {
            get
            {
                return 255;
            }
        }

        public static byte Index_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte Index_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte Index_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte Index_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool Index_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint Index_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string Index_Description
        {
            get
            {
                return "Index is the value used to order a set of objects.";
            }
        }

        public static uint Index_PropertyID
        {
            get
            {
                return 153;
            }
        }

        /// <summary>
        /// ID spans the whole uint range, default 0, step 1.
        /// </summary>
        public static uint ID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static uint ID_Min
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_Default
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_Increment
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

        public static bool ID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        /// <summary>
        /// ExpansionCardType uses the full byte range, 0 to 255, with a default of 0.
        /// </summary>
        public static byte ExpansionCardType_Max
        {
            get
            {
                return 255;
            }
        }

        public static byte ExpansionCardType_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte ExpansionCardType_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte ExpansionCardType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte ExpansionCardType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool ExpansionCardType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint ExpansionCardType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string ExpansionCardType_Description
        {
            get
            {
                return "ExpansionCardType will state what the expansion card is so it can be dealt with appropriately";
            }
        }

        public static uint ExpansionCardType_PropertyID
        {
            get
            {
                return 185;
            }
        }

        /// <summary>
        /// TelnetPort spans the full ushort range, 0 to 65535, with a default of 0.
        /// </summary>
        public static ushort TelnetPort_Max
        {
            get
            {
                return System.UInt16.MaxValue;
            }
        }

        public static ushort TelnetPort_Min
        {
            get
            {
                return 0;
            }
        }

        public static ushort TelnetPort_Default
        {
            get
            {
                return 0;
            }
        }

        public static ushort TelnetPort_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte TelnetPort_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool TelnetPort_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint TelnetPort_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string TelnetPort_Description
        {
            get
            {
                return "Telnet Port";
            }
        }

        public static uint TelnetPort_PropertyID
        {
            get
            {
                return 249;
            }
        }

        /// <summary>
        /// On/off settings state their limits as bools: Max true, Min false. Their descriptions
        /// give the same two states as 0 and 1.
        /// </summary>
        public static bool LongDistancePlink_Max
        {
            get
            {
                return true;
            }
        }

        public static bool LongDistancePlink_Min
        {
            get
            {
                return false;
            }
        }

        public static bool LongDistancePlink_Default
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// For on/off settings, Increment is true instead of a number.
        /// </summary>
        public static bool LongDistancePlink_Increment
        {
            get
            {
                return true;
            }
        }

        public static Byte LongDistancePlink_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool LongDistancePlink_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint LongDistancePlink_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string LongDistancePlink_Description
        {
            get
            {
                return "0=Disabled 1=Enabled";
            }
        }

        public static uint LongDistancePlink_PropertyID
        {
            get
            {
                return 251;
            }
        }




        /// <summary>
        /// CpuTemp has uint limits 0 to 250 and a string default of "0".
        /// </summary>
        public static uint CpuTemp_Max
        {
            get
            {
                return 250;
            }
        }

        public static uint CpuTemp_Min
        {
            get
            {
                return 0;
            }
        }

        public static string CpuTemp_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint CpuTemp_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte CpuTemp_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool CpuTemp_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint CpuTemp_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string CpuTemp_Description
        {
            get
            {
                return "BoxTemp will state the temperature of a device.";
            }
        }

        public static uint CpuTemp_PropertyID
        {
            get
            {
                return 294;
            }
        }




        /// <summary>
        /// FanSpeed allows 0 to 255, while its description names four speeds, 0 to 3.
        /// </summary>
        public static uint FanSpeed_Max
        {
            get
            {
                return 255;
            }
        }

        public static uint FanSpeed_Min
        {
            get
            {
                return 0;
            }
        }

        public static string FanSpeed_Default
        {
            get
            {
                return "";
            }
        }

        public static uint FanSpeed_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte FanSpeed_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool FanSpeed_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint FanSpeed_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string FanSpeed_Description
        {
            get
            {
                return "FanSpeed will report the speed of the fan inside the device. 0=off, 1=lo" +
"w, 2=med, 3=high.";
            }
        }

        public static uint FanSpeed_PropertyID
        {
            get
            {
                return 295;
            }
        }




        /// <summary>
        /// LocateTimeout runs from 1 to 60, so zero is below the minimum.
        /// </summary>
        public static uint LocateTimeout_Max
        {
            get
            {
                return 60;
            }
        }

        public static uint LocateTimeout_Min
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The default of 30 lies inside the 1 to 60 range.
        /// </summary>
        public static uint LocateTimeout_Default
        {
            get
            {
                return 30;
            }
        }

        public static uint LocateTimeout_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte LocateTimeout_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool LocateTimeout_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint LocateTimeout_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string LocateTimeout_Description
        {
            get
            {
                return "Property for the Locate command time out";
            }
        }

        /// <summary>
        /// Property ID 258, which is lower than the IDs of CpuTemp and FanSpeed declared before it,
        /// so declaration order does not follow ID order.
        /// </summary>
        public static uint LocateTimeout_PropertyID
        {
            get
            {
                return 258;
            }
        }




        /// <summary>
        /// EnableFTP is an on/off setting whose default is true, unlike LongDistancePlink above.
        /// </summary>
        public static bool EnableFTP_Max
        {
            get
            {
                return true;
            }
        }

        public static bool EnableFTP_Min
        {
            get
            {
                return false;
            }
        }

        public static bool EnableFTP_Default
        {
            get
            {
                return true;
            }
        }

        public static bool EnableFTP_Increment
        {
            get
            {
                return true;
            }
        }

        public static Byte EnableFTP_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool EnableFTP_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint EnableFTP_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string EnableFTP_Description
        {
            get
            {
                return "EnableFTP will state whether or not to enable FTP file transfer";
            }
        }

        public static uint EnableFTP_PropertyID
        {
            get
            {
                return 313;
            }
        }




        /// <summary>
        /// TelnetEnable is on/off with a default of true.
        /// </summary>
        public static bool TelnetEnable_Max
        {
            get
            {
                return true;
            }
        }

        public static bool TelnetEnable_Min
        {
            get
            {
                return false;
            }
        }

        public static bool TelnetEnable_Default
        {
            get
            {
                return true;
            }
        }

        public static bool TelnetEnable_Increment
        {
            get
            {
                return true;
            }
        }

        public static Byte TelnetEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool TelnetEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint TelnetEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string TelnetEnable_Description
        {
            get
            {
                return "TelnetEnable will turn on or off the ability to telnet to the device.";
            }
        }

        public static uint TelnetEnable_PropertyID
        {
            get
            {
                return 326;
            }
        }




        /// <summary>
        /// SSHEnable is on/off with a default of true, the same as TelnetEnable.
        /// </summary>
        public static bool SSHEnable_Max
        {
            get
            {
                return true;
            }
        }

        public static bool SSHEnable_Min
        {
            get
            {
                return false;
            }
        }

        public static bool SSHEnable_Default
        {
            get
            {
                return true;
            }
        }

        public static bool SSHEnable_Increment
        {
            get
            {
                return true;
            }
        }

        public static Byte SSHEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SSHEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint SSHEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SSHEnable_Description
        {
            get
            {
                return "SSHEnable will turn on or off the ability to SSH to the device";
            }
        }

        public static uint SSHEnable_PropertyID
        {
            get
            {
                return 327;
            }
        }




        /// <summary>
        /// CiscoMuteSync is on/off with a default of false.
        /// </summary>
        public static bool CiscoMuteSync_Max
        {
            get
            {
                return true;
            }
        }

        public static bool CiscoMuteSync_Min
        {
            get
            {
                return false;
            }
        }

        public static bool CiscoMuteSync_Default
        {
            get
            {
                return false;
            }
        }

        public static bool CiscoMuteSync_Increment
        {
            get
            {
                return true;
            }
        }

        public static Byte CiscoMuteSync_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool CiscoMuteSync_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint CiscoMuteSync_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string CiscoMuteSync_Description
        {
            get
            {
                return "CiscoMuteSync will enable/disable the mute sync functionality of a connec" +
"ted Cisco controller.";
            }
        }

        public static uint CiscoMuteSync_PropertyID
        {
            get
            {
                return 348;
            }
        }




        /// <summary>
        /// UsbAudioMuteSync is on/off with a default of false.
        /// </summary>
        public static bool UsbAudioMuteSync_Max
        {
            get
            {
                return true;
            }
        }

        public static bool UsbAudioMuteSync_Min
        {
            get
            {
                return false;
            }
        }

        public static bool UsbAudioMuteSync_Default
        {
            get
            {
                return false;
            }
        }

        public static bool UsbAudioMuteSync_Increment
        {
            get
            {
                return true;
            }
        }

        public static Byte UsbAudioMuteSync_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool UsbAudioMuteSync_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint UsbAudioMuteSync_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string UsbAudioMuteSync_Description
        {
            get
            {
                return "UsbAudioMuteSync will state whether or not to send mute changes out the " +
"USB audio port.";
            }
        }

        public static uint UsbAudioMuteSync_PropertyID
        {
            get
            {
                return 349;
            }
        }




        /// <summary>
        /// EncryptionMode is a byte limited to 0 and 1.
        /// </summary>
        public static byte EncryptionMode_Max
        {
            get
            {
                return 1;
            }
        }

        public static byte EncryptionMode_Min
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The default of 0 is the value the description gives as "Encryption allowed".
        /// </summary>
        public static byte EncryptionMode_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte EncryptionMode_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte EncryptionMode_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool EncryptionMode_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint EncryptionMode_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string EncryptionMode_Description
        {
            get
            {
                return "EncryptionMode will state the encryption mode of the stack. 0=Encryption " +
"allowed, 1=Encryption disallowed.";
            }
        }

        public static uint EncryptionMode_PropertyID
        {
            get
            {
                return 359;
            }
        }





        #region TimpDeviceProps

        /// <summary>
        /// Property IDs in this region start at 65918, far above every ID declared before it (the
        /// highest there is 359). TelcoEnable is a byte from 0 to 2, three states, with a default
        /// of 0.
        /// </summary>
        public static byte TelcoEnable_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte TelcoEnable_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte TelcoEnable_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte TelcoEnable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte TelcoEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool TelcoEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint TelcoEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string TelcoEnable_Description
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Property ID 65918, followed by TelcoPort at 65919.
        /// </summary>
        public static uint TelcoEnable_PropertyID
        {
            get
            {
                return 65918;
            }
        }

        /// <summary>
        /// TelcoPort spans the full ushort range with a default of 0.
        /// </summary>
        public static ushort TelcoPort_Max
        {
            get
            {
                return System.UInt16.MaxValue;
            }
        }

        public static ushort TelcoPort_Min
        {
            get
            {
                return 0;
            }
        }

        public static ushort TelcoPort_Default
        {
            get
            {
                return 0;
            }
        }

        public static ushort TelcoPort_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte TelcoPort_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool TelcoPort_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint TelcoPort_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string TelcoPort_Description
        {
            get
            {
                return "";
            }
        }

        public static uint TelcoPort_PropertyID
        {
            get
            {
                return 65919;
            }
        }



        /// <summary>
        /// IPMask uses the text-setting pattern: uint limits 0 to 20 and a string default of "0".
        /// </summary>
        public static uint IPMask_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint IPMask_Min
        {
            get
            {
                return 0;
            }
        }

        public static string IPMask_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint IPMask_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte IPMask_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool IPMask_ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// An ArrayCount of 8 makes IPMask the only setting here described as an array, of eight
        /// entries; every other ArrayCount returns 0.
        /// </summary>
        public static uint IPMask_ArrayCount
        {
            get
            {
                return 8;
            }
        }

        public static string IPMask_Description
        {
            get
            {
                return "";
            }
        }

        public static uint IPMask_PropertyID
        {
            get
            {
                return 65920;
            }
        }





        /// <summary>
        /// DeviceType spans the full ushort range with a default of 0.
        /// </summary>
        public static ushort DeviceType_Max
        {
            get
            {
                return System.UInt16.MaxValue;
            }
        }

        public static ushort DeviceType_Min
        {
            get
            {
                return 0;
            }
        }

        public static ushort DeviceType_Default
        {
            get
            {
                return 0;
            }
        }

        public static ushort DeviceType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DeviceType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DeviceType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint DeviceType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string DeviceType_Description
        {
            get
            {
                return "DeviceInfo.cs enumeration identifying what kind of timp device this is. I" +
"gnored by translator";
            }
        }

        /// <summary>
        /// Property ID 65922; no setting in this class returns 65921.
        /// </summary>
        public static uint DeviceType_PropertyID
        {
            get
            {
                return 65922;
            }
        }



        /// <summary>
        /// AmpDSPVersion and the four version settings after it (FpgaVersion, HostDSPVersion,
        /// SatDSPVersion, TelcoDSPVersion) share the same descriptors: limits 0 to 20 and a string
        /// default of "0". They differ only in PropertyID, which runs 65923 through 65927 in
        /// declaration order.
        /// </summary>
        public static uint AmpDSPVersion_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint AmpDSPVersion_Min
        {
            get
            {
                return 0;
            }
        }

        public static string AmpDSPVersion_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint AmpDSPVersion_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte AmpDSPVersion_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool AmpDSPVersion_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint AmpDSPVersion_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string AmpDSPVersion_Description
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Property ID 65923, the first of the five consecutive version IDs.
        /// </summary>
        public static uint AmpDSPVersion_PropertyID
        {
            get
            {
                return 65923;
            }
        }



        /// <summary>
        /// Same limits and default as AmpDSPVersion; only the ID differs.
        /// </summary>
        public static uint FpgaVersion_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint FpgaVersion_Min
        {
            get
            {
                return 0;
            }
        }

        public static string FpgaVersion_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint FpgaVersion_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte FpgaVersion_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool FpgaVersion_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint FpgaVersion_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string FpgaVersion_Description
        {
            get
            {
                return "";
            }
        }

        public static uint FpgaVersion_PropertyID
        {
            get
            {
                return 65924;
            }
        }



        /// <summary>
        /// Same limits and default as AmpDSPVersion; only the ID differs.
        /// </summary>
        public static uint HostDSPVersion_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint HostDSPVersion_Min
        {
            get
            {
                return 0;
            }
        }

        public static string HostDSPVersion_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint HostDSPVersion_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte HostDSPVersion_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool HostDSPVersion_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint HostDSPVersion_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string HostDSPVersion_Description
        {
            get
            {
                return "";
            }
        }

        public static uint HostDSPVersion_PropertyID
        {
            get
            {
                return 65925;
            }
        }



        /// <summary>
        /// Same limits and default as AmpDSPVersion; only the ID differs.
        /// </summary>
        public static uint SatDSPVersion_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint SatDSPVersion_Min
        {
            get
            {
                return 0;
            }
        }

        public static string SatDSPVersion_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint SatDSPVersion_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte SatDSPVersion_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SatDSPVersion_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint SatDSPVersion_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SatDSPVersion_Description
        {
            get
            {
                return "";
            }
        }

        public static uint SatDSPVersion_PropertyID
        {
            get
            {
                return 65926;
            }
        }



        /// <summary>
        /// The last of the five version settings, with property ID 65927.
        /// </summary>
        public static uint TelcoDSPVersion_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint TelcoDSPVersion_Min
        {
            get
            {
                return 0;
            }
        }

        public static string TelcoDSPVersion_Default
        {
            get
            {
                return "0";
            }
        }

        public static uint TelcoDSPVersion_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte TelcoDSPVersion_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool TelcoDSPVersion_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint TelcoDSPVersion_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string TelcoDSPVersion_Description
        {
            get
            {
                return "";
            }
        }

        public static uint TelcoDSPVersion_PropertyID
        {
            get
            {
                return 65927;
            }
        }



        /// <summary>
        /// VirtualDID allows 0 to 11.
        /// </summary>
        public static uint VirtualDID_Max
        {
            get
            {
                return 11;
            }
        }

        public static uint VirtualDID_Min
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The default is the string "1", inside the 0 to 11 range once parsed.
        /// </summary>
        public static string VirtualDID_Default
        {
            get
            {
                return "1";
            }
        }

        public static uint VirtualDID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte VirtualDID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VirtualDID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint VirtualDID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VirtualDID_Description
        {
            get
            {
                return "";
            }
        }

        public static uint VirtualDID_PropertyID
        {
            get
            {
                return 65931;
            }
        }


        /// <summary>
        /// DanteChannelCount spans the full ushort range with a default of 0.
        /// </summary>
        public static ushort DanteChannelCount_Max
        {
            get
            {
                return System.UInt16.MaxValue;
            }
        }

        public static ushort DanteChannelCount_Min
        {
            get
            {
                return 0;
            }
        }

        public static ushort DanteChannelCount_Default
        {
            get
            {
                return 0;
            }
        }

        public static ushort DanteChannelCount_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DanteChannelCount_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DanteChannelCount_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint DanteChannelCount_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string DanteChannelCount_Description
        {
            get
            {
                return "";
            }
        }

        public static uint DanteChannelCount_PropertyID
        {
            get
            {
                return 65932;
            }
        }


	    /// <summary>
	    /// ProductID spans the full ushort range with a default of 0, and its property ID is 65943.
	    /// </summary>
	    public static ushort ProductID_Max
        {
            get
            {
                return System.UInt16.MaxValue;
            }
        }

        public static ushort ProductID_Min
        {
            get
            {
                return 0;
            }
        }

        public static ushort ProductID_Default
        {
            get
            {
                return 0;
            }
        }

        public static ushort ProductID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte ProductID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool ProductID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint ProductID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string ProductID_Description
        {
            get
            {
                return "Product ID of the telvevan NR device";
            }
        }

        public static uint ProductID_PropertyID
        {
            get
            {
                return 65943;
            }
        }


        /// <summary>
        /// DanteCustEvtListenPort spans the full ushort range. It is the only port setting in this
        /// class with a non-zero default.
        /// </summary>
        public static ushort DanteCustEvtListenPort_Max
        {
            get
            {
                return System.UInt16.MaxValue;
            }
        }

        public static ushort DanteCustEvtListenPort_Min
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The default of 1400 lies inside the ushort range; TelnetPort and TelcoPort both default
        /// to 0.
        /// </summary>
        public static ushort DanteCustEvtListenPort_Default
        {
            get
            {
                return 1400;
            }
        }

        public static ushort DanteCustEvtListenPort_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DanteCustEvtListenPort_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DanteCustEvtListenPort_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint DanteCustEvtListenPort_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string DanteCustEvtListenPort_Description
        {
            get
            {
                return "Dante Custom Event Listen port";
            }
        }

        #endregion // TimpDeviceProps
        #endregion // Static Properties
    }
}
