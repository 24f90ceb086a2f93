using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Common;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The beamformer settings panel of the ceiling-tile beamformers (CT, CTD and CTH): the six
    /// beamforming zones' enables, as the beam zone panel of the table-top beamformer shows them.
    /// Edits go to the reference tagged with the group, to every channel, or to the reference.
    /// </summary>
    public class CTBeamformerDevSettingsVM : ExtendedPropertiesBaseVM
    {
        public const int ZoneCount = 6;

        private PropertyAdorner _propertyAdorner;
        private CTBeamformerDevSettings _vChannel;

        /// <summary>
        /// Set while a device-side change is relayed to the view, so the refresh is not written
        /// back as an edit.
        /// </summary>
        private bool _remoteChange;

        public CTBeamformerDevSettingsVM(ICommunicationManager commMgr, Kernel kernel, PhysicalRoom physicalRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            _layoutType = layoutType;
        }

        public CTBeamformerDevSettingsVM(Kernel kernel, PhysicalRoom physicalRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : this(null, kernel, physicalRoom, subroom, config, propertyBase, reference, isAutoApply, editMode, layoutType)
        {
        }

        internal void InitializeAndShowLayout(UIElement adornedElement, UIElement adornedLocationElement)
        {
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (var channel in _channels)
            {
                HookZones(channel, true);
            }

            _adornedUIElement = adornedElement;
            _vChannel = new CTBeamformerDevSettings();
            _vChannel.DataContext = this;
            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    var adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }
                    _vChannel.LostFocus += (sender, e) => PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
                    break;
                case EExtendedPropertiesLayoutType.Dialog:
                    var propertyDialog = new PropertyDialog();
                    propertyDialog.presenter.Content = _vChannel;
                    _vChannel.IsAdorner = false;
                    propertyDialog.Title = Reference.Name;
                    propertyDialog.ShowDialog();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _channels.CollectionChanged -= _channels_CollectionChanged;
            foreach (var channel in _channels)
            {
                HookZones(channel, false);
            }
        }

        public bool? Zone1Enable { get { return GetZoneEnable(0); } set { SetZoneEnable(0, value); } }
        public bool? Zone2Enable { get { return GetZoneEnable(1); } set { SetZoneEnable(1, value); } }
        public bool? Zone3Enable { get { return GetZoneEnable(2); } set { SetZoneEnable(2, value); } }
        public bool? Zone4Enable { get { return GetZoneEnable(3); } set { SetZoneEnable(3, value); } }
        public bool? Zone5Enable { get { return GetZoneEnable(4); } set { SetZoneEnable(4, value); } }
        public bool? Zone6Enable { get { return GetZoneEnable(5); } set { SetZoneEnable(5, value); } }

        public bool Zone1EnableIndeterminate { get { return GetZoneEnableIndeterminate(0); } }
        public bool Zone2EnableIndeterminate { get { return GetZoneEnableIndeterminate(1); } }
        public bool Zone3EnableIndeterminate { get { return GetZoneEnableIndeterminate(2); } }
        public bool Zone4EnableIndeterminate { get { return GetZoneEnableIndeterminate(3); } }
        public bool Zone5EnableIndeterminate { get { return GetZoneEnableIndeterminate(4); } }
        public bool Zone6EnableIndeterminate { get { return GetZoneEnableIndeterminate(5); } }

        /// <summary>
        /// Reads the reference channel's zone; the other channels show through the
        /// Indeterminate flag.
        /// </summary>
        private bool? GetZoneEnable(int zone)
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zone].Enable);
        }

        private void SetZoneEnable(int zone, bool? value)
        {
            if (_remoteChange)
            {
                return;
            }
            byte enable = Helpers.Common.BoolToByte(value);
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                CBFZone bfZone = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zone];
                bfZone.GroupID = GroupID;
                bfZone.GroupName = Name;
                bfZone.Enable = enable;
                bfZone.GroupName = string.Empty;
                bfZone.GroupID = 0;
            }
            else if (IsAutoApply)
            {
                foreach (IHaveRBFZones channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.BFZones[zone].Enable = enable;
                }
            }
            else
            {
                (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[zone].Enable = enable;
            }
            RaisePropertyChanged("Zone" + (zone + 1) + "EnableIndeterminate");
        }

        private bool GetZoneEnableIndeterminate(int zone)
        {
            return _channels.Select(p => (p.GetRoomRObject() as IHaveRBFZones).BFZones[zone].Enable).Distinct().Count() > 1;
        }

        private void HookZones(IWPropertyChannel channel, bool hook)
        {
            foreach (CBFZone zone in (channel.GetRoomRObject() as IHaveRBFZones).BFZones.Take(ZoneCount))
            {
                zone.PropertyChanged -= Zone_PropertyChanged;
                if (hook)
                {
                    zone.PropertyChanged += Zone_PropertyChanged;
                }
            }
        }

        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IWPropertyChannel channel in e.NewItems)
                {
                    HookZones(channel, true);
                }
            }
            if (e.OldItems != null)
            {
                foreach (IWPropertyChannel channel in e.OldItems)
                {
                    HookZones(channel, false);
                }
            }
        }

        private void Zone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Enable")
            {
                return;
            }
            _remoteChange = true;
            for (int zone = 1; zone <= ZoneCount; zone++)
            {
                RaisePropertyChanged("Zone" + zone + "Enable");
                RaisePropertyChanged("Zone" + zone + "EnableIndeterminate");
            }
            _remoteChange = false;
        }
    }
}
