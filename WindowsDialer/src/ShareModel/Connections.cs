/*
 * Holds the settings of one dialer connection: address, port, login, speaker and microphone group
 * names, labels and the command strings for mute, volume and custom actions, plus whether it is
 * connected. Of these, only IsConnected raises a change notification through the
 * ModelNotifyChanged base, so bound views hear about connect and disconnect but not about edits to
 * other settings. CopyFrom overwrites this instance's settings in place from another connection,
 * and IsConnectionInfoEqual compares only a subset of them.
 */
using Common;
using System.Collections.Generic;
using WindowsDialer.Utils;

namespace WindowsDialer.ShareModel
{
    public class Connections : ModelNotifyChanged
    {
        /// <summary>
        /// New connections use port 23 until a value is set.
        /// </summary>
        private int _iConnectionPort = 23;
        private bool _isConnected;

        /// <summary>
        /// New connections start in EPN mode.
        /// </summary>
        private bool _bIsEPN = true;
        private string telco_VoIP_EPN_Label;

        /// <summary>
        /// Both command lists start empty rather than null, so CopyFrom can read Count and append
        /// on a fresh instance.
        /// </summary>
        private List<VolumeControlCommand> _lstVolumeControlCommands = new List<VolumeControlCommand>();
        private List<CustomCommand> _lstCustomCommands = new List<CustomCommand>();

        public int Id { get; set; }

        public string ConnectionName { get; set; }
        public string ConnectionIP { get; set; }
        public string SpearkerGroupName { get; set; }
        public string MicroGroupName { get; set; }
        public int ConnectionPort
        {
            get
            {
                return _iConnectionPort;
            }
            set
            {
                _iConnectionPort = value;
            }
        }
        public bool AutoConnect { get; set; }
        public DialerConnectionMethod ConnectionMethod { get; set; }

        public DialerPhoneType PhoneType { get; set; }

        /// <summary>
        /// Both group flags default to true for a new connection.
        /// </summary>
        public bool UseSpeakerGroup { get; set; } = true;

        public bool UseMicroGroup { get; set; } = true;

        #region Telco_VoIP_EPN tags
        public string Telco_VoIP_EPN_Label
        {
            // Reads an unset label as "", so IsConnectionInfoEqual can call Equals on it without a
            // null check.
            get { return telco_VoIP_EPN_Label == null ? "" : telco_VoIP_EPN_Label; }
            set { telco_VoIP_EPN_Label = value; }
        }
        public string Telco_VoIP_Label { get; set; }

        public bool IsEPN
        {
            get
            {
                return _bIsEPN;
            }
            set
            {
                _bIsEPN = value;
            }
        }

        public string VolumeSliderQueryCurrent { get; set; }
        public string VolumeSliderQueryMin { get; set; }
        public string VolumeSliderQueryMax { get; set; }

        #endregion Telco_VoIP_EPN tags

        #region EPNactions
        public string DeviceUserName { get; set; }
        public string DevicePassword { get; set; }

        public List<VolumeControlCommand> LstVolumeControlCommands
        {
            get
            {
                return _lstVolumeControlCommands;
            }
            set
            {
                _lstVolumeControlCommands = value;
            }
        }
        public string MutePressCommand { get; set; }
        public string MuteQueryCommand { get; set; }
        public string MuteActiveNotification { get; set; }
        public string MuteInActiveNotification { get; set; }

        public List<CustomCommand> LstCustomCommands
        {
            get
            {
                return _lstCustomCommands;
            }
            set
            {
                _lstCustomCommands = value;
            }
        }

        #endregion EPNactions

        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
            set
            {
                _isConnected = value;
                // The one property here that notifies listeners when it changes.
                RaisePropertyChanged("IsConnected");
            }
        }

