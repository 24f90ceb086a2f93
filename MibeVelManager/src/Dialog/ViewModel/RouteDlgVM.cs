using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using MibeVel.Dialog.View;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager;
using MibeVel.ViewModel;
using static Common.Utahsystem;

namespace MibeVel.Dialog.ViewModel
{    
       
    /// <summary>
    /// View model for the route dialog. The two-list constructor shows the dialog modally, so
    /// CreateOK is final when that constructor returns.
    /// </summary>
    public class RouteDlgVM : SimpleViewModelBase
    {
        #region . Fields .

        private const double DEFAULT_ATTEN = 0;

        private RouteDlgAtt _routeDlgAtt;
        private RouteDlgView _routeDlgView;
        private bool _createOK;
        private ObservableCollection<string> _sourceChannels = new ObservableCollection<string>();
        private ObservableCollection<string> _desChannels = new ObservableCollection<string>();
        private bool _isEnableList = true;

        #endregion

        #region . C'tors .

        public RouteDlgVM(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyChannelVM> desChannels)
        {

            // Create new instance of class to manipulate and transport
            // crosspoint attributes on route operation dialog.
            _routeDlgAtt = new RouteDlgAtt();

            // Both sequences must be non-empty, because ElementAt(0) throws on an empty one.
            InitListViewItem(srcChannels, desChannels);
            InitCrosspointGroupbox(srcChannels, desChannels);
            // Must follow InitCrosspointGroupbox. Resetting to None lets the getter pick the first
            // enabled type.
            this.EnumProperty = CrosspointType.None;

            // The view is created last because the list and enable properties raise no change
            // notification. Bindings read them only when the DataContext is set.
            _routeDlgView = new RouteDlgView();
            _routeDlgView.DataContext = this;
            ShowDialog();
        }

        /// <summary>
        /// Builds defaults without a view or list names: gain 0 plus crosspoint availability. No
        /// dialog is shown.
        /// </summary>
        public RouteDlgVM(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> desChannels, bool isDefault)
        {
            _routeDlgAtt = new RouteDlgAtt();
            this.NewAttenuation = DEFAULT_ATTEN;

            InitCrosspointGroupbox(sources, desChannels);
            this.EnumProperty = CrosspointType.None;

        }

