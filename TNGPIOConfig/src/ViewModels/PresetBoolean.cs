/*
 * View model for one preset Config on one GPIO pin, where the pin and its flyweight are always
 * read through the parent PresetSelectionHelper. A HighLowVM holding the pin's go-high and go-low
 * command strings is built on first access. Its string changes are forwarded as HighString and
 * LowString notifications, which are then forwarded as IsConfigured. The parent compares presets
 * by trimmed command string or by Config reference, and can clear a preset's pin bindings through
 * RemoveCommandBinding.
 */
using static Common.Utahsystem;
using MacroCommandCompiler.ViewModel;
using Model;
using Model.Utilities;
using System;

namespace TNGPIOConfig.ViewModels
{
    /// <summary>
    /// is a view model sub component and subset of PresetSelectionHelper, which in turn belongs to GPIOFlyWeight
    /// </summary>
    public class PresetBoolean : ViewModelSupport.ViewModelBase
    {
        private Config config;
        private PresetSelectionHelper parent;
        private HighLowVM highLowVM;
        public PresetBoolean(Config config, PresetSelectionHelper parent)
        {
            this.config = config;
            this.parent = parent;

            // Chains the command-string notifications to IsConfigured, so a change to either
            // string also re-raises the configured state.
            Register(nameof(HighString), () => RaisePropertyChanged(nameof(IsConfigured)));
            Register(nameof(LowString), () => RaisePropertyChanged(nameof(IsConfigured)));
        }

        public string PresetName => config.Name;
        
        public Config Config => config;

        /// <summary>
        /// Not cached: each read goes through the parent, so it follows whatever flyweight and pin
        /// the parent currently holds.
        /// </summary>
        internal GPIOPin GPIOPin => parent.GPIOFlyWeight.GPIOPin;
        internal GPIOFlyWeight GPIOFlyWeight => parent.GPIOFlyWeight;


        internal uint Id => GPIOPin.ID;
      
        /// <summary>
        /// Reading either string forces the lazy HighLowVM to be created.
        /// </summary>
        internal string HighString => HighLowVM.GoHighCommandString;

        internal string LowString => HighLowVM.GoLowCommandString;

        public String PresetInfo => config.Name;
       

        public bool IsConfigured
        {
            get
            {
                // True when at least one string has a non-whitespace character; for example, High
                // "  " with Low "X" gives true, while both null gives false.
                if ((!string.IsNullOrEmpty(HighString) && !string.IsNullOrWhiteSpace(HighString))
                    || (!string.IsNullOrEmpty(LowString) && !string.IsNullOrWhiteSpace(LowString)))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsHighConfigured
        {
            get
            {
                if (!string.IsNullOrEmpty(HighString) && !string.IsNullOrWhiteSpace(HighString))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsLowConfigured
        {
            get
            {
                if (!string.IsNullOrEmpty(LowString) && !string.IsNullOrWhiteSpace(LowString))
                {
                    return true;
                }

                return false;
            }
        }

      

        public HighLowVM HighLowVM
        {
            get
            {
                // Built once and reused until RefreshCommands clears the field. The two
                // registrations forward the VM's string changes as HighString and LowString, which
                // the constructor's registrations then forward as IsConfigured.
                if (highLowVM == null)
                {
                    highLowVM = new HighLowVM(GPIOPin, config, GPIOFlyWeight.RoomModel, GPIOFlyWeight.Kernel, GPIOFlyWeight.IsLogicInput);
                    highLowVM.Register(nameof(HighLowVM.GoHighCommandString), () => RaisePropertyChanged(nameof(HighString)));
                    highLowVM.Register(nameof(HighLowVM.GoLowCommandString), () => RaisePropertyChanged(nameof(LowString)));
                }

                return highLowVM;
            }
        }
        
        #region Utitilies
        
        /// <summary>
        /// Not accurate commandString matching. Does not consider nulls
        /// </summary>
        /// <param name="targetPreset"></param>
        /// <returns></returns>
        internal bool IsHighCommandMatching(PresetBoolean targetPreset)
        {
            if (targetPreset != null)
            {
               // Both sides are trimmed, so " A " matches "A"; two null strings compare equal and
               // give true, while a null target gives false.
               return (targetPreset.HighString?.Trim() == HighString?.Trim());
            }
            return false;
        }

        /// <summary>
        /// Not accurate commandString matching. Does not consider nulls
        /// </summary>
        /// <param name="targetPreset"></param>
        /// <returns></returns>
        internal bool IsLowCommandMatching(PresetBoolean targetPreset)
        {
            if (targetPreset != null)
            {
                return (targetPreset.LowString?.Trim() == LowString?.Trim());
            }
            return false;
        }

        /// <summary>
        /// Clones the preset. Both presets would have same config and everything
        /// </summary>
        /// <returns></returns>
        internal PresetBoolean Clone()
        {
            // The copy shares Config and parent, but builds its own HighLowVM, so command edits
            // staged on it stay apart from this instance's VM.
            return new PresetBoolean(Config, parent);
        }

        /// <summary>
        /// Does a check on configs for equality
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal bool AreEqualPresets(object obj)
        {
            bool returnValue = false;
            
            if (obj is PresetBoolean casted)
            {
                // Reference comparison of the Config objects; the command strings are not looked
                // at.
                if (casted.Config == this.Config)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        internal void RefreshCommands()
        {
            // Clearing the cache makes the next HighLowVM read rebuild the VM from the current pin
            // and config state.
            highLowVM = null;
            RaisePropertyChanged(nameof(HighLowVM));
        }
        #endregion

        #region CommandBindingUtilities
        internal void RemoveCommandBinding()
        {
            // For both GPIOHigh and GPIOLow, this pin's event action is overwritten twice: once
            // through the string overload and once through the CCommand overload, each with an
            // empty value.
            config.UpdateEventAction(EEventType.GPIOHigh, Id, "");
            config.UpdateEventAction(EEventType.GPIOHigh, Id, new RmrProtocol_V10.CCommand());
            config.UpdateEventAction(EEventType.GPIOLow, Id, "");
            config.UpdateEventAction(EEventType.GPIOLow, Id, new RmrProtocol_V10.CCommand());
        }
        #endregion
    }
}
