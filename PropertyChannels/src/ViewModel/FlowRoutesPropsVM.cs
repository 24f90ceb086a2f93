using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Model;
using PropertyChannels.View;
using ViewModelSupport;
using CPType = Common.Utahsystem.CrosspointType;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The properties of the selected routes (crosspoints): their sources and destinations, the
    /// attenuation, the mute and the crosspoint type, each marked indeterminate where the routes
    /// differ. An edit is handed on, as the view's caller registered: through
    /// UpdateRoutePropertiesEvent (attenuation, type, mute), or as the edited crosspoints through
    /// RoutePropertiesUpdated.
    /// </summary>
    public class FlowRoutesPropsVM : ViewModelBase
    {
        public FlowRoutesProps _flowRoutesProps = new FlowRoutesProps();
        private ObservableCollection<string> _sourceChannels = new ObservableCollection<string>();
        private ObservableCollection<string> _desChannels = new ObservableCollection<string>();
        private bool _isEnableList = true;
        private readonly EEditMode _editMode;

        public event UpdateRoutePropertiesHandler UpdateRoutePropertiesEvent;

        public Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> RoutePropertiesUpdated { get; set; }

        public FlowRoutesPropsVM()
        {
        }

        /// <summary>
        /// Over the given crosspoints: their names, the first one's values, and which differ.
        /// </summary>
        public FlowRoutesPropsVM(IEnumerable<PropertyCrosspoint> crosspoints, EEditMode editMode)
        {
            _editMode = editMode;
            List<PropertyCrosspoint> list = crosspoints.ToList();
            _flowRoutesProps.PropertyCrosspoints = list;
            foreach (PropertyCrosspoint cp in list)
            {
                _sourceChannels.Add(cp.InputName);
                _desChannels.Add(cp.OutputName);
            }
            PropertyCrosspoint first = list[0];
            _flowRoutesProps.NewAttenuation = ParseAttenuation(first.Attenuation);
            _flowRoutesProps.IsMute = first.IsMuted;
            _flowRoutesProps.EnumProperty = (CrosspointType)(int)first.CPType;
            _flowRoutesProps.GainIndeterminate = list.Any(cp => cp.Attenuation != first.Attenuation);
            _flowRoutesProps.MuteIndeterminate = list.Any(cp => cp.IsMuted != first.IsMuted);
            _flowRoutesProps.CPIndeterminate = list.Any(cp => cp.CPType != first.CPType);
        }

        public ObservableCollection<string> SourceChannels
        {
            get { return _sourceChannels; }
            set { _sourceChannels = value; RaisePropertyChanged("SourceChannels"); }
        }

        public ObservableCollection<string> DesChannels
        {
            get { return _desChannels; }
            set { _desChannels = value; RaisePropertyChanged("DesChannels"); }
        }

        public bool IsEnableList
        {
            get { return _isEnableList; }
            set { _isEnableList = value; RaisePropertyChanged("IsEnableList"); }
        }

        public bool EnableGated
        {
            get { return _flowRoutesProps.EnableGated; }
            set { _flowRoutesProps.EnableGated = value; RaisePropertyChanged("EnableGated"); }
        }

        public bool EnableNonGated
        {
            get { return _flowRoutesProps.EnableNonGated; }
            set { _flowRoutesProps.EnableNonGated = value; RaisePropertyChanged("EnableNonGated"); }
        }

        public bool EnablePreAEC
        {
            get { return _flowRoutesProps.EnablePreAEC; }
            set { _flowRoutesProps.EnablePreAEC = value; RaisePropertyChanged("EnablePreAEC"); }
        }

        public bool EnableCrosspoint
        {
            get { return _flowRoutesProps.EnableCrosspoint; }
            set { _flowRoutesProps.EnableCrosspoint = value; RaisePropertyChanged("EnableCrosspoint"); }
        }

        public bool GainIndeterminate
        {
            get { return _flowRoutesProps.GainIndeterminate; }
            set { _flowRoutesProps.GainIndeterminate = value; RaisePropertyChanged("GainIndeterminate"); }
        }

        public bool MuteIndeterminate
        {
            get { return _flowRoutesProps.MuteIndeterminate; }
            set { _flowRoutesProps.MuteIndeterminate = value; RaisePropertyChanged("MuteIndeterminate"); }
        }

        public bool CPIndeterminate
        {
            get { return _flowRoutesProps.CPIndeterminate; }
            set { _flowRoutesProps.CPIndeterminate = value; RaisePropertyChanged("CPIndeterminate"); }
        }

        /// <summary>
        /// The routes' attenuation in dB; setting it sends it to every route.
        /// </summary>
        public decimal Attenuation
        {
            get { return _flowRoutesProps.NewAttenuation; }
            set
            {
                _flowRoutesProps.NewAttenuation = value;
                _flowRoutesProps.GainIndeterminate = false;
                RaisePropertyChanged("Attenuation");
                RaisePropertyChanged("GainIndeterminate");
                Update(value.ToString(CultureInfo.InvariantCulture), null, null);
            }
        }

        /// <summary>
        /// The routes' mute; null while they differ.
        /// </summary>
        public bool? IsMute
        {
            get { return _flowRoutesProps.MuteIndeterminate ? (bool?)null : _flowRoutesProps.IsMute; }
            set
            {
                if (value == null)
                    return;
                _flowRoutesProps.IsMute = value.Value;
                _flowRoutesProps.MuteIndeterminate = false;
                RaisePropertyChanged("IsMute");
                RaisePropertyChanged("MuteIndeterminate");
                Update(null, null, value);
            }
        }

        public bool IsGated { get { return IsType(CrosspointType.Gated); } set { SetType(CrosspointType.Gated, value); } }

        public bool IsNonGated { get { return IsType(CrosspointType.NonGated); } set { SetType(CrosspointType.NonGated, value); } }

        public bool IsPreAEC { get { return IsType(CrosspointType.PreAEC); } set { SetType(CrosspointType.PreAEC, value); } }

        public bool IsCrosspoint { get { return IsType(CrosspointType.Crosspoint); } set { SetType(CrosspointType.Crosspoint, value); } }

        private bool IsType(CrosspointType type)
        {
            return !_flowRoutesProps.CPIndeterminate && _flowRoutesProps.EnumProperty == type;
        }

        private void SetType(CrosspointType type, bool value)
        {
            if (!value)
                return;
            _flowRoutesProps.EnumProperty = type;
            _flowRoutesProps.CPIndeterminate = false;
            RaisePropertyChanged(string.Empty);
            Update(null, type, null);
        }

        /// <summary>
        /// Marks the mute indeterminate when the crosspoints' mutes differ, else takes theirs.
        /// </summary>
        public void CheckIndeterminateMuteState(List<Crosspoint> crosspoints)
        {
            _flowRoutesProps.MuteIndeterminate = crosspoints.Select(cp => cp.Mute).Distinct().Count() > 1;
            if (crosspoints.Count > 0)
                _flowRoutesProps.IsMute = crosspoints[0].Mute;
            RaisePropertyChanged("IsMute");
            RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Marks the attenuation indeterminate when the crosspoints' attenuations differ, else
        /// takes theirs.
        /// </summary>
        public void CheckIndeterminateAttenuationState(List<Crosspoint> crosspoints)
        {
            _flowRoutesProps.GainIndeterminate = crosspoints.Select(cp => cp.Attenuation).Distinct().Count() > 1;
            if (crosspoints.Count > 0)
                _flowRoutesProps.NewAttenuation = ParseAttenuation(crosspoints[0].Attenuation);
            RaisePropertyChanged("Attenuation");
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// The routes' crosspoint types differ.
        /// </summary>
        public void SetCPInderteminate()
        {
            _flowRoutesProps.CPIndeterminate = true;
            RaisePropertyChanged(string.Empty);
        }

        public UIElement GetRoutePropertiesView()
        {
            return new FlowRoutesPropsUC { DataContext = this };
        }

        /// <summary>
        /// Hands one edit on; a value not edited is null (the caller keeps the routes' own).
        /// </summary>
        private void Update(string attenuation, CrosspointType? type, bool? isMute)
        {
            UpdateRoutePropertiesEvent?.Invoke(attenuation, type.HasValue ? (CPType)(int)type.Value : CPType.None, isMute);
            if (RoutePropertiesUpdated != null)
            {
                foreach (PropertyCrosspoint cp in _flowRoutesProps.PropertyCrosspoints)
                {
                    if (attenuation != null)
                        cp.Attenuation = attenuation;
                    if (type.HasValue)
                        cp.CPType = (CPType)(int)type.Value;
                    if (isMute.HasValue)
                        cp.IsMuted = isMute.Value;
                }
                RoutePropertiesUpdated(this, _flowRoutesProps.PropertyCrosspoints);
            }
        }

        private static decimal ParseAttenuation(string attenuation)
        {
            decimal value;
            return decimal.TryParse(attenuation, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }
    }
}
