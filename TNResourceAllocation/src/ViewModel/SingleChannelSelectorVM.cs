/*
 * Lets the user pick free channels, or free beamforming microphones, for a physical room, name the
 * picked channels, and allocate them through the kernel. The constructor chooses which list is
 * active from the ChannelType, maps it to a component type and default base name, and then
 * LoadDataGrid fills that list from the kernel. Each item's PropertyChanged is hooked, so
 * selection changes re-raise NumItemsSelected, whose getter in turn fires
 * SelectedChannelCountChanged. ValidateChannelNames also gives every unnamed selected channel a
 * generated name, so running it before CommitSelections means each allocated channel carries a
 * name.
 */
namespace TNResourceAllocation.ViewModel
{
    using Common;
    using Model;
    using RoomRWrappers;
    using RoomRWrappers.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Input;
    using ViewModelSupport;
    using PhysicalComponentType = RmrProtocol_V10.EPhysicalComponentType;

    public class SingleChannelSelectorVM : ViewModelBase
    {
        // Fields
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        /// <summary>
        /// Prefix for generated names. It starts as the default for the component type, can be
        /// overwritten through BaseChannelName, and is reset to the default again by
        /// ValidateChannelNames.
        /// </summary>
        private string _baseChannelName;
        /// <summary>
        /// Last count returned by NumItemsSelected, kept only to detect a change and fire
        /// SelectedChannelCountChanged once per change.
        /// </summary>
        private int _numItemsSelected;
        private readonly PhysicalComponentType _selectedChannelType;
        private ObservableCollection<ChannelObj> _availableChannels;
        /// <summary>
        /// Created only for ChannelType.bfMics; for every other type it stays null, and so does
        /// AvailableBeamformers.
        /// </summary>
        private ObservableCollection<BeamformingMicObj> _availableBeamformers;
        private readonly ChannelType _channelType;
        /// <summary>
        /// Decides which collection every method and property works on; it is set only in the
        /// constructor.
        /// </summary>
        private readonly ActiveListType _activeListType;
        private RelayCommand _selectAllBtnClickCommand;
        private RelayCommand _unselectAllBtnClickCommand;
        private RelayCommand _applyToAllUnnamedCommand;

        // Constructors
        public SingleChannelSelectorVM(Kernel kernel, PhysicalRoom physRoom, ChannelType channelType)
        {
            _kernel = kernel;
            _physRoom = physRoom;
            _availableChannels = new ObservableCollection<ChannelObj>();
            _channelType = channelType;
            _activeListType = ActiveListType.channels;
            ChannelsHaveLocation = true;

            // Beamforming microphones use a separate list and leave the channel type and base name
            // unset.
            if (channelType == ChannelType.bfMics)
            {
                _activeListType = ActiveListType.beamformingMics;
                _availableBeamformers = new ObservableCollection<BeamformingMicObj>();
            }
            else
            {
                switch (_channelType)
                {
                    case ChannelType.microphones:
                        _selectedChannelType = PhysicalComponentType.Microphone;
                        break;
                    case ChannelType.inputs:
                        _selectedChannelType = PhysicalComponentType.LineInput;
                        break;
                    case ChannelType.outputs:
                        _selectedChannelType = PhysicalComponentType.Output;
                        break;
                    case ChannelType.telcos:
                        _selectedChannelType = PhysicalComponentType.Telco;
                        break;
                    case ChannelType.voip:
                        _selectedChannelType = PhysicalComponentType.VOIP;
                        break;
                }
                // The default base-name table is indexed by the component type's integer value.
                _baseChannelName = Utahsystem.PhysicalComponentDefaultBaseName[(int)_selectedChannelType];
            }

            // Must run last, because loading reads _activeListType and _selectedChannelType, which
            // are set above.
            LoadDataGrid();
        }

        // Methods
        public bool ValidateChannelNames()
        {
            List<string> existingNames = new List<string>();
            List<string> newNames;
            Regex nameRegex;

            // Room names are lowercased so the checks below are case-insensitive.
            foreach (string name in _physRoom.GetAllComponentNames())
            {
                existingNames.Add(name.ToLower());
            }

            newNames = new List<string>();
            nameRegex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);

