/*
 * Presents any of four property kinds (an ad hoc group, a single channel, a group or a template)
 * through one view model, with a uniform channel list, a display name, a group ID and edit
 * settings for the extended-properties view. The constructor classifies the supplied object once.
 * That stored type then decides which channels are collected and what Name, GroupID,
 * IsSingleChannel and IsTemplate report. Single and template objects are wrapped in a new
 * one-element collection, while both group kinds take the collection from their own Channels
 * property.
 */
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using RmrProtocol_V10;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Common;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class ExtendedPropertiesBaseVM : ViewModelBase
    {
        /// <summary>
        /// Set once by the constructor; Name checks its count to decide whether a single channel
        /// name applies.
        /// </summary>
        protected ObservableCollection<IWPropertyChannel> _channels;
        protected EPropertyType _propertyType;
        protected Interfaces.IPropertyBase _propertyBase;
        protected UIElement _adornedUIElement;
        protected EExtendedPropertiesLayoutType _layoutType;
        /// <summary>
        /// Starts true, but the constructor always overwrites it with the caller's value.
        /// </summary>
        private bool _isAutoApply = true;
        private RelayCommand _removeAdornerCommand;

        public ExtendedPropertiesBaseVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode)
        {
            _propertyBase = propertyBase;
            Reference = reference;
            IsAutoApply = isAutoApply;
            EditMode = editMode;

            // The checks run in order, so an object that implements several of these interfaces
            // gets the first match; an ad hoc group that is also a channel counts as AdHoc. A null
            // propertyBase fails every test and then throws NullReferenceException from the
            // ToString call.
            if (_propertyBase is Interfaces.IPropertyAdHocGroup)
                _propertyType = EPropertyType.AdHoc;
            else if (_propertyBase is Interfaces.IPropertyChannel)
                _propertyType = EPropertyType.Single;
            else if (_propertyBase is Interfaces.IPropertyGroup)
                _propertyType = EPropertyType.Group;
            else if (_propertyBase is Interfaces.IPropertyTemplate)
                _propertyType = EPropertyType.Template;
            else
                throw new Exception("Invalid property type: " + _propertyBase.ToString());

            switch (_propertyType)
            {
                case EPropertyType.AdHoc:
                    _channels = (_propertyBase as Interfaces.IPropertyAdHocGroup).Channels;
                    break;

                case EPropertyType.Group:
                    _channels = (_propertyBase as Interfaces.IPropertyGroup).Channels;
                    break;

                case EPropertyType.Single:
                    // Wrapping the single channel lets callers iterate Channels the same way for
                    // every type, and makes Name return this channel's name.
                    _channels = new ObservableCollection<IWPropertyChannel>() { (_propertyBase as Interfaces.IPropertyChannel).Channel };
                    break;

                case EPropertyType.Template:
                    _channels = new ObservableCollection<IWPropertyChannel>() { (_propertyBase as Interfaces.IPropertyTemplate).Channel };
                    break;
            }
        }

        public string Name
        {
            get
            {
                // Groups use their group name; otherwise a list with exactly one channel gives
                // that name. For example, an ad hoc group with three channels yields an empty
                // string, and one with a single channel yields that channel's name.
                if (_propertyType == EPropertyType.Group)
                    return (_propertyBase as Interfaces.IPropertyGroup).GroupName;
                else if (_channels.Count == 1)
                    return _channels[0].Name;
                else
                    return String.Empty;
            }
        }

        public uint GroupID
        {
            get
            {
                // Every non-group type reports 0.
                if (_propertyType == EPropertyType.Group)
                    return (_propertyBase as Interfaces.IPropertyGroup).GroupID;
                else
                    return 0;
            }
        }

        public UIElement AdornedControl
        {
            get { return _adornedUIElement; }
        }

        public EExtendedPropertiesLayoutType LayoutType
        {
            get { return _layoutType; }
        }

        public IWPropertyChannel Reference { get; set; }

        public bool IsAutoApply
        {
            get { return _isAutoApply; }
            set
            {
                _isAutoApply = value;
                RaisePropertyChanged("IsAutoApply");
            }
        }

        public EEditMode EditMode { get; set; }

        /// <summary>
        /// Meters are offered only in runtime edit mode.
        /// </summary>
        public bool AreMetersAvailable
        {
            get { return EditMode == EEditMode.Runtime; }
        }

        public bool IsSingleChannel
        {
            get { return _propertyType == EPropertyType.Single; }
        }

        public bool IsTemplate { get { return _propertyType == EPropertyType.Template; } }

        public ICommand RemoveAdorner
        {
            get
            {
                // The command is built on first access and then cached. It can always execute, and
                // it reads _adornedUIElement when it runs, not when it is created.
                if (_removeAdornerCommand == null)
                    _removeAdornerCommand = new RelayCommand(param =>
                    {
                        PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
                    }, param => { return true; });
                return _removeAdornerCommand;
            }
        }
    }
}
