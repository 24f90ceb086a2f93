/*
 * Holds one physical device discovered for the marriage view: identity, network addresses,
 * firmware, Plink children, locate state and two independent statuses. Setting Status recolors
 * every Plink child and notifies the computed display properties. Those properties map Status to
 * localized text, a background color name and a foreground brush. HardwareStatus feeds
 * HardwareStatusColor but raises nothing when changed. The FirmwareVersion parts split the dotted
 * FirmwareVersion string into integers used as sort keys. DeviceName and IsLocateRunning also
 * notify, and DeviceName additionally stamps DeviceNameChangedAt.
 */
using Common.Converters;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Slf;
using HDLCommMgr.LocalModel;
using Common;
using ObbeTo.MarriageModel;
using ObbeTo.Properties;

namespace ObbeTo.MarriageModel
{
    /// <summary>
    /// Only DeviceNameList, DeviceName, Status and IsLocateRunning raise PropertyChanged; the other
    /// auto-properties show new values only when a binding reads them again.
    /// </summary>
    public class Hardware : INotifyPropertyChanged
    {
        #region Enums

        /// <summary>
        /// Values run from NotAllocated = 0 to AllocatedCorrectly = 3, so a new instance's Status
        /// is NotAllocated.
        /// </summary>
        public enum EnumConfigStatus
        {
            NotAllocated,
            BadDeviceType,
            MissingBeamformer,
            AllocatedCorrectly,
        }

        /// <summary>
        /// Good = 0 is the default, so HardwareStatus starts as Good unless assigned.
        /// </summary>
        public enum EnumHardwareStatus
        {
            Good,
            Warning,
            Bad,
            MissingBeamformer,
            Unknown
        }

        #endregion Enums

       private readonly ILogger _Logger = LoggerService.GetLogger();

       private string _deviceName = string.Empty;

       public bool IsConnected { get; set; }

       /// <summary>
       /// Initialized to true, whereas every other bool property here starts false.
       /// </summary>
       public bool IsEncryptionEnabled { get; set; } = true;

       public int OrderByCounter { get; set; }

       public DateTime DeviceNameChangedAt { get; set; }


       public string DeviceType { get; set; }
 
       /// <summary>
       /// DeviceEnumString passes this value to EnumDescription.GetDescription on every read.
       /// </summary>
       public Constants.EDataType DeviceEnum { get; set; }

       public string SerialNumber { get; set; }

       public string MacAddress { get; set; }

       public string IPAddress { get; set; }

       public string VLanIPAddress { get; set; }

       public string FirmwareVersion { get; set; }

       public string FamilyName { get; set; }

       /// <summary>
       /// This property controls visibilty of the Locate Reset button on the Marriage Form
       /// </summary>
       public bool IsLocateResetShown { get; set; } = false;

       /// <summary>
       /// This property controls visibilty of the Device Setup button on the Marriage Form
       /// </summary>
       public Visibility IsDeviceSetupShown { get; set; }

       /// <summary>
       /// Children receive this device's StatusDisplayTextColor only when Status is assigned, not
       /// when the list is replaced or added to.
       /// </summary>
       public List<PlinkInfo> Plink { get; set;}

       public string VboxDeviceName { get; set; }

       public IEnumerable<string> DeviceNameList
       {
           get
           {
               return _DeviceNameList;
           }
           set
           {
               _DeviceNameList = value;
               // Only replacing the sequence notifies; this class raises nothing for changes
               // inside it.
               RaisePropertyChanged("DeviceNameList");
           }
       }

       private IEnumerable<string> _DeviceNameList = null;

       /// <summary>
       /// Get standard device name by TN assigned Hardware Serial Number. 
       /// </summary>
       public string DeviceName
       {
           get { return _deviceName; }
           set 
           {
              _deviceName = value;
              // Stamped with local time on every assignment, even of an unchanged value, and the
              // timestamp itself raises no notification.
              DeviceNameChangedAt = DateTime.Now;

              RaisePropertyChanged("DeviceName");
           }
       }

       public string DeviceEnumString
       {
         get
         {
           // Recomputed on each read and not announced when DeviceEnum changes.
           return EnumDescription.GetDescription(DeviceEnum);
         }
       }

        private EnumConfigStatus _status;

