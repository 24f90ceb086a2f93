/*
 * Drives a save-preset dialog. It lists the devices that have at least one transmitter, each with
 * a checkbox, and offers a checkbox for each preset parameter type in SelectParams. Seven of those
 * parameters are made selectable only when at least one checked device reports the matching
 * capability. The two commands CheckDeviceCommand and CheckTypeOfPresetCommand keep the device
 * ticks, parameter ticks and Save button state in step. On Save, each checked device is cloned,
 * every unticked setting on the clone is nulled or emptied, the clones are written as one Preset
 * in XML to a file chosen by the user, and ClosingRequest is raised so the view can close.
 */
namespace DanteControllerMain.ViewModel
{
    using DanteController.Model;
    using DanteController.Model.ModelVO;
    using DanteController.Model.PresetModel;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Windows.Input;
    using System.Xml.Serialization;

    /// <summary>
    /// SavePresetView View Model
    /// </summary>
    public class SavePresetViewVM : ModelBase
    {
        #region members
        /// <summary>
        /// Current List Device
        /// </summary>
        private List<Device> _devices;

        /// <summary>
        /// CheckAll List Preset
        /// </summary>
        private bool _checkAllPresetParam;

        /// <summary>
        /// CheckAll List Device
        /// </summary>
        private bool _checkAllDevice;

        /// <summary>
        /// Enable Save button or not
        /// </summary>
        private bool _isEnableSaveButton;

        /// <summary>
        /// Selected Preset Param
        /// </summary>
        private Dictionary<SelectPresetParamType, SelectPresetParamVO> _selectParams;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets SelectDeviceVO
        /// </summary>
        public ObservableCollection<SelectDeviceVO> ListDevice { get; set; }
        #endregion

        #region method
        /// <summary>
        /// Closing request
        /// </summary>
        public event EventHandler ClosingRequest;

        /// <summary>
        /// Gets or sets CheckEachDeviceCommand
        /// </summary>
        public ICommand CheckEachDeviceCommand { get; set; }

        /// <summary>
        /// Gets or sets ClickCancel Button Command
        /// </summary>
        public ICommand ClickCancelButton { get; set; }

        /// <summary>
        /// Gets or sets ClickSavePreset Button Command
        /// </summary>
        public ICommand ClickSavePresetButton { get; set; }

        /// <summary>
        /// Gets or sets ClickChecAll Device Command
        /// </summary>
        public ICommand ClickCheckAllDeviceCommand { get; set; }

        /// <summary>
        /// Gets or sets ClickCheckNone Device Command
        /// </summary>
        public ICommand ClickCheckNoneDeviceCommand { get; set; }

        /// <summary>
        /// Gets or sets ClickCheckAll Params Command
        /// </summary>
        public ICommand ClickCheckAllParamsCommand { get; set; }

        /// <summary>
        /// Gets or sets ClickCheckNone Params Command
        /// </summary>
        public ICommand ClickCheckNoneParamsCommand { get; set; }
        #endregion

