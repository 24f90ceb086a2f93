using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Slf;
using Common;

namespace ObbeTo.MarriageModel
{
    /// <summary>
    /// If a device can maintain a persistent Plink, then the Plink status is monitored, shown on the
    /// MarriageForm, and logged to the troubleshooting file for that device.
    /// </summary>
    public class PlinkInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Returns the firmware version of the device connected to the Plink
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// This takes the form of 6301/6303 etc.,  null means I was unable to identify the port by V2,V3,V4,V5.  If "UNKNOWN" this was a V3 port that I was still unable to ID.  This next fields
        /// were introduced with V4, but have possible applicability to V3.
        /// Returns the enum as defined in eDataTypes.
        /// </summary>
        public string DeviceTypeName { get; set; }

        /// <summary>
        /// Returns an integer corresponding to the CVType of the device connected to the Plink
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// Order of Port on parent device.  Integer value related to order of appearance USB/Analog Ports on the back of a device
        /// Starts with a value of Zero for the first port.
        /// </summary>
        public int PLinkOrder { get; set; }

        /// <summary>
        /// A null value is allowed until it is assigned. Replacing the whole collection raises the
        /// notification, but edits inside it are reported by the collection itself.
        /// </summary>
        private ObservableCollection<string> _DropDownChoices = null;

        public ObservableCollection<string> DropDownChoices
        {
            get { return _DropDownChoices; }
            set
            {
                _DropDownChoices = value;
                RaisePropertyChanged("DropDownChoices");
            }
        }

        /// <summary>
        /// Get the ID of the device connected to the Plink
        /// </summary>
        public int HardwareId { get; set; }

        public object Details { get; set; }

        /// <summary>
        /// This stamp is shared by both serial numbers, so it records whichever one was set last.
        /// </summary>
        public DateTime SerialNumberChangedAt { get; private set; }

        /// <summary>
        /// The field initializer reads application resources, so a PlinkInfo can only be built
        /// while a WPF Application with this key is running.
        /// </summary>
        private Brush _StatusDisplayTextColor = (Brush)Application.Current.Resources["StandardView.ForegroundBrush"];

        public Brush StatusDisplayTextColor
      {
            get
            {
                return _StatusDisplayTextColor;
            }
            set
            {
                _StatusDisplayTextColor = value;
                RaisePropertyChanged("StatusDisplayTextColor");
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }
        private string _Name = null;


        private string _configSerialNumber = string.Empty;

        /// <summary>
        /// Get the Serial Number from the configuration for the device connected to the Plink
        /// </summary>
        public string ConfigSerialNumber
        {
            get
            {
                return _configSerialNumber;
            }
            set
            {
                _configSerialNumber = value;
                // A blank or whitespace serial resets the stamp to MinValue, so a cleared value
                // sorts as oldest. Any non-blank value stamps the current time.
                SerialNumberChangedAt = string.IsNullOrWhiteSpace(_configSerialNumber) ?
                    DateTime.MinValue :
                    DateTime.Now;
                RaisePropertyChanged("ConfigSerialNumber");
            }
        }

        private string _hardwareSerialNumber = string.Empty;

        /// <summary>
        /// Get the Serial Number from the hardware for the device connected to the Plink
        /// </summary>
        public string HardwareSerialNumber
        {
            get
            {
                return _hardwareSerialNumber;
            }
            set
            {
                _hardwareSerialNumber = value;
                SerialNumberChangedAt = string.IsNullOrWhiteSpace(_hardwareSerialNumber) ?
                    DateTime.MinValue :
                    DateTime.Now;
                RaisePropertyChanged("HardwareSerialNumber");
            }
        }

        /// <summary>
        /// It true then the locate LED is currently activated for the Plink device.
        /// If the user clicks <LOCATE RESET> button this property is set to false.
        /// </summary>
        private bool _isLocateRunning;

        public bool IsLocateRunning
        {
            get { return _isLocateRunning; }
            set
            {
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

        public int VersionMajor
        {
            get
            {
                int firmwareVersionMajor = 0;

                // A null Version yields 0 for every part, so that BF platforms sort as 0.0.0.0.
                if (Version != null) // Version returns NULL for BF platforms
                {
                    string[] versions = Version.Split('.');

                    if (versions.Length > 0)
                    {
                        Int32.TryParse(versions[0], out firmwareVersionMajor);
                    }
                }

                return firmwareVersionMajor;
            }
        }
        public int VersionMinor
        {
            get
            {
                int firmwareVersionMinor = 0;

                if (Version != null) // Version returns NULL for BF platforms
                {
                    string[] versions = Version.Split('.');

                    if (versions.Length > 1)
                    {
                        Int32.TryParse(versions[1], out firmwareVersionMinor);
                    }
                }
                return firmwareVersionMinor;
            }
        }
        public int VersionBuild
        {
            get
            {
                int firmwareVersionBuild = 0;

                if (Version != null) // Version returns NULL for BF platforms
                {
                    string[] versions = Version.Split('.');

                    if (versions.Length > 2)
                    {
                        Int32.TryParse(versions[2], out firmwareVersionBuild);
                    }
                }
                return firmwareVersionBuild;
            }
        }
        public int VersionRevision
        {
            get
            {
                int firmwareVersionRevision = 0;

                if (Version != null) // Version returns NULL for BF platforms
                {
                    string[] versions = Version.Split('.');

                    if (versions.Length > 3)
                    {
                        Int32.TryParse(versions[3], out firmwareVersionRevision);
                    }
                }
                return firmwareVersionRevision;
            }
        }


       #region Property Changed
       public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
       {
           // A null Name concatenates as empty, while both serial numbers default to empty
           // strings.
           return "(" + Name + ") (" + ConfigSerialNumber + ") (" + HardwareSerialNumber + ")";
       } // ToString()

        #endregion Property Changed
    }
}