            foreach (ChannelObj chanObj in _availableChannels)
            {
                // Unnamed selections are skipped here; they receive generated names at the end.
                // Beamformers are never checked.
                if (chanObj.IsSelected && !string.IsNullOrEmpty(chanObj.Name))
                {
                    string lowerName = chanObj.Name.ToLower();

                    // The regex is matched against the lowercased name, so it only needs to accept
                    // lowercase letters.
                    if (!nameRegex.IsMatch(lowerName))
                    {
                        MessageBox.Show(Properties.Resources.ChannelNameErrDlgInvalidChars + chanObj.Name, Properties.Resources.ChannelNameErrDlgTitle);
                        return false;
                    }

                    if (existingNames.Contains(lowerName))
                    {
                        MessageBox.Show(Properties.Resources.ChannelNameErrDlgNameAlreadyExists + chanObj.Name, Properties.Resources.ChannelNameErrDlgTitle);
                        return false;
                    }

                    // Catches two selections in this dialog with the same name; for example
                    // "Mic_001" and "mic_001" both selected fail on the second.
                    if (!newNames.Contains(lowerName))
                    {
                        newNames.Add(lowerName);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.ChannelNameErrDlgDuplicateName + chanObj.Name, Properties.Resources.ChannelNameErrDlgTitle);
                        return false;
                    }
                }
            }