        #region define
        /// <summary>
        /// Constructure
        /// </summary>
        /// <param name="devices">Devices</param>
        public SavePresetViewVM(List<Device> devices)
        {
            // These two flags are only stored and announced here. No other code in this class
            // reads them.
            this.CheckAllPresetParam = true;
            this.CheckAllDevice = true;

            // Each command wraps a private method, and the command parameter is ignored.
            this.ClickCheckAllDeviceCommand = new RelayCommand(param =>
            {
                this.CheckAllDeviceCommandFunction();
            });

            this.ClickCheckNoneDeviceCommand = new RelayCommand(param =>
            {
                this.CheckNoneDeviceCommandFunction();
            });

            this.ClickCheckAllParamsCommand = new RelayCommand(param =>
            {
                this.CheckAllParamsCommandFunction();
            });

            this.ClickCheckNoneParamsCommand = new RelayCommand(param =>
            {
                this.CheckNoneParamsCommandFunction();
            });

            this.ClickCancelButton = new RelayCommand(param =>
            {
                this.ClickCancelButtonFunction();
            });

            this.ClickSavePresetButton = new RelayCommand(param =>
            {
                this.ClickSavePresetButtonFunction();
            });

            // The list is always created, so a null devices argument leaves an empty list instead
            // of a null property.
            this.ListDevice = new ObservableCollection<SelectDeviceVO>();
            if (devices != null)
            {
                devices.ForEach(device =>
                {
                    // Only devices with at least one transmitter are listed. A device with zero
                    // transmitters cannot be chosen for the preset at all.
                    if (device.Transmitters.Count > 0)
                    {
                        this.ListDevice.Add(new SelectDeviceVO(device, true));
                    }
                });
            }

            // The Save button starts enabled only when there is at least one listed device. This
            // value must be set before the dictionary below is built, because every parameter is
            // constructed from it.
            this.IsEnableSaveButton = this.ListDevice.Count > 0;

            // There are fifteen parameter entries, each built from IsEnableSaveButton, so an empty
            // device list gives parameters constructed with false. The field is assigned directly,
            // so no SelectParams notification is raised at this point.
            this._selectParams = new Dictionary<SelectPresetParamType, SelectPresetParamVO>()
            {
                {
                    SelectPresetParamType.Name,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.Redundany,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.VLAN,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.PreferredPTPMaster,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.ExternalWordClockLock,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.PullUp,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.SampleRate,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.Encoding,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.Latency,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.HARemoteBridgeMode,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.StaticIPAddress,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.ChannelLabel,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.Bundles,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.AvaialbleChannels,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                },
                {
                    SelectPresetParamType.SubscribedTransmitters,
                    new SelectPresetParamVO(this.IsEnableSaveButton)
                }
            };

            // This runs last because it indexes SelectParams. It sets access and tick state for
            // the seven capability-dependent parameters from the listed devices.
            this.DecidedCheckOrUnCheckParamsBasedOnListDevice();
        }

