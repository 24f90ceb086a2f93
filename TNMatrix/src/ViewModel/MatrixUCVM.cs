/*
 * Drives the input/output crosspoint matrix view. It owns a TNConfigVM that builds labels and
 * visible cells, and adds selection, paint-drag, zoom, sort, filter and property-panel behaviour
 * on top of it. Three constructors prepare an audio-configuration matrix, a matrix chosen by edit
 * mode through a KernelMgr, or a preset matrix. Each one fetches a per-configuration view filter
 * from a shared static dictionary, builds the TNConfigVM, calls Init and restores zoom, sort and
 * paint state from the kernel wrapper's ViewStateMgr. Mouse, key and scroll calls are forwarded to
 * TNConfigVM, whose events flow back here. Layout changes go through RefreshMatrix.
 */
using System;
using TNMatrix.View;
using System.Linq;
using System.Windows;
using Slf;
using System.Windows.Media;
using System.Windows.Input;
using Common.Enumerations;
using static Common.Utahsystem;
using RoutableType = RmrProtocol_V10.ERoutableType;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Documents;

using TNCommon = Common;
using TNRoomModel = Model;
using TNPropertyChannelsVM = PropertyChannels.ViewModel;
using TNPropertyChannelEnumerations = PropertyChannels.Enumerations;
using ViewModelSupport;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using TNKernelManager;
using TNModelWrappers;
using TNModelWrappers.Interfaces;
using RoomRWrappers.Interfaces;
using Common.Interfaces;
using TNViewFilterProj.ViewModel;
using TNViewFilterProj.View;

namespace TNMatrix.ViewModel
{
    /// <summary>
    /// View model behind the matrix user control. It holds one TNConfigVM at a time and subscribes
    /// to its SelectedItemChanged and VisibleCellsAdded events. It also listens to the kernel
    /// wrapper for Dante name and plan sync events, and to the channel shown in the property panel.
    /// Dispose detaches these handlers and disposes the current TNConfigVM, so call it when the
    /// view is torn down. The filter dictionary and the paint-drag cell memory are static, so they
    /// are shared by every instance.
    /// </summary>
    public class MatrixUCVM : ViewModelBase, IMainViewVM
    {
        #region Constants/enums
        /// <summary>
        /// Fixed by the constructor that was called. It decides which TNConfigVM constructor form
        /// UpdateTarget uses on rebuild, and whether the legend dialog is told that it shows an
        /// audio configuration.
        /// </summary>
        private enum MatrixMode
        {
            AudioConfiguration,
            Preset
        }

        /// <summary>
        /// Read back from ViewStateMgr as a raw int cast to this enum. SelectedZoomIndex stores
        /// index+1, so combo indices 0, 1 and 2 are saved as 1, 2 and 3 and read back as Small,
        /// Medium and Large. A stored 0 means nothing was saved and maps to None, which the
        /// constructors treat as Small.
        /// </summary>
        private enum MatrixSizeMode      
        {      
            None,   
            Small,   
            Medium,   
            Large      
        }

        /// <summary>
        /// Persisted as the enum's int value by the three paint-mode setters, so SelectionMode is
        /// 1, ToggleMode 2 and CopyMode 3. A stored 0 means nothing was saved, and RestorePaintMode
        /// treats it as SelectionMode.
        /// </summary>
        private enum PaintMode
        {
            None,
            SelectionMode,
            ToggleMode,
            CopyMode
        }

        /// <summary>
        /// Keys under which zoom, sort order and paint mode are kept in the kernel wrapper's
        /// ViewStateMgr. The values therefore outlive this view model and are restored by the next
        /// one created on the same wrapper.
        /// </summary>
        private const string MATRIX_SIZE_STATE = "MatrixViewSizeState";
        private const string MATRIX_CHANNEL_SORT_ORDER = "MatrixChannelSortOrder";
        private const string MATRIX_PAINT_MODE = "MatrixPaintMode";

        /// <summary>
        /// Side length of a crosspoint cell for each zoom level. The constructors pick one from the
        /// saved size state and expose it through CrosspointHeightWidth.
        /// </summary>
        private const double LARGE_CROSSPOINT_HEIGHTWIDTH = 27.0;
        private const double MEDIUM_CROSSPOINT_HEIGHTWIDTH = 21.0;
        private const double SMALL_CROSSPOINT_HEIGHTWIDTH = 15.0;
        #endregion

        #region Delegates
        public delegate void RefreshMatrixDelegate();
        public delegate void SelectedCrosspointChangedDelegate(int xIndex, int yIndex);
        /// <summary>
        /// Carries (input index, output index). It is raised after a crosspoint is selected through
        /// the TNConfigVM callback, and after a modified or AEC-mode mouse click.
        /// </summary>
        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;
        /// <summary>
        /// Raised by RefreshMatrix after the optional re-initialisation, so the view can rebuild
        /// its rows and columns from the new labels and cells.
        /// </summary>
        public event RefreshMatrixDelegate RefreshMatrixRequest;
        #endregion

        #region Member Data
        private TNRoomModel.Kernel _kernel;
        private TNModelWrappers.Interfaces.ITNKernelWrapper _kernelWrapper;
        /// <summary>
        /// Starts at the small size, so a saved size value that matches no zoom case still leaves a
        /// valid cell size.
        /// </summary>
        private double _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
        private TNRoomModel.PhysicalRoom _physRoom;
        private TNRoomModel.Subroom _subroom;
        private TNRoomModel.AudioConfiguration _audioConfig;
        private TNViewFilterProj.ViewModel.TNViewFilter _viewFilter;
        private TNConfigVM _configVM;
        private TNRoomModel.Preset _preset;
        /// <summary>
        /// These four flags are fixed at construction. AEC reference mode hides input labels and
        /// changes sizing and click handling. Control and macro-record modes choose the edit mode
        /// handed to property panels. Mini-matrix mode hides full-matrix controls and the lower
        /// button row.
        /// </summary>
        private readonly bool _aecRefMode;
        private readonly bool _isControlMode;
        private readonly bool _isMacroRecordMode;
        private readonly bool _miniMatrixMode;
        /// <summary>
        /// RestorePaintMode sets exactly one of these three flags. Later changes come from the view
        /// through the matching properties.
        /// </summary>
        private bool _selectionPaintMode;
        private bool _togglePaintMode;
        private bool _copyPaintMode;

        // Static lookup of filters based on config id to preserve filters per config.
        // Note: The config ID is tested through a TryGetValue call and if not found 
        // a new TNViewFilter is created and put in the lookup.
        //---------------------------------------------------
        private static Dictionary<uint, TNViewFilterProj.ViewModel.TNViewFilter> _configFilterVMDictionary = new Dictionary<uint, TNViewFilterProj.ViewModel.TNViewFilter>();
        //---------------------------------------------------

        private readonly MatrixMode _matrixMode;
        /// <summary>
        /// Row (input) and column (output) of the current selection, where -1 means nothing is
        /// selected. SelectedItemChanged writes them directly, bypassing the property setters and
        /// their repeat-click rules.
        /// </summary>
        private int _selectedInputIndex;
        private int _selectedOutputIndex;
        private List<string> _zoomCBItems;
        /// <summary>
        /// Index into ZoomCBItems: 0 is small, 1 medium, 2 large.
        /// </summary>
        private int _zoomSelectedIndex;
        /// <summary>
        /// Index into SortCBItems. 0 means alphanumeric ordering and any other value means
        /// device/connector ordering.
        /// </summary>
        private int _sortSelectedIndex;
        private List<string> _sortCBItems;
        /// <summary>
        /// Set to Audio by every constructor. Assigning a different value through
        /// ConfigGroupingMode triggers a full reload.
        /// </summary>
        private TNCommon.Utahsystem.EConfigGroupingMode _configGroupingMode;
        private TNCommon.RelayCommand _showFiltersCommand;
        private TNCommon.RelayCommand _clearAllFiltersCommand;
        private TNCommon.RelayCommand _showLegendCommand;
        private TNCommon.RelayCommand _clearMatrixCommand;
        /// <summary>
        /// Whether the property area is expanded. Collapsing reports an empty visible region to
        /// TNConfigVM; expanding re-applies the selection.
        /// </summary>
        private bool _isExpanded;
        /// <summary>
        /// Supplied only by the first constructor and passed on to TNConfigVM. When inputIDs or
        /// devResourceIDs is non-null, the matrix is limited to these channels and runs in
        /// mini-matrix mode.
        /// </summary>
        private readonly List<uint> _miniMatrixInputChannelIDs;
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;
        /// <summary>
        /// Passed to TNConfigVM by the first constructor only. The other constructors do not pass
        /// it, so TNConfigVM's own default applies there.
        /// </summary>
        private readonly bool _includeDevResourcesAsOutputs;

