/*
 * Describes one PLink port entry owned by a Config or Hardware. It holds the entry's name, type,
 * ordering and version, the serial number the configuration expects, the serial number of the
 * hardware found, and display state for locate and status text colour. Both serial setters write
 * one shared SerialNumberChangedAt, so it records whichever was assigned last, or MinValue when
 * that value was blank. The text brush is pushed in by the owner's Status setter rather than
 * computed here, and only IsLocateRunning raises change notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HDLAdmin.MarriageModel
{
    public class PlinkInfo : INotifyPropertyChanged
    {
        public string Name { get; set; }
        string _configSerialNumber = string.Empty;
        public string ConfigSerialNumber
        {
            get { return _configSerialNumber; }
            set
            {
                _configSerialNumber = value;
                // Null, empty or whitespace-only values reset the timestamp to DateTime.MinValue,
                // and any other value stamps local time. No PropertyChanged is raised.
                SerialNumberChangedAt = string.IsNullOrWhiteSpace(_configSerialNumber) ? DateTime.MinValue : DateTime.Now;
            }
        }
        public string Version { get; set; }
        public string DeviceTypeName { get; set; }
        public int Type { get; set; }
        public int PLinkOrder { get; set; }
        /// <summary>
        /// The private setter means only the two serial number setters change this value.
        /// </summary>
        public DateTime SerialNumberChangedAt { get; private set; }
        public IEnumerable<string> DropDownChoices { get; set; }
        /// <summary>
        /// this is the actual hardware id
        /// </summary>
        public int HardwareId { get; set; }
        string _hardwareSerialNumber = string.Empty;
        public string HardwareSerialNumber
        {
            get { return _hardwareSerialNumber; }
            set
            {
                _hardwareSerialNumber = value;
                // Overwrites the same timestamp as ConfigSerialNumber, so setting both in turn
                // leaves the time of the second assignment.
                SerialNumberChangedAt = (string.IsNullOrWhiteSpace(_hardwareSerialNumber)) ? DateTime.MinValue : DateTime.Now;
            }
        }
        public object Details { get; set; }
        /// <summary>
        /// The initializer reads Application.Current.Resources, so a PlinkInfo can only be
        /// constructed while a WPF Application exists. This brush stays until an owner's Status
        /// setter replaces it.
        /// </summary>
        System.Windows.Media.Brush _statusDisplayTextColor = (System.Windows.Media.Brush)System.Windows.Application.Current.Resources["StandardView.ForegroundBrush"];
        public System.Windows.Media.Brush StatusDisplayTextColor
        {
            get { return _statusDisplayTextColor; }
            set
            {
                // Raises no PropertyChanged when the owner assigns a new brush.
                _statusDisplayTextColor = value;
            }
        }
        bool _isLocateRunning;
        public bool IsLocateRunning
        {
            get { return _isLocateRunning; }
            set
            {
                _isLocateRunning = value;
                RaisePropertyChanged();
                RaisePropertyChanged("DeviceName");
                RaisePropertyChanged("LocateGraphic");
            }
        }
        public string LocateGraphic
        {
            get
            {
                return IsLocateRunning ? "/Common;component/Icons/LocateOn.png" : "/Common;component/Icons/LocateOff.png";
            }
        }
        /// <summary>
        /// Parsed from Version on every read, so Version must not be null. "2.10" gives Major 2,
        /// Minor 10, Build 0 and Revision 0, and any non-numeric part parses to 0.
        /// </summary>
        public int VersionMajor
        {
            get
            {
                var ver = Version.Split('.');
                int iVer = 0;
                if (ver.Length > 0)
                    int.TryParse(ver[0], out iVer);
                return iVer;
            }
        }
        public int VersionMinor
        {
            get
            {
                var ver = Version.Split('.');
                int iVer = 0;
                if (ver.Length > 1)
                    int.TryParse(ver[1], out iVer);
                return iVer;
            }
        }
        public int VersionBuild
        {
            get
            {
                var ver = Version.Split('.');
                int iVer = 0;
                if (ver.Length > 2)
                    int.TryParse(ver[2], out iVer);
                return iVer;
            }
        }
        public int VersionRevision
        {
            get
            {
                var ver = Version.Split('.');
                int iVer = 0;
                if (ver.Length > 3)
                    int.TryParse(ver[3], out iVer);
                return iVer;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
