/*
 * View model for a filter dialog. Every checkbox edits a working copy of the caller's filter, so
 * the original stays untouched until the user applies. ApplyFilter validates the copy, writes it
 * into the caller's object, raises FilterChanged if anything changed, and then requests the dialog
 * to close. ShowIndividualResources switches the microphone, output GR and Dante flags all on or
 * all off together. DanteChannels maps the Dante state to a nullable bool for a tri-state
 * checkbox. Commands are created the first time they are requested.
 */
using System;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Helpers;

namespace GRViewFilterProj.ViewModel
{
    /// <summary>
    /// Interaction logic for ViewFilterVM class
    /// </summary>
    public class GRViewFilterVM : ViewModelSupport.ViewModelBase
    {
        #region Fields

        // Used for passing back the updated filtering object
        private GRViewFilter _vf;

        // copy of the passed-in View Filter used for applying changes
        private GRViewFilter _workingViewFilter;

        // keeps track of the state of all channel based sources/destinations
        private GRViewFilter.GRFilterState _danteChannelsState;

        /// <summary>
        /// When false, groups stay hidden: the constructor sets ShowGroups to false, and ShowAll
        /// sets it to this value.
        /// </summary>
        private readonly bool _canFilterGroups;

        /// <summary>
        /// Master switch for the individual resources; starts false only when the original filter
        /// hides microphone, output GR and Dante.
        /// </summary>
        private bool _showIndividualResources;

        #region Commands

        private RelayCommand _applyFilterCmnd;
        private RelayCommand _showAllCommand;
        private RelayCommand _closeCommand;

        #endregion Commands

        #endregion

        #region Consructors

        /// <summary>
        /// The reference to vf is kept so ApplyFilter writes the result into the caller's object.
        /// The working copy must exist before ShowGroups is assigned, because that setter writes to
        /// the copy.
        /// </summary>
        public GRViewFilterVM(ref GRViewFilter vf, bool canFilterGroups)
        {
            _vf = vf;
            _canFilterGroups = canFilterGroups;
            _workingViewFilter = new GRViewFilter(vf);

            if (!_canFilterGroups)
            {
                ShowGroups = false;
            }
            else
            {
                ShowGroups = _workingViewFilter.ShowGroups;
            }

            // For example, with IN_Mic false, OUT_OutputGR false and Dante1 false, the state is
            // allFiltered, so the master switch starts off.
            if (!_vf.IN_Mic && !_vf.OUT_OutputGR && (_vf.GetDanteFilterState() == GRViewFilter.GRFilterState.allFiltered))
            {
                _showIndividualResources = false;
            }
            else
            {
                _showIndividualResources = true;
            }

            // Only a starting value; every read of DanteChannels refreshes it from the working
            // filter.
            _danteChannelsState = GRViewFilter.GRFilterState.allUnFiltered;

            // Assigning through the property raises change notifications for both Dante bindings.
            DanteOne = _workingViewFilter.Dante1;
        }
        #endregion Constructors

        public bool CanFilterGroups
        {
            get { return _canFilterGroups; }
        }
        public bool ShowGroups
        {
            get { return _workingViewFilter.ShowGroups; }
            set
            {
                _workingViewFilter.ShowGroups = value;
                RaisePropertyChanged(nameof(ShowGroups));
            }
        }
        public bool ShowIndividualResources
        {
            get { return _showIndividualResources; }
            set
            {
                // Acts only on a real change. Turning it on calls ShowAll(false), which sets this
                // property to true again; the equality check stops that from recursing. Turning it
                // off clears all three individual flags.
                if (value != _showIndividualResources)
                {
                    _showIndividualResources = value;
                    if (_showIndividualResources)
                    {
                        ShowAll(false);
                    }
                    else
                    {
                        ClearAllIndividualResources();
                    }

                    RaisePropertyChanged(nameof(ShowGroups));
                    RaisePropertyChanged(nameof(Microphone));
                    RaisePropertyChanged(nameof(OutputGR));
                    RaisePropertyChanged(nameof(DanteOne));
                }
            }
        }


        /// <summary>
        /// Returns false when Dante is hidden, true when it is shown and null for mixed; the getter
        /// also caches the state that the setter reads.
        /// </summary>
        public bool? DanteChannels
        {
            get
            {
                _danteChannelsState = _workingViewFilter.GetDanteFilterState();
                switch (_danteChannelsState)
                {
                    case GRViewFilter.GRFilterState.allFiltered:
                        return false;

                    case GRViewFilter.GRFilterState.allUnFiltered:
                        return true;

                    case GRViewFilter.GRFilterState.mixed:
                    default:
                        return null;
                }
            }

            set
            {
                // The incoming value is ignored. The next state comes from the state cached at the
                // last read: from all hidden the connectors are re-enabled, and from any other
                // state they are all hidden.
                if (_danteChannelsState == GRViewFilter.GRFilterState.allFiltered)
                {
                    // Current state is allUncheckd and box was just clicked.
                    // Will now be either allChecked or Indeterminate, depending on Control key press state as processed by View.
                    _workingViewFilter.InitDanteConnectorsBasedOnDeviceType();
                    DanteOne = _workingViewFilter.Dante1;
                }
                else
                {
                    // Current state is indeterminate or allChecked, we want to set all connectors false
                    DanteOne = false;
                }

                RaisePropertyChanged(nameof(DanteChannels));
                RaisePropertyChanged(nameof(DanteOne));
            }
        }

