using Common;
using MacroCommandCompiler.ViewModel;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using TNGPIOConfig.Utils;
using ViewModelSupport;

namespace TNGPIOConfig.ViewModels
{
    /// <summary>
    /// Holds one PresetBoolean per config for a single pin, plus a master copy of the reference
    /// preset whose edits are pushed to every preset.
    /// </summary>
    public class PresetSelectionHelper : ViewModelBase
    {
        private IList<Config> configs;
        private IList<PresetBoolean> presetBooleans;
        private GPIOFlyWeight gpioFlyWeight;
        private bool isExpanded;
        private PresetBoolean referencePreset;
        private PresetBoolean masterPreset;
        private bool supressUpdates;

        /// <summary>
        /// The reference preset is the one for defaultAudioConfig when that config has a preset,
        /// otherwise the first preset by name; with no configs it stays null.
        /// </summary>
        public PresetSelectionHelper(IList<Config> configs, GPIOFlyWeight gpioFlyWeight, Config defaultAudioConfig)
        {
            this.configs = configs;
            this.gpioFlyWeight = gpioFlyWeight;
            isExpanded = false;
            supressUpdates = false;

            if (PresetBooleans.Count > 0)
            {
                if (this[defaultAudioConfig] != null)
                {
                    ReferencePreset = this[defaultAudioConfig];
                }
                else
                {
                    ReferencePreset = PresetBooleans[0];
                }
            }
        }

