/*
 * Backs the filter dialog: edits go to a working copy of the passed-in filter, and only
 * ApplyFilter pushes them back into the original, raises FilterChanged and asks for the window to
 * close. Each bool property reads and writes the working copy and raises its own change notice,
 * while ShowIndividualResources, ShowAll and the Dante tri-state add grouped behaviour on top.
 * Constructor arguments choose which category checkboxes are visible, and canFilterGroups decides
 * whether groups can be switched off. Device changes on either filter are relayed as a DeviceObjs
 * change so the bound list reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using Common; // For RelayCommand
using Common.Dialogs;
using Common.Helpers;

namespace TNViewFilterProj.ViewModel
{
    public class TNViewFilterVM : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// The applied filter shared with the caller; only ApplyFilter writes it.
        /// </summary>
        private TNViewFilter _vf;
        /// <summary>
        /// The filter the dialog edits; its changes are lost if the dialog closes without applying.
        /// </summary>
        private TNViewFilter _workingViewFilter;
        /// <summary>
        /// Last state read by the DanteChannels getter, which the setter acts on.
        /// </summary>
        private TNViewFilter.TNFilterState _danteChannelsState;
        public delegate void FilterChangedDelegate();   // TNViewFilterVM tells GroupVM, GroupingVM that filter changed
        public event FilterChangedDelegate FilterChanged;
        private bool _canFilterGroups;

        /// <summary>
        /// Each display flag set to false collapses that category's control, so it takes no layout
        /// space.
        /// </summary>
        public TNViewFilterVM(ref TNViewFilter vf, bool canFilterGroups,
            bool displayGroups = true, bool displayOutput = true, bool displayMicrophone = true, bool displayProcBlk = true,
            bool displayFader = true, bool displayTelco = true, bool displayVoip =true, bool displayUSB = true, bool displayDante = true,
            bool displaySkype = true)
        {
            DisplayGroups = displayGroups ? Visibility.Visible : Visibility.Collapsed;
            DisplayOutput = displayOutput ? Visibility.Visible : Visibility.Collapsed;
            DisplayMicrophone = displayMicrophone ? Visibility.Visible : Visibility.Collapsed;
            DisplayProcBlk = displayProcBlk ? Visibility.Visible : Visibility.Collapsed;
            DisplayFader = displayFader ? Visibility.Visible : Visibility.Collapsed;
            DisplayTelco = displayTelco ? Visibility.Visible : Visibility.Collapsed;
            DisplayVoip = displayVoip ? Visibility.Visible : Visibility.Collapsed;
            DisplaySkype = displaySkype ? Visibility.Visible : Visibility.Collapsed;
            DisplayUSB = displayUSB ? Visibility.Visible : Visibility.Collapsed;
            DisplayDante = displayDante ? Visibility.Visible : Visibility.Collapsed;

            _vf = vf;
            _vf.DeviceObjsChangedEvent += new TNViewFilter.DeviceObjsChanged(DeviceListChangedHandler);
            _canFilterGroups = canFilterGroups;

            // The working copy is separate, so closing without applying leaves vf unchanged.
            _workingViewFilter = new TNViewFilter(vf);
            // The master switch starts off only when all eight categories and Dante are already
            // off. The field is set directly to skip the setter, which would otherwise run ShowAll
            // or clear every category.
            if(!_vf.Microphone && !_vf.Output && !_vf.ProcBlk && !_vf.Fader && !_vf.Telco && !_vf.Voip && !_vf.Skype && !_vf.USB && _vf.GetDanteFilterState() == TNViewFilter.TNFilterState.allFiltered)
                _showIndividualResources = false;
            else
                _showIndividualResources = true;
            // Assigns Dante its own value just to raise the DanteChannels and Dante notices.
            Dante = _workingViewFilter.Dante;
            _workingViewFilter.DeviceObjsChangedEvent += new TNViewFilter.DeviceObjsChanged(DeviceListChangedHandler);
        }
        public bool CanFilterGroups
        {
            get { return _canFilterGroups; }
        }
        /// <summary>
        /// Members can be toggled only when group filtering is allowed and both groups and
        /// individual resources are shown.
        /// </summary>
        public bool EnableShowGroupMembers
        {
            get 
            {
                if(!CanFilterGroups)
                    return false;
                return (ShowGroups && ShowIndividualResources);
            }
        }
        public bool ShowGroups
        {
            get { return _workingViewFilter.ShowGroups; }
            // Unlike the working filter's own setter, this forces ShowGroupMembers back to true
            // even when ShowGroups keeps its value.
            set
            {
                _workingViewFilter.ShowGroups = value;
                _workingViewFilter.ShowGroupMembers = true;
                RaisePropertyChanged("ShowGroups");
                RaisePropertyChanged("EnableShowGroupMembers");
                RaisePropertyChanged("ShowGroupMembers");

            }
        }
        private bool _showIndividualResources;
        public bool ShowIndividualResources
        {
            get { return _showIndividualResources; }
            set
            {
                // The field is set before calling ShowAll, so ShowAll's own
                // ShowIndividualResources = true finds no change and doesn't recurse. Turning it
                // on shows all categories and devices but leaves groups alone; turning it off
                // hides the nine categories and keeps device checks. The empty name tells WPF that
                // all properties changed.
                if(value != _showIndividualResources)
                {
                    _showIndividualResources = value;
                    if (_showIndividualResources)
                        ShowAll(false);
                    else
                        ClearAllIndividualResources();
                    RaisePropertyChanged("");
                }
            }
        }
        public bool ShowGroupMembers
        {
            get { return _workingViewFilter.ShowGroupMembers; }
            set
            {
                if (value != _workingViewFilter.ShowGroupMembers)
                {
                    _workingViewFilter.ShowGroupMembers = value;
                    RaisePropertyChanged("ShowGroupMembers");
                }
            }
        }
        public Visibility DisplayGroups { get; private set; }
        public Visibility DisplayMicrophone { get; private set; }
        public Visibility DisplayProcBlk { get; private set; }
        public Visibility DisplayFader { get; private set; }
        public Visibility DisplayTelco { get; private set; }
        public Visibility DisplayVoip { get; private set; }
        public Visibility DisplaySkype { get; private set; }
        public Visibility DisplayUSB { get; private set; }
        public Visibility DisplayOutput { get; private set; }
        public Visibility DisplayDante { get; private set; }

        public bool? DanteChannels
        {
            get 
            {
                // The state is stored here so the setter knows what the checkbox showed; the
                // setter depends on a prior read of this getter.
                _danteChannelsState = _workingViewFilter.GetDanteFilterState();
                switch (_danteChannelsState)
                {
                    case TNViewFilter.TNFilterState.allFiltered:
                        return false;
                    case TNViewFilter.TNFilterState.allUnFiltered:
                        return true;
                    case TNViewFilter.TNFilterState.mixed: default:
                        return null;    // For now we should never get here, but some day in the future this might change
                }
            }
            set
            {
                // The incoming value is ignored: from the state last read by the getter, it shows
                // Dante if that was allFiltered and otherwise hides Dante.
                if(_danteChannelsState == TNViewFilter.TNFilterState.allFiltered)
                    Dante = true;
                else
                    Dante = false;
                RaisePropertyChanged("DanteChannels");
                RaisePropertyChanged("Dante");
            }
        }
        /// <summary>
        /// Each category property below passes straight through to the working copy and raises only
        /// its own name.
        /// </summary>
        public bool Microphone
        {
            get { return _workingViewFilter.Microphone; }
            set
            {
                _workingViewFilter.Microphone = value;
                RaisePropertyChanged("Microphone");
            }
        }
        public bool ProcBlk
        {
            get { return _workingViewFilter.ProcBlk; }
            set
            {
                _workingViewFilter.ProcBlk = value;
                RaisePropertyChanged("ProcBlk");
            }
        }
        public bool Fader
        {
            get { return _workingViewFilter.Fader; }
            set
            {
                _workingViewFilter.Fader = value;
                RaisePropertyChanged("Fader");
            }
        }
        public bool Telco
        {
            get { return _workingViewFilter.Telco; }
            set
            {
                _workingViewFilter.Telco = value;
                RaisePropertyChanged("Telco");
            }
        }
        public bool Voip
        {
            get { return _workingViewFilter.Voip; }
            set
            {
                _workingViewFilter.Voip = value;
                RaisePropertyChanged("Voip");
            }
        }
        public bool Skype
        {
            get { return _workingViewFilter.Skype; }
            set
            {
                _workingViewFilter.Skype = value;
                RaisePropertyChanged("Skype");
            }
        }
        public bool USB
        {
            get { return _workingViewFilter.USB; }
            set
            {
                _workingViewFilter.USB = value;
                RaisePropertyChanged("USB");
            }
        }
        public bool Output
        {
            get { return _workingViewFilter.Output; }
            set
            {
                _workingViewFilter.Output = value;
                RaisePropertyChanged("Output");
            }
        }
        /// <summary>
        /// Raises both names, since DanteChannels is derived from Dante.
        /// </summary>
        public bool Dante
        {
            get { return _workingViewFilter.Dante; }
            set
            {
                _workingViewFilter.Dante = value;
                RaisePropertyChanged("DanteChannels");
                RaisePropertyChanged("Dante");
            }
        }
        /// <summary>
        /// The items are the working filter's own DeviceObj instances, so checkbox bindings edit
        /// the working copy directly.
        /// </summary>
        public List<TNViewFilter.DeviceObj> DeviceObjs
        {
            get { return _workingViewFilter.DeviceObjs; }
        }
        /// <summary>
        /// Runs for device changes on either filter; raising DeviceObjs makes the view fetch a
        /// freshly sorted list.
        /// </summary>
        private void DeviceListChangedHandler()
        {
            RaisePropertyChanged("DeviceObjs");
        }
        private RelayCommand _applyFilterCmnd;
        public event EventHandler RequestClose;
        /// <summary>
        /// Created once on first read; it is enabled only while the working copy differs from the
        /// applied filter.
        /// </summary>
        public ICommand ApplyFilterCommand
        {
            get
            {
                if (_applyFilterCmnd == null)
                {
                    _applyFilterCmnd = new RelayCommand(param => this.ApplyFilter(),
                        param => this.CanApplyFilter(   ));
                }
                return _applyFilterCmnd;
            }
        }
        private RelayCommand _showAllCommand;
        /// <summary>
        /// Enabled only while the working copy hides something.
        /// </summary>
        public ICommand ShowAllCommand
        {
            get
            {
                if (_showAllCommand == null)
                {
                    _showAllCommand = new RelayCommand(param => ShowAll(), 
                        param => CanShowAll());
                }
                return _showAllCommand;
            }
        }
        private RelayCommand _closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(param => OnRequestClose());
                }
                return _closeCommand;
            }
        }
        #region private
        /// <summary>
        /// Raises RequestClose only if something has subscribed.
        /// </summary>
        private void OnRequestClose()
        {
            if (RequestClose != null)
                RequestClose(this, EventArgs.Empty);
        }
        /// <summary>
        /// An invalid working copy shows the resource message and leaves the dialog open with
        /// nothing applied. Otherwise the working copy is copied into _vf; only when something
        /// actually changed are the busy state set and FilterChanged raised, so listeners don't
        /// rebuild for an unchanged filter. The dialog is closed either way, and
        /// HasBeenUnCheckedShowGroups records whether groups were left off.
        /// </summary>
        private void ApplyFilter()
        {
            string s = _workingViewFilter.IsValid();
            if (s.Length > 0)
            {
                C1MessageBox.Show(s, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                return;
            }
            else
            {
                if (_vf.CopyViewFilter(_workingViewFilter))
                {
                    UIServices.SetBusyState();
                    if (FilterChanged != null)
                        FilterChanged();
                }
                OnRequestClose();
                _vf.HasBeenUnCheckedShowGroups = !ShowGroups;
            }
        }
        private bool CanApplyFilter()
        {
            if (_workingViewFilter.FilterIsDifferent(_vf))
                return true;
            else
                return false;
        }
        /// <summary>
        /// With showAllGroupsToo, ShowGroups is set to _canFilterGroups, so groups come back on
        /// only where they can be filtered; called with false from ShowIndividualResources, groups
        /// stay as they are. Then categories and devices are all re-shown and every binding is
        /// refreshed.
        /// </summary>
        private void ShowAll(bool showAllGroupsToo = true)
        {
            if(showAllGroupsToo)
                ShowGroups = _canFilterGroups;
            ShowIndividualResources = true;
            ShowAllIndividualResources();
            ShowAllDevices();
            RaisePropertyChanged("");
        }
        
        private bool CanShowAll()
		{
			return !_workingViewFilter.NoItemsFiltered();
		}
        /// <summary>
        /// Uses the VM setters so each checkbox gets its own notice; ShowGroups, ShowGroupMembers
        /// and device checks stay as they are.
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
        }
        /// <summary>
        /// ClearViewFilter works on the working filter directly and raises no VM notices. It also
        /// resets ShowGroups, which is saved and put back; putting back an off value resets
        /// ShowGroupMembers to true. Example: with only Fader off, ClearViewFilter turns Fader on,
        /// then the self-assignments below raise each category's notice so the checkboxes update.
        /// If nothing was filtered, ClearViewFilter changes nothing and the values are already
        /// true.
        /// </summary>
        private void ShowAllIndividualResources()
        {
            bool grps = _workingViewFilter.ShowGroups;      // ClearViewFilter clears these too, so save them off
            _workingViewFilter.ClearViewFilter();       // Single item reset individual resources
            _workingViewFilter.ShowGroups = grps;
            
            Microphone = _workingViewFilter.Microphone;
            ProcBlk = _workingViewFilter.ProcBlk;
            Fader = _workingViewFilter.Fader;
            Telco = _workingViewFilter.Telco;
            Voip = _workingViewFilter.Voip;
            Skype = _workingViewFilter.Skype;
            USB = _workingViewFilter.USB;
            Output = _workingViewFilter.Output;
            Dante = _workingViewFilter.Dante;
        }

        /// <summary>
        /// Relies on the DeviceObjs items being the working filter's stored objects; each
        /// assignment also raises DeviceObjsChangedEvent for subscribed entries.
        /// </summary>
        private void ShowAllDevices()
        {
            foreach(var devObj in _workingViewFilter.DeviceObjs)
                devObj.DeviceIsChecked = true;
        }
        #endregion private
    }
}