        public EnumConfigStatus Status
        {
            get { return _status; }
            set
            {
                // The status is stored before the loop so that the brush pushed to each Plink
                // already reflects the new value.
                _status = value;

                // Also update Plink status whenever the device status is updated.
                if (Plink != null)
                {
                    foreach (PlinkInfo plink in Plink)
                    {
                        plink.StatusDisplayTextColor = StatusDisplayTextColor;
                    }
                }
                // The computed display properties have no setters, so their change notifications
                // come only from here.
                RaisePropertyChanged("Status");
                RaisePropertyChanged("StatusDisplayText");
                RaisePropertyChanged("StatusDisplayColor");
                RaisePropertyChanged("StatusDisplayTextColor");
            }
        }

        /// <summary>
        /// Get the status to display to the user.
        /// Each status has a different displayed text.
        /// </summary>
        public string StatusDisplayText
        {
            get
            {
                // Each defined status picks a localized resource string, and a value outside the
                // enum returns empty.
                string statusText = string.Empty;

                switch (Status)
                {
                    case EnumConfigStatus.AllocatedCorrectly:
                        statusText = Properties.Resources.MarriageGood;
                        break;

                    case EnumConfigStatus.BadDeviceType:
                        statusText = Properties.Resources.MarriageBadDeviceType;
                        break;

                    case EnumConfigStatus.MissingBeamformer:
                        statusText = Properties.Resources.MarriageConfigMissingBF;
                        break;

                    case EnumConfigStatus.NotAllocated:
                        statusText = Properties.Resources.MarriageBlank;
                        break;
                }

                return statusText;
            }
        }

        /// <summary>
        /// Get the color to display to the user.
        /// Each color has a different displayed text.
        /// </summary>
        public Brush StatusDisplayTextColor
        {
            get
            {
                // The themed brush remains only for NotAllocated; the other three statuses switch
                // to Brushes.Black.
                Brush statusColor = (Brush)Application.Current.Resources["StandardView.ForegroundBrush"];

                switch (Status)
                {
                    case EnumConfigStatus.MissingBeamformer:
                    case EnumConfigStatus.AllocatedCorrectly:
                    case EnumConfigStatus.BadDeviceType:
                        {
                            statusColor = Brushes.Black;
                        }
                        break;
                }

                return statusColor;
            }
        }

        /// <summary>
        /// Get the status to display to the user.
        /// Each status has a different displayed text.
        /// </summary>
        public string StatusDisplayColor
        {
            get
            {
                // Both problem statuses share "Yellow", while NotAllocated and any undefined value
                // stay "Transparent".
                string statusColor = "Transparent";

                switch (Status)
                {
                    case Hardware.EnumConfigStatus.AllocatedCorrectly:
                        statusColor = "LightGreen";
                        break;

                    case Hardware.EnumConfigStatus.BadDeviceType:
                    case Hardware.EnumConfigStatus.MissingBeamformer:
                        statusColor = "Yellow";
                        break;

                    case Hardware.EnumConfigStatus.NotAllocated:
                        statusColor = "Transparent";
                        break;
                }

                return statusColor;
            }
        }

        /// <summary>
        /// This is a plain auto-property: assigning it raises no PropertyChanged, so
        /// HardwareStatusColor is not re-announced.
        /// </summary>
        public EnumHardwareStatus HardwareStatus { get; set; }


        /// <summary>
        /// Get the status to display to the user.
        /// Each status has a different displayed text.
        /// </summary>
        public string HardwareStatusDisplayText
        {
            get
            {
                string statusText = string.Empty;

                switch (Status)
                {
                    case EnumConfigStatus.AllocatedCorrectly:
                        statusText = Properties.Resources.MarriageGood;
                        break;

                    case EnumConfigStatus.BadDeviceType:
                        statusText = Properties.Resources.MarriageBadDeviceType;
                        break;

                    case EnumConfigStatus.MissingBeamformer:
                        statusText = Properties.Resources.MarriageConfigMissingBF;
                        break;

                    case EnumConfigStatus.NotAllocated:
                        // NotAllocated yields empty text here, whereas StatusDisplayText shows the
                        // MarriageBlank resource for the same status.
                        statusText = string.Empty;
                        break;
                }

                return statusText;
            }
        }

