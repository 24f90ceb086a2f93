/*
 * Drives a dialog that lets the user pick unallocated channels of one kind, or beamforming
 * microphone devices, and commit them to a physical room. The constructor fixes which list is
 * active from the requested ChannelType and fills it through LoadDataGrid from the kernel. Each
 * list item's IsSelected changes are forwarded as NumItemsSelected notifications, and reading
 * NumItemsSelected is what raises SelectedChannelCountChanged. ValidateChannelNames checks
 * user-typed names and auto-names the remaining selected channels, so running it before
 * CommitSelections fills in the names that CommitSelections passes to the kernel.
 */
using Common;
using Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using ViewModelSupport;
using RmrProtocol_V10;

namespace ModelDialogs.ViewModel
{
    public class SingleChannelSelectorVM : ViewModelBase
    {
        #region constructors/privates
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private string _baseChannelName;
        /// <summary>
        /// Last count seen by NumItemsSelected; a fresh count is compared against it so
        /// SelectedChannelCountChanged fires only when the number actually changes.
        /// </summary>
        private int _numItemsSelected;
        /// <summary>
        /// Set only for non-beamformer modes; it is passed to the kernel when listing and
        /// allocating channels, and it also indexes the default base-name table.
        /// </summary>
        private EPhysicalComponentType _selectedChannelType;
        private ObservableCollection<ChannelObj> _availableChannels;
        /// <summary>
        /// Created only in beamformer mode and null otherwise; every enumeration of it sits behind
        /// a switch on _activeListType, so the null list is never walked in channel mode.
        /// </summary>
        private ObservableCollection<BeamformingMicObj> _availableBeamformers;
        private ChannelType _channelType;

        public SingleChannelSelectorVM(Kernel kernel, PhysicalRoom physRoom, ChannelType channelType)
        {
            _kernel = kernel;
            _physRoom = physRoom;
            _availableChannels = new ObservableCollection<ChannelObj>();
            _channelType = channelType;
            _activeListType = ActiveListType.channels;
            // Set once here and never changed in this class, so views bound to it always see true.
            ChannelsHaveLocation = true;

            // Beamformers use a separate list of devices rather than channels, so no component
            // type or base name is chosen for them.
            if (channelType == ChannelType.bfMics)
            {
                _activeListType = ActiveListType.beamformingMics;
                _availableBeamformers = new ObservableCollection<BeamformingMicObj>();
            }
            else
            {
                // Maps the dialog's ChannelType onto the kernel component type used for both
                // GetAvailableChannels and AllocateChannel; bfMics is handled above, so it has no
                // case here.
                switch (_channelType)
                {
                    case ChannelType.microphones:
                        _selectedChannelType = EPhysicalComponentType.eMic;
                        break;
                    case ChannelType.inputs:
                        _selectedChannelType = EPhysicalComponentType.eInput;
                        break;
                    case ChannelType.outputs:
                        _selectedChannelType = EPhysicalComponentType.eOutput;
                        break;
                    case ChannelType.telcos:
                        _selectedChannelType = EPhysicalComponentType.eTelco;
                        break;
                    case ChannelType.voip:
                        _selectedChannelType = EPhysicalComponentType.eVoIP;
                        break;
                }

                // The default base name is looked up by the component type's integer value, so the
                // table order must follow EPhysicalComponentType; the user can replace it through
                // BaseChannelName before auto-naming.
                _baseChannelName = Utahsystem.PhysicalComponentDefaultBaseName[(int)_selectedChannelType];
            }

            // Loading comes last because LoadDataGrid switches on the list type and uses the
            // component type, both of which are set above.
            LoadDataGrid();
        }
        #endregion

