/*
 * View model behind the routing matrix control. It owns a MatrixConfigVM built over the visible
 * tree collection and crosspoint list, exposes that object's labels, cells and section separators
 * for binding, and forwards mouse, key and scroll input to it. Filter changes, grouping-mode
 * changes and FilterMatrixByReceiverValue all call RefreshMatrix, which reapplies the filters
 * through Init. They then call InitSubscription, which replays the stored crosspoints into the
 * rebuilt matrix. Adapter events for channel renames, routing changes and sample-rate changes are
 * subscribed in the constructor and removed in Dispose. The zoom level is saved through the view
 * state manager and read back when an instance is constructed.
 */
using Common;
using Common.Helpers;
using static Common.Utahsystem;
using ConsolePreferences;
using DanteController.Business.Adapter.DanteProperties;
using DanteController.Common.Controls.DanteTree;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using static DanteController.Storage.Repository;
using DanteControllerMatrix.Model;
using BelveZa.Enumerations;
using Model;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ViewModelSupport;
using RoutableType = RmrProtocol_V10.ERoutableType;

namespace DanteControllerMatrix.ViewModel
{
    public class MatrixUCVM : ViewModelBase
    {
        /// <summary>
        /// Key under which the zoom choice is saved. The stored integer is a MatrixSizeMode value,
        /// which is the combo index plus one.
        /// </summary>
        private const string MATRIX_SIZE_STATE = "MatrixViewSizeState";
        private const double LARGE_CROSSPOINT_HEIGHTWIDTH = 27.0;
        private const double MEDIUM_CROSSPOINT_HEIGHTWIDTH = 21.0;
        private const double SMALL_CROSSPOINT_HEIGHTWIDTH = 15.0;

        
        /// <summary>
        /// Maps a device name to its tree item types, and each type to its items by integer key.
        /// The same shape is passed to the constructor and to FilterMatrixByReceiverValue.
        /// </summary>
        private Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> _treeCollection = null;

        /// <summary>
        /// Routing state replayed into the matrix by InitSubscription.
        /// HandleRoutingChangedNotifyToUpdateCrossPoint replaces it with a list rebuilt from
        /// Storage.Devices.
        /// </summary>
        private List<DanteCrosspoint> _crosspoints;

        private bool _forceUpdateCrossPoint = false;

        public delegate void SelectedCrosspointChangedDelegate(int xIndex, int yIndex);

        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

        /// <summary>
        /// None is 0, so a state that was never saved reads as None and is shown at the small size,
        /// like Small.
        /// </summary>
        private enum MatrixSizeMode
        {
            None,
            Small,
            Medium,
            Large
        }

        public delegate void RefreshMatrixDelegate();

        public event RefreshMatrixDelegate RefreshMatrixRequest;

        private enum MatrixMode
        {
            AudioConfiguration,
            Preset
        }

        /// <summary>
        /// Static, so a raise from any instance reaches every handler attached to it.
        /// </summary>
        public static EventHandler<int> UpdateCurrentDeviceInRightPannelEvent;

        private double _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
        
        private AudioConfiguration _audioConfig;
        private MatrixConfigVM _configVM;
        private string _transmitterFilter = "";
        private string _receiverFilter = "";
        private bool _aecRefMode = false;
        private bool _isControlMode = false;
        private bool _isBusy;

        private int _selectedInputIndex;
        private int _selectedOutputIndex;

        private List<string> _zoomCBItems;
        private int _zoomSelectedIndex;

        private EConfigGroupingMode _configGroupingMode;

        private Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> oldValue;

        /// <summary>
        /// Static, so every listener hears a filter change from any instance. The receiver filter
        /// is always passed first.
        /// </summary>
        public static event FilterChangeDelegate OnReceiverOrTransmitterFilterChange;

        public delegate void FilterChangeDelegate(string receiverFilter, string transmitterFilter);


