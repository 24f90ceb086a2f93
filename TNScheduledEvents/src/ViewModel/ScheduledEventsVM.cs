/*
 * Lists the scheduled events of one physical room as sorted, display-ready rows for a WPF view,
 * and opens add, edit and delete actions on them. Each read of ScheduledEventItems reloads every
 * event from the room, turns each into a string-only descriptor, sorts the descriptors by name and
 * refills one shared observable collection. Add and edit open a modal dialog whose view model
 * raises RequestClose; the handler closes the dialog and raises a change on ScheduledEventItems,
 * which makes the view read the list again. Edit and delete act on SelectedScheduledEventValue and
 * find the model event again by its name. A kernel change named "ScheduledEvents" triggers the
 * same refresh.
 */
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Interfaces;
using MacroCommandCompiler.Processors;
using Model;
using Model.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using TNScheduledEvents.Properties;
using GRScheduledEvents.View;
using GRScheduledEvents.ViewModel;
using ZalviVio;
using ViewModelSupport;

namespace TNScheduledEvents.ViewModel
{
    /// <summary>
    /// View model for one room's scheduled event list; the room is fixed when it is constructed.
    /// </summary>
    public class ScheduledEventsVM : ViewModelBase, IMainViewVM
    {
        /// <summary>
        /// One grid row in which every field is preformatted text; "-" marks a column that does not
        /// apply to the event's type.
        /// </summary>
        public class ScheduledEventDescriptor
        {
            public string EventName { get; set; }

            public string EventDescription { get; set; }

            public string EventType { get; set; }	// One Time, Daily, Weekly, Monthly

            public string StartDate { get; set; }

            public string StartTime { get; set; }

            public string EndDate { get; set; }

            public string EndTime { get; set; }

            public string Recurrence { get; set; }   // First, Second, Third, Fourth, Last

            public string Weekdays { get; set; }    // Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday

            public string Day { get; set; }     // 1 - 31 or -

            public string CommandLine { get; set; }

            public ScheduledEventDescriptor()
            {

            }
        }

        /// <summary>
        /// Orders rows by EventName only, using NaturalComparer; rows with equal names keep no
        /// defined order between them.
        /// </summary>
        public class ScheduledEventDescriptorSortComparer : System.Collections.Generic.IComparer<ScheduledEventDescriptor>
        {
            NaturalComparer naturalComparer;

            public ScheduledEventDescriptorSortComparer()
            {
                naturalComparer = new NaturalComparer();
            }

            public int Compare(ScheduledEventDescriptor? x, ScheduledEventDescriptor? y)
            {
                return naturalComparer.Compare(x.EventName, y.EventName);
            }
        }

        /// <summary>
        /// Supplies the room at construction and raises the "ScheduledEvents" change notification
        /// handled below.
        /// </summary>
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        /// <summary>
        /// Last snapshot of the room's events; it is replaced on every load and on every kernel
        /// notification.
        /// </summary>
        private List<ScheduledEvent> _scheduledEventItems;

        /// <summary>
        /// Row chosen in the view; edit, delete and double-click act on it, and they do nothing
        /// while it is null.
        /// </summary>
        private ScheduledEventDescriptor? _selectedScheduledEventValue;

        /// <summary>
        /// Created on first read and then reused, so the view stays bound to the same instance
        /// while its contents are swapped.
        /// </summary>
        ObservableCollection<ScheduledEventDescriptor>? _schedEvtDescriptors = null;

        Common.RelayCommand? _addScheduledEventCommand = null;
        Common.RelayCommand? _editScheduledEventCommand = null;
        Common.RelayCommand? _deleteScheduledEventCommand = null;
        ICommand? _DoubleClickCommand;

        /// <summary>
        /// Resolves the room once from physRoomID; all later reads, lookups and deletes go through
        /// that room object.
        /// </summary>
        public ScheduledEventsVM(Kernel kernel, uint physRoomID)
        {
            _kernel = kernel;

            _physRoom = _kernel.GetPhysicalRoom(physRoomID);

            _scheduledEventItems = _physRoom.GetAllScheduledEvents();

            // Subscribes so that changes made outside this view model also refresh the list.
            _kernel.PropertyChanged += new PropertyChangedEventHandler(kernel_PropertyChanged);

            _selectedScheduledEventValue = null;
        }

        /// <summary>
        /// Each command is created on first access and cached; its can-execute test always returns
        /// true, so the button stays enabled and any missing selection is handled inside the
        /// action.
        /// </summary>
        public ICommand AddEventCommand
        {
            get
            {
                if (_addScheduledEventCommand == null)
                {
                    _addScheduledEventCommand = new Common.RelayCommand(param => this.AddScheduledEvent(), param => true);
                }

                return _addScheduledEventCommand;
            }
        }

