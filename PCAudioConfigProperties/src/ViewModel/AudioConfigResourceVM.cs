/*
 * Wraps one routable object container from the model as a bindable row for the audio configuration
 * tree, adding selection, expansion and inline-rename state. Change notifications from the wrapped
 * container are forwarded under the same property names, so display values such as Name and
 * RoutableType read through to the model. Renames flow through EditName: input is checked by
 * IsNameValid, which records messages in a per-property error map. The IDataErrorInfo indexer then
 * exposes that map to binding validation. A valid, changed name is applied through the Kernel
 * against the room resolved at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

using Common;
using Common.Interfaces;
using Common.Properties;
using Model;
using RmrProtocol_V10;
using ViewModelSupport;

namespace PCAudioConfigProperties.ViewModel
{
    public class AudioConfigResourceVM : ViewModelBase, IDataErrorInfo
    {
        IPropObjectContainerBase _PropObjectContainerBase;

        private Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();
        private readonly PhysicalRoom _room;
        string _editName;
        bool _isSelected = false;
        bool _isEditMode = false;
        bool _expandedGroupType = false;
        bool _isExpanded = true;

        public AudioConfigResourceVM(Kernel kernel, uint roomID, IPropObjectContainerBase propObjectContainerBase, bool isEnabled, EEditMode editMode, int deviceDisplayOrderIndex = 0, int deviceConnectorIndex = 0, uint plinkDeviceID = 0)
        {
            _PropObjectContainerBase = propObjectContainerBase;
            // Forwarding the container's property names lets bindings to the pass-through
            // properties refresh without this class tracking each model change.
            _PropObjectContainerBase.PropertyChanged += _PropObjectContainerBase_PropertyChanged;
            Kernel = kernel;
            RoomID = roomID;
            IsEnabled = isEnabled;
            EditMode = editMode;
            PlinkDeviceID = plinkDeviceID;
            DeviceDisplayOrderIndex = deviceDisplayOrderIndex;
            DeviceConnectorIndex = deviceConnectorIndex;
            // The room is resolved once here; BaseName and renames use this cached instance, not a
            // fresh lookup by RoomID.
            _room = Kernel.GetPhysicalRoom(RoomID);
        }

        private void _PropObjectContainerBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.RaisePropertyChanged(e.PropertyName);
        }

        public ERoutableType RoutableType { get { return _PropObjectContainerBase.RoutableType; } }

        public string GroupTypeName { get { return Utahsystem.RoutableTypeToGroupTypeName(RoutableType, false); } }

        public bool IsGroup { get { return _PropObjectContainerBase is ComponentGroup; } }

        public bool ExpandedGroupType
        {
            get
            {
                return _expandedGroupType;
            }
            set
            {
                _expandedGroupType = value;
                base.RaisePropertyChanged("ExpandedGroupType");
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                _isExpanded = value;
                base.RaisePropertyChanged("IsExpanded");
            }
        }
        public string Name { get { return _PropObjectContainerBase.Name; } }

        private string BaseName
        {
            get
            {
                // Groups and these three routable types use their raw Name; every other object
                // asks the room for its base name.
                if (!IsGroup && _PropObjectContainerBase.RoutableType != ERoutableType.WThermostat && _PropObjectContainerBase.RoutableType != ERoutableType.WActionReaction && _PropObjectContainerBase.RoutableType != ERoutableType.WGroup)
                {
                    return _room.GetNameableObjectBaseName(_PropObjectContainerBase as INameableObject);
                }
                else
                {
                    return _PropObjectContainerBase.Name;
                }
            }
        }

        public string EditName
        {
            get
            {
                // An empty buffer means no edit is pending, so the current model name is shown.
                if (string.IsNullOrEmpty(_editName) )
                {
                    return BaseName;
                }
                return _editName;
            }
            set
            {
                // The text is kept even when invalid, so the box keeps showing the rejected input
                // while the indexer reports its errors.
                _editName = value;
                if (IsNameValid(value) && BaseName != value)
                {
                    Kernel.RenameNameableObject(_room, _PropObjectContainerBase as INameableObject, value, false);
                    // Clearing the buffer makes the getter fall back to BaseName, which the room
                    // now supplies after the rename.
                    _editName = string.Empty; // this is getting the renamed device back to normal
                }
            }
        }

        private bool IsModelResource()
        {
            return !IsGroup && Utahsystem.RoutableTypeToModelResourceType(_PropObjectContainerBase.RoutableType) != Utahsystem.EModelResourceType.None;
        }

        private bool IsNameValid(string value)
        {

            bool isNameValid = true;
            List<string> existingNames = new List<string>();
            // Both checks always run, and each adds or removes only its own message, so fixing one
            // problem clears just that error.
            Regex r = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
            if (!r.IsMatch(value))
            {
                AddError("EditName", Resources.NameValInvalidChars, false);
                isNameValid = false;
            }
            else
            {
                RemoveError("EditName", Resources.NameValInvalidChars);
            }

            existingNames = Kernel.GetAllObjectNames();
            // The match ignores case and skips the object's own current name. For example, if
            // "Mic1" exists elsewhere, entering "mic1" adds NonUniqueName, but re-entering this
            // object's own name does not.
            if (BaseName != value && existingNames.Select(n => n.ToLowerInvariant()).Contains(value.ToLowerInvariant()))
            {
                AddError("EditName", Resources.NonUniqueName, false);
                isNameValid = false;
            }
            else
            {
                RemoveError("EditName", Resources.NonUniqueName);
            }

            return isNameValid;
        }

        public void RaiseNameChanged()
        {
            this.RaisePropertyChanged("Name");
            this.RaisePropertyChanged("EditName");
        }

        public void RefreshName()
        {
            // Resetting to BaseName and revalidating clears errors left from an abandoned edit
            // before the UI refreshes.
            _editName = BaseName;
            IsNameValid(EditName);
            this.RaisePropertyChanged("Name");
            this.RaisePropertyChanged("EditName");
        }

        public uint ID { get { return _PropObjectContainerBase.ID; } }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; base.RaisePropertyChanged("IsSelected"); }
        }

        public bool IsEnabled { get; set; }

        public uint PlinkDeviceID { get; }

        public string ToolTip
        {
            get
            {
                // A logical component type is tried first, then a model resource type; if the
                // routable type maps to neither, the tooltip is empty.
                Utahsystem.ELogicalComponentType type = Utahsystem.RoutableTypeToLogicalComponentType(RoutableType);
                if (type != Utahsystem.ELogicalComponentType.None)
                {
                    return Kernel.GetObjectHardwareAddressStringByRoom(RoomID, ID, type);
                }
                Utahsystem.EModelResourceType modelType = Utahsystem.RoutableTypeToModelResourceType(RoutableType);
                if (modelType != Utahsystem.EModelResourceType.None)
                {
                    return Kernel.GetObjectHardwareAddressStringByRoom(RoomID, ID, modelType);
                }
                return string.Empty;
            }
        }

        public uint RoomID { get; }

        public int DeviceDisplayOrderIndex { get; }

        public int DeviceConnectorIndex { get; }

        public Kernel Kernel { get; }

        public EEditMode EditMode { get; }

        public string Error
        {
            // Null means no object-level error; all messages are reported per property through the
            // indexer.
            get { return null; }
        }

        public void AddError(string propertyName, string error, bool isWarning)
        {
            if (!errors.ContainsKey(propertyName)) errors[propertyName] = new List<string>();

            // Duplicate messages are ignored. Errors go to the front and warnings to the end, so
            // errors are listed first: adding warning W and then error E gives [E, W].
            if (!errors[propertyName].Contains(error))
            {
                if (isWarning)
                    errors[propertyName].Add(error);
                else
                    errors[propertyName].Insert(0, error);
            }
        }
        public void RemoveError(string propertyName, string error)
        {
            if (errors.ContainsKey(propertyName) && errors[propertyName].Contains(error))
            {
                errors[propertyName].Remove(error);
                // The key is dropped once its list is empty, so the indexer returns null and
                // binding sees the property as valid.
                if (errors[propertyName].Count == 0) errors.Remove(propertyName);
            }
        }

        //Indexer
        public string this[string propertyName]
        {
            get
            {
                if (errors.ContainsKey(propertyName))
                {
                    // Every message for the property is returned, one per line, in list order.
                    return String.Join(Environment.NewLine, errors[propertyName]);
                }
                return null;
            }
        }

        public bool IsEditMode
        {
            get
            {
                return _isEditMode;
            }
            set
            {
                // Outside EEditMode.Normal the setter is ignored and raises no notification, so
                // the row cannot enter edit mode.
                if (EditMode == EEditMode.Normal)
                {
                    _isEditMode = value;
                    RaisePropertyChanged("IsEditMode");
                }
            }
        }
    }
}