        /// <summary>
        /// Copies into this existing object rather than building a new one, so references to it
        /// stay valid; a null baseConnection throws on the first read. Copying IsConnected also
        /// raises its change notification.
        /// </summary>
        public void CopyFrom(Connections baseConnection)
        {
            AutoConnect = baseConnection.AutoConnect;
            ConnectionIP = baseConnection.ConnectionIP;
            ConnectionMethod = baseConnection.ConnectionMethod;
            ConnectionName = baseConnection.ConnectionName;
            ConnectionPort = baseConnection.ConnectionPort;
            DevicePassword = baseConnection.DevicePassword;
            DeviceUserName = baseConnection.DeviceUserName;
            Id = baseConnection.Id;
            IsConnected = baseConnection.IsConnected;
            IsEPN = baseConnection.IsEPN;
            // The command lists are written by index and grown as needed to hold the source
            // items. Items beyond the source count keep their old values. Each item is rebuilt as
            // a new object, so the two connections share no command objects.
            for (int i = 0; i < baseConnection.LstCustomCommands.Count; i++)
            {
                // Appends a null placeholder when the index reaches the current end, so the
                // indexed write below stays in range; for a target with 2 items and a source with
                // 3, indices 0 and 1 are overwritten and index 2 is appended.
                if (i == LstCustomCommands.Count) LstCustomCommands.Add(null);
                LstCustomCommands[i] = new CustomCommand
                {
                    Id = baseConnection.LstCustomCommands[i].Id,
                    CustomLabel = baseConnection.LstCustomCommands[i].CustomLabel,
                    CustomPressCommand = baseConnection.LstCustomCommands[i].CustomPressCommand,
                    CustomReleaseCommand = baseConnection.LstCustomCommands[i].CustomReleaseCommand,
                    IsEnabled = baseConnection.LstCustomCommands[i].IsEnabled
                };
            }
            for (int j = 0; j < baseConnection.LstVolumeControlCommands.Count; j++)
            {
                // Same grow-then-write step as the custom-command loop above.
                if (j == LstVolumeControlCommands.Count) LstVolumeControlCommands.Add(null);
                LstVolumeControlCommands[j] = new VolumeControlCommand
                {
                    CmdType = baseConnection.LstVolumeControlCommands[j].CmdType,
                    VolumeCommandPress = baseConnection.LstVolumeControlCommands[j].VolumeCommandPress,
                    VolumeCommandRelease = baseConnection.LstVolumeControlCommands[j].VolumeCommandRelease,
                    VolumeSliderChangedNotification = baseConnection.LstVolumeControlCommands[j].VolumeSliderChangedNotification
                };
            }
            // The remaining settings are plain value or string copies.
            MicroGroupName = baseConnection.MicroGroupName;
            MuteActiveNotification = baseConnection.MuteActiveNotification;
            MuteInActiveNotification = baseConnection.MuteInActiveNotification;
            MutePressCommand = baseConnection.MutePressCommand;
            MuteQueryCommand = baseConnection.MuteQueryCommand;
            PhoneType = baseConnection.PhoneType;
            SpearkerGroupName = baseConnection.SpearkerGroupName;
            Telco_VoIP_EPN_Label = baseConnection.Telco_VoIP_EPN_Label;
            Telco_VoIP_Label = baseConnection.Telco_VoIP_Label;
            UseMicroGroup = baseConnection.UseMicroGroup;
            UseSpeakerGroup = baseConnection.UseSpeakerGroup;
            VolumeSliderQueryCurrent = baseConnection.VolumeSliderQueryCurrent;
            VolumeSliderQueryMax = baseConnection.VolumeSliderQueryMax;
            VolumeSliderQueryMin = baseConnection.VolumeSliderQueryMin;
        }


        /// <summary>
        /// Compares only the address, login, labels, method and EPN flag. Port, name and the
        /// command lists are ignored. A null ConnectionIP, DeviceUserName or DevicePassword on this
        /// instance throws; an unset Telco_VoIP_Label compares as empty, as the EPN label does.
        /// </summary>
        public bool IsConnectionInfoEqual(Connections targetConnection)
        {
            // The string comparisons are ordinal and case-sensitive, so "Admin" and "admin"
            // differ; the && chain stops at the first mismatch, and a null targetConnection
            // throws.
            if (ConnectionIP.Equals(targetConnection.ConnectionIP)
                && DeviceUserName.Equals(targetConnection.DeviceUserName)
                && DevicePassword.Equals(targetConnection.DevicePassword)
                && Telco_VoIP_EPN_Label.Equals(targetConnection.Telco_VoIP_EPN_Label)
                && (Telco_VoIP_Label ?? "").Equals(targetConnection.Telco_VoIP_Label ?? "")
                && ConnectionMethod == targetConnection.ConnectionMethod
                && IsEPN == targetConnection.IsEPN)
            {
                return true;
            }
            return false;
        }
    }



}
