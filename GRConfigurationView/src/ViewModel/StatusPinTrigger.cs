/*
 * Wraps one GPIO pin so the commands run when the pin goes high or low can be shown and edited.
 * The constructor builds one ConfigCmdVM for each transition, both keyed by the pin ID. The name
 * properties read and write the pin itself. IsIncluded reads and writes the preset's list of
 * included GPIO pins when the config is a Preset, and clearing it also blanks both command texts.
 */
using static Common.Utahsystem;
using GRConfigurationView.Properties;
using Model;
using Model.Interfaces;
using MacroCommandCompiler.ViewModel;
using ViewModelSupport;
using ZalviVio;
using System.Collections.Generic;
using GRConfigurationView.View;

namespace GRConfigurationView.ViewModel
{
    public class StatusPinTrigger : ViewModelSupport.ViewModelBase
    {
        GPIOPin _gpioPin;
        private readonly Config _config;
        private readonly IRoomResources _roomModel;
        ConfigCmdVM _goHighPinVM;
        ConfigCmdVM _goLowPinVM;

        private readonly IEnumerable<TimpCommandId> _allowedCommands = new TimpCommandId[1];

        /// <summary>
        /// Config defaults to null; then IsPresetMode is false and IsIncluded always reads true,
        /// since null is not a Preset.
        /// </summary>
        public StatusPinTrigger(GPIOPin pin, Config config = null, Kernel kernel = null, IRoomResources roomModel = null)
        {
            _gpioPin = pin;
            _config = config;
            _roomModel = roomModel;

            // Both editors are set through the property setters, so each raises PropertyChanged;
            // the first call uses the field and the second the parameter, which hold the same
            // config.
            GoHighPinVM = new ConfigCmdVM(_config, _gpioPin.ID, EEventType.GPIOHigh, kernel, _roomModel,  CmdEditorSupported.GPIOStatusEditor, UtahPlatforms.GreenRiver);
            GoLowPinVM = new ConfigCmdVM(config, _gpioPin.ID, EEventType.GPIOLow, kernel, _roomModel,  CmdEditorSupported.GPIOStatusEditor, UtahPlatforms.GreenRiver);
        }

       

        #region properites

        public bool IsPresetMode
        {
            get
            {
                // True only when the config passed in is a Preset or a subclass of it.
                return (_config as Preset) != null ? true : false;
            }
        }
      
        public string PinIdentifier1
        {
            get {

                // The name takes precedence; a null or empty name falls back to Resources.Pin, a
                // space and the pin number, so an unnamed pin 3 shows that text ending in 3.
                if (_gpioPin.Name != null && string.Empty != _gpioPin.Name)
                    return _gpioPin.Name;

                else
                    return Resources.Pin + " " + _gpioPin.PinNumber.ToString();
                
            }

            set{

                // Writes straight to the pin; setting an empty string makes the getter fall back
                // to the pin-number text again.
                _gpioPin.Name = value;

            }
        }


        public string PinIdentifier2
        {
            get
            {

                // Shows the pin number in parentheses only when PinIdentifier1 is showing a name,
                // so the number never appears twice.
                if (_gpioPin.Name != null && string.Empty != _gpioPin.Name)
                    return "(" + Resources.Pin + " " + _gpioPin.PinNumber.ToString() + ")";

                else
                    return "";


            }

        }

        public bool IsIncluded
        {
            get
            {
                Preset preset = _config as Preset;
                // Outside a preset every pin counts as included.
                if (preset == null)
                    return true;

                else
                    return preset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);

            }

            set
            {

                if (value) //true
                {
                    Preset preset = _config as Preset;
                    if (preset != null)
                    {
                        preset.AddItemToPreset(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
                    }
                }
                else
                {
                    Preset preset = _config as Preset;
                    if (preset != null)
                    {
                         preset.RemoveItemFromPreset(Preset.PresetIncludeType.GPIOPin, _gpioPin.ID);
                         // Removing the pin from the preset also empties the high and low command
                         // texts held by the two editors.
                         GoHighPinVM.CommandText = "";
                         GoLowPinVM.CommandText = "";
                    }
                }




            }
        }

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
