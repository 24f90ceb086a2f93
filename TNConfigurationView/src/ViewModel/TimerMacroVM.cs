using Model;
using Model.Interfaces;
using MacroCommandCompiler.ViewModel;
using ViewModelSupport;
using ZalviVio;
using static Common.Utahsystem;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// One timer row of the run-macros and live-control screens: the scheduled event's name and the
    /// command editor for what runs when it fires, kept as the configuration's Timer event action.
    /// </summary>
    public class TimerMacroVM : ViewModelBase
    {
        private readonly ScheduledEvent _scheduledEvent;

        public TimerMacroVM(ScheduledEvent schedEvent, Config config, Kernel kernel, IRoomResources room)
        {
            _scheduledEvent = schedEvent;
            CmdVM = new ConfigCmdVM(config, schedEvent.ID, EEventType.Timer, kernel, room, CmdEditorSupported.Timp, UtahPlatforms.Telvevan);
        }

        public string Name
        {
            get { return _scheduledEvent.Name; }
        }

        public ConfigCmdVM CmdVM { get; private set; }
    }
}
