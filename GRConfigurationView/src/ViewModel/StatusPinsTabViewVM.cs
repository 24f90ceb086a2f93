/*
 * Builds the list of GPIO pin entries for a configuration page: GPIOActionsVM reads the kernel's
 * pins once in its constructor, sorts them by port and pin number and wraps each in a GPIOPinVM.
 * Each GPIOPinVM holds two command editors for one pin, one for the high event and one for the low
 * event, and exposes display labels and whether the pin is part of the configuration. Inclusion
 * only has meaning for a Preset; with any other configuration every pin counts as included and
 * inclusion changes are ignored.
 */
using System.Collections.Generic;
using static GRConfigurationView.ViewModel.ConfigurationsTabViewVM;
using Model;
using Model.Interfaces;

namespace GRConfigurationView.ViewModel
{
    public class GPIOActionsVM
    {
        Kernel						    _kernel;
        List<GPIOPinVM>					_gpioPinList;

        readonly Config					_config;
        readonly ConfigMode				_mode;

        public GPIOActionsVM (Kernel kernel, Config config, ConfigMode mode)
        {
            _mode = mode;
            _kernel = kernel;
            _config = config;

            LoadGPIOPinVMObjs();
        }

        /// <summary>
        /// Filled only by LoadGPIOPinVMObjs; it is empty, not null, when the kernel reports no
        /// pins.
        /// </summary>
        public List<GPIOPinVM>					GPIOPinActions			{ get { return _gpioPinList; } }

        /// <summary>
        /// Ports are ordered by ordinal name, so port A pins come first; within one port, lower pin
        /// numbers come first and equal pins compare as 0. Example: A5 before B1, B2 before B7.
        /// </summary>
        int OrderByPortNumber(GPIOPin pin1, GPIOPin pin2)
        {
            if (pin1.Port != pin2.Port)
            {
                return string.CompareOrdinal(pin1.Port, pin2.Port);
            }
            if (pin1.PinNumber == pin2.PinNumber)
                return 0;
            if (pin1.PinNumber > pin2.PinNumber)
                return 1;
            return -1;
        }

        int SortTimersByName(ScheduledEvent sched1, ScheduledEvent sched2)
        {
            return string.Compare(sched1.Name, sched2.Name);
        }

        void LoadGPIOPinVMObjs()
        {
            _gpioPinList = new List<GPIOPinVM>();
            List<GPIOPin> pins = _kernel.GetAllGPIOPins (true);
            if (pins.Count > 0)
            {
                pins.Sort (OrderByPortNumber);
                foreach (GPIOPin m in pins)
                {
                    // In Preset mode the config goes through an as-cast, so a config that is not
                    // actually a Preset reaches GPIOPinVM as null, and that pin then reports
                    // itself as included and not in preset mode.
                    if (_mode == ConfigMode.Preset)
                        _gpioPinList.Add (new GPIOPinVM (m, _config as Preset, _kernel, _kernel.GetSystemRoom()));
                    else
                        _gpioPinList.Add (new GPIOPinVM (m, _config, _kernel, _kernel.GetSystemRoom()));
                }
            }

        }
    }


    public class GPIOPinVM : ViewModelSupport.ViewModelBase
    {
        GPIOPin							    _gpioPin;

        readonly Config							_config;
        readonly IRoomResources				    _roomModel;

        MacroCommandCompiler.ViewModel.ConfigCmdVM				_goHighPinVM;
        MacroCommandCompiler.ViewModel.ConfigCmdVM				_goLowPinVM;

        readonly IEnumerable<ZalviVio.TimpCommandId> _allowedCommands = new[] { ZalviVio.TimpCommandId.LOAD, ZalviVio.TimpCommandId.EXECUTE };

        public GPIOPinVM (GPIOPin pin, Config config=null, Kernel kernel = null, IRoomResources roomModel = null)
        {
            _gpioPin = pin;
            _config = config;
            _roomModel = roomModel;

            // Both editors share the pin's ID and differ only in event type, so the high and low
            // commands of one pin are kept apart by EEventType alone.
            GoHighPinVM = new MacroCommandCompiler.ViewModel.ConfigCmdVM (_config, 
                                                        _gpioPin.ID, 
                                                        Common.Utahsystem.EEventType.GPIOHigh, 
                                                        kernel, 
                                                        _roomModel,
                                                        ZalviVio.CmdEditorSupported.GPIOControlEditor,
                                                        ZalviVio.UtahPlatforms.GreenRiver);

            GoLowPinVM = new MacroCommandCompiler.ViewModel.ConfigCmdVM (config, 
                                                       _gpioPin.ID, 
                                                       Common.Utahsystem.EEventType.GPIOLow, 
                                                       kernel, 
                                                       _roomModel,
                                                       ZalviVio.CmdEditorSupported.GPIOControlEditor,
                                                       ZalviVio.UtahPlatforms.GreenRiver);
        }

        public bool IsPresetMode  { get { return (_config as Preset) != null; } }
        /// <summary>
        /// Falls back to the Pin resource text, a space and the pin number when the pin has no
        /// name. Example: an unnamed pin 4 shows that text followed by 4, while a pin named Door
        /// shows Door.
        /// </summary>
        public string PinIdentifier1 { get { if ((_gpioPin.Name == null) || ("" == _gpioPin.Name))
                                                return GRConfigurationView.Properties.Resources.Pin + " " + _gpioPin.PinNumber.ToString();
                                            else
                                                return _gpioPin.Name;}
                                        // Writes straight to the model pin's name; assigning null
                                        // or an empty string makes the getter go back to the
                                        // numbered fallback.
                                        set { _gpioPin.Name = value; }
        }

        /// <summary>
        /// Complements PinIdentifier1: it is empty for an unnamed pin, which already shows its
        /// number, and otherwise holds the number in parentheses, so pin 4 named Door reads Door
        /// plus the parenthesized Pin text and 4.
        /// </summary>
        public string PinIdentifier2 { get { if ((_gpioPin.Name == null) || ("" == _gpioPin.Name))
                                                return "";
                                            else
                                                return "(" + GRConfigurationView.Properties.Resources.Pin + " " + _gpioPin.PinNumber.ToString() + ")"; } }

        public bool IsIncluded
        {
            get 
            {
                var preset = _config as Preset;
                return preset == null || preset.PresetIncludesItem (Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
            }
            set
            {
                if (value)
                {
                    var presentPreset = _config as Preset;
                    if (presentPreset != null)
                        presentPreset.AddItemToPreset (Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);

                }
                else
                {
                    var presentPreset = _config as Preset;
                    if (presentPreset != null)
                    {
                        // Excluding the pin also blanks both editors' command text, so neither the
                        // high nor the low command stays visible for a pin the preset no longer
                        // includes.
                        presentPreset.RemoveItemFromPreset (Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
                        GoHighPinVM.CommandText = "";
                        GoLowPinVM.CommandText = "";
                    }
                }
            }
        }

        public MacroCommandCompiler.ViewModel.ConfigCmdVM GoHighPinVM
        {
            get { return _goHighPinVM; }
            protected set
            {
                _goHighPinVM = value;
                RaisePropertyChanged("GoHighPinVM");
            }
        }

        public MacroCommandCompiler.ViewModel.ConfigCmdVM GoLowPinVM
        {
            get { return _goLowPinVM; }
            protected set
            {
                _goLowPinVM = value;
                RaisePropertyChanged("GoLowPinVM");
            }
        }
    }
}
