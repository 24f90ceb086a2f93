using Model;
using Model.Interfaces;
using MacroCommandCompiler.ViewModel;
using TNConfigurationView.Properties;
using ViewModelSupport;
using ZalviVio;
using static Common.Utahsystem;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// One GPIO pin of the run-macros screen: its name (or its device and one-based number) and
    /// the go-high and go-low commands the configuration holds for it, which can be run from here.
    /// </summary>
    public class GPIOPinVM : ViewModelBase
    {
        private readonly GPIOPin _gpioPin;
        private readonly string _deviceName;

        public GPIOPinVM(GPIOPin pin, string deviceName, Config config, Kernel kernel, IRoomResources room)
        {
            _gpioPin = pin;
            _deviceName = deviceName;
            // A logic input's commands compile with the status table, as TNGPIOConfig's GPIO dialog and the
            // logic input triggers edit them; the other pins' with the control table.
            CmdEditorSupported editor = pin.PinType == EGPIOPinType.Logic_Input ? CmdEditorSupported.TimpGPIOStatus : CmdEditorSupported.TimpGPIOControl;
            GoHighPinVM = new ConfigCmdVM(config, pin.ID, EEventType.GPIOHigh, kernel, room, editor, UtahPlatforms.Telvevan);
            GoLowPinVM = new ConfigCmdVM(config, pin.ID, EEventType.GPIOLow, kernel, room, editor, UtahPlatforms.Telvevan);
        }

        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(_gpioPin.Name))
                {
                    return "(" + _deviceName + "::" + Resources.Pin + " " + (_gpioPin.PinNumber + 1) + ")";
                }
                return _gpioPin.Name;
            }
        }

        public ConfigCmdVM GoHighPinVM { get; private set; }

        public ConfigCmdVM GoLowPinVM { get; private set; }
    }
}