        public ICommand EditEventCommand
        {
            get
            {
                if (_editScheduledEventCommand == null)
                {
                    _editScheduledEventCommand = new Common.RelayCommand(param => this.EditScheduledEvent(), param => true);
                }

                return _editScheduledEventCommand;
            }
        }

        public ICommand DeleteEventCommand
        {
            get
            {
                if (_deleteScheduledEventCommand == null)
                {
                    _deleteScheduledEventCommand = new Common.RelayCommand(param => this.DeleteScheduledEvent(), param => true);
                }

                return _deleteScheduledEventCommand;
            }
        }

        /// <summary>
        /// Double-clicking a row follows the same path as the Edit command, and the command
        /// parameter is ignored.
        /// </summary>
        public ICommand DoubleClickCommand
        {
            get
            {
                if (_DoubleClickCommand == null)
                {
                    _DoubleClickCommand = new Common.RelayCommand(param => this.ExecuteDoubleClickCommand(param), param => CanDoubleClickCommand(param));
                }

                return _DoubleClickCommand;
            }
        }
        private void ExecuteDoubleClickCommand(object e)
        {
            EditScheduledEvent();
        }

        private bool CanDoubleClickCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// Rebuilds on every get rather than caching, so raising a change for this property name is
        /// how the class refreshes the grid. Reading it inside a loop reloads the room's events on
        /// each pass.
        /// </summary>
        public ObservableCollection<ScheduledEventDescriptor> ScheduledEventItems
        {
            get
            {
                if (null == _schedEvtDescriptors)
                {
                    _schedEvtDescriptors = new ObservableCollection<ScheduledEventDescriptor>();
                }

                // Emptied first so rows from an earlier load are not kept next to the fresh ones.
                _schedEvtDescriptors.Clear();

                List<ScheduledEventDescriptor> desrciptorList = new List<ScheduledEventDescriptor>();

                LoadDescriptors(desrciptorList);

                // Sorting happens on a plain list before the copy, so the observable collection
                // receives rows already in name order.
                desrciptorList.Sort(new ScheduledEventDescriptorSortComparer());

                foreach (ScheduledEventDescriptor desc in desrciptorList)
                {
                    _schedEvtDescriptors.Add(desc);
                }

                return _schedEvtDescriptors;
            }
        }

        public ScheduledEventDescriptor? SelectedScheduledEventValue
        {
            get
            {
                return _selectedScheduledEventValue;
            }
            set
            {
                if (_selectedScheduledEventValue != value)
                {
                    _selectedScheduledEventValue = value;
                }
            }
        }

        /// <summary>
        /// Picks the first unused default name by trying increasing suffixes. For example, if
        /// NewTimerName+"1" and NewTimerName+"2" already exist, the loop tries 1, then 2, then 3
        /// and uses the name ending in 3.
        /// </summary>
        private void AddScheduledEvent()
        {
            string newName;

            int suffix = 1;

            do
            {
                newName = Resources.NewTimerName + suffix.ToString();

                suffix++;

            } while (((from item in this.ScheduledEventItems where item.EventName == newName select item).Count()) > 0);

            GRScheduledEvents.View.AddEditScheduledEventDlg addEvtDlg = new GRScheduledEvents.View.AddEditScheduledEventDlg();

            addEvtDlg.Owner = System.Windows.Application.Current.MainWindow;

            // Passes 0 as the event ID together with the proposed name; the edit path instead
            // passes an existing event's ID and an empty name.
            AddEditScheduledEventVM addEvtDlgVM = new AddEditScheduledEventVM(_kernel, _physRoom, 0, newName);

            addEvtDlg.DataContext = addEvtDlgVM;

            // Declared null first so the anonymous method can refer to itself and unsubscribe when
            // it runs.
            EventHandler? handler = null;

            handler = delegate (object? sender, EventArgs e)
            {
                addEvtDlgVM.RequestClose -= handler;

                addEvtDlg.Close();

                // Refreshes the grid after the dialog closes, so an event saved by the dialog
                // appears in the list.
                RaisePropertyChanged("ScheduledEventItems");
            };

            addEvtDlgVM.RequestClose += handler;

            // Modal: this call blocks until the dialog closes.
            addEvtDlg.ShowDialog();
        }

