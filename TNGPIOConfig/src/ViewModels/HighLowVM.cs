/*
 * Pairs one GPIO pin with the commands a config runs when the pin goes high and when it goes low.
 * Each set of commands is edited through a ConfigCmdVM that is created lazily for the GPIOHigh or
 * GPIOLow event. Whether the pin is a logic input decides the editor kind for both. The two
 * command-string properties read from these editors and are re-raised whenever an editor's
 * CommandText changes.
 */
using Model;
using MacroCommandCompiler.ViewModel;
using System;
using ZalviVio;
using Common;
using ViewModelSupport;

namespace TNGPIOConfig.ViewModels
{
    public class HighLowVM : ViewModelBase
    {
        private GPIOPin gpioPin;
        private Config config;
        private readonly Model.Interfaces.IRoomResources _roomModel;
        private Kernel _kernel;
        private ConfigCmdVM _goHighPinVM;
        private ConfigCmdVM _goLowPinVM;
        /// <summary>
        /// This is fixed at construction and read by CmdEditorSupported, which both command editors
        /// are built with: true selects the GPIO status editor and false selects the GPIO control
        /// editor.
        /// </summary>
        private bool islogicInput;

        public HighLowVM(GPIOPin gpioPin, Config config, Model.Interfaces.IRoomResources roomModel, Kernel kernel, bool isLogicInput)
        {
            this.gpioPin = gpioPin;
            this.config = config;
            this._roomModel = roomModel;
            _kernel = kernel;
            islogicInput = isLogicInput;
        }
        internal GPIOPin GpioPin
        {
            get
            {
                return this.gpioPin;
            }
        }

        internal Config Config
        {
            get
            {
                return this.config;
            }
        }

        internal Model.Interfaces.IRoomResources RoomModel
        {
            get
            {
                return this._roomModel;
            }
        }

        internal CmdEditorSupported CmdEditorSupported
        {
            get
            {
                if (islogicInput)
                    return CmdEditorSupported.TimpGPIOStatus;
                else
                    return CmdEditorSupported.TimpGPIOControl;
            }
        }

        internal Kernel Kernel
        {
            get
            {
                return _kernel;
            }
        }

        public String GoHighCommandString
        {
            get
            {
                // Reading this string creates GoHighPinVM on first use, and a null CommandText is
                // shown as an empty string.
                if (GoHighPinVM.CommandText != null)
                {
                    return GoHighPinVM.CommandText;
                }
                else
                    return "";
            }
        }

        public String GoLowCommandString
        {
            get
            {
                if (GoLowPinVM.CommandText != null)
                {
                    return GoLowPinVM.CommandText;
                }
                else
                    return "";
            }
        }

        public ConfigCmdVM GoHighPinVM
        {
            get
            {
                if (_goHighPinVM == null)
                {
                    // The editor is built on first read for this pin's ID and the GPIOHigh event
                    // on the Timp platform. The registration then re-raises GoHighCommandString
                    // whenever CommandText changes, which keeps the bound text in step with the
                    // editor.
                    _goHighPinVM = new ConfigCmdVM(config, this.gpioPin.ID, Common.Utahsystem.EEventType.GPIOHigh, _kernel, _roomModel, CmdEditorSupported, UtahPlatforms.Timp);

                    _goHighPinVM.Register(nameof(_goHighPinVM.CommandText), () => RaisePropertyChanged(nameof(GoHighCommandString)));
                }
                return _goHighPinVM;
            }
        }

        public ConfigCmdVM GoLowPinVM
        {
            get
            {
                if (_goLowPinVM == null)
                {
                    // This works like GoHighPinVM but for the GPIOLow event, and it feeds
                    // GoLowCommandString.
                    _goLowPinVM = new ConfigCmdVM(config, this.gpioPin.ID, Common.Utahsystem.EEventType.GPIOLow, _kernel, _roomModel, CmdEditorSupported, UtahPlatforms.Timp);
                    _goLowPinVM.Register(nameof(_goLowPinVM.CommandText), () => RaisePropertyChanged(nameof(GoLowCommandString)));
                }
                return _goLowPinVM;
            }
        }

        /// <summary>
        /// Used to determine within a preset if item is included or not.
        /// If config is a core config, it will always return true.
        /// </summary>
        internal Boolean IsIncluded
        {
            get
            {
                Preset vmPreset = config as Preset;
                // A failed cast, meaning any non-preset config including null, counts as included.
                // For a preset, the decision is made by the pin's ID, not its name.
                if (vmPreset == null || vmPreset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, gpioPin.ID))
                    return true;
                else
                    return false;
            }
        }
    }
}
