using Model;
using TNModelWrappers.Interfaces;
using ViewModelSupport;
using static TNConfigurationView.ViewModel.ConfigurationsTabViewVM;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// View model of TN's programmable-events tab: the configuration's or preset's custom events
    /// with their commands, and the logic input pins' triggers.
    /// </summary>
    public class ProgrammableEvtsTabViewVM : ViewModelBase
    {
        public ProgrammableEvtsTabViewVM(ITNKernelWrapper kernelWrapper, PhysicalRoom physRoom, Subroom subroom, uint configID, ConfigMode mode)
        {
            Kernel kernel = kernelWrapper.TheKernel;
            Config config;
            if (mode == ConfigMode.AudioConfig)
                config = subroom.GetAudioConfiguration(configID);
            else
                config = subroom.GetPreset(configID);

            ConvergeMatrixEventsVM = new ConvergeMatrixEventsVM(kernel, physRoom, subroom, config);
            LogicInputPinTriggersVM = new LogicInputPinTriggersVM(kernel, physRoom, subroom, config);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            ConvergeMatrixEventsVM.Dispose();
            LogicInputPinTriggersVM.Dispose();
        }

        public ConvergeMatrixEventsVM ConvergeMatrixEventsVM { get; private set; }

        public LogicInputPinTriggersVM LogicInputPinTriggersVM { get; private set; }
    }
}
