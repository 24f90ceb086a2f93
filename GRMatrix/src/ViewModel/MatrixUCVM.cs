/*
 * Backs a matrix user control that shows crosspoints between input and output labels for one
 * subroom, in either audio-configuration mode or preset mode, chosen by the constructor used.
 * Nearly all data and input handling goes to a GRConfigVM, which this class builds, wires through
 * Init and rebuilds when the target changes. RefreshMatrix re-runs Init, resets the selection and
 * asks the hosting window through RefreshMatrixRequest to redraw. It runs on grouping, filter and
 * target changes, on clearing, on plan sync completion and on Dante channel name events. The zoom
 * level is saved in the view state manager as index plus one. Dispose detaches every handler and
 * disposes the GRConfigVM.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GRModelWrappers;
using Model;
using System.Windows.Input;
using static Common.Utahsystem;
using Common.Interfaces;
using Common;
using Common.Dialogs;
using ViewModelSupport;
using GRMatrix.View;
using GRViewFilterProj.ViewModel;
using System.Windows.Media;
using GRMatrix.Properties;
using System.Windows;
using Common.Helpers;
using System.Windows.Controls;
using GRModelWrappers.Interfaces;

namespace GRMatrix.ViewModel
{
    public class MatrixUCVM : ViewModelBase
    {
        /// <summary>
        /// This is the key under which the zoom level is kept in ViewStateMgr. See
        /// SelectedZoomIndex for how the stored value is encoded.
        /// </summary>
        private const string MATRIX_SIZE_STATE = "MatrixViewSizeState";

        /// <summary>
        /// These are the crosspoint cell sizes for zoom indices 2, 1 and 0.
        /// </summary>
        private const double LARGE_CROSSPOINT_HEIGHTWIDTH = 27;
        private const double MEDIUM_CROSSPOINT_HEIGHTWIDTH = 21;
        private const double SMALL_CROSSPOINT_HEIGHTWIDTH = 15;

        readonly Kernel _kernel;
        IGRKernelWrapper _kernelWrapper;
        PhysicalRoom _physRoom;
        Subroom _subroom;
        AudioConfiguration _audioConfig;
        GRViewFilter _viewFilter;
        GRConfigVM _configVM;
        Preset _preset;
        /// <summary>
        /// AEC reference mode hides input labels, ignores cell clicks and collapses several layout
        /// sizes to 0.
        /// </summary>
        readonly bool _aecRefMode;
        readonly bool _isControlMode;
        readonly bool _isMacroRecordMode;

        #region CTORS and DTORS

        /// <summary>
        /// This constructor builds audio-configuration mode. _configVM must exist before Init runs,
        /// because Init calls its InitConfiguration.
        /// </summary>
        public MatrixUCVM(Kernel kernel, IGRKernelWrapper kernelWrapper, PhysicalRoom physRoom, UInt32 subroomID, UInt32 audioConfigID, GRViewFilter viewFilter, bool isMacroRecordMode , bool isControlMode = false, bool aecRefMode = false)
        {
            _matrixMode = MatrixMode.AudioConfiguration;

            _kernel = kernel;
            _kernelWrapper = kernelWrapper;

            // Unsubscribed in Dispose.
            _kernelWrapper.DanteChannelNamesConsumedEvt += new DanteChannelNamesConsumedDelegate( DanteChannelNamesConsumedEvtHandler );

            _isMacroRecordMode = isMacroRecordMode;

            _physRoom = physRoom;
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
            _viewFilter = viewFilter;
            // A null preset tells GRConfigVM to show the audio configuration itself.
            _configVM = new GRConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, isControlMode, null);
            Init();

            _preset = null;

            _aecRefMode = aecRefMode;
            _isControlMode = isControlMode;

            // The stored value is the zoom index plus one, so 0 (None) means nothing was saved and
            // falls back to Small. For example, a stored 3 maps to Large, index 2 and size 27. A
            // value outside the enum matches no case and leaves index 0 with the field's default
            // size.
            MatrixSizeMode ssMode = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (ssMode)
            {
                case MatrixSizeMode.None:
                case MatrixSizeMode.Small:
                    _zoomSelectedIndex = 0;
                    _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
                    break;
                case MatrixSizeMode.Medium:
                    _zoomSelectedIndex = 1;
                    _crosspointHeightWidth = MEDIUM_CROSSPOINT_HEIGHTWIDTH;
                    break;
                case MatrixSizeMode.Large:
                    _zoomSelectedIndex = 2;
                    _crosspointHeightWidth = LARGE_CROSSPOINT_HEIGHTWIDTH;
                    break;
            }

            // -1 means no input row or output column is selected.
            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = EConfigGroupingMode.All;

            // Only a plan kernel wrapper raises sync completion. Dispose removes this subscription
            // with the same check.
            GRPlanKernelWrapper planWrapper = _kernelWrapper as GRPlanKernelWrapper;

            if (planWrapper != null)
            {
                planWrapper.SyncCompletedEvt += new GRPlanKernelWrapper.SyncCompleted(PlanKernelWrapper_SyncCompletedEvt);
            }
        }


        /// <summary>
        /// This constructor builds preset mode. The audio configuration given here is only a
        /// background and may be absent. _isMacroRecordMode stays false, and this constructor does
        /// not subscribe DanteChannelNamesConsumedEvt, so removing that handler in Dispose finds
        /// nothing to remove.
        /// </summary>
        public MatrixUCVM(Kernel kernel, IGRKernelWrapper kernelWrapper, PhysicalRoom physRoom, UInt32 subroomID, uint backgroundAudioConfigID, GRViewFilter viewFilter, UInt32 presetID, bool aecRefMode = false)
        {
            _matrixMode = MatrixMode.Preset;

            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _physRoom = physRoom;
            _subroom = _physRoom.GetSubroom(subroomID);
            // background AC is optional
            _audioConfig = null;
            // An ID of 0 means no background configuration, and _audioConfig stays null.
            if (backgroundAudioConfigID != 0)
            {
                _audioConfig = _subroom.GetAudioConfiguration(backgroundAudioConfigID);
            }

            _isControlMode = false;

            _viewFilter = viewFilter;
            _preset = _subroom.GetPreset(presetID);
            // Preset mode always builds the config VM with control mode off.
            _configVM = new GRConfigVM(_kernel, _kernelWrapper, _viewFilter ,_physRoom, _subroom.ID, _audioConfig, false, _preset);

            _aecRefMode = aecRefMode;


            Init();

            MatrixSizeMode ssMode = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (ssMode)
            {
                case MatrixSizeMode.None:
                case MatrixSizeMode.Small:
                    _zoomSelectedIndex = 0;
                    _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
                    break;
                case MatrixSizeMode.Medium:
                    _zoomSelectedIndex = 1;
                    _crosspointHeightWidth = MEDIUM_CROSSPOINT_HEIGHTWIDTH;
                    break;
                case MatrixSizeMode.Large:
                    _zoomSelectedIndex = 2;
                    _crosspointHeightWidth = LARGE_CROSSPOINT_HEIGHTWIDTH;
                    break;
            }

            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = EConfigGroupingMode.All;

            GRPlanKernelWrapper planWrapper = _kernelWrapper as GRPlanKernelWrapper;

            if (planWrapper != null)
            {
                planWrapper.SyncCompletedEvt += new GRPlanKernelWrapper.SyncCompleted(PlanKernelWrapper_SyncCompletedEvt);
            }
        }


        /// <summary>
        /// Cleanup runs only when disposing is true. Handlers are removed with new delegate
        /// instances, which works because event removal matches target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GRPlanKernelWrapper planWrapper = _kernelWrapper as GRPlanKernelWrapper;

                if (planWrapper != null)
                {
                    planWrapper.SyncCompletedEvt -= new GRPlanKernelWrapper.SyncCompleted(PlanKernelWrapper_SyncCompletedEvt);
                }
                _kernelWrapper.DanteChannelNamesConsumedEvt -= new DanteChannelNamesConsumedDelegate( DanteChannelNamesConsumedEvtHandler );

                _configVM.SelectedItemChanged -= new GRConfigVM.SelectedItemChangedDelegate(SelectedItemChanged);
                _configVM.VisibleCellsAdded -= new GRConfigVM.VisibleCellsAddedDelegate( VisibleCellsAddedHandler );

                // The zoom index is written to GRConfigVM's static MatrixSizeMode before the
                // config VM is disposed.
                GRConfigVM.MatrixSizeMode = SelectedZoomIndex;
                _configVM.Dispose();

                base.Dispose(disposing);
                GC.SuppressFinalize(this);
            }
        }


        #endregion


        #region PROPERTIES

        #region Element Binding

        public List<string> ZoomCBItems
        {
            get
            {
                // The item order must match the zoom indices 0 to 2: Small, Medium, Large.
                if (_zoomCBItems == null)
                {
                    _zoomCBItems = new List<string>() { GRMatrix.Properties.Resources.Small, GRMatrix.Properties.Resources.Medium, GRMatrix.Properties.Resources.Large };
                }
                return _zoomCBItems;
            }
        }

        
        /// <summary>
        /// The setter saves value plus one, so Medium (index 1) is stored as 2, and the
        /// constructors read that back as MatrixSizeMode.Medium.
        /// </summary>
        public int SelectedZoomIndex
        {
            get { return _zoomSelectedIndex; }
            set
            {
                _zoomSelectedIndex = value;
                GRConfigVM.MatrixSizeMode = value;
                _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_SIZE_STATE, value + 1); // SAVE VALUE + 1, since this is for the SECOND user control, the 0 value must be called out as NONE so the user of states can know if a default needs to be used
            }
        }

        /// <summary>
        /// This is write-only and goes straight to the current config VM. A later rebuild in
        /// UpdateTarget creates a new config VM.
        /// </summary>
        public bool ShowBackgroundCrosspoints
        {
            set
            {
                _configVM.ShowBackgroundCrosspoints = value;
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
                // In AEC reference mode the input label list is null, so no input labels are
                // shown.
                if( !_aecRefMode )
                {
                    return _configVM.InputLabels;
                }
                return null;
            }
        }

        public List<MatrixLabelVM> OutputLabels
        {
            get 
            {
                return _configVM.OutputLabels; 
            }
        }

        /// <summary>
        /// Cells holds only the crosspoints the config VM currently treats as visible.
        /// VisibleCellsAddedHandler raises this property when that set grows.
        /// </summary>
        public ObservableCollection<CompositeCrosspointVM> Cells
        {
            get 
            {
                return _configVM.VisibleCrosspoints;
            }
        }

        /// <summary>
        /// Input and output selection exclude each other. Setting one clears the cell selection and
        /// the other index, and notifies only the other property.
        /// </summary>
        public int SelectedInputIndex
        {
            get
            {
                return _selectedInputIndex;
            }
            set
            {
                _configVM.ClearCellSelection();
                _selectedInputIndex = value;
                _selectedOutputIndex = -1;
                RaisePropertyChanged("SelectedOutputIndex");
            }
        }

        public int SelectedOutputIndex
        {
            get
            {
                return _selectedOutputIndex;
            }
            set
            {
                _configVM.ClearCellSelection();
                _selectedOutputIndex = value;
                _selectedInputIndex = -1;
                RaisePropertyChanged("SelectedInputIndex");
            }
        }


        /// <summary>
        /// This is write-only, and only a real change triggers a full refresh with reload.
        /// </summary>
        public EConfigGroupingMode ConfigGroupingMode
        {
            set 
            { 
               if( value != _configGroupingMode )
               {
                   _configGroupingMode = value;
                   RefreshMatrix( true );
               }
            }
        }


        // functions used be matrux widget UI to set visibility and other matrix aspects
        public int InputCount
        {
            // These counts read the config VM's lists directly, so InputCount is not null in AEC
            // mode even though InputLabels is.
            get { return _configVM.InputLabels.Count; }
        }

        public int OutputCount
        {
            get { return _configVM.OutputLabels.Count; }
        }

        public bool HaveAMatrix
        {
            // A matrix exists only with at least one input and one output label.
            get { return ( ( InputCount > 0 ) && ( OutputCount > 0 ) ); }
        }

        public bool MatrixIsFiltered
        {
            // The matrix counts as filtered when the config VM's active filter has any item
            // filtered.
            get { return !( _configVM.ActiveViewFilter.NoItemsFiltered() ); }
        }

        public Brush CellBackgroundColor
        {
            get
            {
                // A new brush is built on each read: white normally, light gray in AEC mode.
                return ( _aecRefMode == false ) ? ((SolidColorBrush)(new BrushConverter().ConvertFrom("White"))) : ((SolidColorBrush)(new BrushConverter().ConvertFrom("LightGray")));
            }
        }

        /// <summary>
        /// This and the next three properties keep their normal layout values outside AEC mode and
        /// shrink to 0, or switch the scroll bar to always visible, inside it.
        /// </summary>
        public int LowerButtonRowHeight
        {
            get { return ( _aecRefMode == false )? (40) : (0); }
        }

        public int InputListPaddingWidth
        {
            get { return ( _aecRefMode == false )? (15) : (0); }
        }

        public int InputListSpacerWidth
        {
            get { return ( _aecRefMode == false ) ? (1) : (0); }
        }

        public ScrollBarVisibility HorizontalScrollBarVisiblity
        {
            get
            {
                return (_aecRefMode) ? ScrollBarVisibility.Visible : ScrollBarVisibility.Auto;
            }
        }


        public Visibility AECModeActiveVisibility
        {
            get
            {
                return _aecRefMode ? Visibility.Visible : Visibility.Hidden;
            }
        }


        public Visibility FilterButtonsVisible
        {
            // The filter buttons are hidden when no view filter was supplied.
            get { return _viewFilter != null ? Visibility.Visible : Visibility.Hidden; }
        }


        /// <summary>
        /// The constructors set the backing field directly, so no change is raised for the initial
        /// size.
        /// </summary>
        public double CrosspointHeightWidth
        {
            get { return _crosspointHeightWidth; }
            set
            {
                _crosspointHeightWidth = value;
                RaisePropertyChanged("CrosspointHeightWidth");
            }
        }

        #endregion


        #region COMMANDS

        #region ClearMatrixCommand

        public ICommand ClearMatrixCommand
        {
            get
            {
                if (_clearMatrixCommand == null)
                {
                    // Clearing is enabled only when crosspoints exist and macro recording is off.
                    _clearMatrixCommand = new RelayCommand((param) => ClearMatrix(), (param) => { return _configVM.HasCrosspoints() && ( !_isMacroRecordMode ); });
                }
                return _clearMatrixCommand;
            }
        }

        #endregion


        #region ShowLegendCommand

        public ICommand ShowLegendCommand
        {
            get
            {
                if (_showLegendCommand == null)
                {
                    _showLegendCommand = new RelayCommand((param) => ShowLegend(), (param) => { return true; });
                }
                return _showLegendCommand;
            }
        }
        #endregion


        #region ShowFiltersCommand

        public ICommand ShowFiltersCommand
        {
            get
            {
                if (_showFiltersCommand == null)
                    _showFiltersCommand = new RelayCommand((param) => ShowFilters(), (param) => { return true; });
                return _showFiltersCommand;
            }
        }
        #endregion


        #endregion COMMANDS

        #region AUDIO CONFIG VERSUS PRESET MODE

        public bool IsAudioConfigMode
        {
            // Preset mode is identified by a non-null _preset, not by _matrixMode.
            get { return _preset == null; }
        }

        #endregion

        #endregion PROPERTIES

        #region COMMANDS

        #region ClearAllFilters

        public ICommand ClearAllFiltersCommand
        {
            get
            {
                // Clearing filters is enabled only while the active filter hides something.
                if (_clearAllFiltersCommand == null)
                    _clearAllFiltersCommand = new RelayCommand((param) => ClearAllFilters(), (param) => { return !_configVM.ActiveViewFilter.NoItemsFiltered(); });
                return _clearAllFiltersCommand;
            }
        }

        #endregion


        #endregion COMMANDS

        #region Methods

        /// <summary>
        /// This retargets the matrix. The config VM is rebuilt only when groups changed or the
        /// room, subroom or audio configuration differs by !=. The new view filter is adopted only
        /// on a rebuild.
        /// </summary>
        public void UpdateTarget(bool groupsUpdated, PhysicalRoom physRoom, UInt32 subroomID, AudioConfiguration audioConfig, GRViewFilter viewFilter, Preset preset = null)
        {
            Subroom subroom = physRoom.GetSubroom(subroomID);

            // A null preset keeps the current one, and a preset change alone does not trigger a
            // rebuild.
            if (preset != null)
            {
                _preset = preset;
            }

            if (groupsUpdated || (_physRoom != physRoom) || (_subroom != subroom) || (_audioConfig != audioConfig))
            {
                // keep track of the new Preset, Physical Room, AC, and filters so future calls won't need to reload since the target has not changed
                _physRoom = physRoom;
                _subroom = subroom;
                _audioConfig = audioConfig;
                _viewFilter = viewFilter;

                // Handlers are detached before disposal so the old config VM cannot call back into
                // this view model.
                _configVM.SelectedItemChanged -= new GRConfigVM.SelectedItemChangedDelegate(SelectedItemChanged);
                _configVM.VisibleCellsAdded -= new GRConfigVM.VisibleCellsAddedDelegate( VisibleCellsAddedHandler );
                _configVM.Dispose();

                // The mode is fixed at construction, so a rebuild keeps audio-configuration or
                // preset behaviour.
                if (_matrixMode == MatrixMode.AudioConfiguration)
                {
                    _configVM = new GRConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, _isControlMode, null);
                }
                else
                {
                    // preset mode , the audio config will be used for the BACKGROUND audio configuration
                    _configVM = new GRConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, false, _preset);
                }

                // RefreshMatrix(true) runs Init, which initialises the new config VM and wires its
                // handlers.
                RefreshMatrix(true);
            }
        }

        /// <summary>
        /// The indices are reset without raising their own change events. Passing false skips Init
        /// and keeps the config VM's current state.
        /// </summary>
        public void RefreshMatrix(bool reloadVM = true)
        {
            UIServices.SetBusyState();

            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;


            if (reloadVM)
            {
                Init();
            }

            if (RefreshMatrixRequest != null)
            {
                // The window must redraw itself. Only the label lists are raised here.
                RefreshMatrixRequest();  // ask the window to refresh
            }

            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }


        /// <summary>
        /// Each call leaves exactly one pair of handlers on _configVM. Dispose removes that pair.
        /// </summary>
        private void Init()
        {
            // The configuration is initialised before handlers are attached.
            _configVM.InitConfiguration();
            // Removing before adding keeps repeated calls from stacking handlers. Removing one
            // that is absent does nothing.
            _configVM.SelectedItemChanged -= new GRConfigVM.SelectedItemChangedDelegate(SelectedItemChanged);
            _configVM.VisibleCellsAdded -= new GRConfigVM.VisibleCellsAddedDelegate( VisibleCellsAddedHandler );
            _configVM.SelectedItemChanged += new GRConfigVM.SelectedItemChangedDelegate(SelectedItemChanged);
            _configVM.VisibleCellsAdded += new GRConfigVM.VisibleCellsAddedDelegate( VisibleCellsAddedHandler );
        }


        public void ClearMatrix()
        {
            // Crosspoints are deleted only when the user confirms with OK. Cancel changes nothing.
            if (MessageBoxResult.OK == C1MessageBox.Show(Resources.ClearMatrixDlgOKClearAllStr, Resources.ClearMatrixDlgClearMatrixStr, MessageBoxButton.OKCancel))
            {
                _configVM.DeleteAllCrosspoints();
                RefreshMatrix(true);
            }
        }


        /// <summary>
        /// This opens the view filter dialog modally. The filter VM gets _viewFilter by ref and may
        /// replace it. Filter changes are applied live through FilterChangedEventHandler.
        /// </summary>
        public void ShowFilters()
        {
            GRViewFilterProj.View.GRViewFilterDlg vfView = new GRViewFilterProj.View.GRViewFilterDlg();
            GRViewFilterProj.ViewModel.GRViewFilterVM vfVM = new GRViewFilterProj.ViewModel.GRViewFilterVM(ref _viewFilter, _configVM.HasGroups());
            vfView.DataContext = vfVM;
            EventHandler handler = null;
            // The handler removes itself, so it is declared as null first and then assigned. On
            // close it also detaches the filter event so the dialog VM stops calling back.
            handler = delegate
            {
                vfVM.RequestClose -= handler;
                vfVM.FilterChanged -= new GRViewFilterProj.ViewModel.GRViewFilterVM.FilterChangedDelegate(FilterChangedEventHandler);
                vfView.Close();
            };
            vfVM.RequestClose += handler;
            vfVM.FilterChanged += new GRViewFilterProj.ViewModel.GRViewFilterVM.FilterChangedDelegate(FilterChangedEventHandler);

            vfView.Owner = Application.Current.MainWindow;
            vfView.ShowDialog();
        }


        public void ClearAllFilters()
        {
            UIServices.SetBusyState();

            // The config VM and matrix are updated only when ClearViewFilter reports true.
            if (_viewFilter.ClearViewFilter())
            {
                _configVM.ActiveViewFilter = _viewFilter;
                RefreshMatrix(true);
            }
        }

        /// <summary>
        /// Open the legend window
        /// </summary>
        public void ShowLegend()
        {
            // The legend dialog gets true in audio-configuration mode and false in preset mode.
            new GRMatrix.View.MatrixLegendDlg( _matrixMode == MatrixMode.AudioConfiguration ) { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        /// <summary>
        /// This reapplies the possibly replaced filter, rebuilds, and refreshes the filtered
        /// indicator.
        /// </summary>
        public void FilterChangedEventHandler()
        {
            _configVM.ActiveViewFilter = _viewFilter;
            RefreshMatrix(true);
            RaisePropertyChanged("MatrixIsFiltered");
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

        #endregion

        #region CONFIGGROUPINGMODE

        /// <summary>
        /// The config VM calls this when a crosspoint is selected. Unlike the index setters, it
        /// sets both indices together, raises both, and then notifies SelectedCrosspointChangedEvt
        /// listeners.
        /// </summary>
        public void SelectedItemChanged(int selectedInputItemIndex, int selectedOutputItemIndex)
        {
            _selectedInputIndex = selectedInputItemIndex;
            _selectedOutputIndex = selectedOutputItemIndex;
            RaisePropertyChanged("SelectedInputIndex");
            RaisePropertyChanged("SelectedOutputIndex");

            // call back to UI that a crosspoint selection has changed
            if (SelectedCrosspointChangedEvt != null)
            {
                SelectedCrosspointChangedEvt(selectedInputItemIndex, selectedOutputItemIndex);
            }
        }

        #endregion CONFIGGROUPINGMODE

        #region REQUIRED MOUSE AND KEYBOARD EVENT HANDLERS

        public void MouseUpHandler(bool isLeftButton, int x, int y)
        {
            // Cell clicks are ignored in AEC reference mode.
            if (!_aecRefMode)
            {
                _configVM.HandleCellClick( isLeftButton, x, y );
            }
        }

        /// <summary>
        /// The viewport bounds go to the config VM, which may add visible cells and raise
        /// VisibleCellsAdded.
        /// </summary>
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

        private void VisibleCellsAddedHandler()
        {
            // notify the window that the visible cells have changed (scrolled) so it can get the proper dimensions
            RaisePropertyChanged("Cells");
        }

        #endregion REQUIRED MOUSE AND KEYBOARD EVENT HANDLERS


        #region SYNC_COMPLETE_RECEIVED

        /// <summary>
        /// A finished plan sync reloads the whole matrix.
        /// </summary>
        private void PlanKernelWrapper_SyncCompletedEvt()
        {
            UIServices.SetBusyState();
            RefreshMatrix(true);
        }

        #endregion SYNC_COMPLETE_RECEIVED

        #region Events

        #region SelectedCrosspointChangedEvent

        /// <summary>
        /// The two arguments carry the selected input and output indices from SelectedItemChanged.
        /// </summary>
        public delegate void SelectedCrosspointChangedDelegate(int xIndex, int yIndex);
        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

        #endregion

        #region RefreshMatrixDelegate
        /// <summary>
        /// Raised by RefreshMatrix so the hosting window can redraw.
        /// </summary>
        public delegate void RefreshMatrixDelegate();
        public event RefreshMatrixDelegate RefreshMatrixRequest;
        #endregion

        #endregion


        #region Event Handlers

        /// <summary>
        /// Updated Dante channel names change label text, so the matrix is reloaded with the
        /// default full reload.
        /// </summary>
        private void DanteChannelNamesConsumedEvtHandler()
        {
            RefreshMatrix();
        }

        #endregion



        #region Other private declares

        /// <summary>
        /// Set once per constructor: AudioConfiguration or Preset.
        /// </summary>
        enum MatrixMode
        {
            AudioConfiguration,
            Preset
        }

        /// <summary>
        /// None (0) means no saved state. Small, Medium and Large equal the zoom index plus one.
        /// </summary>
        enum MatrixSizeMode
        {
            None, 
            Small, 
            Medium, 
            Large
        }

        /// <summary>
        /// This initializer runs before the constructor body, whose switch then overrides it.
        /// </summary>
        double _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH; // Default to small if no value in user state mgr

        Common.RelayCommand _showFiltersCommand = null;
        Common.RelayCommand _clearAllFiltersCommand = null;
        Common.RelayCommand _showLegendCommand = null;
        Common.RelayCommand _clearMatrixCommand = null;

        #endregion

        readonly MatrixMode _matrixMode;
        int _selectedInputIndex;
        int _selectedOutputIndex;
        List<String> _zoomCBItems = null;
        /// <summary>
        /// 0, 1 and 2 index ZoomCBItems and select the small, medium and large sizes.
        /// </summary>
        int _zoomSelectedIndex;
        /// <summary>
        /// Compared in the ConfigGroupingMode setter to skip refreshes when the value is unchanged.
        /// </summary>
        EConfigGroupingMode _configGroupingMode;
    }
}