            // Reached only when every named selection passed. The true argument resets the base
            // name to the default, so a prefix typed into BaseChannelName is not used here.
            NameAllUnnamed(true);
            return true;
        }

        public void CommitSelections(Subroom subroom)
        {
            // Reading this property recounts and may fire SelectedChannelCountChanged.
            if (NumItemsSelected == 0)
            {
                return;
            }

            if (_activeListType == ActiveListType.channels)
            {
                foreach (ChannelObj chanObj in _availableChannels)
                {
                    if (chanObj.IsSelected)
                    {
                        // The position is the subroom's top-left corner cast to int and shifted by
                        // one on each axis; for example TopLeft (3.7, 2.0) gives (4, 3).
                        _kernel.AllocateChannel(_selectedChannelType, chanObj.DevConnectorType, _physRoom.ID, chanObj.ID, chanObj.ConnectorIndex, chanObj.Name,
                            (int)subroom.TopLeft.X + 1, (int)subroom.TopLeft.Y + 1, Common.Devices.PlinkDeviceInfo.PlinkProductID.None, 0u, 0, 0u, 0u);
                    }
                }
            }
            else if (_activeListType == ActiveListType.beamformingMics)
            {
                foreach (BeamformingMicObj bfObj in _availableBeamformers)
                {
                    if (bfObj.IsSelected)
                    {
                        // The beamformer is placed at the same shifted subroom corner as channels.
                        _kernel.AllocatePLinkDeviceToPhysRoom(bfObj.ID, _physRoom.ID, (int)subroom.TopLeft.X + 1, (int)subroom.TopLeft.Y + 1, false);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the active list from the kernel and refreshes the bound counts.
        /// </summary>
        private void LoadDataGrid()
        {
            if (_activeListType == ActiveListType.channels)
            {
                if (_availableChannels.Count() > 0)
                {
                    foreach (ChannelObj chanObj in _availableChannels)
                    {
                        // Handlers are removed before clearing so dropped items no longer raise
                        // NumItemsSelected.
                        chanObj.PropertyChanged -= myObj_PropertyChanged;
                    }
                    _availableChannels.Clear();
                }

                // The kernel lists a device's free connectors by their scan kinds: its microphones
                // as SCANMIC, its outputs as SCANLINE.
                PhysicalComponentType scanType = _selectedChannelType == PhysicalComponentType.Microphone ? PhysicalComponentType.SCANMIC
                    : _selectedChannelType == PhysicalComponentType.Output ? PhysicalComponentType.SCANLINE : _selectedChannelType;
                List<Kernel.AvailableChannelDescriptor> descriptors = _kernel.GetAvailableChannels(scanType);
                // A null result from the kernel leaves the channel list empty.
                if (descriptors != null)
                {
                    foreach (Kernel.AvailableChannelDescriptor descriptor in descriptors)
                    {
                        ChannelObj chanObj = new ChannelObj(descriptor);
                        chanObj.PropertyChanged += myObj_PropertyChanged;
                        _availableChannels.Add(chanObj);
                    }
                }
            }
            else if (_activeListType == ActiveListType.beamformingMics)
            {
                if (_availableBeamformers.Count() > 0)
                {
                    foreach (BeamformingMicObj bfObj in _availableBeamformers)
                    {
                        bfObj.PropertyChanged -= myObj_PropertyChanged;
                    }
                    _availableBeamformers.Clear();
                }

                foreach (IPLinkDeviceProps props in _kernel.GetAvailablePLinkDevices(Common.Devices.PlinkDeviceInfo.PlinkProductID.BeamformingMic))
                {
                    // Each beamformer is wrapped together with the device that owns it, looked up
                    // by the beamformer's ID.
                    BeamformingMicObj bfObj = new BeamformingMicObj(_kernel.GetOwningDevice(props.ID), props);
                    bfObj.PropertyChanged += myObj_PropertyChanged;
                    _availableBeamformers.Add(bfObj);
                }
            }

            // Announced once after the rebuild so bound counts and the list refresh together.
            RaisePropertyChanged("NumItemsSelected");
            RaisePropertyChanged("TotalItems");
            RaisePropertyChanged("AvailableChannels");
        }

        private void SelectAllChannels()
        {
            if (_activeListType == ActiveListType.channels)
            {
                foreach (ChannelObj chanObj in _availableChannels)
                {
                    chanObj.IsSelected = true;
                }
            }
            else if (_activeListType == ActiveListType.beamformingMics)
            {
                foreach (BeamformingMicObj bfObj in _availableBeamformers)
                {
                    bfObj.IsSelected = true;
                }
            }
            // Raised once after the loop, whatever the items themselves report.
            RaisePropertyChanged("NumItemsSelected");
        }

        private void UnselectAllChannels()
        {
            if (_activeListType == ActiveListType.channels)
            {
                foreach (ChannelObj chanObj in _availableChannels)
                {
                    chanObj.IsSelected = false;
                }
            }
            else if (_activeListType == ActiveListType.beamformingMics)
            {
                foreach (BeamformingMicObj bfObj in _availableBeamformers)
                {
                    bfObj.IsSelected = false;
                }
            }
            RaisePropertyChanged("NumItemsSelected");
        }

        /// <summary>
        /// Fills in names only for channels that are selected and still unnamed; named or
        /// unselected channels keep their names.
        /// </summary>
        private void NameAllUnnamed(bool useDefaultComponentName)
        {
            // The ApplyToAllUnnamed command passes false so a user-edited BaseChannelName is used;
            // validation passes true.
            if (useDefaultComponentName)
            {
                _baseChannelName = Utahsystem.PhysicalComponentDefaultBaseName[(int)_selectedChannelType];
            }

            // One counter is shared by all channels, so generated numbers only rise and never
            // repeat within a call.
            int index = 1;
            List<string> existingNames = _physRoom.GetAllComponentNames();
            List<string> usedNames = new List<string>();

            // Names already present in this dialog are collected first so generated names avoid
            // them.
            foreach (ChannelObj chanObj in _availableChannels)
            {
                if (!string.IsNullOrEmpty(chanObj.Name))
                {
                    usedNames.Add(chanObj.Name);
                }
            }

            foreach (ChannelObj chanObj in _availableChannels)
            {
                if (string.IsNullOrEmpty(chanObj.Name) && chanObj.IsSelected)
                {
                    string newName;
                    // Builds base + "_" + index padded to three digits; with base "Mic" and
                    // "Mic_001" already in the room, the first unnamed channel gets "Mic_002" and
                    // the next "Mic_003". From 100 on no padding is added ("Mic_100"). This check,
                    // unlike validation, compares case-sensitively.
                    do
                    {
                        newName = _baseChannelName + "_";
                        if (index < 10)
                        {
                            newName += "00";
                        }
                        else if (index < 100)
                        {
                            newName += "0";
                        }
                        newName = newName + index++;
                    } while (existingNames.Contains(newName) || usedNames.Contains(newName));

                    chanObj.Name = newName;
                }
            }
        }

        private void OnRequestClose()
        {
            // The handler is copied to a local first so an unsubscribe between the null check and
            // the call cannot cause a null call.
            EventHandler handler = RequestClose;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void myObj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only selection changes affect the count; other property changes are ignored.
            if (e.PropertyName == "IsSelected")
            {
                RaisePropertyChanged("NumItemsSelected");
            }
        }

        // Properties
        public int NumItemsSelected
        {
            // Recomputed on every read rather than cached. The change event fires when this getter
            // is read, for example by a binding after RaisePropertyChanged, not at the moment an
            // item's selection changes.
            get
            {
                int count = 0;
                if (_activeListType == ActiveListType.channels)
                {
                    count = _availableChannels.Where(chanObj => chanObj.IsSelected).Count();
                }
                else if (_activeListType == ActiveListType.beamformingMics)
                {
                    count = _availableBeamformers.Where(bfObj => bfObj.IsSelected).Count();
                }

                // Fires only when the count differs from the previous read, so repeated reads with
                // the same count fire nothing.
                if (_numItemsSelected != count)
                {
                    _numItemsSelected = count;
                    if (SelectedChannelCountChanged != null)
                    {
                        SelectedChannelCountChanged();
                    }
                }
                return count;
            }
        }

        public int TotalItems
        {
            get
            {
                if (_activeListType == ActiveListType.channels)
                {
                    return _availableChannels.Count();
                }
                if (_activeListType == ActiveListType.beamformingMics)
                {
                    return _availableBeamformers.Count();
                }
                // Other list kinds report no items.
                return 0;
            }
        }

        /// <summary>
        /// Setting this raises no change notification; its value is used the next time unnamed
        /// channels are named.
        /// </summary>
        public string BaseChannelName
        {
            get { return _baseChannelName; }
            set { _baseChannelName = value; }
        }

        public ObservableCollection<ChannelObj> AvailableChannels
        {
            get { return _availableChannels; }
        }

        public ObservableCollection<BeamformingMicObj> AvailableBeamformers
        {
            get { return _availableBeamformers; }
        }

        /// <summary>
        /// Always true; the constructor sets it and nothing else here changes it.
        /// </summary>
        public bool ChannelsHaveLocation { get; private set; }

        public Visibility AvailableChannelsListVisible
        {
            get
            {
                if (_activeListType == ActiveListType.channels)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public Visibility AvailableBeamformersListVisible
        {
            get
            {
                if (_activeListType == ActiveListType.beamformingMics)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hidden rather than Collapsed keeps the panel's layout space reserved while the
        /// beamformer list is shown.
        /// </summary>
        public Visibility AutoNamingStackPanelVisible
        {
            get
            {
                if (_activeListType == ActiveListType.channels)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Each command is created on first read and reused afterwards; it can always execute.
        /// </summary>
        public ICommand SelectAllBtnClickCommand
        {
            get
            {
                if (_selectAllBtnClickCommand == null)
                {
                    _selectAllBtnClickCommand = new RelayCommand(param => SelectAllChannels(), param => true);
                }
                return _selectAllBtnClickCommand;
            }
        }

        public ICommand UnselectAllBtnClickCommand
        {
            get
            {
                if (_unselectAllBtnClickCommand == null)
                {
                    _unselectAllBtnClickCommand = new RelayCommand(param => UnselectAllChannels(), param => true);
                }
                return _unselectAllBtnClickCommand;
            }
        }

        public ICommand ApplyToAllUnnamedCommand
        {
            get
            {
                if (_applyToAllUnnamedCommand == null)
                {
                    _applyToAllUnnamedCommand = new RelayCommand(param => NameAllUnnamed(false), param => true);
                }
                return _applyToAllUnnamedCommand;
            }
        }

        // events
        public delegate void SelectedCountChanged();

        /// <summary>
        /// Raised from the NumItemsSelected getter whenever the recomputed count changes.
        /// </summary>
        public event SelectedCountChanged SelectedChannelCountChanged;

        public event EventHandler RequestClose;

        // private enums
        private enum ActiveListType
        {
            channels = 0,
            beamformingMics = 1,
            procBlock = 2,
            faders = 3
        }

        /// <summary>
        /// bfMics switches the dialog to the beamformer list; every other value maps to a physical
        /// component type in the constructor.
        /// </summary>
        public enum ChannelType
        {
            microphones,
            bfMics,
            inputs,
            outputs,
            telcos,
            voip,
        }

        public enum SelectorDialogType
        {
            channels = 0,
            deviceResources = 1
        }
    }
}