        #endregion .  C'tors  .

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Clearing the DataContext lets the view's bindings release this view model.
                if (_routeDlgView != null)
                {
                    _routeDlgView.Dispose();
                    _routeDlgView.DataContext = null;
                }
                _routeDlgAtt = null;
                _routeDlgView = null;
            }

        }

        #region . Properties .

        /// <summary>
        /// Reading replaces None with the first enabled type, in the order Gated, NonGated, PreAEC,
        /// Crosspoint. With none enabled it stays None. This replacement raises no change
        /// notification.
        /// </summary>
        public CrosspointType EnumProperty
        {
            get
            {
                if (_routeDlgAtt.EnumProperty == CrosspointType.None)
                {
                    if (this.EnableGated)
                    {
                        _routeDlgAtt.EnumProperty = CrosspointType.Gated;
                    }
                    else if (this.EnableNonGated)
                    {
                        _routeDlgAtt.EnumProperty = CrosspointType.NonGated;
                    }
                    else if (this.EnablePreAEC)
                    {
                        _routeDlgAtt.EnumProperty = CrosspointType.PreAEC;
                    }
                    else if (this.EnableCrosspoint)
                    {
                        _routeDlgAtt.EnumProperty = CrosspointType.Crosspoint;
                    }
                }
                return _routeDlgAtt.EnumProperty;
            }
            set
            {
                _routeDlgAtt.EnumProperty = value;
                this.RaisePropertyChanged("EnumProperty");
            }
        }

        public bool EnableGated
        {
            get { return _routeDlgAtt.EnableGated; }
            set { _routeDlgAtt.EnableGated = value; }
        }

        public bool EnableNonGated
        {
            get { return _routeDlgAtt.EnableNonGated; }
            set { _routeDlgAtt.EnableNonGated = value; }
        }

        public bool EnablePreAEC
        {
            get { return _routeDlgAtt.EnablePreAEC; }
            set { _routeDlgAtt.EnablePreAEC = value; }
        }

        public bool EnableCrosspoint
        {
            get { return _routeDlgAtt.EnableCrosspoint; }
            set { _routeDlgAtt.EnableCrosspoint = value; }
        }

        public double NewAttenuation
        {
            // The value is stored as decimal. Setting NaN, infinity or a value beyond the decimal
            // range throws OverflowException.
            get { return (double)_routeDlgAtt.NewAttenuation; }
            set
            {
                _routeDlgAtt.NewAttenuation = (decimal)value;
                this.RaisePropertyChanged("NewAttenuation");
            }
        }

        public ObservableCollection<string> SourceChannels
        {
            get { return _sourceChannels; }
            set { _sourceChannels = value; }
        }

        public ObservableCollection<string> DesChannels
        {
            get { return _desChannels; }
            set { _desChannels = value; }
        }

        public bool CreateOK
        {
            get { return _createOK; }
        }

        public bool IsEnableList
        {
            get { return _isEnableList; }
        }


        #endregion

        #region . Public Methods .

        public void ShowDialog()
        {
            if (_routeDlgView != null)
            {
                // The owner is needed for CenterOwner to place the dialog over the main window.
                _routeDlgView.Owner = Application.Current.MainWindow;
                bool? result = _routeDlgView.ShowDialog();

                // A cancelled or closed dialog leaves CreateOK false.
                if (result == true)
                {
                    _routeDlgView.Close();
                    _createOK = true;
                }
            }
        }

        #endregion .  Public Methods  .
        
        #region . Private Methods .

        private void InitCrosspointGroupbox(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> destinations)
        {
            bool crosspointGatedOnOff = true;
            bool crosspointNonGatedOnOff = true;
            bool crosspointPreaecOnOff = true;
            bool crosspointDirOnOff = true;

            List<FlowLazyChannelVM> realDestinations = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> realSources = new List<FlowLazyChannelVM>();

            // Only the first element of each side decides orientation. The sides stay as given if
            // the first destination is an Input or the first source is an Output; otherwise they
            // are swapped.
            if (destinations.ElementAt(0).FlowType == Enumerations.FlowTypes.Input
                || sources.ElementAt(0).FlowType == Enumerations.FlowTypes.Output)
            {
                realDestinations.AddRange(destinations);
                realSources.AddRange(sources);
            }
            else
            {
                realDestinations.AddRange(sources);
                realSources.AddRange(destinations);
            }

            List<RoutableType> routableTypes = new List<RoutableType>();
            List<CrosspointType> availableCrosspointTypes = new List<CrosspointType>();

            // Availability depends only on the distinct routable types of the destination side.
            foreach (FlowLazyChannelVM channel in realDestinations)
            {
                if (!routableTypes.Contains(channel.RoutableType))
                {
                    routableTypes.Add(channel.RoutableType);
                }
            }

            availableCrosspointTypes = CompositeRoute.GetAvailableCrosspointType(routableTypes).Select(t => (CrosspointType)t).ToList();
            // A null or empty result disables all four radio buttons.
            if (availableCrosspointTypes == null || availableCrosspointTypes.Count == 0)
            {
                crosspointGatedOnOff = false;
                crosspointNonGatedOnOff = false;
                crosspointPreaecOnOff = false;
                crosspointDirOnOff = false;
            }
            else
            {
                if (!availableCrosspointTypes.Contains(CrosspointType.Gated))
                {
                    crosspointGatedOnOff = false;
                }
                if (!availableCrosspointTypes.Contains(CrosspointType.NonGated))
                {
                    crosspointNonGatedOnOff = false;
                }
                if (!availableCrosspointTypes.Contains(CrosspointType.PreAEC))
                {
                    crosspointPreaecOnOff = false;
                }
                if (!availableCrosspointTypes.Contains(CrosspointType.Crosspoint))
                {
                    crosspointDirOnOff = false;
                }
            }

            this.EnableGated = crosspointGatedOnOff ? true : false;
            this.EnableNonGated = crosspointNonGatedOnOff ? true : false;
            this.EnablePreAEC = crosspointPreaecOnOff ? true : false;
            this.EnableCrosspoint = crosspointDirOnOff ? true : false;
        }

        private void InitListViewItem(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> destinations)
        {
            List<FlowLazyChannelVM> realDestinations = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> realSources = new List<FlowLazyChannelVM>();
            var srcNames = new List<string>();
            var desNames = new List<string>();
            // Uses the same orientation rule as InitCrosspointGroupbox, so the two must stay in
            // step.
            if (destinations.ElementAt(0).FlowType == Enumerations.FlowTypes.Input
                || sources.ElementAt(0).FlowType == Enumerations.FlowTypes.Output)
            {
                realDestinations.AddRange(destinations);
                realSources.AddRange(sources);
            }
            else
            {
                realDestinations.AddRange(sources);
                realSources.AddRange(destinations);
            }

            foreach (var channel in realDestinations)
            {
                srcNames.Add(channel.Name);
            }
            foreach (var channel in realSources)
            {
                desNames.Add(channel.Name);
            }
            // Both lists are shown sorted, not in selection order.
            srcNames.Sort();
            desNames.Sort();
            SourceChannels = new ObservableCollection<string>(srcNames);
            DesChannels = new ObservableCollection<string>(desNames);
        }
        #endregion 
    }
}