        #region Selected Properties
        /// <summary>
        /// Holds the single property or route control for the current selection, if any. Element 0
        /// is the one whose data context ClearPropertyViewObject disposes.
        /// </summary>
        private ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();
        /// <summary>
        /// The label index that last built a property panel on each axis. A repeated selection of
        /// the same label then leaves the panel alone. Setting -1 forces the next selection on that
        /// axis to rebuild.
        /// </summary>
        private int _lastSelectedInputChannelIndex = -1;
        private int _lastSelectedOutputChannelIndex = -1;
        /// <summary>
        /// The group view model or channel whose PropertyChanged is being watched for source and
        /// delivery changes. GetPropertyControl releases it before building a new control, so only
        /// one channel is watched at a time.
        /// </summary>
        private PropertyChannels.ViewModel.PropertyListGroupVM _currentPropertyListGroupVM;
        private IWPropertyChannel _currentPropChannel;
        #endregion

        #endregion

        #region CTOR

        /// <summary>
        /// CTOR overloaded to call cross point init with passed in list of I/O and do not includeDevReource, for mini matrix uc in configTemplates
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="kernelWrapper"></param>
        /// <param name="physRoom"></param>
        /// <param name="subroomID"></param>
        /// <param name="audioConfigID"></param>
        /// <param name="viewFilter"></param>
        /// <param name="inputIDs"></param>
        /// <param name="outputIDs"></param>
        /// <param name="devResourceIDs"></param>
        /// <param name="includeDevResourcesAsOutputs"></param>
        /// <param name="isControlMode"></param>
        public MatrixUCVM(TNRoomModel.Kernel kernel, TNModelWrappers.Interfaces.ITNKernelWrapper kernelWrapper, TNRoomModel.PhysicalRoom physRoom, uint subroomID, uint audioConfigID, TNViewFilterProj.ViewModel.TNViewFilter viewFilter,
            List<uint> inputIDs = null, List<uint> outputIDs = null, List<uint> devResourceIDs = null, bool includeDevResourcesAsOutputs = true, bool isMacroRecordMode = false, bool isControlMode = false, bool aecRefMode = false)
        {
            // Mini-matrix mode turns on when input IDs or device resource IDs are given. Output
            // IDs alone do not enable it.
            _miniMatrixMode = inputIDs != null || devResourceIDs != null;
            _miniMatrixInputChannelIDs = inputIDs;
            _miniMatrixOutputChannelIDs = outputIDs;
            _miniMatrixDeviceResourceIDs = devResourceIDs;
            _includeDevResourcesAsOutputs = includeDevResourcesAsOutputs;

            _matrixMode = MatrixMode.AudioConfiguration;
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            // When Dante channel names are consumed, the matrix is fully reloaded so the labels
            // show the new names. Dispose removes this handler.
            _kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;
            _isMacroRecordMode = isMacroRecordMode;
            _physRoom = physRoom;
            // The subroom and configuration are looked up by ID and used directly. The later
            // lookups and the TNConfigVM constructor rely on both being found.
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);

            // Filters are stored in a dictionary based on config id.  Attempt to pull the matching
            // filter object from the table.  If one does not exist, create one and save it into
            // the dictionary.
            _configFilterVMDictionary.TryGetValue(_audioConfig.ID, out _viewFilter);
            // A filter already stored for this configuration ID takes priority. The passed
            // viewFilter is used only the first time a configuration ID is seen, and is otherwise
            // ignored.
            if (_viewFilter == null)
            {
                _viewFilter = viewFilter;

                // This filter is from either the config home, or the active plan.
                // Adding to the static dictionary allows the filter state to be 
                // preserved as we enter/leave the config edit or a plan in scheduled mode.
                _configFilterVMDictionary.Add(_audioConfig.ID, _viewFilter);
            }

            // The filter is given the kernel's devices in stack order. Its device list therefore
            // follows the current kernel even when the filter object came from the dictionary.
            _viewFilter.InitializeDevices(_kernel.GetAllDevicesByStackOrder());

            // The stored sort value is the combo index plus one (see SelectedSortIndex), so that 0
            // can mean "never saved". For example, a stored 2 becomes index 1, which is
            // device/connector ordering.
            _sortSelectedIndex = _kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_CHANNEL_SORT_ORDER);  
  
           // sortByIndex is only zero if state does not exist.  If so, set appropriate index based on default;   
            if (_sortSelectedIndex == 0) 
            {   
                // With nothing saved, the console preference decides: Alphanumeric gives index 0
                // and any other preference gives index 1.
                _sortSelectedIndex = ConsolePreferences.Properties.Settings.Default.DefaultChannelSortOrder == EChannelSortBy.Alphanumeric ? 0 : 1;  
            } 
            else 
            { 
                // Removes the +1 offset written by SelectedSortIndex, so a stored 1 gives index 0
                // (alphanumeric).
                _sortSelectedIndex--; 
            }

            // Set Paint mode items for combo box in ctor as it does not need live update on locale change
            this.PaintCBItems = new List<string> { TNMatrix.Properties.Resources.PaintModeAdd, TNMatrix.Properties.Resources.PaintModeIncrement, TNMatrix.Properties.Resources.PaintModeDelete };
            RaisePropertyChanged("SelctedPaintModeIndex");
            RaisePropertyChanged("PaintCBItems");

