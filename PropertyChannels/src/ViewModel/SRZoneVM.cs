/*
 * Wraps one CVoiceLift sound-reinforcement zone for the beam grid, covering in-place renaming,
 * route type and the zone's per-beam ZoneVM list. Renaming starts through NameEditCommand, which
 * runs only in Normal edit mode. Entering edit mode takes every sibling in
 * DevSettingsVM.SRZoneSettings.SRZones out of edit mode. Each EditName assignment is validated
 * and, if valid and changed, renames the logical component at once through Kernel. Validation
 * messages are kept per property name and surfaced through the IDataErrorInfo indexer.
 * PropertyChanged from the CVoiceLift is forwarded under the same name until Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using RmrProtocol_V10;
using Common;
using System.Text.RegularExpressions;

namespace PropertyChannels.ViewModel
{
    public class SRZoneVM : ViewModelSupport.ViewModelBase, IDataErrorInfo
    {
        private IList<ZoneVM> zones;
        private System.Windows.Input.ICommand _NameEditCommand;
        private System.Windows.Input.ICommand _ExitNameEditCommand;
        private bool _IsNameInEditMode;
        private string _editName;
        Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        public SRZoneVM(CT2BeamformerDevSettingsVM devSettingsVM, CVoiceLift soundReinforcement)
        {
            DevSettingsVM = devSettingsVM;
            SoundReinforcement = soundReinforcement;
            // The edit mode is copied once, by enum value, when the object is built. This class
            // does not update it later.
            SoundReinforcement.EditMode = (RmrProtocol_V10.EEditMode)devSettingsVM.EditMode;
            SoundReinforcement.PropertyChanged += SoundReinforcement_PropertyChanged;
        }
        public System.Windows.Input.ICommand NameEditCommand
        {
            get
            {
                if(this._NameEditCommand == null)
                    this._NameEditCommand = new RelayCommand(param => this.ExecuteNameEditCommand(param), param => CanNameEditCommand(param));
                return this._NameEditCommand;
            }
        }

        private void ExecuteNameEditCommand(object e)
        {
            // Entering edit mode also runs RefreshName, and the edit text starts as the current
            // channel name.
            this.IsNameInEditMode = true;
            this._editName = this.BaseName;
        }

        private bool CanNameEditCommand(object e)
        {
            return DevSettingsVM.EditMode == EEditMode.Normal;
        }

        public System.Windows.Input.ICommand ExitNameEditCommand
        {
            get
            {
                if(this._ExitNameEditCommand == null)
                    this._ExitNameEditCommand = new RelayCommand(param => this.ExecuteExitNameEditCommand(param), param => true);
                return this._ExitNameEditCommand;
            }
        }

        private void ExecuteExitNameEditCommand(object e)
        {
            this.IsNameInEditMode = false;
            // Takes this zone and all its siblings out of edit mode. It then re-raises ChannelName
            // so a rename made while editing shows up.
            DevSettingsVM.SRZoneSettings.SRZones.AsParallel().ForAll(x => x.IsNameInEditMode = false);
            RaisePropertyChanged(nameof(ChannelName));
        }

        public CVoiceLift SoundReinforcement { get; }
        public Model.Kernel Kernel { get { return DevSettingsVM.Kernel; } }
        public Model.PhysicalRoom Room { get { return DevSettingsVM.Room; } }
        public CT2BeamformerDevSettingsVM DevSettingsVM { get; }
        public bool IsNameInEditMode
        {
            get { return this._IsNameInEditMode; }
            set
            {
                // Setting true first sets every zone in the list to false, this one included. The
                // check below then sees a change, and this zone ends up as the only one in edit
                // mode when it is in that list.
                if(value)
                {
                    DevSettingsVM.SRZoneSettings.SRZones.AsParallel().ForAll(x => x.IsNameInEditMode = false);
                }
                if(this._IsNameInEditMode != value)
                {
                    this._IsNameInEditMode = value;
                    RaisePropertyChanged(nameof(IsNameInEditMode));
                    // Discards any uncommitted edit text and re-runs validation against the
                    // current name.
                    this.RefreshName();
                }
            }
        }
        public string ChannelName { get { return SoundReinforcement.ChannelName; } }
        private string BaseName { get { return SoundReinforcement.ChannelName; } }
        public string EditName
        {
            get
            {
                return _editName;
            }
            set
            {
                // An invalid value is still kept as the edit text, with its errors recorded, but
                // it causes no rename.
                this._editName = value;
                if(IsNameValid(value) && BaseName != value)
                {
                    // The logical component is looked up by the current channel name before it
                    // changes.
                    Kernel.RenameNameableObject(Room, Room.GetLogicalComponent(SoundReinforcement.ChannelName), value, false);
                }
                RaisePropertyChanged(nameof(EditName));
            }
        }
        /// <summary>
        /// The two checks are independent, and each adds or removes only its own message, so both
        /// errors can be present at once. Uniqueness ignores case but is skipped only when the
        /// value equals BaseName exactly. For example, with BaseName "Zone A", the value "zone a"
        /// is reported as not unique if GetAllObjectNames includes "Zone A".
        /// </summary>
        bool IsNameValid(string value)
        {
            bool isValid = true;
            List<string> allNames = new List<string>();
            Regex regex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
            if(!regex.IsMatch(value))
            {
                AddError(nameof(EditName), Common.Properties.Resources.NameValInvalidChars, false);
                isValid = false;
            }
            else
            {
                RemoveError(nameof(EditName), Common.Properties.Resources.NameValInvalidChars);
            }
            allNames = Kernel.GetAllObjectNames();
            if(this.BaseName != value && allNames.Select(r => r.ToLowerInvariant()).Contains(value.ToLowerInvariant()))
            {
                AddError(nameof(EditName), Common.Properties.Resources.NonUniqueName, false);
                isValid = false;
            }
            else
            {
                RemoveError(nameof(EditName), Common.Properties.Resources.NonUniqueName);
            }
            return isValid;
        }

        public void RefreshName()
        {
            // Writes the backing field directly, so the EditName setter and its rename are
            // bypassed.
            _editName = BaseName;
            IsNameValid(EditName);
            RaisePropertyChanged(nameof(ChannelName));
            RaisePropertyChanged(nameof(EditName));
        }

        public string Error => "Nothing";

        /// <summary>
        /// Errors (isWarning false) go to the front and warnings to the end, so the indexer lists
        /// errors before warnings. A message already present is not added twice.
        /// </summary>
        public void AddError(string propertyName, string error, bool isWarning)
        {
            if(!errors.ContainsKey(propertyName))
                errors[propertyName] = new List<string>();

            if(!errors[propertyName].Contains(error))
            {
                if(isWarning) errors[propertyName].Add(error);
                else errors[propertyName].Insert(0, error);
            }
        }

        public void RemoveError(string propertyName, string error)
        {
            if(errors.ContainsKey(propertyName) &&
                errors[propertyName].Contains(error))
            {
                errors[propertyName].Remove(error);

                // Removing the key once its list is empty makes the indexer return null, which
                // IDataErrorInfo treats as no error.
                if(errors[propertyName].Count == 0) errors.Remove(propertyName);
            }
        }

        public string this[string propertyName]
        {
            get
            {
                // All messages for the property are joined into one string, one message per line.
                if(errors.ContainsKey(propertyName))
                    return string.Join(Environment.NewLine, errors[propertyName]);

                return null;
            }
        }

        /// <summary>
        /// Built once, with one ZoneVM per CZone in the model, each holding this SR zone as its
        /// owner. BeamRow returns these same objects.
        /// </summary>
        public IList<ZoneVM> Zones { get { if(zones == null) { zones = SoundReinforcement.Zone.Select(x => new ZoneVM(x, this)).ToList(); } return zones; } }

        public byte RouteType
        {
            get
            {
                return SoundReinforcement.RouteType;
            }
            set
            {
                // The value is written through DevSettingsVM rather than set on the model
                // directly.
                DevSettingsVM.SetSubmixRouteType(SoundReinforcement, value);
            }
        }

        public SoundReinforcementVM.ENullRouteType RouteTypeRB
        {
            get
            {
                // Route byte 0 maps to PreAEC, 1 to PostAEC, and any other value to Null.
                switch(RouteType)
                {
                    case 0:
                        return SoundReinforcementVM.ENullRouteType.PreAEC;
                    case 1:
                        return SoundReinforcementVM.ENullRouteType.PostAEC;
                    default:
                        return SoundReinforcementVM.ENullRouteType.Null;
                }
            }
            set
            {
                // Null has no case here, so assigning it writes nothing.
                switch(value)
                {
                    case SoundReinforcementVM.ENullRouteType.PreAEC:
                        {
                            RouteType = 0;
                            break;
                        }
                    case SoundReinforcementVM.ENullRouteType.PostAEC:
                        {
                            RouteType = 1;
                            break;
                        }
                }
            }
        }

        private void SoundReinforcement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The event is raised under the same name the model used.
            RaisePropertyChanged(e.PropertyName);
        }

        private SoundReinforcementVM.ENullRouteType GetRouteType()
        {
            switch(SoundReinforcement.RouteType)
            {
                case 0:
                    return SoundReinforcementVM.ENullRouteType.PreAEC;
                case 1:
                    return SoundReinforcementVM.ENullRouteType.PostAEC;
                default:
                    return SoundReinforcementVM.ENullRouteType.Null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the subscription made in the constructor, so the model no longer holds this
            // view-model through the handler.
            SoundReinforcement.PropertyChanged -= SoundReinforcement_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
