using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace IxteLix
{
    public class CStackSettings : IStackSettings, System.ComponentModel.INotifyPropertyChanged
    {
        private CStackSettings.SStackSettings _StackSettings;
        private CLocationID _LocationID = new CLocationID();
        private CSMTP _SMTP = new CSMTP();
        private bool _SendNotification = true;

        public CStackSettings()
        {   
            // The struct's string fields start as null. They are set to empty here before
            // SetDefaultValues runs, so a setter that rejects a value still leaves a non-null
            // string behind.
            _StackSettings.Password = string.Empty;
            _StackSettings.NTP_Server1 = string.Empty;
            _StackSettings.NTP_Server2 = string.Empty;
            // The TimeZone setter rejects an empty string because TimeZone_Min is 1. The empty
            // TimeZone held after construction therefore comes from this line, not from
            // SetDefaultValues.
            _StackSettings.TimeZone = string.Empty;
            _StackSettings.StackName = string.Empty;
            _StackSettings.UserName = string.Empty;

            // SetDefaultValues is virtual. An override runs here, before the body of any derived
            // constructor has run.
            this.SetDefaultValues();
        }

        public CStackSettings(CStackSettings stacksettings) : this()
        {
            // this() has already applied the defaults. The source's values are then copied through
            // the setters, so they are validated and raise notifications.
            this.SetValues(stacksettings);
        }

        ~CStackSettings ()
        {
        }

        ///////////////////////////// Public Properties ////////////////////////////

      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public uint ID
        {
            get { return _StackSettings.ID; }
            set 
            {
                // Out-of-range IDs are clamped rather than rejected, so this setter always stores
                // a value. ID_Max is below uint.MaxValue, so 4294967295 is stored as 4294967000.
                if (value > CStackSettings.ID_Max) value = CStackSettings.ID_Max;
                if (value < CStackSettings.ID_Min) value = CStackSettings.ID_Min;

                // A value that fails its check is dropped without an exception and without a
                // notification, and the field keeps its previous value. The other setters follow
                // the same rule.
                if(this.IsValidID(value))
                {
                    _StackSettings.ID = value;
                    // Raised on every accepted assignment, even when the new value equals the old
                    // one.
                    this.OnPropertyChanged("ID");
                }
            }
        }
      
        /// <summary>
        /// Password goes with user name
        /// </summary>
        public string Password
        {
            get { return _StackSettings.Password; }
            set 
            {
                if(this.IsValidPassword(value))
                {
                    _StackSettings.Password = value;
                    this.OnPropertyChanged("Password");
                }
            }
        }
      
        /// <summary>
        /// Use network time
        /// </summary>
        public bool UseNetworkTime
        {
            get { return _StackSettings.UseNetworkTime; }
            set 
            {
                if(this.IsValidUseNetworkTime(value))
                {
                    _StackSettings.UseNetworkTime = value;
                    this.OnPropertyChanged("UseNetworkTime");
                }
            }
        }
      
        /// <summary>
        /// Use daylight savings
        /// </summary>
        public bool UseDaylightSavings
        {
            get { return _StackSettings.UseDaylightSavings; }
            set 
            {
                if(this.IsValidUseDaylightSavings(value))
                {
                    _StackSettings.UseDaylightSavings = value;
                    this.OnPropertyChanged("UseDaylightSavings");
                }
            }
        }
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// </summary>
        public string NTP_Server1
        {
            get { return _StackSettings.NTP_Server1; }
            set 
            {
                if(this.IsValidNTP_Server1(value))
                {
                    _StackSettings.NTP_Server1 = value;
                    this.OnPropertyChanged("NTP_Server1");
                }
            }
        }
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// </summary>
        public string NTP_Server2
        {
            get { return _StackSettings.NTP_Server2; }
            set 
            {
                if(this.IsValidNTP_Server2(value))
                {
                    _StackSettings.NTP_Server2 = value;
                    this.OnPropertyChanged("NTP_Server2");
                }
            }
        }
      
        /// <summary>
        /// Time Zone descriptor string
        /// </summary>
        public string TimeZone
        {
            get { return _StackSettings.TimeZone; }
            set 
            {
                if(this.IsValidTimeZone(value))
                {
                    _StackSettings.TimeZone = value;
                    this.OnPropertyChanged("TimeZone");
                }
            }
        }
      
        /// <summary>
        /// Stack name
        /// </summary>
        public string StackName
        {
            get { return _StackSettings.StackName; }
            set 
            {
                if(this.IsValidStackName(value))
                {
                    _StackSettings.StackName = value;
                    this.OnPropertyChanged("StackName");
                }
            }
        }
      
        /// <summary>
        /// User Name goes with password
        /// </summary>
        public string UserName
        {
            get { return _StackSettings.UserName; }
            set 
            {
                if(this.IsValidUserName(value))
                {
                    _StackSettings.UserName = value;
                    this.OnPropertyChanged("UserName");
                }
            }
        }
      
        /// <summary>
        /// LocationID Object
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }
      
        /// <summary>
        /// SMTP Object
        /// </summary>
        public CSMTP SMTP
        {
            get { return _SMTP; }
            set { _SMTP = value; }
        }
      

        ///////////////////////////// Public Constants ////////////////////////////

      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the maximum value for ID.
        /// </summary>
        public static uint ID_Max {get {return 4294967000;}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the minimum value for ID.
        /// </summary>
        public static uint ID_Min {get {return 0;}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the default value for ID.
        /// </summary>
        public static uint ID_Default {get {return 0;}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the increment between valid values for ID.
        /// </summary>
        public static uint ID_Increment {get {return 1;}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the units precision for ID.
        /// </summary>
        public static byte ID_Precision {get {return 1;}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the ability to read only for ID.
        /// </summary>
        public static bool ID_ReadOnly {get {return false;}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the number of elements in an array ID.
        /// </summary>
        public static uint ID_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the description of what ID is.
        /// </summary>
        public static string ID_Description {get {return "ID is a value that will uniquely identify an object.";}}
      
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// Description:Sets the property identifier of ID.
        /// </summary>
        public static uint ID_PropertyID {get {return 154;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the maximum value for Password.
        /// </summary>
        public static uint Password_Max {get {return 50;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the minimum value for Password.
        /// </summary>
        public static uint Password_Min {get {return 0;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the default value for Password.
        /// </summary>
        public static uint Password_Default {get {return 1;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the increment between valid values for Password.
        /// </summary>
        public static uint Password_Increment {get {return 1;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the units precision for Password.
        /// </summary>
        public static byte Password_Precision {get {return 1;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the ability to read only for Password.
        /// </summary>
        public static bool Password_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the number of elements in an array Password.
        /// </summary>
        public static uint Password_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the description of what Password is.
        /// </summary>
        public static string Password_Description {get {return "Name is the user defined name that will be given to an object.";}}
      
        /// <summary>
        /// Password goes with user name
        /// Description:Sets the property identifier of Password.
        /// </summary>
        public static uint Password_PropertyID {get {return 65799;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the maximum value for UseNetworkTime.
        /// </summary>
        public static bool UseNetworkTime_Max {get {return true;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the minimum value for UseNetworkTime.
        /// </summary>
        public static bool UseNetworkTime_Min {get {return false;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the default value for UseNetworkTime.
        /// </summary>
        public static bool UseNetworkTime_Default {get {return true;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the increment between valid values for UseNetworkTime.
        /// </summary>
        public static bool UseNetworkTime_Increment {get {return true;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the units precision for UseNetworkTime.
        /// </summary>
        public static byte UseNetworkTime_Precision {get {return 1;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the ability to read only for UseNetworkTime.
        /// </summary>
        public static bool UseNetworkTime_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the number of elements in an array UseNetworkTime.
        /// </summary>
        public static uint UseNetworkTime_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Use network time
        /// Description:Sets the description of what UseNetworkTime is.
        /// </summary>
        public static string UseNetworkTime_Description {get {return "Use network time";}}
      
        /// <summary>
        /// Use network time
        /// Description:Sets the property identifier of UseNetworkTime.
        /// </summary>
        public static uint UseNetworkTime_PropertyID {get {return 65800;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the maximum value for UseDaylightSavings.
        /// </summary>
        public static bool UseDaylightSavings_Max {get {return true;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the minimum value for UseDaylightSavings.
        /// </summary>
        public static bool UseDaylightSavings_Min {get {return false;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the default value for UseDaylightSavings.
        /// </summary>
        public static bool UseDaylightSavings_Default {get {return true;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the increment between valid values for UseDaylightSavings.
        /// </summary>
        public static bool UseDaylightSavings_Increment {get {return true;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the units precision for UseDaylightSavings.
        /// </summary>
        public static byte UseDaylightSavings_Precision {get {return 1;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the ability to read only for UseDaylightSavings.
        /// </summary>
        public static bool UseDaylightSavings_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the number of elements in an array UseDaylightSavings.
        /// </summary>
        public static uint UseDaylightSavings_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the description of what UseDaylightSavings is.
        /// </summary>
        public static string UseDaylightSavings_Description {get {return "Name is the user defined name that will be given to an object.";}}
      
        /// <summary>
        /// Use daylight savings
        /// Description:Sets the property identifier of UseDaylightSavings.
        /// </summary>
        public static uint UseDaylightSavings_PropertyID {get {return 65801;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the maximum value for NTP_Server1.
        /// </summary>
        public static uint NTP_Server1_Max {get {return 128;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the minimum value for NTP_Server1.
        /// </summary>
        public static uint NTP_Server1_Min {get {return 0;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the default value for NTP_Server1.
        /// </summary>
        public static uint NTP_Server1_Default {get {return 1;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the increment between valid values for NTP_Server1.
        /// </summary>
        public static uint NTP_Server1_Increment {get {return 1;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the units precision for NTP_Server1.
        /// </summary>
        public static byte NTP_Server1_Precision {get {return 1;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the ability to read only for NTP_Server1.
        /// </summary>
        public static bool NTP_Server1_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the number of elements in an array NTP_Server1.
        /// </summary>
        public static uint NTP_Server1_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the description of what NTP_Server1 is.
        /// </summary>
        public static string NTP_Server1_Description {get {return "Network Time Protocol Server 1";}}
      
        /// <summary>
        /// Network Time Protocol Server 1
        /// Description:Sets the property identifier of NTP_Server1.
        /// </summary>
        public static uint NTP_Server1_PropertyID {get {return 65802;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the maximum value for NTP_Server2.
        /// </summary>
        public static uint NTP_Server2_Max {get {return 128;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the minimum value for NTP_Server2.
        /// </summary>
        public static uint NTP_Server2_Min {get {return 0;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the default value for NTP_Server2.
        /// </summary>
        public static uint NTP_Server2_Default {get {return 0;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the increment between valid values for NTP_Server2.
        /// </summary>
        public static uint NTP_Server2_Increment {get {return 1;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the units precision for NTP_Server2.
        /// </summary>
        public static byte NTP_Server2_Precision {get {return 1;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the ability to read only for NTP_Server2.
        /// </summary>
        public static bool NTP_Server2_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the number of elements in an array NTP_Server2.
        /// </summary>
        public static uint NTP_Server2_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the description of what NTP_Server2 is.
        /// </summary>
        public static string NTP_Server2_Description {get {return "Network Time Protocol Server 1";}}
      
        /// <summary>
        /// Network Time Protocol Server 2
        /// Description:Sets the property identifier of NTP_Server2.
        /// </summary>
        public static uint NTP_Server2_PropertyID {get {return 65803;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the maximum value for TimeZone.
        /// </summary>
        public static uint TimeZone_Max {get {return 4096;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the minimum value for TimeZone.
        /// </summary>
        public static uint TimeZone_Min {get {return 1;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the default value for TimeZone.
        /// </summary>
        public static uint TimeZone_Default {get {return 1;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the increment between valid values for TimeZone.
        /// </summary>
        public static uint TimeZone_Increment {get {return 1;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the units precision for TimeZone.
        /// </summary>
        public static byte TimeZone_Precision {get {return 1;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the ability to read only for TimeZone.
        /// </summary>
        public static bool TimeZone_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the number of elements in an array TimeZone.
        /// </summary>
        public static uint TimeZone_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the description of what TimeZone is.
        /// </summary>
        public static string TimeZone_Description {get {return "Time Zone descriptor string";}}
      
        /// <summary>
        /// Time Zone descriptor string
        /// Description:Sets the property identifier of TimeZone.
        /// </summary>
        public static uint TimeZone_PropertyID {get {return 65804;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the maximum value for StackName.
        /// </summary>
        public static uint StackName_Max {get {return 24;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the minimum value for StackName.
        /// </summary>
        public static uint StackName_Min {get {return 0;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the default value for StackName.
        /// </summary>
        public static uint StackName_Default {get {return 1;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the increment between valid values for StackName.
        /// </summary>
        public static uint StackName_Increment {get {return 1;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the units precision for StackName.
        /// </summary>
        public static byte StackName_Precision {get {return 1;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the ability to read only for StackName.
        /// </summary>
        public static bool StackName_ReadOnly {get {return false;}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the number of elements in an array StackName.
        /// </summary>
        public static uint StackName_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// Stack name
        /// Description:Sets the description of what StackName is.
        /// </summary>
        public static string StackName_Description {get {return "Stack name";}}
      
        /// <summary>
        /// Stack name
        /// Description:Sets the property identifier of StackName.
        /// </summary>
        public static uint StackName_PropertyID {get {return 65840;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the maximum value for UserName.
        /// </summary>
        public static uint UserName_Max {get {return 50;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the minimum value for UserName.
        /// </summary>
        public static uint UserName_Min {get {return 0;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the default value for UserName.
        /// </summary>
        public static uint UserName_Default {get {return 0;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the increment between valid values for UserName.
        /// </summary>
        public static uint UserName_Increment {get {return 0;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the units precision for UserName.
        /// </summary>
        public static byte UserName_Precision {get {return 1;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the ability to read only for UserName.
        /// </summary>
        public static bool UserName_ReadOnly {get {return false;}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the number of elements in an array UserName.
        /// </summary>
        public static uint UserName_ArrayCount {get {return 0;}} 
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the description of what UserName is.
        /// </summary>
        public static string UserName_Description {get {return "User Name goes with password";}}
      
        /// <summary>
        /// User Name goes with password
        /// Description:Sets the property identifier of UserName.
        /// </summary>
        public static uint UserName_PropertyID {get {return 65857;}}
      

        ///////////////////////////// Public Methods ////////////////////////////

        /// <summary>
        /// This function will Set Default Values for the class
        /// </summary>
        public virtual void SetDefaultValues()
        {
           // Each value goes through its property setter, so the range checks apply and
           // PropertyChanged is raised for every accepted value.
           this.ID = CStackSettings.ID_Default;
           this.Password = "";
           this.UseNetworkTime = CStackSettings.UseNetworkTime_Default;
           this.UseDaylightSavings = CStackSettings.UseDaylightSavings_Default;
           this.NTP_Server1 = "";
           this.NTP_Server2 = "";
           this.TimeZone = "";
           this.StackName = "";
           this.UserName = "";
           _LocationID.SetDefaultValues();
           _SMTP.SetDefaultValues();
        }
      
        /// <summary>
        /// This function will Set Values for the class
        /// </summary>
        public void SetValues(CStackSettings stacksettings)
        {
           // A null stacksettings throws NullReferenceException at the first read.
           this.ID = stacksettings.ID;
           this.Password = stacksettings.Password;
           this.UseNetworkTime = stacksettings.UseNetworkTime;
           this.UseDaylightSavings = stacksettings.UseDaylightSavings;
           this.NTP_Server1 = stacksettings.NTP_Server1;
           this.NTP_Server2 = stacksettings.NTP_Server2;
           this.TimeZone = stacksettings.TimeZone;
           this.StackName = stacksettings.StackName;
           this.UserName = stacksettings.UserName;
           // LocationID and SMTP are replaced by new instances built from the source's objects
           // rather than assigned by reference. No PropertyChanged is raised for these two.
           _LocationID = new CLocationID(stacksettings.LocationID);
           _SMTP = new CSMTP(stacksettings.SMTP);
        }

        /// <summary>
        /// Test two CStackSettings objects for equality.
        /// </summary>
        /// <param name="other">The other object to test this instance for equality with.</param>
        /// <returns>True if the two objects are equal, otherwise false is returned.</returns>
        public override bool Equals(object other)
        {
            // A null or other-typed argument fails the is test and returns false. Strings are
            // compared with ==, which is ordinal and case-sensitive. Fields are compared directly,
            // not through the properties.
            return(other is CStackSettings
                && this._StackSettings.ID == ((CStackSettings)other)._StackSettings.ID
                && this._StackSettings.Password == ((CStackSettings)other)._StackSettings.Password
                && this._StackSettings.UseNetworkTime == ((CStackSettings)other)._StackSettings.UseNetworkTime
                && this._StackSettings.UseDaylightSavings == ((CStackSettings)other)._StackSettings.UseDaylightSavings
                && this._StackSettings.NTP_Server1 == ((CStackSettings)other)._StackSettings.NTP_Server1
                && this._StackSettings.NTP_Server2 == ((CStackSettings)other)._StackSettings.NTP_Server2
                && this._StackSettings.TimeZone == ((CStackSettings)other)._StackSettings.TimeZone
                && this._StackSettings.StackName == ((CStackSettings)other)._StackSettings.StackName
                && this._StackSettings.UserName == ((CStackSettings)other)._StackSettings.UserName
                && this._LocationID.Equals(((CStackSettings)other)._LocationID)
                && this._SMTP.Equals(((CStackSettings)other)._SMTP)
            );
        }
        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            return this._StackSettings.ID.GetHashCode();
        }
        
        /// <summary>
        /// This method test to see if the class contains only valid data.
        /// </summary>
        /// <returns>Returns true if the class contains only valid data.</returns>
        public virtual bool IsValid()
        {
            return (
                this.IsValidID(_StackSettings.ID) &&
                this.IsValidPassword(_StackSettings.Password) &&
                this.IsValidUseNetworkTime(_StackSettings.UseNetworkTime) &&
                this.IsValidUseDaylightSavings(_StackSettings.UseDaylightSavings) &&
                this.IsValidNTP_Server1(_StackSettings.NTP_Server1) &&
                this.IsValidNTP_Server2(_StackSettings.NTP_Server2) &&
                (_StackSettings.TimeZone == String.Empty || this.IsValidTimeZone(_StackSettings.TimeZone)) &&
                this.IsValidStackName(_StackSettings.StackName) &&
                this.IsValidUserName(_StackSettings.UserName)
            );
        }

        /// <summary>
        /// This method will Get the class data as a payload structure.
        /// </summary>
        /// <returns>Returns true if the payload was created.</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retflag = true;
            // Type 91 is the type SetPayloadData checks for. The payload is initialised before the
            // try block, so the out parameter is assigned even when building fails and false is
            // returned.
            C1Packet.InitPayload(out payload, 91, 3);
            try
            {
               C1Packet.SPayload tempSPayload1 = C1Packet.CreateStringPayload(_StackSettings.Password, 0);
               C1Packet.SPayload tempSPayload2 = C1Packet.CreateStringPayload(_StackSettings.NTP_Server1, 0);
               C1Packet.SPayload tempSPayload3 = C1Packet.CreateStringPayload(_StackSettings.NTP_Server2, 0);
               C1Packet.SPayload tempSPayload4 = C1Packet.CreateStringPayload(_StackSettings.TimeZone, 0);
               C1Packet.SPayload tempSPayload5 = C1Packet.CreateStringPayload(_StackSettings.StackName, 0);
               C1Packet.SPayload tempSPayload6 = C1Packet.CreateStringPayload(_StackSettings.UserName, 0);
               C1Packet.SPayload tempSPayload7;
               _LocationID.GetPayloadData(out tempSPayload7);
               C1Packet.SPayload tempSPayload8;
               _SMTP.GetPayloadData(out tempSPayload8);
               uint currentIndex = 0;
               // The buffer is sized from the same lengths the offsets below advance by: the
               // 4-byte ID, the password payload, two 1-byte flags, then the four remaining string
               // payloads and the LocationID and SMTP payloads. For example, string payloads of 10
               // bytes each, a 20-byte LocationID and a 30-byte SMTP payload give 4 + 10 + 1 + 1 +
               // 5 * 10 + 20 + 30 = 116 bytes.
               uint arrayLengths = 4 + tempSPayload1.Header.PayloadLength + 1 + 1 + tempSPayload2.Header.PayloadLength + tempSPayload3.Header.PayloadLength + tempSPayload4.Header.PayloadLength + tempSPayload5.Header.PayloadLength + tempSPayload6.Header.PayloadLength + tempSPayload7.Header.PayloadLength + tempSPayload8.Header.PayloadLength;
               payload.Payload = new byte[arrayLengths];
               // BitConverter writes the ID in the machine's byte order, and SetPayloadData reads
               // it back with BitConverter, so both ends must share that order.
               BitConverter.GetBytes(_StackSettings.ID).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += 4;
               // This write order is the wire layout. SetPayloadData reads the same fields in the
               // same order, so any field added, removed or moved must change both methods
               // together.
               C1Packet.PayloadToByteArray(tempSPayload1).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload1.Header.PayloadLength;
               // BitConverter.GetBytes(bool) gives one byte, 1 for true and 0 for false, which is
               // the fixed 1 counted in arrayLengths.
               BitConverter.GetBytes(_StackSettings.UseNetworkTime).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += 1;
               BitConverter.GetBytes(_StackSettings.UseDaylightSavings).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += 1;
               C1Packet.PayloadToByteArray(tempSPayload2).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload2.Header.PayloadLength;
               C1Packet.PayloadToByteArray(tempSPayload3).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload3.Header.PayloadLength;
               C1Packet.PayloadToByteArray(tempSPayload4).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload4.Header.PayloadLength;
               C1Packet.PayloadToByteArray(tempSPayload5).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload5.Header.PayloadLength;
               C1Packet.PayloadToByteArray(tempSPayload6).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload6.Header.PayloadLength;
               C1Packet.PayloadToByteArray(tempSPayload7).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload7.Header.PayloadLength;
               C1Packet.PayloadToByteArray(tempSPayload8).CopyTo(payload.Payload, (long)currentIndex);
               currentIndex += tempSPayload8.Header.PayloadLength;
               // Called last, once payload.Payload holds every part.
               C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception while building the payload gives false instead of propagating to
                // the caller.
                retflag = false;
            }
            return retflag;
        }

        /// <summary>
        /// This method will Set the class data from a payload structure.
        /// </summary>
        /// <param name="payload">The payload structure to set the class data from and copy/update locationID members.</param>
        /// <param name="isCopy">true if we don't want to set the class id.</param>
        /// <param name="sendNotifications">false to suppress change notifications while the data is set.</param>
        /// <returns>Returns true if the array is valid and the class data was able to be set.</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool flag = true;
            // Only payloads of type 91, the type GetPayloadData writes, are read. Any other type
            // returns false without changing a field.
            if(payload.Header.PayloadType == 91)
            {
                // Fields are assigned as they are read. A failure partway through, such as a
                // buffer too short for the next read, leaves the earlier fields updated and
                // returns false.
                try
                {
                    // Clearing _SendNotification stops OnPropertyChanged from raising an event for
                    // each field as it is set.
                    if(!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    uint currentIndex = 0;
                    if (!isCopy)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)currentIndex);
                    }
                    // The ID's four bytes are skipped even when isCopy keeps the current ID, so
                    // every later offset is the same in both modes.
                    currentIndex += 4;
                    // currentIndex is passed by ref and no explicit advance follows, so each read
                    // below relies on this call leaving currentIndex just past the nested payload.
                    C1Packet.SPayload tempPayload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    // The bytes are decoded as UTF-8 and then go through the property setter. A
                    // decoded value the setter rejects, such as a 51-character password, leaves
                    // the old value in place while the method still returns true.
                    this.Password = System.Text.Encoding.UTF8.GetString(tempPayload1.Payload);
                    // BitConverter.ToBoolean returns true for any nonzero byte, not only 1.
                    this.UseNetworkTime = BitConverter.ToBoolean(payload.Payload, (int)currentIndex);
                    currentIndex += 1;
                    this.UseDaylightSavings = BitConverter.ToBoolean(payload.Payload, (int)currentIndex);
                    currentIndex += 1;
                    C1Packet.SPayload tempPayload2 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    this.NTP_Server1 = System.Text.Encoding.UTF8.GetString(tempPayload2.Payload);
                    C1Packet.SPayload tempPayload3 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    this.NTP_Server2 = System.Text.Encoding.UTF8.GetString(tempPayload3.Payload);
                    C1Packet.SPayload tempPayload4 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    this.TimeZone = System.Text.Encoding.UTF8.GetString(tempPayload4.Payload);
                    C1Packet.SPayload tempPayload5 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    this.StackName = System.Text.Encoding.UTF8.GetString(tempPayload5.Payload);
                    C1Packet.SPayload tempPayload6 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    this.UserName = System.Text.Encoding.UTF8.GetString(tempPayload6.Payload);
                    // The LocationID payload is parsed even when isCopy is true, so that the SMTP
                    // payload after it is read from the right offset.
                    C1Packet.SPayload tempPayload7 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    if (!isCopy)
                    {
                        this.LocationID.SetPayloadData(tempPayload7, isCopy, sendNotifications);
                    }
                    C1Packet.SPayload tempPayload8 = C1Packet.ByteArrayToPayload(payload.Payload, ref currentIndex);
                    // The SMTP object is given isCopy and sendNotifications as they were passed
                    // in, so it applies the same rules to its own data.
                    this.SMTP.SetPayloadData(tempPayload8, isCopy, sendNotifications);
                    // When per-field events were suppressed, a single "StackSettings" notification
                    // is raised after all fields are set.
                    if(!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("StackSettings");
                    }
                }
                catch
                {
                    if (!sendNotifications) { _SendNotification = true; }
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
     
        /// <summary>
        /// This function Sets a location id nodes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false, nothing is changed.
            if (addNode)
            {
                // Builds a node for this object from its current ID with type 81, appended after
                // the nodes supplied. The nodes array is copied, so the caller's array is not
                // modified. A null nodes array throws NullReferenceException.
                CIDNode nod = new CIDNode();
                nod.ObjectID = ID;
                nod.Type = 81;
                CIDNode[] temp = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                   temp[i] = nodes[i];
                }
                temp[temp.Length - 1] = nod;
                C1Packet.SPayload payload;
                LocationID.VersionNumber = 1;
                // The cast to byte wraps in an unchecked context, so 256 nodes would give a Count
                // of 0.
                LocationID.Count = (byte)temp.Length;
                LocationID.IDNode = temp;
                // TotalSize is taken from a payload serialised after the nodes, count and version
                // are set, so these assignments must come before this call.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        
        /// <summary>
        /// This function Gets a local object from a location id.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retObject = null;
            // This object's location must be a prefix of the requested one. With a Count of 0,
            // every location id matches.
            CLocationID tempLocation = this.LocationID;
            if (tempLocation.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort i = 0; i < tempLocation.Count; i++)
                {
                    if (!tempLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    // A longer id than this object's own names something below it. In this class,
                    // GetLocalObjectFromChild returns null unless a subclass overrides it.
                    if (locationid.Count > tempLocation.Count)
                    {
                        retObject = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retObject = this;
                    }
                }
            }
            return retObject;
        }
        
        /// <summary>
        /// This function Sets a local object from a location id.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID tempLocation = this.LocationID;
            if (tempLocation.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort i = 0; i < tempLocation.Count; i++)
                {
                    if (!tempLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    if (locationid.Count > tempLocation.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // At an exact match, only a CStackSettings is accepted. Its values are
                        // copied into this object through SetValues, and the argument itself is
                        // not kept.
                        if (obj is CStackSettings)
                        {
                            this.SetValues((CStackSettings)obj);
                            retVal = true;
                        }
                    }
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// This function Gets a values data object from a location id and a
        /// property ID.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object retObj = null;
            object tempObj = GetLocalObject(locationid);
            if (tempObj is CStackSettings && tempObj != null)
            {
                switch (propertyid)
                {
                    // The case labels repeat the _PropertyID constants as literals. Changing a
                    // constant needs the matching case changed here and in SetValue.
                    case 154:
                        retObj = this.ID;
                        break;
                    case 65799:
                        retObj = this.Password;
                        break;
                    case 65800:
                        retObj = this.UseNetworkTime;
                        break;
                    case 65801:
                        retObj = this.UseDaylightSavings;
                        break;
                    case 65802:
                        retObj = this.NTP_Server1;
                        break;
                    case 65803:
                        retObj = this.NTP_Server2;
                        break;
                    case 65804:
                        retObj = this.TimeZone;
                        break;
                    case 65840:
                        retObj = this.StackName;
                        break;
                    case 65857:
                        retObj = this.UserName;
                        break;
                }
            }
            // Null is returned both when the location does not resolve and when the property id is
            // not one of the nine listed.
            return retObj;
        }

        /// <summary>
        /// This function Sets a values data object from a location id and a
        /// property ID.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool retVal = false;
            object tempObj = GetLocalObject(locationid);
            if (tempObj is CStackSettings && tempObj != null)
            {
                switch (propertyid)
                {
                    // Convert.ToUInt32 throws on values it cannot convert, such as negative
                    // numbers or non-numeric strings. The exception is not caught here.
                    case 154:
                        this.ID = Convert.ToUInt32(value);
                        break;
                    // Convert.ToString of a null object gives an empty string, and
                    // Convert.ToBoolean of null gives false.
                    case 65799:
                        this.Password = Convert.ToString(value);
                        break;
                    case 65800:
                        this.UseNetworkTime = Convert.ToBoolean(value);
                        break;
                    case 65801:
                        this.UseDaylightSavings = Convert.ToBoolean(value);
                        break;
                    case 65802:
                        this.NTP_Server1 = Convert.ToString(value);
                        break;
                    case 65803:
                        this.NTP_Server2 = Convert.ToString(value);
                        break;
                    case 65804:
                        this.TimeZone = Convert.ToString(value);
                        break;
                    case 65840:
                        this.StackName = Convert.ToString(value);
                        break;
                    case 65857:
                        this.UserName = Convert.ToString(value);
                        break;
                }
                // True is returned whenever the location resolves, even for an unknown property id
                // or a value the setter dropped.
                retVal = true;
            }
            return retVal;
        }

        ///////////////////////////// Protected Methods ////////////////////////////

        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="id">The class id to be tested for validity.</param>
        /// <returns>Returns true if the id is valid.</returns>
        protected bool IsValidID(uint id)
        {
            bool retFlag = true;
            // With ID_Min at 0, only the upper bound can fail for a uint.
            if (id < CStackSettings.ID_Min || id > CStackSettings.ID_Max)
            {
                retFlag = false;
            }
            else if(id % CStackSettings.ID_Increment != 0 && id != CStackSettings.ID_Max)
            {
                retFlag = false;
            }
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="password">The class password to be tested for validity.</param>
        /// <returns>Returns true if the password is valid.</returns>
        protected bool IsValidPassword(string password)
        {
            bool retFlag = true;
            // Length counts UTF-16 characters, not the UTF-8 bytes sent in the payload, so a
            // 50-character password with non-ASCII characters can encode to more than 50 bytes.
            // Null is always rejected.
            if (password == null || password.Length < CStackSettings.Password_Min || password.Length > CStackSettings.Password_Max)
            {
                retFlag = false;
            }
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="usenetworktime">The class usenetworktime to be tested for validity.</param>
        /// <returns>Returns true if the usenetworktime is valid.</returns>
        protected bool IsValidUseNetworkTime(bool usenetworktime)
        {
            // Every bool value is accepted.
            bool retFlag = true;
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="usedaylightsavings">The class usedaylightsavings to be tested for validity.</param>
        /// <returns>Returns true if the usedaylightsavings is valid.</returns>
        protected bool IsValidUseDaylightSavings(bool usedaylightsavings)
        {
            bool retFlag = true;
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="ntp_server1">The class ntp_server1 to be tested for validity.</param>
        /// <returns>Returns true if the ntp_server1 is valid.</returns>
        protected bool IsValidNTP_Server1(string ntp_server1)
        {
            bool retFlag = true;
            if (ntp_server1 == null || ntp_server1.Length < CStackSettings.NTP_Server1_Min || ntp_server1.Length > CStackSettings.NTP_Server1_Max)
            {
                retFlag = false;
            }
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="ntp_server2">The class ntp_server2 to be tested for validity.</param>
        /// <returns>Returns true if the ntp_server2 is valid.</returns>
        protected bool IsValidNTP_Server2(string ntp_server2)
        {
            bool retFlag = true;
            if (ntp_server2 == null || ntp_server2.Length < CStackSettings.NTP_Server2_Min || ntp_server2.Length > CStackSettings.NTP_Server2_Max)
            {
                retFlag = false;
            }
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="timezone">The class timezone to be tested for validity.</param>
        /// <returns>Returns true if the timezone is valid.</returns>
        protected bool IsValidTimeZone(string timezone)
        {
            bool retFlag = true;
            // The minimum of 1 rejects the empty string, unlike the other string fields, whose
            // minimum is 0.
            if (timezone == null || timezone.Length < CStackSettings.TimeZone_Min || timezone.Length > CStackSettings.TimeZone_Max)
            {
                retFlag = false;
            }
            return retFlag;
        }
        
        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="stackname">The class stackname to be tested for validity.</param>
        /// <returns>Returns true if the stackname is valid.</returns>
        protected bool IsValidStackName(string stackname)
        {
            bool retFlag = true;
            // At most 24 characters are accepted.
            if (stackname == null || stackname.Length < CStackSettings.StackName_Min || stackname.Length > CStackSettings.StackName_Max)
            {
                retFlag = false;
            }
            return retFlag;
        }

        /// <summary>
        /// This method test to see if the value is withing the class boundaries.
        /// </summary>
        /// <param name="username">The class username to be tested for validity.</param>
        /// <returns>Returns true if the username is valid.</returns>
        protected bool IsValidUserName(string username)
        {
            bool retFlag = true;
            if (username == null || username.Length < CStackSettings.UserName_Min || username.Length > CStackSettings.UserName_Max)
            {
              retFlag = false;
            }
            return retFlag;
        }

        /// <summary>
        /// This function is used to compare two LocationIDs
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
      
        /// <summary>
        /// This function is used to compare two SMTPs
        /// </summary>
        public bool SMTPEquals(CSMTP other)
        {
            return _SMTP.Equals(other);
        }
      
        /// <summary>
        /// Gets local object from child.
        /// </summary>
        /// <param name="locationid">Location id.</param>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Sets local object to child.
        /// </summary>
        /// <param name="locationid">Location id.</param>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }

        #region INotifyPropertyChanged implementation        
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
        
        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="name">Name of property changed.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are dropped while SetPayloadData has notifications suppressed, and when there
            // are no subscribers.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The binary form is built field by field in GetPayloadData, not by marshalling this
        /// struct, so the field order here does not set the wire order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SStackSettings
        {
            public uint ID;
            public string Password;
            public bool UseNetworkTime;
            public bool UseDaylightSavings;
            public string NTP_Server1;
            public string NTP_Server2;
            public string TimeZone;
            public string StackName;
            public string UserName;
        };
    }
}