        public string HardwareStatusColor
        {
            get
            {
                // Warning and Bad share "Red", while MissingBeamformer and any undefined value
                // give an empty string.
                string statusColor = string.Empty;

                switch (HardwareStatus)
                {
                     case EnumHardwareStatus.Good:
                        statusColor = "Green";
                        break;

                    case EnumHardwareStatus.Warning:
                        statusColor = "Red";
                        break;

                    case EnumHardwareStatus.Bad:
                        statusColor = "Red";
                        break;

                    case EnumHardwareStatus.Unknown:
                        statusColor = "LightGray";
                        break;

                    case EnumHardwareStatus.MissingBeamformer:
                        statusColor = string.Empty;
                        break;
                }

                return statusColor;
            }
        }

        private bool _isLocateRunning;
        
        public bool IsLocateRunning
        {
            get { return _isLocateRunning; }
            set
            {
                // LocateGraphic is also announced so that a bound icon swaps along with the flag.
                _isLocateRunning = value;
                RaisePropertyChanged("IsLocateRunning");
                RaisePropertyChanged("LocateGraphic");
            }
        }

        public string LocateGraphic
        {
            get
            {
                if (IsLocateRunning)
                {
                    return "/Common;component/Icons/LocateOn.png";
                }
                else
                {
                    return "/Common;component/Icons/LocateOff.png";
                }
            }
        }

        public Visibility PlinkVisible
        {
            get
            {
                // Computed on each read, so a null or empty list collapses the Plink area.
                if (Plink == null || Plink.Count <= 0)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public bool IsDialog20Button1Shown { get; set; }

        public bool IsDialog20Button2Shown { get; set; }

        public CVTableDevice Details { get; set; }

        public List<NetworkData> NetworkInfo { get; set; }

        #region Properties to Sort on for the Get Data

        /// <summary>
        /// Each sort-key part splits FirmwareVersion on '.', and a part that is missing or fails to
        /// parse yields 0 because TryParse writes 0 on failure; for example, "2.7.x" gives major 2,
        /// minor 7, build 0 and revision 0.
        /// </summary>
        public int FirmwareVersionMajor
        {
           get
           {
              int firmwareVersionMajor = 0;

              // Requires FirmwareVersion to be set, since Split is called on it directly on every
              // read.
              string[] versions = FirmwareVersion.Split('.');

              if (versions.Length > 0)
              {
                  Int32.TryParse(versions[0], out firmwareVersionMajor);
              }

              return firmwareVersionMajor;
           }
        }
        public int FirmwareVersionMinor
        {
           get
           {
              int firmwareVersionMinor = 0;

              string[] versions = FirmwareVersion.Split('.');

              // Index 1 exists only when the string contains at least one '.', so "5" alone gives
              // minor 0.
              if (versions.Length > 1)
              {
                 Int32.TryParse(versions[1], out firmwareVersionMinor);
              }

              return firmwareVersionMinor;
           }
        }
        public int FirmwareVersionBuild
        {
           get
           {
              int firmwareVersionBuild = 0;

              string [] versions = FirmwareVersion.Split('.');

              // For "1.2" the array has only two parts, so build stays 0.
              if (versions.Length > 2)
              {
                 Int32.TryParse(versions[2], out firmwareVersionBuild);
              }
              return firmwareVersionBuild;
           }
        }
        public int FirmwareVersionRevision
        {
           get
           {
              int firmwareVersionRevision = 0;

              string[] versions = FirmwareVersion.Split('.');

              if (versions.Length > 3)
              {
                 // Text beyond the fourth part is ignored, so "1.2.3.4.5" gives revision 4.
                 Int32.TryParse(versions[3], out firmwareVersionRevision);
              }
              return firmwareVersionRevision;
           }
        }
        #endregion Properties to Sort on for the Get Data

        #region Property Changed
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
           // Each null part is replaced by empty text; the order is Vbox name, serial, device
           // name, so with only SerialNumber "S" set the result is "() (S) ()".
           string vboxDeviceName = VboxDeviceName ?? string.Empty;
           string deviceName     = DeviceName     ?? string.Empty;
           string serialNumber   = SerialNumber   ?? string.Empty;

           return "(" + vboxDeviceName + ") (" + serialNumber + ") (" + deviceName + ")";
        }
 
        #endregion Property Changed

        /// <summary>
        /// IsVoipDevice returns true if the device is any type of VOIP device.  Even if the device has not performed a VOIP registration.
        /// </summary>
        public bool IsVoipDevice { get; set; }

        /// <summary>
        /// Set to true if the device is VOIP registered.  If switch does no VoIP registration this will always return a value of false.
        /// </summary>
        public bool IsVoipOrSkypeRegistered { get; set; }
    }
}
