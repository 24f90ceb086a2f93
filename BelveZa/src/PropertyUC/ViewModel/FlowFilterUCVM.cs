/*
 * Backs a filter panel whose checkboxes decide which resource categories a flow view shows. Main
 * categories and the group flag live in an HDLViewFilter, and huddle-space categories live in a
 * FlowFilterModel. Each category setter takes the same path: skip if unchanged, validate the state
 * as it would be after the change, show an error dialog and keep the old value if validation
 * fails, otherwise write the model, raise UpdateFilter and notify bindings. The two master
 * switches turn whole groups of flags on or off through ShowAll and ClearAllIndividualResources,
 * which partly bypass the validated setters. ResetFilter sets every main flag back to true.
 */
using RmrProtocol_V10;
using BelveZa.Manager.Request;
using HDLViewFilterProj.ViewModel;
using System.Resources;
using BelveZa.ViewModel;
using Common;
using Common.Devices;
using BelveZa.Enumerations;
using HDLViewFilterProj.View;
using System.Windows;
using Common.Dialogs;

namespace BelveZa.PropertyUC.ViewModel
{
    public class FlowFilterUCVM : SimpleViewModelBase
    {
        #region Helper events

        /// <summary>
        /// Listeners get no arguments and must read the current flags back from this view model.
        /// </summary>
        public delegate void UpdateFilterDelegate();

        /// <summary>
        /// Raised after every accepted change and by the bulk toggles, but never when validation
        /// rejects a change, and never by SetGroupStateOnly.
        /// </summary>
        public event UpdateFilterDelegate UpdateFilter;

        #endregion

        #region Internal data members

        /// <summary>
        /// Holds the main category flags and the group flag; the category getters read straight
        /// from it, with no copy kept in this class.
        /// </summary>
        private HDLViewFilterProj.ViewModel.HDLViewFilter _filterModel;
        /// <summary>
        /// Dante state as of the last DanteChannels read; only that getter refreshes it, and the
        /// DanteChannels setter branches on it.
        /// </summary>
        private HDLViewFilter.HDLFilterState _danteChannelsState;
        /// <summary>
        /// Taken from the constructor argument; ShowAll uses it as the value to give ShowGroups,
        /// and ResetFilter checks it before turning groups on.
        /// </summary>
        private bool _canFilterGroups;
        /// <summary>
        /// Master switch for the main categories; while it is false and groups are hidden, IsValid
        /// refuses every change it is asked about.
        /// </summary>
        private bool _showIndividualResources;

        /// <summary>
        ///   Checkbox for displaying individual huddle resources
        /// </summary>
        private bool _showIndividualHuddleResources;

        /// <summary>
        ///   Filter model for huddle space UC
        /// </summary>
        private FlowFilterModel _huddleFilterModel;

        #endregion

        #region Constructor

        public FlowFilterUCVM(DeviceInfo.ProductID deviceType, bool canFilterGroups)
        {
            
            // Both models must exist before the category getters below are read, because those
            // getters dereference them.
            _huddleFilterModel = new FlowFilterModel();
            _filterModel = new HDLViewFilterProj.ViewModel.HDLViewFilter();
            _canFilterGroups = canFilterGroups;
            // The switch starts on exactly when at least one of the nine main flags is already
            // true in the newly created model; for example, a model that begins with only Dante
            // true still turns it on.
            if (!Microphone && !Output && !ProcBlk && !Fader && !Telco && !Voip && !USB && !Dante && !Skype)
            {
                _showIndividualResources = false;
            }
            else
            {
                _showIndividualResources = true;
            }

            // Groups start visible exactly when grouping can be filtered; this writes the model
            // directly and bypasses the ShowGroups validation.
            if (!_canFilterGroups)
            {
                _filterModel.ShowGroups = false;
            }
            else
            {
                _filterModel.ShowGroups = true;
            }

            // Same rule for the huddle switch, applied to the seven flags of the new
            // FlowFilterModel.
            if (!HuddleMicrophone && !HuddleAux && !Bluetooth && !HuddleLineInput && !HuddleOutput && !HuddleProcblock && !HuddleUSB)
            {
                _showIndividualHuddleResources = false;
            }
            else
            {
                _showIndividualHuddleResources = true;
            }
        }

