/*
 * Holds one configured device entry for binding in a WPF view: identity fields, a serial number
 * that records when it was last set, and a configuration status from which a background colour, a
 * text brush and localized status text are derived. Setting Status is what refreshes the view. It
 * copies the derived text brush into every PlinkInfo in Plink and raises notifications for the
 * status and its display properties, because those getters compute their values on each read and
 * keep no state. Only SerialNumber and Status raise change notifications.
 */
using Common;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace HDLAdmin.MarriageModel
{
    public class Config : INotifyPropertyChanged
    {
        public int OrderByCounter { get; set; }
        /// <summary>Hardware ID</summary>
        public uint ID { get; set; }
        /// <summary>serial number for the device</summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                _serialNumber = value; 
                // Local time is stamped on every assignment, even when the new value equals the
                // old one.
                SerialNumberChangedAt = DateTime.Now;
                // CallerMemberName fills in "SerialNumber" here. SerialNumberChangedAt itself
                // raises no notification.
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Starts empty rather than null, so SerialNumber reads as an empty string until it is
        /// assigned.
        /// </summary>
        string _serialNumber = string.Empty;
        public IEnumerable<string> SerialNumberList { get; set; }

        public DateTime SerialNumberChangedAt { get; set; }
        /// <summary> RS200, VTable</summary>
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public DeviceInfo.ProductID ProductID { get; set; }
        /// <summary> Audio Zone, for example</summary>
        public string FamilyName { get; set; }
        /// <summary>
        /// whether this device is correctly wired and discovered
        /// </summary>
        public enum EnumConfigStatus { Blank, BadDeviceType, MissingDevice,MissingBeamFormer,Good };
        /// <summary>
        /// Defaults to Blank, the first enum member, so a new Config reports the Blank colour,
        /// brush and text until Status is assigned.
        /// </summary>
        EnumConfigStatus _status;
        public EnumConfigStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // Entries get the new brush only if Plink already holds them when Status is set;
                // entries added later keep the brush PlinkInfo starts with. The brush is read
                // after _status is updated, so it matches the new status.
                if (Plink != null)
                    foreach (var plink in Plink)
                    {
                        plink.StatusDisplayTextColor = StatusDisplayTextColor;
                    }
                // The derived display properties have no setters that could notify, so they are
                // announced here by name; otherwise bound views would keep the old colour and
                // text.
                RaisePropertyChanged("Status");
                RaisePropertyChanged("StatusDisplayIcon");
                RaisePropertyChanged("StatusDisplayText");
                RaisePropertyChanged("StatusDisplayColor");
                RaisePropertyChanged("StatusDisplayTextColor");
            }
        }
        /// <summary>
        /// Returns a colour name for the row background. Good gives LightGreen, MissingDevice,
        /// MissingBeamFormer and BadDeviceType give Yellow, and Blank or any undefined value gives
        /// Transparent.
        /// </summary>
        public string StatusDisplayColor
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.Good:
                        return "LightGreen";
                    case EnumConfigStatus.MissingDevice:
                        return "Yellow";
                    case EnumConfigStatus.MissingBeamFormer:
                    case EnumConfigStatus.BadDeviceType:
                        return "Yellow";
                    case EnumConfigStatus.Blank:
                        return "Transparent";
                }
                return "Transparent";
            }
        }
        /// <summary>
        /// Statuses with a LightGreen or Yellow background get black text. Blank and any other
        /// value fall through to the application's StandardView.ForegroundBrush resource, which
        /// needs Application.Current to be present.
        /// </summary>
        public Brush StatusDisplayTextColor
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.BadDeviceType:
                    case EnumConfigStatus.Good:
                    case EnumConfigStatus.MissingBeamFormer:
                    case EnumConfigStatus.MissingDevice:
                        return Brushes.Black;
                }
                return (Brush)System.Windows.Application.Current.Resources["StandardView.ForegroundBrush"];
            }
        }
        /// <summary>
        /// Each defined status maps to a localized string from the project resources. A value
        /// outside the enum yields an empty string.
        /// </summary>
        public string StatusDisplayText
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.BadDeviceType:
                        return Properties.Resources.MarriageBadDeviceType;
                    case EnumConfigStatus.Blank:
                        return Properties.Resources.MarriageBlank;
                    case EnumConfigStatus.Good:
                        return Properties.Resources.MarriageGood;
                    case EnumConfigStatus.MissingDevice:
                        return Properties.Resources.MarriageConfigMissingDevice;
                    case EnumConfigStatus.MissingBeamFormer:
                        return Properties.Resources.MarriageConfigMissingBF;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Visibility of the PLink data
        /// </summary>
        public System.Windows.Visibility PlinkVisible
        {
            get
            {
                // A null list and an empty list are treated alike: the PLink section collapses.
                if (Plink == null || Plink.Count == 0)
                    return System.Windows.Visibility.Collapsed;
                return System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// data about the plink ports
        /// </summary>
        public List<PlinkInfo> Plink { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no argument, the calling property's name is used. The Status setter passes names
        /// explicitly because it announces properties other than itself.
        /// </summary>
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
