/*
 * Presents one audio configuration's routing matrix to a WPF view: input and output labels, the
 * visible crosspoint cells, zoom, sort and paint settings, and a property panel for whatever the
 * user selects. Most grid work is delegated to an HDLConfigVM built for the chosen room, subroom
 * and configuration. This class hooks that VM's selection and cell events, rebuilds it whenever
 * the target changes, and reloads the matrix on kernel, Dante-name, channel add/delete and
 * plan-sync events. Selecting a row or column label builds a channel or group property control.
 * Selecting a cell builds a route-properties panel whose edits flow back through
 * UpdateCrosspointProperties. Zoom, sort order and paint mode are saved through the kernel
 * wrapper's view state manager, while view filters and drag-paint markers sit in static fields
 * shared by every instance.
 */
#region ================== Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using static Common.Utahsystem;
using HDLModelWrappers;
using HDLViewFilterProj.View;
using HDLViewFilterProj.ViewModel;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using Slf;
using ViewModelSupport;
using System.Windows.Media;
using HDLMatrix.Properties;
using System.ComponentModel;
using System.Windows.Controls;
using Common.Dialogs;
using ConsolePreferences;
using HDLMatrix.View;

#endregion ==============================

namespace HDLMatrix.ViewModel
{
    public class MatrixUCVM : ViewModelBase
    {
        #region ================== Public Members

        /// <summary>
        /// Both constructors set AudioConfiguration; the legend dialog and UpdateTarget branch on
        /// whether the mode is AudioConfiguration.
        /// </summary>
        private enum MatrixMode
        {
            AudioConfiguration,
            Preset
        };

        #region ***Delegates***
        public delegate void SelectedCrosspointChangedDelegate(int xIndex, int yIndex);
        public delegate void RefreshMatrixDelegate();
        /// <summary>
        /// SelectedCrosspointChangedEvt is raised with the input (row) index first and the output
        /// (column) index second, despite the delegate's parameter names. RefreshMatrixRequest
        /// fires on every RefreshMatrix call, whether or not the config VM is reloaded.
        /// </summary>
        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;
        public event RefreshMatrixDelegate RefreshMatrixRequest;
        #endregion



        /// <summary>
        /// Saved under MATRIX_PAINT_MODE as the enum's integer value; RestorePaintMode treats a
        /// stored 0 (None) like SelectionMode.
        /// </summary>
        private enum PaintMode
        {
            None,
            SelectionMode,
            ToggleMode,
            CopyMode
        }
        /// <summary>
        /// Keys for the kernel wrapper's view state manager. The size key is written as the zoom
        /// index plus one, and the sort key is read back minus one, so in both cases a stored 0
        /// falls back to a default.
        /// </summary>
        private const string MATRIX_SIZE_STATE = "MatrixViewSizeState";
        private const string MATRIX_CHANNEL_SORT_ORDER = "MatrixChannelSortOrder";
        private const string MATRIX_PAINT_MODE = "MatrixPaintMode";
        /// <summary>
        /// Edge length of one crosspoint cell for the Large, Medium and Small zoom levels; in the
        /// constructors, zoom indices 2, 1 and 0 select them.
        /// </summary>
        private const double LARGE_CROSSPOINT_HEIGHTWIDTH = 27.0;
        private const double MEDIUM_CROSSPOINT_HEIGHTWIDTH = 21.0;
        private const double SMALL_CROSSPOINT_HEIGHTWIDTH = 15.0;

        /// <summary>
        /// Values line up with the zoom index plus one saved by SelectedZoomIndex: Small is 1,
        /// Medium 2 and Large 3, while None (0) is read back as Small.
        /// </summary>
        private enum MatrixSizeMode
        {
            None,
            Small,
            Medium,
            Large
        }

        /// <summary>
        /// Builds the matrix for an audio configuration inside the given physical room. Passing
        /// input or device-resource ID lists makes this a mini matrix limited to those channels.
        /// The mix block entries and the control, macro-record and AEC-reference flags are kept for
        /// later rebuilds and for the layout properties. The room must contain subroomID and that
        /// subroom must contain audioConfigID, since both lookup results are used at once.
        /// </summary>
        public MatrixUCVM(ICommunicationManager commMgr, Kernel kernel, IKernelWrapper kernelWrapper, PhysicalRoom physRoom, uint subroomID,
            uint audioConfigID, HDLViewFilter viewFilter, List<uint> inputIDs = null, List<uint> outputIDs = null, List<uint> devResourceIDs = null,
            List<MixBlockEntry> mixBlockEntries = null, bool includeDevResourcesAsOutputs = true, bool isMacroRecordMode = false, bool isControlMode = false, bool aecRefMode = false)
        {
            // Only the input and device-resource lists switch on mini-matrix mode; an output list
            // alone does not, though it is still passed on to the config VM.
            _miniMatrixMode = (inputIDs != null || devResourceIDs != null);
            _miniMatrixInputChannelIDs = inputIDs;
            _miniMatrixOutputChannelIDs = outputIDs;
            _miniMatrixDeviceResourceIDs = devResourceIDs;
            _includeDevResourcesAsOutputs = includeDevResourcesAsOutputs;
            _mixBlockEntries = mixBlockEntries;
            _matrixMode = MatrixMode.AudioConfiguration;
            _commMgr = commMgr;
            _kernel = kernel;
            _kernel.ChannelAddDeleteEvt += Kernel_ChannelAddDeleteEvt;

            _kernelWrapper = kernelWrapper;
            _kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;

            _isMacroRecordMode = isMacroRecordMode;

            _physRoom = physRoom;
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
            _audioConfig.CrosspointChanged += _audioConfig_CrosspointChanged;


            // The static dictionary keeps one filter per audio configuration ID across instances.
            // The filter passed in is stored only the first time this configuration is shown;
            // later instances reuse the stored filter and ignore the argument.
            if (!_configFilterVMDictionary.TryGetValue(_audioConfig.ID, out _viewFilter))
            {
                _viewFilter = viewFilter; // from main window, this preserves filtering between selections
                _configFilterVMDictionary.Add(_audioConfig.ID, _viewFilter);
            }

            // Trace: a stored 2 gives index 1 and alphanumeric sorting, and a stored 1 gives index
            // 0 and device/connector ordering. A stored 0 falls back to the console preference,
            // where a preference of 0 yields index 0 and any other value yields 1.
            _sortSelectedIndex = _kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_CHANNEL_SORT_ORDER);
            if (_sortSelectedIndex == 0)
                _sortSelectedIndex = (uint)ConsolePreferences.Properties.Settings.Default.DefaultChannelSortOrder == 0 ? 0 : 1; // == 0 index ordering, 1 = name sorting
            else
                _sortSelectedIndex -= 1;

            PaintCBItems = new List<string> { Resources.PaintModeAdd, Resources.PaintModeIncrement, Resources.PaintModeDelete };

            RaisePropertyChanged("SelctedPaintModeIndex");

            RaisePropertyChanged("PaintCBItems");
            // The config VM gets the same mini-matrix lists and options that UpdateTarget later
            // reuses when it rebuilds it; the sort index chosen above picks the label order.
            _configVM = new HDLConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, isControlMode,
                _miniMatrixInputChannelIDs, _miniMatrixOutputChannelIDs, _miniMatrixDeviceResourceIDs, _includeDevResourcesAsOutputs, null, mixBlockEntries)
            {
                MatrixSortOrder = _sortSelectedIndex == 0 ? EChannelSortBy.Device_ConnectorIndex : EChannelSortBy.Alphanumeric
            };
            // Init must run after the config VM exists. It initialises the configuration and hooks
            // the selection and visible-cell events, and HasGroups is only asked afterwards.
            Init();

            // Group rows stay hidden only while the user has unchecked them and the configuration
            // still has groups. A configuration without groups clears that remembered choice, and
            // every other case shows groups.
            if (_viewFilter.HasBeenUnCheckedShowGroups && _configVM.HasGroups())
            {
                _viewFilter.ShowGroups = false;
            }
            else
            {
                if (!_configVM.HasGroups())
                    _viewFilter.HasBeenUnCheckedShowGroups = false;

                _viewFilter.ShowGroups = true;
            }