        private void EditScheduledEvent()
        {
            if (null != _selectedScheduledEventValue)
            {
                GRScheduledEvents.View.AddEditScheduledEventDlg addEvtDlg = new GRScheduledEvents.View.AddEditScheduledEventDlg();

                addEvtDlg.Owner = System.Windows.Application.Current.MainWindow;

                // The event name is the only link from a row back to its model event, so lookup
                // depends on names being unique within the room. If no event matches, no dialog
                // opens.
                ScheduledEvent? evt = _physRoom.GetScheduledEvent(_selectedScheduledEventValue.EventName);

                if (null != evt)
                {
                    AddEditScheduledEventVM addEvtDlgVM = new AddEditScheduledEventVM(_kernel, _physRoom, evt.ID, "");

                    addEvtDlg.DataContext = addEvtDlgVM;

                    EventHandler? handler = null;

                    handler = delegate (object? sender, EventArgs e)
                    {
                        addEvtDlgVM.RequestClose -= handler;

                        addEvtDlg.Close();

                        RaisePropertyChanged("ScheduledEventItems");
                    };

                    addEvtDlgVM.RequestClose += handler;

                    addEvtDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation; any answer other than Yes leaves the room unchanged.
        /// </summary>
        private void DeleteScheduledEvent()
        {
            if (null != _selectedScheduledEventValue)
            {
                if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.DeleteSchedEvent, Resources.ConfirmDeletionDlgTitle, MessageBoxButton.YesNo))
                {
                    ScheduledEvent? evt = _physRoom.GetScheduledEvent(_selectedScheduledEventValue.EventName);

                    if (null != evt)
                    {
                        _physRoom.DeleteScheduledEvent(evt.ID);
                    }

                    // Raised even when no event matched the name, so the grid also drops a row
                    // whose event is already gone.
                    RaisePropertyChanged("ScheduledEventItems");
                }
            }
        }

        /// <summary>
        /// Appends one descriptor per event to the caller's list without clearing it first, and
        /// also stores a new snapshot in _scheduledEventItems.
        /// </summary>
        private void LoadDescriptors(List<ScheduledEventDescriptor> schedEventDescrips)
        {
            _scheduledEventItems = _physRoom.GetAllScheduledEvents();

            foreach (ScheduledEvent evt in _scheduledEventItems)
            {
                ScheduledEventDescriptor schedEvent = new ScheduledEventDescriptor
                {
                    EventName = evt.Name,
                    EventDescription = evt.Description
                };

                // A type outside these four cases leaves EventType null.
                switch (evt.EventType)
                {
                    case Common.Utahsystem.EScheduledEventType.OneTime:
                        schedEvent.EventType = Resources.OneTime;
                        break;
                    case Common.Utahsystem.EScheduledEventType.Daily:
                        schedEvent.EventType = Resources.Daily;
                        break;
                    case Common.Utahsystem.EScheduledEventType.Weekly:
                        schedEvent.EventType = Resources.Weekly;
                        break;
                    case Common.Utahsystem.EScheduledEventType.Monthly:
                        schedEvent.EventType = Resources.Monthly;
                        break;
                }

                // Monthly events show no start date; every other type shows the date part of
                // StartTime.
                if (Common.Utahsystem.EScheduledEventType.Monthly == evt.EventType)
                {
                    schedEvent.StartDate = "-";
                }
                else
                {
                    schedEvent.StartDate = evt.StartTime.ToShortDateString();
                }

                schedEvent.StartTime = evt.StartTime.ToShortTimeString();

                // Events with no expiration show "-" for both end date and end time.
                if (evt.HasExpirationTime)
                {
                    schedEvent.EndDate = evt.EndTime.ToShortDateString();

                    schedEvent.EndTime = evt.EndTime.ToShortTimeString();
                }
                else
                {
                    schedEvent.EndDate = "-";

                    schedEvent.EndTime = "-";
                }

                // Recurrence is filled only for monthly events that use an ordinal such as first
                // or last; weekly events, daily events, one-time events and monthly events set to
                // a specific day all get "-".
                if (Common.Utahsystem.EScheduledEventType.Weekly == evt.EventType)
                {
                    schedEvent.Recurrence = "-";
                }
                else if (Common.Utahsystem.EScheduledEventType.Monthly == evt.EventType && Common.Utahsystem.EMonthlyRecurrenceType.Specific != evt.MonthlyRecurrence)
                {
                    string recurrenceText = "";

                    switch (evt.MonthlyRecurrence)
                    {
                        case Common.Utahsystem.EMonthlyRecurrenceType.First:
                            recurrenceText = Resources.First;
                            break;
                        case Common.Utahsystem.EMonthlyRecurrenceType.Second:
                            recurrenceText = Resources.Second;
                            break;
                        case Common.Utahsystem.EMonthlyRecurrenceType.Third:
                            recurrenceText = Resources.Third;
                            break;
                        case Common.Utahsystem.EMonthlyRecurrenceType.Fourth:
                            recurrenceText = Resources.Fourth;
                            break;
                        case Common.Utahsystem.EMonthlyRecurrenceType.Last:
                            recurrenceText = Resources.Last;
                            break;
                    }

                    // Joins Resources.The and the ordinal with nothing added between them, so any
                    // spacing must come from the resource strings. An ordinal outside the five
                    // cases yields Resources.The alone.
                    schedEvent.Recurrence = Resources.The + recurrenceText;
                }
                else
                {
                    schedEvent.Recurrence = "-";
                }

                // Day comes from StartTime: a monthly event on a specific day whose StartTime
                // falls on the 15th shows "15".
                if (Common.Utahsystem.EScheduledEventType.Monthly == evt.EventType && Common.Utahsystem.EMonthlyRecurrenceType.Specific == evt.MonthlyRecurrence)
                {
                    schedEvent.Day = evt.StartTime.Day.ToString();
                }
                else
                {
                    schedEvent.Day = "-";
                }

                // Weekdays apply to weekly events and to ordinal monthly events, which pair an
                // ordinal with a weekday.
                if (Common.Utahsystem.EScheduledEventType.Weekly == evt.EventType || (Common.Utahsystem.EScheduledEventType.Monthly == evt.EventType && Common.Utahsystem.EMonthlyRecurrenceType.Specific != evt.MonthlyRecurrence))
                {
                    schedEvent.Weekdays = "";

                    // Index 0 is Sunday through index 6, Saturday. A separator goes in front of a
                    // name only when text already exists, so days 1 and 3 set give "Monday,
                    // Wednesday", and no days set gives an empty string rather than "-".
                    if (evt.WeeklyRecurrenceDays[0])
                    {
                        schedEvent.Weekdays += Resources.Sunday;
                    }

                    if (evt.WeeklyRecurrenceDays[1])
                    {
                        if (schedEvent.Weekdays.Length > 0)
                            schedEvent.Weekdays += ", ";

                        schedEvent.Weekdays += Resources.Monday;
                    }

                    if (evt.WeeklyRecurrenceDays[2])
                    {
                        if (schedEvent.Weekdays.Length > 0)
                            schedEvent.Weekdays += ", ";

                        schedEvent.Weekdays += Resources.Tuesday;
                    }

                    if (evt.WeeklyRecurrenceDays[3])
                    {
                        if (schedEvent.Weekdays.Length > 0)
                            schedEvent.Weekdays += ", ";

                        schedEvent.Weekdays += Resources.Wednesday;
                    }

                    if (evt.WeeklyRecurrenceDays[4])
                    {
                        if (schedEvent.Weekdays.Length > 0)
                            schedEvent.Weekdays += ", ";

                        schedEvent.Weekdays += Resources.Thursday;
                    }

                    if (evt.WeeklyRecurrenceDays[5])
                    {
                        if (schedEvent.Weekdays.Length > 0)
                            schedEvent.Weekdays += ", ";

                        schedEvent.Weekdays += Resources.Friday;
                    }

                    if (evt.WeeklyRecurrenceDays[6])
                    {
                        if (schedEvent.Weekdays.Length > 0)
                            schedEvent.Weekdays += ", ";

                        schedEvent.Weekdays += Resources.Saturday;
                    }
                }
                else
                {
                    schedEvent.Weekdays = "-";
                }

                // Looks up the Timer action attached to this event's ID. When none exists,
                // CommandLine stays null and the column is empty.
                RmrProtocol_V10.CCommand? cmd = _physRoom.GetEventActionCmd(Common.Utahsystem.EEventType.Timer, evt.ID);

                if (null != cmd)
                {
                    // Turns the stored binary command into readable text for the room.
                    schedEvent.CommandLine = BinaryProcessor.BinaryCmdToString(cmd, _physRoom, UtahPlatforms.Timp, null);
                }

                schedEventDescrips.Add(schedEvent);
            }
        }

        /// <summary>
        /// Ignores every other kernel property name; for "ScheduledEvents" it takes a new snapshot
        /// and refreshes the grid.
        /// </summary>
        void kernel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ScheduledEvents")
            {
                _scheduledEventItems = _physRoom.GetAllScheduledEvents();

                RaisePropertyChanged("ScheduledEventItems");
            }
        }

        /// <summary>
        /// No work is needed on entry, because the list loads when the view first reads
        /// ScheduledEventItems.
        /// </summary>
        public void EnterView()
        {
        }

        /// <summary>
        /// Does nothing; the kernel subscription made in the constructor is not removed here.
        /// </summary>
        public void ExitView()
        {
        }
    }
}
