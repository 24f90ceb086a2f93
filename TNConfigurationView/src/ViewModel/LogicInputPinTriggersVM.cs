namespace TNConfigurationView.ViewModel
{
    using Model;
    using Model.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using ZalviVio;
    using MacroCommandCompiler.ViewModel;
    using Common;
    using static Common.Utahsystem;
    using TNKernelManager;
    using ViewModelSupport;

    /// <summary>
    /// Logic Input pin Trigger View Model
    /// </summary>
    public class LogicInputPinTriggersVM : ViewModelBase
    {
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private List<LogicInputPinVM> _logicInputTriggerList;
        private readonly Config _config;
        private GPIOPin _selectedPin;
        private GpioPinDescriptor _selectedPinDescriptor;
        private List<Tuple<string, double, double, int, bool, bool>> _roomAndDivList;
        private List<Subroom> _allCombinationSubroomList;
        private List<LogicInputPinVM> _logicInputTriggerListForShow = new List<LogicInputPinVM>();
        private List<LogicInputPinVM> _allPossibleLogicInputPinTriggerList = new List<LogicInputPinVM>();
        private ObservableCollection<string> _selectedPresets = new ObservableCollection<string>();
        private bool _isThereLogicInputPinsToShow;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicInputPinTriggersVM"/> class.
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        /// <param name="physRoom">The phys room.</param>
        /// <param name="subroom">The subroom.</param>
        /// <param name="config">The config.</param>
        public LogicInputPinTriggersVM(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config)
        {
            _kernel = kernel;
            _physRoom = physRoom;
            _subroom = subroom;
            _config = config;

            // Initialize the GPIO Pin WMs for the property exposure
            LoadGPIOPinVMObjs();
        }

        /// <summary>
        /// Construct given Kernel Manager, Physical Room ID, Subroom ID, and configuration ID.
        /// </summary>
        /// <param name="kernelMgr"></param>
        /// <param name="physRoomID">Room identified.</param>
        /// <param name="subroomID">Id of the Subroom</param>
        /// <param name="configID">Id of the Configuration.</param>
        /// <param name="editMode">edit mode, 0 = active, 1 = running</param>
        public LogicInputPinTriggersVM(KernelMgr kernelMgr, uint physRoomID, uint subroomID, uint configID, uint editMode)
        {
            var mode = (RmrProtocol_V10.EEditMode)editMode;
            IKernelWrapper kernelWrapper = null;
            switch (mode)
            {
                case RmrProtocol_V10.EEditMode.Normal:
                    kernelWrapper = kernelMgr.ActiveKernelWrapper;
                    break;
                default: // else do the running values
                    kernelWrapper = kernelMgr.RunningValuesWrapper;
                    break;
            }

            _kernel = kernelWrapper.TheKernel;
            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            _config = _subroom.GetAudioConfiguration(configID);

            // Initialize the GPIO Pin WMs for the property exposure
            LoadGPIOPinVMObjs();
        }

        /// <summary>
        /// Configuration Window to configure a tap pin from any input to change the config or preset.
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="roomAndDivList"></param>
        /// <param name="subroom"></param>
        /// <param name="config"></param>
        /// <param name="selectedPin"></param>
        /// <param name="selectedPinDescriptor"></param>
        /// <param name="allInputPinDescriptors"></param>
        public LogicInputPinTriggersVM(Kernel kernel, System.Collections.Generic.List<Tuple<string, double, double, int, bool, bool>> roomAndDivList, Subroom subroom, Config config, GPIOPin selectedPin, GpioPinDescriptor selectedPinDescriptor, System.Collections.Generic.List<GpioPinDescriptor> allInputPinDescriptors)
        {
            _kernel = kernel;
            _subroom = subroom;
            _config = config;
            RoomAndDivList = roomAndDivList;
            FilteredRoomList = new System.Collections.Generic.List<String>();
            SelectedPinDescriptor = selectedPinDescriptor;
            List<Subroom> subroomList = new List<Subroom>();
            // Only rows whose Item2 is non-negative and whose Item6 is false become subrooms; each
            // Item1 is looked up by name in the first physical room, so every name passed in is
            // expected to exist there.
            foreach (var item in RoomAndDivList.Where(x => x.Item2 >= 0 && !x.Item6))
            {
                subroomList.Add(_kernel.GetFirstPhysicalRoom().GetSubroom(item.Item1));
            }

            AllCombinationSubroomList = subroomList;
            AllInputPinDescriptors = allInputPinDescriptors;

            // Order matters: the pin list is built before SetForShowPin, which reads
            // LogicInputTriggerList to pick the display row.
            LoadGPIOPinVMObjs();
            SetForShowPin();
        }

        /// <summary>
        /// Gets or sets the all input pin descriptors.
        /// </summary>
        public List<GpioPinDescriptor> AllInputPinDescriptors { get; set; }

        public List<Tuple<string, double, double, int, bool, bool>> RoomAndDivList
        {
            get { return _roomAndDivList; }
            set { _roomAndDivList = value; }
        }

        public List<Subroom> AllCombinationSubroomList
        {
            get { return _allCombinationSubroomList; }
            private set { _allCombinationSubroomList = value; }
        }

        public bool HaveNoLogicInputPins
        {
            get
            {
                return LogicInputTriggerList == null || LogicInputTriggerList.Count == 0;
            }
        }

        public bool IsThereLogicInputPinsToShow
        {
            get
            {
                List<Divider> divs = _kernel.GetFirstPhysicalRoom().GetAllDividersLeftToRight();

                if (SelectedPinDescriptor != null)
                {
                    // With a descriptor set, partition index 0 or a partition name matching a
                    // divider forces this to false, overriding whatever the setter stored last.
                    if (SelectedPinDescriptor.SelectedPartitionDivIndex == 0 | divs.Exists(x => x.Name == SelectedPinDescriptor.SelectedPartitionName))
                    {
                        _isThereLogicInputPinsToShow = false; 
                    }
                }
                return _isThereLogicInputPinsToShow;
            }
            set
            {
                _isThereLogicInputPinsToShow = value;
                RaisePropertyChanged("IsThereLogicInputPinsToShow");
            }
        }

        /// <summary>
        /// Gets or sets all possible logic input pin triggers.
        /// </summary>
        /// <value>All possible logic input pin triggers.</value>
        public List<LogicInputPinVM> AllPossibleLogicInputPinTriggerList
        {
            get { return _allPossibleLogicInputPinTriggerList; }
            set { _allPossibleLogicInputPinTriggerList = value; RaisePropertyChanged("AllPossibleLogicInputPinTriggerList"); }
        }

        /// <summary>
        /// Gets or sets the logic input triggers of the selected pin.
        /// </summary>
        /// <value>The logic input triggers of the selected pin.</value>
        public List<LogicInputPinVM> LogicInputTriggerList
        {
            get { return _logicInputTriggerList; }
            set { _logicInputTriggerList = value; RaisePropertyChanged("LogicInputTriggerList"); }
        }


        /// <summary>
        /// Gets or sets the logic input triggers to show.
        /// </summary>
        /// <value>The logic input triggers to show.</value>
        public List<LogicInputPinVM> LogicInputTriggerListForShow
        {
            get { return _logicInputTriggerListForShow; }
            set { _logicInputTriggerListForShow = value; RaisePropertyChanged("LogicInputTriggerListForShow"); }
        }

        /// <summary>
        /// Gets or sets the selected pin.
        /// </summary>
        /// <value>The selected pin.</value>
        public GPIOPin SelectedPin
        {
            get { return _selectedPin; }
            set { _selectedPin = value; }
        }

        /// <summary>
        /// Gets or sets the selected presets.
        /// </summary>
        /// <value>
        /// The selected presets.
        /// </value>
        public ObservableCollection<string> SelectedPresets
        {
            get { return _selectedPresets; }
            set
            {
                _selectedPresets = value;
                LoadGPIOPinVMObjs();
                RaisePropertyChanged("SelectedPresets");
                RaisePropertyChanged("LogicInputTriggerList");
                RaisePropertyChanged("LogicInputTriggerListForShow");
            }
        }

        /// <summary>
        /// Gets or sets the filtered room list.
        /// </summary>
        /// <value>
        /// The filtered room list.
        /// </value>
        public List<String> FilteredRoomList { get; set; }

        /// <summary>
        /// Gets or sets the selected pin descriptor.
        /// </summary>
        public GpioPinDescriptor SelectedPinDescriptor
        {
            get { return _selectedPinDescriptor; }
            set
            {
                // The filter must run before LoadGPIOPinVMObjs, because the pin list is built from
                // FilteredRoomList and the descriptor's pin.
                _selectedPinDescriptor = value;
                FilterSubroomListForSelectedPin();
                LoadGPIOPinVMObjs();
                RaisePropertyChanged("SelectedPinDescriptor");
                RaisePropertyChanged("LogicInputTriggerList");
                RaisePropertyChanged("IsThereLogicInputPinsToShow");
                RaisePropertyChanged("LogicInputTriggerListForShow");
            }
        }

        /// <summary>
        /// Method to filter subroom list for selected pin
        /// </summary>
        private void FilterSubroomListForSelectedPin()
        {
            // A null descriptor, an empty partition name or a missing RoomAndDivList
            // leaves FilteredRoomList as it was rather than clearing it.
            if (_selectedPinDescriptor != null && !string.IsNullOrEmpty(_selectedPinDescriptor.SelectedPartitionName) && RoomAndDivList != null)
            {
                var filteredRoomList = new System.Collections.Generic.List<Tuple<string, double, double, int, bool, bool>>();
                var originalRoomList = _kernel.GetFirstPhysicalRoom().GetSubroomsLeftToRight();
                FilteredRoomList.Clear();
                // Choosing None lists every subroom left to right; any other name keeps only the
                // rows lying at or across that subroom's horizontal span.
                if (!_selectedPinDescriptor.SelectedPartitionName.Equals(Common.Properties.Resources.None))
                {
                    foreach (var room in originalRoomList.Where(x => (x.Name == _selectedPinDescriptor.SelectedPartitionName)))
                    {
                        // A row matches when its Item2 equals the subroom's left X, or when it
                        // starts left of the right edge and its Item3 reaches it; for example a
                        // subroom spanning 0 to 10 takes a row (5, 12). Rows with Item6 set never
                        // match.
                        filteredRoomList.AddRange(RoomAndDivList.FindAll(x => (x.Item2 == room.TopLeft.X && !x.Item6) || (x.Item2 < room.BottomRight.X && x.Item3 >= room.BottomRight.X && !x.Item6)));
                    }

                    foreach (var item in filteredRoomList)
                    {
                        FilteredRoomList.Add(item.Item1);
                    }

                }
                else
                {
                    foreach (var item in originalRoomList)
                    {
                        FilteredRoomList.Add(item.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Pins on different ports sort port A first; otherwise the lower pin number comes first.
        /// Equal pins return 1 rather than 0.
        /// </summary>
        private int OrderByPortNumber(GPIOPin pin1, GPIOPin pin2)
        {
            if (pin1.Port != pin2.Port)
            {
                if (pin1.Port == "A")
                    return -1;
                else
                    return 1;
            }
            else
            {
                if (pin1.PinNumber < pin2.PinNumber)
                    return -1;
                else
                    return 1;

            }
        }

        private int SortTimersByName(ScheduledEvent sched1, ScheduledEvent sched2)
        {
            return string.Compare(sched1.Name, sched2.Name);
        }

        /// <summary>
        /// Loads the GPIO pin vm objs.
        /// </summary>
        private void LoadGPIOPinVMObjs()
        {
            List<LogicInputPinVM> logicInputTriggerList = new List<LogicInputPinVM>();
            // Only pins typed as input triggers are considered; when there are none, nothing below
            // runs and the existing lists are kept.
            List<GPIOPin> gpios = _kernel.GetAllGPIOPins().Where(x => x.PinType == EGPIOPinType.Logic_Input).ToList();

            if (gpios.Count > 0)
            {
                gpios = gpios.OrderBy(obj => obj.IDofDevice).ThenBy(obj => obj.PinNumber).ToList();
                var dividerReferences = new System.Collections.Generic.List<uint>();
                var divList = _kernel.GetFirstPhysicalRoom().GetAllDividersLeftToRight();
                if (divList.Count > 0)
                {
                    // Pins wired to divider sensors are collected here so they are kept out of the
                    // trigger list.
                    dividerReferences = divList.Select(div => div.GPIOPinID).ToList();
                }

                foreach (GPIOPin gpio in gpios)
                {
                    // if the pin is not controlled by a divider sensor, add it in
                    if (!dividerReferences.Contains(gpio.ID) && FilteredRoomList != null)
                    {
                        // for each of the filtered room
                        foreach (var item in FilteredRoomList)
                        {
                            // One row is made per pin, per filtered subroom and per audio
                            // configuration, so the list grows as pins times rooms times configs.
                            foreach (var config in _kernel.GetFirstPhysicalRoom().GetSubroom(item).AudioConfigs)
                            {
                                logicInputTriggerList.Add(new LogicInputPinVM
                                                                    (
                                                                        gpio,
                                                                        _kernel.GetDevice(gpio.IDofDevice).Name,
                                                                        item,
                                                                        config.Value,
                                                                        _kernel,
                                                                        _kernel.GetFirstPhysicalRoom().GetSubroom(item)));
                            }
                        }
                    }
                }

                AllPossibleLogicInputPinTriggerList = logicInputTriggerList;
                UpdateLogicPinTriggersList();
                this.RaisePropertyChanged("SelectedPinDescriptor");
            }
        }

        /// <summary>
        /// Method to show only pin with selected trigger to show
        /// </summary>
        private void UpdateLogicPinTriggersList()
        {
            // When no rows exist, LogicInputTriggerList keeps its previous value, and stays null
            // if it was never set.
            if (this.AllPossibleLogicInputPinTriggerList.Count > 0)
            {
                List<LogicInputPinVM> config = new List<LogicInputPinVM>();
                if (this.SelectedPinDescriptor != null)
                {
                    // The descriptor's pin number is one-based while the model's PinNumber is
                    // zero-based, hence the minus one; for example descriptor pin 3 matches model
                    // pin 2.
                    var selectedPinNumber = Convert.ToInt32(SelectedPinDescriptor.PinNumber);
                    if (AllPossibleLogicInputPinTriggerList.Any(x => x.PinName == this.SelectedPinDescriptor.PinName && x.PinNumber == (selectedPinNumber - 1)))
                    {
                        var returnList = AllPossibleLogicInputPinTriggerList.FindAll(x => x.PinName == this.SelectedPinDescriptor.PinName && x.PinNumber == (selectedPinNumber - 1));
                        foreach (var logicInputTrigger in returnList)
                        {
                            config.Add(logicInputTrigger);
                        }
                    }
                }

                LogicInputTriggerList = config;

                // The display row is only built the first time matching rows appear; later
                // selections leave it unchanged.
                if (LogicInputTriggerListForShow != null && LogicInputTriggerListForShow.Count() == 0 && config.Count() > 0)
                {
                    SetForShowPin();
                }
            }

            RaisePropertyChanged("LogicInputTriggerList");
        }


        private void SetForShowPin()
        {
            // just show first pin and config from list
            List<LogicInputPinVM> list = new List<LogicInputPinVM>();
            if (LogicInputTriggerList != null && LogicInputTriggerList.Count() > 0)
            {
                var gpio = LogicInputTriggerList.FirstOrDefault().Pin;
                list.Add(new LogicInputPinVM(gpio,
                                           _kernel.GetDeviceName(gpio.IDofDevice),
                                           LogicInputTriggerList.FirstOrDefault().FilteredSubroom,
                                           _config,
                                           _kernel,
                                           _kernel.GetFirstPhysicalRoom()));

                // The pin name and a number of 1000 mark this copy as the display row; 1000 is
                // outside the range the selection filter compares against.
                list[0].PinName = "DisplayPin";
                list[0].PinNumber = 1000;
                LogicInputTriggerListForShow = list;
            }

            RaisePropertyChanged("LogicInputTriggerListForShow");
        }
    }
}
