/*
 * Backs the view-filter dialog: it edits a working copy of the caller's PCViewFilter and copies it
 * back only when the apply command runs. The constructor sets each category's display visibility
 * on the caller's filter, builds the working copy from it and derives the initial state of the
 * individual-resources box. Category check boxes bind to nullable properties that read and write
 * the ThreeState of the matching ConcreteRoutable in the working copy. Apply validates the copy,
 * copies it into the caller's filter, raises FilterChanged when that copy reports a change, then
 * requests that the dialog close.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Common;
using ViewModelSupport;
using Common.Dialogs;
using Common.Helpers;
using static PCViewFilterProj.ViewModel.PCViewFilter;

namespace PCViewFilterProj.ViewModel
{
    public class PCViewFilterVM : ViewModelBase
    {
        /// <summary>
        /// Raised after a valid filter has been copied into the caller's filter and CopyViewFilter
        /// returned true.
        /// </summary>
        public delegate void FilterChangedDelegate();
        public event FilterChangedDelegate FilterChanged;

        /// <summary>
        /// The caller's filter; it receives the dialog's edits only in ApplyFilter.
        /// </summary>
        PCViewFilter _vf = null;

        /// <summary>
        /// Holds the dialog's edits; the bound properties read and write this copy.
        /// </summary>
        PCViewFilter _workingViewFilter = null;

        /// <summary>
        /// Last state read by the DanteChannels getter; the setter makes its choice from this
        /// value.
        /// </summary>
        PCViewFilter.TNFilterState _danteChannelsState;

        /// <summary>
        /// Whether the groups section appears in the dialog; fixed by the constructor argument.
        /// </summary>
        Visibility _displayGroups;
        bool _canFilterGroups = false;   //true if the current canvas has groups on it

        /// <summary>
        /// False means every individual resource category is hidden.
        /// </summary>
        bool _showIndividualResources = false;

        RelayCommand _applyFilterCmnd;
        RelayCommand _showAllCommand;
        RelayCommand _closeCommand;

        /// <summary>
        /// vf is only read here; the same object is stored in _vf and gets the display flags, not a
        /// copy.
        /// </summary>
        public PCViewFilterVM(ref PCViewFilter vf, bool canFilterGroups,
                                                    bool displayGroups = true,
                                                    bool displayOutput = true,
                                                    bool displayMicrophone = true,
                                                    bool displayProcBlk = true,
                                                    bool displayFader = true,
                                                    bool displayTelco = true,
                                                    bool displayVoip = true,
                                                    bool displayUSB = true,
                                                    bool displayDante = true,
                                                    bool displaySkype = true,
                                                    bool displayBluetooth = true,
                                                    bool displaySRSubmix = true)
        {
            _vf = vf;
            _displayGroups = displayGroups ? Visibility.Visible : Visibility.Collapsed;
            // Display flags go onto the caller's filter before the working copy is built from it
            // below.
            _vf.DisplayOutput = displayOutput ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayMicrophone = displayMicrophone ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayProcBlk = displayProcBlk ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayFader = displayFader ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayTelco = displayTelco ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayVoip = displayVoip ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplaySkype = displaySkype ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayUSB = displayUSB ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayDante = displayDante ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplayBluetooth = displayBluetooth ? Visibility.Visible : Visibility.Collapsed;
            _vf.DisplaySRSubmix = displaySRSubmix ? Visibility.Visible : Visibility.Collapsed;

            // Both filters forward device list changes to DeviceListChangedHandler, so DeviceObjs
            // refreshes whichever of them raises the event.
            _vf.DeviceObjsChangedEvent += new DeviceObjsChanged(this.DeviceListChangedHandler);

            _canFilterGroups = canFilterGroups;

            _workingViewFilter = new PCViewFilter(vf);

            // Starts unchecked only when no category is fully active and every Dante channel is
            // filtered; any other mix starts it checked.
            if (!_vf.AllMicActive && !_vf.AllOutputActive && !_vf.AllProcBlkActive && !_vf.AllFaderActive && !_vf.AllTelcoActive && !_vf.AllVoipActive && !_vf.AllSkypeActive && !_vf.AllUSBActive && !_vf.AllBluetoothActive && !_vf.AllSRSubmixActive && _vf.GetDanteFilterState() == PCViewFilter.TNFilterState.allFiltered)
                { _showIndividualResources = false; }
            else { _showIndividualResources = true; }

            // Routes the Dante category's current three-state value through the Dante setter,
            // which writes it to the working filter and raises DanteChannels and Dante.
            Dante = _workingViewFilter.RoutableFilter[ConcreteRoutableType.Dante].ThreeState;

            _workingViewFilter.DeviceObjsChangedEvent += new DeviceObjsChanged(DeviceListChangedHandler);
        }

        public bool CanFilterGroups => _canFilterGroups;

        /// <summary>
        /// The group-members option is enabled only when the canvas can filter groups and both
        /// groups and individual resources are shown.
        /// </summary>
        public bool EnableShowGroupMembers
        {
            get
            {
                if(CanFilterGroups == false)
                {
                    return false;
                }

                else
                {
                    return ShowGroups && ShowIndividualResources;
                }
            }
        }

        public bool ShowGroups
        {
            get { return _workingViewFilter.ShowGroups; }
            // Changing groups also resets ShowGroupMembers to true, which is why all three
            // dependent properties are raised.
            set
            {
                _workingViewFilter.ShowGroups = value;
                _workingViewFilter.ShowGroupMembers = true;
                RaisePropertyChanged("ShowGroups");
                RaisePropertyChanged("EnableShowGroupMembers");
                RaisePropertyChanged("ShowGroupMembers");
            }
        }

        public bool ShowIndividualResources
        {
            get { return _showIndividualResources; }
            set
            {
                // The equality guard matters: ShowAll(false) sets this property to true again, and
                // because the field is already true that inner set does nothing.
                if (value != _showIndividualResources)
                {
                    _showIndividualResources = value;

                    // Checking restores every category and device without touching the group
                    // setting; unchecking turns every category off.
                    if (_showIndividualResources)
                    {
                        ShowAll(false);   //don't change the group state when checking this box                        
                    }
                    else
                    {
                        ClearAllIndividualResources();
                    }

                    RaisePropertyChanged("");   //just raise the event for all properties.  This way it is completely refreshed

                }
            }
        }

        public bool ShowGroupMembers
        {
            get { return _workingViewFilter.ShowGroupMembers; }
            set
            {
                // Writes and notifies only on a real change.
                if (value != _workingViewFilter.ShowGroupMembers)
                {
                    _workingViewFilter.ShowGroupMembers = value;
                    RaisePropertyChanged("ShowGroupMembers");
                }
            }
        }

        /// <summary>
        /// These are the working filter's own ConcreteRoutable objects, so checks made through this
        /// list change it directly.
        /// </summary>
        public List<ConcreteRoutable> RoutableFilters => _workingViewFilter.RoutableFilter.ConcreteTypes;

        public Visibility DisplayGroups => _displayGroups;

        /// <summary>
        /// Was the Display Dante Channels check box checked or un-checked.
        /// It gets complicated because it is a three state box.
        /// </summary>
        public bool? DanteChannels
        {
            get
            {
                // Mapping: allFiltered gives false, allUnFiltered gives true, and mixed or any
                // other state gives null for the indeterminate box.
                _danteChannelsState = _workingViewFilter.GetDanteFilterState();

                switch (_danteChannelsState)
                {
                    case PCViewFilter.TNFilterState.allFiltered:
                        return false;

                    case PCViewFilter.TNFilterState.allUnFiltered:
                        return true;

                    case PCViewFilter.TNFilterState.mixed:
                        return null;

                    default:
                        return null;
                }
            }
            set
            {
                // The value the checkbox sends is ignored: if every Dante channel was filtered
                // when the getter last ran, the category is turned on, otherwise it is
                // cleared. This depends on the getter having run first, which sets
                // _danteChannelsState.
                if (_danteChannelsState == PCViewFilter.TNFilterState.allFiltered)
                {
                    Dante = true;
                }
                else
                {
                    Dante = false;
                }

                RaisePropertyChanged("DanteChannels");
                RaisePropertyChanged("Dante");
            }
        }

        /// <summary>
        /// Each category property reads and writes ThreeState on the matching entry of the working
        /// filter; setting a non-null value switches every member of that category on or off, and a
        /// partly checked category reads back as null.
        /// </summary>
        public bool? Microphone
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Microphone].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Microphone].ThreeState = value;
                RaisePropertyChanged("Microphone");
            }
        }

        public bool? ProcBlk
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.ProcBlk].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.ProcBlk].ThreeState = value;
                RaisePropertyChanged("ProcBlk");
            }
        }

        public bool? Fader
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Fader].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Fader].ThreeState = value;
                RaisePropertyChanged("Fader");
            }
        }

        public bool? Telco
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Telco].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Telco].ThreeState = value;
                RaisePropertyChanged("Telco");
            }
        }

        public bool? Bluetooth
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Bluetooth].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Bluetooth].ThreeState = value;
                RaisePropertyChanged("Bluetooth");
            }
        }

        public bool? SRSubmix
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.SRSubmix].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.SRSubmix].ThreeState = value;
                RaisePropertyChanged("SRSubmix");
            }
        }

        public bool? Voip
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Voip].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Voip].ThreeState = value;
                RaisePropertyChanged("Voip");
            }
        }

        public bool? Skype
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Skype].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Skype].ThreeState = value;
                RaisePropertyChanged("Skype");
            }
        }

        public bool? USB
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.USB].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.USB].ThreeState = value;
                RaisePropertyChanged("USB");
            }
        }

        public bool? Output
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Output].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Output].ThreeState = value;
                RaisePropertyChanged("Output");
            }
        }

        public bool? Dante
        {
            get
            {
                return _workingViewFilter.RoutableFilter[ConcreteRoutableType.Dante].ThreeState;
            }
            set
            {
                _workingViewFilter.RoutableFilter[ConcreteRoutableType.Dante].ThreeState = value;
                // Raises DanteChannels as well, so both Dante boxes re-read after a change.
                RaisePropertyChanged("DanteChannels");
                RaisePropertyChanged("Dante");
            }
        }

        public List<DeviceObj> DeviceObjs
        {
            get { return _workingViewFilter.DeviceObjs; }
        }
        private void DeviceListChangedHandler()   //this handles the event raised by the viewFilter object when it is updated
        {
            RaisePropertyChanged("DeviceObjs");
        }

        /// <summary>
        /// Apply the current settings for the veiw filter to the views that this object represents.
        /// Updates this._vf. Closes the dialog afterwards.
        /// </summary>
        public ICommand ApplyFilterCommand
        {
            get
            {
                // Created once on first read and reused afterwards.
                if (_applyFilterCmnd == null)
                {
                    _applyFilterCmnd = new RelayCommand(param => this.ApplyFilter(),
                                                        param => this.CanApplyFilter());
                }

                return _applyFilterCmnd;
            }
        }

        public ICommand ShowAllCommand
        {
            get
            {
                // Created lazily, like the other commands; its can-execute check is CanShowAll.
                if (_showAllCommand == null)
                {
                    _showAllCommand = new RelayCommand(param => this.ShowAll(),
                                                       param => this.CanShowAll());
                }

                return _showAllCommand;
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(param => this.OnRequestClose());
                }

                return _closeCommand;
            }
        }

        public event EventHandler RequestClose;

        /// <summary>
        /// Runs for the close command and at the end of ApplyFilter, including when CopyViewFilter
        /// reported no change.
        /// </summary>
        private void OnRequestClose()
        {
            if (RequestClose != null)
            {
                RequestClose(this, EventArgs.Empty);
            }
        }

        private void ApplyFilter()
        {
            // A non-empty message means the working filter is invalid; it is shown and the dialog
            // stays open with the edits intact.
            string errMsg = _workingViewFilter.IsValid();

            if (errMsg.Length > 0)
            {
                C1MessageBox.Show(errMsg, PCViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                return;
            }

            // The busy state and FilterChanged happen only when CopyViewFilter returns true.
            if (_vf.CopyViewFilter(_workingViewFilter))
            {
                UIServices.SetBusyState();
                FilterChanged?.Invoke();
            }

            OnRequestClose();
            // Set after the close request, so RequestClose handlers still see the previous value;
            // it records whether groups were left unchecked.
            _vf.HasBeenUnCheckedShowGroups = !ShowGroups;
        }

        /// <summary>
        /// Apply is enabled only while the working copy differs from the caller's filter.
        /// </summary>
        private bool CanApplyFilter()
        {
            if(_workingViewFilter.FilterIsDifferent(_vf))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// With the default argument, groups are shown only when the canvas can filter them. When
        /// ShowIndividualResources was false, setting it true first runs ShowAll(false) from its
        /// setter, so the reset and device checks then run a second time.
        /// </summary>
        private void ShowAll(bool showAllGroupsToo = true)
        {
            if (showAllGroupsToo)
            {
                ShowGroups = _canFilterGroups;
            }

            ShowIndividualResources = true;

            ShowAllIndividualResources();

            ShowAllDevices();
            RaisePropertyChanged("");
        }

        /// <summary>
        /// Show All is disabled when nothing in the working copy is filtered.
        /// </summary>
        private bool CanShowAll()
        {
            return !_workingViewFilter.NoItemsFiltered();
        }

        /// <summary>
        /// Each assignment goes through the category setter, so every box is notified; the Dante
        /// setter also refreshes DanteChannels.
        /// </summary>
        private void ClearAllIndividualResources()
        {
            Microphone = false;
            ProcBlk = false;
            Fader = false;
            Telco = false;
            Voip = false;
            Skype = false;
            USB = false;
            Output = false;
            Dante = false;
            Bluetooth = false;
            SRSubmix = false;
        }

        /// <summary>
        /// ClearViewFilter resets the working filter; ShowGroups is saved before it and written
        /// back afterwards so the group choice survives the reset.
        /// </summary>
        private void ShowAllIndividualResources()
        {
            bool tempGroupsState = _workingViewFilter.ShowGroups;
            _workingViewFilter.ClearViewFilter();
            _workingViewFilter.ShowGroups = tempGroupsState;
        }

        /// <summary>
        /// Marks every device in the working filter as checked.
        /// </summary>
        private void ShowAllDevices()
        {
            foreach (DeviceObj dobj in _workingViewFilter.DeviceObjs)
            {
                dobj.DeviceIsChecked = true;
            }
        }
    }
}