        /// <summary>
        /// ClickSavePreset Button Function
        /// </summary>
        private void ClickSavePresetButtonFunction()
        {
            // Cancelling the dialog leaves the view open and writes nothing.
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.FileName = "";
            saveFileDialog.DefaultExt = ".xml";
            saveFileDialog.Filter = "System Settings files (*.xml)|*.xml|All files (*.*)|*.*";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == true)
            {
                Preset preset = new Preset();
                // SafeFileName is the chosen file name without its folder path. CreateOverrider
                // marks Preset.Name as ignored, so this value is not written to the XML.
                preset.Name = saveFileDialog.SafeFileName;
                preset.Description = "Dante Controller Preset";

                foreach (var deviceVo in this.ListDevice)
                {
                    if (deviceVo.IsChecked)
                    {
                        // The device is cloned so that the nulling below changes only the saved
                        // copy and never the live Device shown elsewhere.
                        Device device = ModelHelper.CloneObject.Clone(deviceVo.Device);
                        // FriendlyName is first reset to the device's Name. The next line keeps
                        // that value only when the Name parameter is ticked and otherwise sets it
                        // to null.
                        device.DeviceInfo.FriendlyName = device.DeviceInfo.Name;

                        // Name
                        device.DeviceInfo.FriendlyName = this.SelectParams[SelectPresetParamType.Name].IsChecked ? device.DeviceInfo.FriendlyName : null;

                        // Redunancy
                        device.NetworkStatus.Redundany_preset = this.SelectParams[SelectPresetParamType.Redundany].IsChecked ? device.NetworkStatus.Redundany_preset : null;

                        // Preferred P/T/P master
                        device.ClockStatus.PreferredMaster_preset = this.SelectParams[SelectPresetParamType.PreferredPTPMaster].IsChecked ? device.ClockStatus.PreferredMaster_preset : null;

                        // External World-Clock Lock
                        device.ClockStatus.ExternalWorldLock_preset = this.SelectParams[SelectPresetParamType.ExternalWordClockLock].IsChecked ? device.ClockStatus.ExternalWorldLock_preset : null;

                        // Pull-up
                        device.DeviceInfo.PullUp_preset = this.SelectParams[SelectPresetParamType.PullUp].IsChecked ? device.DeviceInfo.PullUp_preset : null;

                        // Sample rate
                        device.DeviceInfo.SampleRate_preset = this.SelectParams[SelectPresetParamType.SampleRate].IsChecked ? device.DeviceInfo.SampleRate_preset : null;

                        // Encoding
                        device.DeviceInfo.Encoding = this.SelectParams[SelectPresetParamType.Encoding].IsChecked ? device.DeviceInfo.Encoding : null;

                        // Latency
                        device.NetworkStatus.LatencySetting_preset = this.SelectParams[SelectPresetParamType.Latency].IsChecked ? device.NetworkStatus.LatencySetting_preset : null;

                        // Static Ip
                        device.NetworkStatus.PrimaryInterface = this.SelectParams[SelectPresetParamType.StaticIPAddress].IsChecked ? device.NetworkStatus.PrimaryInterface : null;
                        // The StaticIPAddress tick controls both the primary and the secondary
                        // interface together.
                        device.NetworkStatus.SecondaryInterface = this.SelectParams[SelectPresetParamType.StaticIPAddress].IsChecked ? device.NetworkStatus.SecondaryInterface : null;

                        // Tx Channel Label
                        foreach (var channel in device.Transmitters)
                        {
                            // The tick is read again for each transmitter. When it is off, every
                            // transmitter label on the clone is cleared.
                            if (!this.SelectParams[SelectPresetParamType.ChannelLabel].IsChecked)
                            {
                                channel.ChannelLabel = null;
                            }
                        }

                        // Bundle, include mulitcast and unicast
                        device.MulticastFlows = this.SelectParams[SelectPresetParamType.Bundles].IsChecked ? device.MulticastFlows : new ObservableCollection<DanteController.Model.DeviceModel.MulticastFlow>();
                        // An unticked Bundles parameter replaces both flow lists with empty
                        // collections rather than null. Multicast and unicast flows are therefore
                        // always kept or dropped together.
                        device.UniCastFlows = this.SelectParams[SelectPresetParamType.Bundles].IsChecked ? device.UniCastFlows : new ObservableCollection<DanteController.Model.DeviceModel.MulticastFlow>();

                        // Available Channel
                        foreach (var channel in device.Receivers)
                        {
                            // Receiver labels follow the AvaialbleChannels tick.
                            if (!this.SelectParams[SelectPresetParamType.AvaialbleChannels].IsChecked)
                            {
                                channel.ChannelLabel = null;
                            }

                            // Receiver subscriptions follow a separate tick, so a receiver's label
                            // can be kept while its ConnectedTo is dropped.
                            if (!this.SelectParams[SelectPresetParamType.SubscribedTransmitters].IsChecked)
                            {
                                channel.ConnectedTo = null;
                            }
                        }

                        // If no device is checked, the loop adds nothing and an empty preset is
                        // still written.
                        preset.Devices.Add(device);
                    }
                }

                // The file at the chosen path is written through a StreamWriter, and the writer is
                // disposed when the using block ends.
                using (TextWriter writer = new StreamWriter(saveFileDialog.FileName))
                {
                    this.CreateOverrider().Serialize(writer, preset);

                    // The close request is raised only after serialization returns. An exception
                    // during the write skips it and leaves the dialog open.
                    this.ClickCancelButtonFunction();
                }
            }
        }

