using RmrProtocol_V10;
using System.Linq;
using DanteController.Common;
using ComponentModel = System.ComponentModel;
using DanteController.Common.Utilities;
using Common.Devices;
using Common.Dialogs;
using DanteControllerFlow.Resource;
using TNViewFilterProj.ViewModel;
using System.Windows;

namespace DanteControllerFlow.PropertyUC.ViewModel
{
    /// <summary>
    /// Flow Filter view model.  Taken from TNVIewFilterProj
    /// </summary>
    public class FlowFilterUCVM : DanteControllerFlow.ViewModel.SimpleViewModelBase
    {
        /// <summary>
        /// This delegate is used to invoke an update to the filter.|
        /// The function that is attached to this delegate will decide how to update the view that is using the filter class. 
        /// </summary>
        public delegate void UpdateFilterDelegate();

        /// <summary>
        /// Takes care of how to update the bound view.
        /// </summary>
        public event UpdateFilterDelegate UpdateFilter;

        /// <summary>
        /// The filter model class used by this viewmodel.
        /// </summary>
        private TNViewFilter _filterModel;

        /// <summary>
        /// Bool states are true, false and null.  The state of the null state is stored.
        /// </summary>
        private TNViewFilter.TNFilterState _danteChannelsState;

        /// <summary>
        /// Does the filter contain groups.
        /// </summary>
        private bool _canFilterGroups;

        /// <summary>
        /// Keeps track of whether resources are being shown as individual resources or grouped.
        /// </summary>
        private bool _showIndividualResources;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceType">The product type of this Dante Studio device</param>
        /// <param name="canFilterGroups">Does this filter contain groups</param>
        public FlowFilterUCVM(DeviceInfo.ProductID deviceType, bool canFilterGroups)
        {
            // The model must exist before anything else here, because the resource getters below
            // read straight from it.
            _filterModel = new TNViewFilter();
            _canFilterGroups = canFilterGroups;

            // Individual resources count as shown when any of the seven kinds is on in a fresh
            // model.
            if (Microphone || Output || ProcBlk || Fader || Telco || Voip || USB)
                _showIndividualResources = true;
            else
                _showIndividualResources = false;

            // Groups start visible only when this filter can filter groups at all.
            if (_canFilterGroups)
                _filterModel.ShowGroups = true;
            else
                _filterModel.ShowGroups = false;
        }

        /// <summary>
        /// Can the filter filter groups.  Some DSPBem resources have a group for the multiple tab.
        /// </summary>
        public bool CanFilterGroups
        {
            get { return _canFilterGroups; }
            set
            {
                _canFilterGroups = value;
                this.RaisePropertyChanged("CanFilterGroups");
            }
        }

        /// <summary>
        /// Is the filter showing resources as groups.
        /// </summary>
        public bool ShowGroups
        {
            get { return _filterModel.ShowGroups; }
            set
            {
                // An unchanged value does nothing, so there is no validation dialog and no
                // refresh.
                if (_filterModel.ShowGroups != value)
                {
                    // The requested group state is checked with the current individual setting.
                    // Hiding groups while individual resources are hidden would leave nothing
                    // visible, so it is refused.
                    string isValid = IsValid(value, _showIndividualResources);
                    if (isValid.Length > 0)
                    {
                        Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                        // On refusal the model is left as it was and no change is raised, so the
                        // bound control keeps showing the old value.
                        return;
                    }

                    _filterModel.ShowGroups = value;
                    if (UpdateFilter != null)
                        UpdateFilter();

                    this.RaisePropertyChanged("ShowGroups");
                }
            }
        }

        /// <summary>
        /// Are the resources shown as individuals.
        /// </summary>
        public bool ShowIndividualResources
        {
            get { return _showIndividualResources; }
            set
            {
                if (value != _showIndividualResources)
                {
                    // When groups are shown, any change to the individual setting passes
                    // validation.
                    string isValid = IsValid(ShowGroups, value);
                    if (isValid.Length > 0)
                    {
                        Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                        return;
                    }

                    // The field is stored before ShowAll or ClearAllIndividualResources run, so
                    // their validation sees the new setting. ShowAll sets this property back to
                    // true, which does nothing because the value already matches.
                    _showIndividualResources = value;

                    // ShowAll(false) leaves the group state alone and only restores the individual
                    // kinds.
                    if (_showIndividualResources)
                        ShowAll(false);
                    else
                        ClearAllIndividualResources();

                    if (UpdateFilter != null)
                        UpdateFilter();

                    // Every kind may have changed, so a change is raised for each of them.
                    this.RaisePropertyChanged("ShowGroups");
                    this.RaisePropertyChanged("Microphone");
                    this.RaisePropertyChanged("ProcBlk");
                    this.RaisePropertyChanged("Fader");
                    this.RaisePropertyChanged("Telco");
                    this.RaisePropertyChanged("Voip");
                    this.RaisePropertyChanged("USB");
                    this.RaisePropertyChanged("Output");
                }
            }
        }

