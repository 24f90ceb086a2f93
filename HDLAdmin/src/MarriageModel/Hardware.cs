/*
 * Describes one discovered physical device for a WPF view. It holds identity and network fields, a
 * firmware version, a configuration status that says whether the device is matched to a
 * configuration slot, and a separate hardware health status, each with derived colour and text.
 * Setting Status copies the derived text brush into every PlinkInfo in Plink and then raises
 * notifications for Status and its display properties, which compute their values on each read.
 * DeviceName stamps DeviceNameChangedAt on every assignment, IsLocateRunning re-announces
 * LocateGraphic so the icon follows the flag, and the four firmware parts are parsed from
 * FirmwareVersion on each read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HDLAdmin.MarriageModel
{
    public class Hardware : INotifyPropertyChanged
    {
        public bool IsConnected { get; set; }
        public int OrderByCounter { get; set; }
        string _deviceName = string.Empty;
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
                // Local time is stamped on every assignment, including one that repeats the
                // current name.
                DeviceNameChangedAt = DateTime.Now;
                RaisePropertyChanged("DeviceName");
            }
        }
        public DateTime DeviceNameChangedAt { get; set; }
        public IEnumerable<string> DeviceNameList { get; set; }
        public string DeviceType { get; set; }
        public RmrProtocol_V10.Constants.EDataType DeviceEnum { get; set; }
        public string DeviceEnumString
        {
            // Computed on each read from DeviceEnum through Common's EnumDescription helper. No
            // notification is raised when DeviceEnum changes.
            get { return Common.Converters.EnumDescription.GetDescription(DeviceEnum); }
        }
        public string SerialNumber { get; set; }
        public string MacAddress { get; set; }
        public string IPAddress { get; set; }
        public string VLanIPAddress { get; set; }
        public string FirmwareVersion { get; set; }
        public string FamilyName { get; set; }
        /// <summary>
        /// whether this device is correctly wired and discovered
        /// </summary>
        public enum EnumConfigStatus { NotAllocated, BadDeviceType, MissingBeamformer, AllocatedCorrectly };
        /// <summary>
        /// Defaults to NotAllocated, the first enum member, until Status is assigned.
        /// </summary>
        EnumConfigStatus _status;
        public EnumConfigStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // Plink must already hold its entries when Status is set. PlinkInfo's brush setter
                // raises no notification, and entries added later keep their initial foreground
                // brush.
                if (Plink != null)
                    foreach (var plink in Plink)
                    {
                        plink.StatusDisplayTextColor = StatusDisplayTextColor;
                    }
                // The derived properties are announced explicitly because none of them has a
                // setter that could notify.
                RaisePropertyChanged("Status");
                RaisePropertyChanged("StatusDisplayIcon");
                RaisePropertyChanged("StatusDisplayText");
                RaisePropertyChanged("StatusDisplayColor");
                RaisePropertyChanged("StatusDisplayTextColor");
            }
        }
        public string StatusDisplayText
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.AllocatedCorrectly:
                        return Properties.Resources.MarriageGood;
                    case EnumConfigStatus.BadDeviceType:
                        return Properties.Resources.MarriageBadDeviceType;
                    case EnumConfigStatus.MissingBeamformer:
                        return Properties.Resources.MarriageConfigMissingBF;
                    case EnumConfigStatus.NotAllocated:
                        return Properties.Resources.MarriageBlank;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// AllocatedCorrectly, BadDeviceType and MissingBeamformer, the statuses with LightGreen or
        /// Yellow backgrounds, use black text. NotAllocated falls through to the
        /// StandardView.ForegroundBrush application resource.
        /// </summary>
        public System.Windows.Media.Brush StatusDisplayTextColor
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.BadDeviceType:
                    case EnumConfigStatus.AllocatedCorrectly:
                    case EnumConfigStatus.MissingBeamformer:
                        return System.Windows.Media.Brushes.Black;
                }
                return (System.Windows.Media.Brush)System.Windows.Application.Current.Resources["StandardView.ForegroundBrush"];
            }
        }
        /// <summary>
        /// AllocatedCorrectly gives LightGreen, BadDeviceType and MissingBeamformer give Yellow,
        /// and NotAllocated or any undefined value gives Transparent.
        /// </summary>
        public string StatusDisplayColor
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.AllocatedCorrectly:
                        return "LightGreen";
                    case EnumConfigStatus.BadDeviceType:
                    case EnumConfigStatus.MissingBeamformer:
                        return "Yellow";
                    case EnumConfigStatus.NotAllocated:
                        return "Transparent";
                }
                return "Transparent";
            }
        }
        /// <summary>
        /// This auto-property raises no notification. Its default is Good, the first enum member,
        /// so HardwareStatusColor reads Green until it is set.
        /// </summary>
        public EnumHardwareStatus HardwareStatus { get; set; }
        /// <summary>
        /// Chooses its text from the configuration Status, not from HardwareStatus. It matches
        /// StatusDisplayText except that NotAllocated gives an empty string instead of the Blank
        /// resource.
        /// </summary>
        public string HardwareStatusDisplayText
        {
            get
            {
                switch (Status)
                {
                    case EnumConfigStatus.AllocatedCorrectly:
                        return Properties.Resources.MarriageGood;
                    case EnumConfigStatus.BadDeviceType:
                        return Properties.Resources.MarriageBadDeviceType;
                    case EnumConfigStatus.MissingBeamformer:
                        return Properties.Resources.MarriageConfigMissingBF;
                    case EnumConfigStatus.NotAllocated:
                        return string.Empty;
                }
                return string.Empty;
            }
        }
        public string HardwareStatusColor
        {
            get
            {
                // Warning and Bad both map to Red. MissingBeamformer has no case and, like any
                // undefined value, returns an empty string.
                switch (HardwareStatus)
                {
                    case EnumHardwareStatus.Good:
                        return "Green";
                    case EnumHardwareStatus.Warning:
                        return "Red";
                    case EnumHardwareStatus.Bad:
                        return "Red";
                    case EnumHardwareStatus.Unknown:
                        return "LightGray";
                }
                return string.Empty;
            }
        }
        public enum EnumHardwareStatus { Good, Warning, Bad, MissingBeamformer, Unknown };
        bool _isLocateRunning;
        public bool IsLocateRunning
        {
            get { return _isLocateRunning; }
            set
            {
                _isLocateRunning = value;
                RaisePropertyChanged();
                // DeviceName and LocateGraphic are re-announced along with the flag, so the bound
                // name and icon refresh together.
                RaisePropertyChanged("DeviceName");
                RaisePropertyChanged("LocateGraphic");
            }
        }

        public bool IsLocateResetShown { get; set; }
        public System.Windows.Visibility IsDeviceSetupShown { get; set; }

        public string LocateGraphic
        {
            get
            {
                return IsLocateRunning ? "/Common;component/Icons/LocateOn.png" : "/Common;component/Icons/LocateOff.png";
            }
        }

        /// <summary>
        /// Visibility of the PLink data
        /// </summary>
        public System.Windows.Visibility PlinkVisible
        {
            get
            {
                if (Plink == null || Plink.Count == 0)
                    return System.Windows.Visibility.Collapsed;
                return System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// data about the plink ports
        /// </summary>
        public List<PlinkInfo> Plink { get; set; }
        public string VboxDeviceName { get; set; }

        /// <summary>
        /// Splits FirmwareVersion on dots on every read, so FirmwareVersion must not be null. For
        /// "4.2.17" the four properties give Major 4, Minor 2, Build 17 and Revision 0, because a
        /// missing part stays 0.
        /// </summary>
        public int FirmwareVersionMajor
        {
            get
            {
                var ver = FirmwareVersion.Split('.');
                int iVer = 0;
                if (ver.Length > 0)
                    int.TryParse(ver[0], out iVer);
                return iVer;
            }
        }
        public int FirmwareVersionMinor
        {
            get
            {
                var ver = FirmwareVersion.Split('.');
                int iVer = 0;
                // Needs at least two parts; "4" alone gives 0 here.
                if (ver.Length > 1)
                    int.TryParse(ver[1], out iVer);
                return iVer;
            }
        }
        public int FirmwareVersionBuild
        {
            get
            {
                var ver = FirmwareVersion.Split('.');
                int iVer = 0;
                if (ver.Length > 2)
                    int.TryParse(ver[2], out iVer);
                return iVer;
            }
        }
        public int FirmwareVersionRevision
        {
            get
            {
                var ver = FirmwareVersion.Split('.');
                int iVer = 0;
                if (ver.Length > 3)
                    int.TryParse(ver[3], out iVer);
                return iVer;
            }
        }
        public bool IsDialog20Button1Shown { get; set; }
        public bool IsDialog20Button2Shown { get; set; }
        public RmrProtocol_V10.CVTableDevice Details { get; set; }
        public List<HDLCommMgr.LocalModel.NetworkData> NetworkInfo { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the property name when none is passed, as in the first call in
        /// IsLocateRunning.
        /// </summary>
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
