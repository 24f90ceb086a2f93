/*
 * Drives an editable crosspoint matrix for one subroom. Input labels are rows (GridY), output
 * labels are columns (GridX), and each shown cell is a CompositeCrosspointVM taken from a recycled
 * pool. InitConfiguration builds the pool and the filtered, sorted labels, then
 * ScrollChangedHandler fills only the visible window from the active config; group cells are
 * aggregated through DetermineGroupCrosspointAttenAndVCType. Clicks, keys, drags and dialogs write
 * to _activeConfig first and then refresh cells through UpdateViewForCrosspointChange. With a
 * preset, the preset is edited and the audio configuration appears as background; without one, the
 * audio configuration is edited and stack changes arrive through StackCrosspointChangeHandler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using ViewModelSupport;
using Common.Properties;
using static Common.Utahsystem;
using Common.Dialogs;
using Common.Enumerations;
using ConsolePreferences.Properties;
using Resources = Common.Properties.Resources;
using Common.Helpers;

using TNMatrix.Interfaces;
using TNMatrix.View;

using Model;

using RoomRWrappers;

using RoutableType = RmrProtocol_V10.ERoutableType;
using LogicalComponentType = Common.Utahsystem.ELogicalComponentType;
using CrosspointType = Common.Utahsystem.CrosspointType;
using ViewableCrosspointType = Common.Utahsystem.ViewableCrosspointType;

using TNViewFilterProj.ViewModel;
using TNModelWrappers.Interfaces;
using TNModelWrappers;


namespace TNMatrix.ViewModel
{
    /// <summary>
    /// Holds one subroom's matrix state and implements ICrosspointManager;
    /// AttenutationChangeRequest hands this instance to SetAttenuation2DlgVM. Every grid method
    /// reads _inputLabels and _outputLabels by position, so they can be used only after
    /// InitConfiguration has built those lists.
    /// </summary>
    public class TNConfigVM : ViewModelBase, ICrosspointManager
    {
        #region Members

        /// <summary>
        /// None is a plain click. Delete and AddIncrement are handed to ProcessClickOnActiveCell,
        /// where Delete only ever clears cells and AddIncrement acts like a click except that it
        /// leaves mixed-attenuation group cells alone. Paste writes the Ctrl+C clipboard, and
        /// PaintPaste copies the first cell of a drag onto each later cell.
        /// </summary>
        public enum PaintMode { None, AddIncrement, Paste, Delete, PaintPaste };

        #region Delegates

        /// <summary>
        /// Raised with the row and column label names, the input row's routable type, and the row
        /// and column indices whenever the selection moves or the selected cell changes.
        /// ClearCellSelection raises it with empty names, a type cast from Int32.MaxValue and -1
        /// for both indices.
        /// </summary>
        public delegate void SelectedItemChangedDelegate(string inputChannelName, string outputChannelName, RoutableType inputRoutableType, int inputIndex, int outputIndex);
        public event SelectedItemChangedDelegate SelectedItemChanged;

        public delegate void VisibleCellsAddedDelegate();
        public event VisibleCellsAddedDelegate VisibleCellsAdded;

        #endregion

        #region Constants

        /// <summary>
        /// Attenuation given to freshly pooled cells and used as the starting value before a saved
        /// attenuation is looked up. A microphone cell also gets it back when it cycles from
        /// PreAEC, override or disabled to empty.
        /// </summary>
        private const string ATTEN_DEFAULT = "0";
        /// <summary>
        /// Attenuation written to prohibited cells, and returned by the aggregate helpers whenever
        /// no single value applies to a group cell.
        /// </summary>
        private const string ATTEN_EMPTY = "";
        /// <summary>
        /// Number of cell view models that InitConfiguration creates up front;
        /// GetCrosspointFromGrid tops the pool up in batches when it runs low.
        /// </summary>
        private const int INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT = 1400;
        /// <summary>
        /// Marks an unset selection coordinate. ScrollChangedHandler also uses it as the start of a
        /// row or column range to mean there is nothing to add or remove.
        /// </summary>
        private const int NO_CELL_SELECTED = -1;
        private const int REMOVE_NO_CROSSPOINTS = -1;
        private const int ADD_NO_CROSSPOINTS = -1;

        #endregion

        #region Private Members

        /// <summary>
        /// Supplies device stack order, the device order indices used to sort labels, and the
        /// hardware address strings shown in label text.
        /// </summary>
        private Kernel _kernel;
        /// <summary>
        /// Cast to TNRunValuesKernelWrapper only in control mode, where it receives the running
        /// configuration and reports processed group commands.
        /// </summary>
        private readonly ITNKernelWrapper _kernelWrapper;
        /// <summary>
        /// Source of logical components, device resources, groups and routable objects; lookups are
        /// scoped to _subroomID.
        /// </summary>
        private PhysicalRoom _physicalRoom;
        private readonly uint _subroomID;
        /// <summary>
        /// The configuration every edit is written to: the audio configuration when no preset was
        /// given, otherwise the preset.
        /// </summary>
        private Config _activeConfig;
        private readonly Preset _preset;
        /// <summary>
        /// Set only in preset mode. Background cells take their EmptyVCType and
        /// BackgroundAttenuation from it.
        /// </summary>
        private AudioConfiguration _backgroundAudioConfig;
        /// <summary>
        /// True when the audio configuration is edited directly. It selects the plain viewable
        /// types; false selects the Copied variants and shows model Unavailable as
        /// DisabledCrosspoint.
        /// </summary>
        private readonly bool _isAudioConfigMatrixMode;
        /// <summary>
        /// Decides which routable kinds, devices, Dante connectors, groups and group members get
        /// labels. It is replaced through ActiveViewFilter, which rebuilds the matrix.
        /// </summary>
        private TNViewFilter _activeViewFilter;
        /// <summary>
        /// Pool of idle cell view models. Cells leave it when they enter VisibleCrosspoints and
        /// return after SetToDefault, so scrolling reuses objects instead of allocating new ones.
        /// </summary>
        private Queue<CompositeCrosspointVM> _crosspointVMQueue;
        /// <summary>
        /// Cells currently shown. GetCrosspointFromGrid finds them by GridX and GridY with
        /// SingleOrDefault, so no two view models may hold the same coordinate, or lookups throw.
        /// </summary>
        private ObservableCollection<CompositeCrosspointVM> _visibleCrosspoints;
        /// <summary>
        /// Row labels sorted by SortByLabels; each label's Index equals its position in the list,
        /// which is the GridY of its cells.
        /// </summary>
        private List<MatrixLabelVM> _inputLabels;
        /// <summary>
        /// Column labels sorted the same way; each label's Index is its position and the GridX of
        /// its cells.
        /// </summary>
        private List<MatrixLabelVM> _outputLabels;
        /// <summary>
        /// Holds at most one offset: the number of group labels at the moment they were added,
        /// which marks where the group columns end.
        /// </summary>
        private List<int> _vertSeparatorOffsets;
        /// <summary>
        /// Same as the vertical list, but for the group rows among the inputs.
        /// </summary>
        private List<int> _horizontalSeparatorOffsets;
        /// <summary>
        /// When true, cells also carry the background configuration's type and attenuation, and a
        /// group cell is dropped only if both layers are empty.
        /// </summary>
        private bool _showBackgroundCrosspoints;

        /// <summary>
        /// True when the subroom has any groups, whatever the ShowGroups filter says.
        /// </summary>
        private bool _matrixHasGroups;
        /// <summary>
        /// When true, the running configuration is registered with the kernel wrapper and processed
        /// group commands trigger a refresh.
        /// </summary>
        private readonly bool _controlMode;

        /// <summary>
        /// The visible window is inclusive on all four sides, with columns in X and rows in Y.
        /// Right and bottom start at 1, so the first ScrollChangedHandler call with all-zero
        /// arguments misses the early-out and takes the loading path.
        /// </summary>
        private int _visibleLeftX = 0;
        private int _visibleRightX = 1;
        private int _visibleTopY = 0;
        private int _visibleBottomY = 1;

        /// <summary>
        /// Selected cell coordinates, both NO_CELL_SELECTED when nothing is selected. They are grid
        /// indices, so they survive scrolling even after the cell's view model has gone back to the
        /// pool.
        /// </summary>
        private int _selectedGridX = NO_CELL_SELECTED;
        private int _selectedGridY = NO_CELL_SELECTED;

        /// <summary>
        /// Clipboard filled by Ctrl+C. _copiedCptSet stays false until the first copy, so Ctrl+V
        /// and Paste drags do nothing before then.
        /// </summary>
        private bool _copiedCptSet = false;
        private ViewableCrosspointType _copiedCptType = ViewableCrosspointType.FixedGainCrosspoint;
        private string _copiedCptAtten = ATTEN_DEFAULT;
        private bool _copiedCptIsMuted = false;

        /// <summary>
        /// Paint-paste source captured from the first usable cell of a PaintPaste drag.
        /// _paintPasteMode stays true until ExitPaintPasteMode, so each later cell of the drag
        /// receives these values.
        /// </summary>
        private bool _paintPasteMode = false;
        private ViewableCrosspointType _paintPasteCptType = ViewableCrosspointType.FixedGainCrosspoint;
        private string _paintPasteCptAtten = ATTEN_DEFAULT;
        private bool _paintPasteCptIsMuted = false;

        /// <summary>
        /// Read by SortByLabels for labels of equal rank. Changing it through MatrixSortOrder does
        /// not re-sort labels that already exist.
        /// </summary>
        EChannelSortBy _matrixSortOrder = Settings.Default.DefaultChannelSortOrder;

        /// <summary>
        /// Non-null only while the modal attenuation dialog is open, so
        /// StackCrosspointChangeHandler can push incoming changes into it.
        /// </summary>
        private SetAttenuation2Dlg _attenDlg;

        public int DebugInstanceCounter = 0;

        #endregion

        #region MiniMatrix Members

        /// <summary>
        /// Mini-matrix scope; all three lists are null in full mode. In mini mode HasCrosspoints,
        /// DeleteAllCrosspoints and StackCrosspointChangeHandler read all three lists, so none of
        /// them may be null then.
        /// </summary>
        private List<uint> _miniMatrixInputChannelIDs;
        private List<uint> _miniMatrixOutputChannelIDs;
        private List<uint> _miniMatrixDeviceResourceIDs;
        /// <summary>
        /// True when input IDs or device resource IDs were passed; output IDs alone do not turn it
        /// on.
        /// </summary>
        private readonly bool _miniMatrixMode;
        /// <summary>
        /// When false, faders and processing blocks appear only as rows, and HasCrosspoints leaves
        /// device resources out of the output IDs.
        /// </summary>
        private readonly bool _includeDevResourcesAsOutputs;
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the inputs and picks the editing mode, but builds no grid: InitConfiguration must
        /// run before any cell, key or scroll method. Passing a preset makes the preset the edited
        /// config and the audio configuration its background.
        /// </summary>
        public TNConfigVM(Kernel kernel, ITNKernelWrapper kernelWrapper, TNViewFilter vf, PhysicalRoom physicalRoom, uint subroomID, AudioConfiguration ac, bool controlMode = false,
            List<uint> inputIDs = null, List<uint> outputIDs = null, List<uint> devResourceIDs = null, bool includeDevResourcesAsOutputs = true, Preset preset = null)
        {
            _miniMatrixMode = inputIDs != null || devResourceIDs != null;
            
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;

            _activeViewFilter = vf;

            _physicalRoom = physicalRoom;
            _subroomID = subroomID;
            
            _preset = preset;

            _controlMode = controlMode;

            _miniMatrixInputChannelIDs = inputIDs;
            _miniMatrixOutputChannelIDs = outputIDs;
            _miniMatrixDeviceResourceIDs = devResourceIDs;
            
            _includeDevResourcesAsOutputs = includeDevResourcesAsOutputs;

            if (_preset == null)
            {
                _activeConfig = ac;
                _backgroundAudioConfig = null;
                _isAudioConfigMatrixMode = true;
                _showBackgroundCrosspoints = false;

                // Both casts throw InvalidCastException if the wrapper is not a
                // TNRunValuesKernelWrapper. Dispose removes the subscription under the same
                // control-mode check.
                if (controlMode)
                {
                    ((TNRunValuesKernelWrapper)_kernelWrapper).SetRunningConfig((AudioConfiguration)_activeConfig);
                    ((TNRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt += GroupCommandProcessedHandler;
                }

                // Only the directly edited audio configuration reports stack changes here, so
                // StackCrosspointChangeHandler always runs with _isAudioConfigMatrixMode true.
                _activeConfig.CrosspointChangedFromStack += StackCrosspointChangeHandler;
            }
            else
            {
                // In preset mode background crosspoints are shown from the start, and newly filled
                // cells use the Copied viewable types.
                _activeConfig = _preset;
                _backgroundAudioConfig = ac;
                _isAudioConfigMatrixMode = false;
                _showBackgroundCrosspoints = true;
            }
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// Unregisters from the kernel wrapper and the config, then empties the pool and the bound
        /// collections. It expects InitConfiguration to have run, because the pool and collections
        /// are cleared without a null check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var wAudioConfig = _kernelWrapper as TNRunValuesKernelWrapper;
                if (wAudioConfig != null)
                    wAudioConfig.ReleaseRunningConfig((AudioConfiguration)_activeConfig);

                // In preset mode this handler was never added; removing a handler that was never
                // subscribed from a C# event has no effect.
                if (_activeConfig != null)
                    _activeConfig.CrosspointChangedFromStack -= StackCrosspointChangeHandler;

                if (_kernelWrapper != null)
                    if (_controlMode)
                        ((TNRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt -= GroupCommandProcessedHandler;

                _crosspointVMQueue.Clear();
                _crosspointVMQueue = null;

                // The bound collections are cleared on the UI thread through the dispatcher.
                // Without a running Application they are not cleared, and only the references are
                // dropped.
                if (Application.Current != null)
                    Application.Current.Dispatcher.Invoke(() =>
                                                              {
                                                                  _visibleCrosspoints.Clear();
                                                                  _inputLabels.Clear();
                                                                  _outputLabels.Clear();
                                                              });

                _visibleCrosspoints = null;

                _inputLabels = null;
                _outputLabels = null;
            }

            base.Dispose(disposing);
        }

        ~TNConfigVM()
        {

        }

        #endregion Destructors

        #region Properties

        /// <summary>
        /// Setting a filter rebuilds everything. DisposeOfMatrix empties the old labels and cells,
        /// and the selection is reset so old indices cannot point into the new labels.
        /// InitConfiguration then creates new collection instances, so bindings must read
        /// VisibleCrosspoints, InputLabels and OutputLabels again.
        /// </summary>
        public TNViewFilter ActiveViewFilter
        {
            get { return _activeViewFilter; }
            set
            {
                DisposeOfMatrix();
                _selectedGridX = NO_CELL_SELECTED;
                _selectedGridY = NO_CELL_SELECTED;
                _activeViewFilter = value;
                InitConfiguration();
            }
        }

        /// <summary>
        /// Only a real change does any work. ScrollChangedHandler with default arguments takes the
        /// loading path and rebuilds every cell in the window, with or without background data.
        /// </summary>
        public bool ShowBackgroundCrosspoints
        {
            set
            {
                if (value != _showBackgroundCrosspoints)
                {
                    _showBackgroundCrosspoints = value;
                    ScrollChangedHandler();
                }
            }
            get { return _showBackgroundCrosspoints; }
        }

        /// <summary>
        /// Holds only cells that have something to show, plus the selected cell; empty cells are
        /// left out and their view models wait in the pool.
        /// </summary>
        public ObservableCollection<CompositeCrosspointVM> VisibleCrosspoints
        {
            get { return _visibleCrosspoints; }
        }

        public List<MatrixLabelVM> InputLabels
        {
            get { return _inputLabels; }
        }

        public List<MatrixLabelVM> OutputLabels
        {
            get { return _outputLabels; }
        }

        #endregion Properties

        #region Internal Properties

        #region Commands

        /// <summary>
        /// Arguments are (output, input), as for GetCrosspointFromGrid. For an empty cell, a pooled
        /// view model is added to VisibleCrosspoints as a side effect.
        /// </summary>
        public CompositeCrosspointVM GetCompositeCrosspoint(int selectedOutputItemIndex, int selectedInputItemIndex)
        {
            return GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex, true);
        }

        /// <summary>
        /// The parameters come input first but are passed to GetCrosspointFromGrid output first.
        /// The view model is changed first; UpdateModelAndView then writes it to the config and
        /// refreshes the view.
        /// </summary>
        public void UpdateCompositeCrosspointAttenuation(int selectedInputItemIndex, int selectedOutputItemIndex, string newAttenuation)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex, true);

            if (cpVM != null)
            {
                cpVM.Attenuation = newAttenuation;
                UpdateModelAndView(cpVM);
            }
        }

        /// <summary>
        /// Same flow as the attenuation update, for the mute flag alone.
        /// </summary>
        public void UpdateCompositeCrosspointIsMuted(int selectedInputItemIndex, int selectedOutputItemIndex, bool isMuted)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex, true);

            if (cpVM != null)
            {
                cpVM.IsMuted = isMuted;
                UpdateModelAndView(cpVM);
            }
        }

        /// <summary>
        /// Maps the model type to its plain viewable type, even in preset mode. None, Unavailable
        /// or any other type returns without touching the cell.
        /// </summary>
        public void UpdateCompositeCrosspointType(int selectedInputItemIndex, int selectedOutputItemIndex, CrosspointType crosspointType)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex, true);

            if (cpVM != null)
            {
                ViewableCrosspointType vcpType = ViewableCrosspointType.UnavailableCrosspoint;
                switch (crosspointType)
                {
                    case Common.Utahsystem.CrosspointType.Crosspoint:
                        vcpType = ViewableCrosspointType.FixedGainCrosspoint;
                        break;
                    case Common.Utahsystem.CrosspointType.Gated:
                        vcpType = ViewableCrosspointType.GatedMicCrosspoint;
                        break;
                    case Common.Utahsystem.CrosspointType.NonGated:
                        vcpType = ViewableCrosspointType.NonGatedMicCrosspoint;
                        break;
                    case Common.Utahsystem.CrosspointType.PreAEC:
                        vcpType = ViewableCrosspointType.PreAecCrosspoint;
                        break;
                    default:
                        return;
                }

                cpVM.VCType = vcpType;
                UpdateModelAndView(cpVM);
            }
        }

        /// <summary>
        /// The config is updated before the view, because UpdateViewForCrosspointChange recomputes
        /// group cells from _activeConfig; in the reverse order the view would show the old state.
        /// </summary>
        private void UpdateModelAndView(CompositeCrosspointVM cpt)
        {
            UpdateModelCrosspoints(cpt);
            UpdateViewForCrosspointChange(cpt);
        }

        #endregion Commands

        #endregion Interal Properties

        #region Internal Methods

        /// <summary>
        /// Does nothing when no cell is selected, so listeners are not told about a selection
        /// change that did not happen.
        /// </summary>
        public void ClearCellSelection()
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
            {
                return;
            }

            UpdateSelectedCrosspoint(null);
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged("", "", (RoutableType)Int32.MaxValue, NO_CELL_SELECTED, NO_CELL_SELECTED);
            }

            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Only stores the value. Labels keep their order until GetFilteredLabels runs again, for
        /// example through the ActiveViewFilter setter.
        /// </summary>
        internal EChannelSortBy MatrixSortOrder
        {
            set
            {
                if (value != _matrixSortOrder)
                    _matrixSortOrder = value;
            }
        }

        #endregion Internal Methods

        #region Virtual Methods

        /// <summary>
        /// Empties the labels, the pool and the visible cells; InitConfiguration must run again
        /// before the grid is used.
        /// </summary>
        protected void OnDispose()
        {
            DisposeOfMatrix();
        }

        /// <summary>
        /// Refills the pool with INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT idle cells and rebuilds the
        /// labels. When there are no labels at all it stops before filling the grid or clearing the
        /// selection. It returns false on both paths.
        /// </summary>
        public bool InitConfiguration()
        {
            // set up the initial pool of cross point VMs
            _inputLabels = new List<MatrixLabelVM>();
            _outputLabels = new List<MatrixLabelVM>();
            _visibleCrosspoints = new ObservableCollection<CompositeCrosspointVM>();

            _crosspointVMQueue = new Queue<CompositeCrosspointVM>();

            for (int i = 0; i < INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT; ++i)
            {
                _crosspointVMQueue.Enqueue(new CompositeCrosspointVM(0, 0, 0, _isAudioConfigMatrixMode, false, ATTEN_DEFAULT));
            }

            // A missing filter is replaced by a default TNViewFilter, so later code can read its
            // flags without null checks.
            if (_activeViewFilter == null)
                _activeViewFilter = new TNViewFilter();

            bool pollCrosspoints = false;
            if (!GetFilteredLabels())
            {
                return pollCrosspoints;
            }
            // InitMatrix fills the visible window, and then any previous selection is dropped so
            // no stale coordinates remain.
            InitMatrix();
            UpdateSelectedCrosspoint(null);

            return pollCrosspoints;
        }

        #endregion Virtual Methods

        #region Command Handlers

        /// <summary>
        /// A first click on any cell only selects it. A second left click on the selected cell
        /// cycles its type through ProcessClickOnActiveCell; a second right click opens the
        /// attenuation dialog. Prohibited cells ignore both buttons.
        /// </summary>
        public void HandleCellClick(bool isLeftClick, int outIndex, int inIndex)
        {
            // The cell is created from the pool if it has no view model yet, so empty cells can be
            // clicked too.
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex, true);

            ViewableCrosspointType vcptype = cpVM.UnselVCType;

            if (cpVM.UnselVCType == ViewableCrosspointType.ProhibitedCrosspoint)
            {
                return;
            }

            if (isLeftClick)
            {
                if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                {
                    ProcessClickOnInactiveCell(cpVM);
                    return;
                }
                
                ProcessClickOnActiveCell(cpVM);
            }
            else
            {
                if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                {
                    ProcessClickOnInactiveCell(cpVM);
                    return;
                }
                AttenutationChangeRequest(cpVM);
            }
        }

        /// <summary>
        /// Applies one dialog's settings to every cell in the inclusive rectangle of rows
        /// inputStart..inputEnd and columns outputStart..outputEnd. Every row must share a routing
        /// category, and the dialog is prefilled from the top-left cell.
        /// </summary>
        public void HandleMultiChangeRequest(int inputStart, int inputEnd, int outputStart, int outputEnd)
        {
            // Only a start beyond the label count aborts; a start equal to the count is pulled
            // back onto the last row below.
            if (_inputLabels.Count < inputStart)
                return;

            // The category is read at inputStart, pulled back onto the last label when it equals
            // _inputLabels.Count.
            int inputCategory = GetRoutingCategory(_inputLabels[Math.Min(inputStart, _inputLabels.Count - 1)].RoutableType);

            // Indices one past the end, as a drag beyond the last label produces, are pulled back
            // by one. For example, with 10 input labels an inputEnd of 10 becomes 9.
            if (inputStart >= _inputLabels.Count)
                inputStart--;
            if (inputEnd >= _inputLabels.Count)
                inputEnd--;
            if (outputStart >= _outputLabels.Count)
                outputStart--;
            if (outputEnd >= _outputLabels.Count)
                outputEnd--;

            // Each further row must have the start row's category. For example, a Microphone row
            // (category 1) followed by a StandardMicrophone row (category 2) shows a warning and
            // changes nothing.
            if (inputStart != inputEnd)
            {
                for (int i = inputStart + 1; i <= inputEnd; ++i)
                {
                    if (inputCategory != GetRoutingCategory(_inputLabels[i].RoutableType))
                    {
                        C1MessageBox.Show(Properties.Resources.IncompatibleInputTypesInSelection,
                            Properties.Resources.IncompatibleRoutingTypes, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
            }
            decimal attenDecimal = 6;

            var dlg = new SetMultipleCrosspointsDlg(attenDecimal, false, inputCategory);
            
            // Only a top-left cell with a real crosspoint type prefills attenuation, mute and
            // type; any other cell leaves the dialog's defaults.
            var newCp = this.GetCompositeCrosspoint(outputStart, inputStart);
            if (newCp.UnselVCType == ViewableCrosspointType.FixedGainCrosspoint ||
                newCp.UnselVCType == ViewableCrosspointType.GatedMicCrosspoint ||
                newCp.UnselVCType == ViewableCrosspointType.NonGatedMicCrosspoint ||
                newCp.UnselVCType == ViewableCrosspointType.PreAecCrosspoint)
            {
                // Convert.ToDecimal throws on text that is not a number, such as the
                // mixed-attenuation symbol, and the catch then falls back to 0.
                try
                {
                    dlg.NewAttenuation = Convert.ToDecimal(newCp.Attenuation);
                }
                catch (Exception)
                {
                    dlg.NewAttenuation = 0;
                }
                dlg.IsMuted = newCp.IsMuted;

                switch (newCp.UnselVCType)
                {
                    case ViewableCrosspointType.FixedGainCrosspoint:
                        dlg.SelectedCrosspointType = Properties.Resources.MatrixLegCrosspoint;
                        break;
                    case ViewableCrosspointType.GatedMicCrosspoint:
                        dlg.SelectedCrosspointType = Properties.Resources.MatrixLegGated;
                        break;
                    case ViewableCrosspointType.NonGatedMicCrosspoint:
                        dlg.SelectedCrosspointType = Properties.Resources.MatrixLegNonGated;
                        break;
                    case ViewableCrosspointType.PreAecCrosspoint:
                        dlg.SelectedCrosspointType = Properties.Resources.MatrixLegPreAEC;
                        break;
                }

                dlg.UpdateLayout();
            }

            // The dialog is modal and owned by the main window; nothing changes unless it returns
            // true.
            dlg.Owner = Application.Current.MainWindow;
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                // The chosen decimal is kept as text, the form crosspoint attenuations use
                // throughout this class.
                string newAttenuation = dlg.NewAttenuation.ToString();
                bool isMuted = dlg.IsMuted;
                CrosspointType newVCType = CrosspointType.None;


                dlg.Close();
                // The dialog's choice is matched against the strings it offers. None leaves
                // newVCType at None, which deletes across the selection.
                if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegCrosspoint)
                    newVCType = CrosspointType.Crosspoint;
                else if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegGated)
                    newVCType = CrosspointType.Gated;
                else if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegNonGated)
                    newVCType = CrosspointType.NonGated;
                else if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegPreAEC)
                    newVCType = CrosspointType.PreAEC;

                // Cells are visited row by row. Each fetch may take a view model from the pool,
                // and the whole window is rebuilt at the end.
                for (int i = inputStart; i <= inputEnd; ++i)
                {
                    for (int j = outputStart; j <= outputEnd; ++j)
                    {
                        var newCpt = this.GetCompositeCrosspoint(j, i);
                        // Deleting goes through ProcessClickOnActiveCell in Delete mode. That
                        // leaves empty and mixed-attenuation group cells untouched and clears
                        // filled cells, saving a fixed-gain cell's attenuation first.
                        if (newVCType == CrosspointType.None)
                        {
                            this.ProcessClickOnActiveCell(newCpt, PaintMode.Delete);
                        }
                        else
                        {
                            // Prohibited cells are skipped whatever the dialog chose.
                            if (newCpt.UnselVCType != ViewableCrosspointType.ProhibitedCrosspoint)
                            {
                                // A group cell first gets crosspoints added for every member pair
                                // with an empty attenuation; UpdateModelCrosspoints below then
                                // writes the attenuation and mute to them.
                                if (_inputLabels[newCpt.GridY].IsGroupLabel || _outputLabels[newCpt.GridX].IsGroupLabel)
                                {
                                    newCpt.Attenuation = newAttenuation;
                                    newCpt.IsMuted = isMuted;
                                    newCpt.VCType = TranslateCPTypeToVCPType(newVCType);
                                    SetGroupCrosspoints(newCpt);
                                }
                                else
                                {
                                    // An empty single cell gets its crosspoint added with the
                                    // chosen values; a filled cell only has its view model changed
                                    // before the update.
                                    if (newCpt.UnselVCType == ViewableCrosspointType.UnavailableCrosspoint)
                                    {
                                        _activeConfig.AddCrosspoint(_inputLabels[newCpt.GridY].RoutableComponentID,
                                         _inputLabels[newCpt.GridY].RoutableType, _outputLabels[newCpt.GridX].RoutableComponentID,
                                         _outputLabels[newCpt.GridX].RoutableType, newAttenuation, isMuted,
                                         newVCType, true);
                                    }

                                    newCpt.IsMuted = isMuted;
                                    newCpt.VCType = TranslateCPTypeToVCPType(newVCType);
                                    newCpt.Attenuation = newAttenuation;
                                }
                                UpdateModelCrosspoints(newCpt);
                            }
                        }
                    }
                }
                // A busy cursor is set, and ScrollChangedHandler with default arguments rebuilds
                // the window so group aggregates reflect all the edits.
                UIServices.SetBusyState();
                this.ScrollChangedHandler();
            }
        }

        public void HandleKeyDown(Key keyPressed, ModifierKeyType modKey)
        {
        }

        /// <summary>
        /// Arrow keys and Tab move the selection one cell and stop at the edges. Space cycles the
        /// selected cell, Ctrl+C copies it and Ctrl+V pastes onto it. X and Delete leave x and y
        /// unchanged, so the tail only announces the current selection again. Every other key
        /// returns, and nothing happens without a selection.
        /// </summary>
        public void HandleKeyUp(Key keyPressed, ModifierKeyType modKey)
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
            {
                return;
            }
            int x = _selectedGridX;
            int y = _selectedGridY;

            if (modKey == ModifierKeyType.Shift && keyPressed == Key.Return)
            {
                return; // ignore this key if Shift+Enter is down; we don't want to process the Enter secondarily below
            }
            if (modKey == ModifierKeyType.Shift && keyPressed == Key.Tab)
                keyPressed = Key.Left; // Precisely one column left and might cause left-scroll.

            switch (keyPressed)
            {
                case Key.Left:
                    {
                        // Each move is checked against the grid edge so the selection never leaves
                        // the label range; for example, column 0 ignores Left and Shift+Tab.
                        if (_selectedGridX == 0)
                            return;
                        x--;
                    }
                    break;
                case Key.Up:
                    {
                        if (_selectedGridY == 0)
                            return;
                        y--;
                    }
                    break;
                case Key.Tab:
                case Key.Right:
                    {
                        // The last column is _outputLabels.Count - 1; Tab and Right stop there
                        // instead of wrapping.
                        if (_selectedGridX == _outputLabels.Count - 1)
                            return;
                        x++;
                    }
                    break;
                case Key.Down:
                    {
                        if (_selectedGridY == _inputLabels.Count - 1)
                            return;
                        y++;
                    }
                    break;
                case Key.Space:
                    {
                        // Acts like a second left click on the selected cell.
                        ProcessClickOnActiveCell();
                        return;
                    }
                // Digit, minus and decimal keys end here without changing the selection or the
                // cell.
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                case Key.Subtract:
                case Key.Decimal:
                    return;
                case Key.C:
                    {
                        // Ctrl+C records the selected cell's type, attenuation and mute. The
                        // listed types are stored as they are. Any other type, such as a
                        // prohibited, noise-suppressor or override cell, is stored as
                        // UnavailableCrosspoint, so pasting it deletes the target.
                        if (modKey == ModifierKeyType.Control && _selectedGridX!=NO_CELL_SELECTED && _selectedGridY!=NO_CELL_SELECTED)
                        {
                            CompositeCrosspointVM copiedCpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);

                            switch (copiedCpVM.UnselVCType)
                            {
                                case ViewableCrosspointType.FixedGainCrosspoint:
                                    _copiedCptType = ViewableCrosspointType.FixedGainCrosspoint;
                                    break;
                                case ViewableCrosspointType.DisabledCrosspoint:
                                    _copiedCptType = ViewableCrosspointType.DisabledCrosspoint;
                                    break;
                                case ViewableCrosspointType.FixedGainCrosspointCopied:
                                    _copiedCptType = ViewableCrosspointType.FixedGainCrosspointCopied;
                                    break;
                                case ViewableCrosspointType.GatedMicCrosspoint:
                                    _copiedCptType = ViewableCrosspointType.GatedMicCrosspoint;
                                    break;
                                case ViewableCrosspointType.NonGatedMicCrosspoint:
                                    _copiedCptType = ViewableCrosspointType.NonGatedMicCrosspoint;
                                    break;
                                case ViewableCrosspointType.PreAecCrosspoint:
                                    _copiedCptType = ViewableCrosspointType.PreAecCrosspoint;
                                    break;
                                case ViewableCrosspointType.GatedMicCrosspointCopied:
                                    _copiedCptType = ViewableCrosspointType.GatedMicCrosspointCopied;
                                    break;
                                case ViewableCrosspointType.NonGatedMicCrosspointCopied:
                                    _copiedCptType = ViewableCrosspointType.NonGatedMicCrosspointCopied;
                                    break;
                                case ViewableCrosspointType.PreAecCrosspointCopied:
                                    _copiedCptType = ViewableCrosspointType.PreAecCrosspointCopied;
                                    break;
                                case ViewableCrosspointType.UnavailableCrosspoint:
                                    _copiedCptType = ViewableCrosspointType.UnavailableCrosspoint;
                                    break;
                                default:
                                    {
                                        _copiedCptType = ViewableCrosspointType.UnavailableCrosspoint;
                                    }
                                    break;
                            }

                            _copiedCptAtten = copiedCpVM.Attenuation;
                            _copiedCptIsMuted = copiedCpVM.IsMuted;
                            _copiedCptSet = true;
                        }

                        return;
                    }
                case Key.V:
                    {
                        // Ctrl+V pastes only after something was copied; PasteCrosspoint checks
                        // whether the copied type suits the target row.
                        if (modKey == ModifierKeyType.Control && _copiedCptSet)
                        {
                            CompositeCrosspointVM pasteCpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);
                            if (pasteCpVM != null)
                                PasteCrosspoint(pasteCpVM);
                        }

                        return;
                    }
                // These two keys fall through to the tail with x and y unchanged.
                case Key.X:
                case Key.Delete:
                    break;
                // Keys with no matrix action; they and the default case return without touching
                // the selection.
                case Key.W:
                case Key.Y:
                case Key.Z:
                case Key.LWin:
                case Key.RWin:
                case Key.Apps:
                case Key.Sleep:
                case Key.Multiply:
                case Key.Add:
                case Key.Separator:
                case Key.F1:
                case Key.F2:
                case Key.F3:
                case Key.F4:
                case Key.F5:
                case Key.F6:
                case Key.F7:
                case Key.F8:
                case Key.F9:
                case Key.F10:
                case Key.F11:
                case Key.F12:
                case Key.F13:
                case Key.F14:
                case Key.F15:
                case Key.F16:
                case Key.F17:
                case Key.F18:
                case Key.F19:
                case Key.F20:
                case Key.F21:
                case Key.F22:
                case Key.F23:
                case Key.F24:
                case Key.PageDown:
                case Key.PageUp:
                case Key.Escape:
                case Key.Enter:
                case Key.Home:
                case Key.End:
                case Key.Back:
                    return;
                default:
                    return;
            }
            // Moves the selection to the new cell, creating its view model if the cell was empty,
            // and announces it.
            CompositeCrosspointVM newCompCpt = GetCrosspointFromGrid(x, y, true);
            ProcessClickOnInactiveCell(newCompCpt);
        }

        /// <summary>
        /// In full mode any crosspoint in the config counts. In mini mode only crosspoints between
        /// the listed IDs count; device resources are always among the inputs, and among the
        /// outputs only when _includeDevResourcesAsOutputs is set.
        /// </summary>
        public bool HasCrosspoints()
        {
            if (!_miniMatrixMode)
                return _activeConfig.GetAllCrosspoints().Count > 0;

            List<uint> inputIDList = new List<uint>(_miniMatrixInputChannelIDs);
            inputIDList.AddRange(_miniMatrixDeviceResourceIDs);
            List<uint> outputIDList = new List<uint>(_miniMatrixOutputChannelIDs);
            if (_includeDevResourcesAsOutputs)
                outputIDList.AddRange(_miniMatrixDeviceResourceIDs);

            return _activeConfig.GetAllCrosspoints(inputIDList, outputIDList).Count > 0;
        }

        public bool HasGroups()
        {
            return _matrixHasGroups;
        }

        /// <summary>
        /// The offsets come from GetFilteredLabels; with groups hidden, or in mini mode, the list
        /// is empty.
        /// </summary>
        public List<int> GetVerticalSectionSeparators()
        {
            return _vertSeparatorOffsets;
        }

        public List<int> GetHorizontalSectionSeparators()
        {
            return _horizontalSeparatorOffsets;
        }

        /// <summary>
        /// Ends the current paint-paste, so the next PaintPaste drag captures a new source cell.
        /// </summary>
        public void ExitPaintPasteMode()
        {
            _paintPasteMode = false;
        }

        /// <summary>
        /// Called for each cell a drag passes over. Negative indices are ignored, and indices one
        /// past the end are pulled back onto the last label. The selection is cleared, prohibited
        /// cells are skipped, and group cells set a busy cursor because they touch many
        /// crosspoints.
        /// </summary>
        public void HandlePaintDrag(PaintMode paintMode, int inIndex, int outIndex)
        {
            if (inIndex < 0 || outIndex < 0)
                return;

            if (inIndex >= _inputLabels.Count)
                inIndex--;
            if (outIndex >= _outputLabels.Count)
                outIndex--;

            ClearCellSelection();

            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex, true);

            if (cpVM.UnselVCType == ViewableCrosspointType.ProhibitedCrosspoint)
            {
                return;
            }

            if (_outputLabels[cpVM.GridX].IsGroupLabel || _inputLabels[cpVM.GridY].IsGroupLabel)
                UIServices.SetBusyState();

            // In PaintPaste the first cell only becomes the source and stays unchanged; each later
            // cell receives the source through PasteCrosspoint.
            if (paintMode == PaintMode.PaintPaste)
            {
                if (!_paintPasteMode)
                {
                    // the first cell of the drag supplies the crosspoint to paint
                    if (cpVM.UnselVCType == ViewableCrosspointType.ProhibitedCrosspoint ||
                        cpVM.UnselVCType == ViewableCrosspointType.NoiseSuppressorForGated ||
                        cpVM.UnselVCType == ViewableCrosspointType.NoiseSuppressorForNonGated ||
                        cpVM.UnselVCType == ViewableCrosspointType.UnavailableOverrideCrosspoint ||
                        cpVM.Attenuation == Resources.MixedAttenuationSymbol)
                    {
                        // A source that cannot be pasted, including a mixed-attenuation group
                        // cell, leaves paint-paste off, so the next cell of the drag is tried as
                        // the source instead.
                        return;
                    }

                    _paintPasteMode = true;
                    _paintPasteCptType = cpVM.UnselVCType;
                    _paintPasteCptAtten = cpVM.Attenuation;
                    _paintPasteCptIsMuted = cpVM.IsMuted;
                    return;
                }

                PasteCrosspoint(cpVM, true);
                return;
            }

            // AddIncrement, Delete and None act like a click on the cell.
            if (paintMode != PaintMode.Paste)
            {
                ProcessClickOnActiveCell(cpVM, paintMode);
                return;
            }

            // Paste does nothing until Ctrl+C has filled the clipboard.
            if (_copiedCptSet)
                PasteCrosspoint(cpVM);
        }

        #endregion Public Methods

        #region Private Methods
        
        /// <summary>
        /// Finds a cell by (output column, input row) with a linear search of the visible cells.
        /// When it is missing and createIfMissing is true, a pooled view model is placed at that
        /// position and added to VisibleCrosspoints; with false the result is null.
        /// </summary>
        private CompositeCrosspointVM GetCrosspointFromGrid(int outIndex, int inIndex, bool createIfMissing = true)
        {
            CompositeCrosspointVM cpVM = null;

            cpVM = (from visCpt in _visibleCrosspoints
                    where visCpt.GridX == outIndex &&
                          visCpt.GridY == inIndex
                    select visCpt).SingleOrDefault();
            if (cpVM == null && createIfMissing)
            {
                // When fewer than 1200 idle view models remain, 1500 are added before dequeuing.
                // For example, 1199 grows to 2699, one is taken, and 2698 stay idle.
                if (_crosspointVMQueue.Count < 1200)
                {
                    for (int i = 0; i < 1500; ++i)
                    {
                        _crosspointVMQueue.Enqueue(new CompositeCrosspointVM(0, 0, 0, _isAudioConfigMatrixMode, false, ATTEN_DEFAULT));
                    }
                }

                cpVM = _crosspointVMQueue.Dequeue();
                cpVM.GridX = outIndex;
                cpVM.GridY = inIndex;

                _visibleCrosspoints.Add(cpVM);
            }
            return cpVM;
        }

        /// <summary>
        /// A view model that is not in VisibleCrosspoints is ignored, so removing it twice cannot
        /// put it into the pool twice.
        /// </summary>
        private void RemoveVisibleCrosspoint(CompositeCrosspointVM visCpt)
        {
            if (_visibleCrosspoints.Contains(visCpt))
            {
                visCpt.SetToDefault();
                _visibleCrosspoints.Remove(visCpt);
                _crosspointVMQueue.Enqueue(visCpt);
            }
        }

        /// <summary>
        /// Every cell goes back to the pool first, and the collection is then cleared in one call,
        /// so it is not changed while being enumerated.
        /// </summary>
        private void RemoveAllVisibleCrosspoints()
        {
            foreach (CompositeCrosspointVM visCpt in _visibleCrosspoints)
            {
                visCpt.SetToDefault();
                _crosspointVMQueue.Enqueue(visCpt);
            }
            _visibleCrosspoints.Clear();
        }

        /// <summary>
        /// Builds the labels in three passes (groups, logical components, then device resources),
        /// each subject to the view filter and the mini-matrix lists. It then sorts both lists and
        /// renumbers each label's Index to its position. Returns false when neither list has a
        /// label, which stops InitConfiguration from filling the grid.
        /// </summary>
        private bool GetFilteredLabels()
        {
            _vertSeparatorOffsets = new List<int>();
            _horizontalSeparatorOffsets = new List<int>();

            // Groups are counted even when ShowGroups is off, so HasGroups reflects the subroom
            // rather than the filter.
            _matrixHasGroups = _physicalRoom.GetSubroomGroups(_subroomID, true).Count > 0;

            //create group labels
            if (!_miniMatrixMode && _activeViewFilter.ShowGroups == true)
            {
                // Group labels are added first, so the separator offsets added next equal the
                // number of group labels. SortByLabels keeps groups ahead of all other labels, so
                // the offsets still mark the boundary after sorting.
                CreateGroupLabels();

                //separators for group labels
                if (_inputLabels.Count > 0)
                    _horizontalSeparatorOffsets.Add(_inputLabels.Count);
                if( _outputLabels.Count > 0)
                    _vertSeparatorOffsets.Add(_outputLabels.Count);
            }

            _kernel.GetAllDevicesByStackOrder();

            // create logical component labels
            IEnumerable<LogicalComponent> logicalComponents = _physicalRoom.GetLogicalComponentsForSubroom(_subroomID, LogicalComponentType.All);

            if (logicalComponents != null && logicalComponents.Any())
            {
                // Collects the delivery channel IDs that Dante outputs are bound to;
                // AddFilteredLabel marks a Dante output column enabled when its own ID is in this
                // list.
                List<uint> boundDanteChannelIDs = new List<uint>();

                foreach (var danteChan in _physicalRoom.GetLogicalComponents(LogicalComponentType.DanteOutput))
                {
                    var wOut = _activeConfig.GetPropertyObject(danteChan.ID) as WOutput;

                    if (wOut != null && wOut.ChannelDeliveryID != 0)
                        boundDanteChannelIDs.Add(wOut.ChannelDeliveryID);
                }

                foreach (LogicalComponent logComp in logicalComponents)
                {
                    if (logComp.IsEnabled == true)
                    {
                        // A component is kept in full mode, where the output list is null, or in
                        // mini mode when its ID is in the output list or the input list.
                        if ((_miniMatrixOutputChannelIDs == null)
                            || (_miniMatrixOutputChannelIDs.Contains(logComp.ID))
                            || (_miniMatrixInputChannelIDs.Contains(logComp.ID)))
                            AddFilteredLabel(logComp, null, boundDanteChannelIDs);
                    }
                }
            }

            // Processing blocks and faders become labels here, with their own filter checks,
            // without going through AddFilteredLabel.
            List<DeviceResource> devRes = _physicalRoom.GetDeviceResources(ModelResourceType.ProcBlock, _subroomID);
            devRes.AddRange(_physicalRoom.GetDeviceResources(ModelResourceType.Fader, _subroomID));
            // create device resource labels
            if (devRes != null && devRes.Count > 0)
            {
                foreach (DeviceResource devResource in devRes)
                {
                    // The filter's device dictionary is indexed directly, so every device that
                    // owns a resource needs an entry; a missing key throws KeyNotFoundException.
                    if (_activeViewFilter.DeviceObjsDictionary[devResource.IDofDevice].DeviceIsChecked == true)
                    {
                        if ((_miniMatrixDeviceResourceIDs == null) || (_miniMatrixDeviceResourceIDs.Contains(devResource.ID)))
                        {
                            // A resource that belongs to a group of its routable type is hidden
                            // unless ShowGroupMembers is set.
                            if (_activeViewFilter.ShowGroupMembers || (devResource == null || !IsPartOfAGroup(devResource.ID, devResource.RoutableType)))
                            {
                                // The label text is the resource name, a newline, then its
                                // hardware address.
                                string hwAddress = _kernel.GetObjectHardwareAddressString(devResource.IDofDevice, devResource.DevResType, devResource.Index);
                                hwAddress = devResource.Name + "\n" + hwAddress;
                                if ((_activeViewFilter.ShowGroupMembers || !IsPartOfAGroup(devResource.ID, devResource.RoutableType)))
                                {
                                    //lots of param values here intentionally left false or empty string.
                                    if (ModelResourceType.Fader == devResource.DevResType && _activeViewFilter.Fader)
                                    {
                                        _inputLabels.Add(new MatrixLabelVM(devResource, hwAddress, _kernel.GetDevice(devResource.IDofDevice).OrderIndex, devResource.Index));
                                        if (_includeDevResourcesAsOutputs == true)
                                        {
                                            _outputLabels.Add(new MatrixLabelVM(devResource, hwAddress, _kernel.GetDevice(devResource.IDofDevice).OrderIndex, devResource.Index));
                                        }
                                    }
                                    else if (ModelResourceType.ProcBlock == devResource.DevResType && _activeViewFilter.ProcBlk)
                                    {
                                        _inputLabels.Add(new MatrixLabelVM(devResource, hwAddress, _kernel.GetDevice(devResource.IDofDevice).OrderIndex, devResource.Index));
                                        if (_includeDevResourcesAsOutputs == true)
                                        {
                                            _outputLabels.Add(new MatrixLabelVM(devResource, hwAddress, _kernel.GetDevice(devResource.IDofDevice).OrderIndex, devResource.Index));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // With no labels the empty lists are left unsorted and the caller stops.
            if (_inputLabels.Count == 0 && _outputLabels.Count == 0)
            {
                return false;
            }

            _inputLabels.Sort(SortByLabels);
            _outputLabels.Sort(SortByLabels);

            // Index must equal list position because cells are addressed by GridX and GridY, and
            // StackCrosspointChangeHandler turns a label back into a cell through its Index.
            for (int i = 0; i < _inputLabels.Count; ++i)
                _inputLabels[i].Index = i;

            for (int i = 0; i < _outputLabels.Count; ++i)
                _outputLabels[i].Index = i;

            return true;
        }

        /// <summary>
        /// ScrollChangedHandler with default arguments takes the loading path, which fills every
        /// row of the current column range.
        /// </summary>
        private void InitMatrix()
        {
            // initialize crosspoints collection
            ScrollChangedHandler();
        }

        /// <summary>
        /// Saves each non-empty attenuation and mute before deleting, so refilling a cell later
        /// through ProcessClickOnActiveCell can restore them. Full mode deletes every crosspoint in
        /// one call. Mini mode deletes only those between the listed IDs, counting device resources
        /// among both inputs and outputs here. The window is rebuilt afterwards.
        /// </summary>
        public void DeleteAllCrosspoints()
        {
            Subroom subroom = _physicalRoom.GetSubroom(_subroomID);
            List<Crosspoint> allCrosspoints = null;
            if (!_miniMatrixMode)
                allCrosspoints = _activeConfig.GetAllCrosspoints();
            else
            {
                List<uint> inputIDList = new List<uint>(_miniMatrixInputChannelIDs);
                inputIDList.AddRange(_miniMatrixDeviceResourceIDs);
                List<uint> outputIDList = new List<uint>(_miniMatrixOutputChannelIDs);
                outputIDList.AddRange(_miniMatrixDeviceResourceIDs);

                allCrosspoints = _activeConfig.GetAllCrosspoints(inputIDList, outputIDList);
            }

            foreach (Crosspoint cpt in allCrosspoints)
            {
                // Only crosspoints that have an attenuation are saved.
                if (cpt.Attenuation != "")
                    _activeConfig.AddSavedAttenuation(cpt.InputID, cpt.OutputID, cpt.Attenuation, cpt.Mute);
            }

            if (!_miniMatrixMode)
                _activeConfig.DeleteAllCrosspoints(true);
            else
            {
                foreach (Crosspoint cpt in allCrosspoints)
                {
                    _activeConfig.DeleteCrosspoint(cpt.InputID, cpt.InputRoutableType, cpt.OutputID, cpt.OutputRoutableType, true, false);
                }
            }

            ScrollChangedHandler();
        }

        /// <summary>
        /// Adds one label for each group that still has members after device filtering. Groups are
        /// collected type by type, and by name within each type; SortByLabels decides the final
        /// order afterwards.
        /// </summary>
        private void CreateGroupLabels()
        {
            List<ComponentGroup> sortedGroups = new List<ComponentGroup>();
            Dictionary<string, ComponentGroup> groupDictionary = _physicalRoom.GetSubroomGroups(_subroomID, true);

            if (groupDictionary == null || groupDictionary.Count == 0)
                return;

            sortedGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.Microphone)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> customMicrophoneGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.CustomDeviceMicrophone)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> bfctMicrophoneGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.CTBeamFormingMicrophone)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> cameraTrackingMicrophoneGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.CameraTrackingDeviceMicrophone)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> standardMicrophoneGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.StandardMicrophone)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> skypeMicrophoneGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.SkypeMicrophone)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> danteInputGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.DanteInput)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> processingBlockGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.ProcBlock)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> faderGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.Fader)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> speakerGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.Output)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> danteOutputGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.DanteOutput)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> standardSpeakerGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.SpeakerOutput)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();
            List<ComponentGroup> bfctSpeakerGroups = groupDictionary.Where((pair => pair.Value.RoutableGroupType == RoutableType.CTSpeaker)).OrderBy(pair => pair.Value.Name).Select(pair => { return pair.Value; }).ToList();

            sortedGroups.AddRange(customMicrophoneGroups);
            sortedGroups.AddRange(bfctMicrophoneGroups);
            sortedGroups.AddRange(cameraTrackingMicrophoneGroups);
            sortedGroups.AddRange(standardMicrophoneGroups);
            sortedGroups.AddRange(skypeMicrophoneGroups);
            sortedGroups.AddRange(danteInputGroups);
            sortedGroups.AddRange(processingBlockGroups);
            sortedGroups.AddRange(faderGroups);
            sortedGroups.AddRange(speakerGroups);
            sortedGroups.AddRange(standardSpeakerGroups);
            sortedGroups.AddRange(bfctSpeakerGroups);
            sortedGroups.AddRange(danteOutputGroups);

            foreach (ComponentGroup cGrp in sortedGroups)
            {
                if (cGrp.HasMembers())
                {
                    // The member list is copied, so removing device-filtered channels does not
                    // change the group itself.
                    List<uint> cGrpMembers = new List<uint>(cGrp.MemberIDs);

                    RemoveDeviceFilteredChannelsFromGroup(cGrpMembers);

                    // A group whose members all sit on unchecked devices gets no label.
                    if (cGrpMembers.Count != 0)
                        AddFilteredLabel(null, cGrp);
                }
            }
        }
        
        /// <summary>
        /// Comparison used by List.Sort. Group labels come before all other labels. Labels of
        /// different types rank by a fixed type order, with Microphone and Output first. Same-type
        /// groups compare by name, ignoring case. Other labels of equal rank compare by name in
        /// alphanumeric mode, otherwise by device order index and then connector index.
        /// </summary>
        private int SortByLabels(MatrixLabelVM x, MatrixLabelVM y)
        {
            if (x.IsGroupLabel && y.IsGroupLabel)
            {
                // Two group types missing from this list, such as ProcBlock and Fader, fall out of
                // this block into the non-group ranking below, where ProcBlock ranks before Fader.
                if (x.RoutableType != y.RoutableType)
                {
                    if (x.RoutableType == RoutableType.Microphone || x.RoutableType == RoutableType.Output)
                        return -1;
                    if (y.RoutableType == RoutableType.Microphone || y.RoutableType == RoutableType.Output)
                        return 1;

                    if (x.RoutableType == RoutableType.StandardMicrophone)
                        return -1;
                    if (y.RoutableType == RoutableType.StandardMicrophone)
                        return 1;

                    if (x.RoutableType == RoutableType.SpeakerOutput)
                        return -1;
                    if (y.RoutableType == RoutableType.SpeakerOutput)
                        return 1;

                    if (x.RoutableType == RoutableType.CTSpeaker)
                        return -1;
                    if (y.RoutableType == RoutableType.CTSpeaker)
                        return 1;

                    if (x.RoutableType == RoutableType.CustomDeviceMicrophone)
                        return -1;
                    if (y.RoutableType == RoutableType.CustomDeviceMicrophone)
                        return 1;

                    if (x.RoutableType == RoutableType.CTBeamFormingMicrophone)
                        return -1;
                    if (y.RoutableType == RoutableType.CTBeamFormingMicrophone)
                        return 1;

                    if (x.RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
                        return -1;
                    if (y.RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
                        return 1;

                    if (x.RoutableType == RoutableType.SkypeMicrophone)
                        return -1;
                    if (y.RoutableType == RoutableType.SkypeMicrophone)
                        return 1;

                    if (x.RoutableType == RoutableType.DanteInput || x.RoutableType == RoutableType.DanteOutput)
                        return -1;
                    if (y.RoutableType == RoutableType.DanteInput || y.RoutableType == RoutableType.DanteOutput)
                        return 1;
                }
                else
                {
                    // Equal names return -1, never 0, so each of two same-named groups of one type
                    // compares as less, whichever way round they are passed.
                    if (string.Compare(x.Name, y.Name, true) <= 0)
                        return -1;
                    else
                        return 1;
                }
            }

            // A group label always sorts before a component or resource label.
            if (x.IsGroupLabel && y.IsGroupLabel != true)
                return -1;

            if (y.IsGroupLabel && x.IsGroupLabel != true)
                return 1;

            // Ranking order: Microphone and Output, standard microphone, speaker output, CT
            // speaker, custom, beam-forming and camera-tracking microphones, Skype microphone,
            // Dante, USB, virtual, telco, VoIP, Skype channels, processing block, fader. For
            // example, Fader against UsbReceive returns 1.
            if (x.RoutableType != y.RoutableType)
            {
                if (x.RoutableType == RoutableType.Microphone || x.RoutableType == RoutableType.Output)
                    return -1;
                if (y.RoutableType == RoutableType.Microphone || y.RoutableType == RoutableType.Output)
                    return 1;

                if (x.RoutableType == RoutableType.StandardMicrophone)
                    return -1;
                if (y.RoutableType == RoutableType.StandardMicrophone)
                    return 1;

                if (x.RoutableType == RoutableType.SpeakerOutput)
                    return -1;
                if (y.RoutableType == RoutableType.SpeakerOutput)
                    return 1;

                if (x.RoutableType == RoutableType.CTSpeaker)
                    return -1;
                if (y.RoutableType == RoutableType.CTSpeaker)
                    return 1;

                if (x.RoutableType == RoutableType.CustomDeviceMicrophone)
                    return -1;
                if (y.RoutableType == RoutableType.CustomDeviceMicrophone)
                    return 1;

                if (x.RoutableType == RoutableType.CTBeamFormingMicrophone)
                    return -1;
                if (y.RoutableType == RoutableType.CTBeamFormingMicrophone)
                    return 1;

                if (x.RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
                    return -1;
                if (y.RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
                    return 1;

                if (x.RoutableType == RoutableType.SkypeMicrophone)
                    return -1;
                if (y.RoutableType == RoutableType.SkypeMicrophone)
                    return 1;

                if (x.RoutableType == RoutableType.DanteInput || x.RoutableType == RoutableType.DanteOutput)
                    return -1;
                if (y.RoutableType == RoutableType.DanteInput || y.RoutableType == RoutableType.DanteOutput)
                    return 1;

                if (x.RoutableType == RoutableType.UsbReceive || x.RoutableType == RoutableType.UsbTransmit)
                    return -1;
                if (y.RoutableType == RoutableType.UsbReceive || y.RoutableType == RoutableType.UsbTransmit)
                    return 1;

                if (x.RoutableType == RoutableType.VirtualSpeaker || x.RoutableType == RoutableType.VirtualOutput)
                    return -1;
                if (y.RoutableType == RoutableType.VirtualSpeaker || y.RoutableType == RoutableType.VirtualOutput)
                    return 1;

                if (x.RoutableType == RoutableType.TelcoReceive || x.RoutableType == RoutableType.TelcoTransmit)
                    return -1;
                if (y.RoutableType == RoutableType.TelcoReceive || y.RoutableType == RoutableType.TelcoTransmit)
                    return 1;

                if (x.RoutableType == RoutableType.VoipReceive || x.RoutableType == RoutableType.VoipTransmit)
                    return -1;
                if (y.RoutableType == RoutableType.VoipReceive || y.RoutableType == RoutableType.VoipTransmit)
                    return 1;

                if (x.RoutableType == RoutableType.SkypeReceive || x.RoutableType == RoutableType.SkypeTransmit)
                    return -1;
                if (y.RoutableType == RoutableType.SkypeReceive || y.RoutableType == RoutableType.SkypeTransmit)
                    return 1;

                if (x.RoutableType == RoutableType.ProcBlock)
                    return -1;
                if (y.RoutableType == RoutableType.ProcBlock)
                    return 1;

                if (x.RoutableType == RoutableType.Fader)
                    return -1;
                if (y.RoutableType == RoutableType.Fader)
                    return 1;
            }
            // Reached for equal types, or for types outside the ranking. Alphanumeric mode uses
            // string.CompareTo on the names. Otherwise device order decides and the connector
            // index breaks ties, so device 1 connector 3 sorts before device 2 connector 0.
            if (_matrixSortOrder == EChannelSortBy.Alphanumeric)
                return x.Name.CompareTo(y.Name);
            else if (x.DeviceOrderIndex == y.DeviceOrderIndex)
                return x.ConnectorIndex.CompareTo(y.ConnectorIndex);
            else
                return x.DeviceOrderIndex.CompareTo(y.DeviceOrderIndex);
        }

        /// <summary>
        /// Adds a row label, a column label, both, or neither for one logical component or one
        /// group; the other argument is null. filtersPassed must be set, then outputFiltersPassed
        /// decides the row and templateColor the column. Components on unchecked devices are
        /// skipped, and so are group members when ShowGroupMembers is off.
        /// </summary>
        private void AddFilteredLabel(LogicalComponent logComp, ComponentGroup cGrp, List<uint> boundDanteChannelIDs = null)
        {
            if (logComp != null)
            {
                if (_activeViewFilter.DeviceObjsDictionary[logComp.IDofDevice].DeviceIsChecked == false)
                {
                    return;
                }
            }
            RoutableType routableType;

            if (logComp != null)
                routableType = logComp.RoutableType;
            else
                routableType = cGrp.RoutableType;

            bool filtersPassed = false;
            bool outputFiltersPassed = false;
            bool templateColor = false;

            uint btChannelSourceID = 0;
            uint noiseSuppressorID = 0;

            bool isEnabled = false;

            // Group membership is checked only for components, and only against groups of the
            // component's own routable type.
            if (_activeViewFilter.ShowGroupMembers != true && logComp != null && IsPartOfAGroup(logComp.ID, logComp.RoutableType) == true)
            {
                return;
            }

            switch (routableType)
            {
                // A microphone label passes when the microphone filter is on, and a microphone
                // group passes even when it is off. For a component, the channel source sets the
                // label flags: a noise-suppressor source sets noiseSuppressorID, and a Dante line
                // input sets btChannelSourceID, which also puts the source's address into the
                // label text.
                case RoutableType.Microphone:
                    if (_activeViewFilter.Microphone == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                        if (cGrp == null)
                        {
                            WMicrophone wObj = _activeConfig.GetPropertyObject(logComp) as WMicrophone;

                            if (wObj.ChannelSourceID != 0)
                            {
                                LogicalComponent lComp = _physicalRoom.GetLogicalComponent(wObj.ChannelSourceID);
                                if (lComp != null)
                                {
                                    if (lComp.LogicalComponentType == LogicalComponentType.NoiseSuppressor)
                                        noiseSuppressorID = wObj.ChannelSourceID;
                                    else if (lComp.LogicalComponentType == LogicalComponentType.DanteLineInput)
                                        btChannelSourceID = wObj.ChannelSourceID;
                                }
                                else
                                {
                                    noiseSuppressorID = 0;
                                    btChannelSourceID = 0;
                                }
                            }
                        }
                    }
                    else if (cGrp != null)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                // Same as Microphone, for standard microphones.
                case RoutableType.StandardMicrophone:
                    if (_activeViewFilter.Microphone == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                        if (cGrp == null)
                        {
                            WStandardMicrophone wObj = _activeConfig.GetPropertyObject(logComp) as WStandardMicrophone;
                            if (wObj.ChannelSourceID != 0)
                            {
                                if (_physicalRoom.GetLogicalComponent(wObj.ChannelSourceID).LogicalComponentType == LogicalComponentType.NoiseSuppressor)
                                    noiseSuppressorID = wObj.ChannelSourceID;
                                else if (_physicalRoom.GetLogicalComponent(wObj.ChannelSourceID).LogicalComponentType == LogicalComponentType.DanteLineInput)
                                    btChannelSourceID = wObj.ChannelSourceID;
                            }
                        }
                    }
                    else if (cGrp != null)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.SkypeMicrophone:
                    if (_activeViewFilter.Microphone == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                        if (cGrp == null)
                        {
                            WSkypeMicrophone wObj = _activeConfig.GetPropertyObject(logComp) as WSkypeMicrophone;
                        }
                    }
                    else if (cGrp != null)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                // Custom, beam-forming and camera-tracking microphones only pass the filter; no
                // channel source is read for them.
                case RoutableType.CustomDeviceMicrophone:
                    if (_activeViewFilter.Microphone == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    else if (cGrp != null)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.CTBeamFormingMicrophone:
                    if (_activeViewFilter.Microphone == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    else if (cGrp != null)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.CameraTrackingDeviceMicrophone:
                    if (_activeViewFilter.Microphone == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    else if (cGrp != null)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                // Receive channels are rows only, and only when their filter flag is on; their
                // groups get no exception to the filter.
                case RoutableType.TelcoReceive:
                    if (_activeViewFilter.Telco == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.VoipReceive:
                    if (_activeViewFilter.Voip == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.SkypeReceive:
                    if (_activeViewFilter.Skype == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.UsbReceive:
                    if (_activeViewFilter.USB == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                // Virtual speakers follow the USB flag and appear as rows.
                case RoutableType.VirtualSpeaker:
                    if (_activeViewFilter.USB == true)
                    {
                        filtersPassed = true;
                        outputFiltersPassed = true;
                    }
                    break;

                case RoutableType.DanteInput:
                    {
                        // && binds tighter than ||, so this reads (component and active connector)
                        // or group; a group passes whatever the connector state.
                        if (logComp != null && _activeViewFilter.DanteConnectorActive(logComp.DanteConnectorNum) == true || cGrp != null)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = true;
                        }
                    }
                    break;

                // Dante outputs are columns only. isEnabled is set when the output's ID is among
                // the bound delivery channels. For a group the list argument is null, so
                // logComp.ID is never read.
                case RoutableType.DanteOutput:
                    {
                        if (logComp != null && _activeViewFilter.DanteConnectorActive(logComp.DanteConnectorNum) == true || cGrp != null)
                        {
                            filtersPassed = true;
                            templateColor = true;

                            if (boundDanteChannelIDs != null && boundDanteChannelIDs.Contains(logComp.ID))
                                isEnabled = true;
                        }
                    }
                    break;

                // Output types are columns, and their groups pass even with the output filter off.
                // For a plain Output component, the WOutput's delivery ID is stored in
                // btChannelSourceID, so the column label shows that channel's address after an
                // ampersand.
                case RoutableType.Output:
                case RoutableType.SpeakerOutput:
                case RoutableType.CTSpeaker:
                    {
                        if (_activeViewFilter.Output == true)
                        {
                            filtersPassed = true;
                            templateColor = true;

                            if (routableType == RoutableType.Output && cGrp == null)
                            {
                                WOutput wObj = _activeConfig.GetPropertyObject(logComp) as WOutput;
                                btChannelSourceID = wObj.ChannelDeliveryID;
                            }
                        }
                        else if (cGrp != null)
                        {
                            filtersPassed = true;
                            templateColor = true;
                        }
                    }
                    break;

                // Transmit channels and virtual outputs are columns only.
                case RoutableType.TelcoTransmit:
                    {
                        if (_activeViewFilter.Telco == true)
                        {
                            filtersPassed = true;
                            templateColor = true;
                            outputFiltersPassed = false;
                        }
                    }
                    break;

                case RoutableType.VoipTransmit:
                    {
                        if (_activeViewFilter.Voip == true)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = false;
                            templateColor = true;
                        }
                    }
                    break;

                case RoutableType.SkypeTransmit:
                    {
                        if (_activeViewFilter.Skype == true)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = false;
                            templateColor = true;
                        }
                    }
                    break;

                case RoutableType.UsbTransmit:
                    {
                        if (_activeViewFilter.USB == true)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = false;
                            templateColor = true;
                        }
                    }
                    break;

                case RoutableType.VirtualOutput:
                    {
                        if (_activeViewFilter.USB == true)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = false;
                            templateColor = true;
                        }
                    }
                    break;

                // Processing blocks and faders are both rows and columns.
                case RoutableType.ProcBlock:
                    {
                        if (_activeViewFilter.ProcBlk == true)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = true;
                            templateColor = true;
                        }
                    }
                    break;

                case RoutableType.Fader:
                    {
                        if (_activeViewFilter.Fader == true)
                        {
                            filtersPassed = true;
                            outputFiltersPassed = true;
                            templateColor = true;
                        }
                    }
                    break;
            }

            // Rows and columns are added independently from the two flags, so a microphone becomes
            // only a row and a speaker only a column.
            if (filtersPassed == true)
            {
                if (outputFiltersPassed == true)
                {
                    if (logComp != null)
                    {
                        // Row text is the name, a newline and the hardware address; with a bound
                        // Dante line input, that input's address and an arrow are put in front.
                        string hwAddress = _kernel.GetObjectHardwareAddressString(logComp.IDofDevice, logComp.LogicalComponentType, logComp.Index, logComp.PlinkDeviceID);
                        hwAddress = logComp.Name + "\n" + hwAddress;
                        if (btChannelSourceID != 0)
                        {
                            LogicalComponent lComp = _physicalRoom.GetLogicalComponent(btChannelSourceID);
                            if (lComp != null)
                            {
                                hwAddress = _kernel.GetObjectHardwareAddressString(lComp.IDofDevice, lComp.LogicalComponentType, lComp.Index) + " -> " + hwAddress;
                            }
                        }
                        // The two flags passed tell the label whether a Dante source and a noise
                        // suppressor are bound.
                        _inputLabels.Add(new MatrixLabelVM(logComp, hwAddress, _kernel.GetDevice(logComp.IDofDevice).OrderIndex, logComp.Index, btChannelSourceID != 0, noiseSuppressorID != 0, false));
                    }
                    else
                        _inputLabels.Add(new MatrixLabelVM(cGrp, cGrp.ID));
                }
                if (templateColor == true)
                {
                    if (logComp != null)
                    {
                        // Column text appends the bound channel's address after an ampersand.
                        string hwAddress = _kernel.GetObjectHardwareAddressString(logComp.IDofDevice, logComp.LogicalComponentType, logComp.Index, logComp.PlinkDeviceID);
                        hwAddress = logComp.Name + "\n" + hwAddress;
                        if (btChannelSourceID != 0)
                        {
                            LogicalComponent lComp = _physicalRoom.GetLogicalComponent(btChannelSourceID);
                            hwAddress += " & " + _kernel.GetObjectHardwareAddressString(lComp.IDofDevice, lComp.LogicalComponentType, lComp.Index);
                        }
                        _outputLabels.Add(new MatrixLabelVM(logComp, hwAddress, _kernel.GetDevice(logComp.IDofDevice).OrderIndex, logComp.Index, btChannelSourceID != 0, false, isEnabled));
                    }
                    else
                        _outputLabels.Add(new MatrixLabelVM(cGrp, cGrp.ID));
                }
            }
        }

        /// <summary>
        /// Scans the subroom's groups of the same routable type and stops at the first one that
        /// contains the ID; membership in a group of another type does not count.
        /// </summary>
        private bool IsPartOfAGroup(uint componentID, RoutableType routableType)
        {
            bool isPartOfAGroup = false;

            var groupsOfCorrectType = from grp in _physicalRoom.GetAllSubroomGroups(_subroomID)
                                      where grp.GetRoutableGroupType() == routableType
                                      select grp;

            foreach (ComponentGroup grp in groupsOfCorrectType.ToList())
            {
                if (grp.ContainsComponentID(componentID) == true)
                {
                    isPartOfAGroup = true;
                    break;
                }
            }
            return isPartOfAGroup;
        }

        /// <summary>
        /// Empties the labels, the pool and the visible cells, and notifies bindings. The pool is
        /// emptied rather than refilled, so InitConfiguration must run before any cell is fetched
        /// again.
        /// </summary>
        private void DisposeOfMatrix()
        {
            if (_inputLabels != null)
                _inputLabels.Clear();

            if (_outputLabels != null)
                _outputLabels.Clear();

            _crosspointVMQueue.Clear();
            _visibleCrosspoints.Clear();

            RaisePropertyChanged("CompositeCrosspoints");
            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }
        
        /// <summary>
        /// Copied variants map to the same model type as the plain ones, and DisabledCrosspoint
        /// maps to Unavailable. Every other viewable type, including UnavailableCrosspoint and the
        /// override types, falls to Crosspoint; UpdateModelCrosspoints deletes before it reaches
        /// this call for UnavailableCrosspoint.
        /// </summary>
        private CrosspointType TranslateVCPTypeToCPType(ViewableCrosspointType vcpType)
        {
            switch (vcpType)
            {
                case ViewableCrosspointType.FixedGainCrosspoint:
                    return CrosspointType.Crosspoint;

                case ViewableCrosspointType.GatedMicCrosspoint:
                    return CrosspointType.Gated;

                case ViewableCrosspointType.NonGatedMicCrosspoint:
                    return CrosspointType.NonGated;

                case ViewableCrosspointType.PreAecCrosspoint:
                    return CrosspointType.PreAEC;

                case ViewableCrosspointType.DisabledCrosspoint:
                    return CrosspointType.Unavailable;

                case ViewableCrosspointType.FixedGainCrosspointCopied:
                    return CrosspointType.Crosspoint;

                case ViewableCrosspointType.GatedMicCrosspointCopied:
                    return CrosspointType.Gated;

                case ViewableCrosspointType.NonGatedMicCrosspointCopied:
                    return CrosspointType.NonGated;

                case ViewableCrosspointType.PreAecCrosspointCopied:
                    return CrosspointType.PreAEC;

                default:
                    return CrosspointType.Crosspoint;
            }
        }

        /// <summary>
        /// Audio-configuration mode and background lookups get plain types; preset mode gets Copied
        /// types and DisabledCrosspoint for Unavailable. For example, Gated becomes
        /// GatedMicCrosspoint in the first case and GatedMicCrosspointCopied in the second. None or
        /// an unknown type becomes UnavailableCrosspoint.
        /// </summary>
        private ViewableCrosspointType TranslateCPTypeToVCPType(CrosspointType cpType, bool isBackgroundAudioConfigCpt = false)
        {
            if (_isAudioConfigMatrixMode || isBackgroundAudioConfigCpt)
            {
                switch (cpType)
                {
                    case CrosspointType.Crosspoint:
                        return ViewableCrosspointType.FixedGainCrosspoint;

                    case CrosspointType.Gated:
                        return ViewableCrosspointType.GatedMicCrosspoint;

                    case CrosspointType.NonGated:
                        return ViewableCrosspointType.NonGatedMicCrosspoint;

                    case CrosspointType.PreAEC:
                        return ViewableCrosspointType.PreAecCrosspoint;

                    case CrosspointType.Unavailable:
                        return ViewableCrosspointType.UnavailableCrosspoint;

                    default:
                        return ViewableCrosspointType.UnavailableCrosspoint;
                }
            }
            else
            {
                switch (cpType)
                {
                    case CrosspointType.Crosspoint:
                        return ViewableCrosspointType.FixedGainCrosspointCopied;

                    case CrosspointType.Unavailable:
                        return ViewableCrosspointType.DisabledCrosspoint;

                    case CrosspointType.Gated:
                        return ViewableCrosspointType.GatedMicCrosspointCopied;

                    case CrosspointType.NonGated:
                        return ViewableCrosspointType.NonGatedMicCrosspointCopied;

                    case CrosspointType.PreAEC:
                        return ViewableCrosspointType.PreAecCrosspointCopied;

                    default:
                        return ViewableCrosspointType.UnavailableCrosspoint;
                }
            }
        }

        /// <summary>
        /// Opens the modal attenuation dialog for a filled cell; empty, override and disabled cells
        /// are ignored. After the dialog closes, the selection is announced again so listeners pick
        /// up whatever the dialog changed.
        /// </summary>
        private void AttenutationChangeRequest(CompositeCrosspointVM compCpt)
        {
            if (compCpt.UnselVCType == ViewableCrosspointType.UnavailableCrosspoint ||
                compCpt.UnselVCType == ViewableCrosspointType.UnavailableOverrideCrosspoint ||
                compCpt.UnselVCType == ViewableCrosspointType.DisabledCrosspoint)
            {
                return;
            }

            decimal attenValue = 0.0M;
            bool isMuted = false;

            // For a group cell, the attenuation value comes from the member crosspoints, found by
            // scanning every crosspoint of the config.
            if (_inputLabels[compCpt.GridY].IsGroupLabel || _outputLabels[compCpt.GridX].IsGroupLabel)
            {
                MatrixLabelVM inputLabel = _inputLabels[compCpt.GridY];
                MatrixLabelVM outputLabel = _outputLabels[compCpt.GridX];

                List<uint> inputIDs = inputLabel.GetMemberIDs();
                List<uint> outputIDs = outputLabel.GetMemberIDs();
                List<Crosspoint> theCrosspoints = _activeConfig.GetAllCrosspoints();

                // With mixed attenuations the most frequent value among the member crosspoints is
                // chosen, and the first group to reach the highest count wins ties; for example,
                // -3, -3 and 0 give -3.
                if (compCpt.Attenuation == Resources.MixedAttenuationSymbol)
                {
                    UIServices.SetBusyState();

                    IEnumerable<IGrouping<string, string>> mostCommonAttenGroup = (from cpt in theCrosspoints
                                    where inputIDs.Contains(cpt.InputID) &&
                                          outputIDs.Contains(cpt.OutputID)
                                    select cpt.Attenuation).ToList().GroupBy(v => v);
                    int maxCount = mostCommonAttenGroup.Max(g => g.Count());
                    attenValue = Convert.ToDecimal(mostCommonAttenGroup.First(g => g.Count() == maxCount).Key);
                }
                else
                {
                    attenValue = Convert.ToDecimal(compCpt.Attenuation);
                }

                // counts the muted crosspoints of the group
                List<Crosspoint> groupCrosspoints = (from cpt in theCrosspoints
                               where inputIDs.Contains(cpt.InputID) &&
                                     outputIDs.Contains(cpt.OutputID)
                               select cpt).ToList();

                int mutedCrosspointCount = (from cpt in groupCrosspoints
                              where cpt.Mute == true
                              select cpt).Count();
                int totalCrosspointCount = groupCrosspoints.Count()/2;
            }
            else
            {
                attenValue = Convert.ToDecimal(compCpt.Attenuation);
                isMuted = compCpt.IsMuted;
            }

            // _attenDlg is set only while ShowDialog runs; during that time
            // StackCrosspointChangeHandler writes incoming changes into the dialog's view model.
            _attenDlg = new TNMatrix.View.SetAttenuation2Dlg();

            int inputIndex = compCpt.GridY;
            int outputIndex = compCpt.GridX;

            // The dialog view model receives the cell's row, column, attenuation and mute, plus
            // this instance.
            ISetAttenuation attenVM = new SetAttenuation2DlgVM(compCpt.GridY, compCpt.GridX, compCpt.Attenuation, compCpt.IsMuted, this);

            _attenDlg.DataContext = attenVM;
            _attenDlg.Owner = System.Windows.Application.Current.MainWindow;
            _attenDlg.ShowDialog();
            _attenDlg = null;
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(_inputLabels[inputIndex].Name, _outputLabels[outputIndex].Name, _inputLabels[inputIndex].RoutableType, inputIndex, outputIndex);
            }
        }
        
        /// <summary>
        /// Writes one cell's view-model state to the config for every pair of input and output
        /// member IDs, passing the group IDs (0 for a plain label). An unavailable target deletes
        /// the pairs; any other target updates them with its type, attenuation and mute.
        /// </summary>
        private void UpdateModelCrosspoints(CompositeCrosspointVM cpVM)
        {
            List<uint> inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
            List<uint> outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
            uint inputGrpID = 0;
            uint outputGrpID = 0;


            if (_inputLabels[cpVM.GridY].IsGroupLabel)
                inputGrpID = _inputLabels[cpVM.GridY].CompGroup.ID;
            if (_outputLabels[cpVM.GridX].IsGroupLabel)
                outputGrpID = _outputLabels[cpVM.GridX].CompGroup.ID;
            
            // Before a cell is cleared or disabled, each existing pair's non-empty attenuation and
            // mute are saved so a later refill of the cell can restore them.
            if (cpVM.UnselVCType == ViewableCrosspointType.UnavailableCrosspoint || cpVM.UnselVCType == ViewableCrosspointType.DisabledCrosspoint)
            {
                foreach (uint inID in inputIDs)
                {
                    RoutableType inputType = _inputLabels[cpVM.GridY].RoutableType;

                    foreach (uint outID in outputIDs)
                    {
                        RoutableType outputType = _outputLabels[cpVM.GridX].RoutableType;
                        Crosspoint crspt = _activeConfig.GetCrosspoint(inID, inputType, outID, outputType);

                        if (crspt != null && crspt.Attenuation != "")
                        {
                            _activeConfig.AddSavedAttenuation(inID, outID, crspt.Attenuation, crspt.Mute);
                        }
                    }
                }
            }

            // UnavailableCrosspoint deletes the pairs; DisabledCrosspoint falls through to an
            // update with model type Unavailable.
            if (cpVM.UnselVCType == ViewableCrosspointType.UnavailableCrosspoint)
            {
                _activeConfig.DeleteMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGrpID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGrpID);
                return;
            }

            _activeConfig.UpdateMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGrpID,
                 outputIDs, _outputLabels[cpVM.GridX].RoutableType,
                 outputGrpID, cpVM.Attenuation, cpVM.IsMuted, TranslateVCPTypeToCPType(cpVM.UnselVCType));
        }

        /// <summary>
        /// Applies the copied or paint-paste source to one target cell. Prohibited and
        /// noise-suppressor targets are skipped, and an unavailable source deletes. Type rules for
        /// the input row may refuse the paste. Otherwise the target is filled or updated and the
        /// view refreshed.
        /// </summary>
        void PasteCrosspoint(CompositeCrosspointVM cpVM, bool isPaintPaste = false)
        {
            UIServices.SetBusyState();
            if (cpVM.UnselVCType == ViewableCrosspointType.ProhibitedCrosspoint ||
                cpVM.UnselVCType == ViewableCrosspointType.NoiseSuppressorForGated ||
                cpVM.UnselVCType == ViewableCrosspointType.NoiseSuppressorForNonGated)
            {
                return;
            }

            ViewableCrosspointType vcType;
            string atten;
            bool isMuted;

            if (isPaintPaste)
            {
                vcType = _paintPasteCptType;
                atten = _paintPasteCptAtten;
                isMuted = _paintPasteCptIsMuted;
            }
            else
            {
                vcType = _copiedCptType;
                atten = _copiedCptAtten;
                isMuted = _copiedCptIsMuted;
            }

            // An unavailable source clears the target. A group cell deletes every member pair; a
            // single cell deletes its crosspoint unless it is already empty.
            if (vcType == ViewableCrosspointType.UnavailableCrosspoint)
            {
                if (_inputLabels[cpVM.GridY].IsGroupLabel || _outputLabels[cpVM.GridX].IsGroupLabel)
                {
                    List<uint> inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
                    List<uint> outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
                    uint inputGrpID = 0;
                    uint outputGrpID = 0;

                    if (_inputLabels[cpVM.GridY].IsGroupLabel)
                        inputGrpID = _inputLabels[cpVM.GridY].CompGroup.ID;
                    if (_outputLabels[cpVM.GridX].IsGroupLabel)
                        outputGrpID = _outputLabels[cpVM.GridX].CompGroup.ID;

                    _activeConfig.DeleteMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGrpID,
                           outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGrpID);
                }
                else
                {
                    if (cpVM.UnselVCType != ViewableCrosspointType.UnavailableCrosspoint)
                    {
                        _activeConfig.DeleteCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID,
                            _inputLabels[cpVM.GridY].RoutableType, _outputLabels[cpVM.GridX].RoutableComponentID,
                            _outputLabels[cpVM.GridX].RoutableType, true, false);
                        cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                        UpdateViewForCrosspointChange(cpVM);
                    }
                }
                return;
            }

            // Input-row rules: fixed gain is refused on Microphone, StandardMicrophone and
            // SkypeMicrophone rows. Custom, beam-forming, camera-tracking and Skype microphone
            // rows accept only gated and non-gated. PreAEC is refused on standard and Skype
            // microphone rows.
            if (vcType == ViewableCrosspointType.FixedGainCrosspoint)
            {
                if (_inputLabels[cpVM.GridY].RoutableType == RoutableType.Microphone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.StandardMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.SkypeMicrophone)
                {
                    return;
                }
            }

            if (vcType != ViewableCrosspointType.GatedMicCrosspoint && vcType != ViewableCrosspointType.NonGatedMicCrosspoint &&
                _inputLabels[cpVM.GridY].RoutableType == RoutableType.CustomDeviceMicrophone)
            {
                return;
            }
            if (vcType != ViewableCrosspointType.GatedMicCrosspoint && vcType != ViewableCrosspointType.NonGatedMicCrosspoint &&
                _inputLabels[cpVM.GridY].RoutableType == RoutableType.CTBeamFormingMicrophone)
            {
                return;
            }
            if (vcType != ViewableCrosspointType.GatedMicCrosspoint && vcType != ViewableCrosspointType.NonGatedMicCrosspoint &&
                _inputLabels[cpVM.GridY].RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
            {
                return;
            }
            if (vcType != ViewableCrosspointType.GatedMicCrosspoint && vcType != ViewableCrosspointType.NonGatedMicCrosspoint &&
                _inputLabels[cpVM.GridY].RoutableType == RoutableType.SkypeMicrophone)
            {
                return;
            }

            if (vcType == ViewableCrosspointType.PreAecCrosspoint)
            {
                if (_inputLabels[cpVM.GridY].RoutableType == RoutableType.StandardMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.SkypeMicrophone)
                {
                    return;
                }
            }

            // Any type other than FixedGainCrosspoint, copied variants included, needs a
            // microphone row; for example, a gated cell pasted onto a Dante input row does
            // nothing.
            switch (vcType)
            {
                case ViewableCrosspointType.FixedGainCrosspoint:
                case ViewableCrosspointType.UnavailableCrosspoint:
                    break;

                default:
                    {
                        if (_inputLabels[cpVM.GridY].RoutableType != RoutableType.Microphone &&
                            _inputLabels[cpVM.GridY].RoutableType != RoutableType.StandardMicrophone &&
                            _inputLabels[cpVM.GridY].RoutableType != RoutableType.CustomDeviceMicrophone &&
                            _inputLabels[cpVM.GridY].RoutableType != RoutableType.SkypeMicrophone &&
                            _inputLabels[cpVM.GridY].RoutableType != RoutableType.CTBeamFormingMicrophone &&
                            _inputLabels[cpVM.GridY].RoutableType != RoutableType.CameraTrackingDeviceMicrophone)
                        {
                            return;
                        }
                    }
                    break;
            }

            // Override and disabled targets are first set to unavailable, and their model
            // crosspoints are deleted through UpdateModelCrosspoints.
            if (cpVM.UnselVCType == ViewableCrosspointType.UnavailableOverrideCrosspoint ||
                cpVM.UnselVCType == ViewableCrosspointType.UnavailableOverrideCrosspointCopied ||
                cpVM.UnselVCType == ViewableCrosspointType.DisabledCrosspoint)
            {
                cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                UpdateModelCrosspoints(cpVM);
            }

            // An empty target gets crosspoints added with the source type and attenuation; a group
            // target adds every member pair.
            if (cpVM.UnselVCType == ViewableCrosspointType.UnavailableCrosspoint)
            {
                if (_inputLabels[cpVM.GridY].IsGroupLabel || _outputLabels[cpVM.GridX].IsGroupLabel)
                {
                    List<uint> inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
                    List<uint> outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
                    uint inputGrpID = 0;
                    uint outputGrpID = 0;

                    if (_inputLabels[cpVM.GridY].IsGroupLabel)
                        inputGrpID = _inputLabels[cpVM.GridY].CompGroup.ID;
                    if (_outputLabels[cpVM.GridX].IsGroupLabel)
                        outputGrpID = _outputLabels[cpVM.GridX].CompGroup.ID;

                    _activeConfig.AddMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGrpID,
                        outputIDs, _outputLabels[cpVM.GridX].RoutableType,
                        outputGrpID, TranslateVCPTypeToCPType(vcType), atten);
                }
                else
                {
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID,
                        _inputLabels[cpVM.GridY].RoutableType, _outputLabels[cpVM.GridX].RoutableComponentID,
                        _outputLabels[cpVM.GridX].RoutableType, atten, isMuted,
                        TranslateVCPTypeToCPType(vcType), true);
                }
            }

            // The view model takes the source values, the model is updated with them (mute
            // included), and the view is refreshed.
            cpVM.VCType = vcType;
            cpVM.Attenuation = atten;
            cpVM.IsMuted = isMuted;

            UpdateModelCrosspoints(cpVM);
            UpdateViewForCrosspointChange(cpVM);
        }

        /// <summary>
        /// Cycles the type of one cell; without an argument the selected cell is used.
        /// Noise-suppressor and prohibited cells are left alone. For a Microphone row in
        /// audio-configuration mode, successive clicks go empty, Gated, NonGated, PreAEC, empty.
        /// Other microphone rows skip PreAEC, and non-microphone rows toggle between fixed gain and
        /// empty.
        /// </summary>
        void ProcessClickOnActiveCell(CompositeCrosspointVM cpVM = null, PaintMode paintMode = PaintMode.None)
        {
            if (cpVM == null)
                cpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);

            if (cpVM.VCType == ViewableCrosspointType.NoiseSuppressorForGated ||
                cpVM.VCType == ViewableCrosspointType.ProhibitedCrosspoint ||
                cpVM.VCType == ViewableCrosspointType.NoiseSuppressorForNonGated)
            {
                return;
            }

            // a group crosspoint with mixed attenuations is cleared
            if (cpVM.Attenuation == Resources.MixedAttenuationSymbol)
            {
                // Paint modes leave mixed-attenuation group cells alone; a plain click clears
                // every member crosspoint.
                if (paintMode != PaintMode.None)
                    return;

                cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                UpdateModelCrosspoints(cpVM);
                if (SelectedItemChanged != null)
                {
                    SelectedItemChanged(_inputLabels[cpVM.GridY].Name,
                        _outputLabels[cpVM.GridX].Name,
                        _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);
                }
                UpdateViewForCrosspointChange(cpVM);
                return;
            }
            else if (cpVM.UnselVCType == ViewableCrosspointType.UnavailableCrosspoint)
            {
                // Delete never fills an empty cell.
                if (paintMode == PaintMode.Delete)
                    return;

                // Microphone rows start as gated and other rows as fixed gain, in the Copied
                // variant when a preset is edited.
                if (_inputLabels[cpVM.GridY].RoutableType == RoutableType.Microphone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CustomDeviceMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.StandardMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.SkypeMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CTBeamFormingMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
                {
                    if (_isAudioConfigMatrixMode)
                        cpVM.VCType = ViewableCrosspointType.GatedMicCrosspoint;
                    else
                        cpVM.VCType = ViewableCrosspointType.GatedMicCrosspointCopied;
                }
                else
                {
                    if (_isAudioConfigMatrixMode)
                        cpVM.VCType = ViewableCrosspointType.FixedGainCrosspoint;
                    else
                        cpVM.VCType = ViewableCrosspointType.FixedGainCrosspointCopied;
                }


                // Defaults to "0" and unmuted. The lookup that follows uses the
                // GetSavedAttenuation call matching which side is a group, marked by the extra
                // boolean arguments.
                Tuple<string, bool> savedAttenMuteTuple = new Tuple<string, bool>(ATTEN_DEFAULT, false);

                // retrieve the saved attenuation and mute setting if it exists
                if (_inputLabels[cpVM.GridY].IsGroupLabel == false && _outputLabels[cpVM.GridX].IsGroupLabel == false)
                {
                    savedAttenMuteTuple = _activeConfig.GetSavedAttenuation(_inputLabels[cpVM.GridY].RoutableComponentID,
                        _outputLabels[cpVM.GridX].RoutableComponentID);
                }
                else if (_inputLabels[cpVM.GridY].IsGroupLabel == true && _outputLabels[cpVM.GridX].IsGroupLabel == false)
                {
                    savedAttenMuteTuple = _activeConfig.GetSavedAttenuation(_inputLabels[cpVM.GridY].CompGroup.ID,
                        _outputLabels[cpVM.GridX].RoutableComponentID, true);
                }
                else if (_inputLabels[cpVM.GridY].IsGroupLabel == false && _outputLabels[cpVM.GridX].IsGroupLabel == true)
                {
                    savedAttenMuteTuple = _activeConfig.GetSavedAttenuation(_inputLabels[cpVM.GridY].RoutableComponentID,
                        _outputLabels[cpVM.GridX].CompGroup.ID, false, true);
                }
                else
                {
                    savedAttenMuteTuple = _activeConfig.GetSavedAttenuation(_inputLabels[cpVM.GridY].CompGroup.ID,
                        _outputLabels[cpVM.GridX].CompGroup.ID, true, true);
                }

                cpVM.Attenuation = savedAttenMuteTuple.Item1;
                cpVM.IsMuted = savedAttenMuteTuple.Item2;

                // A group cell adds crosspoints for every member pair; a single cell adds one
                // crosspoint with the restored attenuation and mute.
                if (_inputLabels[cpVM.GridY].IsGroupLabel == true || _outputLabels[cpVM.GridX].IsGroupLabel == true)
                {
                    SetGroupCrosspoints(cpVM);
                }
                else
                {
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID,
                                _inputLabels[cpVM.GridY].RoutableType, _outputLabels[cpVM.GridX].RoutableComponentID,
                                _outputLabels[cpVM.GridX].RoutableType, cpVM.Attenuation, cpVM.IsMuted,
                                TranslateVCPTypeToCPType(cpVM.UnselVCType), true);
                }
            }
            else
            {
                if (_inputLabels[cpVM.GridY].RoutableType == RoutableType.Microphone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.StandardMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.SkypeMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CustomDeviceMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CTBeamFormingMicrophone ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CameraTrackingDeviceMicrophone)
                {
                    // Delete clears any filled microphone cell.
                    if (paintMode == PaintMode.Delete)
                    {
                        cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                    }
                    else
                    {
                        switch (cpVM.UnselVCType)
                        {
                            case ViewableCrosspointType.GatedMicCrosspoint:
                                cpVM.VCType = ViewableCrosspointType.NonGatedMicCrosspoint;
                                break;

                            // Only a Microphone row moves on to PreAEC; the other microphone types
                            // go back to empty.
                            case ViewableCrosspointType.NonGatedMicCrosspoint:
                                if (_inputLabels[cpVM.GridY].RoutableType == RoutableType.StandardMicrophone ||
                                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.SkypeMicrophone ||
                                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CustomDeviceMicrophone ||
                                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CameraTrackingDeviceMicrophone ||
                                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.CTBeamFormingMicrophone)
                                {
                                    cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                                }
                                else
                                {
                                    cpVM.VCType = ViewableCrosspointType.PreAecCrosspoint;
                                }
                                break;

                            case ViewableCrosspointType.PreAecCrosspoint:
                            case ViewableCrosspointType.UnavailableOverrideCrosspoint:
                            case ViewableCrosspointType.DisabledCrosspoint:
                                cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                                cpVM.Attenuation = ATTEN_DEFAULT;
                                break;

                            // Preset cells cycle through the Copied types and end as
                            // DisabledCrosspoint rather than empty.
                            case ViewableCrosspointType.GatedMicCrosspointCopied:
                                cpVM.VCType = ViewableCrosspointType.NonGatedMicCrosspointCopied;
                                break;

                            case ViewableCrosspointType.NonGatedMicCrosspointCopied:
                                cpVM.VCType = ViewableCrosspointType.PreAecCrosspointCopied;
                                break;

                            case ViewableCrosspointType.PreAecCrosspointCopied:
                            case ViewableCrosspointType.UnavailableOverrideCrosspointCopied:
                                cpVM.VCType = ViewableCrosspointType.DisabledCrosspoint;
                                break;
                        }
                    }
                }
                else
                {
                    // A fixed-gain cell saves its attenuation and mute under the key matching
                    // which side is a group. It then becomes empty in audio-configuration mode or
                    // disabled in preset mode. Override and disabled cells become empty.
                    switch (cpVM.UnselVCType)
                    {
                        case ViewableCrosspointType.FixedGainCrosspoint:
                        case ViewableCrosspointType.FixedGainCrosspointCopied:
                            {
                                if (_inputLabels[cpVM.GridY].IsGroupLabel == false &&
                                    _outputLabels[cpVM.GridX].IsGroupLabel == false)
                                {
                                    _activeConfig.AddSavedAttenuation(_inputLabels[cpVM.GridY].RoutableComponentID,
                                        _outputLabels[cpVM.GridX].RoutableComponentID, cpVM.Attenuation, cpVM.IsMuted);
                                }
                                else if (_inputLabels[cpVM.GridY].IsGroupLabel == true &&
                                    _outputLabels[cpVM.GridX].IsGroupLabel == false)
                                {
                                    _activeConfig.AddSavedAttenuationInputGroup(_inputLabels[cpVM.GridY].CompGroup.ID,
                                        _outputLabels[cpVM.GridX].RoutableComponentID, cpVM.Attenuation, cpVM.IsMuted);
                                }
                                else if (_inputLabels[cpVM.GridY].IsGroupLabel == false &&
                                    _outputLabels[cpVM.GridX].IsGroupLabel == true)
                                {
                                    _activeConfig.AddSavedAttenuationOutputGroup(_inputLabels[cpVM.GridY].RoutableComponentID,
                                        _outputLabels[cpVM.GridX].CompGroup.ID, cpVM.Attenuation, cpVM.IsMuted);
                                }
                                else
                                {
                                    _activeConfig.AddSavedAttenuationTwoGroups(_inputLabels[cpVM.GridY].CompGroup.ID,
                                        _outputLabels[cpVM.GridX].CompGroup.ID, cpVM.Attenuation, cpVM.IsMuted);
                                }

                                if (_isAudioConfigMatrixMode)
                                    cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                                else
                                    cpVM.VCType = ViewableCrosspointType.DisabledCrosspoint;
                            }
                            break;

                        case ViewableCrosspointType.UnavailableOverrideCrosspoint:
                        case ViewableCrosspointType.DisabledCrosspoint:
                        case ViewableCrosspointType.UnavailableOverrideCrosspointCopied:
                            cpVM.VCType = ViewableCrosspointType.UnavailableCrosspoint;
                            break;
                    }
                }
                // The new type goes to the model; cells that were empty have already been added
                // above.
                UpdateModelCrosspoints(cpVM);
            }

            // Both branches end by announcing the cell and refreshing its view.
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(_inputLabels[cpVM.GridY].Name,
                    _outputLabels[cpVM.GridX].Name, _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);
            }

            UpdateViewForCrosspointChange(cpVM);
        }

        /// <summary>
        /// Coordinates equal to the label counts mean a click past the last row or column, and they
        /// are ignored.
        /// </summary>
        void ProcessClickOnInactiveCell(CompositeCrosspointVM compCpt)
        {
            if (compCpt.GridY == _inputLabels.Count || compCpt.GridX == _outputLabels.Count)
                return;

            UpdateSelectedCrosspoint(compCpt);
          
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(_inputLabels[_selectedGridY].Name, _outputLabels[_selectedGridX].Name, 
                    _inputLabels[_selectedGridY].RoutableType, _selectedGridY, _selectedGridX);
            }

            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Moves the IsSelected flag from the old cell to the new one; null clears the selection.
        /// </summary>
        void UpdateSelectedCrosspoint(CompositeCrosspointVM cpVM)
        {
            // first determine if this is currently selected and do nothing if so
            if (cpVM != null &&
                cpVM.GridX == _selectedGridX &&
                cpVM.GridY == _selectedGridY)
            {
                return;
            }
            // The old cell is fetched without creating it, so a selected cell that has scrolled
            // out of view does not need a view model.
            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED)
            {
                CompositeCrosspointVM activeCellCompCpt = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, false);
                if (activeCellCompCpt != null)
                {
                    activeCellCompCpt.IsSelected = false;
                }
            }
            if (cpVM != null)
            {
                _selectedGridX = cpVM.GridX;
                _selectedGridY = cpVM.GridY;
                cpVM.IsSelected = true;
            }
            else
            {
                _selectedGridX = NO_CELL_SELECTED;
                _selectedGridY = NO_CELL_SELECTED;
            }
        }

        /// <summary>
        /// Mirrors a crosspoint change reported by the config onto its cell. DeleteAll rebuilds the
        /// window, and in mini mode crosspoints outside the listed IDs are ignored. The row and
        /// column labels are matched by routable type and ID, and their Index values locate the
        /// cell.
        /// </summary>
        private void StackCrosspointChangeHandler(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            if (crosspointChangeType == Config.CrosspointChangeType.DeleteAll)
            {
                ScrollChangedHandler();
                return;
            }

            if (_miniMatrixMode == true)
            {
                if ((!(_miniMatrixInputChannelIDs.Contains(cp.InputID) || _miniMatrixDeviceResourceIDs.Contains(cp.InputID))) ||
                    (!(_miniMatrixOutputChannelIDs.Contains(cp.OutputID) || _miniMatrixDeviceResourceIDs.Contains(cp.OutputID))))
                    return;
            }

            MatrixLabelVM inMtxLbl = (from matrixLabel in _inputLabels
                                      where matrixLabel.RoutableType == cp.InputRoutableType &&
                                            matrixLabel.RoutableComponentID == cp.InputID
                                      select matrixLabel).FirstOrDefault();
            // A crosspoint whose row or column has no label under the current filter is ignored.
            if (inMtxLbl == null)
                return;

            MatrixLabelVM outMtxLbl = (from matrixLabel in _outputLabels
                                          where matrixLabel.RoutableType == cp.OutputRoutableType &&
                                                matrixLabel.RoutableComponentID == cp.OutputID
                                          select matrixLabel).FirstOrDefault();
            if (outMtxLbl == null)
                return;

            // we have actual crosspoint changes that matter to this spot, so update the CompositeCrosspointVM
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outMtxLbl.Index, inMtxLbl.Index, true);

            // The attenuation is set to ATTEN_EMPTY and then to the reported value, so the
            // property is first assigned a different value even when the reported one equals the
            // current one.
            string atten = cp.Attenuation;
            cpVM.Attenuation = ATTEN_EMPTY;
            cpVM.Attenuation = atten;
            cpVM.IsMuted = cp.Mute;
            // This handler is subscribed only in audio-configuration mode, so the translation
            // yields plain types; a Delete change shows the cell as unavailable.
            if (crosspointChangeType == Config.CrosspointChangeType.Delete)
                cpVM.VCType = TranslateCPTypeToVCPType(CrosspointType.Unavailable);
            else
                cpVM.VCType = TranslateCPTypeToVCPType(cp.CPType);

            UpdateViewForCrosspointChange(cpVM);

            // Listeners are told only when the change hit the selected cell.
            if (outMtxLbl.Index == _selectedGridX && inMtxLbl.Index == _selectedGridY)
            {
                if (SelectedItemChanged != null)
                {
                    SelectedItemChanged(_inputLabels[_selectedGridY].Name, _outputLabels[_selectedGridX].Name, 
                        _inputLabels[_selectedGridY].RoutableType, _selectedGridY, _selectedGridX);
                }
            }
            // update the attenuation dialog if it's active
            if (_attenDlg != null)
            {
                ((SetAttenuation2DlgVM)_attenDlg.DataContext).StringAttenuation = cp.Attenuation;
                ((SetAttenuation2DlgVM)_attenDlg.DataContext).IsMute = cp.Mute;
            }
        }

        /// <summary>
        /// Refreshes the view after one cell changed. A changed group cell rebuilds the whole
        /// window. A changed single cell is already current, but every group cell in the window is
        /// recomputed, since group aggregates depend on member crosspoints. The changed cell is
        /// announced at the end.
        /// </summary>
        public void UpdateViewForCrosspointChange(CompositeCrosspointVM cpVM)
        {
            if (_outputLabels[cpVM.GridX].IsGroupLabel || _inputLabels[cpVM.GridY].IsGroupLabel)
            {
                ScrollChangedHandler();
                return;
            }

            for (int i = _visibleLeftX; i <= _visibleRightX; ++i)
            {
                for (int j = _visibleTopY; j <= _visibleBottomY; ++j)
                {
                    // Only cells with a group on either side are recomputed; single cells in the
                    // window keep their state.
                    if (_outputLabels[i].IsGroupLabel || _inputLabels[j].IsGroupLabel)
                    {
                        // get this cell's composite crosspoint in the visible grid
                        CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);

                        // Prohibited group cells keep their state.
                        if (compCpt.VCType != ViewableCrosspointType.ProhibitedCrosspoint)
                        {
                            ViewableCrosspointType cpType;
                            string atten;
                            bool isMuted;

                            DetermineGroupCrosspointAttenAndVCType(j, i, out cpType, out atten, out isMuted);

                            ViewableCrosspointType backgroundCpType = ViewableCrosspointType.UnavailableCrosspoint;
                            string backgroundAtten = string.Empty;
                            if (_showBackgroundCrosspoints == true)
                            {
                                DetermineGroupCrosspointAttenAndVCType(j, i, out backgroundCpType, out backgroundAtten, out isMuted, true);

                                // With background shown, a group cell is removed only when both
                                // its own aggregate and the background aggregate are empty.
                                if (cpType == ViewableCrosspointType.UnavailableCrosspoint && _showBackgroundCrosspoints == true && backgroundCpType == ViewableCrosspointType.UnavailableCrosspoint)
                                {
                                    if (compCpt != null)
                                    {
                                        RemoveVisibleCrosspoint(compCpt);
                                        continue;
                                    }
                                }
                            }

                            // Without background, an empty aggregate alone removes the cell.
                            if (cpType == ViewableCrosspointType.UnavailableCrosspoint && _showBackgroundCrosspoints == false)
                            {
                                if (compCpt != null)
                                {
                                    RemoveVisibleCrosspoint(compCpt);
                                    continue;
                                }
                            }

                            compCpt.VCType = cpType;
                            compCpt.Attenuation = atten;
                            compCpt.IsMuted = isMuted;

                            compCpt.EmptyVCType = backgroundCpType;
                            compCpt.BackgroundAttenuation = backgroundAtten;
                        }
                    }
                }
            }

            RaisePropertyChanged("CompositeCrosspoints");

            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(_inputLabels[cpVM.GridY].Name, _outputLabels[cpVM.GridX].Name,
                    _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);
            }
        }

        /// <summary>
        /// Syncs VisibleCrosspoints to an inclusive window of columns leftX..rightX and rows
        /// topY..bottomY; all-zero arguments take the reload path. The whole window is rebuilt when
        /// it does not overlap the old one, or when its left and top edges both moved, or its right
        /// and bottom edges both moved. Otherwise only the strips scrolled out are removed and the
        /// strips scrolled in are added.
        /// </summary>
        public void ScrollChangedHandler(int leftX = 0, int topY = 0, int rightX = 0, int bottomY = 0)
        {
            // early out
            if (leftX == _visibleLeftX &&
                rightX == _visibleRightX &&
                topY == _visibleTopY &&
                bottomY == _visibleBottomY)
            {
                return;
            }

            // cap at our matrix's limits
            if (rightX >= _outputLabels.Count)
                rightX = _outputLabels.Count - 1;
            // Clamping makes an oversized request end at the last label; for example, rightX 50
            // with 20 columns becomes 19.
            if (bottomY >= _inputLabels.Count)
                bottomY = _inputLabels.Count - 1;

            int addStartX = 0;
            int addEndX = 0;
            int addStartY = 0;
            int addEndY = 0;
            int removeStartX = 0;
            int removeEndX = 0;
            int removeStartY = 0;
            int removeEndY = 0;

            // check for loading
            if (rightX == 0)
            {
                // The reload keeps the left and top edges, clamps the right edge and extends the
                // bottom to the last row. Every row of the column range is therefore rebuilt after
                // all cells return to the pool.
                addStartX = _visibleLeftX;
                addStartY = _visibleTopY;
                if (_visibleRightX >= _outputLabels.Count)
                    _visibleRightX = _outputLabels.Count - 1;
                _visibleBottomY = _inputLabels.Count - 1;
                addEndX = _visibleRightX;
                addEndY = _visibleBottomY;

                // remove all visible cells
                RemoveAllVisibleCrosspoints();
            }
            else
            {
                // Any of these conditions makes a partial update impossible, so the old cells are
                // dropped and the whole new window is added.
                if (leftX > _visibleRightX ||
                    topY > _visibleBottomY ||
                    rightX < _visibleLeftX ||
                    bottomY < _visibleTopY ||
                    (leftX != _visibleLeftX && topY != _visibleTopY) ||
                    (rightX != _visibleRightX && bottomY != _visibleBottomY))
                {
                    RemoveAllVisibleCrosspoints();
                    addStartX = leftX;
                    addEndX = rightX;
                    addStartY = topY;
                    addEndY = bottomY;
                }
                else
                {
                    // Cells are gathered here and removed afterwards, because removing from
                    // VisibleCrosspoints while it is being enumerated would throw.
                    List<CompositeCrosspointVM> tempList = new List<CompositeCrosspointVM>();

                    // either there is an x change or a y change with one overlap at least
                    if (leftX != _visibleLeftX ||
                        rightX != _visibleRightX)
                    {
                        // For columns, a move right removes the strip left of leftX and adds the
                        // strip right of the old right edge; a move left does the opposite. For
                        // example, 0..9 to 2..11 removes columns 0..1 and adds columns 10..11.
                        if (rightX > _visibleRightX || leftX > _visibleLeftX)
                        {
                            if (leftX > _visibleLeftX)
                            {
                                removeStartX = _visibleLeftX;
                                removeEndX = leftX - 1;
                            }
                            else
                            {
                                removeStartX = NO_CELL_SELECTED;
                                removeEndX = NO_CELL_SELECTED;
                            }

                            if (rightX > _visibleRightX)
                            {
                                addStartX = _visibleRightX + 1;
                                addEndX = rightX;
                            }
                            else
                            {
                                addStartX = NO_CELL_SELECTED;
                                addEndX = NO_CELL_SELECTED;
                            }
                        }
                        else
                        {
                            if (_visibleRightX > rightX)
                            {
                                removeStartX = rightX + 1;
                                removeEndX = _visibleRightX;
                            }
                            else
                            {
                                removeStartX = NO_CELL_SELECTED;
                                removeEndX = NO_CELL_SELECTED;
                            }

                            if (leftX < _visibleLeftX)
                            {
                                addStartX = leftX;
                                addEndX = _visibleLeftX - 1;
                            }
                            else
                            {
                                addStartX = NO_CELL_SELECTED;
                                addEndX = NO_CELL_SELECTED;
                            }
                        }
                        // New columns are filled over the new rows topY..bottomY.
                        removeStartY = _visibleTopY;
                        removeEndY = _visibleBottomY;
                        addStartY = topY;
                        addEndY = bottomY;

                        // want to remove all crosspoints from the region to be removed
                        // doing the removal now
                        if (removeStartX != NO_CELL_SELECTED)
                        {
                            foreach (CompositeCrosspointVM compCpt in _visibleCrosspoints)
                            {
                                if (compCpt.GridX >= removeStartX && compCpt.GridX <= removeEndX)
                                {
                                    tempList.Add(compCpt);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Rows work the same way; for example, rows 5..20 to 3..18 remove rows
                        // 19..20 and add rows 3..4 across columns leftX..rightX.
                        if (topY > _visibleTopY || bottomY > _visibleBottomY)
                        {
                            if (topY > _visibleTopY)
                            {
                                removeStartY = _visibleTopY;
                                removeEndY = topY - 1;
                            }
                            else
                            {
                                removeStartY = -1;
                                removeEndY = -1;
                            }

                            if (bottomY > _visibleBottomY)
                            {
                                addStartY = _visibleBottomY + 1;
                                addEndY = bottomY;
                            }
                            else
                            {
                                addStartY = -1;
                                addEndY = -1;
                            }
                        }
                        else
                        {
                            if (bottomY < _visibleBottomY)
                            {
                                removeStartY = bottomY + 1;
                                removeEndY = _visibleBottomY;
                            }
                            else
                            {
                                removeStartY = -1;
                                removeEndY = -1;
                            }

                            if (topY < _visibleTopY)
                            {
                                addStartY = topY;
                                addEndY = _visibleTopY - 1;
                            }
                            else
                            {
                                addStartY = -1;
                                addEndY = -1;
                            }
                        }
                        removeStartX = leftX;
                        removeEndX = rightX;
                        addStartX = leftX;
                        addEndX = rightX;

                        // want to remove all crosspoints from the region to be removed
                        // doing the removal now
                        if (removeStartY != NO_CELL_SELECTED)
                        {
                            foreach (CompositeCrosspointVM compCpt in _visibleCrosspoints)
                            {
                                if (compCpt.GridY >= removeStartY && compCpt.GridY <= removeEndY)
                                {
                                    tempList.Add(compCpt);
                                }
                            }
                        }
                    }
                    foreach (CompositeCrosspointVM compCpt in tempList)
                    {
                        RemoveVisibleCrosspoint(compCpt);
                    }
                    tempList.Clear();
                }

                // The window is stored only on this path; the reload path sets its own right and
                // bottom edges above.
                _visibleLeftX = leftX;
                _visibleTopY = topY;
                _visibleRightX = rightX;
                _visibleBottomY = bottomY;
            }

            // done removing crosspoints that don't show

            // need to add new crosspoints to the end of the list

            Crosspoint storedCrosspoint = null;
            Crosspoint storedBackgroundCrosspoint = null;
            // A start of -1 on either axis means there is no strip to add.
            if (addStartX != NO_CELL_SELECTED && addStartY != NO_CELL_SELECTED)
            {

                for (int i = addStartX; i <= addEndX; ++i)
                {
                    // create new CompositeCrosspointVMs and connect them to the correct
                    // crosspoint in the model
                    for (int j = addStartY; j <= addEndY; ++j)
                    {
                        // Prohibited cells: a group row against an unavailable Dante output
                        // column; same-type groups that are the same group or share members; a
                        // group against one of its own members; beam-forming microphones and CT
                        // speakers that the room reports as overlapping; a processing block or
                        // fader against itself; disabled routables, the same physical component,
                        // or an unavailable Dante output. Each gets a cell with no attenuation.
                        if (_inputLabels[j].IsGroupLabel && _outputLabels[i].IsUnavailableDanteOutput)
                        {
                            CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                            compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                            compCpt.Attenuation = ATTEN_EMPTY;
                            continue;
                        }

                        // Same-type group pairs are prohibited when they are the same group or
                        // their member lists intersect.
                        if (_inputLabels[j].IsGroupLabel && _outputLabels[i].IsGroupLabel && _inputLabels[j].RoutableType == _outputLabels[i].RoutableType)
                        {
                            if (_inputLabels[j].CompGroup.ID == _outputLabels[i].CompGroup.ID)
                            {
                                CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                                compCpt.Attenuation = ATTEN_EMPTY;
                                continue;
                            }
                            else if ((_inputLabels[j].CompGroup.MemberIDs.Intersect(_outputLabels[i].CompGroup.MemberIDs)).Count() > 0)
                            {
                                CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                                compCpt.Attenuation = ATTEN_EMPTY;
                                continue;
                            }
                        }

                        if (_inputLabels[j].IsGroupLabel || _outputLabels[i].IsGroupLabel)
                        {
                            if (_inputLabels[j].RoutableType == _outputLabels[i].RoutableType)
                            {
                                if (_inputLabels[j].IsGroupLabel && _inputLabels[j].CompGroup.MemberIDs.Contains(_outputLabels[i].RoutableComponentID))
                                {
                                    CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                    compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                                    compCpt.Attenuation = ATTEN_EMPTY;
                                    continue;
                                }
                                else if (_outputLabels[i].IsGroupLabel && _outputLabels[i].CompGroup.MemberIDs.Contains(_inputLabels[j].RoutableComponentID))
                                {
                                    CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                    compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                                    compCpt.Attenuation = ATTEN_EMPTY;
                                    continue;
                                }
                            }
                        }
                            
                        // The room decides overlap from each side's group and component ID, only
                        // for beam-forming microphone rows against CT speaker columns.
                        if(_inputLabels[j].RoutableType == RoutableType.CTBeamFormingMicrophone && 
                            _outputLabels[i].RoutableType == RoutableType.CTSpeaker && 
                            _physicalRoom.HasBFCTMicrophoneSpeakerOverlap(_inputLabels[j].CompGroup, _inputLabels[j].RoutableComponentID, 
                                                                          _outputLabels[i].CompGroup, _outputLabels[i].RoutableComponentID))
                        {
                            CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                            compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                            compCpt.Attenuation = ATTEN_EMPTY;
                            continue;
                        }
                        else if (!_inputLabels[j].IsGroupLabel && !_outputLabels[i].IsGroupLabel)
                        {
                            // A processing block or fader column is prohibited only against the
                            // row with the same routable ID; other column types go through the
                            // enabled, physical-component and Dante checks instead.
                            if (_outputLabels[i].Routable.RoutableType == RoutableType.ProcBlock || _outputLabels[i].Routable.RoutableType == RoutableType.Fader)
                            {
                                if (_outputLabels[i].Routable.ID == _inputLabels[j].Routable.ID)
                                {
                                    CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                    compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                                    compCpt.Attenuation = ATTEN_EMPTY;
                                    continue;
                                }
                            }
                            else if (_outputLabels[i].Routable.IsEnabled == false ||
                                _inputLabels[j].Routable.IsEnabled == false ||
                                _outputLabels[i].Routable.PhysicalComponentID == _inputLabels[j].Routable.PhysicalComponentID ||
                                _outputLabels[i].IsUnavailableDanteOutput == true)
                            {
                                CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                compCpt.VCType = ViewableCrosspointType.ProhibitedCrosspoint;
                                compCpt.Attenuation = ATTEN_EMPTY;
                                continue;
                            }
                        }
                        // Group cells take their aggregate, plus the background aggregate when
                        // shown; a cell with nothing to show goes straight back to the pool.
                        if (_outputLabels[i].IsGroupLabel || _inputLabels[j].IsGroupLabel)
                        {
                            ViewableCrosspointType cpType = ViewableCrosspointType.UnavailableCrosspoint;
                            ViewableCrosspointType bgCpType = ViewableCrosspointType.UnavailableCrosspoint;
                            string backgroundAtten = string.Empty;
                            string atten;
                            bool isMuted;
                            DetermineGroupCrosspointAttenAndVCType(j, i, out cpType, out atten, out isMuted);
                            if (_showBackgroundCrosspoints == true)
                            {
                                DetermineGroupCrosspointAttenAndVCType(j, i, out bgCpType, out backgroundAtten, out isMuted, true);
                            }

                            CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);

                            if ((cpType == ViewableCrosspointType.UnavailableCrosspoint && _showBackgroundCrosspoints == true && bgCpType == ViewableCrosspointType.UnavailableCrosspoint) ||
                                (cpType == ViewableCrosspointType.UnavailableCrosspoint && _showBackgroundCrosspoints == false))
                            {
                                if (compCpt != null)
                                {
                                    RemoveVisibleCrosspoint(compCpt);
                                    continue;
                                }
                            }

                            compCpt.VCType = cpType;
                            compCpt.Attenuation = atten;
                            compCpt.IsMuted = isMuted;
                            compCpt.EmptyVCType = bgCpType;
                            compCpt.BackgroundAttenuation = backgroundAtten;
                        }
                        else
                        {
                            // retrieve crosspoint; if non-null, set type and attenuation
                            storedCrosspoint = _activeConfig.GetCrosspoint(_inputLabels[j].RoutableComponentID, _inputLabels[j].RoutableType,
                                _outputLabels[i].RoutableComponentID, _outputLabels[i].RoutableType);
                            // A single cell gets a view model only if a crosspoint exists, so
                            // empty cells use no pooled object.
                            if (storedCrosspoint != null)
                            {
                                CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                compCpt.VCType = TranslateCPTypeToVCPType(storedCrosspoint.CPType);
                                compCpt.Attenuation = storedCrosspoint.Attenuation;
                                compCpt.IsMuted = storedCrosspoint.Mute;
                            }

                            // Background data is attached only when a background crosspoint
                            // exists, creating the cell if the foreground had none.
                            if (_showBackgroundCrosspoints == true && _backgroundAudioConfig != null)
                            {
                                storedBackgroundCrosspoint = _backgroundAudioConfig.GetCrosspoint(_inputLabels[j].RoutableComponentID,
                                    _inputLabels[j].RoutableType, _outputLabels[i].RoutableComponentID,
                                    _outputLabels[i].RoutableType);
                                if (storedBackgroundCrosspoint != null)
                                {
                                    CompositeCrosspointVM compCpt = GetCrosspointFromGrid(i, j, true);
                                    compCpt.BackgroundAttenuation = storedBackgroundCrosspoint.Attenuation;
                                    compCpt.EmptyVCType = TranslateCPTypeToVCPType(storedBackgroundCrosspoint.CPType, true);
                                }
                            }
                        }

                    }
                }
            }

            // The selected cell is marked again when it lies in the window, since its view model
            // may have been recycled.
            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED &&
                _selectedGridX >= _visibleLeftX && _selectedGridX <= _visibleRightX &&
                _selectedGridY >= _visibleTopY && _selectedGridY <= _visibleBottomY)
            {
                CompositeCrosspointVM activeCptVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);
                activeCptVM.IsSelected = true;
            }
            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Computes a group cell's type, attenuation and mute. When exactly one side is a group, a
        /// single-group helper does the work. When both are groups, every crosspoint of the config
        /// is scanned for member pairs. No pair gives empty; fewer than all pairs, or differing
        /// types, give override; a single pair gives its own values. Otherwise the shared type is
        /// used, with the mixed symbol or the shared attenuation, muted only if every pair is.
        /// </summary>
        private void DetermineGroupCrosspointAttenAndVCType(int inputIndex, int outputIndex,
            out ViewableCrosspointType cpType, out string attenuation, out bool isMuted, bool isBackgroundCrosspoint = false)
        {
            isMuted = false;

            // exactly one of the two is a group
            if (_inputLabels[inputIndex].IsGroupLabel != _outputLabels[outputIndex].IsGroupLabel)
            {
                // input is the group
                if (_outputLabels[outputIndex].IsGroupLabel == false)
                {
                    GetAttenVCTypeSingleInputGroup(outputIndex, inputIndex, _inputLabels.Count, out cpType, out attenuation, out isMuted, isBackgroundCrosspoint);
                }
                else
                {
                    GetAttenVCTypeSingleOutputGroup(inputIndex, outputIndex, _outputLabels.Count, out cpType, out attenuation, out isMuted, isBackgroundCrosspoint);
                }
            }
            else
            {
                // For example, 2 input members and 3 output members expect 6 crosspoints. Finding
                // 4 gives override, while 6 gated crosspoints at -6, all muted, give a muted gated
                // cell at -6.
                List<uint> inputIDs = _inputLabels[inputIndex].GetMemberIDs();
                List<uint> outputIDs = _outputLabels[outputIndex].GetMemberIDs();
                List<Crosspoint> theCrosspoints = new List<Crosspoint>();

                List<Crosspoint> crosspointsList;
                // The background falls back to the active config when no background config exists.
                if(isBackgroundCrosspoint == true && _backgroundAudioConfig != null)
                    crosspointsList = _backgroundAudioConfig.GetAllCrosspoints();
                else
                {
                    crosspointsList = _activeConfig.GetAllCrosspoints();
                }

                theCrosspoints = (from cpt in crosspointsList
                                  where inputIDs.Contains(cpt.InputID) &&
                                        outputIDs.Contains(cpt.OutputID)
                                  select cpt).ToList();


                if (isBackgroundCrosspoint == false)
                {
                    // Two processing-block or fader groups that are the same group cannot route to
                    // themselves.
                    if (_outputLabels[outputIndex].CompGroup.RoutableType == RoutableType.ProcBlock || _outputLabels[outputIndex].CompGroup.RoutableType == RoutableType.Fader)
                    {
                        if (_outputLabels[outputIndex].CompGroup.ID == _inputLabels[inputIndex].CompGroup.ID)
                        {
                            cpType = ViewableCrosspointType.ProhibitedCrosspoint;
                            attenuation = ATTEN_EMPTY;
                            return;
                        }
                    }

                    // if there are no actual crosspoints in the model for this combination, then it's unavailable
                    if (theCrosspoints.Count == 0)
                    {
                        cpType = ViewableCrosspointType.UnavailableCrosspoint;
                        attenuation = ATTEN_EMPTY;
                        return;
                    }
                    // if there exist actual crosspoints in the model, but not all, return unavailable override
                    if (theCrosspoints.Count < inputIDs.Count * outputIDs.Count)
                    {
                        if (_isAudioConfigMatrixMode)
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        else
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;
                        attenuation = ATTEN_EMPTY;
                        return;
                    }
                    // if there is only one crosspoint for this grouping, set that one and return
                    if (theCrosspoints.Count == 1)
                    {
                        cpType = TranslateCPTypeToVCPType(theCrosspoints[0].CPType);
                        attenuation = theCrosspoints[0].Attenuation;
                        isMuted = theCrosspoints[0].Mute;
                        return;
                    }

                    CrosspointType firstType = theCrosspoints[0].CPType;
                    // if type not uniform, this is an unavailable override type
                    if ((from crossPt in theCrosspoints
                         where crossPt.CPType != firstType
                         select crossPt).Count() > 0)
                    {
                        if (_isAudioConfigMatrixMode)
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        else
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;
                        attenuation = ATTEN_EMPTY;
                        return;
                    }

                    cpType = TranslateCPTypeToVCPType(firstType);
                    string firstAtten = theCrosspoints[0].Attenuation;
                    if ((from crossPt in theCrosspoints
                         where crossPt.Attenuation != firstAtten
                         select crossPt).Count() > 0)
                    {
                        attenuation = Resources.MixedAttenuationSymbol;
                    }
                    else
                    {
                        attenuation = firstAtten;

                        if ((from crossPt in theCrosspoints
                             where crossPt.Mute == false
                             select crossPt).Count() == 0)
                            isMuted = true;
                    }
                }
                else
                {
                    // if there are no actual crosspoints in the model for this combination, then it's unavailable
                    if (theCrosspoints.Count == 0)
                    {
                        cpType = ViewableCrosspointType.UnavailableCrosspoint;
                        attenuation = ATTEN_EMPTY;
                        return;
                    }
                    // if there exist actual crosspoints in the model, but not all, return unavailable override
                    if (theCrosspoints.Count < inputIDs.Count * outputIDs.Count)
                    {
                        // The background always uses the plain override type, because the
                        // background is the audio configuration.
                        cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        attenuation = ATTEN_EMPTY;
                        return;
                    }
                    // if there is only one crosspoint for this grouping, set that one and return
                    if (theCrosspoints.Count == 1)
                    {
                        cpType = TranslateCPTypeToVCPType(theCrosspoints[0].CPType, true);
                        attenuation = theCrosspoints[0].Attenuation;
                        isMuted = theCrosspoints[0].Mute;
                        return;
                    }

                    CrosspointType firstType = theCrosspoints[0].CPType;
                    // if type not uniform, this is an unavailable override type
                    if ((from crossPt in theCrosspoints
                         where crossPt.CPType != firstType
                         select crossPt).Count() > 0)
                    {
                        cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        attenuation = ATTEN_EMPTY;
                        return;
                    }
                    cpType = TranslateCPTypeToVCPType(firstType, true);
                    string firstAtten = theCrosspoints[0].Attenuation;
                    if ((from crossPt in theCrosspoints
                         where crossPt.Attenuation != firstAtten
                         select crossPt).Count() > 0)
                    {
                        attenuation = Resources.MixedAttenuationSymbol;
                    }
                    else
                    {
                        attenuation = firstAtten;

                        if ((from crossPt in theCrosspoints
                             where crossPt.Mute == false
                             select crossPt).Count() == 0)
                            isMuted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Aggregates a single input row against an output group column. A disabled input is
        /// prohibited. The group's members are device-filtered, and the input's crosspoints are
        /// read as a dictionary keyed by output ID. Partial coverage gives override and no coverage
        /// gives empty; full coverage gives disabled, override, or a shared type with a shared or
        /// mixed attenuation.
        /// </summary>
        private void GetAttenVCTypeSingleOutputGroup(int inputIndex, int outputIndex, int totalOutputsCount,
            out ViewableCrosspointType cpType, out string attenuation, out bool isMuted, bool isBackgroundCrosspoint)
        {
            cpType = ViewableCrosspointType.UnavailableCrosspoint;
            attenuation = ATTEN_EMPTY;
            isMuted = false;

            // early enough to determine this
            if (_inputLabels[inputIndex].Routable.IsEnabled == false)
            {
                cpType = ViewableCrosspointType.ProhibitedCrosspoint;
                return;
            }

            uint inputID = _inputLabels[inputIndex].RoutableComponentID;
            List<uint> outputIDs = _outputLabels[outputIndex].GetMemberIDs();

            // Members on unchecked devices are dropped before the comparison, so hidden channels
            // count neither as missing nor as present.
            RemoveDeviceFilteredChannelsFromGroup(outputIDs);

            // in an edge case, all channels are filtered
            if (outputIDs.Count == 0)
            {
                return;
            }

            Dictionary<uint, Crosspoint> outputDictionary;

            List<Crosspoint> theCrosspoints = new List<Crosspoint>();
            if (isBackgroundCrosspoint == true && _backgroundAudioConfig != null)
                outputDictionary = _backgroundAudioConfig.GetOutputCrosspointDictionary(inputID);
            else
                outputDictionary = _activeConfig.GetOutputCrosspointDictionary(inputID);


            // No crosspoints correspond to this input ID
            if (outputDictionary == null || outputDictionary.Count == 0)
                return;

            // not all are present
            if (outputDictionary.Count < outputIDs.Count)
            {
                // With fewer entries than members, the result is override if any member has a
                // crosspoint, and empty otherwise.
                foreach (uint ID in outputIDs)
                {
                    if (outputDictionary.ContainsKey(ID))
                    {
                        if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        else
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;

                        return;
                    }
                }
                return;
            }

            // all are present and type is enough to go by for speedy determination
            if (outputDictionary.Count == outputIDs.Count && outputDictionary.Count == totalOutputsCount)
            {
                // When the input's entries match the member count and every output column, the
                // entry First returns decides: Unavailable gives disabled, anything else the
                // override type with a shared or mixed attenuation and mute.
                if (outputDictionary.First().Value.CPType == CrosspointType.Unavailable)
                {
                    cpType = ViewableCrosspointType.DisabledCrosspoint;
                    return;
                }
                if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                    cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                else
                    cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;

                var altAtten = ((from pair in outputDictionary
                                 where pair.Value.Attenuation != outputDictionary.First().Value.Attenuation
                                 select pair.Value).FirstOrDefault());
                if (altAtten != null)
                {
                    attenuation = Resources.MixedAttenuationSymbol;
                    return;
                }
                else
                {
                    attenuation = outputDictionary.First().Value.Attenuation;
                    if ((from crossPt in outputDictionary.Values
                         where crossPt.Mute == false
                         select crossPt).Count() == 0)
                        isMuted = true;

                    return;
                }
            }
            else
            {
                // Otherwise each member is checked in order. A missing member after a present one,
                // or a present one after a gap or with a different type, gives override; all
                // missing gives empty. For example, members A, B and C all Gated at -3, -3 and 0
                // give Gated with the mixed symbol.
                bool common = false;
                bool mixed = false;
                CrosspointType commonType = CrosspointType.None;
                List<Crosspoint> crsptList = new List<Crosspoint>();
                foreach (uint ID in outputIDs)
                {
                    if (outputDictionary.ContainsKey(ID))
                    {
                        if (commonType == CrosspointType.None)
                        {
                            commonType = outputDictionary[ID].CPType;
                        }
                        common = true;
                        crsptList.Add(outputDictionary[ID]);
                        if (mixed == false && commonType == outputDictionary[ID].CPType)
                            continue;
                        else
                        {
                            if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                                cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                            else
                                cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;
                            crsptList.Clear();
                            return;
                        }
                    }
                    else
                    {
                        mixed = true;
                    }
                    if (common == true)
                    {
                        if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        else
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;
                        crsptList.Clear();
                        return;
                    }
                }

                // With every member missing the defaults remain, so the cell is empty.
                if (mixed == true)
                    return;
                else
                {
                    // All members are present with one type: Unavailable shows as disabled, and
                    // any other type is translated, with a shared or mixed attenuation, muted only
                    // if every crosspoint is.
                    CrosspointType firstType = crsptList[0].CPType;
                    if (firstType == CrosspointType.Unavailable)
                    {
                        cpType = ViewableCrosspointType.DisabledCrosspoint;
                        crsptList.Clear();
                        return;
                    }
                    cpType = TranslateCPTypeToVCPType(firstType);
                    string firstAttenuation = crsptList[0].Attenuation;

                    Crosspoint diffAttenuation = crsptList.Where((memberCrosspoint => memberCrosspoint.Attenuation != firstAttenuation)).FirstOrDefault();
                    if (diffAttenuation != null)
                    {
                        attenuation = Resources.MixedAttenuationSymbol;
                        return;
                    }
                    else
                    {
                        attenuation = firstAttenuation;

                        if ((from memberCpt in crsptList
                             where memberCpt.Mute == false
                             select memberCpt).Count() == 0)
                            isMuted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same aggregation for an input group row against a single output column, with the
        /// output's crosspoints keyed by input ID.
        /// </summary>
        private void GetAttenVCTypeSingleInputGroup(int outputIndex, int inputIndex, int totalInputsCount,
            out ViewableCrosspointType cpType, out string attenuation, out bool isMuted, bool isBackgroundCrosspoint)
        {
            cpType = ViewableCrosspointType.UnavailableCrosspoint;
            attenuation = ATTEN_EMPTY;
            isMuted = false;


            // early enough to determine this
            if (_outputLabels[outputIndex].Routable.IsEnabled == false)
            {
                cpType = ViewableCrosspointType.ProhibitedCrosspoint;
                return;
            }

            uint outputID = _outputLabels[outputIndex].RoutableComponentID;
            List<uint> inputIDs = _inputLabels[inputIndex].GetMemberIDs();

            RemoveDeviceFilteredChannelsFromGroup(inputIDs);

            // in an edge case, all channels are filtered
            if (inputIDs.Count == 0)
            {
                return;
            }

            Dictionary<uint, Crosspoint> inputDictionary;

            List<Crosspoint> theCrosspoints = new List<Crosspoint>();
            if (isBackgroundCrosspoint == true && _backgroundAudioConfig != null)
                inputDictionary = _backgroundAudioConfig.GetInputCrosspointDictionary(outputID);
            else
                inputDictionary = _activeConfig.GetInputCrosspointDictionary(outputID);


            // No crosspoints correspond to this output ID
            if (inputDictionary == null || inputDictionary.Count == 0)
                return;

            // not all are present
            if (inputDictionary.Count < inputIDs.Count)
            {
                foreach (uint ID in inputIDs)
                {
                    if (inputDictionary.ContainsKey(ID))
                    {
                        if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        else
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;

                        return;
                    }
                }
                return;
            }

            // all are present and type is enough to go by for speedy determination
            if (inputDictionary.Count == inputIDs.Count && inputDictionary.Count == totalInputsCount)
            {
                if (inputDictionary.First().Value.CPType == CrosspointType.Unavailable)
                {
                    cpType = ViewableCrosspointType.DisabledCrosspoint;
                    return;
                }
                if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                    cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                else
                    cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;

                var altAtten = ((from pair in inputDictionary
                                 where pair.Value.Attenuation != inputDictionary.First().Value.Attenuation
                                 select pair.Value).FirstOrDefault());
                if (altAtten != null)
                {
                    attenuation = Resources.MixedAttenuationSymbol;
                    return;
                }
                else
                {
                    attenuation = inputDictionary.First().Value.Attenuation;
                    if ((from crossPt in inputDictionary.Values
                         where crossPt.Mute == false
                         select crossPt).Count() == 0)
                        isMuted = true;

                    return;
                }
            }
            else
            {
                bool common = false;
                bool mixed = false;
                CrosspointType commonType = CrosspointType.None;
                List<Crosspoint> crsptList = new List<Crosspoint>();
                foreach (uint ID in inputIDs)
                {
                    if (inputDictionary.ContainsKey(ID))
                    {
                        if (commonType == CrosspointType.None)
                        {
                            commonType = inputDictionary[ID].CPType;
                        }
                        common = true;
                        crsptList.Add(inputDictionary[ID]);
                        if (mixed == false && commonType == inputDictionary[ID].CPType)
                            continue;
                        else
                        {
                            if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                                cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                            else
                                cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;
                            crsptList.Clear();
                            return;
                        }
                    }
                    else
                    {
                        mixed = true;
                    }
                    if (common == true)
                    {
                        if (isBackgroundCrosspoint == true || _isAudioConfigMatrixMode == true)
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspoint;
                        else
                            cpType = ViewableCrosspointType.UnavailableOverrideCrosspointCopied;
                        crsptList.Clear();
                        return;
                    }
                }

                if (mixed == true)
                    return;
                else
                {
                    CrosspointType firstType = crsptList[0].CPType;
                    if (firstType == CrosspointType.Unavailable)
                    {
                        cpType = ViewableCrosspointType.DisabledCrosspoint;
                        crsptList.Clear();
                        return;
                    }
                    cpType = TranslateCPTypeToVCPType(firstType);
                    string firstAttenuation = crsptList[0].Attenuation;

                    Crosspoint diffAttenuation = crsptList.Where((memberCrosspoint => memberCrosspoint.Attenuation != firstAttenuation)).FirstOrDefault();
                    if (diffAttenuation != null)
                    {
                        attenuation = Resources.MixedAttenuationSymbol;
                        return;
                    }
                    else
                    {
                        attenuation = firstAttenuation;

                        if ((from memberCpt in crsptList
                             where memberCpt.Mute == false
                             select memberCpt).Count() == 0)
                            isMuted = true;
                    }
                }
            }
        }

         
        // previous code did not clean up prior to deriving members.  Since this is a high volume call, 
        // added a routine to determine a set list and then remove dev filtered members here prior to continuing
       private void RemoveDeviceFilteredChannelsFromGroup(List<uint> routableIDs)
        {
            // The caller's list is changed in place; the loop walks a copy, because removing from
            // the list being enumerated would throw. Each ID whose routable object sits on an
            // unchecked device is removed.
            var temp = new List<uint>(routableIDs);
            List<uint> deviceObjIDs = (from devObj in _activeViewFilter.DeviceObjs where devObj.DeviceIsChecked == false select devObj.IDofDevice).ToList();
            foreach (uint ID in temp)
            {
                var record = _physicalRoom.GetIRoutableObject(ID);
                if (deviceObjIDs.Contains(record.IDofDevice))
                    routableIDs.Remove(ID);
            }

        }
        

        /// <summary>
        /// Microphone is category 1, the other microphone types (StandardMicrophoneMute included)
        /// are 2, and everything else is 3. HandleMultiChangeRequest refuses ranges whose rows
        /// differ in category.
        /// </summary>
        private int GetRoutingCategory(RoutableType routableType)
        {
            int routingCategory = 1;

            switch (routableType)
            {
                case RoutableType.Microphone:
                    routingCategory = 1;
                    break;

                case RoutableType.StandardMicrophoneMute:
                case RoutableType.CustomDeviceMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.SkypeMicrophone:
                case RoutableType.CTBeamFormingMicrophone:
                case RoutableType.CameraTrackingDeviceMicrophone:
                    routingCategory = 2;
                    break;

                default:
                    routingCategory = 3;
                    break;
            }

            return routingCategory;
        }

        /// <summary>
        /// Adds crosspoints for every member pair with the view model's type; the attenuation is
        /// passed empty here, whatever the view model holds.
        /// </summary>
        private void SetGroupCrosspoints(CompositeCrosspointVM cpVM)
        {
            List<uint> inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
            List<uint> outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
            uint inputGrpID = 0;
            uint outputGrpID = 0;

            if (_inputLabels[cpVM.GridY].IsGroupLabel)
                inputGrpID = _inputLabels[cpVM.GridY].CompGroup.ID;
            if (_outputLabels[cpVM.GridX].IsGroupLabel)
                outputGrpID = _outputLabels[cpVM.GridX].CompGroup.ID;

            _activeConfig.AddMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGrpID,
                outputIDs, _outputLabels[cpVM.GridX].RoutableType,
                outputGrpID, TranslateVCPTypeToCPType(cpVM.UnselVCType), "");
        }

        /// <summary>
        /// A processed group command can change many crosspoints, so the whole window is rebuilt.
        /// </summary>
        private void GroupCommandProcessedHandler()
        {
            ScrollChangedHandler();
        }

        #endregion Private Methods
    }
}