        /// <summary>
        /// ClickCancel Button Function
        /// </summary>
        private void ClickCancelButtonFunction()
        {
            // The event is raised only when a handler is attached. With none, the call does
            // nothing.
            if (this.ClosingRequest != null)
            {
                this.ClosingRequest(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Create overrider for serialize xml
        /// </summary>
        /// <returns>XmlSerializer</returns>
        private XmlSerializer CreateOverrider()
        {
            XmlAttributes attrs = new XmlAttributes();
            XmlAttributeOverrides xOver = new XmlAttributeOverrides();

            attrs = new XmlAttributes();
            // Only Preset.Name is excluded from the output. Every other serializable member of
            // Preset is written as usual.
            attrs.XmlIgnore = true;
            xOver.Add(typeof(Preset), "Name", attrs);

            // A new serializer is built on each call from the overrides above.
            return new XmlSerializer(typeof(Preset), xOver);
        }

        /// <summary>
        /// CheckAll Device Command Function
        /// </summary>
        private void CheckAllDeviceCommandFunction()
        {
            // An empty device list returns early. The parameter access flags are not recomputed
            // here, because DecidedCheckOrUnCheckParamsBasedOnListDevice runs only from the
            // constructor and CheckDeviceCommand.
            if (this.ListDevice.Count < 1)
            {
                return;
            }

            foreach (var device in this.ListDevice)
            {
                device.IsChecked = true;
            }
        }

        /// <summary>
        /// CheckNone Device Command Function
        /// </summary>
        private void CheckNoneDeviceCommandFunction()
        {
            if (this.ListDevice.Count < 1)
            {
                return;
            }

            bool isChecked = false;

            foreach (var device in this.ListDevice)
            {
                device.IsChecked = isChecked;
            }

            // Only parameters with AllowToAccess true are unticked and disabled. The others keep
            // their state.
            foreach (var param in this.SelectParams)
            {
                if (param.Value.AllowToAccess)
                {
                    param.Value.IsChecked = isChecked;
                    param.Value.IsEnable = isChecked;
                }
            }
        }

        /// <summary>
        /// CheckAll Params Command Function
        /// </summary>
        private void CheckAllParamsCommandFunction()
        {
            if (this.ListDevice.Count < 1)
            {
                return;
            }

            // check for device checked
            bool isCheckDevice = true;
            // isCheckDevice stays true only when no device is ticked. For example, with three
            // devices and one ticked, it becomes false and the method continues.
            foreach (var device in this.ListDevice)
            {
                if (device.IsChecked)
                {
                    isCheckDevice = false;
                }
            }

            // With no device ticked, the parameters are left untouched.
            if (isCheckDevice)
            {
                return;
            }

            bool isChecked = true;

            foreach (var param in this.SelectParams)
            {
                if (param.Value.AllowToAccess)
                {
                    param.Value.IsChecked = isChecked;
                    // Every accessible parameter is both ticked and enabled, which undoes the
                    // disabling done by CheckNoneDeviceCommandFunction and
                    // CheckNoneParamsWhenNoReceiverSelected.
                    param.Value.IsEnable = isChecked;
                }
            }
        }

        /// <summary>
        /// CheckNone Params Command Function
        /// </summary>
        private void CheckNoneParamsCommandFunction()
        {
            if (this.ListDevice.Count < 1)
            {
                return;
            }

            // check for device checked
            bool isCheckDevice = true;
            foreach (var device in this.ListDevice)
            {
                if (device.IsChecked)
                {
                    isCheckDevice = false;
                }
            }

            if (isCheckDevice)
            {
                return;
            }
            
            foreach (var param in this.SelectParams)
            {
                if (param.Value.AllowToAccess)
                {
                    // Unlike the device-level clear, this clears only IsChecked and leaves
                    // IsEnable alone, so the user can tick parameters again one by one.
                    param.Value.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// CheckNone Params When No Receiver Selected
        /// </summary>
        private void CheckNoneParamsWhenNoReceiverSelected()
        {
            if (this.ListDevice.Count < 1)
            {
                return;
            }

            // This matches the parameter half of CheckNoneDeviceCommandFunction but does not
            // change the device ticks, which the user has already cleared.
            bool isChecked = false;

            foreach (var param in this.SelectParams)
            {
                if (param.Value.AllowToAccess)
                {
                    param.Value.IsChecked = isChecked;
                    param.Value.IsEnable = isChecked;
                }
            }
        }
        #endregion

        #region comap
        /// <summary>
        /// CheckBox command
        /// </summary>
        public ICommand CheckTypeOfPresetCommand
        {
            get
            {
                // A new RelayCommand is created on every get.
                return new RelayCommand(param =>
                {
                    bool canEnable = false;
                    foreach (var seleted in this.SelectParams)
                    {
                        if (seleted.Value.IsChecked)
                        {
                            canEnable = true;
                            break;
                        }
                    }

                    // The Save button is enabled when at least one parameter is ticked. Device
                    // ticks are not considered here.
                    this.IsEnableSaveButton = canEnable;
                });
            }
        }

        /// <summary>
        /// CheckBox command
        /// </summary>
        public ICommand CheckDeviceCommand
        {
            get
            {
                return new RelayCommand(param =>
                {
                    bool isCheck = false;
                    foreach (var checkDevice in this.ListDevice)
                    {
                        if (checkDevice.IsChecked)
                        {
                            isCheck = true;
                            break;
                        }
                    }

                    // If the last device was just unticked, accessible parameters are cleared and
                    // disabled. Otherwise they are all ticked and enabled.
                    if (!isCheck)
                    {
                        this.CheckNoneParamsWhenNoReceiverSelected();
                    }
                    else
                    {
                        // This runs with the AllowToAccess values from the previous state. The
                        // recompute below then corrects the seven capability-dependent parameters.
                        this.CheckAllParamsCommandFunction();
                    }

                    // For example, device A has redundancy and device B does not. If A is unticked
                    // while B stays ticked, the line above re-ticks the parameters, and this call
                    // then sets Redundany to AllowToAccess false and IsChecked false.
                    this.DecidedCheckOrUnCheckParamsBasedOnListDevice();
                });
            }
        }

        /// <summary>
        /// Gets or sets CheckAllPresetParam
        /// </summary>
        public bool CheckAllPresetParam
        {
            get
            {
                return this._checkAllPresetParam;
            }

            set
            {
                this._checkAllPresetParam = value;
                this.OnPropertyChanged("CheckAllPresetParam");
            }
        }

        /// <summary>
        /// Gets or sets CheckAllDevice
        /// </summary>
        public bool CheckAllDevice
        {
            get
            {
                return this._checkAllDevice;
            }

            set
            {
                this._checkAllDevice = value;
                this.OnPropertyChanged("CheckAllDevice");
            }
        }

        /// <summary>
        /// Gets or sets IsEnableSaveButton
        /// </summary>
        public bool IsEnableSaveButton
        {
            get
            {
                return this._isEnableSaveButton;
            }

            set
            {
                this._isEnableSaveButton = value;
                // The Save button binding reads this value, and only the constructor and
                // CheckTypeOfPresetCommand write it.
                this.OnPropertyChanged("IsEnableSaveButton");
            }
        }

        /// <summary>
        /// Gets or sets SelectParams
        /// </summary>
        public Dictionary<SelectPresetParamType, SelectPresetParamVO> SelectParams
        {
            get
            {
                return this._selectParams;
            }

            set
            {
                this._selectParams = value;
                this.OnPropertyChanged("SelectParams");
            }
        }

        /// <summary>
        /// Items allow to access
        /// </summary>
        private void DecidedCheckOrUnCheckParamsBasedOnListDevice()
        {
            // Only these seven parameter types depend on device capabilities. Each starts as false
            // and becomes true if any ticked device reports the feature, an OR across devices. The
            // other eight parameter types are never changed here.
            var allowedItems = new Dictionary<SelectPresetParamType, bool>()
            {
                { SelectPresetParamType.Redundany, false },
                { SelectPresetParamType.VLAN, false },
                { SelectPresetParamType.HARemoteBridgeMode, false },
                { SelectPresetParamType.StaticIPAddress, false },
                { SelectPresetParamType.SampleRate, false },
                { SelectPresetParamType.PullUp, false },
                { SelectPresetParamType.Encoding, false }
            };

            // Re-check items will be able to check
            foreach (var device in this.ListDevice)
            {
                // Unticked devices contribute nothing, so with no device ticked all seven end up
                // false.
                if (device.IsChecked)
                {
                    if (device.Device.NetworkStatus.IsRedundantEnabled)
                    {
                        allowedItems[SelectPresetParamType.Redundany] = true;
                    }

                    if (device.Device.NetworkStatus.IsSwitchVLAN)
                    {
                        allowedItems[SelectPresetParamType.VLAN] = true;
                    }

                    if (device.Device.NetworkStatus.IsHaRemoteBridgeMode)
                    {
                        allowedItems[SelectPresetParamType.HARemoteBridgeMode] = true;
                    }

                    if (device.Device.NetworkStatus.IsIPStatic)
                    {
                        allowedItems[SelectPresetParamType.StaticIPAddress] = true;
                    }

                    if (device.Device.DeviceInfo.IsSampleRateEnabled)
                    {
                        allowedItems[SelectPresetParamType.SampleRate] = true;
                    }

                    if (device.Device.DeviceInfo.IsPullUpEnabled)
                    {
                        allowedItems[SelectPresetParamType.PullUp] = true;
                    }

                    if (device.Device.DeviceInfo.IsEncodingEnabled)
                    {
                        allowedItems[SelectPresetParamType.Encoding] = true;
                    }
                }
            }

            // Re-assign for params
            foreach (var allowedItem in allowedItems)
            {
                this.SelectParams[allowedItem.Key].AllowToAccess = allowedItem.Value;
                // IsChecked is forced to match access. A parameter the user had unticked becomes
                // ticked again whenever it is still allowed, and IsEnable is left as it was.
                this.SelectParams[allowedItem.Key].IsChecked = allowedItem.Value;
            }
        }
        #endregion
    }
}