        /// <summary>
        /// Matches by reference equality on Config, so a different Config object with the same ID
        /// returns null.
        /// </summary>
        public PresetBoolean this[Config audioConfig]
        {
            get
            {
                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (presetBoolean.Config == audioConfig)
                    {
                        return presetBoolean;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// A fresh list of config names on every read, in the order of configs rather than the
        /// sorted preset order.
        /// </summary>
        public IEnumerable<string> AllPresetStrings => (configs.Select(config => config.Name)).ToList();

        /// <summary>
        /// Built lazily on first read and then cached, so configs added to the list afterwards get
        /// no preset.
        /// </summary>
        public IList<PresetBoolean> PresetBooleans
        {
            get
            {
                if (presetBooleans == null)
                {
                    InitPresetBooleans();
                }

                return presetBooleans;
            }
        }

        public bool ArePresetsAvailable => PresetBooleans.Count > 0;

        /// <summary>
        /// ALso includes if atleast one of the presets has high or low configured
        /// </summary>
        public bool IsAnyPresetConfigured
        {
            get
            {
                if (!ArePresetsAvailable) return false;

                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (presetBoolean.IsConfigured)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool IsActivePresetConfigured => (IsActiveHighConfigured || IsActiveLowConfigured);

        public bool IsActiveHighConfigured
        {
            get
            {
                if (ReferencePreset != null && ReferencePreset.IsHighConfigured)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsActiveLowConfigured
        {
            get
            {
                if (ReferencePreset != null && ReferencePreset.IsLowConfigured)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsAnyPresetHighConfigured
        {
            get
            {
                if (!ArePresetsAvailable) return false;

                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (presetBoolean.IsHighConfigured)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool IsAnyPresetLowConfigured
        {
            get
            {
                if (!ArePresetsAvailable) return false;

                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (presetBoolean.IsLowConfigured)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public IList<Config> Configs => configs;

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                if (isExpanded != value)
                {
                    isExpanded = value;
                    RaisePropertyChanged(nameof(IsExpanded));
                    RaisePropertyChanged(nameof(AllPresetStrings));
                }
            }
        }

        /// <summary>
        /// Expanding only makes sense with at least two presets, the same threshold that
        /// ApplyAllCommand uses.
        /// </summary>
        public bool AllowExpanding => PresetBooleans.Count > 1;

        internal uint PinId => gpioFlyWeight.GPIOPin.ID;

        internal Kernel Kernel => gpioFlyWeight.Kernel;

        public GPIOFlyWeight GPIOFlyWeight => gpioFlyWeight;

        public HighLowVM MasterHighLowVM => MasterPreset?.HighLowVM;

        public PresetBoolean ReferencePreset
        {
            get => referencePreset;
            // MasterPreset is replaced only when the reference changes, but the change notice is
            // raised every time so a rebinding view always refreshes.
            set
            {
                if (referencePreset != value)
                {
                    referencePreset = value;
                    // The master is a clone on the same Config, so its own HighLowVM is the one
                    // edited and fanned out to all presets.
                    MasterPreset = value?.Clone();
                }

                RaisePropertyChanged(nameof(ReferencePreset));
            }
        }

        public PresetBoolean MasterPreset
        {
            get => masterPreset;
            // Handlers are moved from the old master to the new one so that a replaced master
            // never keeps staging commands onto the presets.
            set
            {
                if (masterPreset != value)
                {
                    if (masterPreset != null)
                    {
                        DetachMasterCommandUpdates();
                    }

                    masterPreset = value;

                    if (value != null)
                    {
                        AttachMaster();
                    }

                    RaisePropertyChanged(nameof(MasterPreset));
                    RaisePropertyChanged(nameof(MasterHighLowVM));
                }
            }
        }

        /// <summary>
        /// Indeterminate means at least one preset's high string differs from the master's after
        /// trimming; with zero or one preset it is never indeterminate.
        /// </summary>
        public bool IsHigIndeterminate
        {
            get
            {
                if (PresetBooleans.Count <= 1)
                {
                    return false;
                }
                bool returnIndeterminateState = false;

                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    // With a null master every match returns false, so two or more presets read as
                    // indeterminate.
                    if (!presetBoolean.IsHighCommandMatching(MasterPreset))
                    {
                        returnIndeterminateState = true;
                        break;
                    }
                }

                return returnIndeterminateState;
            }
        }

        public bool IsLowIndeterminate
        {
            get
            {
                if (PresetBooleans.Count <= 1)
                {
                    return false;
                }
                bool returnIndeterminateState = false;

                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (!presetBoolean.IsLowCommandMatching(MasterPreset))
                    {
                        returnIndeterminateState = true;
                        break;
                    }
                }

                return returnIndeterminateState;
            }
        }

        #region CommandBinding
        private System.Windows.Input.ICommand _applyCommandToAll;

        /// <summary>
        /// Hooked to the 'APPLY ALL' button, and executes in code behind. This command executes no operations on XAML UI
        /// </summary>
        public System.Windows.Input.ICommand ApplyAllCommand
        {
            get
            {
                _applyCommandToAll = _applyCommandToAll ?? new RelayCommand(param => ExecuteApplyAllCommand(param), param => CanApplyAllCommand(param));
                return _applyCommandToAll;
            }
        }

        //We will not register the ApplyAll PropertyChanged event in PresetLevelUserControl.XAML, because this operation we are doing in the code is more UI intensitive,
        //and we dont want the XAMl UI to be anymore clogged

        /// <summary>
        /// Subroutine that attaches to the events of the command XXX_dowhileSelected events. Invokes other subroutine on the same events
        /// of each preset commandVM and stages the display command for high, low
        /// </summary>
        /// 
        /// <param name="e"></param>
        private void ExecuteApplyAllCommand(object e)
        {
            // MasterHighLowVM is dereferenced here without a null check, so this relies on a
            // master being set whenever more than one preset exists.
            foreach (PresetBoolean presetBoolean in PresetBooleans)
            {

                //No need of Saving. We will do Staging here
                if (presetBoolean.HighLowVM.GoHighPinVM.PlainCommandString != MasterHighLowVM.GoHighPinVM.PlainCommandString)
                {
                    presetBoolean.HighLowVM.GoHighPinVM.StageCommand(MasterHighLowVM.GoHighPinVM);
                }

                if (presetBoolean.HighLowVM.GoLowPinVM.PlainCommandString != MasterHighLowVM.GoLowPinVM.PlainCommandString)
                {
                    presetBoolean.HighLowVM.GoLowPinVM.StageCommand(MasterHighLowVM.GoLowPinVM);
                }

            }


           // Staging changes the preset strings, so both indeterminate flags are raised again once
           // the loop is done.
           RaiseDeterminates();
        }

        public bool CanApplyAllCommand(object e)
        {
            return PresetBooleans.Count > 1; // atleast two presets should exist
        }
        #endregion

        #region InitSubroutines
        private void InitPresetBooleans()
        {
            presetBooleans = new List<PresetBoolean>();

            // Presets are ordered by config name, so index zero here is the alphabetically first
            // preset and not the first in configs.
            foreach (Config config in configs.OrderBy(x => x.Name))
            {
                PresetBoolean preset = new PresetBoolean(config, this);
                // These handlers capture the preset so a change on any preset can be mirrored into
                // the master when it shares the master's config.
                preset.Register(nameof(PresetBoolean.HighString), () => ReferenceAtZero(HighLow.High, preset));
                preset.Register(nameof(PresetBoolean.LowString), () => ReferenceAtZero(HighLow.Low, preset));
                presetBooleans.Add(preset);
            }
        }

        /// <summary>
        /// Important Method Must be called whenever any change to available presets tied to the GPIO pin is made. Typically called on the GPIOFlyWeight
        /// </summary>
        internal void ReloadActivePresets(PresetBoolean presetBoolean)
        {
            //If delelted preset was reference preset, set it to nut
            if (ReferencePreset != null && ReferencePreset.Equals(presetBoolean))
            {
                // Clearing the reference also detaches and drops the master through the
                // ReferencePreset and MasterPreset setters.
                ReferencePreset = null;
            }

            //If null and there exists other presets available, set the first one as reference
            if (ReferencePreset == null && PresetBooleans.Count > 0)
            {
                ReferencePreset = PresetBooleans[0];
            }

            RaisePropertyChanged(nameof(PresetBooleans));
            RaisePropertyChanged(nameof(ReferencePreset));
        }
        #endregion

        #region MasterCommandUpdateManagement
        /// <summary>
        /// Called to attach to the VM command staged events.
        /// Important to attach these everytime after every reload
        /// </summary>
        private void AttachMaster()
        {
            MasterPreset.HighLowVM.GoHighPinVM.HighLowLostFocusEvent += GoHighPinVM_HighLowLostFocusEvent;
            MasterPreset.HighLowVM.GoLowPinVM.HighLowLostFocusEvent += GoLowPinVM_HighLowLostFocusEvent;
        }

        private void GoLowPinVM_HighLowLostFocusEvent(ConfigCmdVM configCmdVM, Common.Utahsystem.EEventType eventType)
        {
            //Also reflect on the mass presets as well
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (presetBoolean.HighLowVM.GoLowPinVM.PlainCommandString != MasterHighLowVM.GoLowPinVM.PlainCommandString)
                    {
                        presetBoolean.HighLowVM.GoLowPinVM.StageCommand(MasterHighLowVM.GoLowPinVM);
                    }
                }

                RaiseDeterminates();
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        private void GoHighPinVM_HighLowLostFocusEvent(ConfigCmdVM configCmdVM, Common.Utahsystem.EEventType eventType)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                //Also reflect on the mass presets as well
                foreach (PresetBoolean presetBoolean in PresetBooleans)
                {
                    if (presetBoolean.HighLowVM.GoHighPinVM.PlainCommandString != MasterHighLowVM.GoHighPinVM.PlainCommandString)
                    {
                        presetBoolean.HighLowVM.GoHighPinVM.StageCommand(MasterHighLowVM.GoHighPinVM);
                    }
                }

                RaiseDeterminates();
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        private void DetachMasterCommandUpdates()
        {
            MasterPreset.HighLowVM.GoHighPinVM.HighLowLostFocusEvent -= GoHighPinVM_HighLowLostFocusEvent;
            MasterPreset.HighLowVM.GoLowPinVM.HighLowLostFocusEvent -= GoLowPinVM_HighLowLostFocusEvent;
        }

        /// <summary>
        /// Subroutine to attach to the XXXString of the presetBoolean vms. This subroutine will set the masterPreset
        /// to index zero preset when ever user modifies a selected pin behaviour
        /// </summary>
        private void ReferenceAtZero(HighLow highLow, PresetBoolean preset)
        {
            // Skips single-preset pins, where the master has nothing to keep in step with.
            if (PresetBooleans.Count <= 1 || supressUpdates)
            {
                return;
            }

            // Only the preset sharing the master's config is copied into the master; edits to
            // other presets only change the indeterminate state.
            if (MasterPreset.AreEqualPresets(preset))
            {
                if (highLow == HighLow.High)
                {
                    MasterPreset.HighLowVM.GoHighPinVM.StageCommand(preset.HighLowVM.GoHighPinVM);
                    RaisePropertyChanged(nameof(IsHigIndeterminate));
                }
                else
                {
                    MasterPreset.HighLowVM.GoLowPinVM.StageCommand(preset.HighLowVM.GoLowPinVM);
                    RaisePropertyChanged(nameof(IsLowIndeterminate));
                }
            }
            else
            {
                if (highLow == HighLow.High)
                {
                    RaisePropertyChanged(nameof(IsHigIndeterminate));
                }
                else
                {
                    RaisePropertyChanged(nameof(IsLowIndeterminate));
                }

            }
        }

       
        internal void RemovePinPresetBindings()
        {
            foreach (PresetBoolean presetBoolean in PresetBooleans)
            {
                presetBoolean.RemoveCommandBinding();
            }

            // Bindings are cleared on the master too, and then the reference is reset so the
            // master is detached and dropped.
            MasterPreset?.RemoveCommandBinding();
            RaisePropertyChanged(nameof(IsHigIndeterminate));
            RaisePropertyChanged(nameof(IsLowIndeterminate));

            //Set to null.. No check to already assigned config. Just run
            ReferencePreset = null;
        }

        private IList<PresetBoolean> GetConfiguredPresets()
        {
            List<PresetBoolean> configuredPresets = new List<PresetBoolean>();

            foreach (PresetBoolean presetBoolean in PresetBooleans)
            {
                if ((!string.IsNullOrEmpty(presetBoolean.HighString) && !string.IsNullOrWhiteSpace(presetBoolean.HighString))
                    || (!string.IsNullOrEmpty(presetBoolean.LowString) && !string.IsNullOrWhiteSpace(presetBoolean.LowString)))
                {
                    configuredPresets.Add(presetBoolean);
                }
            }
            return configuredPresets;
        }
        #endregion

        internal void RefreshPresets()
        {
            //This should handle the display for the Command names, otherwise they might just display as old
            foreach (PresetBoolean presetBoolean in PresetBooleans)
            {
                presetBoolean.RefreshCommands();
            }

            RaisePropertyChanged(nameof(PresetBooleans));
            RaisePropertyChanged(nameof(ReferencePreset));

            //Some special checks to handle the MasterPreset VM and command events
            //There is a chance that the change in presets might change the reference preset, and if the command type supported changes
            //(from editor supported to non editor supported), there is a need to relook at the master preset VM command and registered events
            if (ReferencePreset != null && ReferencePreset.HighLowVM.CmdEditorSupported != MasterPreset.HighLowVM.CmdEditorSupported)
            {
                // RefreshCommands drops the master's HighLowVM, so handlers must be detached from
                // the old VM before it goes and attached to the new one built on next read.
                DetachMasterCommandUpdates();
                MasterPreset.RefreshCommands();
                AttachMaster();
            }

            RaisePropertyChanged(nameof(MasterPreset));
            RaisePropertyChanged(nameof(MasterHighLowVM));
        }

        private void RaiseDeterminates()
        {
            RaisePropertyChanged(nameof(IsHigIndeterminate));
            RaisePropertyChanged(nameof(IsLowIndeterminate));
        }

        /// <summary>
        /// This subroutine should be used instead when setter approach is not possible (XAML binding approach is not possible)
        /// Should be called in code behind when xaml behind is loaded so that the containter can be bound
        /// </summary>
        /// <param name="configID"></param>
        internal void SetReferencePreset(uint configID)
        {
            // An unknown configID leaves the current reference unchanged.
            Config config = Configs.FirstOrDefault( x => x.ID == configID);

            if (config != null)
            {
                // If the config has no preset, the indexer returns null and the reference and
                // master are cleared.
                this.ReferencePreset = this[config];
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            //Remove binding
            if (MasterPreset != null)
            {
                // Detaching matters because the master's VMs would otherwise hold this helper
                // alive through the event handlers.
                DetachMasterCommandUpdates();
            }
        }
    }
}