        /// <summary>
        /// Are Dante channels shown..  Bool states are true, false or null.<br />
        /// The state of the null state is stored as the _danteChannelsState field.
        /// </summary>
        public bool? DanteChannels
        {
            get 
            {
                // The getter refreshes the cached state. The setter relies on this cache from the
                // last read.
                _danteChannelsState = _filterModel.GetDanteFilterState();
                switch (_danteChannelsState)
                {
                    // Mapping: HideTx gives false, HideRx gives true, and ShowMulti or any other
                    // state gives null.
                    case TNViewFilter.TNFilterState.HideTx:
                        return false;
                    case TNViewFilter.TNFilterState.HideRx:
                        return true;
                    default:
                    case TNViewFilter.TNFilterState.ShowMulti:
                        return null;
                }
            }
            // The incoming value is not used. The next state follows from the cached one: after
            // HideTx, Dante is turned on; otherwise Dante is turned off.
            set 
            {
                //Attempting to set the filter to show both outputs and inputs
                //Thus reading the state store from the _danteChannelsState field.
                if (_danteChannelsState == TNViewFilter.TNFilterState.HideTx)
                    Dante = true;
                else
                    Dante = false;

                if (UpdateFilter != null)
                    UpdateFilter();

                this.RaisePropertyChanged("DanteChannels");
                this.RaisePropertyChanged("Dante");
            }
        }

        /// <summary>
        /// Shows the Microphone resource.
        /// </summary>
        public bool Microphone
        {
            get { return _filterModel.Microphone; }
            set
            {
                // The proposed value is checked with the other kinds at their current values. It
                // is refused only when groups are hidden and all seven kinds would be off.
                string isValid = IsValid(ShowGroups, _showIndividualResources, value, Output, ProcBlk, Fader, Telco, Voip, USB);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.Microphone = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("Microphone");
            }
        }

        /// <summary>
        /// Shows the Processing block resource.
        /// </summary>
        public bool ProcBlk
        {
            get { return _filterModel.ProcBlk; }
            set
            {
                string isValid = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, value, Fader, Telco, Voip, USB);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.ProcBlk = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("ProcBlk");
            }
        }

