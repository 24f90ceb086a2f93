/*
 * Holds one category of devices within a partition for data binding: a raw Type key, the partition
 * ID, the list of device details, and UI flags for showing details and for divider-only display.
 * Each settable property stores its value and then raises PropertyChanged with its own name, even
 * when the value is unchanged, so WPF bindings re-read it. Type also raises DisplayType, because
 * that label is computed from Type and has no backing field. DividerOpenOnHigh passes through to
 * an optional Divider object.
 */
using Model;
using ModelDialogs.LocalModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace TNStkSettings.LocalModel
{
    public class PartitionDeviceType : INotifyPropertyChanged
    {
        private string _type;
        private int _partitionID;
        private List<PartitionDeviceDetail> _deviceDetails;
        private bool _isDetailsShown;

        /// <summary>
        /// Starts as Collapsed, so the divider-only button stays hidden until a caller sets it to
        /// Visible.
        /// </summary>
        private Visibility _isDividerOnlyButtonShown = Visibility.Collapsed;
        private bool _isDividerOnlyShown;

        public string Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
                // Without this extra notification a bound label would keep showing the old
                // category name after Type changes.
                OnPropertyChanged("DisplayType");
            }
        }

        public string DisplayType
        {
            get
            {
                string displayType;

                // Matching is exact and case-sensitive, so a key such as "usb" does not match
                // "Usb" and falls to the default branch.
                switch (Type)
                {
                    case "LineInputs":
                        displayType = CommonResources.Properties.Resources.EquipDevicesLineInputs;
                        break;
                    case "LineOutputs":
                        displayType = CommonResources.Properties.Resources.EquipDevicesOutputs;
                        break;
                    case "GatingGroups":
                        displayType = CommonResources.Properties.Resources.GatingGroups;
                        break;
                    case "PLinkDevices":
                        displayType = CommonResources.Properties.Resources.PLinkDevices;
                        break;
                    case "Microphone":
                        displayType = CommonResources.Properties.Resources.Microphones;
                        break;
                    case "BeamformingMics":
                        displayType = CommonResources.Properties.Resources.EquipDevicesBFMics;
                        break;
                    case "Output":
                        displayType = CommonResources.Properties.Resources.Outputs;
                        break;
                    case "Telco":
                        displayType = CommonResources.Properties.Resources.Telco;
                        break;
                    case "Voip":
                        displayType = CommonResources.Properties.Resources.Voip;
                        break;
                    case "ProcBlock":
                        displayType = CommonResources.Properties.Resources.ProcBlock;
                        break;
                    case "Fader":
                        displayType = CommonResources.Properties.Resources.EquipDevicesFaders;
                        break;
                    case "Usb":
                        displayType = CommonResources.Properties.Resources.USB;
                        break;
                    case "XUSB":
                        displayType = CommonResources.Properties.Resources.XUSB;
                        break;
                    case "GPIO":
                        displayType = CommonResources.Properties.Resources.EquipDevicesGPIO;
                        break;
                    case "DanteInput":
                        displayType = CommonResources.Properties.Resources.DanteInput;
                        break;
                    case "DanteOutput":
                        displayType = CommonResources.Properties.Resources.DanteOutput;
                        break;
                    case "StandardMicrophones":
                        displayType = CommonResources.Properties.Resources.StandardMicrophones;
                        break;
                    case "SpeakerOutput":
                        displayType = CommonResources.Properties.Resources.SpeakerOutputs;
                        break;
                    case "Skype":
                        displayType = CommonResources.Properties.Resources.Skype4Business;
                        break;
                    case "DialogMicrophone":
                        displayType = CommonResources.Properties.Resources.WirelessName;
                        break;
                    case "CTSpeaker":
                        displayType = CommonResources.Properties.Resources.CTSpeakerOutput;
                        break;
                    case "CTHSpeaker":
                        displayType = CommonResources.Properties.Resources.CTHSpeakerOutput;
                        break;
                    case "CTBeamformingMics":
                        displayType = CommonResources.Properties.Resources.CTBeamformingMicrophone2;
                        break;
                    case "CTHBeamformingMics":
                        displayType = CommonResources.Properties.Resources.CTHBeamformingMicrophone2;
                        break;
                    case "Bluetooth":
                        displayType = CommonResources.Properties.Resources.Bluetooth;
                        break;
                    default:
                        // An unmapped key is shown as the raw key; a null Type also lands here and
                        // leaves displayType null.
                        displayType = Type;
                        break;
                }

                // When a list is present its count is appended; for example, Type "Telco" with
                // three details gives the Telco resource text followed by " (3)", and an empty
                // list gives " (0)". Setting DeviceDetails raises only DeviceDetails, so a bound
                // DisplayType shows a new count only after DisplayType is raised, which happens
                // when Type is set.
                if (DeviceDetails != null)
                    return $"{displayType} ({DeviceDetails.Count()})";
                else
                    return displayType;
            }
        }

        public int PartitionID
        {
            get { return _partitionID; }
            set
            {
                _partitionID = value;
                OnPropertyChanged("PartitionID");
            }
        }

        /// <summary>
        /// Replacing the list raises DeviceDetails, but adding to or removing from the current List
        /// raises nothing, since List&lt;T&gt; has no change notification.
        /// </summary>
        public List<PartitionDeviceDetail> DeviceDetails
        {
            get { return _deviceDetails; }
            set
            {
                _deviceDetails = value;
                OnPropertyChanged("DeviceDetails");
            }
        }

        public bool IsDetailShown
        {
            get { return _isDetailsShown; }
            set
            {
                _isDetailsShown = value;
                OnPropertyChanged("IsDetailShown");
            }
        }

        public Visibility IsDividerOnlyButtonShown
        {
            get { return _isDividerOnlyButtonShown; }
            set
            {
                _isDividerOnlyButtonShown = value;
                OnPropertyChanged("IsDividerOnlyButtonShown");
            }
        }

        public bool IsDividerOnlyShown
        {
            get => _isDividerOnlyShown;
            set
            {
                _isDividerOnlyShown = value;
                OnPropertyChanged("IsDividerOnlyShown");
            }
        }

        /// <summary>
        /// Reads and writes go through DividerInformation. With no divider the getter reports false
        /// and the setter discards the value. No PropertyChanged is raised here, so bindings to
        /// this property do not refresh by themselves.
        /// </summary>
        public bool DividerOpenOnHigh
        {
            get
            {
                if (DividerInformation == null)
                    return false;
                else
                    return DividerInformation.DividerOpenOnHigh;
            }
            set
            {
                if (DividerInformation != null)
                    DividerInformation.DividerOpenOnHigh = value;
            }
        }

        /// <summary>
        /// May be null, which DividerOpenOnHigh checks on every read and write; assigning it raises
        /// no notification.
        /// </summary>
        public Divider DividerInformation { get; set; }

        /// <summary>
        /// OnPropertyChanged raises this event with the property name as a string literal, so
        /// renaming a property means updating its literal as well.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // The null-conditional call skips raising when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