            // The TNConfigVM must exist before Init, the group check and the commands, which all
            // call into it. The object initialiser applies the sort order before Init runs
            // InitConfiguration, so the first build is already sorted. Null ID lists here mean a
            // full matrix.
            _configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, isControlMode,
                _miniMatrixInputChannelIDs, _miniMatrixOutputChannelIDs, _miniMatrixDeviceResourceIDs, _includeDevResourcesAsOutputs)
            {
                MatrixSortOrder = _sortSelectedIndex == 0 ? EChannelSortBy.Alphanumeric : EChannelSortBy.Device_ConnectorIndex
            };

            // Builds the configuration and attaches the selection and visible-cells handlers. The
            // group test below needs the built TNConfigVM.
            Init();

            // This section determines whether or not the configuration has groups.  If the filter state indicates
            // that groups should be hidden (from a previously loaded configuration) AND the current 
            // configuration has groups AND all of the group channels are off screen and the filter is not
            // visible, reset the filter on the entry into matrix view so the group is made visible when groups
            // are enabled.
            if (_viewFilter.HasBeenUnCheckedShowGroups && _configVM.HasGroups())
            {
                _viewFilter.ShowGroups = false;
            }
            else
            {
                // When this configuration has no groups, the remembered "unchecked" flag is
                // cleared. A later configuration that has groups then starts with them shown
                // instead of hidden.
                if (!_configVM.HasGroups())
                {
                    _viewFilter.HasBeenUnCheckedShowGroups = false;
                }

                _viewFilter.ShowGroups = true;
            }

            RestorePaintMode();

            _preset = null;
            _aecRefMode = aecRefMode;
            _isControlMode = isControlMode;
            // The persisted int is cast straight to the enum. 0 (unset) and 1 both give small
            // cells, 2 gives medium and 3 gives large. Any other stored value matches no case and
            // keeps index 0 and the small size from the field initialisers.
            MatrixSizeMode state = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (state)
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

            // Selection starts empty on every construction, so no property panel is shown until
            // the user clicks.
            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = TNCommon.Utahsystem.EConfigGroupingMode.Audio;

            // Only plan kernel wrappers signal sync completion, and each completed sync reloads
            // the matrix. Dispose detaches this handler.
            if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper tnPlanKernelWrapper)
            {
                tnPlanKernelWrapper.SyncCompletedEvt += this.PlanKernelWrapper_SyncCompletedEvt;
            }
        }

        /// <summary>
        /// CTOR Overloaded to pull _audioConfig from edit mode kerneWrapper for ConfigVM init
        /// </summary>
        /// <param name="kernelMgr"></param>
        /// <param name="physRoomID"></param>
        /// <param name="subroomID"></param>
        /// <param name="audioConfigID"></param>
        /// <param name="editMode"></param>
        public MatrixUCVM(KernelMgr kernelMgr, uint physRoomID, uint subroomID, uint audioConfigID, uint editMode)
        {
            _matrixMode = MatrixMode.AudioConfiguration;

            // The uint edit mode is cast to EEditMode. Normal reads the matrix from the active
            // kernel wrapper; any other mode reads it from the running-values wrapper.
            EEditMode activeKernelEditMode = (EEditMode)editMode;

            if (activeKernelEditMode == EEditMode.Normal)
            {
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.RunningValuesWrapper;
            }

            // Unlike the other constructors, the kernel is taken from the chosen wrapper rather
            // than passed in.
            _kernel = _kernelWrapper.TheKernel;
            _kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;

            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
            // Macro-record and control mode both come from the same edit mode value, so at most
            // one of them is true for this constructor.
            _isMacroRecordMode = activeKernelEditMode == EEditMode.MacroRecord;

            // Filters are stored in a dictionary based on config id.  Attempt to pull the matching
            // filter object from the table.  If one does not exist, create one and save it into
            // the dictionary.
            _configFilterVMDictionary.TryGetValue(_audioConfig.ID, out _viewFilter);
            if (_viewFilter == null)
            {
                // No filter is passed to this constructor, so a fresh filter is created and stored
                // the first time a configuration ID is seen.
                _viewFilter = new TNViewFilterProj.ViewModel.TNViewFilter();

                // Adding to the static dictionary allows the filter state to be 
                // preserved as we enter/leave the matrix.
                _configFilterVMDictionary.Add(_audioConfig.ID, _viewFilter);
            }

            _isControlMode = activeKernelEditMode == EEditMode.Runtime;
            // Null ID lists give a full matrix. The include-device-resources and preset arguments
            // are left to TNConfigVM's defaults.
            _configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, _isControlMode, null, null, null);

            Init();

            // This section determines whether or not the configuration has groups.  If the filter state indicates
            // that groups should be hidden (from a previously loaded configuration) AND the current 
            // configuration has groups AND all of the group channels are off screen and the filter is not
            // visible, reset the filter on the entry into matrix view so the group is made visible when groups
            // are enabled.
            if (_viewFilter.HasBeenUnCheckedShowGroups && _configVM.HasGroups())
            {
                _viewFilter.ShowGroups = false;
            }
            else
            {
                if (!_configVM.HasGroups())
                {
                    _viewFilter.HasBeenUnCheckedShowGroups = false;
                }

                _viewFilter.ShowGroups = true;
            }

            _preset = null;

            MatrixSizeMode state = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (state)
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

            // Paint mode is restored from ViewStateMgr as in the other constructors. PaintCBItems
            // is not filled here.
            RestorePaintMode();

            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = TNCommon.Utahsystem.EConfigGroupingMode.Audio;

            if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper)
            {
                TNModelWrappers.TNPlanKernelWrapper pkw = _kernelWrapper as TNModelWrappers.TNPlanKernelWrapper;
                pkw.SyncCompletedEvt += new Model.Interfaces.SyncCompleted(PlanKernelWrapper_SyncCompletedEvt);
            }
        }

        /// <summary>
        /// CTOR Overloaded CTOR for Preset Matrix
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="kernelWrapper"></param>
        /// <param name="physRoom"></param>
        /// <param name="subroomID"></param>
        /// <param name="backgroundAudioConfigID"></param>
        /// <param name="viewFilter"></param>
        /// <param name="presetID"></param>
        public MatrixUCVM(TNRoomModel.Kernel kernel, TNModelWrappers.Interfaces.ITNKernelWrapper kernelWrapper, TNRoomModel.PhysicalRoom physRoom,
                uint subroomID, uint backgroundAudioConfigID, TNViewFilterProj.ViewModel.TNViewFilter viewFilter, uint presetID, bool aecRefMode = false)
        {
            // Preset matrix. TNConfigVM receives the preset and a true flag, and control mode is
            // always off.
            _matrixMode = MatrixMode.Preset;
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _physRoom = physRoom;
            _subroom = _physRoom.GetSubroom(subroomID);

            _audioConfig = null;
            // A background configuration ID of 0 means there is no background configuration, so
            // _audioConfig stays null.
            if (backgroundAudioConfigID != 0)
            {
                _audioConfig = _subroom.GetAudioConfiguration(backgroundAudioConfigID);
            }

            _isControlMode = false;

            // Filters are stored in a dictionary based on config id.  Attempt to pull the matching
            // filter object from the table.  If one does not exist, create one and save it into
            // the dictionary.
            _configFilterVMDictionary.TryGetValue(_audioConfig?.ID ?? 0, out _viewFilter);
            // With no background configuration the key is 0. Every preset matrix without one
            // therefore shares the same stored filter object.
            if (_viewFilter == null)
            {
                _viewFilter = viewFilter;

                // Adding to the static dictionary allows the filter state to be 
                // preserved as we enter/leave the matrix.
                _configFilterVMDictionary.Add(_audioConfig?.ID ?? 0, _viewFilter);
            }

            // The preset must be fetched before TNConfigVM is built, because it is passed in. It
            // also makes IsAudioConfigMode false.
            _preset = _subroom.GetPreset(presetID);

            _configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, false, null, null, null, true, _preset);

            _aecRefMode = aecRefMode;

            Init();

            // This section determines whether or not the configuration has groups.  If the filter state indicates
            // that groups should be hidden (from a previously loaded configuration) AND the current 
            // configuration has groups AND all of the group channels are off screen and the filter is not
            // visible, reset the filter on the entry into matrix view so the group is made visible when groups
            // are enabled.
            if (_viewFilter.HasBeenUnCheckedShowGroups && _configVM.HasGroups())
            {
                _viewFilter.ShowGroups = false;
            }
            else
            {
                if (!_configVM.HasGroups())
                {
                    _viewFilter.HasBeenUnCheckedShowGroups = false;
                }

                _viewFilter.ShowGroups = true;
            }


            MatrixSizeMode state = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (state)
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

            // Restores the paint flags here too. _isMacroRecordMode stays false in this
            // constructor, so ClearMatrixCommand depends only on whether crosspoints exist.
            RestorePaintMode();

            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = TNCommon.Utahsystem.EConfigGroupingMode.Audio;

            if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper)
            {
                TNModelWrappers.TNPlanKernelWrapper pkw = _kernelWrapper as TNModelWrappers.TNPlanKernelWrapper;
                pkw.SyncCompletedEvt += new Model.Interfaces.SyncCompleted(PlanKernelWrapper_SyncCompletedEvt);
            }
        }

        private void RestorePaintMode()
        {
            // Reads the value written by the paint-mode setters and casts it to PaintMode.
            PaintMode paintMode = (PaintMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_PAINT_MODE);
            switch (paintMode)
            {
                // Nothing saved (0) falls back to selection painting. A stored value outside the
                // enum sets no flag, leaving all three false.
                case PaintMode.None:
                case PaintMode.SelectionMode:
                    _selectionPaintMode = true;
                    break;

                case PaintMode.ToggleMode:
                    _togglePaintMode = true;
                    break;

                case PaintMode.CopyMode:
                    _copyPaintMode = true;
                    break;
            }
        }

        #endregion 

        #region Dispose

        /// <summary>
        /// Releases everything this instance attached, and the current TNConfigVM.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Failures while disposing the property control are swallowed. The
                    // unsubscribes and the TNConfigVM disposal below still run.
                    ClearPropertyViewObject();
                }
                catch { }

                if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper)
                {
                    TNModelWrappers.TNPlanKernelWrapper pkw = _kernelWrapper as TNModelWrappers.TNPlanKernelWrapper;
                    // A new delegate over the same instance method compares equal to the one added
                    // in the constructor, so this removes that subscription.
                    pkw.SyncCompletedEvt -= new Model.Interfaces.SyncCompleted(PlanKernelWrapper_SyncCompletedEvt);                    
                }

                // Detaches the Dante handler so the kernel wrapper no longer calls RefreshMatrix
                // on this disposed instance.
                _kernelWrapper.DanteChannelNamesConsumedEvt -= DanteChannelNamesConsumedEvtHandler;

                // These handlers were attached by Init, which keeps a single attachment across
                // reloads.
                _configVM.SelectedItemChanged -= SelectedItemChanged;
                _configVM.VisibleCellsAdded -= this.VisibleCellsAddedHandler;
                // TNConfigVM is disposed only after its two events are detached.
                _configVM.Dispose();
                base.Dispose(disposing);
                GC.SuppressFinalize(this);
            }
        }

        #endregion 

        #region Public Interface and Properties
        public List<string> ZoomCBItems
        {
            get
            {
                // Built once, on first read, from resources. The order Small, Medium, Large
                // matches zoom index 0, 1, 2 and MatrixSizeMode values 1, 2, 3.
                if (_zoomCBItems == null)
                {
                    _zoomCBItems = new List<string>() { TNMatrix.Properties.Resources.Small,
                                                        TNMatrix.Properties.Resources.Medium,
                                                        TNMatrix.Properties.Resources.Large};
                }

                return _zoomCBItems;
            }
        }

        public int SelectedZoomIndex
        {
            get { return _zoomSelectedIndex; }
            set 
            { 
                _zoomSelectedIndex = value;
                // Stored as index+1 so that 0 can mean "never saved". For example, index 2 is
                // stored as 3 and read back as MatrixSizeMode.Large. Only the index is saved here;
                // the cell size changes through CrosspointHeightWidth.
                _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_SIZE_STATE, value + 1);
            }
        }

        public List<string> SortCBItems
        {
            get
            {
                if (_sortCBItems == null)
                {
                    // Items come from the EChannelSortBy descriptions. SelectedSortIndex treats
                    // item 0 as Alphanumeric and every other item as Device_ConnectorIndex.
                    _sortCBItems = TNCommon.CommonMethods.GetEnumDescriptions(typeof(TNCommon.Enumerations.EChannelSortBy));
                }
                return _sortCBItems;
            }
        }

        public int SelectedSortIndex
        {
            get { return _sortSelectedIndex; }
            set
            {
                // An unchanged value is ignored, which avoids a needless full reload when the view
                // rebinds.
                if (_sortSelectedIndex != value)
                {
                    // SortByIndex will be zero only if the state does not exist
                    _sortSelectedIndex = value;
                    // Saved with the same +1 offset the first constructor removes on load. For
                    // example, index 0 is stored as 1.
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_CHANNEL_SORT_ORDER, value + 1);
                    _configVM.MatrixSortOrder = _sortSelectedIndex == 0 ? EChannelSortBy.Alphanumeric : EChannelSortBy.Device_ConnectorIndex;
                    // Re-sorting changes the order of labels and cells, so TNConfigVM is
                    // re-initialised rather than just redrawn.
                    this.RefreshMatrix(reloadVM: true);
                }
            }
        }

        public bool ShowBackgroundCrosspoints
        {
            // Write-only pass-through. TNConfigVM decides how background crosspoints are shown.
            set { _configVM.ShowBackgroundCrosspoints = value; }
        }

        public bool IsControlMode
        {
            get { return _isControlMode; }
        }

        public List<MatrixLabelVM> InputLabels
        {
            // In AEC reference mode the view gets null, so no input labels are listed. InputCount
            // still reads the real labels.
            get { return !_aecRefMode ? _configVM.InputLabels : null; }
        }

        public List<MatrixLabelVM> OutputLabels
        {
            get { return _configVM.OutputLabels; }
        }

        public ObservableCollection<CompositeCrosspointVM> Cells
        {
            // The live collection of visible cells owned by TNConfigVM. VisibleCellsAddedHandler
            // raises the change notification for it when cells are added.
            get { return _configVM.VisibleCrosspoints; }
        }

        public int SelectedInputIndex
        {
            get { return _selectedInputIndex; }
            // Selecting an input label shows that channel's or group's property panel. For
            // example, selecting row 3 clears any cell selection, disposes the old panel, builds a
            // panel for row 3 and records 3 as the last input. Setting 3 again while the panel is
            // shown is then ignored.
            set 
            { 
                // Causes cell to deselect or reset selection if user clicks same cell again
                if (value == -1)
                {
                    // Deselecting moves the old row into _lastSelectedInputChannelIndex and clears
                    // the index without touching the panel. Setting that same row next only
                    // restores the index.
                    _lastSelectedInputChannelIndex = _selectedInputIndex;
                    _selectedInputIndex = value;
                    return;
                }
                // Same row as the one that last built a panel: only the index is restored, and the
                // current panel is kept.
                if (value == _lastSelectedInputChannelIndex)
                {
                    _selectedInputIndex = value;
                    return;
                }

                // Re-selecting the current row while a panel is shown, after an input panel was
                // built, changes nothing.
                if (_selectedInputIndex == value && _selectedPropertiesUC.Count > 0 && _lastSelectedInputChannelIndex != -1)
                {
                    return;
                }
                //---------------------------------------------------------------

                _configVM.ClearCellSelection();
                // The previous panel's data context is disposed before a new panel is built, so at
                // most one property control exists.
                ClearPropertyViewObject();
                _selectedPropertiesUC.Clear();
                RaisePropertyChanged("SelectedPropertiesUC");

                _selectedInputIndex = value;

                //--------------------
                _lastSelectedInputChannelIndex = value;               
                //-------------------

                if (value != -1)
                {
                    // Labels may be null before the configuration is built. The index stays set,
                    // but no panel is shown and the closing notifications are skipped.
                    List<MatrixLabelVM> inputLabels = _configVM.InputLabels;
                    if (inputLabels == null)
                    {
                        return;
                    }

                    // Prepare and display property window
                    if (inputLabels[_selectedInputIndex].IsGroupLabel)
                    {
                        // Make sure that we don't display a screwy property control or
                        // none if the item is a reference as the attributes are not needed here.
                        if (inputLabels[_selectedInputIndex].RoutableType != RoutableType.BgView40ReferenceResource &&
                            inputLabels[_selectedInputIndex].RoutableType != RoutableType.PacketNavigatorReferenceResource)
                        {
                            // Clearing the output marker makes the next output click build its
                            // panel instead of being treated as a repeat.
                            _lastSelectedOutputChannelIndex = -1;

                            //Possible corner case if the graph control uc is being displayed, set it to data context of the 
                            //PropertyListGroup interface instead of the only view that is save-able currently (if a graph is actually representing something you would want to save).
                            _selectedPropertiesUC.Add(GetPropertyControl(isChannel: false, selectedItemID: inputLabels[_selectedInputIndex].CompGroup.ID, flowChannelVMType: null));
                        }
                    }
                    else
                    {
                        // A non-group label gets a panel only if GetPropertyType knows its
                        // routable type. Unknown types leave the panel empty.
                        Type propertyType = GetPropertyType(inputLabels[_selectedInputIndex].Routable);
                        if (null != propertyType)
                        {
                            _lastSelectedOutputChannelIndex = -1;
                            _selectedPropertiesUC.Add(GetPropertyControl(isChannel: true, selectedItemID: inputLabels[_selectedInputIndex].Routable.ID, flowChannelVMType: propertyType));
                        }
                    }
                }

                RaisePropertyChanged("SelectedPropertiesUC");
                RaisePropertyChanged("SelectedOutputIndex");
            }
        }

        public int SelectedOutputIndex
        {
            get { return _selectedOutputIndex; }
            // Output counterpart of SelectedInputIndex, with the same rules for -1, repeat clicks
            // and re-selection, applied to columns.
            set 
            {
                // Causes cell to deselect or reset selection if user clicks same cell again
                if (value == -1)
                {
                    // Deselecting moves the old column into the last-output marker without
                    // touching the panel.
                    _lastSelectedOutputChannelIndex = _selectedOutputIndex;
                    _selectedOutputIndex = value;
                    return;
                }
                // Same column as the one that last built a panel: only the index is restored.
                if (value == _lastSelectedOutputChannelIndex)
                {
                    _selectedOutputIndex = value;
                    return;
                }

                // Re-selecting the current column while a panel is shown is ignored.
                if (_selectedOutputIndex == value && _selectedPropertiesUC.Count > 0 && _lastSelectedOutputChannelIndex != -1)
                {
                    return;
                }
                //-----------------------------------------------------------
                _configVM.ClearCellSelection();
                // Any crosspoint selection is dropped and the old panel disposed before a column
                // panel is built.
                ClearPropertyViewObject();
                _selectedOutputIndex = value;

                //--------------------
                _lastSelectedOutputChannelIndex = value;
                if (value == -1)
                {
                    return;
                }
                //---------------------

                List<MatrixLabelVM> outputLabels = _configVM.OutputLabels;
                // No labels yet: the index is kept and no panel is built.
                if (outputLabels == null)
                {
                    return;
                }

                // Prepare and display property window
                if (outputLabels[_selectedOutputIndex].IsGroupLabel)
                {
                    // Make sure that we don't display a screwy property control or
                    // none if the item is a reference as the attributes are not needed here.
                    if (outputLabels[_selectedOutputIndex].RoutableType != RoutableType.BgView40ReferenceResource &&
                        outputLabels[_selectedOutputIndex].RoutableType != RoutableType.PacketNavigatorReferenceResource)
                    {
                        // Clearing the input marker makes the next input click rebuild its panel.
                        _lastSelectedInputChannelIndex = -1;

                        _selectedPropertiesUC.Add(GetPropertyControl(isChannel: false, selectedItemID: outputLabels[_selectedOutputIndex].CompGroup.ID, flowChannelVMType: null));
                    }
                }
                else
                {
                    // A panel is built only for routable types that GetPropertyType maps to a view
                    // model.
                    Type propertyType = GetPropertyType(outputLabels[_selectedOutputIndex].Routable);
                    if (null != propertyType)
                    {
                        _lastSelectedInputChannelIndex = -1;

                        _selectedPropertiesUC.Add(GetPropertyControl(isChannel: true, selectedItemID: outputLabels[_selectedOutputIndex].Routable.ID, flowChannelVMType: propertyType));
                    }
                }

                RaisePropertyChanged("SelectedPropertiesUC");
                RaisePropertyChanged("SelectedOutputIndex");
            }
        }

        public TNCommon.Utahsystem.EConfigGroupingMode ConfigGroupingMode
        {
            // Write-only. A different grouping mode triggers a full reload; assigning the same
            // value does nothing.
            set 
            {
                if (value != _configGroupingMode)
                {
                    _configGroupingMode = value;
                    this.RefreshMatrix(reloadVM: true);
                }
            }
        }

        public int InputCount
        {
            // Reads TNConfigVM.InputLabels directly, so the count is not affected by AEC mode,
            // which hides InputLabels.
            get { return _configVM.InputLabels.Count; }
        }

        public int OutputCount
        {
            get { return _configVM.OutputLabels.Count; }
        }

        public bool HaveAMatrix
        {
            // True only when both axes have at least one label. A matrix with inputs but no
            // outputs counts as none.
            get { return _configVM.InputLabels.Count > 0 && _configVM.OutputLabels.Count > 0; }
        }

        public bool MatrixIsFiltered
        {
            // Asks the filter TNConfigVM is using. FilterChangedEventHandler and ClearAllFilters
            // keep that filter equal to _viewFilter.
            get { return !_configVM.ActiveViewFilter.NoItemsFiltered(); }
        }

        public Brush CellBackgroundColor
        {
            // Brushes are looked up in application resources on each read. AEC reference mode uses
            // its own cell background brush.
            get {   return !_aecRefMode ? 
                           (Brush)Application.Current.Resources["Matrix.Cell.NonAEC.BackgroundBrush"] : 
                           (Brush)Application.Current.Resources["Matrix.Cell.AEC.BackgroundBrush"];  
                }
        }

        public int LowerButtonRowHeight
        {
            // The 40-unit button row is shown only when the matrix is in neither AEC reference
            // mode nor mini-matrix mode; otherwise the height is 0.
            get { return !_aecRefMode && !_miniMatrixMode ? 40 : 0; } 
        }

        public int InputListPaddingWidth
        {              
            get { return !_aecRefMode ? 15 : 0; } 
        }

        public int InputListSpacerWidth
        {
            get { return !_aecRefMode ? 1 : 0; } 
        }
        public ScrollBarVisibility HorizontalScrollBarVisiblity
        {
            // AEC reference mode keeps the horizontal scroll bar permanently visible; the normal
            // matrix shows it only when needed.
            get { return !_aecRefMode ? ScrollBarVisibility.Auto : ScrollBarVisibility.Visible; }
        }

        public Visibility AECModeActiveVisibility
        {
            get { return !_aecRefMode ? Visibility.Hidden : Visibility.Visible; }
        }

        public Visibility FilterButtonsVisible
        {
            // Visible whenever a view filter is held, hidden otherwise.
            get { return _viewFilter != null ? Visibility.Visible : Visibility.Hidden; }
        }

        public double CrosspointHeightWidth
        {
            get { return _crosspointHeightWidth; }
            set
            {
                // This setter notifies the view, which resizes cells from the new value.
                // SelectedZoomIndex does not.
                _crosspointHeightWidth = value;
                RaisePropertyChanged("CrosspointHeightWidth");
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
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    // Collapsing reports an empty visible region (all zeros) to TNConfigVM.
                    if (!_isExpanded)
                    {
                        _configVM.ScrollChangedHandler(0, 0, 0, 0);
                    }
                    else
                    {
                        // After expanding, the current selection is written back through its
                        // setter, whose repeat rules decide whether the panel is rebuilt. An input
                        // selection is checked before an output selection.
                        RaisePropertyChanged("IsExpanded");
                        if (_selectedInputIndex != -1)
                        {
                            int temp = _selectedInputIndex;
                            SelectedInputIndex = temp;
                        }
                        else if (_selectedOutputIndex != -1)
                        {
                            int temp = _selectedOutputIndex;
                            SelectedOutputIndex = temp;
                        }
                    }
                }
            }
        }

        public ObservableCollection<UIElement> SelectedPropertiesUC
        {
            get { return _selectedPropertiesUC; }
            set
            {
                _selectedPropertiesUC = value;
                RaisePropertyChanged("SelectedPropertiesUC");
            }
        }

        public bool IsAudioConfigMode
        {
            // True when no preset is held. UpdateTarget can set a preset later, which turns this
            // false.
            get { return _preset == null; }
        }

        public Visibility ClearAllCrosspointsEnabled
        {
            get { return Visibility.Visible; }
        }

        public Visibility MiniMatrixMode
        {
            // Returns Collapsed in mini-matrix mode and Visible otherwise.
            get { return _miniMatrixMode ? Visibility.Collapsed : Visibility.Visible; }
        }

        #region PaintMode
        /// <summary>
        /// Filled from resources by the first constructor only. The other two constructors leave it
        /// null.
        /// </summary>
        public  List<string> PaintCBItems { get; }

        public bool SelectionPaintMode
        {
            get { return _selectionPaintMode; }
            // Setting true saves this mode. Setting false only clears the flag, so the saved mode
            // is whichever one was last set to true.
            set
            {
                _selectionPaintMode = value;
                if (_selectionPaintMode)
                {
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.SelectionMode);
                }
            }
        }

        public bool TogglePaintMode
        {
            get { return _togglePaintMode; }
            // Same persistence rule as SelectionPaintMode: only a true value is written to
            // ViewStateMgr.
            set
            {
                _togglePaintMode = value;
                if (_togglePaintMode)
                {
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.ToggleMode);
                }
            }
        }

        public bool CopyPaintMode
        {
            get { return _copyPaintMode; }
            // Same persistence rule: only a true value is written, as CopyMode.
            set
            {
                _copyPaintMode = value;
                if (_copyPaintMode)
                {
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.CopyMode);
                }
            }
        }
        #endregion PaintMode

        #region Commands
        public ICommand ClearMatrixCommand
        {
            get
            {
                if (_clearMatrixCommand == null)
                {
                    // Enabled only when there are crosspoints to clear and the matrix is not
                    // recording a macro. The confirmation dialog in ClearMatrix still applies.
                    _clearMatrixCommand = new TNCommon.RelayCommand(param => this.ClearMatrix(), param => { return this._configVM.HasCrosspoints() && !_isMacroRecordMode; });
                }

                return _clearMatrixCommand;
            }
        }

        /// <summary>
        /// Command to show NCC legend popup
        /// </summary>
        public ICommand ShowLegendCommand
        {
            get
            {
                if (_showLegendCommand == null)
                {
                    // Always executable; opens the modal legend dialog.
                    _showLegendCommand = new TNCommon.RelayCommand(param => this.ShowLegend(),
                                                          param => { return true; });
                }

                return _showLegendCommand;
            }
        }

        /// <summary>
        /// Command to show NCC filter popup
        /// </summary>
        public ICommand ShowFiltersCommand
        {
            get
            {
                if (_showFiltersCommand == null)
                {
                    // Always executable; opens the modal filter dialog.
                    _showFiltersCommand = new TNCommon.RelayCommand(param => this.ShowFilters(),
                                                           param => { return true; });
                }

                return _showFiltersCommand;
            }
        }

        public ICommand ClearAllFiltersCommand
        {
            get
            {
                if (_clearAllFiltersCommand == null)
                {
                    // Enabled only while the active filter hides at least one item.
                    _clearAllFiltersCommand = new TNCommon.RelayCommand(param => this.ClearAllFilters(),
                                                               param => { return (!this._configVM.ActiveViewFilter.NoItemsFiltered()); });
                }

                return _clearAllFiltersCommand;
            }
        }
        #endregion

        /// <summary>
        /// This method is the interface used by the Kernel loaded/edited event
        /// to signal RoomR has finished loading.
        /// </summary>
        /// <param name="physRoom"></param>
        /// <param name="subroomID"></param>
        /// <param name="audioConfig"></param>
        /// <param name="viewFilter"></param>
        /// <param name="preset"></param>
        public void UpdateTarget(bool groupsUpdated, TNRoomModel.PhysicalRoom physRoom, uint subroomID, TNRoomModel.AudioConfiguration audioConfig, TNViewFilterProj.ViewModel.TNViewFilter viewFilter, TNRoomModel.Preset preset = null)
        {
            // The subroom is resolved from the new room, so comparing it with _subroom detects a
            // subroom change even when the ID is the same.
            TNRoomModel.Subroom subroom = physRoom.GetSubroom(subroomID);

            // A null preset keeps the existing one.
            if (preset != null)
            {
                _preset = preset;
            }

            // Rebuilds only when groups changed or when room, subroom or configuration is a
            // different object (reference comparison). Otherwise only a new preset is stored and
            // the view is not refreshed.
            if (groupsUpdated || _physRoom != physRoom || _subroom != subroom || _audioConfig != audioConfig)
            {
                _physRoom = physRoom;
                _subroom = subroom;
                _audioConfig = audioConfig;
                _viewFilter = viewFilter;
                if (_matrixMode == MatrixMode.AudioConfiguration)
                {
                    // The old TNConfigVM is replaced. Both forms pass control mode false
                    // regardless of how this instance was constructed.
                    _configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, false, null, null, null);
                }
                else
                {
                    _configVM = new TNConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, false, null, null, null, true, _preset);
                }
                // RefreshMatrix(true) runs Init on the new TNConfigVM, which builds it and
                // attaches the selection and visible-cells handlers.
                this.RefreshMatrix(reloadVM: true);
            }
        }
        
        /// <summary>
        /// Changes in some codepaths result in the data context target being changed.  This causes
        /// and explicit request from here to update the view and set to busy state before doing so.
        /// </summary>
        /// <param name="reloadVM">true if changes make it necessary to re-init the view model</param>
        public void RefreshMatrix(bool reloadVM = true)
        {
            // The busy indicator is set before the reload, which may take time on large
            // configurations.
            TNCommon.Helpers.UIServices.SetBusyState();

            if (reloadVM)
            {
                // Init runs InitConfiguration and reattaches both handlers, keeping one
                // subscription on the TNConfigVM.
                Init();
            }

            // The view is asked to redraw only after the model is rebuilt. The label bindings are
            // then refreshed so the rows and columns show the new lists.
            RefreshMatrixRequest?.Invoke();

            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }

        /// <summary>
        /// No work is done on entering or leaving the view. Matrix state is built by the
        /// constructors and RefreshMatrix instead.
        /// </summary>
        public void EnterView()
        {            
        }

        public void ExitView()
        {            
        }
        #endregion 
 
        #region Private Methods

        private void Init()
        {
            // InitConfiguration builds the labels and cells before the handlers are attached. Each
            // handler is removed before it is added, so repeated Init calls on the same TNConfigVM
            // keep exactly one subscription each.
            _configVM.InitConfiguration();
            _configVM.SelectedItemChanged -= SelectedItemChanged;
            _configVM.SelectedItemChanged += SelectedItemChanged;
            _configVM.VisibleCellsAdded -= this.VisibleCellsAddedHandler;
            _configVM.VisibleCellsAdded += this.VisibleCellsAddedHandler;
        }

        public void ClearMatrix()
        {
            // Crosspoints are deleted only when the user confirms with OK; Cancel leaves the
            // matrix untouched. Deletion is followed by a full reload.
            if (MessageBoxResult.OK == Common.Dialogs.C1MessageBox.Show(TNMatrix.Properties.Resources.ClearMatrixDlgOKClearAllStr,TNMatrix.Properties.Resources.ClearMatrixDlgClearMatrixStr, MessageBoxButton.OKCancel))
            {                           
                _configVM.DeleteAllCrosspoints();
                this.RefreshMatrix(reloadVM: true);
            }       
        }

        public void ShowFilters()
        {
            TNViewFilterDlg vfView = new TNViewFilterDlg();
            // _viewFilter is passed by ref, so the filter view model can change the field itself.
            // HasGroups tells the dialog whether the configuration has groups.
            TNViewFilterVM vfVM = new TNViewFilterVM(ref _viewFilter, _configVM.HasGroups(), true, true, true, true, true, true, true, true, true, true);
            vfView.DataContext = vfVM;

            // When the view model asks to close, detach the handlers and close the dialog.
            EventHandler requestCloseHandler = null;
            // The handler removes itself and the FilterChanged subscription before closing, so the
            // dialog's view model keeps no reference back to this object.
            requestCloseHandler = (sender, args) =>
            {
                vfVM.RequestClose -= requestCloseHandler;
                vfVM.FilterChanged -= this.FilterChangedEventHandler;
                vfView.Close();
            };

            vfVM.RequestClose += requestCloseHandler;
            vfVM.FilterChanged += this.FilterChangedEventHandler;

            vfView.Owner = Application.Current.MainWindow;
            // ShowDialog blocks until the dialog closes. Filter changes made meanwhile arrive
            // through FilterChangedEventHandler and reload the matrix immediately.
            vfView.ShowDialog();
        }

        public void ClearAllFilters()
        {
            TNCommon.Helpers.UIServices.SetBusyState();
            // Reloads only when ClearViewFilter reports that something was cleared. Clearing an
            // already clear filter just shows the busy state.
            if (_viewFilter.ClearViewFilter())
            {
                // Reassigning makes TNConfigVM use the current filter object before it is rebuilt.
                _configVM.ActiveViewFilter = _viewFilter;
                this.RefreshMatrix(reloadVM: true);
            }
        }

        public void ShowLegend()
        {
            // The legend is told whether this is an audio-configuration matrix; preset matrices
            // pass false.
            MatrixLegendDlg2 legendPopup = new MatrixLegendDlg2(this._matrixMode == MatrixMode.AudioConfiguration);
            legendPopup.Owner = Application.Current.MainWindow;
            legendPopup.ShowDialog();
        }

        public void FilterChangedEventHandler()
        {
            // _viewFilter may have been replaced through the ref parameter in ShowFilters, so it
            // is pushed into TNConfigVM before the reload. MatrixIsFiltered is re-evaluated
            // afterwards.
            _configVM.ActiveViewFilter = _viewFilter;
            this.RefreshMatrix(reloadVM: true);
            RaisePropertyChanged("MatrixIsFiltered");
        }

        /// <summary>
        /// Method calls configVM to calculate which rows in matrix need a horizontal border.  So that
        /// the border can be removed on the last group (adjacent to the last item of the subsequent type)
        /// </summary>
        /// <returns></returns>
        public List<int> GetVerticalSectionSeparators()
        {
            // Delegates to TNConfigVM. The returned indices refer to the current label order, so
            // they change after any reload.
            return _configVM.GetVerticalSectionSeparators();
        }

        /// <summary>
        /// Method calls configVM to calculate which columns in matrix need a vertical border.  So that
        /// the border can be removed on the last group (adjacent to the last item of the subsequent type)
        /// </summary>
        /// <returns></returns>
        public List<int> GetHorizontalSectionSeparators()
        {
            // Delegates to TNConfigVM. The result refers to the current output order.
            return _configVM.GetHorizontalSectionSeparators();
        }
               
        private void InitRunningValuesVM()
        {
        }

        /// <summary>
        /// Builds the property view for a channel (isChannel true, with flowChannelVMType from
        /// GetPropertyType) or for a component group. It starts watching that channel's
        /// PropertyChanged and returns the view's ViewChannel. Unsupported group types return null.
        /// </summary>
        private UIElement GetPropertyControl(bool isChannel, uint selectedItemID, Type flowChannelVMType)
        {
            // Stops watching the previous group or channel first, so only the newest property
            // panel can trigger reloads.
            if (_currentPropertyListGroupVM != null)
            {
                if (_currentPropertyListGroupVM.Channels.Count > 0)
                {
                    _currentPropertyListGroupVM.Channels[0].PropertyChanged -= PropertyChannelVM_PropertyChanged;
                }

                _currentPropertyListGroupVM = null;
            }

            if (_currentPropChannel != null)
            {
                _currentPropChannel.PropertyChanged -= PropertyChannelVM_PropertyChanged;
                _currentPropChannel = null;
            }

            // Control mode takes precedence over macro-record mode; with neither, the panel is in
            // Normal edit mode.
            EEditMode editMode = EEditMode.Normal;
            if (_isControlMode)
            {
                editMode = EEditMode.Runtime;
            }
            else if (_isMacroRecordMode)
            {
                editMode = EEditMode.MacroRecord;
            }

            if (isChannel)
            {
                // The channel's routable type is read from the room by ID and passed to the list
                // view model.
                PropertyChannels.ViewModel.PropertyListChannelVM propertyListChannelVM = new PropertyChannels.ViewModel.PropertyListChannelVM(_physRoom, _audioConfig, selectedItemID, _physRoom.GetIRoutableObject(selectedItemID).RoutableType);
                // The view model is created by reflection from a twelve-item argument list. Each
                // type returned by GetPropertyType needs a constructor that accepts these
                // arguments in this order, or Activator.CreateInstance throws.
                var propertyBaseVM = Activator.CreateInstance(flowChannelVMType, new object[] { null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListChannelVM, propertyListChannelVM.Channel, TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode, true, false }) as PropertyChannels.ViewModel.PropertyBaseVM;
                // The channel's source and delivery changes are watched so the matrix can reload
                // when routing changes.
                propertyListChannelVM.Channel.PropertyChanged += PropertyChannelVM_PropertyChanged;
                _currentPropChannel = propertyListChannelVM.Channel;
                return propertyBaseVM.ViewChannel;
            }
            else
            {
                TNPropertyChannelsVM.PropertyListGroupVM propertyListGroupVM;
                TNPropertyChannelsVM.PropertyBaseVM propertyBaseVM;

                RoutableType type = _physRoom.GetComponentGroupByID(selectedItemID).RoutableType;

                // Each supported group type pairs a PropertyListGroupVM with its specific view
                // model and uses the group's first channel. A group with no channels would make
                // the Channels[0] access throw.
                switch (type)
                {
                    case RoutableType.Microphone:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.MicLineInputVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.StandardMicrophone:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.StandardMicrophoneVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.DialogMicrophone:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.DialogMicrophoneVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.Beamforming2Mic:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.BeamFormingMicrophoneVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.CTBeamFormingMicrophone:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.CTBeamFormingMicrophoneVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.CollaborativeTableDualBeamFormingMic:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        // This constructor takes a single leading null, where the others take two.
                        propertyBaseVM = new TNPropertyChannelsVM.CTDBeamFormingMicrophoneVM(null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.Output:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.OutputVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.SpeakerOutput:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.SpeakerOutputVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.CTSpeaker:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.CTSpeakerOutputVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.OutputGR:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.OutputGRVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.TelcoReceive:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.TelcoRxVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.TelcoTransmit:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.TelcoTxVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.UsbReceive:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.UsbReceiveVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.UsbTransmit:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.UsbTransmitVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.eUsbReceiveExp:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.UsbReceiveExpVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.eUsbTransmitExp:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.UsbTransmitExpVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.VoipReceive:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.VoipReceiveVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.VoipTransmit:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.VoipTransmitVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.SkypeReceive:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.SkypeReceiveVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.SkypeTransmit:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.SkypeTransmitVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.ProcBlock:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.ProcBlockVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    case RoutableType.Fader:
                        propertyListGroupVM = new TNPropertyChannelsVM.PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        propertyBaseVM = new TNPropertyChannelsVM.FaderVM(null, null, _kernel, _physRoom, _subroom, _audioConfig, propertyListGroupVM, propertyListGroupVM.Channels[0], TNPropertyChannelEnumerations.EExtendedPropertiesLayoutType.ExtendedWithAnimationButton, editMode);
                        break;
                    default:
                        // Types not listed return null before any channel is watched.
                        return null;
                }

                // Only the group's first channel is watched for source and delivery changes.
                propertyListGroupVM.Channels[0].PropertyChanged += PropertyChannelVM_PropertyChanged;
                _currentPropertyListGroupVM = propertyListGroupVM;

                return propertyBaseVM.ViewChannel;
            }

        }

        private void PropertyChannelVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new delivery ID changes the matrix layout, so the matrix is reloaded and the
            // output column restored. For example, with output 4 selected, a delivery change
            // reloads and then sets SelectedOutputIndex back to 4 through its setter.
            if (e.PropertyName == "ChannelDeliveryID")
            {
                int selectedOutputIndex = _selectedOutputIndex;
                this.RefreshMatrix(reloadVM: true);
                this.SelectedOutputIndex = selectedOutputIndex;
            }
            else if (e.PropertyName == "ChannelSourceID")
            {
                // Same pattern for a source change: the input row is saved, the matrix reloaded,
                // and the row re-applied through SelectedInputIndex.
                int selectedInputIndex = _selectedInputIndex;
                this.RefreshMatrix(reloadVM: true);
                this.SelectedInputIndex = selectedInputIndex;
            }
        }

        private UIElement GetRoutePropertyControl(string inputChannelName, string outputChannelName, RoutableType inputRoutableType, decimal attenuation, PropertyChannels.ViewModel.CrosspointType cptType, bool isMuted)
        {
            PropertyChannels.ViewModel.FlowRoutesPropsVM routeProperties = new PropertyChannels.ViewModel.FlowRoutesPropsVM();
            // Edits made in the route panel come back through UpdateCrosspointProperties, which
            // applies them to the currently selected crosspoint.
            routeProperties.UpdateRoutePropertiesEvent += new PropertyChannels.ViewModel.UpdateRoutePropertiesHandler(this.UpdateCrosspointProperties);

            // normal route properties
            routeProperties._flowRoutesProps.NewAttenuation = attenuation;
            routeProperties._flowRoutesProps.IsMute = isMuted;


            // fct names for removal functionality
            routeProperties.SourceChannels = new ObservableCollection<string>() { inputChannelName };
            // The source and destination names are set as one-item lists naming the selected
            // crosspoint's input and output.
            routeProperties.DesChannels = new ObservableCollection<string>() { outputChannelName };


            // check the microphone configuration status for NCC options
            if (inputRoutableType == RoutableType.Microphone)
            {
                // Microphone sources get gated, non-gated and pre-AEC options. Standard
                // microphones get gated and non-gated only. Other sources get none of these.
                routeProperties.EnableGated = true;
                routeProperties.EnableNonGated = true;
                // MicLines and Matrix Microphones are special and get an additional option to select Pre-AEC mode
                routeProperties.EnablePreAEC = true;
            }
            else if (inputRoutableType == RoutableType.StandardMicrophone)
            {
                routeProperties.EnableGated = true;
                routeProperties.EnableNonGated = true;
            }

            // Set the enum view value !
            routeProperties._flowRoutesProps.EnumProperty = cptType;

            // Returns the view built from the configured route properties. The caller places it in
            // SelectedPropertiesUC.
            return routeProperties.GetRoutePropertiesView();
        }

        public void UpdateCrosspointProperties(string newAttenuation, CrosspointType crosspointType, bool? isMuted)
        {
            // Needs both a row and a column. An edit with either index at -1 is dropped.
            if (_selectedInputIndex == -1 || _selectedOutputIndex == -1)
            {
                return;
            }

            // A crosspoint type change takes priority, and attenuation and mute are then ignored.
            if (crosspointType != CrosspointType.None)
            {
                _configVM.UpdateCompositeCrosspointType(_selectedInputIndex, _selectedOutputIndex, crosspointType);
            }
            else
            {
                // With no type change, any attenuation string other than "-21.000" is applied and
                // mute is ignored. Only when it equals "-21.000" is a non-null mute value applied.
                // For example, ("-6.000", None, true) updates only the attenuation.
                if (newAttenuation != "-21.000")
                {
                    _configVM.UpdateCompositeCrosspointAttenuation(_selectedInputIndex, _selectedOutputIndex, newAttenuation);
                    return;
                }

                if (isMuted != null)
                {
                    var _isMuted = (bool)isMuted;
                    _configVM.UpdateCompositeCrosspointIsMuted(_selectedInputIndex, _selectedOutputIndex, _isMuted);
                }
            }
        }

        private Type GetPropertyType(TNCommon.Interfaces.IRoutable routableObject)
        {
            // Maps a routable type to the property view model that GetPropertyControl creates by
            // reflection. ConfigurationGraph uses BasicMicLineInputVM. Unlisted types return null,
            // so no panel is shown.
            switch (routableObject.RoutableType)
            {
                case RoutableType.ConfigurationGraph:                           // For Graph Control
                    return typeof(TNPropertyChannelsVM.BasicMicLineInputVM);
                case RoutableType.Microphone:
                    return typeof(TNPropertyChannelsVM.MicLineInputVM);
                case RoutableType.Beamforming2Mic:
                    return typeof(TNPropertyChannelsVM.BeamFormingMicrophoneVM);
                case RoutableType.CTBeamFormingMicrophone:
                    return typeof(TNPropertyChannelsVM.CTBeamFormingMicrophoneVM);
                case RoutableType.CollaborativeTableDualBeamFormingMic:
                    return typeof(TNPropertyChannelsVM.CTDBeamFormingMicrophoneVM);
                case RoutableType.StandardMicrophone:
                    return typeof(TNPropertyChannelsVM.StandardMicrophoneVM);                
                case RoutableType.Fader:
                    return typeof(TNPropertyChannelsVM.FaderVM);
                case RoutableType.ProcBlock:
                    return typeof(TNPropertyChannelsVM.ProcBlockVM);
                case RoutableType.SpeakerOutput:
                    return typeof(TNPropertyChannelsVM.SpeakerOutputVM);
                case RoutableType.CTSpeaker:
                    return typeof(TNPropertyChannelsVM.CTSpeakerOutputVM);
                case RoutableType.Output:
                    return typeof(TNPropertyChannelsVM.OutputVM);
                case RoutableType.OutputGR:
                    return typeof(TNPropertyChannelsVM.OutputGRVM);
                case RoutableType.TelcoReceive:
                    return typeof(TNPropertyChannelsVM.TelcoRxVM);
                case RoutableType.TelcoTransmit:
                    return typeof(TNPropertyChannelsVM.TelcoTxVM);
                case RoutableType.VoipReceive:
                    return typeof(TNPropertyChannelsVM.VoipReceiveVM);
                case RoutableType.VoipTransmit:
                    return typeof(TNPropertyChannelsVM.VoipTransmitVM);
                case RoutableType.SkypeReceive:
                    return typeof(TNPropertyChannelsVM.SkypeReceiveVM);
                case RoutableType.SkypeTransmit:
                    return typeof(TNPropertyChannelsVM.SkypeTransmitVM);
                case RoutableType.UsbReceive:
                    return typeof(TNPropertyChannelsVM.UsbReceiveVM);
                case RoutableType.UsbTransmit:
                    return typeof(TNPropertyChannelsVM.UsbTransmitVM);
                case RoutableType.eUsbReceiveExp:
                    return typeof(TNPropertyChannelsVM.UsbReceiveExpVM);
                case RoutableType.eUsbTransmitExp:
                    return typeof(TNPropertyChannelsVM.UsbTransmitExpVM);
                case RoutableType.DialogMicrophone:
                    return typeof(TNPropertyChannelsVM.DialogMicrophoneVM);
                default:
                    return null;
            }
        }

        private void ClearPropertyViewObject()
        {
            // Only element 0 is considered, because the setters keep at most one control in the
            // collection. Its data context is disposed before the collection is emptied.
            if (_selectedPropertiesUC.Count > 0)
            {
                FrameworkElement frameworkElement = _selectedPropertiesUC[0] as FrameworkElement;
                if (frameworkElement != null)
                {
                    IDisposable disposableDataContext = frameworkElement.DataContext as IDisposable;
                    disposableDataContext.Dispose();
                    frameworkElement = null;
                }
            }

            // The collection is cleared and the view notified even when it was already empty.
            _selectedPropertiesUC.Clear();
            RaisePropertyChanged("SelectedPropertiesUC");
        }

        public void SelectedItemChanged(string inputChannelName, string outputChannelName, RoutableType inputRoutableType, int selectedInputItemIndex, int selectedOutputItemIndex)
        {
            // Reset indexes so that labels can be reselected
            _selectedInputIndex = selectedInputItemIndex;
            _selectedOutputIndex = selectedOutputItemIndex;
            //----------------------------------------------

            ClearPropertyViewObject();
            // Reset index markers
            _lastSelectedInputChannelIndex = -1;
            _lastSelectedOutputChannelIndex = -1;
            //-------------------------

            _selectedPropertiesUC.Clear();
            RaisePropertyChanged("SelectedPropertiesUC");
            // The argument order here is output index first, then input index.
            CompositeCrosspointVM selectedComboCrosspoint = _configVM.GetCompositeCrosspoint(selectedOutputItemIndex, selectedInputItemIndex);
            // With no crosspoint at that position, the method returns before raising
            // SelectedCrosspointChangedEvt or the index notifications.
            if (selectedComboCrosspoint == null)
            {
                return;
            }
            // A route panel is built only for unselected view types FilteredOut, None, Toggle and
            // Paste. Other types still raise the event below but show no panel.
            if (selectedComboCrosspoint.UnselVCType == ViewableCrosspointType.FilteredOut ||
                selectedComboCrosspoint.UnselVCType == ViewableCrosspointType.None ||
                selectedComboCrosspoint.UnselVCType == ViewableCrosspointType.Toggle ||
                selectedComboCrosspoint.UnselVCType == ViewableCrosspointType.Paste)
            {
                decimal attenuationVal = 0;
                try
                {
                    // An attenuation that cannot be converted is logged and shown as 0.
                    attenuationVal = Convert.ToDecimal(selectedComboCrosspoint.Attenuation);
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[matrixUCVM][electedItemChanged] Error {0} ", ex.ToString());
                    attenuationVal = 0;
                }

                PropertyChannels.ViewModel.CrosspointType ctpTypeMix = PropertyChannels.ViewModel.CrosspointType.None;
                // Each viewable type maps one-to-one to the route panel's crosspoint type.
                switch (selectedComboCrosspoint.UnselVCType)
                {
                    case ViewableCrosspointType.FilteredOut:
                        ctpTypeMix = PropertyChannels.ViewModel.CrosspointType.FilteredCrosspoint;
                        break;
                    case ViewableCrosspointType.None:
                        ctpTypeMix = PropertyChannels.ViewModel.CrosspointType.None;
                        break;
                    case ViewableCrosspointType.Toggle:
                        ctpTypeMix = PropertyChannels.ViewModel.CrosspointType.ToggleCrosspoint;
                        break;
                    case ViewableCrosspointType.Paste:
                        ctpTypeMix = PropertyChannels.ViewModel.CrosspointType.PasteCrosspoint;
                        break;
                }

                UIElement uiElement = GetRoutePropertyControl(inputChannelName, outputChannelName, inputRoutableType, attenuationVal, ctpTypeMix, selectedComboCrosspoint.IsMuted);

                _selectedPropertiesUC.Add(uiElement);
            }

            // Listeners get (input, output), the reverse of the GetCompositeCrosspoint argument
            // order above.
            if (SelectedCrosspointChangedEvt != null)
            {
                    SelectedCrosspointChangedEvt(selectedInputItemIndex, selectedOutputItemIndex);
            }

            RaisePropertyChanged("SelectedInputIndex");
            RaisePropertyChanged("SelectedOutputIndex");
        }

        /// <summary>
        /// x is the output column and y the input row. Plain clicks go to TNConfigVM; other clicks
        /// select directly.
        /// </summary>
        public void MouseUpHandler(bool isLeftButton, int x, int y, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false)
        {
            // Indexes for click vs drag differentiation - right button click vs drag
            _lastPaintInput = -1;
            _lastPaintOutput = -1;
            // Any click ends a paint-paste drag in progress.
            _configVM.ExitPaintPasteMode();

            // A plain click outside AEC mode is handed to TNConfigVM. AEC mode, or either
            // modifier, takes the direct selection path below instead.
            if (!_aecRefMode && !shiftPressed && !ctrlPressed)
            {
                _configVM.HandleCellClick(isLeftButton, x, y);
            }
            else
            {
                if (shiftPressed)
                {
                    // Shift-click spans the rectangle from the current selection to the clicked
                    // cell, with bounds ordered low to high. For example, selected (input 5,
                    // output 1) and a click at (y 2, x 4) give inputs 2..5 and outputs 1..4.
                    // Shift+Ctrl computes the range but changes nothing, and shift-clicking the
                    // selected cell itself also changes nothing.
                    if (_selectedInputIndex != y || _selectedOutputIndex != x)
                    {
                        int input1, input2;
                        if (y > _selectedInputIndex)
                        {
                            input1 = _selectedInputIndex;
                            input2 = y;
                        }
                        else
                        {
                            input1 = y;
                            input2 = _selectedInputIndex;
                        }

                        int output1, output2;
                        if (x > _selectedOutputIndex)
                        {
                            output1 = _selectedOutputIndex;
                            output2 = x;
                        }
                        else
                        {
                            output1 = x;
                            output2 = _selectedOutputIndex;
                        }

                        if (!ctrlPressed)
                        {
                            _configVM.HandleMultiChangeRequest(input1, input2, output1, output2);
                        }
                    }
                }

                // The clicked cell is selected through the setters. These may build a property
                // panel for the clicked row and then for the clicked column.
                SelectedInputIndex = y;
                SelectedOutputIndex = x;

                if (SelectedCrosspointChangedEvt != null)
                {
                    SelectedCrosspointChangedEvt(y, x);
                }

                RaisePropertyChanged("SelectedInputIndex");
                RaisePropertyChanged("SelectedOutputIndex");
            }

        }

        /// <summary>
        /// The view passes columns as x and rows as y. The call reorders them into rows first, then
        /// columns, as TNConfigVM expects.
        /// </summary>
        public void MultiselectHandler(int x1, int x2, int y1, int y2, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false)
        {
            _configVM.HandleMultiChangeRequest(y1, y2, x1, x2);
        }

        public void MouseDownHandler(bool isLeftButton, int x, int y)
        {
            // Any press clears the drag memory, so the first cell of a new drag is painted even if
            // it matches the last cell painted.
            _lastPaintInput = -1;
            _lastPaintOutput = -1;
            _configVM.ExitPaintPasteMode();
        }

        public void MouseEnterLeaveMatrix()
        {
            // Entering or leaving the matrix ends a paint-paste drag.
            _configVM.ExitPaintPasteMode();
        }

        public void ScrollChangedHandler(int leftX, int topY, int rightX, int bottomY)
        {
            // Passes the visible cell region so TNConfigVM can add the cells now in view.
            _configVM.ScrollChangedHandler(leftX, topY, rightX, bottomY);
        }

        public void KeyUpEvtHandler(Key keyPressed, ModifierKeyType modKey)
        {
            _configVM.HandleKeyUp(keyPressed, modKey);
        }

        public void KeyDownEvtHandler(Key keyPressed, ModifierKeyType modKeyType)
        {
            _configVM.HandleKeyDown(keyPressed, modKeyType);
        }

        private void VisibleCellsAddedHandler()
        {
            // Tells the view that the Cells collection changed after TNConfigVM added visible
            // cells.
            RaisePropertyChanged("Cells");
        }

        private void PlanKernelWrapper_SyncCompletedEvt()
        {
            // Plan sync replaced the underlying data, so the matrix is fully reloaded.
            TNCommon.Helpers.UIServices.SetBusyState();
            this.RefreshMatrix(reloadVM: true);
        }

        private void DanteChannelNamesConsumedEvtHandler()
        {
            // The matrix is reloaded so the labels pick up the consumed Dante channel names.
            this.RefreshMatrix(reloadVM: true);
        }

        public void OutputLabelListEvtHandler()
        {
            // Re-applies the current output index through its setter, letting the repeat rules
            // decide whether the panel is rebuilt after the label list changes.
            this.SelectedOutputIndex = this.SelectedOutputIndex;
        }

        public void InputLabelListEvtHandler()
        {
            // Input counterpart: the current row is written back through SelectedInputIndex.
            this.SelectedInputIndex = this.SelectedInputIndex;
        }

        /// <summary>
        /// These fields are static and shared by every MatrixUCVM instance. They hold the last cell
        /// painted during a drag, and -1 means none; mouse up and mouse down reset them.
        /// </summary>
        private static int _lastPaintInput = -1;
        private static int _lastPaintOutput = -1;

        public void MouseDragEvent(int outputIndex, int inputIndex, bool ctrlButtonUp = true, bool altButtonUp = true)
        {
            // A position outside the matrix (-1 on either axis) clears the cell selection and
            // paints nothing.
            if (outputIndex == -1 || inputIndex == -1)
            {
                _configVM.ClearCellSelection();
                return;
            }

            // Drag events for the same cell repeat while the pointer stays inside it. Only the
            // first event paints, so a cell is not incremented twice.
            if (_lastPaintInput == inputIndex && _lastPaintOutput == outputIndex)
            {
                return;
            }

            _lastPaintInput = inputIndex;
            _lastPaintOutput = outputIndex;

            // Flag mapping: ctrl up and alt up give AddIncrement; ctrl up with alt down gives
            // Paste; ctrl down gives Delete whatever alt is.
            if (ctrlButtonUp)
            {
                if (altButtonUp)
                {
                    _configVM.HandlePaintDrag(TNConfigVM.PaintMode.AddIncrement, inputIndex, outputIndex);
                }
                else
                {
                    _configVM.HandlePaintDrag(TNConfigVM.PaintMode.Paste, inputIndex, outputIndex);
                }
            }
            else
            {
                _configVM.HandlePaintDrag(TNConfigVM.PaintMode.Delete, inputIndex, outputIndex);
            }
        }

        public void MouseRightDragEvent(int outputIndex, int inputIndex, bool ctrlButtonUp = true, bool altButtonUp = true)
        {
            // Right-button drag paints with PaintPaste and repeats nothing within a cell. Unlike
            // the left drag it has no -1 check, so off-matrix positions are passed on as they are.
            if (_lastPaintInput == inputIndex && _lastPaintOutput == outputIndex)
            {
                return;
            }

            _lastPaintInput = inputIndex;
            _lastPaintOutput = outputIndex;

            _configVM.HandlePaintDrag(TNConfigVM.PaintMode.PaintPaste, inputIndex, outputIndex);
        }
        #endregion
    }
}