        /// <summary>
        /// Shows the Fader resource.
        /// </summary>
        public bool Fader
        {
            get { return _filterModel.Fader; }
            set
            {
                string isValid = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, value, Telco, Voip, USB);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.Fader = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("Fader");
            }
        }

        /// <summary>
        /// Shows the Telco resource.
        /// </summary>
        public bool Telco
        {
            get { return _filterModel.Telco; }
            set
            {
                string isValid = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, value, Voip, USB);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.Telco = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("Telco");
            }
        }

        /// <summary>
        /// Shows the Voip resource.
        /// </summary>
        public bool Voip
        {
            get { return _filterModel.Voip; }
            set
            {
                string isValid = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, Telco, value, USB);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.Voip = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("Voip");
            }
        }

        /// <summary>
        /// Shows the USB resource.
        /// </summary>
        public bool USB
        {
            get { return _filterModel.USB; }
            set
            {
                string isValid = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, Telco, Voip, value);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.USB = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("USB");
            }
        }

        /// <summary>
        /// Shows the Output resource.
        /// </summary>
        public bool Output
        {
            get { return _filterModel.Output; }
            set
            {
                string isValid = IsValid(ShowGroups, _showIndividualResources, Microphone, value, ProcBlk, Fader, Telco, Voip, USB);
                if (isValid.Length > 0)
                {
                    Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), isValid, TNViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
                    return;
                }

                _filterModel.Output = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("Output");
            }
        }

        /// <summary>
        /// Shows the Dante resource.
        /// </summary>
        public bool Dante
        {
            get { return _filterModel.Dante; }
            set
            {
                // Dante is not validated, because it is not one of the kinds IsValid counts.
                _filterModel.Dante = value;
                if (UpdateFilter != null)
                    UpdateFilter();
                this.RaisePropertyChanged("DanteChannels");
                this.RaisePropertyChanged("Dante");
            }
        }


        /// <summary>
        /// Shows all of the resources.
        /// </summary>
        private void ShowAll(bool showAllGroupsToo = true)
        {
            // When groups can't be filtered, this assigns false. The ShowGroups setter may still
            // refuse it and show a dialog.
            if (showAllGroupsToo)
                ShowGroups = _canFilterGroups;

            ShowIndividualResources = true;
            ShowAllIndividualResources();

            if(UpdateFilter != null) 
                UpdateFilter();

            this.RaisePropertyChanged("ShowIndividualResources");
            this.RaisePropertyChanged("Inputs");
            this.RaisePropertyChanged("Telco");
            this.RaisePropertyChanged("Voip");
            this.RaisePropertyChanged("USB");
            this.RaisePropertyChanged("ProcBlk");
            this.RaisePropertyChanged("Fader");
            this.RaisePropertyChanged("Outputs");
        }

        /// <summary>
        /// Shows all of the individual Resources
        /// </summary>
        private void ShowAllIndividualResources()
        {
            // ClearViewFilter resets the whole model, group state included. The group state is
            // saved and restored so that only the individual kinds are reset.
            bool showGroupsState = _filterModel.ShowGroups;
            _filterModel.ClearViewFilter();
            _filterModel.ShowGroups = showGroupsState;

            // Each value goes through its setter so it is validated, refreshes the view and raises
            // its own change.
            Microphone = _filterModel.Microphone;
            ProcBlk = _filterModel.ProcBlk;
            Fader = _filterModel.Fader;
            Telco = _filterModel.Telco;
            Voip = _filterModel.Voip;
            USB = _filterModel.USB;
            Output = _filterModel.Output;
        }

        /// <summary>
        /// Clears all of the individual Resources
        /// </summary>
        private void ClearAllIndividualResources()
        {
            // Each setter validates on its own. This runs only after the caller has accepted
            // hiding individual resources, so groups are shown and every step passes.
            Microphone = false;
            ProcBlk = false;
            Fader = false;
            Telco = false;
            Voip = false;
            USB = false;
            Output = false;
        }

        /// <summary>
        /// Sees if there is at least one resource left in the view that is still showing.
        /// </summary>
        /// <returns>An error message or an empty string if there it is a valid filter.</returns>
        private string IsValid(bool showGroup, bool showIndividualResources,
            bool microphone = true, bool output = true,
            bool procBlk = true, bool fader = true, bool telco = true, bool voip = true, bool usb = true)
        {
            // An empty string means valid; callers test only Length.
            string errorStr = "";
            // If showGorups is true, then we don't need to check and there is nothing to error out for.
            if (showGroup)
                return errorStr;

            // With groups hidden, hiding individual resources would hide everything.
            if (!showIndividualResources)
            {
                errorStr = TNViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
            }
            else if (!microphone && !output && !procBlk && !fader && !telco && !voip && !usb)
            {
                errorStr = TNViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
            }

            return errorStr;
        }

        /// <summary>
        /// Used to set the group filter state only.
        /// </summary>
        /// <param name="value">Whether to show groups or not.</param>
        internal void SetGroupStateOnly(bool value)
        {
            // This skips validation, UpdateFilter and change notification.
            _filterModel.ShowGroups = value;
        }

        /// <summary>
        /// Resets the filter to its initial state.
        /// </summary>
        internal void ResetFilter()
        {
            // Groups are turned on first so that the kind setters below pass validation. Kinds
            // already on are skipped, so they cause no extra refresh.
            if (CanFilterGroups && !ShowGroups)
                ShowGroups = true;

            if (!_showIndividualResources)
            {
                _showIndividualResources = true;
                this.RaisePropertyChanged("ShowIndividualResources");
            }

            if (!Microphone)
                Microphone = true;

            if (!ProcBlk)
                ProcBlk = true;

            if (!Fader)
                Fader = true;

            if (!Telco)
                Telco = true;

            if (!Voip)
                Voip = true;

            if (!USB)
                USB = true;

            if (!Output)
                Output = true;
        }
    }
}