        public bool Microphone
        {
            get { return _workingViewFilter.IN_Mic; }
            set
            {
                _workingViewFilter.IN_Mic = value;
                RaisePropertyChanged(nameof(Microphone));
            }
        }
        public bool OutputGR
        {
            get { return _workingViewFilter.OUT_OutputGR; }
            set
            {
                _workingViewFilter.OUT_OutputGR = value;
                RaisePropertyChanged(nameof(OutputGR));
            }
        }
        public bool DanteOne
        {
            get { return _workingViewFilter.Dante1; }
            set
            {
                _workingViewFilter.Dante1 = value;
                RaisePropertyChanged(nameof(DanteChannels));
                RaisePropertyChanged(nameof(DanteOne));
            }
        }

        public delegate void FilterChangedDelegate();
        /// <summary>
        /// Raised by ApplyFilter only when the caller's filter actually changed.
        /// </summary>
        public event FilterChangedDelegate FilterChanged;

        public event EventHandler RequestClose;

        /// <summary>
        /// Raised by CloseCommand and at the end of a successful ApplyFilter.
        /// </summary>
        private void OnRequestClose()
        {
            // If any handlers are subscribed, call them.
            if (RequestClose != null)
                RequestClose(this, EventArgs.Empty);
        }
        #region commands
        public ICommand ApplyFilterCommand
        {
            get
            {
                if (_applyFilterCmnd == null)
                {
                    _applyFilterCmnd = new RelayCommand(
                        param => ApplyFilter(),
                        param => CanApplyFilter()
                        );
                }
                return _applyFilterCmnd;
            }
        }
        public ICommand ShowAllCommand
        {
            get
            {
                if (_showAllCommand == null)
                {
                    _showAllCommand = new RelayCommand(
                        param => ShowAll(),
                        param => CanShowAll()
                        );
                }
                return _showAllCommand;
            }
        }
        public ICommand CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = new RelayCommand(param => OnRequestClose())); }
        }
        #endregion commands

        #region private functions
        /// <summary>
        /// If validation fails, the message is shown and the dialog stays open with nothing copied.
        /// On success, the busy state is set and listeners are notified before the close request,
        /// and only if CopyViewFilter reports a change.
        /// </summary>
        private void ApplyFilter()
        {
            string err = _workingViewFilter.IsValid();
            if (err.Length > 0)
            {
                C1MessageBox.Show(err, Properties.Resources.ViewFilterVMFilterError);
                return;
            }

            if (_vf.CopyViewFilter(_workingViewFilter))
            {
                UIServices.SetBusyState();
                FilterChanged();
            }
            OnRequestClose();
        }
        /// <summary>
        /// Enabled only while the working copy's flags differ from the caller's filter.
        /// </summary>
        private bool CanApplyFilter()
        {
            if (_workingViewFilter.FilterIsDifferent(_vf))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// From ShowAllCommand the default true also restores groups, limited by _canFilterGroups.
        /// ShowIndividualResources calls this with false so the groups setting is left alone.
        /// </summary>
        private void ShowAll(bool showAllGroupsToo = true)
        {
            if (showAllGroupsToo)
            {
                ShowGroups = _canFilterGroups;
            }
            ShowIndividualResources = true;
            ShowAllIndividualResources();
            RaisePropertyChanged(nameof(ShowIndividualResources));
            RaisePropertyChanged("Inputs");
            RaisePropertyChanged("Outputs");
        }
        /// <summary>
        /// Enabled while at least one flag in the working copy is off.
        /// </summary>
        private bool CanShowAll()
        {
            return !_workingViewFilter.NoItemsFiltered();
        }
        private void ClearAllIndividualResources()
        {
            Microphone = false;
            OutputGR = false;
            DanteOne = false;
        }
        private void ShowAllIndividualResources()
        {
            // ClearViewFilter also turns ShowGroups on, so the previous value is saved and put
            // back, leaving groups unchanged.
            bool wasShowGroups = _workingViewFilter.ShowGroups;
            _workingViewFilter.ClearViewFilter();
            _workingViewFilter.ShowGroups = (wasShowGroups);

            // Reassigning the values through the properties raises the change notifications the
            // view needs after the direct reset.
            Microphone = _workingViewFilter.IN_Mic;
            OutputGR = _workingViewFilter.OUT_OutputGR;
            DanteOne = _workingViewFilter.Dante1;
        }
        #endregion private functions
    }
}
