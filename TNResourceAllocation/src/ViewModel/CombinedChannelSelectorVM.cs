/*
 * A dialog view model that puts one selector control per resource kind into tabs: microphones,
 * beamforming mics, outputs, telcos, VoIP, processing blocks with faders, and gating groups. Each
 * control is created on the first read of its bindable property. Channel selectors report changes
 * through SelectedChannelCountChanged, and the processing-block/fader and gating-group controls
 * report through PropertyChanged; both paths lead to UpdateTabIndexCount, which rewrites the tab
 * titles with the selected counts. OnOK validates names, commits every selection, and allocates
 * pool resources to the chosen subroom. It then raises RequestClose, which SetClosingEventHandler
 * turns into closing the window.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Common;
using TNResourceAllocation.View;
using Properties = TNResourceAllocation.Properties;
using Model;
using ViewModelSupport;
using DevicePoolResourceType = RmrProtocol_V10.EDevicePoolResourceType;
using SystemPoolResourceType = Common.Utahsystem.ESystemPoolResourceType;

namespace TNResourceAllocation.ViewModel
{
    public class CombinedChannelSelectorVM : ViewModelBase
    {
        #region Private Data
        /// <summary>
        /// Values are cast to int and assigned to SelectedTabIndex, so their order is treated as
        /// the tab positions (mics is 0, outputs is 2). UpdateTabIndexCount also walks the tabs in
        /// this declaration order.
        /// </summary>
        enum ResourceTabs
        {
            mics,
            bfmics,
            outputs,
            telcos,
            voip,
            procBlocksfaders,
            gatinggroups,
        }
        /// <summary>
        /// Supplies the available pool counts shown in the processing-block and gating-group tabs,
        /// and performs the allocations in OnOK.
        /// </summary>
        private Kernel _kernel;
        /// <summary>
        /// Room being configured; it provides the subroom name list and the subroom lookup used on
        /// commit.
        /// </summary>
        private PhysicalRoom _physRoom;
        /// <summary>
        /// Each control/VM pair stays null until its property getter first runs, and both halves of
        /// a pair are assigned together there. The VM is the control's DataContext.
        /// </summary>
        private SingleChannelSelectorUC _micsChannelSelectorUC;
        private SingleChannelSelectorVM _micsChannelSelectorVM;
        private SingleChannelSelectorUC _bfMicsChannelSelectorUC;
        private SingleChannelSelectorVM _bfMicsChannelSelectorVM;
        private SingleChannelSelectorUC _outputsChannelSelectorUC;
        private SingleChannelSelectorVM _outputsChannelSelectorVM;
        private SingleChannelSelectorUC _telcosChannelSelectorUC;
        private SingleChannelSelectorVM _telcosChannelSelectorVM;
        private SingleChannelSelectorUC _voipChannelSelectorUC;
        private SingleChannelSelectorVM _voipChannelSelectorVM;
        /// <summary>
        /// These two controls have no view model of their own; their DataContext is this object.
        /// </summary>
        private ProcBlockFaderUC _proBlockFaderSelectorUC;
        private GatingGroupsUC _gatingGroupsUC;

        private Common.RelayCommand _onOKCommand = null;
        /// <summary>
        /// The last computed title text, including any count. A title property returns these fields
        /// only once the matching selector exists.
        /// </summary>
        private string _micsTabName = string.Empty;
        private string _bfMicsTabName = string.Empty;
        private string _outputsTabName = string.Empty;
        private string _telcosTabName = string.Empty;
        private string _voipTabName = string.Empty;
        private string _procBlockFadersTabName = string.Empty;
        private string _gatingGroupsTabName = string.Empty;
        private int _selectedTabIndex;
        /// <summary>
        /// Seeded from the kernel when the owning control is created, then kept in step through
        /// OnAvailableCountChanged.
        /// </summary>
        private int _numFadersAvailable;
        private int _numProcBlocksAvailable;
        private int _numGatingGroupsAvailable;
        #endregion //Private Data

        #region Constructors
        /// <summary>
        /// Starts on the first subroom name and the first tab. The selector controls are not built
        /// here; building them is left to the view's first binding reads.
        /// </summary>
        public CombinedChannelSelectorVM(Kernel kernel, PhysicalRoom physRoom)
        {
            _kernel = kernel;
            _physRoom = physRoom;
            AtomicSubroomNames = _physRoom.GetAtomicSubroomNameList();
            SelectedSubroomIndex = 0;
            _selectedTabIndex = 0;
        }
        ~CombinedChannelSelectorVM()
        {
            // Must remove subscriptions in each VM so that they will be garbage-collected
            if (null != _micsChannelSelectorUC)
            {
                // Only the control field is null-checked, but the getter sets the VM in the same
                // step, so a non-null control means the VM exists too.
                _micsChannelSelectorVM.SelectedChannelCountChanged -= UpdateTabIndexCount;
            }
            if (null != _bfMicsChannelSelectorUC)
            {
                _bfMicsChannelSelectorVM.SelectedChannelCountChanged -= UpdateTabIndexCount;
            }
            if (null != _outputsChannelSelectorUC)
            {
                _outputsChannelSelectorVM.SelectedChannelCountChanged -= UpdateTabIndexCount;
            }
            if (null != _telcosChannelSelectorUC)
            {
                _telcosChannelSelectorVM.SelectedChannelCountChanged -= UpdateTabIndexCount;
            }
            if (null != _proBlockFaderSelectorUC)
            {
                // Detaches the handler from the control itself, because this object, not a
                // separate VM, listens to these two controls.
                _proBlockFaderSelectorUC.PropertyChanged -= this.OnAvailableCountChanged;
            }
            if (null != _gatingGroupsUC)
            {
                _gatingGroupsUC.PropertyChanged -= this.OnAvailableCountChanged;
            }
        }

        #endregion // Constructors
        #region Commands
        /// <summary>
        /// Built once and cached. Its can-execute predicate always returns true, so the OK action
        /// is never disabled by the command itself; validation happens inside OnOK.
        /// </summary>
        public ICommand OnOKCommand
        {
            get
            {
                if (_onOKCommand == null)
                {
                    _onOKCommand = new Common.RelayCommand((param => this.OnOK()), (param => true));
                }
                return _onOKCommand;
            }
        }
        #endregion //Commands

        #region Bindable Properties
        /// <summary>
        /// Combines the resource text and the room name, separated by a single space.
        /// </summary>
        public string DialogTitle => $"{TNResourceAllocation.Properties.Resources.DialogTitle2} {_physRoom.Name}";
        public SingleChannelSelectorUC MicsUC
        {
            get
            {
                // On the first read this builds the control and a microphone-type VM, subscribes
                // the tab-title refresh, and binds the VM as DataContext. Every later read returns
                // the same instance.
                if (null == _micsChannelSelectorUC)
                {
                    _micsChannelSelectorUC = new SingleChannelSelectorUC();
                    _micsChannelSelectorVM = new SingleChannelSelectorVM(_kernel, _physRoom, SingleChannelSelectorVM.ChannelType.microphones);
                    _micsChannelSelectorVM.SelectedChannelCountChanged += UpdateTabIndexCount;
                    _micsChannelSelectorUC.DataContext = _micsChannelSelectorVM;
                }
                return _micsChannelSelectorUC;
            }
        }
        public SingleChannelSelectorUC BFMicsUC
        {
            get
            {
                if (null == _bfMicsChannelSelectorUC)
                {
                    _bfMicsChannelSelectorUC = new SingleChannelSelectorUC();
                    // Same lazy pattern as MicsUC, using the beamforming-mic channel type.
                    _bfMicsChannelSelectorVM = new SingleChannelSelectorVM(_kernel, _physRoom, SingleChannelSelectorVM.ChannelType.bfMics);
                    _bfMicsChannelSelectorVM.SelectedChannelCountChanged += UpdateTabIndexCount;
                    _bfMicsChannelSelectorUC.DataContext = _bfMicsChannelSelectorVM;
                }
                return _bfMicsChannelSelectorUC;
            }
        }
        public SingleChannelSelectorUC OutputsUC
        {
            get
            {
                if (null == _outputsChannelSelectorUC)
                {
                    _outputsChannelSelectorUC = new SingleChannelSelectorUC();
                    // Same lazy pattern, using the outputs channel type.
                    _outputsChannelSelectorVM = new SingleChannelSelectorVM(_kernel, _physRoom, SingleChannelSelectorVM.ChannelType.outputs);
                    _outputsChannelSelectorVM.SelectedChannelCountChanged += UpdateTabIndexCount;
                    _outputsChannelSelectorUC.DataContext = _outputsChannelSelectorVM;
                }
                return _outputsChannelSelectorUC;
            }
        }
        public SingleChannelSelectorUC TelcosUC
        {
            get
            {
                if (null == _telcosChannelSelectorUC)
                {
                    _telcosChannelSelectorUC = new SingleChannelSelectorUC();
                    // Same lazy pattern, using the telcos channel type.
                    _telcosChannelSelectorVM = new SingleChannelSelectorVM(_kernel, _physRoom, SingleChannelSelectorVM.ChannelType.telcos);
                    _telcosChannelSelectorVM.SelectedChannelCountChanged += UpdateTabIndexCount;
                    _telcosChannelSelectorUC.DataContext = _telcosChannelSelectorVM;
                }
                return _telcosChannelSelectorUC;
            }
        }
        public SingleChannelSelectorUC VoipUC
        {
            get
            {
                if (null == _voipChannelSelectorUC)
                {
                    _voipChannelSelectorUC = new SingleChannelSelectorUC();
                    // Same lazy pattern, using the VoIP channel type.
                    _voipChannelSelectorVM = new SingleChannelSelectorVM(_kernel, _physRoom, SingleChannelSelectorVM.ChannelType.voip);
                    _voipChannelSelectorVM.SelectedChannelCountChanged += UpdateTabIndexCount;
                    _voipChannelSelectorUC.DataContext = _voipChannelSelectorVM;
                }
                return _voipChannelSelectorUC;
            }
        }
        public ProcBlockFaderUC ProcBlockFadersUC
        {
            get
            {
                if (null == _proBlockFaderSelectorUC)
                {
                    // The DSP and NWFader counts are read once here and passed to the control.
                    // They are written straight to the fields, so no change notification fires for
                    // them at this point.
                    _numProcBlocksAvailable = _kernel.GetAvailableDevicePoolResourceCount(DevicePoolResourceType.DSP);
                    _numFadersAvailable = _kernel.GetAvailableDevicePoolResourceCount(DevicePoolResourceType.NWFader);
                    _proBlockFaderSelectorUC = new ProcBlockFaderUC(_numProcBlocksAvailable, _numFadersAvailable);
                    _proBlockFaderSelectorUC.PropertyChanged += this.OnAvailableCountChanged;
                    // Binding the control to this VM lets it read NumberProcBlocksAvailable and
                    // NumberFadersAvailable.
                    _proBlockFaderSelectorUC.DataContext = this;
                }
                return _proBlockFaderSelectorUC;
            }
        }
        public GatingGroupsUC GatingGroupsUC
        {
            get
            {
                if (null == _gatingGroupsUC)
                {
                    // The count comes from the system pool rather than the device pool. It is
                    // stored directly and handed to the control in the same way as the
                    // processing-block counts.
                    _numGatingGroupsAvailable = _kernel.GetAvailableSystemResourceCount(SystemPoolResourceType.GatingGroup);
                    _gatingGroupsUC = new GatingGroupsUC(_numGatingGroupsAvailable);
                    _gatingGroupsUC.PropertyChanged += this.OnAvailableCountChanged;
                    _gatingGroupsUC.DataContext = this;
                }
                return _gatingGroupsUC;
            }
        }
        public string MicsTabTitle
        {
            get
            {
                // Before the VM exists this returns the plain resource name. Once the VM exists it
                // returns _micsTabName, which holds string.Empty until UpdateTabIndexCount first
                // assigns it.
                if (null != _micsChannelSelectorVM)
                    return _micsTabName;
                else
                    return TNResourceAllocation.Properties.Resources.Microphones;
            }
            private set 
            { 
                // PropertyChanged is raised only when the text actually differs. String.CompareTo
                // performs a culture-aware comparison.
                if (_micsTabName.CompareTo(value) != 0)
                {
                    _micsTabName = value;
                    RaisePropertyChanged(nameof(MicsTabTitle));
                }
            }
        }
        public string BFMicsTabTitle
        {
            get
            {
                if (null != _bfMicsChannelSelectorVM)
                    return _bfMicsTabName;
                else
                    return TNResourceAllocation.Properties.Resources.BeamformingMics;
            }
            private set
            {
                if (_bfMicsTabName.CompareTo(value) != 0)
                {
                    _bfMicsTabName = value;
                    RaisePropertyChanged(nameof(BFMicsTabTitle));
                }
            }
        }
        public string OutputsTabTitle
        {
            get
            {
                if (null != _outputsChannelSelectorVM)
                    return _outputsTabName;
                else
                    return TNResourceAllocation.Properties.Resources.Outputs;
            }
            private set
            {
                if (_outputsTabName.CompareTo(value) != 0)
                {
                    _outputsTabName = value;
                    RaisePropertyChanged(nameof(OutputsTabTitle));
                }
            }
        }
        public string TelcosTabTitle
        {
            get
            {
                if (null != _telcosChannelSelectorVM)
                    return _telcosTabName;
                else
                    return TNResourceAllocation.Properties.Resources.Telcos;
            }
            private set
            {
                if (_telcosTabName.CompareTo(value) != 0)
                {
                    _telcosTabName = value;
                    RaisePropertyChanged(nameof(TelcosTabTitle));
                }
            }
        }
        public string VoipTabTitle
        {
            get
            {
                if (null != _voipChannelSelectorVM)
                    return _voipTabName;
                else
                    return TNResourceAllocation.Properties.Resources.VoipTabTitle;
            }
            private set
            {
                if (_voipTabName.CompareTo(value) != 0)
                {
                    _voipTabName = value;
                    RaisePropertyChanged(nameof(VoipTabTitle));
                }
            }
        }
        public string ProcBlockFadersTabTitle
        {
            get
            {
                // This title is keyed on the control rather than a VM, because this tab has no
                // separate VM.
                if (null != _proBlockFaderSelectorUC)
                    return _procBlockFadersTabName;
                else
                    return TNResourceAllocation.Properties.Resources.ProcBlockFaders;
            }
            private set
            {
                if (_procBlockFadersTabName.CompareTo(value) != 0)
                {
                    _procBlockFadersTabName = value;
                    RaisePropertyChanged(nameof(ProcBlockFadersTabTitle));
                }
            }
        }
        public string GatingGroupsTabTitle
        {
            get
            {
                if (null != _gatingGroupsUC)
                    return _gatingGroupsTabName;
                else
                    return TNResourceAllocation.Properties.Resources.GatingGroups;
            }
            private set
            {
                if (_gatingGroupsTabName.CompareTo(value) != 0)
                {
                    _gatingGroupsTabName = value;
                    RaisePropertyChanged(nameof(GatingGroupsTabTitle));
                }
            }
        }
        public List<string> AtomicSubroomNames { get; private set; }
        /// <summary>
        /// A plain auto-property with no change notification. OnOK uses it to index
        /// AtomicSubroomNames when looking up the subroom to commit into.
        /// </summary>
        public int SelectedSubroomIndex { get; set; }
        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            // Private setter: only OnOK moves the tab, and the notification it raises lets the
            // view switch to the tab that failed validation.
            private set
            {
                if (value != _selectedTabIndex)
                {
                    _selectedTabIndex = value;
                    RaisePropertyChanged(nameof(SelectedTabIndex));
                }
            }
        }
        public int NumberProcBlocksAvailable
        {
            get { return _numProcBlocksAvailable; }
            private set
            {
                // Negative values are ignored and the previous count is kept; for example, setting
                // -1 while the count is 4 leaves 4.
                if (0 > value)
                    return;
                if (_numProcBlocksAvailable != value)
                {
                    _numProcBlocksAvailable = value;
                    RaisePropertyChanged(nameof(NumberProcBlocksAvailable));
                }
            }
        }
        public int NumberFadersAvailable
        {
            get { return _numFadersAvailable; }
            private set
            {
                // Same rule as NumberProcBlocksAvailable: negatives are dropped silently, and
                // equal values raise nothing.
                if (0 > value)
                    return;
                if (_numFadersAvailable != value)
                {
                    _numFadersAvailable = value;
                    RaisePropertyChanged(nameof(NumberFadersAvailable));
                }
            }
        }
        public int NumberGatingGroupsAvailable
        {
            get { return _numGatingGroupsAvailable; }
            private set
            {
                // Same guard: a negative gating-group count never replaces the stored one.
                if (0 > value)
                    return;
                if (_numGatingGroupsAvailable != value)
                {
                    _numGatingGroupsAvailable = value;
                    RaisePropertyChanged(nameof(NumberGatingGroupsAvailable));
                }
            }
        }
        #endregion //Bindable Properties

        #region Private Methods
        // Commit the selections
        private void OnOK()
        {
            // Validate the selections
            if (0 < _micsChannelSelectorVM.NumItemsSelected)
            {
                // Names are validated only for tabs with at least one selection, checked in the
                // order mics, outputs, telcos, VoIP. The first failure selects that tab and
                // returns, so nothing is committed and the dialog stays open.
                if (!_micsChannelSelectorVM.ValidateChannelNames())
                {
                    SelectedTabIndex = (int)ResourceTabs.mics;
                    return;
                }
            }
            if (0 < _outputsChannelSelectorVM.NumItemsSelected)
            {
                if (!_outputsChannelSelectorVM.ValidateChannelNames())
                {
                    SelectedTabIndex = (int)ResourceTabs.outputs;
                    return;
                }
            }
            if (0 < _telcosChannelSelectorVM.NumItemsSelected)
            {
                if (!_telcosChannelSelectorVM.ValidateChannelNames())
                {
                    SelectedTabIndex = (int)ResourceTabs.telcos;
                    return;
                }
            }
            if (0 < _voipChannelSelectorVM.NumItemsSelected)
            {
                if (!_voipChannelSelectorVM.ValidateChannelNames())
                {
                    SelectedTabIndex = (int)ResourceTabs.voip;
                    return;
                }
            }

            // The subroom is looked up by the selected name. If the lookup returns null, no commit
            // or allocation happens, but the dialog still closes below.
            var subroom = _physRoom.GetSubroom(AtomicSubroomNames[SelectedSubroomIndex]);
            if (null != subroom)
            {
                // Each channel selector writes its own selections into the chosen subroom.
                _micsChannelSelectorVM.CommitSelections(subroom);
                _bfMicsChannelSelectorVM.CommitSelections(subroom);
                _outputsChannelSelectorVM.CommitSelections(subroom);
                _telcosChannelSelectorVM.CommitSelections(subroom);
                _voipChannelSelectorVM.CommitSelections(subroom);

                // An allocation request goes to the kernel only for a positive count; zero-count
                // requests are skipped.
                if (0 < _proBlockFaderSelectorUC.NumProcBlocksSelected)
                {
                    _kernel.AllocateDevicePoolResources(DevicePoolResourceType.DSP, _proBlockFaderSelectorUC.NumProcBlocksSelected, _physRoom.ID, subroom.ID, 0u);
                }
                if (0 < _proBlockFaderSelectorUC.NumFadersSelected)
                {
                    _kernel.AllocateDevicePoolResources(DevicePoolResourceType.NWFader, _proBlockFaderSelectorUC.NumFadersSelected, _physRoom.ID, subroom.ID, 0u);
                }
                if (0 < _gatingGroupsUC.NumGatingGroupsSelected)
                {
                    _kernel.AllocateSystemResources(SystemPoolResourceType.GatingGroup, _gatingGroupsUC.NumGatingGroupsSelected, _physRoom.ID, subroom.ID, string.Empty);
                }
            }
            // Reached whenever validation passes, whether or not a subroom was found.
            OnRequestClose();
        }

        /// <summary>
        /// Refreshes the title of every tab whose selector has been created. The count is appended
        /// only when it is positive, so 3 selected microphones give the Microphones text plus "
        /// (3)", and 0 gives the bare name.
        /// </summary>
        private void UpdateTabIndexCount()
        {
            // Used only by the processing-block/fader tab, whose count is a sum of two values.
            int num = 0;
            string numString = string.Empty;
            // Tabs whose selector has not been created yet keep their plain resource name.
            foreach (ResourceTabs whichTab in Enum.GetValues(typeof(ResourceTabs)))
            {
            // Reset on every pass, so a count built for one tab is never appended to the next
            // tab's title.
            numString = string.Empty;
            switch (whichTab)
            {
                case ResourceTabs.mics:
                    if (null == _micsChannelSelectorVM)
                        break;
                    if (0 < _micsChannelSelectorVM.NumItemsSelected)
                    {
                        numString = $" ({_micsChannelSelectorVM.NumItemsSelected})";
                    }
                    MicsTabTitle = $"{TNResourceAllocation.Properties.Resources.Microphones}{numString}";
                    break;
                case ResourceTabs.bfmics:
                    if (null == _bfMicsChannelSelectorVM)
                        break;
                    if (0 < _bfMicsChannelSelectorVM.NumItemsSelected)
                    {
                        numString = $" ({_bfMicsChannelSelectorVM.NumItemsSelected})";
                    }
                    BFMicsTabTitle = $"{TNResourceAllocation.Properties.Resources.BeamformingMics}{numString}";
                    break;
                case ResourceTabs.outputs:
                    if (null == _outputsChannelSelectorVM)
                        break;
                    if (0 < _outputsChannelSelectorVM.NumItemsSelected)
                    {
                        numString = $" ({_outputsChannelSelectorVM.NumItemsSelected})";
                    }
                    OutputsTabTitle = $"{TNResourceAllocation.Properties.Resources.Outputs}{numString}";
                    break;
                case ResourceTabs.telcos:
                    if (null == _telcosChannelSelectorVM)
                        break;
                    if (0 < _telcosChannelSelectorVM.NumItemsSelected)
                    {
                        numString = $" ({_telcosChannelSelectorVM.NumItemsSelected})";
                    }
                    TelcosTabTitle = $"{TNResourceAllocation.Properties.Resources.Telcos}{numString}";
                    break;
                case ResourceTabs.voip:
                    if (null == _voipChannelSelectorVM)
                        break;
                    if (0 < _voipChannelSelectorVM.NumItemsSelected)
                    {
                        numString = $" ({_voipChannelSelectorVM.NumItemsSelected})";
                    }
                    VoipTabTitle = $"{TNResourceAllocation.Properties.Resources.VoipTabTitle}{numString}";
                    break;
                case ResourceTabs.procBlocksfaders:
                    if (null == _proBlockFaderSelectorUC)
                        break;
                    // Shows the combined count; for example, 2 processing blocks plus 3 faders
                    // gives " (5)". When both are 0 the title is the bare name.
                    if (0 < (num = _proBlockFaderSelectorUC.NumProcBlocksSelected + _proBlockFaderSelectorUC.NumFadersSelected))
                    {
                        numString = $" ({num})";
                    }
                    ProcBlockFadersTabTitle = $"{TNResourceAllocation.Properties.Resources.ProcBlockFaders}{numString}";
                    break;
                case ResourceTabs.gatinggroups:
                    if (null == _gatingGroupsUC)
                        break;
                    if (0 < _gatingGroupsUC.NumGatingGroupsSelected)
                    {
                        numString = $" ({_gatingGroupsUC.NumGatingGroupsSelected})";
                    }
                    GatingGroupsTabTitle = $"{TNResourceAllocation.Properties.Resources.GatingGroups}{numString}";
                    break;
                default:
                    break;
            }
            }
        }

        /// <summary>
        /// Copies a control's new available count into this VM's matching property, where negative
        /// values are rejected, and then refreshes all tab titles. Property names outside the
        /// listed cases return before the refresh. A sender of neither type skips both blocks and
        /// goes straight to the refresh.
        /// </summary>
        private void OnAvailableCountChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is ProcBlockFaderUC)
            {
                if (null == _proBlockFaderSelectorUC)
                    return;
                switch (e.PropertyName)
                {
                    case nameof(ProcBlockFaderUC.NumProcBlocksAvailable):
                        NumberProcBlocksAvailable = _proBlockFaderSelectorUC.NumProcBlocksAvailable;
                        break;
                    case nameof(ProcBlockFaderUC.NumFadersAvailable):
                        NumberFadersAvailable = _proBlockFaderSelectorUC.NumFadersAvailable;
                        break;
                    default:
                        return;
                }
            }
            if (sender is GatingGroupsUC)
            {
                if (null == _gatingGroupsUC)
                    return;
                switch (e.PropertyName)
                {
                    case nameof(GatingGroupsUC.NumGatingGroupsAvailable):
                        NumberGatingGroupsAvailable = _gatingGroupsUC.NumGatingGroupsAvailable;
                        break;
                    default:
                        return;
                }
            }
            UpdateTabIndexCount();
        }
        #endregion // Private Methods

        #region Events
        public event EventHandler RequestClose;
        private void OnRequestClose()
        {
            // Does nothing when no handler is attached, for example when SetClosingEventHandler
            // was never called or got a null window.
            if (null != RequestClose)
            {
                RequestClose(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// This can be called from the View to set up the event for the dialog to close when 
        /// OnRequestClose is called from the ViewModel.
        /// </summary>
        /// <param name="dialog"></param>
        public void SetClosingEventHandler(System.Windows.Window dialog)
        {
            // With a null window nothing is registered, so RequestClose closes nothing.
            if (null == dialog)
                return;

            // Prepare the named delegate
            EventHandler handler = null;
            // The handler is declared first and assigned afterwards so the lambda can refer to
            // itself. It unsubscribes before closing, so it runs at most once and the VM keeps no
            // reference to the window afterwards.
            handler = (s, e) =>
            {
                // Unregister the handler
                this.RequestClose -= handler;

                // Close the dialog
                dialog.Close();
            };

            // Register the handler
            this.RequestClose += handler;
        }

        #endregion //Events
    }
}
