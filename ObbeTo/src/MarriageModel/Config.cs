/*
 * Holds one configured device entry for a WPF marriage view: a configured device name, a serial
 * number chosen from SerialNumberList, and a list of PlinkInfo children. Setting Status drives the
 * whole display. It recolors every child Plink and raises change notifications for the three
 * computed display properties. Those properties derive their text, background color name and
 * foreground brush from the current Status each time they are read. Each SerialNumber assignment
 * records its time in SerialNumberChangedAt. The brush lookups need a running Application whose
 * resources contain the "StandardView.ForegroundBrush" key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Common;
using Common.Converters;
using RmrProtocol_V10;
using Slf;
using ObbeTo.MarriageModel;
using ObbeTo.Properties;

namespace ObbeTo.MarriageModel
{
    /// <summary>
    /// Bindable view model whose notifying setters raise PropertyChanged with a literal property
    /// name, so renaming a property means updating the matching string.
    /// </summary>
    public class Config : INotifyPropertyChanged
    {
       private readonly ILogger _Logger = LoggerService.GetLogger();

       private string _serialNumber = String.Empty;

       public int OrderByCounter { get; set; }
       public uint ID { get; set; }

       /// <summary>
       /// Set only by the SerialNumber setter in this class, to local time, and it raises no change
       /// notification of its own.
       /// </summary>
       public DateTime SerialNumberChangedAt { get; set; }
       /// <summary>
       /// Standard device name string appears under beamformer with serial number to differentiate beamformers of the same type. Ex. 4101001
       /// </summary>
       public string DeviceName { get; set; }

       public string DeviceType { get; set; }

       public DeviceInfo.ProductID ProductID { get; set; }

       public string FamilyName { get; set; }
       /// <summary>
       /// These children get their StatusDisplayTextColor overwritten each time Status is set;
       /// items added afterwards keep their own brush until the next Status assignment.
       /// </summary>
       public ObservableCollection<PlinkInfo> Plink { get; set; }

       public IEnumerable<string> SerialNumberList
       {
         get
         {
             return _SerialNumberList;
         }
          set
          {
             // Only replacing the whole sequence notifies; this class raises nothing for changes
             // inside the assigned sequence.
             _SerialNumberList = value;
             RaisePropertyChanged("SerialNumberList");
          }
       }

       private IEnumerable<string> _SerialNumberList = null;

       /// <summary>
       /// Get standard device name by TN assigned Hardware Serial Number. 
       /// </summary>
       public string SerialNumber
       {
           get { return _serialNumber; }
           set
           {
              // The change time is stamped on every assignment, including reassigning the same
              // value, before the notification is raised.
              _serialNumber = value;
              SerialNumberChangedAt = DateTime.Now;
              RaisePropertyChanged("SerialNumber");
           }
       }

       private Config.EnumConfigStatus _status;

       public Config.EnumConfigStatus Status {
           get { return _status; }
          set
          {
              // The status is stored before the loop so that StatusDisplayTextColor, read inside
              // it, already reflects the new value; for example, moving from Blank to Good gives
              // each Plink Brushes.Black instead of the themed brush.
              _status = value;

              // Also update Plink status whenever the device status is updated.
              if (Plink != null)
              {
                 foreach (PlinkInfo plink in Plink)
                 {
                    plink.StatusDisplayTextColor = StatusDisplayTextColor;
                 }
              }
              // The display properties have no setters, so these extra notifications are what make
              // bound views re-read them after a status change.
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
        public string StatusDisplayColor
        {
            get
            {
                // This starting value is returned for Blank and for any value outside the listed
                // cases; MissingDevice, BadDeviceType and MissingBeamFormer all end up "Yellow",
                // and Good gives "LightGreen".
                string statusColor = "Transparent";

                switch (Status)
                {
                    case Config.EnumConfigStatus.Good:
                        statusColor = "LightGreen";
                        break;

                    case Config.EnumConfigStatus.MissingDevice:
                        statusColor = "Yellow";
                        break;

                    case Config.EnumConfigStatus.BadDeviceType:
                    case Config.EnumConfigStatus.MissingBeamFormer:
                        statusColor = "Yellow";
                        break;

                    case Config.EnumConfigStatus.Blank:
                        statusColor = "Transparent";
                        break;
                }

                return statusColor;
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
                // The themed foreground is kept only for Blank; every other defined status
                // replaces it with Brushes.Black.
                Brush statusColor = (Brush)Application.Current.Resources["StandardView.ForegroundBrush"];

                switch (Status)
                {
                    case Config.EnumConfigStatus.MissingBeamFormer:
                    case Config.EnumConfigStatus.BadDeviceType:
                    case Config.EnumConfigStatus.MissingDevice:
                    case Config.EnumConfigStatus.Good:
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
        public string StatusDisplayText
        {
            get
            {
                // Each defined status maps to its own localized resource string, and an undefined
                // numeric status value returns empty.
                string statusText = string.Empty;

                switch (Status)
                {
                    case Config.EnumConfigStatus.BadDeviceType:
                        statusText = Properties.Resources.MarriageBadDeviceType;
                        break;

                    case Config.EnumConfigStatus.Blank:
                        statusText = Properties.Resources.MarriageBlank;
                        break;

                    case Config.EnumConfigStatus.Good:
                        statusText = Properties.Resources.MarriageGood;
                        break;

                    case Config.EnumConfigStatus.MissingDevice:
                        statusText = Properties.Resources.MarriageConfigMissingDevice;
                        break;

                    case Config.EnumConfigStatus.MissingBeamFormer:
                        statusText = Properties.Resources.MarriageConfigMissingBF;
                        break;
                }

                return statusText;
            }
        }

        public Visibility PlinkVisible
        {
            get
            {
                // Evaluated from Plink on each read: null or empty gives Collapsed, and one or
                // more items gives Visible.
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

        public bool IsTLSEnabled { get; set; }

        /// <summary>
        /// Declaration order fixes the underlying values, Blank = 0 through Good = 4, so a new
        /// Config starts as Blank.
        /// </summary>
        public enum EnumConfigStatus
        {
            Blank,
            BadDeviceType,
            MissingDevice,
            MissingBeamFormer,
            Good,
        }

        #region Property Changed
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            // Null parts concatenate as empty text; for example, DeviceName "A" with a null
            // SerialNumber gives "(A) ()".
            return "("+ DeviceName+ ") ("+SerialNumber+")";
        }


        #endregion Property Changed
    }
}