        #region publics
        public int NumItemsSelected
        {
            // Counts the selected items of the active list on every read; when the count differs
            // from the cached value it updates the cache and raises SelectedChannelCountChanged.
            // The event is therefore a side effect of whoever reads the property, including
            // bindings refreshed by RaisePropertyChanged and CommitSelections.
            get
            {
                int newCount = 0;
                switch (_activeListType)
                {
                    case ActiveListType.channels:
                        newCount = _availableChannels.Where(chanObj => chanObj.IsSelected == true).Count();
                        break;
                    case ActiveListType.beamformingMics:
                        newCount = _availableBeamformers.Where(bfObj => bfObj.IsSelected == true).Count();
                        break;
                }
                if (_numItemsSelected != newCount)
                {
                    _numItemsSelected = newCount;
                    if (SelectedChannelCountChanged != null)
                        SelectedChannelCountChanged();
                }

                return newCount;
            }
        }
        public int TotalItems
        {
            get
            {
                int count = 0;
                switch (_activeListType)
                {
                    case ActiveListType.channels:
                        count = _availableChannels.Count();
                        break;
                    case ActiveListType.beamformingMics:
                        count = _availableBeamformers.Count();
                        break;
                }

                return count;
            }
        }
        public string BaseChannelName
        {
            get
            {
                return _baseChannelName;
            }
            set
            {
                _baseChannelName = value;
            }
        }
        public ObservableCollection<ChannelObj> AvailableChannels
        {
            get
            {
                return _availableChannels;
            }
        }
        public ObservableCollection<BeamformingMicObj> AvailableBeamformers
        {
            get
            {
                return _availableBeamformers;
            }
        }
        public bool ChannelsHaveLocation {get; private set;}
        public Visibility AvailableChannelsListVisible
        {
            get
            {
                if (_activeListType == ActiveListType.channels)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }
        public Visibility AvailableBeamformersListVisible
        {
            get
            {
                if (_activeListType == ActiveListType.beamformingMics)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Hidden rather than Collapsed in beamformer mode, so the auto-naming panel keeps its
        /// layout space while invisible.
        /// </summary>
        public Visibility AutoNamingStackPanelVisible
        {
            get
            {
                if (_activeListType == ActiveListType.channels)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
        }
        #endregion

        #region commands
        private RelayCommand _selectAllBtnClickCommand;
        public ICommand SelectAllBtnClickCommand
        {
            get
            {
                // Created lazily on first read and cached; the can-execute predicate always
                // returns true, so the button is never disabled.
                _selectAllBtnClickCommand = _selectAllBtnClickCommand ?? new RelayCommand(param => this.SelectAllChannels(),
                                                           param => true);
                return _selectAllBtnClickCommand;
            }
        }
        private RelayCommand _unselectAllBtnClickCommand;
        public ICommand UnselectAllBtnClickCommand
        {
            get
            {
                _unselectAllBtnClickCommand = _unselectAllBtnClickCommand ?? new RelayCommand(param => this.UnselectAllChannels(),
                                                           param => true);
                return _unselectAllBtnClickCommand;
            }
        }
        private RelayCommand _applyToAllUnnamedCommand;
        public ICommand ApplyToAllUnnamedCommand
        {
            get
            {
                // Passing false keeps whatever base name the user typed into BaseChannelName
                // instead of resetting it to the default.
                _applyToAllUnnamedCommand = _applyToAllUnnamedCommand ?? new RelayCommand(param => this.NameAllUnnamed(false),
                                                           param => true);
                return _applyToAllUnnamedCommand;
            }
        }
        #endregion

        #region publics
        /// <summary>
        /// Checks each selected channel that already has a name, comparing in lower case. The name
        /// must match the generic name pattern, must not equal any existing component name in the
        /// room, and must not repeat another selected channel's name. The first failure shows a
        /// message box and returns false without naming anything; for example, two selected
        /// channels named Stage and stage trip the duplicate check on the second. On success, the
        /// remaining selected unnamed channels get names built from the default base name.
        /// </summary>
        public bool ValidateChannelNames()
        {
            List<string> componentNames = new List<string>();
            foreach (string componentName in _physRoom.GetAllComponentNames())
            {
                componentNames.Add(componentName.ToLower());
            }
            List<string> newNamesList = new List<string>();
            Regex nameRegex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
            foreach (ChannelObj chan in _availableChannels)
            {
                if (chan.IsSelected && (!string.IsNullOrEmpty(chan.Name)))
                {
                    string lowerName = chan.Name.ToLower();
                    if (!nameRegex.IsMatch(lowerName))
                    {
                        MessageBox.Show(Common.Properties.Resources.ChannelNameErrDlgInvalidChars + chan.Name,
                                        Common.Properties.Resources.ChannelNameErrDlgTitle);
                        return false;
                    }
                    else if (componentNames.Contains(lowerName))
                    {
                        MessageBox.Show(Common.Properties.Resources.ChannelNameErrDlgNameAlreadyExists + chan.Name,
                                        Common.Properties.Resources.ChannelNameErrDlgTitle);
                        return false;
                    }
                    else if (!newNamesList.Contains(lowerName))
                    {
                        newNamesList.Add(lowerName);
                    }
                    else
                    {
                        MessageBox.Show(Common.Properties.Resources.ChannelNameErrDlgDuplicateName + chan.Name,
                                        Common.Properties.Resources.ChannelNameErrDlgTitle);
                        return false;
                    }
                }
            }
            // Auto-naming runs only after every check has passed, and it resets the base name to
            // the default, discarding any custom base name.
            NameAllUnnamed(true);
            return true;
        }
        /// <summary>
        /// Allocates every selected item of the active list in the kernel. It returns immediately
        /// when nothing is selected, and reading NumItemsSelected here can itself raise
        /// SelectedChannelCountChanged.
        /// </summary>
        public void CommitSelections(Subroom subroom)
        {
            if (NumItemsSelected == 0)
                return;

            switch (_activeListType)
            {
                case ActiveListType.channels:
                    {
                        foreach (ChannelObj chanObj in _availableChannels)
                        {
                            if (chanObj.IsSelected)
                            {
                                // Each channel is placed one unit inside the subroom's top-left
                                // corner; the coordinates are truncated to int before 1 is added,
                                // so a corner at (10.7, 4.2) gives (11, 5). The channel's current
                                // Name is passed as it is, so unnamed channels stay unnamed unless
                                // ValidateChannelNames ran first.
                                _kernel.AllocateChannel(_selectedChannelType, chanObj.DevConnectorType, _physRoom.ID, chanObj.ID,
                                                        chanObj.ConnectorIndex, chanObj.Name, (int)subroom.TopLeft.X + 1,
                                                        (int)subroom.TopLeft.Y + 1, default(PlinkDeviceInfo.PlinkProductID));
                            }
                        }
                    }
                    break;
                case ActiveListType.beamformingMics:
                    {
                        foreach (BeamformingMicObj bfObj in _availableBeamformers)
                        {
                            if (bfObj.IsSelected)
                            {
                                // Beamforming devices are placed at the same offset corner as
                                // channels.
                                _kernel.AllocatePLinkDeviceToPhysRoom(bfObj.ID, _physRoom.ID, (int)subroom.TopLeft.X + 1, (int)subroom.TopLeft.Y + 1, false);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Raised from the NumItemsSelected getter, not from selection changes themselves, so
        /// listeners hear about a change only once something reads that property.
        /// </summary>
        public event SelectedCountChanged SelectedChannelCountChanged;
        public delegate void SelectedCountChanged();
        #endregion

        #region privates
        private enum ActiveListType { channels, beamformingMics, procBlock, faders }
        /// <summary>
        /// Rebuilds the active list from the kernel. Handlers on the old items are removed before
        /// Clear so discarded items stop forwarding IsSelected changes, and each new item is
        /// subscribed so its selection updates NumItemsSelected. The notifications at the end make
        /// bound views re-read the counts and the list.
        /// </summary>
        private void LoadDataGrid()
        {
            switch (_activeListType)
            {
                case ActiveListType.channels:
                    {
                        if(_availableChannels.Count() > 0)
                        {
                            foreach(ChannelObj chanObj in _availableChannels)
                            {
                                chanObj.PropertyChanged -= myObj_PropertyChanged;
                            }
                            _availableChannels.Clear();
                        }
                        List<Kernel.AvailableChannelDescriptor> channelDescriptorList = _kernel.GetAvailableChannels(_selectedChannelType);
                        // A null descriptor list from the kernel leaves the channel list empty.
                        if(channelDescriptorList != null)
                        {
                            foreach(Kernel.AvailableChannelDescriptor descriptor in channelDescriptorList)
                            {
                                ChannelObj chanObj = new ChannelObj(descriptor);
                                chanObj.PropertyChanged += myObj_PropertyChanged;
                                _availableChannels.Add(chanObj);
                            }
                        }
                    }
                    break;
                case ActiveListType.beamformingMics:
                    {
                        if (_availableBeamformers.Count() > 0)
                        {
                            foreach (BeamformingMicObj bfObj in _availableBeamformers)
                            {
                                bfObj.PropertyChanged -= myObj_PropertyChanged;
                            }
                            _availableBeamformers.Clear();
                        }
                        List<RmrProtocol_V10.IPLinkDeviceProps> plinkList =
                            _kernel.GetAvailablePLinkDevices(RmrProtocol_V10.PlinkDeviceInfo.PlinkProductID.eLMA1M4_PT_Mic);
                        foreach (RmrProtocol_V10.IPLinkDeviceProps plinkProps in plinkList)
                        {
                            BeamformingMicObj bfObj = new BeamformingMicObj(_kernel.GetOwningDevice(plinkProps.ModelID), plinkProps);
                            bfObj.PropertyChanged += myObj_PropertyChanged;
                            _availableBeamformers.Add(bfObj);
                        }
                    }
                    break;
            }

            RaisePropertyChanged("NumItemsSelected");
            RaisePropertyChanged("TotalItems");
            RaisePropertyChanged("AvailableChannels");
        }
        /// <summary>
        /// Sets IsSelected on every item of the active list; each change already raises
        /// NumItemsSelected through myObj_PropertyChanged, and one more notification follows at the
        /// end.
        /// </summary>
        private void SelectAllChannels()
        {
            switch (_activeListType)
            {
                case ActiveListType.channels:
                    {
                        foreach (ChannelObj chanObj in _availableChannels)
                        {
                            chanObj.IsSelected = true;
                        }
                    }
                    break;
                case ActiveListType.beamformingMics:
                    {
                        foreach (BeamformingMicObj bfObj in _availableBeamformers)
                        {
                            bfObj.IsSelected = true;
                        }
                    }
                    break;
            }

            RaisePropertyChanged("NumItemsSelected");
        }
        /// <summary>
        /// Mirror of SelectAllChannels, clearing IsSelected on every item of the active list.
        /// </summary>
        private void UnselectAllChannels()
        {
            switch (_activeListType)
            {
                case ActiveListType.channels:
                    {
                        foreach (ChannelObj chanObj in _availableChannels)
                        {
                            chanObj.IsSelected = false;
                        }
                    }
                    break;
                case ActiveListType.beamformingMics:
                    {
                        foreach (BeamformingMicObj bfObj in _availableBeamformers)
                        {
                            bfObj.IsSelected = false;
                        }
                    }
                    break;
            }

            RaisePropertyChanged("NumItemsSelected");
        }
        /// <summary>
        /// Gives each selected channel with an empty name the next free name of the form base_NNN,
        /// counting from 1 and padding to three digits: 1 gives _001, 42 gives _042, and 1000 gives
        /// _1000. A candidate is skipped if it matches an existing room component or a name already
        /// in the list, compared case-sensitively. The counter carries over between channels, so
        /// with base B and B_001 taken, the first two unnamed channels receive B_002 and B_003.
        /// </summary>
        private void NameAllUnnamed(bool useDefaultComponentName)
        {
            if (useDefaultComponentName)
            {
                // With true, the user's base name is overwritten by the default for the component
                // type.
                _baseChannelName = Utahsystem.PhysicalComponentDefaultBaseName[(int)_selectedChannelType];
            }
            int counter = 1;

            //Get the list of already defined component names from the room
            List<string> componentNames = new List<string>(_physRoom.GetAllComponentNames());
            // Holds the names taken at the start of the pass; names assigned during the loop are
            // not added, but the rising counter keeps them from repeating.
            var alreadyListedNames = new List<string>();
            foreach (var chanObj in _availableChannels)
            {
                if(chanObj.Name != "")
                {
                    alreadyListedNames.Add(chanObj.Name);
                }
            }

            foreach (ChannelObj chan in _availableChannels)
            {
                if ((chan.Name.Length == 0) && (chan.IsSelected))
                {
                    string trialName;
                    do //A name was found when this do-while was left
                    {
                        trialName = _baseChannelName + "_" + ((counter < 10) ? "00" : ((counter < 100) ? "0" : "")) + (counter++).ToString();
                    } while (componentNames.Contains(trialName) || alreadyListedNames.Contains(trialName));

                    chan.Name = trialName;
                }
            }
        }
        #endregion

        #region endRequested

        public event EventHandler RequestClose;

        void OnRequestClose()
        {
            //Event triggering
            EventHandler handler = RequestClose;

            //If not null, then fire event.
            handler?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region eventHandlers
        /// <summary>
        /// Forwards only IsSelected changes of list items, as a NumItemsSelected notification;
        /// other item property changes are ignored.
        /// </summary>
        private void myObj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                RaisePropertyChanged("NumItemsSelected");
            }
        }
        #endregion
        #region members
        /// <summary>
        /// Selects the dialog mode in the constructor: bfMics picks the beamformer list, and each
        /// other value maps onto a component type.
        /// </summary>
        public enum ChannelType { microphones = 0, bfMics, inputs, outputs, telcos, voip };
        public enum SelectorDialogType { channels = 0, deviceResources };

        /// <summary>
        /// Decides which of the two lists every count, command and commit works on; it is assigned
        /// only in the constructor.
        /// </summary>
        private ActiveListType _activeListType;
        #endregion
    }
}
