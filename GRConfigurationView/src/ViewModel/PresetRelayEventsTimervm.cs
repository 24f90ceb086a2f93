/*
 * Builds the list of timer entries for a configuration page: TimerActionsVM reads every scheduled
 * event of the kernel's system room, orders them by name and wraps each in a TimerMacroVM. Each
 * TimerMacroVM owns a command editor view model keyed to that event's ID, and reports or changes
 * whether the event belongs to the configuration when that configuration is a Preset. For any
 * other configuration type every timer counts as included and inclusion changes are ignored.
 */
using System;
using System.Collections.Generic;
using static GRConfigurationView.ViewModel.ConfigurationsTabViewVM;
using Model;
using Model.Interfaces;
using ViewModelSupport;

namespace GRConfigurationView.ViewModel
{
    public class TimerActionsVM
    {
        Kernel _kernel;
        List<ScheduledEvent> _timers;

        readonly ConfigMode _mode;
        readonly Config _config;

        public TimerActionsVM(Kernel kernel, Config config, ConfigMode mode)
        {
            _mode = mode;
            _kernel = kernel;
            _config = config;

            TimerActions = new List<TimerMacroVM>();
            _timers = _kernel.GetSystemRoom().GetAllScheduledEvents();
            if (_timers.Count > 0)
            {
                // Sorted in place with a culture-aware String.Compare, so names are ordered as
                // text, not as numbers: "Timer 10" comes before "Timer 2" because '1' sorts before
                // '2'.
                _timers.Sort(SortTimersByName);
                foreach (ScheduledEvent m in _timers)
                    TimerActions.Add(new TimerMacroVM(m, kernel, config, _kernel.GetSystemRoom()));
            }
        }

        /// <summary>
        /// True when at least one scheduled event was found while the list was built; the events
        /// are read once in the constructor, so later changes in the room are not reflected here.
        /// </summary>
        public bool					HaveTimers		        { get { return _timers != null && _timers.Count > 0; } }
        public List<TimerMacroVM>	TimerActions	{ get; private set; }

        int OrderByPortNumber(GPIOPin pin1, GPIOPin pin2)
        {
            if (pin1.Port != pin2.Port)
            {
                if (pin1.Port == "A")
                    return -1;
                return 1;
            }
            if (pin1.PinNumber >= pin2.PinNumber)
                return 1;
            return -1;
        }

        int SortTimersByName(ScheduledEvent sched1, ScheduledEvent sched2)
        {
            return String.Compare(sched1.Name, sched2.Name);
        }
    }

    public class TimerMacroVM : ViewModelBase
    {
        ScheduledEvent					_scheduledEvent;

        readonly Config							_config;
        readonly IRoomResources				    _room;

        MacroCommandCompiler.IUtahCommandVM	    _cmdEditorVM;

        public TimerMacroVM(ScheduledEvent schedEvent, Kernel kernel, Config config=null, IRoomResources room=null)
        {
            _scheduledEvent = schedEvent;
            _config = config;
            _room = room;
            // The editor is keyed by the scheduled event's ID with the TIMER event type, so each
            // timer gets its own editor for the given configuration.
            CmdVM = new MacroCommandCompiler.ViewModel.ConfigCmdVM (_config, _scheduledEvent.ID, Common.Utahsystem.EEventType.TIMER, kernel, _room, ZalviVio.CmdEditorSupported.TimedEventsEditor, ZalviVio.UtahPlatforms.GreenRiver);
        }

        public bool IsPresetMode  { get { return (_config as Preset) != null; } }
         public string TimerName { get { return _scheduledEvent.Name; } }

        public bool IsIncluded
        {
            get 
            {
                var preset = _config as Preset;
                return preset == null || preset.PresetIncludesItem (Preset.PresetIncludeType.Timer, _scheduledEvent.ID);
            }
            set
            {
                if (value)
                {
                    var prst = _config as Preset;
                    if (prst != null)
                        prst.AddItemToPreset (Preset.PresetIncludeType.Timer, _scheduledEvent.ID);

                }
                else
                {
                    var prst = _config as Preset;
                    if (prst != null)
                    {
                        prst.RemoveItemFromPreset (Preset.PresetIncludeType.Timer, _scheduledEvent.ID);
                        // Removing a timer from the preset also blanks the editor's command text,
                        // so the editor shows no commands for a timer the preset no longer
                        // includes.
                        CmdVM.CommandText = "";
                    }
                }            }
        }

        public MacroCommandCompiler.IUtahCommandVM CmdVM
        {
            get { return _cmdEditorVM; }
            protected set
            {
                _cmdEditorVM = value;
                RaisePropertyChanged("CmdVM");
            }
        }
    }
}
