/*
 * Presents one GPIO input pin for editing: a display name with a fallback, a hardware address,
 * whether the pin belongs to the current preset, and two command editors for the pin going high
 * and going low. Preset behaviour depends on the config being a Preset. With any other config, or
 * none, the pin always counts as included, and changes to inclusion are ignored.
 */
using System.Collections.Generic;
using Model;
using TNConfigurationView.Properties;
using ViewModelSupport;
using MacroCommandCompiler.ViewModel;
using static Common.Utahsystem;
using ZalviVio;
using Model.Interfaces;

namespace TNConfigurationView.ViewModel
{
    public class LogicInputPin : ViewModelBase
    {
        #region Private
        private GPIOPin _gpioPin;

        /// <summary>
        /// Config this VM is associated with
        /// </summary>
        private readonly Config _config;
        private readonly IRoomResources _roomModel;
        private readonly string _deviceName;

        private readonly IEnumerable<TimpCommandId> _allowedCommands = new TimpCommandId[1];
        private ConfigCmdVM _goHighPinVM;
        private ConfigCmdVM _goLowPinVM;
        private Kernel _kernel;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="kernel"></param>
        public LogicInputPin(GPIOPin pin, string deviceName, Config config = null, Kernel kernel = null, IRoomResources roomModel = null)
        {
            // Both command view models are created at once for the pin ID, one for the GPIOHigh
            // event and one for GPIOLow, sharing the same config, kernel and room resources. The
            // pin must be non-null because its ID is read here.
            _gpioPin = pin;
            _config = config;
            _roomModel = roomModel;
            _deviceName = deviceName;
            this._kernel = kernel;

            GoHighPinVM = new ConfigCmdVM(_config, _gpioPin.ID, EEventType.GPIOHigh,kernel,_roomModel);
            GoLowPinVM = new ConfigCmdVM(config, _gpioPin.ID, EEventType.GPIOLow,kernel,_roomModel);
        }

        #endregion
        /// <summary>
        /// True only when the config is a Preset.
        /// </summary>
        public bool IsPresetMode
        {
            get {
                var preset = _config as Preset;
                return preset != null;
            }
        }
        #region Public interface
        /// <summary>
        /// When the pin has no name, this builds a label from the device name, the Pin resource and
        /// a one-based pin number. Example: for device D and PinNumber 0 it gives "(D::" plus the
        /// resource plus " 1)". Setting the value writes the pin name directly.
        /// </summary>
        public string PinIdentifier1
        {
            get
            {
                if (_gpioPin.Name == null || _gpioPin.Name == string.Empty)
                {
                    return "(" + _deviceName + "::" + Resources.Pin + " " + (_gpioPin.PinNumber + 1).ToString() + ")";
                }
                return _gpioPin.Name;
            }
            set
            {
                _gpioPin.Name = value;
            }
        }

        /// <summary>
        /// Returns the hardware address in parentheses only when the pin has a name, and an empty
        /// string otherwise. This path reads _kernel, which is null unless a kernel was passed to
        /// the constructor.
        /// </summary>
        public string PinIdentifier2
        {
            get
            {
                if (!string.IsNullOrEmpty(_gpioPin.Name))
                {
                    return "(" + _kernel.GetGPIOPinHardwareAddressString(_gpioPin.ID)+")";
                }
                return "";
            }
        }

        public bool IsIncluded
        {
            get 
            {
                var preset = _config as Preset;
                if (preset == null) return true; //not in preset mode
                if (preset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID))
                    return true; //in preset mode and pin is included
                return false; //config not null and config doesn't include item
            }
            // Adding or removing takes effect only for a preset. Removing also clears the command
            // text of both the high and low command editors.
            set 
            {
                if (value)
                {
                    var preset = _config as Preset;
                    if(preset!=null)
                        preset.AddItemToPreset(Preset.PresetIncludeType.GPIOPin,_gpioPin.ID);
                }
                else
                {
                    var preset = _config as Preset;
                    if (preset != null)
                    {
                        preset.RemoveItemFromPreset(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
                        this.GoHighPinVM.CommandText = "";
                        this.GoLowPinVM.CommandText = "";
                    }
                }
            }
        }

        /// <summary>
        /// The protected setter raises a change notification so bindings pick up a replaced editor;
        /// GoLowPinVM works the same way.
        /// </summary>
        public ConfigCmdVM GoHighPinVM
        {
            get
            {
                return _goHighPinVM;
            }
            protected set
            {
                _goHighPinVM = value;
                RaisePropertyChanged("GoHighPinVM");
            }
        }


        public ConfigCmdVM GoLowPinVM
        {
            get
            {
                return _goLowPinVM;
            }
            protected set
            {
                _goLowPinVM = value;
                RaisePropertyChanged("GoLowPinVM");
            }
        }
        #endregion
    }
}