        public MatrixUCVM(Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> treeCollectionVisible, List<DanteCrosspoint> crosspoints,
            string receiverMatrixFilter, string transmitterMatrixFilter)
        {
            _receiverFilter = receiverMatrixFilter;
            _transmitterFilter = transmitterMatrixFilter;
            _crosspoints = crosspoints;

            TreeCollection = treeCollectionVisible;

            _isControlMode = false;

            // The configuration VM must exist before Init runs, because Init subscribes to its
            // events and calls InitConfiguration on it.
            _audioConfig = new AudioConfiguration(new CAudioConfiguration(), null);
            _configVM = new MatrixConfigVM(treeCollectionVisible, crosspoints, _audioConfig);

            Init();
            // These four subscriptions keep this instance reachable from the adapters until
            // Dispose removes them.
            GetTxChannelsAdapter.OnTransmitterChannelNameChanged += OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnRecieverChannelNameChanged += OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnUpdateCrosspointChange += HandleRoutingChangedNotifyToUpdateCrossPoint;
            GetSampleRateAdapter.OnSampleRateChanged += UpdateRoutableBetweenDevices;

            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;

            _configGroupingMode = EConfigGroupingMode.Bundle;

            // Turns the saved integer back into a zoom index and a cell size. For example, a saved
            // 2 is Medium, which gives index 1 and 21.0. A value outside 0 to 3 hits the default
            // case, leaving index 0 and the small size from the field initialiser.
            MatrixSizeMode size = (MatrixSizeMode)DanteViewStateManager.Instance.ViewStateManager.GetStateInt(MATRIX_SIZE_STATE);
            switch (size)
            {
                case MatrixSizeMode.None:
                case MatrixSizeMode.Small:
                    {
                        _zoomSelectedIndex = 0;
                        _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
                    }
                    break;
                case MatrixSizeMode.Medium:
                    {
                        _zoomSelectedIndex = 1;
                        _crosspointHeightWidth = MEDIUM_CROSSPOINT_HEIGHTWIDTH;
                    }
                    break;
                case MatrixSizeMode.Large:
                    {
                        _zoomSelectedIndex = 2;
                        _crosspointHeightWidth = LARGE_CROSSPOINT_HEIGHTWIDTH;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Handles a sample-rate change. It rebuilds the matrix with InitMatrix rather than
        /// reapplying the filters, replays the crosspoints, and tells the view that Cells changed.
        /// </summary>
        private void UpdateRoutableBetweenDevices()
        {
            _configVM.InitMatrix();
            InitSubscription();
            RaisePropertyChanged("Cells");
        }

        #region ViewModelBase

        /// <summary>
        /// Detaches from the configuration VM and the adapters before disposing it. This happens
        /// only on the explicit path, when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _configVM.VisibleCellsAdded -= VisibleCellsAddedHandler;

                GetSampleRateAdapter.OnSampleRateChanged -= UpdateRoutableBetweenDevices;
                GetRxChannelsAdapter.OnUpdateCrosspointChange -= HandleRoutingChangedNotifyToUpdateCrossPoint;
                GetTxChannelsAdapter.OnTransmitterChannelNameChanged -= OnChannelNameFunctionChanged;
                GetRxChannelsAdapter.OnRecieverChannelNameChanged -= OnChannelNameFunctionChanged;
                _configVM.Dispose();
                base.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Built once on first read. The order Small, Medium, Large matches the combo indices 0 to
        /// 2 that the constructor and SelectedZoomIndex use.
        /// </summary>
        public List<string> ZoomCBItems
        {
            get
            {
                if (_zoomCBItems == null)
                {
                    _zoomCBItems = new List<string>();
                    _zoomCBItems.Add(DanteController.Translation.Properties.Resources.SMALL);
                    _zoomCBItems.Add(DanteController.Translation.Properties.Resources.MEDIUM);
                    _zoomCBItems.Add(DanteController.Translation.Properties.Resources.LARGE);
                }
                return _zoomCBItems;
            }
        }

        public int SelectedZoomIndex
        {
            get { return _zoomSelectedIndex; }
            // Saves value + 1 so that the index lines up with MatrixSizeMode. For example, index 2
            // is saved as 3, which is Large. The cell size is not changed here; the constructor
            // reads the saved value on the next construction.
            set
            {
                _zoomSelectedIndex = value;
                DanteViewStateManager.Instance.ViewStateManager.SetStateInt(MATRIX_SIZE_STATE, value + 1);
            }
        }

        public bool IsControlMode
        {
            get { return _isControlMode; }
        }

        public List<MatrixLabelVM> InputLabels
        {
            get
            {
                // While _aecRefMode is set, the view gets no input labels. The padding, spacer and
                // button-row properties below collapse to 0 in the same mode.
                if (_aecRefMode)
                    return null;
                else
                    return _configVM.InputLabels;
            }
        }

        public List<MatrixLabelVM> OutputLabels
        {
            get
            {
                return _configVM.OutputLabels;
            }
        }

        public ObservableCollection<CompositeCrosspointVM> Cells
        {
            get
            {
                return _configVM.VisibleCrosspoints;
            }
        }

        public int SelectedInputIndex
        {
            // Any outside change of selection first clears the highlighted cells in the
            // configuration VM.
            set
            {
                _configVM.ClearCellSelection();
                _selectedInputIndex = value;
                RaisePropertyChanged("SelectedOutputIndex");
            }
            get
            {
                return _selectedInputIndex;
            }
        }

   
        public int SelectedOutputIndex
        {
            set
            {

                _configVM.ClearCellSelection();
                _selectedOutputIndex = value;

                // Setting -1 clears the selection without notifying the view.
                if (value == -1)
                {
                    return;
                }

                RaisePropertyChanged("SelectedOutputIndex");
            }
            get
            {
                return _selectedOutputIndex;
            }
        }

        /// <summary>
        /// Write-only. Setting the mode it already holds does nothing, which avoids a needless
        /// rebuild and crosspoint replay.
        /// </summary>
        public EConfigGroupingMode EConfigGroupingMode
        {
            set
            {
                if (value != _configGroupingMode)
                {
                    _configGroupingMode = value;
                    RefreshMatrix();
                    InitSubscription();
                }
            }
        }

        /// <summary>
        /// Counts the configuration VM's labels directly, so it stays non-zero in AEC mode even
        /// though InputLabels returns null there.
        /// </summary>
        public int InputCount
        {
            get
            {
                return _configVM.InputLabels.Count;
            }
        }


        public int OutputCount
        {
            get
            {
                return _configVM.OutputLabels.Count;
            }
        }

        public int LowerButtonRowHeight
        {
            get
            {
                return _aecRefMode ? 0 : 40;
            }
        }

        public int InputListPaddingWidth
        {
            get
            {
                return _aecRefMode ? 0 : 15;
            }

        }

        public int InputListSpacerWidth
        {
            get
            {
                return _aecRefMode ? 0 : 1;
            }
        }

        public Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> TreeCollection
        {
            get
            {
                return _treeCollection;
            }
            set
            {
                _treeCollection = value;
                RaisePropertyChanged("TreeCollection");
            }
        }


        public ScrollBarVisibility HorizontalScrollBarVisiblity
        {
            get
            {
                return _aecRefMode ? ScrollBarVisibility.Visible : ScrollBarVisibility.Auto;
            }
        }

        public Visibility AECModeActiveVisibility
        {
            get
            {
                return _aecRefMode ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public double CrosspointHeightWidth
        {
            get
            {
                return _crosspointHeightWidth;
            }
            set
            {
                _crosspointHeightWidth = value;
                RaisePropertyChanged("CrosspointHeightWidth");
            }
        }
    
        public Visibility ClearAllCrosspointsEnabled
        {
            get
            {
                return Visibility.Visible;
            }
        }
        public string TransmitterFilter
        {
            get
            {
                return _transmitterFilter;
            }
            // Each filter setter notifies the static listeners, rebuilds the matrix with both
            // current filters, and then replays the crosspoints. The replay must come last because
            // the rebuild reinitialises the configuration.
            set
            {
                _transmitterFilter = value;
                if (OnReceiverOrTransmitterFilterChange != null) OnReceiverOrTransmitterFilterChange(_receiverFilter, _transmitterFilter);
                RefreshMatrix();
                InitSubscription();
            }
        }
        public string ReceiverFilter
        {
            get
            {
                return _receiverFilter;
            }
            set
            {
                _receiverFilter = value;
                if (OnReceiverOrTransmitterFilterChange != null) OnReceiverOrTransmitterFilterChange(_receiverFilter, _transmitterFilter);
                RefreshMatrix();
                InitSubscription();
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// x indexes the output labels and y the input labels. The result is the output label's
        /// device name followed by the input label's. Both labels' Routable must be a
        /// LogicalComponentDante, because the as cast yields null otherwise.
        /// </summary>
        public List<string> GetDevicesRelatedToCell(int x, int y)
        {
            return new List<string>() { (this.OutputLabels[x].Routable as LogicalComponentDante).DanteTreeModel.DeviceName, (this.InputLabels[y].Routable as LogicalComponentDante).DanteTreeModel.DeviceName };
        }

        /// <summary>
        /// Resets both selection fields straight to -1, bypassing the setters, so no cell clearing
        /// or index notification happens. When reloadVM is false, Init is skipped and only the
        /// redraw request and the notifications for Cells and the labels are raised.
        /// </summary>
        public void RefreshMatrix(bool reloadVM = true)
        {
            UIServices.SetBusyState();
            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;

            if (reloadVM)
                Init();

            if (RefreshMatrixRequest != null) RefreshMatrixRequest();
            RaisePropertyChanged("Cells");
            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }

        /// <summary>
        /// Replays every stored crosspoint into the configuration VM. This is skipped when either
        /// axis has no labels, because no cell could then exist.
        /// </summary>
        public void InitSubscription()
        {
            if (_crosspoints != null)
            {
                if (_configVM.InputLabels.Count > 0 && _configVM.OutputLabels.Count > 0)
                {
                    foreach (var item in _crosspoints)
                    {
                        _configVM.InitializeCrossPoints(item.InputDeviceName, item.InputChannelNumber, item.OutputDeviceName, item.OutputChannelLabel, item.ConnectionStatus);
                    }
                }
            }
        }

        /// <summary>
        /// Detaching before reattaching keeps the handlers attached once, even though RefreshMatrix
        /// calls Init again and again.
        /// </summary>
        private void Init()
        {
            _configVM.SelectedItemChanged -= this.SelectedItemChanged;
            _configVM.VisibleCellsAdded -= this.VisibleCellsAddedHandler;

            _configVM.InitConfiguration(_transmitterFilter, _receiverFilter);

            _configVM.SelectedItemChanged += SelectedItemChanged;
            _configVM.VisibleCellsAdded += VisibleCellsAddedHandler;

        }

        public List<int> GetVerticalSectionSeparators()
        {
            return _configVM.GetVerticalSectionSeparators();
        }

        public List<int> GetHorizontalSectionSeparators()
        {
            return _configVM.GetHorizontalSectionSeparators();
        }
        
        private void InitRunningValuesVM()
        {

        }

        private void PropertyChannelVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Handles selection inside the configuration VM. The indices are stored even when no
        /// composite crosspoint exists at that position. In that case the method returns before
        /// raising SelectedCrosspointChangedEvt or any notification. Note that
        /// GetCompositeCrosspoint takes the output index first.
        /// </summary>
        public void SelectedItemChanged(string inputChannelName, string outputChannelName, RoutableType inputRoutableType,
            int selectedInputItemIndex, int selectedOutputItemIndex)
        {
            _selectedInputIndex = selectedInputItemIndex;
            _selectedOutputIndex = selectedOutputItemIndex;

            CompositeCrosspointVM compositCrosspoint = _configVM.GetCompositeCrosspoint(selectedOutputItemIndex, selectedInputItemIndex);

            if (compositCrosspoint == null)
            {
                return;
            }
            if (SelectedCrosspointChangedEvt != null) SelectedCrosspointChangedEvt(selectedInputItemIndex, selectedOutputItemIndex);

            RaisePropertyChanged("SelectedInputIndex");
            RaisePropertyChanged("SelectedOutputIndex");
        }

        /// <summary>
        /// Clicks and hovers are ignored in AEC mode. Leaving the canvas clears the selection in
        /// every mode.
        /// </summary>
        public void MouseUpHandler(bool isLeftButton, int x, int y)
        {
            if (!_aecRefMode)
                _configVM.HandleCellClick(true, isLeftButton, x, y, ConnectToStatusEnum.Subscribed, false);
        }

        public void MouseHoverCellHandler(bool isLeftButton, int x, int y)
        {
            if (!_aecRefMode)
                _configVM.HandleCellHover(x, y);
        }

        public void MouseLeaveCanvasHandler()
        {
            _configVM.ClearCellSelection();
        }

        public void ScrollChangedHandler(int leftX, int topY, int rightX, int bottomY)
        {
            _configVM.ScrollChangedHandler(leftX, topY, rightX, bottomY);
        }

        public void KeyUpEvtHandler(Key keyPressed, EModifierKeyType modKey)
        {
            _configVM.HandleKeyUp(keyPressed, modKey);
        }

        public void KeyDownEvtHandler(Key keyPressed, EModifierKeyType modKeyType)
        {
            _configVM.HandleKeyDown(keyPressed, modKeyType);
        }

        #endregion

        #region Event handlers

        private void VisibleCellsAddedHandler()
        {
            RaisePropertyChanged("Cells");
        }

        private void planKernelWrapper_SyncCompletedEvt()
        {
            UIServices.SetBusyState();
            RefreshMatrix();
        }

        private void DanteChannelNamesConsumedEvtHandler()
        {
            RefreshMatrix();
        }

        /// <summary>
        /// Rebuilds _crosspoints from the current device storage and then replays it into the
        /// matrix.
        /// </summary>
        public void HandleRoutingChangedNotifyToUpdateCrossPoint()
        {
            OnAllChannelsLoaded(ref _crosspoints);
            InitSubscription();
        }

        /// <summary>
        /// Assigns a new list to the variable passed by ref, so the list object it held before is
        /// left as it was. Only receivers whose ConnectedTo is set and has a non-empty device name
        /// are added. For example, a device with three receivers, one of them unconnected, adds two
        /// entries.
        /// </summary>
        public void OnAllChannelsLoaded(ref List<DanteCrosspoint> danteCrosspoint)
        {
            danteCrosspoint = new List<DanteCrosspoint>();
            foreach (var nodeDevice in Storage.Devices)
            {
                foreach (var item in nodeDevice.Receivers)
                {
                    if (item.ConnectedTo != null)
                    {
                        if (!string.IsNullOrEmpty(item.ConnectedTo.DeviceName))
                        {
                            danteCrosspoint.Add(new DanteCrosspoint(item.DeviceName, item.ChannelNumber, item.ConnectedTo.DeviceName, item.ConnectedTo.ChannelLabel, item.ConnectionStatus));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the label collections are renotified after a rename. Cells is not raised here.
        /// </summary>
        public void OnChannelNameFunctionChanged(ChannelModel e, DanteTreeItemType channelType)
        {
            _configVM.OnChannelNameFunctionChanged(e, channelType);
            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");

            _forceUpdateCrossPoint = true;
        }

    

        /// <summary>
        /// _isBusy drops any call that arrives while an earlier call is still updating, for example
        /// one triggered from inside the refresh. The tree collection is replaced before the
        /// rebuild so that Init filters the new items.
        /// </summary>
        public void FilterMatrixByReceiverValue(Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> treeCollectionVisible)
        {
            if (!_isBusy)
            {
                _isBusy = true;
                _configVM.UpdateTreeCollection(treeCollectionVisible);
                RefreshMatrix();
                InitSubscription();
                _isBusy = false;
            }
        }


        /// <summary>
        /// indexTab defaults to 0 and is passed on to every handler of the static event.
        /// </summary>
        public void UpdateCurrentDeviceInRightPannel(string deviceName, int indexTab = 0)
        {
            if (UpdateCurrentDeviceInRightPannelEvent != null) UpdateCurrentDeviceInRightPannelEvent(deviceName, indexTab);
        }

        #endregion
    }
}
