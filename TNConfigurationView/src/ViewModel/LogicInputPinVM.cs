using System;
using System.Collections.Generic;
using Model;
using static Common.Utahsystem;
using MacroCommandCompiler.ViewModel;
using ZalviVio;
using Model.Interfaces;
using ViewModelSupport;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// View model for logic input trigger
    /// </summary>
    public class LogicInputPinVM : ViewModelBase
    {
        /// <summary>
        /// This list is not read anywhere in this class.
        /// </summary>
        private readonly IEnumerable<TimpCommandId> _allowedCommands = new TimpCommandId[] { TimpCommandId.CALL };
        private GPIOPin _gpioPin;
        private Config _config;
        private readonly IRoomResources _roomModel;
        private ConfigCmdVM _goHighPinVM;
        private ConfigCmdVM _goLowPinVM;
        private Model.Kernel _kernel;
        private readonly string _deviceName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="deviceName"></param>
        /// <param name="filteredSubroom"></param>
        /// <param name="config"></param>
        /// <param name="kernel"></param>
        /// <param name="roomModel"></param>
        public LogicInputPinVM(GPIOPin pin, string deviceName, string filteredSubroom, Config config = null, Model.Kernel kernel = null, IRoomResources roomModel = null)
        {
            _gpioPin = pin;
            _config = config;
            _roomModel = roomModel;
            _kernel = kernel;
            _deviceName = deviceName;
            PinName = pin.Name;
            PinNumber = pin.PinNumber;
            PinType = pin.PinType;
            FilteredSubroom = filteredSubroom;
            // The config parameter defaults to null, but a null config throws here, so every
            // caller must supply one.
            ConfigName = _config.Name;
            // Each pin gets separate go-high and go-low command editors, both keyed by the pin ID
            // within this config.
            GoHighPinVM = new ConfigCmdVM(_config, _gpioPin.ID, EEventType.GPIOHigh, kernel, _roomModel, CmdEditorSupported.TimpGPIOStatus, UtahPlatforms.Telvevan);
            GoLowPinVM = new ConfigCmdVM(config, _gpioPin.ID, EEventType.GPIOLow, kernel, _roomModel, CmdEditorSupported.TimpGPIOStatus, UtahPlatforms.Telvevan);
        }

        /// <summary>
        /// Gets or sets the filtered subroom.
        /// </summary>
        /// <value>
        /// The filtered subroom.
        /// </value>
        public string FilteredSubroom { get; set; }

        /// <summary>
        /// Name of Config.
        /// </summary>
        public string ConfigName { get; set; }

        /// <summary>
        /// Property to check if this is in preset mode or not.
        /// Since this is initialized we use this to check if this is in presetmode or not
        /// </summary>
        public Boolean IsPresetMode
        {
            // The answer depends only on the config's runtime type, which is fixed when the row is
            // constructed.
            get { return _config is Preset; }
        }

        /// <summary>
        /// Property to set GPIO Pin name
        /// </summary>
        public string PinIdentifier1
        {
            get
            {
                // With no custom name, a label is built from the device name and the one-based pin
                // number, for example pin 0 shows as Pin 1.
                return string.IsNullOrEmpty(_gpioPin.Name)
                    ? "(" + _deviceName + "::" + Properties.Resources.Pin + " " + (_gpioPin.PinNumber + 1) + ")"
                    : _gpioPin.Name;
            }
            set
            {
                _gpioPin.Name = value;
            }
        }

        /// <summary>
        /// Property to get GPIO device name, address, and port
        /// </summary>
        public string PinIdentifier2
        {
            get
            {
                // The hardware address is only shown next to a custom name, because the fallback
                // label above already names the pin.
                return string.IsNullOrEmpty(_gpioPin.Name) ? "" 
                    : "(" + _kernel.GetGPIOPinHardwareAddressString(_gpioPin.ID) + ")";
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is included in
        /// the Preset.
        /// </summary>
        public Boolean IsIncluded
        {
            // A row that is not a preset always counts as included, and setting the value then has
            // no effect.
            get { return (_config is Preset) ? ((Preset) _config).PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID) : true; }
            set {
                if (value)
                {
                    if (_config is Preset)
                    {
                        (_config as Preset).AddItemToPreset(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
                    }
                }
                else
                {
                    if (_config is Preset)
                    {
                        (_config as Preset).RemoveItemFromPreset(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
                        // Clear out previous command text
                        GoHighPinVM.CommandText = "";
                        // Leaving a pin out of a preset also blanks both command texts, so
                        // including it again starts with empty commands.
                        GoLowPinVM.CommandText = "";
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the go high pin VM.
        /// </summary>
        /// <value>
        /// The go high pin VM.
        /// </value>
        public ConfigCmdVM GoHighPinVM
        {
            get { return _goHighPinVM; }
            set { _goHighPinVM = value; RaisePropertyChanged("GoHighPinVM"); }
        }

        /// <summary>
        /// Gets or sets the go low pin VM.
        /// </summary>
        /// <value>
        /// The go low pin VM.
        /// </value>
        public ConfigCmdVM GoLowPinVM
        {
            get { return _goLowPinVM; }
            set { _goLowPinVM = value; RaisePropertyChanged("GoLowPinVM"); }
        }

        /// <summary>
        /// Gets or sets the name of the pin.
        /// </summary>
        /// <value>
        /// The name of the pin.
        /// </value>
        public string PinName { get; set; }

        /// <summary>
        /// Gets or sets the pin number.
        /// </summary>
        /// <value>
        /// The pin number.
        /// </value>
        public int PinNumber { get; set; }

        /// <summary>
        /// Gets or sets the type of the pin.
        /// </summary>
        /// <value>
        /// The type of the pin.
        /// </value>
        public EGPIOPinType PinType { get; private set; }

        /// <summary>
        /// Gets the pin this row is built from.
        /// </summary>
        public GPIOPin Pin
        {
            get { return _gpioPin; }
        }
    }
}