        #endregion

        #region UI properties

        /// <summary>
        /// Changing this does not touch ShowGroups itself; it only affects later calls to ShowAll
        /// and ResetFilter.
        /// </summary>
        public bool CanFilterGroups
        {
            get { return _canFilterGroups; }
            set
            {
                _canFilterGroups = value;
                RaisePropertyChanged("CanFilterGroups");
            }
        }

        /// <summary>
        /// Showing groups short-circuits IsValid, so turning them on always passes. Turning them
        /// off is refused while the individual-resources switch is off, because nothing would
        /// remain visible.
        /// </summary>
        public bool ShowGroups
        {
            get { return _filterModel.ShowGroups; }
            set
            {
                if (_filterModel.ShowGroups != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(value, _showIndividualResources);
                    // A non-empty string means the change is refused; returning here leaves the
                    // model untouched and raises neither UpdateFilter nor a notification.
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.ShowGroups = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("ShowGroups");
                }
            }
        }

        public bool ShowIndividualResources
        {
            get { return _showIndividualResources; }
            set
            {
                // Only the two switches are passed, so the category arguments default to true and
                // the all-categories-off rule cannot fire here. The error can only come from
                // groups and individual resources both being off.
                if (value != _showIndividualResources)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, value);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    // The field is written before ShowAll runs. ShowAll assigns
                    // ShowIndividualResources = true again, and the equality check above turns
                    // that nested call into a no-op instead of recursion.
                    _showIndividualResources = value;
                    if (_showIndividualResources)
                    {
                        ShowAll(false);
                    }
                    else
                    {
                        // Writing the flags through their setters would fail here, since with the
                        // master switch off and groups hidden IsValid rejects every change.
                        ClearAllIndividualResources();
                    }
                    if (UpdateFilter != null)
                        UpdateFilter();
                    // The bulk change skipped the per-flag notifications, so the group flag and
                    // all nine main categories are re-announced here.
                    RaisePropertyChanged("ShowGroups");
                    RaisePropertyChanged("Microphone");
                    RaisePropertyChanged("ProcBlk");
                    RaisePropertyChanged("Fader");
                    RaisePropertyChanged("Telco");
                    RaisePropertyChanged("Voip");
                    RaisePropertyChanged("USB");
                    RaisePropertyChanged("Output");
                    RaisePropertyChanged("Dante");
                    RaisePropertyChanged("Skype");
                }
            }
        }

        /// <summary>
        /// Tri-state view of the Dante channels: AllVisible maps to false, Hidden to true, and
        /// Mixed or any other state to null (indeterminate). Each read also caches the state for
        /// the setter.
        /// </summary>
        public bool? DanteChannels
        {
            get
            {
                _danteChannelsState = _filterModel.GetDanteFilterState();
                switch (_danteChannelsState)
                {
                    case HDLViewFilter.HDLFilterState.AllVisible:
                        return false;
                    case HDLViewFilter.HDLFilterState.Hidden:
                        return true;
                    case HDLViewFilter.HDLFilterState.Mixed:
                        return null;
                    default:
                        return null;
                }
            }
            set
            {
                // The assigned value is not consulted; the branch follows the state cached by the
                // last read. In the AllVisible case Dante receives its own current value, which
                // the Dante setter's equality check leaves unchanged. In any other state Dante is
                // set to false, subject to that setter's validation.
                if (_danteChannelsState == HDLViewFilter.HDLFilterState.AllVisible)
                {
                    Dante = _filterModel.Dante;
                }
                else
                {
                    Dante = false;
                }

                // UpdateFilter and both notifications fire even when Dante did not change, so the
                // bound tri-state box re-reads its state.
                if (UpdateFilter != null)
                    UpdateFilter();
                RaisePropertyChanged("DanteChannels");
                RaisePropertyChanged("Dante");
            }
        }

        /// <summary>
        /// Every main category setter follows this pattern. It passes the current values of the
        /// other flags, with the new value in its own slot, so IsValid judges the state after the
        /// change. Example: with groups hidden, the master switch on and Microphone the only true
        /// flag, unchecking it would make all nine flags false, so the change is refused.
        /// </summary>
        public bool Microphone
        {
            get { return _filterModel.Microphone; }
            set
            {
                if (_filterModel.Microphone != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, value, Output, ProcBlk, Fader, Telco, Voip, USB, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Microphone = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Microphone");
                }
            }
        }

        public bool ProcBlk
        {
            get { return _filterModel.ProcBlk; }
            set
            {
                if (_filterModel.ProcBlk != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, value, Fader, Telco, Voip, USB, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.ProcBlk = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("ProcBlk");
                }
            }
        }

        public bool Fader
        {
            get { return _filterModel.Fader; }
            set
            {
                if (_filterModel.Fader != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, value, Telco, Voip, USB, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Fader = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Fader");
                }
            }
        }

        public bool Telco
        {
            get { return _filterModel.Telco; }
            set
            {
                if (_filterModel.Telco != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, value, Voip, USB, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Telco = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Telco");
                }
            }
        }

        public bool Voip
        {
            get { return _filterModel.Voip; }
            set
            {
                if (_filterModel.Voip != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, Telco, value, USB, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Voip = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Voip");
                }
            }
        }

        /// <summary>
        /// HuddleUSB also writes the model's USB flag directly, so this value can change without
        /// passing through this setter's validation or notification.
        /// </summary>
        public bool USB
        {
            get { return _filterModel.USB; }
            set
            {
                if (_filterModel.USB != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, Telco, Voip, value, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.USB = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("USB");
                }
            }
        }

        public bool Output
        {
            get { return _filterModel.Output; }
            set
            {
                if (_filterModel.Output != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, value, ProcBlk, Fader, Telco, Voip, USB, Dante, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Output = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Output");
                }
            }
        }

        public bool Dante
        {
            get { return _filterModel.Dante; }
            set
            {
                if (_filterModel.Dante != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, Telco, Voip, USB, value, Skype);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Dante = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    // DanteChannels is derived from the model's Dante state, so it is re-announced
                    // along with Dante.
                    RaisePropertyChanged("DanteChannels");
                    RaisePropertyChanged("Dante");
                }
            }
        }

        public bool Skype
        {
            get { return _filterModel.Skype; }
            set
            {
                if (_filterModel.Skype != value)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, _showIndividualResources, Microphone, Output, ProcBlk, Fader, Telco, Voip, USB, Dante, value);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }
                    _filterModel.Skype = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Skype");
                }
            }
        }

        /// <summary>
        ///   Huddle space microphone
        /// </summary>
        public bool HuddleMicrophone
        {
            get { return _huddleFilterModel.HuddleMicrophone; }
            set
            {
                // Huddle setters use IsValidHuddleFilter, which has no group shortcut. A change is
                // refused whenever the huddle master switch is off, or when it would leave all
                // seven huddle flags false.
                if (_huddleFilterModel.HuddleMicrophone != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, value, HuddleLineInput, HuddleAux, Bluetooth, HuddleUSB, HuddleProcblock, HuddleOutput);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.HuddleMicrophone = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("HuddleMicrophone");
                }
            }
        }

        /// <summary>
        ///   Huddle space input
        /// </summary>
        public bool HuddleLineInput
        {
            get { return _huddleFilterModel.HuddleLineInput; }
            set
            {
                if (_huddleFilterModel.HuddleLineInput != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, HuddleMicrophone, value, HuddleAux, Bluetooth, HuddleUSB, HuddleProcblock, HuddleOutput);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.HuddleLineInput = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("HuddleLineInput");
                }
            }
        }

        /// <summary>
        ///   Huddle space aux input
        /// </summary>
        public bool HuddleAux
        {
            get { return _huddleFilterModel.HuddleAux; }
            set
            {
                if (_huddleFilterModel.HuddleAux != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, HuddleMicrophone, HuddleLineInput, value, Bluetooth, HuddleUSB, HuddleProcblock, HuddleOutput);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.HuddleAux = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("HuddleAux");
                }
            }
        }

        /// <summary>
        ///   Huddle space Bluetooth
        /// </summary>
        public bool Bluetooth
        {
            get { return _huddleFilterModel.Bluetooth; }
            set
            {
                if (_huddleFilterModel.Bluetooth != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, HuddleMicrophone, HuddleLineInput, HuddleAux, value, HuddleUSB, HuddleProcblock, HuddleOutput);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.Bluetooth = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("Bluetooth");
                }
            }
        }

        /// <summary>
        ///   Huddle space USB
        /// </summary>
        public bool HuddleUSB
        {
            get { return _huddleFilterModel.HuddleUSB; }
            set
            {
                if (_huddleFilterModel.HuddleUSB != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, HuddleMicrophone, HuddleLineInput, HuddleAux, Bluetooth, value, HuddleProcblock, HuddleOutput);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.HuddleUSB = value;
                    // Keeps the main model's USB flag equal to the huddle one. The write goes
                    // straight to the model, skipping the USB setter's validation and its property
                    // notification.
                    _filterModel.USB = value;

                    if (UpdateFilter != null)
                        UpdateFilter();

                    RaisePropertyChanged("HuddleUSB");
                }
            }
        }

        /// <summary>
        ///   Huddle space procblock
        /// </summary>
        public bool HuddleProcblock
        {
            get { return _huddleFilterModel.HuddleProcblock; }
            set
            {
                if (_huddleFilterModel.HuddleProcblock != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, HuddleMicrophone, HuddleLineInput, HuddleAux, Bluetooth, HuddleUSB, value, HuddleOutput);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.HuddleProcblock = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("HuddleProcblock");
                }
            }
        }

        /// <summary>
        ///   Huddle space output
        /// </summary>
        public bool HuddleOutput
        {
            get { return _huddleFilterModel.HuddleOutput; }
            set
            {
                if (_huddleFilterModel.HuddleOutput != value)
                {
                    string errString = IsValidHuddleFilter(ShowIndividualHuddleResources, HuddleMicrophone, HuddleLineInput, HuddleAux, Bluetooth, HuddleUSB, HuddleProcblock, value);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    _huddleFilterModel.HuddleOutput = value;
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("HuddleOutput");
                }
            }
        }

        /// <summary>
        ///   Property to maintain state of the individual huddle resources checkbox. Set from uc and read in the FlowFilterUC
        /// </summary>
        public bool ShowIndividualHuddleResources
        {
            get { return _showIndividualHuddleResources; }
            set
            {
                // Validated with the main IsValid rather than IsValidHuddleFilter, so turning it
                // on always passes and turning it off is refused whenever groups are hidden.
                // Turning it on calls ShowAll(false); turning it off clears the nine main flags,
                // and the notifications that follow re-announce the main category properties.
                if (value != _showIndividualHuddleResources)
                {
                    // -------------------------------- Validity Check ------------------------------------ //
                    string errString = IsValid(ShowGroups, value);
                    if (errString.Length > 0)
                    {
                        ShowErrMessageBox(errString);
                        return;
                    }

                    // Written before ShowAll for the same reason as in ShowIndividualResources:
                    // ShowAll sets this property to true again, and the equality check stops the
                    // recursion.
                    _showIndividualHuddleResources = value;
                    if (_showIndividualHuddleResources)
                    {
                        ShowAll(false);
                    }
                    else
                    {
                        ClearAllIndividualResources();
                    }
                    if (UpdateFilter != null)
                        UpdateFilter();
                    RaisePropertyChanged("ShowGroups");
                    RaisePropertyChanged("Microphone");
                    RaisePropertyChanged("ProcBlk");
                    RaisePropertyChanged("Fader");
                    RaisePropertyChanged("Telco");
                    RaisePropertyChanged("Voip");
                    RaisePropertyChanged("USB");
                    RaisePropertyChanged("Output");
                    RaisePropertyChanged("Dante");
                    RaisePropertyChanged("Skype");
                }
            }
        }

        #endregion

        #region Helper functions

        /// <summary>
        ///   When the clear filters button is pressed, this gets fired
        /// </summary>
        /// <param name="showAllGroupsToo"></param>
        private void ShowAll(bool showAllGroupsToo = true)
        {
            // With the default of true, ShowGroups is set back to whatever CanFilterGroups allows,
            // through its validated setter. Both calls in this class pass false, which leaves
            // groups alone.
            if (showAllGroupsToo)
            {
                ShowGroups = _canFilterGroups;
            }

            // When the switch is already on, its setter returns at once, so this assignment does
            // real work only when ShowAll is entered from the huddle switch.
            ShowIndividualResources = true;

            // Hands the reset of the main flags to the model's ClearViewFilter; the notifications
            // below make bindings re-read them.
            ShowAllIndividualResources();

            RaisePropertyChanged("ShowIndividualResources");

            RaisePropertyChanged("Inputs");
            RaisePropertyChanged("Telco");
            RaisePropertyChanged("Voip");
            RaisePropertyChanged("USB");
            RaisePropertyChanged("ProcBlk");
            RaisePropertyChanged("Fader");
            RaisePropertyChanged("Outputs");
            RaisePropertyChanged("Dante");
            RaisePropertyChanged("Skype");

            // If the huddle switch was off, this re-enters ShowAll once through its setter. Both
            // fields are already true by then, so the nested pass only repeats the model reset and
            // the notifications.
            ShowIndividualHuddleResources = true;
            RaisePropertyChanged("ShowIndividualHuddleResources");

            RaisePropertyChanged("HuddleMicrophone");
            RaisePropertyChanged("HuddleLineInput");
            RaisePropertyChanged("HuddleAux");
            RaisePropertyChanged("Bluetooth");
            RaisePropertyChanged("HuddleUSB");
            RaisePropertyChanged("HuddleProcblock");
            RaisePropertyChanged("HuddleOutput");
        }

        private void ShowAllIndividualResources()
        {
            _filterModel.ClearViewFilter();
        }

        /// <summary>
        /// Writes the nine main flags directly, with no validation, UpdateFilter call or
        /// notification; the calling setters raise those afterwards.
        /// </summary>
        private void ClearAllIndividualResources()
        {
            _filterModel.Microphone = false;
            _filterModel.ProcBlk = false;
            _filterModel.Fader = false;
            _filterModel.Telco = false;
            _filterModel.Voip = false;
            _filterModel.USB = false;
            _filterModel.Output = false;
            _filterModel.Dante = false;
            _filterModel.Skype = false;
        }

        /// <summary>
        ///   Validity checks when toggling bool values in xaml filter options
        /// </summary>
        /// <param name="showGroup"></param>
        /// <param name="showIndividualResources"></param>
        /// <param name="microphone"></param>
        /// <param name="output"></param>
        /// <param name="procBlk"></param>
        /// <param name="fader"></param>
        /// <param name="telco"></param>
        /// <param name="voip"></param>
        /// <param name="usb"></param>
        /// <param name="dante"></param>
        /// <param name="skype"></param>
        /// <returns></returns>
        private string IsValid(bool showGroup, bool showIndividualResources, bool microphone = true, bool output = true, bool procBlk = true, bool fader = true, bool telco = true, bool voip = true, bool usb = true, bool dante = true, bool skype = true)
        {
            // Rules, checked in order: shown groups always pass; otherwise the
            // individual-resources switch must be on; otherwise at least one of the nine category
            // flags must be true. An empty string means valid, and any other value is the message
            // to show. The category parameters default to true, so callers that only check the
            // switches skip the third rule.
            string errString = "";
            if (showGroup)
            {
                return errString;
            }

            if (!showIndividualResources)
            {
                // The same resource string serves both failing rules, so the user sees one message
                // for either cause.
                errString = HDLViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
                return errString;
            }

            if (!microphone && !output && !procBlk && !fader && !telco && !voip && !usb && !dante && !skype)
            {
                errString = HDLViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
                return errString;
            }

            return errString;
        }

        /// <summary>
        /// Writes the group flag straight to the model, with no validation, no dialog, no
        /// UpdateFilter and no ShowGroups notification.
        /// </summary>
        internal void SetGroupStateOnly(bool value)
        {
            _filterModel.ShowGroups = value;
        }

        /// <summary>
        ///   Resetting the filter values to true invloved when trying to do any filtering validity checks
        /// </summary>
        internal void ResetFilter()
        {
            // Groups are turned on first when allowed. Once ShowGroups is true, IsValid passes at
            // once for every later flag, so none of the setters below can raise the error dialog.
            // Without grouping, each setter is still validated, and if the master switch is off
            // each one is refused with its own dialog. Every accepted change fires UpdateFilter
            // separately.
            if (CanFilterGroups && !ShowGroups)
            {
                ShowGroups = true;
            }
            if (!Microphone)
            {
                Microphone = true;
            }
            if (!ProcBlk)
            {
                ProcBlk = true;
            }
            if (!Fader)
            {
                Fader = true;
            }
            if (!Telco)
            {
                Telco = true;
            }
            if (!Voip)
            {
                Voip = true;
            }
            if (!USB)
            {
                USB = true;
            }
            if (!Output)
            {
                Output = true;
            }
            if (!Dante)
            {
                Dante = true;
            }
            if (!Skype)
            {
                Skype = true;
            }
        }

        /// <summary>
        ///   Error message box when no filters are checked
        /// </summary>
        /// <param name="errString"></param>
        private void ShowErrMessageBox(string errString)
        {
            // The action state is set to ShowADialog before the message box and reset after it,
            // bracketing the dialog for whatever reads FlowRequestStateHandling.
            FlowRequestStateHandling.Instance.FvAction = Enumerations.FVActionState.ShowADialog;
            C1MessageBox.Show(errString, HDLViewFilterProj.Properties.Resources.ViewFilterVMFilterError);
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        /// <summary>
        ///   Huddle Space Validation
        /// </summary>
        /// <param name="showIndividualHuddleResources"></param>
        /// <param name="huddleMicrophone"></param>
        /// <param name="huddleLineInput"></param>
        /// <param name="huddleAux"></param>
        /// <param name="Bluetooth"></param>
        /// <param name="usb"></param>
        /// <param name="huddleProcblock"></param>
        /// <param name="huddleOutput"></param>
        /// <returns></returns>
        private string IsValidHuddleFilter(bool showIndividualHuddleResources = true, bool huddleMicrophone = true, bool huddleLineInput = true, bool huddleAux = true, bool Bluetooth = true, bool usb = true, bool huddleProcblock = true, bool huddleOutput = true)
        {
            // Unlike IsValid, there is no group shortcut here: the huddle switch must be on, and
            // at least one of the seven huddle flags must be true. Example: with the switch on and
            // only Bluetooth true, unchecking Bluetooth leaves all seven false and returns the
            // error message.
            string errString = "";

            if (!showIndividualHuddleResources)
            {
                errString = HDLViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
                return errString;
            }

            if (!huddleMicrophone && !huddleLineInput && !huddleAux && !Bluetooth && !usb && !huddleProcblock && !huddleOutput)
            {
                errString = HDLViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
                return errString;
            }

            return errString;
        }

        #endregion
    }
}