            _preset = null;
            _aecRefMode = aecRefMode;
            IsControlMode = isControlMode;
            // Restores the zoom level. The stored value is the zoom index plus one, so a stored 3
            // maps to Large, index 2 and 27-unit cells. None and Small both give the small size,
            // and values outside the enum match no case and keep the field defaults of index 0 and
            // small cells.
            var val = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (val)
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
            RestorePaintMode();
            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = EConfigGroupingMode.All;
            // SyncCompletedEvt belongs to HDLPlanKernelWrapper, so it is hooked only when the
            // wrapper is that type; Dispose removes it the same way.
            var planKernelWrapper = _kernelWrapper as HDLPlanKernelWrapper;
            if (planKernelWrapper != null)
                planKernelWrapper.SyncCompletedEvt += PlanKernelWrapper_SyncCompletedEvt;

           // Runs last because it needs the room and configuration set above. When no output
           // reference holds microphone references yet, it may assign the default through
           // OutputRefIndex, which rewrites microphone references in the configuration.
           UpdateMicOutputRef();
        }

        /// <summary>
        /// Crosspoint edits in the configuration refresh the labels and the output-reference list
        /// without reloading the config VM, because reloadVM is false.
        /// </summary>
        private void _audioConfig_CrosspointChanged(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            RefreshMatrix(false);
        }

        /// <summary>
        /// Builds the matrix from a kernel manager and IDs. editMode is narrowed to a byte and read
        /// as EEditMode: Normal uses the active kernel wrapper and any other mode uses the
        /// running-values wrapper. MacroRecord sets macro-record mode and Runtime sets control
        /// mode. No mini-matrix lists, mix block entries or AEC flag are taken here.
        /// </summary>
        public MatrixUCVM(BriteNia.KernelMgr kernelMgr, uint physRoomID, uint subroomID, uint audioConfigID, uint editMode)
        {
            _kernelMgr = kernelMgr;
            _matrixMode = MatrixMode.AudioConfiguration;
            var mode = (EEditMode)((byte)editMode);
            if (mode == EEditMode.Normal)
                _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            else
                _kernelWrapper = kernelMgr.RunningValuesWrapper;

            _kernel = _kernelWrapper.TheKernel;
            _kernel.ChannelAddDeleteEvt += Kernel_ChannelAddDeleteEvt;
            _kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;

            _isMacroRecordMode = mode == EEditMode.MacroRecord;

            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);

            // As in the other constructor, a filter already stored for this configuration ID is
            // reused; otherwise a new empty filter is created and stored.
            if (!_configFilterVMDictionary.TryGetValue(_audioConfig.ID, out _viewFilter))
            {
                _viewFilter = new HDLViewFilter();
                _configFilterVMDictionary.Add(_audioConfig.ID, _viewFilter);
            }
            IsControlMode = mode == EEditMode.Runtime;
            // Device resources are listed as outputs too, as the config VM's default does; a
            // rebuild in UpdateTarget passes the same.
            _includeDevResourcesAsOutputs = true;
            _configVM = new HDLConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, IsControlMode);
            Init();

            if (_viewFilter.HasBeenUnCheckedShowGroups && _configVM.HasGroups())
            {
                _viewFilter.ShowGroups = false;
            }
            else
            {
                if(!_configVM.HasGroups())
                    _viewFilter.HasBeenUnCheckedShowGroups = false;

                _viewFilter.ShowGroups = true;
            }

            _preset = null;
            var val = (MatrixSizeMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_SIZE_STATE);
            switch (val)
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
            RestorePaintMode();
            _selectedInputIndex = -1;
            _selectedOutputIndex = -1;
            _configGroupingMode = EConfigGroupingMode.All;
            var planKernelWrapper = _kernelWrapper as HDLPlanKernelWrapper;
            if (planKernelWrapper != null)
                planKernelWrapper.SyncCompletedEvt += PlanKernelWrapper_SyncCompletedEvt;
        }

        /// <summary>
        /// Fills OutputList with the names of the room's conference speakers, conference
        /// mic-speakers and AmbaaTCP components. It then points the selected index at the component
        /// whose output reference carries microphone references. The first output-reference
        /// property object with a non-empty MicRefList wins, and an outRef of 0 means none was
        /// found.
        /// </summary>
        private void UpdateMicOutputRef()
        {
            OutputList = new List<string>();
            var allPhysComps = _physRoom.GetAllPhysicalComponents().Where(r =>
                r.PhysicalComponentType == EPhysicalComponentType.ConferenceSpeaker ||
                r.PhysicalComponentType == EPhysicalComponentType.ConferenceMicSpeaker ||
                r.PhysicalComponentType == EPhysicalComponentType.AmbaaTCP).ToList();
            foreach (var physComp in allPhysComps)
            {
                OutputList.Add(physComp.Name);
            }

            var outRefPropObjs = _audioConfig.GetAllOutputRefPropObjs();
            uint outRef = 0;
            foreach (var item in outRefPropObjs)
            {
                if (item.MicRefList.Count > 0)
                {
                    outRef = item.OutputRefID;
                    break;
                }
            }

            if (outRef != 0)
            {
                var oref = _physRoom.GetOutputRef(outRef);
                var phys = _physRoom.GetPhysicalComponent(oref.OutputPhysCompID);
                // Names are matched, so if two listed components share a name the first one's
                // index is taken; if none matches, the index keeps its previous value.
                for (var j = 0; j < OutputList.Count; j++)
                {
                    if (phys.Name != OutputList[j]) continue;
                    _outputRefIndex = j;
                    break;
                }

            }
            else
            {
                // With no microphone references anywhere, the first conference speaker is chosen.
                // This goes through the OutputRefIndex setter rather than the field. So when the
                // index differs from the current one, and that speaker has output-reference
                // properties, the setter also moves every director and conference microphone
                // reference onto it.
                var firstUPA = allPhysComps.FirstOrDefault(r => r.PhysicalComponentType == EPhysicalComponentType.ConferenceSpeaker);
                if (firstUPA != null)
                    OutputRefIndex = OutputList.IndexOf(firstUPA.Name);
            }
            // OutputList is replaced by a new list on each call, so the view must be told to
            // rebind it.
            RaisePropertyChanged("OutputList");
        }

        /// <summary>
        /// Sets one of the three paint flags from the stored mode; None and SelectionMode both
        /// select selection painting. It is called only from the constructors, where all three
        /// flags start false.
        /// </summary>
        private void RestorePaintMode()
        {
            var paintmodeint = (PaintMode)_kernelWrapper.ViewStateMgr.GetStateInt(MATRIX_PAINT_MODE);
            switch (paintmodeint)
            {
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

        /// <summary>
        /// Tears down in an order that stops outside sources calling back. The property panel is
        /// disposed first. Then the plan-sync, Dante-name, channel add/delete and crosspoint
        /// handlers are removed. Last, the config VM's events are unhooked before the config VM
        /// itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Any exception from disposing the property panel is swallowed so the
                // unsubscriptions below still run.
                try
                {
                    ClearPropertyViewObject();
                }
                catch
                {
                }

                var planKernelWrapper = _kernelWrapper as HDLPlanKernelWrapper;
                if (planKernelWrapper != null)
                    planKernelWrapper.SyncCompletedEvt -= PlanKernelWrapper_SyncCompletedEvt;

                if (_kernelWrapper != null)
                    _kernelWrapper.DanteChannelNamesConsumedEvt -= DanteChannelNamesConsumedEvtHandler;

                if (_kernel != null)
                    _kernel.ChannelAddDeleteEvt -= Kernel_ChannelAddDeleteEvt;

                if (_audioConfig != null)
                    _audioConfig.CrosspointChanged -= _audioConfig_CrosspointChanged;

                UnHookConfigEvents();
                _configVM.Dispose();
                base.Dispose(disposing);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region ================== Private Members

        #region ***Static Data***

        /// <summary>
        /// Shared by all instances and keyed by audio configuration ID, so a configuration's filter
        /// settings survive when the matrix control is recreated for it.
        /// </summary>
        private static readonly Dictionary<uint, HDLViewFilter> _configFilterVMDictionary = new Dictionary<uint, HDLViewFilter>();
        #endregion

        #region Mouse Drag Paint
        /// <summary>
        /// To prevent the continuos paiting of a crosspoint
        /// Setting these values to a value less than zero will indicate
        /// that a mouse drag event is not currently in progress
        /// </summary>
        private static int _lastPaintInput = -1;
        /// <summary>
        /// Both markers are static, so drag progress is tracked across every matrix instance rather
        /// than per instance.
        /// </summary>
        private static int _lastPaintOutput = -1;
        #endregion

        private readonly ICommunicationManager _commMgr;
        private IKernelManager _kernelMgr;
        private readonly Kernel _kernel;
        private readonly IKernelWrapper _kernelWrapper;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private AudioConfiguration _audioConfig;
        private HDLViewFilter _viewFilter;
        private HDLConfigVM _configVM;
        private Preset _preset;
        private readonly bool _aecRefMode;
        private readonly bool _isMacroRecordMode;
        private readonly MatrixMode _matrixMode;

        #region Mini Matrix
        /// <summary>
        /// If this instance is in MiniMatrixMode, it should hide unecessary controls.
        /// </summary>
        private readonly bool _miniMatrixMode;

        /// <summary>
        /// Input channel IDs shown in the mini matrix.
        /// </summary>
        private readonly List<uint> _miniMatrixInputChannelIDs;

        /// <summary>
        /// Output channel IDs shown in the mini matrix.
        /// </summary>
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;
        private readonly bool _includeDevResourcesAsOutputs;
        #endregion

        private readonly List<MixBlockEntry> _mixBlockEntries;
        private int _selectedInputIndex;
        private int _selectedOutputIndex;

        private List<string> _zoomCBItems;
        private int _zoomSelectedIndex;

        private readonly int _sortSelectedIndex;

        private bool _isExpanded;
        private ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();
        private EConfigGroupingMode _configGroupingMode;

        private RelayCommand _showFiltersCommand;
        private RelayCommand _clearAllFiltersCommand;
        private RelayCommand _showLegendCommand;
        private RelayCommand _clearMatrixCommand;
        private PropertyListGroupVM _currentPropertyListGroupVM;
        private IWPropertyChannel _currentPropChannel;
        /// <summary>
        /// Current cell edge length; it starts at the small size and is then set by the
        /// constructors' zoom restore.
        /// </summary>
        private double _crosspointHeightWidth = SMALL_CROSSPOINT_HEIGHTWIDTH;
        private int _outputRefIndex;
        private bool _selectionPaintMode;
        private bool _togglePaintMode;
        private bool _copyPaintMode;
        ICommand initNameEditCommand;
        #endregion


        #region ================== Public Properties

        public List<string> ZoomCBItems
        {
            get
            {
                if (_zoomCBItems == null)
                {
                    _zoomCBItems = new List<string>
                                   {
                                       Resources.Small,
                                       Resources.Medium,
                                       Resources.Large
                                   };
                }
                return _zoomCBItems;
            }
        }

        /// <summary>
        /// The setter only records the index and saves it as index plus one (Small 0 → 1, Large 2 →
        /// 3) to match MatrixSizeMode. It neither changes CrosspointHeightWidth nor raises a change
        /// notification.
        /// </summary>
        public int SelectedZoomIndex
        {
            get
            {
                return _zoomSelectedIndex;
            }
            set
            {
                _zoomSelectedIndex = value;
                _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_SIZE_STATE, value + 1);
            }
        }

        public List<string> OutputList { get; private set; }

        /// <summary>
        /// Index into OutputList of the speaker whose output reference receives the room's director
        /// and conference microphone references.
        /// </summary>
        public int OutputRefIndex
        {
            get
            {
                return _outputRefIndex;
            }
            set
            {
                if (_outputRefIndex == value)
                    return;
                // The field is updated before the lookups. An index whose component has no
                // output-reference properties in this configuration is therefore still kept, but
                // nothing in the configuration changes and no notification is raised.
                _outputRefIndex = value;

                var outRefPropObjs = _audioConfig.GetAllOutputRefPropObjs();
                // The component is looked up by its display name from OutputList. Nothing is
                // changed when it has no output reference in this audio configuration.
                var comp = _physRoom.GetPhysicalComponent(OutputList[_outputRefIndex]);
                var outRef = comp == null ? null : _physRoom.GetOutputRefByPhysCompID(comp.ID);
                var outputRefProps = outRef == null ? null : outRefPropObjs.FirstOrDefault(item => item.OutputRefID == outRef.ID);
                if (outputRefProps == null)
                    return;
                var dirs = _physRoom.GetLogicalComponents(ELogicalComponentType.Director);
                var confMics = _physRoom.GetLogicalComponents(ELogicalComponentType.ConferenceMic);
                // First strips every director and conference microphone from every output
                // reference of the configuration, then adds them all to the chosen one. Afterwards
                // only the chosen output reference lists those microphones.
                foreach (var refProps in outRefPropObjs)
                {
                    foreach (var item in dirs)
                    {
                        refProps.DeleteMicrophoneRef(item.ID, false);
                    }
                    foreach (var item in confMics)
                    {
                        refProps.DeleteMicrophoneRef(item.ID, false);
                    }
                }

                // Directors are added as HuddleMic routables and conference mics as
                // CTHBeamFormingMicrophone routables.
                foreach (var item in dirs)
                {
                    outputRefProps.AddMicrophoneRef(item.ID, (RoutableType)ERoutableType.HuddleMic);
                }
                foreach (var item in confMics)
                {
                    outputRefProps.AddMicrophoneRef(item.ID, (RoutableType)ERoutableType.CTHBeamFormingMicrophone);
                }
                RaisePropertyChanged("OutputRefIndex");
            }
        }

        public bool ShowBackgroundCrosspoints
        {
            set { _configVM.ShowBackgroundCrosspoints = value; }
        }

        public bool IsControlMode { get; }

        /// <summary>
        /// In AEC-reference mode no input labels are exposed, so the view shows only outputs.
        /// </summary>
        public List<MatrixLabelVM> InputLabels => !_aecRefMode
            ? _configVM.InputLabels
            : null;

        public List<MatrixLabelVM> OutputLabels => _configVM.OutputLabels;

        /// <summary>
        /// Forwards the config VM's collection. When UpdateTarget replaces the config VM,
        /// RefreshMatrix must raise Cells so the view rebinds to the new collection.
        /// </summary>
        public ObservableCollection<CompositeCrosspointVM> Cells => _configVM.VisibleCrosspoints;

        /// <summary>
        /// Selecting an input label builds its property panel. The setter keeps
        /// _lastSelectedInputChannelIndex alongside the index so that repeated assignments from the
        /// grid do not rebuild the panel.
        /// </summary>
        public int SelectedInputIndex
        {
            get
            {
                return _selectedInputIndex;
            }
            set
            {
                // save the unselected index and then update with the value provided
                if (value == -1)
                {
                    // A deselect remembers the index being left; for example, deselecting input 4
                    // leaves last = 4 and selected = -1.
                    _lastSelectedInputChannelIndex = _selectedInputIndex;
                    _selectedInputIndex = value;
                    return;
                }

                // if index equals the last selected input index then just select the index.  We are
                // coming here on bringing focus back to the main window.
                if (value == _lastSelectedInputChannelIndex)
                {
                    // Continuing that example, when 4 is assigned again it equals the remembered
                    // index. Only the index is restored, and the existing panel is left in place.
                    _selectedInputIndex = value;
                    return;
                }

                // This is where a click deselects we return and a deselect happens in the grid
                if (_selectedInputIndex == value && _selectedPropertiesUC.Count > 0 && _lastSelectedInputChannelIndex != -1)
                {
                    return;
                }

                // A real change disposes the old panel and cell selection before the new index is
                // stored. The last-selected index takes the new value so the next identical
                // assignment takes the shortcut above.
                _configVM.ClearCellSelection();
                ClearPropertyViewObject();
                _selectedPropertiesUC.Clear();
                RaisePropertyChanged("SelectedPropertiesUC");

                _selectedInputIndex = value;
                _lastSelectedInputChannelIndex = value;

                if (value != -1)
                {
                    var list = _configVM.InputLabels;
                    if (list == null)
                        return;

                    // Group labels get a group property control, except dialog and conference-mic
                    // groups, which get no panel. Plain labels get a channel control only when
                    // GetPropertyType knows the routable type.
                    if (list[_selectedInputIndex].IsGroupLabel)
                    {
                        if (list[_selectedInputIndex].RoutableType != ERoutableType.DialoGroup &&
                            list[_selectedInputIndex].RoutableType != ERoutableType.ConfMicGroup)
                        {
                            // Clearing the remembered output index means the next output selection
                            // fails every shortcut in that setter and rebuilds its panel.
                            _lastSelectedOutputChannelIndex = -1;
                            // group components are not routable only routable objects are routable
                            // However routable components can come from a group component (e.g. zone paging)
                            _selectedPropertiesUC.Add(GetPropertyControl(false, list[_selectedInputIndex].CompGroup.ID, null));
                        }
                    }
                    else
                    {
                        var propertyType = GetPropertyType(list[_selectedInputIndex].Routable);
                        if (null != propertyType)
                        {
                            _lastSelectedOutputChannelIndex = -1;
                            _selectedPropertiesUC.Add(GetPropertyControl(true, list[_selectedInputIndex].Routable.ID, propertyType));
                        }
                    }
                }

                RaisePropertyChanged("SelectedPropertiesUC");
                RaisePropertyChanged("SelectedOutputIndex");
            }
        }
       
        private int _lastSelectedInputChannelIndex = -1;
        private int _lastSelectedOutputChannelIndex = -1;

        /// <summary>
        /// Mirrors SelectedInputIndex for the output labels, with the same remember and shortcut
        /// rules. Building a panel clears the remembered input index, so the next input selection
        /// rebuilds.
        /// </summary>
        public int SelectedOutputIndex
        {
            get
            {
                return _selectedOutputIndex;
            }
            set
            {
                if (value == -1)
                {
                    _lastSelectedOutputChannelIndex = _selectedOutputIndex;
                    _selectedOutputIndex = value;
                    return;
                }

                if (value == _lastSelectedOutputChannelIndex)
                {
                    _selectedOutputIndex = value;
                    return;
                }

                if (_selectedOutputIndex == value && _selectedPropertiesUC.Count > 0 && _lastSelectedOutputChannelIndex != -1)
                {
                    return;
                }

                _configVM.ClearCellSelection();
                // ClearPropertyViewObject also empties SelectedPropertiesUC, so the new control is
                // added to an empty collection.
                ClearPropertyViewObject();
               
                _selectedOutputIndex = value;
                _lastSelectedOutputChannelIndex = value;

                if (value == -1)
                    return;

                var list = OutputLabels;
                if (list == null)
                    return;

                if (list[_selectedOutputIndex].IsGroupLabel)
                {
                    if (list[_selectedOutputIndex].RoutableType != ERoutableType.DialoGroup &&
                        list[_selectedOutputIndex].RoutableType != ERoutableType.ConfMicGroup)
                    {
                        _lastSelectedInputChannelIndex = -1;
                        // group components are not routable only routable objects are routable
                        // However routable components can come from a group component (e.g. zone paging)
                        _selectedPropertiesUC.Add(GetPropertyControl(false, list[_selectedOutputIndex].CompGroup.ID, null));
                    }
                }
                else
                {
                    var propertyType = GetPropertyType(list[_selectedOutputIndex].Routable);
                    if (null != propertyType)
                    {
                        _lastSelectedInputChannelIndex = -1;
                        _selectedPropertiesUC.Add(GetPropertyControl(true, list[_selectedOutputIndex].Routable.ID, propertyType));
                    }
                }

                RaisePropertyChanged("SelectedPropertiesUC");
                RaisePropertyChanged("SelectedOutputIndex");
            }
        }

        /// <summary>
        /// Write-only. A different mode triggers a full reload of the matrix, while assigning the
        /// current mode does nothing.
        /// </summary>
        public EConfigGroupingMode ConfigGroupingMode
        {
            set
            {
                if (value == _configGroupingMode)
                    return;

                _configGroupingMode = value;
                RefreshMatrix();
            }
        }

        public int InputCount => _configVM.InputLabels.Count;

        public int OutputCount => _configVM.OutputLabels.Count;

        /// <summary>
        /// True only when there is at least one input label and one output label.
        /// </summary>
        public bool HaveAMatrix => _configVM.InputLabels.Count > 0 && _configVM.OutputLabels.Count > 0;

        public bool MatrixIsFiltered => !_configVM.ActiveViewFilter.NoItemsFiltered();

        public Brush CellBackgroundColor => !_aecRefMode
            ? (Brush)Application.Current.Resources["Matrix.Cell.NonAEC.BackgroundBrush"]
            : (Brush)Application.Current.Resources["Matrix.Cell.AEC.BackgroundBrush"];

        /// <summary>
        /// The lower button row is collapsed to zero height in AEC-reference and mini-matrix modes
        /// and is 40 units high otherwise.
        /// </summary>
        public int LowerButtonRowHeight => (_aecRefMode || _miniMatrixMode)
            ? 0
            : 40;
        
        public int InputListPaddingWidth => !_aecRefMode ? 15 : 0;

        public int InputListSpacerWidth => !_aecRefMode ? 1 : 0;

        public ScrollBarVisibility HorizontalScrollBarVisiblity => !_aecRefMode
            ? ScrollBarVisibility.Auto
            : ScrollBarVisibility.Visible;

        public Visibility AECModeActiveVisibility => !_aecRefMode
            ? Visibility.Hidden
            : Visibility.Visible;

        public Visibility FilterButtonsVisible
        {
            get
            {
                if (_viewFilter == null) return Visibility.Hidden;
                return Visibility.Visible;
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

        /// <summary>
        /// Collapsing only calls the config VM's scroll handler with an all-zero rectangle and
        /// returns without raising IsExpanded. Expanding raises the change, then reassigns the
        /// current input selection (or, failing that, the output selection) through its setter so
        /// the selection rules run again.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded == value)
                    return;

                _isExpanded = value;

                if (!_isExpanded)
                {
                    // force VM to update for visibility and grid size
                    _configVM.ScrollChangedHandler(0, 0, 0, 0);
                    return;
                }

                RaisePropertyChanged("IsExpanded");

                // force drawing update
                if (_selectedInputIndex != -1)
                {
                    var index = _selectedInputIndex;
                    SelectedInputIndex = index;
                }
                else if (_selectedOutputIndex != -1)
                {
                    var index = _selectedOutputIndex;
                    SelectedOutputIndex = index;
                }
            }
        }

        public ObservableCollection<UIElement> SelectedPropertiesUC
        {
            get
            {
                return _selectedPropertiesUC;
            }

            set
            {
                _selectedPropertiesUC = value; RaisePropertyChanged("SelectedPropertiesUC");
            }
        }

        public bool IsAudioConfigMode => _preset == null;

        public Visibility ClearAllCrosspointsEnabled => Visibility.Visible;

        /// <summary>
        /// Returns Collapsed when this instance is a mini matrix, so controls bound to it are
        /// hidden there and visible in the full matrix.
        /// </summary>
        public Visibility MiniMatrixMode
        {
            get
            {
                if (_miniMatrixMode)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;

            }
        }

        public List<string> PaintCBItems { get; }

        /// <summary>
        /// Each paint setter saves its mode only when set to true. Setting a flag false saves
        /// nothing, and none of the setters changes the other two flags.
        /// </summary>
        public bool SelectionPaintMode
        {
            get { return _selectionPaintMode; }
            set
            {
                _selectionPaintMode = value;
                if (_selectionPaintMode)
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.SelectionMode);
            }
        }

        public bool TogglePaintMode
        {
            get { return _togglePaintMode; }
            set
            {
                _togglePaintMode = value;
                if (_togglePaintMode)
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.ToggleMode);
            }
        }

        public bool CopyPaintMode
        {
            get { return _copyPaintMode; }
            set
            {
                _copyPaintMode = value;
                if (_copyPaintMode)
                    _kernelWrapper.ViewStateMgr.SetStateInt(MATRIX_PAINT_MODE, (int)PaintMode.CopyMode);

            }
        }

        /// <summary>
        /// Created on first use. Executing it forwards the same parameter to the label's own
        /// NameEditCommand; it is enabled only for a MatrixLabelVM outside control and macro-record
        /// modes.
        /// </summary>
        public ICommand InitNameCommand
        {
            get
            {
                if (initNameEditCommand == null)
                {
                    initNameEditCommand = new RelayCommand(param => ExecuteInitNameCommand(param), param => CanExecuteInitName(param));
                }
                return initNameEditCommand;
            }
        }

        void ExecuteInitNameCommand(object param)
        {
            var item = param as MatrixLabelVM;
            item.NameEditCommand.Execute(param);
        }

        private bool CanExecuteInitName(object param)
        {
            return param is MatrixLabelVM && !IsControlMode && !_isMacroRecordMode;
        }

        ICommand _ExitNameEditCommand;
        public ICommand ExitNameEditCommand
        {
            get
            {
                if (_ExitNameEditCommand == null)
                {
                    _ExitNameEditCommand = new RelayCommand(param => ExecuteExitNameEditCommand(param), param => CanExecuteExitNameEditCommand(param));
                }
                return _ExitNameEditCommand;
            }
        }

        private bool CanExecuteExitNameEditCommand(object param)
        {
            return param is MatrixLabelVM;
        }

        private void ExecuteExitNameEditCommand(object param)
        {
            // Leaving name editing only asks the config VM to announce that the edit is released.
            _configVM.AnnounceEditRelease();
        }

        /// <summary>
        /// Clearing is offered only when crosspoints exist and no macro is being recorded.
        /// </summary>
        public ICommand ClearMatrixCommand => _clearMatrixCommand ?? (_clearMatrixCommand = new RelayCommand(param => ClearMatrix(), param => _configVM.HasCrosspoints() && !_isMacroRecordMode));

        public ICommand ShowLegendCommand => _showLegendCommand ?? (_showLegendCommand = new RelayCommand(param => ShowLegend(), param => true));

        public ICommand ShowFiltersCommand => _showFiltersCommand ?? (_showFiltersCommand = new RelayCommand(param => ShowFilters(), param => true));


        /// <summary>
        /// Enabled only while the active filter hides something.
        /// </summary>
        public ICommand ClearAllFiltersCommand => _clearAllFiltersCommand ?? (_clearAllFiltersCommand = new RelayCommand(param => ClearAllFilters(), param => !_configVM.ActiveViewFilter.NoItemsFiltered()));

        #endregion

        #region ================== Public Methods

        /// <summary>
        /// Points the matrix at a new room, subroom or configuration. A non-null preset replaces
        /// the stored one, and a null preset keeps it. The config VM is rebuilt only when
        /// groupsUpdated is set or any of the three targets is a different object; otherwise the
        /// call changes nothing else, including the filter.
        /// </summary>
        public void UpdateTarget(bool groupsUpdated, PhysicalRoom physRoom, uint subroomID, AudioConfiguration audioConfig, HDLViewFilter viewFilter, Preset preset = null)
        {
            var subroom = physRoom.GetSubroom(subroomID);

            if (null != preset)
            {
                _preset = preset;
            }

            if (groupsUpdated || _physRoom != physRoom || _subroom != subroom || _audioConfig != audioConfig)
            {
                _physRoom = physRoom;
                _subroom = subroom;
                // The crosspoint subscription moves from the old configuration to the new one, so
                // edits to the old one no longer refresh this matrix. The new filter is used
                // directly and is not written into the static per-configuration dictionary.
                _audioConfig.CrosspointChanged -= _audioConfig_CrosspointChanged;
                _audioConfig = audioConfig;
                _audioConfig.CrosspointChanged += _audioConfig_CrosspointChanged;
                _viewFilter = viewFilter;
                // The old config VM's events are unhooked before it is disposed, then a new one is
                // built. In AudioConfiguration mode it receives the same mini-matrix lists and
                // options as at construction; otherwise it gets the preset, with control mode off
                // and no mini-matrix lists.
                UnHookConfigEvents();
                _configVM.Dispose();
                if (_matrixMode == MatrixMode.AudioConfiguration)
                    _configVM = new HDLConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, IsControlMode,
                        _miniMatrixInputChannelIDs, _miniMatrixOutputChannelIDs, _miniMatrixDeviceResourceIDs, _includeDevResourcesAsOutputs, null, _mixBlockEntries);
                else
                    _configVM = new HDLConfigVM(_kernel, _kernelWrapper, _viewFilter, _physRoom, _subroom.ID, _audioConfig, false, null, null, null, true, _preset);

                // RefreshMatrix reruns Init, which hooks the new config VM's events, and raises
                // Cells.
                RefreshMatrix();
            }
        }


        /// <summary>
        /// Each call runs SetBusyState, fires RefreshMatrixRequest, re-raises both label lists and
        /// rebuilds the output-reference list. Only with reloadVM true does it re-initialise the
        /// config VM and raise Cells. Because UpdateMicOutputRef runs every time, a refresh can
        /// also assign microphone references when none exist.
        /// </summary>
        public void RefreshMatrix(bool reloadVM = true)
        {
            UIServices.SetBusyState();
            if (reloadVM)
            {
                Init();
                RaisePropertyChanged("Cells");    // Cells aren't updated on Init()
            }

            if (RefreshMatrixRequest != null) 
                RefreshMatrixRequest();

            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
            UpdateMicOutputRef();
        }

        /// <summary>
        /// Unhooking before hooking keeps exactly one subscription per handler, even though Init
        /// runs on every reloading refresh. Without it, each refresh would add another copy of both
        /// handlers.
        /// </summary>
        private void Init()
        {
            UnHookConfigEvents();
            _configVM.InitConfiguration();
            _configVM.SelectedItemChanged += SelectedItemChanged;
            _configVM.VisibleCellsAdded += VisibleCellsAddedHandler;
        }

        /// <summary>
        /// Clears all matrix crosspoints
        /// </summary>
        public void ClearMatrix()
        {
            if (MessageBoxResult.OK == C1MessageBox.Show(Resources.ClearMatrixDlgOKClearAllStr, Resources.ClearMatrixDlgClearMatrixStr, MessageBoxButton.OKCancel))
            {
                _configVM.DeleteAllCrosspoints();
                RefreshMatrix();
            }
        }

        /// <summary>
        /// Opens the filter dialog modally over the main window. The dialog VM receives the filter
        /// by reference with every category enabled, and each filter change is applied at once
        /// through FilterChangedEventHandler.
        /// </summary>
        public void ShowFilters()
        {
            var vfView = new HDLViewFilterDlg();
            var vfVM = new HDLViewFilterVM(ref _viewFilter, _configVM.HasGroups(), true, true, true, true, true, true, true, true, true, true);
            vfView.DataContext = vfVM;
            // The close handler removes itself and the filter-changed handler before closing the
            // window, so the dialog VM holds no references back to this matrix.
            EventHandler closeHandler = null;
            closeHandler = delegate
            {
                vfVM.RequestClose -= closeHandler;
                vfVM.FilterChanged -= FilterChangedEventHandler;
                vfView.Close();
            };
            vfVM.RequestClose += closeHandler;

           vfVM.FilterChanged += FilterChangedEventHandler;
            vfView.Owner = Application.Current.MainWindow;
            vfView.ShowDialog();
        }

        /// <summary>
        /// The matrix is refreshed only when ClearViewFilter returns true; otherwise the config VM
        /// keeps its current filter.
        /// </summary>
        public void ClearAllFilters()
        {
            UIServices.SetBusyState();
            if (_viewFilter.ClearViewFilter())
            {
                _configVM.ActiveViewFilter = _viewFilter;
                RefreshMatrix();
            }
        }

        public void ShowLegend()
        {
            var legendDlg = new MatrixLegendDlg2(_matrixMode == MatrixMode.AudioConfiguration) {Owner = Application.Current.MainWindow};
            legendDlg.ShowDialog();
        }

        /// <summary>
        /// Reassigns the filter to the config VM before reloading, then raises MatrixIsFiltered so
        /// the filtered indicator follows the new state.
        /// </summary>
        public void FilterChangedEventHandler()
        {
            _configVM.ActiveViewFilter = _viewFilter;

            RefreshMatrix();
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

        /// <summary>
        /// Builds the property panel for a selected label. When isChannel is false, selectedItemID
        /// is a component group, and the group's routable type picks a list VM plus the matching
        /// property VM for its first channel. When isChannel is true, flowChannelVMType is created
        /// by reflection for a single routable. In both cases the channel's PropertyChanged is
        /// hooked so routing changes refresh the matrix, and the property VM's ViewChannel is
        /// returned.
        /// </summary>
        private UIElement GetPropertyControl(bool isChannel, uint selectedItemID, Type flowChannelVMType)
        {

            #region Unsubscribe from current PropertyChannelVM if any

            // Only the most recently built channel stays hooked. The previous group's first
            // channel and the previous single channel are unsubscribed and forgotten first, so
            // older panels no longer trigger refreshes.
            if (null != _currentPropertyListGroupVM)
            {
                if (_currentPropertyListGroupVM.Channels.Count > 0)
                {
                    ((INotifyPropertyChanged)_currentPropertyListGroupVM.Channels[0]).PropertyChanged -= PropertyChannelVM_PropertyChanged;
                }
                _currentPropertyListGroupVM = null;
            }

            if (null != _currentPropChannel)
            {
                ((INotifyPropertyChanged)_currentPropChannel).PropertyChanged -= PropertyChannelVM_PropertyChanged;
                _currentPropChannel = null;
            }

            #endregion

            // Control mode takes precedence over macro-record mode; with neither, the panel opens
            // in normal edit mode.
            EEditMode mode = EEditMode.Normal;
            if (IsControlMode)
                mode = EEditMode.Runtime;
            else if (_isMacroRecordMode)
                mode = EEditMode.MacroRecord;

            if (!isChannel)
            {
                PropertyListGroupVM listvm = null;
                PropertyBaseVM basevm = null;
                var type = _physRoom.GetComponentGroupByID(selectedItemID).RoutableType;


                switch (type)
                {
                    case ERoutableType.Microphone:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new MicLineInputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                        listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                        true, false);
                        break;

                    case ERoutableType.StandardMicrophone:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new StandardMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                        listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                        true, false);
                        break;

                    case ERoutableType.DialogMic:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new DialogMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                       listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                       true, false);
                        break;

                    case ERoutableType.BeamFormingMic:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new BeamFormingMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                       listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                       true, false);
                        break;

                    case ERoutableType.CTBeamFormingMicrophone:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new CTBeamFormingMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;

                    case ERoutableType.CTHBeamFormingMicrophone:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new CTHBeamFormingMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;

                    case ERoutableType.Output:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new OutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.SpeakerOutput:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new SpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.CTSpeaker:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new CTSpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.CTHSpeaker:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new CTHSpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.OutputGR:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new OutputGRVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.TelcoRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new TelcoRxVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.TelcoTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new TelcoTxVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.USBRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new UsbReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.USBTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new UsbTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.XUSBRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new UsbReceiveExpVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);

                        break;

                    case ERoutableType.XUSBTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new UsbTransmitExpVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.VoipRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new VoipReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.VoipTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new VoipTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.SkypeRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new SkypeReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.SkypeTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new SkypeTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.ProcBlock:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new ProcBlockVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;

                    case ERoutableType.Fader:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new FaderVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;
                    case ERoutableType.HuddleMic:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleMicrophoneVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                    listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                    true, false);
                        break;
                    case ERoutableType.HuddleLineInput:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleLineInputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.HuddleAuxRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleAuxReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.BluetoothRx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new BluetoothReceiveVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.HuddleOutput:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.HuddleSpeakerOut:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleSpeakerOutputVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.HuddleAuxTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleAuxTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.HuddleProcBlock:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new HuddleProcBlockVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                    case ERoutableType.BluetoothTx:
                        listvm = new PropertyListGroupVM(_physRoom, _subroom, _audioConfig, _physRoom.GetComponentGroupByID(selectedItemID), type);
                        basevm = new BluetoothTransmitVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig,
                   listvm, listvm.Channels[0], EExtendedPropertiesLayoutType.Dialog, mode,
                   true, false);
                        break;
                }
                ((INotifyPropertyChanged)listvm.Channels[0]).PropertyChanged += PropertyChannelVM_PropertyChanged;
                _currentPropertyListGroupVM = listvm;
                return basevm.ViewChannel;
            }
            else
            {
                // this is called when the selected item index is updated.
                PropertyListChannelVM vmChannelVM =
                    new PropertyListChannelVM(_physRoom, _audioConfig, selectedItemID,
                    _physRoom.GetIRoutableObject(selectedItemID).RoutableType);
                // The constructor is chosen to match this argument list, so every type
                // GetPropertyType returns must accept these twelve arguments in this order. The
                // list channel VM is passed as the list and, through its Channel, as the channel.
                PropertyBaseVM vm = Activator.CreateInstance(flowChannelVMType,
                                    new object[]{
                                        _commMgr,
                                        _kernelMgr,
                                        _kernel,
                                        _physRoom,
                                        _subroom,
                                        _audioConfig,
                                        vmChannelVM,
                                        vmChannelVM.Channel,
                                        EExtendedPropertiesLayoutType.Dialog,
                                        mode,
                                        true, //isEditCommitted, 
                                        false //isControlsChanged
                                            }) as PropertyBaseVM;

                ((INotifyPropertyChanged)vmChannelVM.Channel).PropertyChanged += PropertyChannelVM_PropertyChanged;
                _currentPropChannel = vmChannelVM.Channel;
                return vm.ViewChannel;
            }
        }

        /// <summary>
        /// A change of a channel's delivery or source ID can change which labels exist. The matrix
        /// is therefore fully reloaded, and the index held before the reload is assigned again
        /// through the setter.
        /// </summary>
        private void PropertyChannelVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ChannelDeliveryID")
            {
                var outputIndex = _selectedOutputIndex;

                RefreshMatrix();
                SelectedOutputIndex = outputIndex;
            }
            if (e.PropertyName == "ChannelSourceID")
            {
                var inputIndex = _selectedInputIndex;

                RefreshMatrix();
                SelectedInputIndex = inputIndex;
            }
        }

        /// <summary>
        /// Creates the route-properties panel for a selected crosspoint, pre-filled with its
        /// attenuation, mute state, type and the two channel names. Its UpdateRoutePropertiesEvent
        /// is wired to UpdateCrosspointProperties, which is how edits in the panel reach the
        /// configuration.
        /// </summary>
        private UIElement GetRoutePropertyControl(string inputChannelName, string outputChannelName, ERoutableType inputRoutableType,
                    decimal attenuation, PropertyChannels.ViewModel.CrosspointType cptType, bool isMuted)
        {
            FlowRoutesPropsVM flowRouteProps = new FlowRoutesPropsVM();
            flowRouteProps.UpdateRoutePropertiesEvent += UpdateCrosspointProperties;
            flowRouteProps._flowRoutesProps.NewAttenuation = attenuation;
            flowRouteProps._flowRoutesProps.IsMute = isMuted;
            flowRouteProps.SourceChannels = new ObservableCollection<string>() { inputChannelName };
            flowRouteProps.DesChannels = new ObservableCollection<string>() { outputChannelName };

            // Microphone inputs may be switched among gated, non-gated and pre-AEC routing, and
            // standard microphones only between gated and non-gated. Every other input leaves
            // those options at their defaults.
            if (inputRoutableType == ERoutableType.Microphone)
            {
                flowRouteProps.EnableGated = true;
                flowRouteProps.EnableNonGated = true;
                flowRouteProps.EnablePreAEC = true;
            }
            else if (inputRoutableType == ERoutableType.StandardMicrophone)
            {
                flowRouteProps.EnableGated = true;
                flowRouteProps.EnableNonGated = true;
            }

            flowRouteProps._flowRoutesProps.EnumProperty = cptType;
            return flowRouteProps.GetRoutePropertiesView();
        }


        /// <summary>
        /// Applies one panel edit to the composite crosspoint at the current input and output
        /// indices, and does nothing unless both are selected. Only the first applicable change is
        /// forwarded: a type other than None wins, then an attenuation string other than "-21.000",
        /// then a non-null mute state.
        /// </summary>
        public void UpdateCrosspointProperties(string newAttenuation, Common.Utahsystem.CrosspointType crosspointType, bool? isMuted)
        {
            if (_selectedInputIndex == -1 || _selectedOutputIndex == -1)
                return;

            if (crosspointType != Common.Utahsystem.CrosspointType.None)
            {
                _configVM.UpdateCompositeCrosspointType(_selectedInputIndex, _selectedOutputIndex, crosspointType);
            }
            else if (newAttenuation != "-21.000")
            {
                _configVM.UpdateCompositeCrosspointAttenuation(_selectedInputIndex, _selectedOutputIndex, newAttenuation);
            }
            else if (isMuted != null)
            {
                _configVM.UpdateCompositeCrosspointIsMuted(_selectedInputIndex, _selectedOutputIndex, isMuted.Value);
            }
        }

        /// <summary>
        /// Maps a routable type to the property VM class used for its channel panel. Types not
        /// listed return null, and the selection setters then add no panel.
        /// </summary>
        private Type GetPropertyType(IRoutable routableObject)
        {
            switch (routableObject.RoutableType)
            {
                case ERoutableType.BasicMicrophone:
                    return typeof(BasicMicLineInputVM);
                case ERoutableType.Microphone:
                    return typeof(MicLineInputVM);
                case ERoutableType.BeamFormingMic:
                    return typeof(BeamFormingMicrophoneVM);
                case ERoutableType.CTBeamFormingMicrophone:
                    return typeof(CTBeamFormingMicrophoneVM);
                case ERoutableType.CTHBeamFormingMicrophone:
                    return typeof(CTHBeamFormingMicrophoneVM);
                case ERoutableType.StandardMicrophone:
                    return typeof(StandardMicrophoneVM);
                case ERoutableType.Fader:
                    return typeof(FaderVM);
                case ERoutableType.ProcBlock:
                    return typeof(ProcBlockVM);
                case ERoutableType.SpeakerOutput:
                    return typeof(SpeakerOutputVM);
                case ERoutableType.CTSpeaker:
                    return typeof(CTSpeakerOutputVM);
                case ERoutableType.CTHSpeaker:
                    return typeof(CTHSpeakerOutputVM);
                case ERoutableType.Output:
                    return typeof(OutputVM);
                case ERoutableType.OutputGR:
                    return typeof(OutputGRVM);
                case ERoutableType.TelcoRx:
                    return typeof(TelcoRxVM);
                case ERoutableType.TelcoTx:
                    return typeof(TelcoTxVM);
                case ERoutableType.VoipRx:
                    return typeof(VoipReceiveVM);
                case ERoutableType.VoipTx:
                    return typeof(VoipTransmitVM);
                case ERoutableType.SkypeRx:
                    return typeof(SkypeReceiveVM);
                case ERoutableType.SkypeTx:
                    return typeof(SkypeTransmitVM);
                case ERoutableType.USBRx:
                    return typeof(UsbReceiveVM);
                case ERoutableType.USBTx:
                    return typeof(UsbTransmitVM);
                case ERoutableType.XUSBRx:
                    return typeof(UsbReceiveExpVM);
                case ERoutableType.XUSBTx:
                    return typeof(UsbTransmitExpVM);
                case ERoutableType.DialogMic:
                    return typeof(DialogMicrophoneVM);
                case ERoutableType.HuddleMic:
                    return typeof(HuddleMicrophoneVM);
                case ERoutableType.HuddleLineInput:
                    return typeof(HuddleLineInputVM);
                case ERoutableType.HuddleAuxRx:
                    return typeof(HuddleAuxReceiveVM);
                case ERoutableType.HuddleOutput:
                    return typeof(HuddleOutputVM);
                case ERoutableType.HuddleSpeakerOut:
                    return typeof(HuddleSpeakerOutputVM);
                case ERoutableType.HuddleAuxTx:
                    return typeof(HuddleAuxTransmitVM);
                case ERoutableType.HuddleProcBlock:
                    return typeof(HuddleProcBlockVM);
                case ERoutableType.BluetoothRx:
                    return typeof(BluetoothReceiveVM);
                case ERoutableType.BluetoothTx:
                    return typeof(BluetoothTransmitVM);
            }

            return null;
        }

        /// <summary>
        /// Disposes the DataContext of the first panel element, then empties the collection on the
        /// UI thread and announces the change.
        /// </summary>
        private void ClearPropertyViewObject()
        {
            if (SelectedPropertiesUC.Count > 0)
            {
                var element = SelectedPropertiesUC[0] as FrameworkElement;
                if (null != element)
                {
                    (element.DataContext as IDisposable).Dispose();
                    element = null;
                }
            }

            // Dispatcher.Invoke runs synchronously on the UI thread. The bound collection is
            // therefore changed there and is already empty when the notification below is raised.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                SelectedPropertiesUC.Clear();
            }), System.Windows.Threading.DispatcherPriority.Normal, null);

            RaisePropertyChanged("SelectedPropertiesUC");
        }

        /// <summary>
        /// Handles a cell selection reported by the config VM. The indices are stored without going
        /// through the setters, and both remembered indices are reset so a later label click always
        /// rebuilds its panel. A null crosspoint returns before the events are raised. Crosspoint
        /// types other than the four below leave the panel empty but still raise them.
        /// </summary>
        public void SelectedItemChanged(string inputChannelName, string outputChannelName, ERoutableType inputRoutableType, int selectedInputItemIndex, int selectedOutputItemIndex)
        {
            _selectedInputIndex = selectedInputItemIndex;
            _selectedOutputIndex = selectedOutputItemIndex;

            ClearPropertyViewObject();
            _lastSelectedInputChannelIndex = -1;
            _lastSelectedOutputChannelIndex = -1;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                SelectedPropertiesUC.Clear();
            }), System.Windows.Threading.DispatcherPriority.Normal, null);
            RaisePropertyChanged("SelectedPropertiesUC");

            // The config VM's lookup takes the output index first and the input index second.
            var compositeCrosspoint = _configVM.GetCompositeCrosspoint(selectedOutputItemIndex, selectedInputItemIndex);
            if (compositeCrosspoint == null)
                return;

            if (compositeCrosspoint.UnselVCType == EViewableCrosspointType.Gated ||
                compositeCrosspoint.UnselVCType == EViewableCrosspointType.PreAEC ||
                compositeCrosspoint.UnselVCType == EViewableCrosspointType.Crosspoint ||
                compositeCrosspoint.UnselVCType == EViewableCrosspointType.NonGated)
            {
                decimal attenuation;
                // An attenuation that cannot be converted to a decimal is logged and shown as 0.
                try
                {
                    attenuation = Convert.ToDecimal(compositeCrosspoint.Attenuation);
                }
                catch(Exception e)
                {
                    LoggerService.GetLogger().Error("[matrixUCVM][electedItemChanged] Error {0} " , e.ToString());
                    attenuation = 0;
                }

                PropertyChannels.ViewModel.CrosspointType type;
                switch (compositeCrosspoint.UnselVCType)
                {
                    case EViewableCrosspointType.Gated:
                        type = PropertyChannels.ViewModel.CrosspointType.Gated;
                        break;
                    case EViewableCrosspointType.PreAEC:
                        type = PropertyChannels.ViewModel.CrosspointType.PreAEC;
                        break;
                    case EViewableCrosspointType.Crosspoint:
                        type = PropertyChannels.ViewModel.CrosspointType.Crosspoint;
                        break;
                    case EViewableCrosspointType.NonGated:
                        type = PropertyChannels.ViewModel.CrosspointType.NonGated;
                        break;
                    default:
                        return;
                }

                var view = GetRoutePropertyControl(inputChannelName, outputChannelName, inputRoutableType,
                            attenuation, type, compositeCrosspoint.IsMuted);
                SelectedPropertiesUC.Add(view);
            }

            if (null != SelectedCrosspointChangedEvt)
            {
                SelectedCrosspointChangedEvt(selectedInputItemIndex, selectedOutputItemIndex);
            }
            RaisePropertyChanged("SelectedInputIndex");
            RaisePropertyChanged("SelectedOutputIndex");
        }

        /// <summary>
        /// x is the output (column) and y the input (row). Ending a click resets the drag markers
        /// and leaves paste painting.
        /// </summary>
        public void MouseUpHandler(bool isLeftButton, int x, int y, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false)
        {
            _lastPaintInput = -1;
            _lastPaintOutput = -1;

            _configVM.ExitPaintPasteMode();
            // Outside AEC-reference mode, a click without Shift or Ctrl is handled entirely by the
            // config VM. In AEC mode, or with a modifier, the code below selects the clicked cell
            // itself.
            if (!_aecRefMode && !shiftPressed && !ctrlPressed)
            {
                _configVM.HandleCellClick(isLeftButton, x, y);
                return;
            }

            // Shift extends from the current selection to the clicked cell. With input 5 and
            // output 2 selected, clicking y = 1, x = 4 gives inputs 1–5 and outputs 2–4, each
            // range ordered low to high before it is passed on.
            if (shiftPressed)
            {
                if (_selectedInputIndex != y || _selectedOutputIndex != x)
                {
                    int inputIndex1, inputIndex2;
                    if (y > _selectedInputIndex)
                    {
                        inputIndex1 = _selectedInputIndex;
                        inputIndex2 = y;
                    }
                    else
                    {
                        inputIndex1 = y;
                        inputIndex2 = _selectedInputIndex;
                    }

                    int outputIndex1, outputIndex2;
                    if (x > _selectedOutputIndex)
                    {
                        outputIndex1 = _selectedOutputIndex;
                        outputIndex2 = x;
                    }
                    else
                    {
                        outputIndex1 = x;
                        outputIndex2 = _selectedOutputIndex;
                    }

                    // With Ctrl also held, the range is computed but no multi-cell change is made;
                    // the clicked cell is still selected below.
                    if (!ctrlPressed)
                        _configVM.HandleMultiChangeRequest(inputIndex1, inputIndex2, outputIndex1, outputIndex2);
                }
            }

            // Selection goes through the setters, so the label panel rules apply, and the
            // crosspoint event is raised input first.
            SelectedInputIndex = y;
            SelectedOutputIndex = x;

            if (SelectedCrosspointChangedEvt != null)
            {
                SelectedCrosspointChangedEvt(y, x);
            }
            RaisePropertyChanged("SelectedInputIndex");
            RaisePropertyChanged("SelectedOutputIndex");
        }


        /// <summary>
        /// The x pair holds outputs and the y pair inputs; the config VM takes the input range
        /// first, so the arguments are reordered.
        /// </summary>
        public void MultiselectHandler(int x1,int x2, int y1,int y2, bool shiftPressed = false, bool ctrlPressed = false, bool altPressed = false)
        {
             _configVM.HandleMultiChangeRequest(y1, y2, x1, x2);
        }

        /// <summary>
        /// A new press resets the drag markers, so the first cell of the next drag is painted even
        /// if it equals the last cell of the previous drag.
        /// </summary>
        public void MouseDownHandler(bool IsLeftButton, int x, int y)
        {
            _lastPaintInput = -1;
            _lastPaintOutput = -1;
            _configVM.ExitPaintPasteMode();
        }

        public void MouseEnterLeaveMatrix()
        {
            _configVM.ExitPaintPasteMode();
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

        #region ================== Private Methods

        /// <summary>
        /// Must run before the config VM is replaced or disposed. It also runs at the start of Init
        /// so handlers are never added twice.
        /// </summary>
        private void UnHookConfigEvents()
        {
            _configVM.SelectedItemChanged -= SelectedItemChanged;
            _configVM.VisibleCellsAdded -= VisibleCellsAddedHandler;
        }

        private void VisibleCellsAddedHandler()
        {
            RaisePropertyChanged("Cells");
        }

        /// <summary>
        /// Plan sync, Dante name updates and any channel add or delete each cause a full reload;
        /// the add/delete handler ignores which room and component changed.
        /// </summary>
        private void PlanKernelWrapper_SyncCompletedEvt()
        {
            UIServices.SetBusyState();
            RefreshMatrix();
        }

        private void DanteChannelNamesConsumedEvtHandler()
        {
            RefreshMatrix();
        }
        private void Kernel_ChannelAddDeleteEvt(bool isAdd, uint physRoomID, uint physCompID)
        {
            RefreshMatrix();
        }

        #endregion

        /// <summary>
        /// Reassigns the current index to itself so the setter's selection rules run again after
        /// the label list changes.
        /// </summary>
        public void OutputLabelListEvtHandler()
        {
            SelectedOutputIndex = SelectedOutputIndex;
        }

        public void InputLabelListEvtHandler()
        {
            SelectedInputIndex = SelectedInputIndex;
        }
        /// <summary>
        /// perform the painting of crosspoints - this happens on ctrl/click drag
        /// </summary>
        public void MouseDragEvent(int outputIndex, int inputIndex, bool ctrlButtonUp = true, bool altButtonUp = true)
        {
            // When either index is -1, the cell selection is cleared and the drag markers are left
            // as they were.
            if (outputIndex == -1 || inputIndex == -1)
            {
                _configVM.ClearCellSelection();
                return;
            }
            
            // Check to see if this is a repeat event. This can occur if
            // a repeat mouse down message is sent to the server.
            if (_lastPaintInput == inputIndex && _lastPaintOutput == outputIndex)
                return;

            // Recording the cell before painting means repeated events for the same cell paint it
            // only once per visit.
            _lastPaintInput = inputIndex;
            _lastPaintOutput = outputIndex;

            // Ctrl released and Alt released adds or increments, Ctrl released with Alt held
            // pastes, and Ctrl held deletes whatever the state of Alt.
            if (ctrlButtonUp)
            {
                if (altButtonUp)
                    _configVM.HandlePaintDrag(HDLConfigVM.PaintMode.AddIncrement, inputIndex, outputIndex);
                else
                    _configVM.HandlePaintDrag(HDLConfigVM.PaintMode.Paste, inputIndex, outputIndex);
            }
            else
                _configVM.HandlePaintDrag(HDLConfigVM.PaintMode.Delete, inputIndex, outputIndex);

        }

      
        /// <summary>
        /// Right-button dragging always paints in paste-paint mode, with the same repeat check but
        /// no check for a -1 index.
        /// </summary>
        public void MouseRightDragEvent(int outputIndex, int inputIndex)
        {
            if (_lastPaintInput == inputIndex && _lastPaintOutput == outputIndex)
                return;

            _lastPaintInput = inputIndex;
            _lastPaintOutput = outputIndex;
            _configVM.HandlePaintDrag(HDLConfigVM.PaintMode.PaintPaste, inputIndex, outputIndex);
        }
    }
}
