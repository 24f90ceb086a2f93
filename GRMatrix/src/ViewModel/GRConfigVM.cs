/*
 * Drives a routing matrix grid whose rows are input labels and whose columns are output labels. It
 * edits either an AudioConfiguration directly or a Preset drawn over that configuration as a
 * background layer. InitConfiguration builds and sorts the labels; ScrollChangedHandler then fills
 * only the visible window with cell view models taken from a reusable pool, and returns cells that
 * leave the window to that pool. Clicks and key presses move a single selection or change the
 * selected cell. Those changes are written to every member pair of grouped labels through
 * UpdateModelCrosspoints before the view is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Helpers;
using Common.Interfaces;
using static Common.Utahsystem;
using GRModelWrappers;
using GRModelWrappers.Interfaces;
using GRViewFilterProj.ViewModel;
using Model;
using RmrProtocol_V10;
using ViewModelSupport;

namespace GRMatrix.ViewModel
{
    /// <summary>
    /// Cell coordinates are GridX for the output column and GridY for the input row throughout. The
    /// label lists, the selection and the visible window all index with these values.
    /// </summary>
    public class GRConfigVM : ViewModelBase
    {
        #region Constants

        /// <summary>
        /// Attenuation shown on a group cell that is switched on from Off, and the attenuation held
        /// for paste before anything has been copied.
        /// </summary>
        private const string ATTEN_DEFAULT = "0";
        private const string ATTEN_EMPTY = "";
        /// <summary>
        /// Number of idle cell view models that InitConfiguration puts in the pool.
        /// GetCrosspointFromGrid adds 1500 more once fewer than 1200 remain. With no cells returned
        /// in between, the first top-up therefore happens on the 202nd draw, when 1199 remain.
        /// </summary>
        private const int INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT = 1400;
        /// <summary>
        /// Sentinel for both _selectedGridX and _selectedGridY when nothing is selected.
        /// ScrollChangedHandler also compares its create-range starts against it, because it uses
        /// -1 to mean "no range to fill".
        /// </summary>
        private const int NO_CELL_SELECTED = -1;
        private const int REMOVE_NO_CROSSPOINTS = -1;
        private const int ADD_NO_CROSSPOINTS = -1;

        #endregion

        #region Delegates

        /// <summary>
        /// Raised through SelectedItemChanged with the selected row (input index) first and the
        /// column (output index) second.
        /// </summary>
        public delegate void SelectedItemChangedDelegate(int inputIndex, int outputIndex);

        public delegate void VisibleCellsAddedDelegate();

        #endregion

        #region Members

        private Kernel _kernel;
        private readonly IGRKernelWrapper _kernelWrapper;
        private PhysicalRoom _physicalRoom;
        /// <summary>
        /// Selects which subroom's groups and logical components are read from _physicalRoom when
        /// labels are built.
        /// </summary>
        private readonly uint _subroomID;
        /// <summary>
        /// The configuration that clicks, pastes and the attenuation dialog write to: the
        /// AudioConfiguration in audio-config mode, the Preset otherwise. Single cells and group
        /// aggregates are read from it.
        /// </summary>
        private Config _activeConfig;
        private readonly Preset _preset;
        /// <summary>
        /// Set only when a preset is being edited. It is read to fill the background type and
        /// attenuation of cells and is never written here.
        /// </summary>
        private AudioConfiguration _backgroundAudioConfig;
        /// <summary>
        /// True when no preset was given. It picks Normal over PresetNormal when a cell is switched
        /// on, Off over Tie when a cell is switched off, and JunctionMute over JunctionPresetMute
        /// for partly routed group cells.
        /// </summary>
        private readonly bool _isAudioConfigMatrixMode;
        private GRViewFilter _activeViewFilter;
        /// <summary>
        /// Idle cell view models. A cell is dequeued when a grid location first needs one. It is
        /// returned, reset by SetToDefault, when it leaves the window or has nothing left to show.
        /// </summary>
        private Queue<CompositeCrosspointVM> _crosspointVMQueue;
        /// <summary>
        /// Cells that currently have a view model, at most one per (GridX, GridY).
        /// GetCrosspointFromGrid looks them up with SingleOrDefault, which throws on a duplicate. A
        /// location without an entry is drawn as empty.
        /// </summary>
        private ObservableCollection<CompositeCrosspointVM> _visibleCrosspoints;
        /// <summary>
        /// Row labels after sorting. Each label's Index equals its position, which
        /// StackCrosspointChangeHandler relies on to map a crosspoint to a grid row.
        /// </summary>
        private List<MatrixLabelVM> _inputLabels;
        private List<MatrixLabelVM> _outputLabels;
        /// <summary>
        /// True when the subroom has any groups, whether or not the view filter shows them.
        /// </summary>
        private bool _matrixHasGroups;
        /// <summary>
        /// Label counts after which the view draws a separator line. Vertical offsets split columns
        /// and horizontal offsets split rows.
        /// </summary>
        private List<int> _vertSeparatorOffsets;
        private List<int> _horizontalSeparatorOffsets;
        /// <summary>
        /// True only while the attenuation dialog is open.
        /// </summary>
        private bool _inAttenuationDlg;
        private bool _showBackgroundCrosspoints;
        /// <summary>
        /// Control mode attaches to the running configuration and redraws after group commands are
        /// processed. The constructor acts on it only when no preset is given.
        /// </summary>
        private readonly bool _controlMode;

        /// <summary>
        /// Inclusive bounds of the visible window in grid indices, as last stored by
        /// ScrollChangedHandler. All four stay 0 until a call arrives with a non-zero rightX that
        /// takes the pan or worst-case path.
        /// </summary>
        private int _visibleLeftX;
        private int _visibleTopY;
        private int _visibleRightX;
        private int _visibleBottomY;

        /// <summary>
        /// The selected cell. Both values are NO_CELL_SELECTED, or both hold a column and row.
        /// </summary>
        private int _selectedGridX = NO_CELL_SELECTED;
        private int _selectedGridY = NO_CELL_SELECTED;

        /// <summary>
        /// Clipboard for Ctrl+C and Ctrl+V: the copied cell's type and attenuation. _copiedCptSet
        /// stays false until a copy succeeds, and paste does nothing before that.
        /// </summary>
        private EViewableCrosspointType _copiedCptType = EViewableCrosspointType.cpt_Normal;
        private string _copiedCptAtten = ATTEN_DEFAULT;
        private bool _copiedCptSet;

        #endregion

        #region Events

        public event SelectedItemChangedDelegate SelectedItemChanged;
        public event VisibleCellsAddedDelegate VisibleCellsAdded;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GRConfigVM(Kernel kernel, IGRKernelWrapper kernelWrapper, GRViewFilter vf, PhysicalRoom physicalRoom,
            uint subroomID, AudioConfiguration ac, bool controlMode = false, Preset preset = null)
        {
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _activeViewFilter = vf;
            _physicalRoom = physicalRoom;
            _subroomID = subroomID;
            _preset = preset;
            _controlMode = controlMode;

            // If a preset was not provided use the audioconfiguration as the configuration to edit
            if (_preset == null)
            {
                _activeConfig = ac;
                _backgroundAudioConfig = null;
                _isAudioConfigMatrixMode = true;
                _showBackgroundCrosspoints = false;
                // Control mode casts the wrapper directly, so it must be both a
                // GRRunValuesKernelWrapper and a GRCmdHandlerWrapperBase, or the cast throws
                // InvalidCastException. Each processed group command then redraws the stored
                // visible window.
                if (controlMode)
                {
                    ((GRRunValuesKernelWrapper)_kernelWrapper).SetRunningConfig((AudioConfiguration)_activeConfig);
                    ((GRCmdHandlerWrapperBase)_kernelWrapper).GroupCommandProcessedEvt +=
                        GroupCommandProcessedHandler;
                }
                // Changes pushed to the configuration from the stack refresh the matching cell.
                // This subscription is made only in audio-config mode. Dispose removes it
                // unconditionally, and removing an absent handler from a C# event has no effect.
                _activeConfig.CrosspointChangedFromStack += StackCrosspointChangeHandler;
            }
            // Otherwise the preset that was provided will be used as the configuration to edit
            else
            {
                // Preset mode: the preset is edited and the audio configuration is drawn behind
                // it, so background cells are shown by default.
                _activeConfig = _preset;
                _backgroundAudioConfig = ac;
                _isAudioConfigMatrixMode = false;
                _showBackgroundCrosspoints = true;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The running configuration is released whenever the wrapper is a
                // GRRunValuesKernelWrapper, whether or not control mode was used.
                var wrapper = _kernelWrapper as GRRunValuesKernelWrapper;
                if (wrapper != null)
                {
                    wrapper.ReleaseRunningConfig();
                }
                if (_activeConfig != null)
                {
                    _activeConfig.CrosspointChangedFromStack -= StackCrosspointChangeHandler;
                }
                // Mirrors the constructor's subscription condition on _controlMode.
                if (_kernelWrapper != null && _controlMode)
                {
                    ((GRCmdHandlerWrapperBase)_kernelWrapper).GroupCommandProcessedEvt -=
                        GroupCommandProcessedHandler;
                }
                _crosspointVMQueue.Clear();
                _crosspointVMQueue = null;
                // The collections are bound to the view, so they are cleared on the UI thread.
                // Dispatcher.Invoke runs synchronously, so clearing finishes before the fields are
                // set to null. With no current Application the clearing is skipped and only the
                // references are dropped.
                System.Windows.Threading.Dispatcher dispatcher = System.Windows.Application.Current?.Dispatcher;

                dispatcher?.Invoke((Action)(() =>
                {
                    _visibleCrosspoints.Clear();
                    _inputLabels.Clear();
                    _outputLabels.Clear();
                }));

                _visibleCrosspoints = null;
                _inputLabels = null;
                _outputLabels = null;
            }
            base.Dispose(disposing);
        }

        ~GRConfigVM()
        {
        }

        #endregion

        #region Properties

        public GRViewFilter ActiveViewFilter
        {
            get
            {
                return _activeViewFilter;
            }
            set
            {
                // Changing the filter rebuilds everything. Old labels, cells and pool are cleared,
                // and the selection is dropped because its indices may point at different labels
                // afterwards. InitConfiguration then builds new collections and a new pool for the
                // new filter.
                DisposeOfMatrix();
                _selectedGridX = NO_CELL_SELECTED;
                _selectedGridY = NO_CELL_SELECTED;
                _activeViewFilter = value;
                InitConfiguration();
            }
        }

        public bool ShowBackgroundCrosspoints
        {
            get
            {
                return _showBackgroundCrosspoints;
            }
            set
            {
                if (value != _showBackgroundCrosspoints)
                {
                    _showBackgroundCrosspoints = value;
                    // Called with default arguments, which takes the rebuild path and redraws the
                    // stored window from scratch, so background layers appear or disappear.
                    ScrollChangedHandler();
                }
            }
        }

        public ObservableCollection<CompositeCrosspointVM> VisibleCrosspoints => _visibleCrosspoints;
        public List<MatrixLabelVM> InputLabels => _inputLabels;
        public List<MatrixLabelVM> OutputLabels => _outputLabels;
        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static int MatrixSizeMode { get; set; }
        
        #endregion

        /// <summary>
        /// Clears only the matrix collections; unlike Dispose it does not unsubscribe any event.
        /// </summary>
        protected void OnDispose()
        {
            DisposeOfMatrix();
        }

        #region Private Functions

        /// <summary>
        /// Allocates fresh label lists, cell collection and pool, and picks a default view filter
        /// if none was given. It then builds the labels and, when both axes have labels, fills the
        /// matrix and clears the selection. Other members index into these collections, so this
        /// must run before them.
        /// </summary>
        public bool InitConfiguration()
        {
            _inputLabels = new List<MatrixLabelVM>();
            _outputLabels = new List<MatrixLabelVM>();
            _visibleCrosspoints = new ObservableCollection<CompositeCrosspointVM>();
            _crosspointVMQueue = new Queue<CompositeCrosspointVM>();

            // Prefill the pool so that scrolling takes existing models until the pool runs low.
            for (var i = 0; i < INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT; i++)
            {
                _crosspointVMQueue.Enqueue(new CompositeCrosspointVM(0, 0, 0, _isAudioConfigMatrixMode));
            }

            // Without a filter, one is made for the product of the first device from GetDeviceIDs,
            // so at least one device must exist.
            if (_activeViewFilter == null)
            {
                var deviceIDs = _kernel.GetDeviceIDs();
                var device = _kernel.GetDevice(deviceIDs[0]);
                _activeViewFilter = new GRViewFilter(device.ProductID);
            }

            var successFlag = false;

            // No input labels or no output labels means there is no grid. The matrix is not filled
            // and the selection is left as it was.
            if (!GetFilteredLabels())
            {
                return successFlag;
            }

            InitMatrix();
            // Passing null clears any previous selection marker and resets both selected indices.
            UpdateSelectedCrosspoint(null);
            return successFlag;
        }

        /// <summary>
        /// Resets the indices only. The previously selected cell keeps its IsSelected flag.
        /// </summary>
        public void ClearCellSelection()
        {
            _selectedGridX = NO_CELL_SELECTED;
            _selectedGridY = NO_CELL_SELECTED;
        }

        /// <summary>
        /// Handles a click within a cell in the matrix. If the cell being clicked is a different cell than the
        /// one currently selected, selection of the new cell shall occur. If the currently selected cell is
        /// being clicked on again, the left mouse button toggles the crosspoint and the right mouse button
        /// opens the attenuation dialog for it.
        /// </summary>
        /// <param name="isLeftClick"></param>
        /// <param name="outIndex"></param>
        /// <param name="inIndex"></param>
        public void HandleCellClick(bool isLeftClick, int outIndex, int inIndex)
        {
            // Draws a view model from the pool if the location has none, so even an empty cell can
            // be selected.
            var cpVM = GetCrosspointFromGrid(outIndex, inIndex);
            // Cells of disabled components carry GroupJunction and ignore clicks entirely.
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_GroupJunction)
            {
                return;
            }
            // The first click on a cell selects it, whichever button is used. A second left click
            // on the selected cell toggles it; a second right click opens the attenuation dialog
            // for it.
            if (isLeftClick)
            {
                if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                {
                    ProcessClickOnInactiveCell(cpVM);
                }
                else
                {
                    ProcessClickOnActiveCell(cpVM);
                }
            }
            else
            {
                if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                {
                    ProcessClickOnInactiveCell(cpVM);
                }
                else
                {
                    AttenutationChangeRequest(cpVM);
                }
            }
        }

        /// <summary>
        /// Handles a key down event. No action is taken.
        /// </summary>
        /// <param name="keyPressed">The key that was pressed.</param>
        /// <param name="modKey">Any extra modifier key that was also pressed.</param>
        public void HandleKeyDown(Key keyPressed, EModifierKeyType modKey)
        {
            //Empty on purpose
        }
        /// <summary>
        /// Handles any non-enter key press, useful for navigating the currently selected cell, and copy/paste shortcuts.
        /// </summary>
        /// <param name="keyPressed">The key that was pressed.</param>
        /// <param name="modKey">Any extra modifier key that was also pressed.</param>
        public void HandleKeyUp(Key keyPressed, EModifierKeyType modKey)
        {
            // Navigation, toggling and copy/paste all act on the selected cell, so nothing happens
            // without one.
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
            {
                return;
            }
            var gridX = _selectedGridX;
            var gridY = _selectedGridY;
            if ((modKey == EModifierKeyType.Shift) && keyPressed == Key.Return)
            {
                return;
            }
            // Shift+Tab moves left, the reverse of Tab.
            if ((modKey == EModifierKeyType.Shift) && keyPressed == Key.Tab)
            {
                keyPressed = Key.Left;
            }
            CompositeCrosspointVM next;
            switch (keyPressed)
            {
                case Key.Left:
                    // Moves stop at the grid edges: column 0 and row 0 here, and the last output
                    // label and last input label for Right/Tab and Down.
                    if (_selectedGridX == 0)
                    {
                        return;
                    }
                    gridX--;
                    break;
                case Key.Up:
                    if (_selectedGridY == 0)
                    {
                        return;
                    }
                    gridY--;
                    break;
                case Key.Tab:
                case Key.Right:
                    if (_selectedGridX == _outputLabels.Count - 1)
                    {
                        return;
                    }
                    gridX++;
                    break;
                case Key.Down:
                    if (_selectedGridY == _inputLabels.Count - 1)
                    {
                        return;
                    }
                    gridY++;
                    break;
                case Key.Space:
                    // The behavior here is the same as clicking on the cell where it is already the selected cell.
                    ProcessClickOnActiveCell();
                    return;
                // Delete and X leave gridX and gridY unchanged, so the code after the switch
                // targets the current cell again. The selection stays where it is, but
                // SelectedItemChanged and the property change are raised once more.
                case Key.Delete:
                    break;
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
                    // Need to stop here when these keys are pressed so they will behave as expected from their
                    // text box.
                    return;
                case Key.V:
                    // Paste needs Ctrl and an earlier successful copy. It is applied to the
                    // selected cell, creating its view model if the location had none.
                    if (modKey == EModifierKeyType.Control && _copiedCptSet)
                    {
                        var currCpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY);
                        if (currCpVM != null)
                        {
                            PasteCrosspoint(currCpVM);
                        }
                    }
                    return;
                case Key.C:
                    if (modKey == EModifierKeyType.Control && _selectedGridX != NO_CELL_SELECTED
                        && _selectedGridY != NO_CELL_SELECTED)
                    {
                        var currCpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY);
                        // Only Normal, Tie and PresetNormal cells can be copied; Off, junction and
                        // GroupJunction cells leave the clipboard as it was. For example, Ctrl+C
                        // on a PresetNormal cell at "-6" stores PresetNormal and "-6".
                        if (currCpVM.UnselVCType == EViewableCrosspointType.cpt_Normal)
                        {
                            _copiedCptType = EViewableCrosspointType.cpt_Normal;
                        }
                        else if (currCpVM.UnselVCType == EViewableCrosspointType.cpt_Tie)
                        {
                            _copiedCptType = EViewableCrosspointType.cpt_Tie;
                        }
                        else if (currCpVM.UnselVCType == EViewableCrosspointType.cpt_PresetNormal)
                        {
                            _copiedCptType = EViewableCrosspointType.cpt_PresetNormal;
                        }
                        else
                        {
                            return;
                        }
                        _copiedCptAtten = currCpVM.Attenuation;
                        _copiedCptSet = true;
                    }
                    return;
                case Key.X:
                    break;
                case Key.Prior:
                case Key.Next:
                case Key.End:
                case Key.Home:
                case Key.Select:
                case Key.Print:
                case Key.Execute:
                case Key.Snapshot:
                case Key.Insert:
                case Key.Help:
                case Key.A:
                case Key.B:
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
                    // Empty on purpose
                    return;
                default:
                    return;

            };
            // Moving to a neighbour is handled exactly like a click on an unselected cell.
            next = GetCrosspointFromGrid(gridX, gridY);
            ProcessClickOnInactiveCell(next);
        }

        public bool HasCrosspoints()
        {
            // Counts every crosspoint in the edited configuration, including ones whose labels the
            // view filter hides.
            return _activeConfig.GetAllCrosspoints().Count > 0;
        }

        public bool HasGroups()
        {
            return _matrixHasGroups;
        }

        /// <summary>
        /// Returns the list built by GetFilteredLabels. That list is replaced, not cleared, on each
        /// rebuild, so a caller holding it keeps the old offsets.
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
        /// Retreives the composite crosspoint for a grid location. Optionally can be told to create the view model
        /// for the location.
        /// </summary>
        /// <param name="outIndex">The output index, or column num.</param>
        /// <param name="inIndex">The input index, or row num.</param>
        /// <param name="createIfMissing">Whether or not to creat a view model if it is missing.</param>
        /// <returns>The view model, or null if it does not exist.</returns>
        private CompositeCrosspointVM GetCrosspointFromGrid(int outIndex, int inIndex, bool createIfMissing = true)
        {
            CompositeCrosspointVM ret = null;
            // Linear search over the visible cells. SingleOrDefault throws if two cells share a
            // location. Grid coordinates are assigned only below, to a model taken fresh from the
            // pool, which keeps one model per location.
            ret =
                _visibleCrosspoints.Where(visCpt => visCpt.GridX == outIndex && visCpt.GridY == inIndex)
                    .SingleOrDefault();
            if ((ret == null) && createIfMissing)
            {
                // Refill in batches: below 1200 idle models, 1500 more are added before one is
                // taken. For example, 1199 becomes 2699, then 2698 after the dequeue.
                if (_crosspointVMQueue.Count < 1200)
                {
                    for (int i = 0; i < 1500; i++)
                    {
                        _crosspointVMQueue.Enqueue(new CompositeCrosspointVM(0, 0, 0, _isAudioConfigMatrixMode));
                    }
                }
                ret = _crosspointVMQueue.Dequeue();
                ret.GridX = outIndex;
                ret.GridY = inIndex;
                // The cell joins the visible collection before the caller sets its type and
                // attenuation.
                _visibleCrosspoints.Add(ret);
            }
            return ret;
        }

        /// <summary>
        /// Removes a given crosspoint from the cross point pool.
        /// </summary>
        /// <param name="visCpt">The crosspoint to remove.</param>
        private void RemoveVisibleCrosspoint(CompositeCrosspointVM visCpt)
        {
            // A cell not in the visible list is ignored, so removing it twice cannot put it into
            // the pool twice.
            if (_visibleCrosspoints.Contains(visCpt))
            {
                visCpt.SetToDefault();
                _visibleCrosspoints.Remove(visCpt);
                _crosspointVMQueue.Enqueue(visCpt);
            }
        }

        /// <summary>
        /// Removes all crosspoints in the cross point pool.
        /// </summary>
        private void RemoveAllVisibleCrosspoints()
        {
            // Cells are pooled while enumerating and the list is cleared afterwards, because
            // removing inside the foreach would invalidate the enumerator.
            foreach (var visCpt in _visibleCrosspoints)
            {
                visCpt.SetToDefault();
                _crosspointVMQueue.Enqueue(visCpt);
            }
            _visibleCrosspoints.Clear();
        }

        /// <summary>
        /// Gets all of the view model labels based on the active view filter.
        /// </summary>
        /// <returns>A flag determining if any labels were found.</returns>
        private bool GetFilteredLabels()
        {
            // Separator lists are replaced on every call. Offsets are label counts taken while
            // labels are being added, so they assume group labels come first, as the sort below
            // arranges.
            _vertSeparatorOffsets = new List<int>();
            _horizontalSeparatorOffsets = new List<int>();
            // Groups are counted even when ShowGroups is off, so HasGroups reflects the subroom
            // rather than the current view.
            _matrixHasGroups = _physicalRoom.GetSubroomGroups(_subroomID, true).Count > 0;
            if (_activeViewFilter.ShowGroups)
            {
                CreateGroupLabels();
                // One separator after the group rows and one after the group columns, each only
                // when there are such labels.
                if (_inputLabels.Count > 0)
                {
                    _horizontalSeparatorOffsets.Add(_inputLabels.Count);
                }
                if (_outputLabels.Count > 0)
                {
                    _vertSeparatorOffsets.Add(_outputLabels.Count);
                }
            }
            var devices = _kernel.GetAllDevicesByStackOrder();
            // When mic inputs or OutputGR outputs are shown, a separator is placed six labels past
            // the group labels, and the connector separators below start after those six. Example:
            // 3 input group labels with IN_Mic on give horizontal separators at 3 and 9.
            var micOffset = _activeViewFilter.IN_Mic ? 6 : 0;
            var grOffset = _activeViewFilter.OUT_OutputGR ? 6 : 0;
            if (_activeViewFilter.OUT_OutputGR)
            {
                _vertSeparatorOffsets.Add(_outputLabels.Count + 6);
            }
            if (_activeViewFilter.IN_Mic)
            {
                _horizontalSeparatorOffsets.Add(_inputLabels.Count + 6);
            }
            foreach (Device device in devices)
            {
                //Add a separator after each connector of the device.
                var deviceInfo = new DeviceInfo();
                var connectorCount = deviceInfo.GetDeviceObjectCount(device.ProductID, DeviceInfo.DeviceObject.Dante);
                // Each device with more than one Dante connector adds a separator every 64 labels,
                // one per connector, and every such device starts from the same base. Example: 3
                // group rows, a mic offset of 6 and a two-connector device give rows 73 and 137.
                if (connectorCount > 1)
                {
                    var separatorOffset = _inputLabels.Count + micOffset + 64;
                    _horizontalSeparatorOffsets.Add(separatorOffset);
                    for (var j = 1; j < connectorCount; j++)
                    {
                        separatorOffset += 64;
                        _horizontalSeparatorOffsets.Add(separatorOffset);
                    }
                }
            }
            // The same separators for the output columns, based on the output group count and the
            // OutputGR offset.
            foreach (Device device in devices)
            {
                //Add a separator after each connector of the device.
                var deviceInfo = new DeviceInfo();
                var connectorCount = deviceInfo.GetDeviceObjectCount(device.ProductID, DeviceInfo.DeviceObject.Dante);
                if (connectorCount > 1)
                {
                    var separatorOffset = _outputLabels.Count + grOffset + 64;
                    _vertSeparatorOffsets.Add(separatorOffset);
                    for (var j = 1; j < connectorCount; j++)
                    {
                        separatorOffset += 64;
                        _vertSeparatorOffsets.Add(separatorOffset);
                    }
                }
            }
            // Only enabled logical components get labels. AddFilteredLabel decides from the
            // routable type whether each one becomes a row, a column or nothing.
            var compList = _physicalRoom.GetLogicalComponentsForSubroom(_subroomID);
            if (compList != null && compList.Any())
            {
                foreach (var logComp in compList)
                {
                    if (logComp.IsEnabled)
                    {
                        AddFilteredLabel(logComp, null);
                    }
                }
            }
            // Both axes are needed for a grid. With either empty, the lists stay unsorted, Index
            // is not assigned, and false is returned.
            if (_inputLabels.Count == 0 || _outputLabels.Count == 0)
            {
                return false;
            }
            // Indexes are assigned after sorting, so each label's Index is its grid row or column.
            _inputLabels.Sort(SortByGroupPhysCompID);
            _outputLabels.Sort(SortByGroupPhysCompID);
            for (var i = 0; i < _inputLabels.Count; i++)
            {
                _inputLabels[i].Index = i;
            }
            for (var i = 0; i < _outputLabels.Count; i++)
            {
                _outputLabels[i].Index = i;
            }
            return true;
        }

        /// <summary>
        /// Initializes the matrix.
        /// </summary>
        private void InitMatrix()
        {
            // Default arguments make this call redraw the stored visible window. On a fresh
            // instance that window is all zeros, which equals the defaults, so nothing is drawn
            // until the view reports its real bounds.
            ScrollChangedHandler();
        }

        /// <summary>
        /// Performs DeleteAllCrosspoints command from config with saved attenuation.(GICM 11375)
        /// </summary>
        public void DeleteAllCrosspoints()
        {
            var subroom = _physicalRoom.GetSubroom(_subroomID);
            // Every crosspoint's attenuation is saved after the delete, which resets the saved
            // attenuations, except where it is empty, so switching a cell back on later can
            // restore its previous level.
            var crosspoints = _activeConfig.GetAllCrosspoints();
            _activeConfig.DeleteAllCrosspoints(true);
            foreach (var cpt in crosspoints)
            {
                if (cpt.Attenuation != "")
                    _activeConfig.AddSavedAttenuation(cpt.InputID, cpt.OutputID,cpt.Attenuation, cpt.Mute);
            }
            // Rebuilds the stored window from the configuration as it is after the delete.
            ScrollChangedHandler();
        }

        /// <summary>
        /// Creates the labels for the matrix that represent groups of components.
        /// </summary>
        private void CreateGroupLabels()
        {
            var listComponentGroupDan = new List<ComponentGroup>();
            var listComponentGroupRm = new List<ComponentGroup>();
            var listComponentGroupLGC = new List<ComponentGroup>();
            var listComponentGroupGroup = new List<ComponentGroup>();
            // The same query that GetFilteredLabels used for _matrixHasGroups; with no groups, no
            // group labels are made.
            var dict = _physicalRoom.GetSubroomGroups(_subroomID, true);
            if ((dict == null) || (dict.Count == 0))
            {
                return;
            }
            // Groups are split by routable type and each list is ordered by name. Labels are then
            // added in the order BasicMicrophone, DanteLineInput, OutputGR, DanteOutput.
            // Groups without members are skipped.
            var listComponentGroupDanTmp = dict.Where(pair => pair.Value.RoutableType == ERoutableType.BasicMicrophone)
                .OrderBy(pair => pair.Value.Name)
                .Select(pair => pair.Value).
                ToList();
            var listComponentGroupRmTmp = dict.Where(pair => pair.Value.RoutableType == ERoutableType.DanteLineInput)
                .OrderBy(pair => pair.Value.Name)
                .Select(pair => pair.Value).
                ToList();
            var listComponentGroupLGCTmp = dict.Where(pair => pair.Value.RoutableType == ERoutableType.OutputGR)
                .OrderBy(pair => pair.Value.Name)
                .Select(pair => pair.Value).
                ToList();
            var listComponentGroupGroupTmp = dict.Where(pair => pair.Value.RoutableType == ERoutableType.DanteOutput)
                .OrderBy(pair => pair.Value.Name)
                .Select(pair => pair.Value).
                ToList();

            listComponentGroupDan.AddRange(listComponentGroupDanTmp);
            listComponentGroupRm.AddRange(listComponentGroupRmTmp);
            listComponentGroupLGC.AddRange(listComponentGroupLGCTmp);
            listComponentGroupGroup.AddRange(listComponentGroupGroupTmp);

            
            // AddFilteredLabel accepts a group of any of these four types regardless of the filter
            // flags, so every non-empty group becomes a label.
            foreach (var grp in listComponentGroupDan)
            {
                if (grp.HasMembers())
                {
                    AddFilteredLabel(null, grp);
                }
            }
            foreach (var grp in listComponentGroupRm)
            {
                if (grp.HasMembers())
                {
                    AddFilteredLabel(null, grp);
                }
            }

            foreach (var grp in listComponentGroupLGC)
            {
                if (grp.HasMembers())
                {
                    AddFilteredLabel(null, grp);
                }
            }

            foreach (var grp in listComponentGroupGroup)
            {
                if (grp.HasMembers())
                {
                    AddFilteredLabel(null, grp);
                }
            }
        }


        /// <summary>
        /// Routine used by the sort method of the labels.  Sorts them by group, type, then by alphabetical.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static int SortByGroupPhysCompID(MatrixLabelVM x, MatrixLabelVM y)
        {
            // Group labels come before component labels. Between two groups of different types,
            // BasicMicrophone and OutputGR groups are placed first. Groups of the same type are
            // ordered by name.
            if (x.IsGroupLabel && y.IsGroupLabel)
            {
                // Example: a BasicMicrophone group sorts before a DanteLineInput group among the
                // rows, and an OutputGR group sorts before a DanteOutput group among the columns.
                if (x.RoutableType != y.RoutableType)
                {
                    if (x.RoutableType == ERoutableType.BasicMicrophone || x.RoutableType == ERoutableType.OutputGR)
                    {
                        return -1;
                    }
                    return 1;
                }
                return string.Compare(x.Name, y.Name);
            }
            else if (x.IsGroupLabel && !y.IsGroupLabel)
            {
                return -1;
            }
            else if (y.IsGroupLabel && !x.IsGroupLabel)
            {
                return 1;
            }
            // Component labels: off-card labels come before on-card ones, then ascending
            // PhysicalComponentID. Equal IDs still return 1, never 0.
            if (!(x.OnCard) && y.OnCard)
            {
                // If x is not on card but y is, x should come first
                return -1;
            }
            if (!(y.OnCard) && x.OnCard)
            {
                // If x is on card but y is not, x should come second
                return 1;
            }
            if (x.PhysicalComponentID < y.PhysicalComponentID)
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Filters out a logical component based on the active view filter.
        /// </summary>
        /// <param name="logComp">The logical component to add as a label.</param>
        private void AddFilteredLabel(LogicalComponent logComp, ComponentGroup cGrp)
        {
            
            // Exactly one of logComp and cGrp is non-null in the shown callers. The routable type
            // comes from whichever one was given.
            var routableType = logComp != null ? logComp.RoutableType : cGrp.RoutableType;
            var labelAdded = false;
            var isInputLabel = false;
            var inputOnCard = false;//GICM 11375
            if (logComp != null)
            {
                // A component on a card has a non-zero CardID. The flag feeds the off-card-first
                // ordering in SortByGroupPhysCompID and is passed for output labels too.
                inputOnCard = _physicalRoom.GetPhysicalComponent(logComp.PhysicalComponentID).CardID != 0;
            }

            // A component needs its filter switch: IN_Mic for microphones, OUT_OutputGR for
            // OutputGR, and an active Dante connector for the two Dante types. Groups are added
            // regardless. Any type outside these four adds no label.
            switch (routableType)
            {
                case ERoutableType.BasicMicrophone:
                    if (_activeViewFilter.IN_Mic)
                    {
                        labelAdded = true;
                        isInputLabel = true;
                    }
                    else if (cGrp != null)
                    {
                        labelAdded = true;
                        isInputLabel = true;
                    }
                    break;
                case ERoutableType.DanteLineInput:
                    if ((logComp != null && _activeViewFilter.DanteConnectorActive(logComp.DanteConnectorNum))
                         || cGrp != null)
                    {
                        labelAdded = true;
                        isInputLabel = true;
                    }
                    break;
                // DanteOutput and OutputGR are output types, because isInputLabel stays
                // false. The other two types are inputs.
                case ERoutableType.DanteOutput:
                    if ((logComp != null && _activeViewFilter.DanteConnectorActive(logComp.DanteConnectorNum))
                         || cGrp != null)
                    {
                        labelAdded = true;
                    }
                    break;
                case ERoutableType.OutputGR:
                    if (_activeViewFilter.OUT_OutputGR)
                    {
                        labelAdded = true;
                    }
                    else if (cGrp != null)
                    {
                        labelAdded = true;
                    }
                    break;
            }
            // Group labels are built from the group and its ID; component labels from the
            // component and its on-card flag.
            if (labelAdded)
            {
                if (isInputLabel)
                {
                    if (logComp != null)
                    {
                        _inputLabels.Add(new MatrixLabelVM(logComp, inputOnCard));
                    }
                    else
                    {
                        _inputLabels.Add(new MatrixLabelVM(cGrp, cGrp.ID));
                    }
                }
                else
                {
                    if (logComp != null)
                    {
                        _outputLabels.Add(new MatrixLabelVM(logComp, inputOnCard));
                    }
                    else
                    {
                        _outputLabels.Add(new MatrixLabelVM(cGrp, cGrp.ID));
                    }
                }
            }
        }

        /// <summary>
        /// Disposes of all matrix entities.
        /// </summary>
        private void DisposeOfMatrix()
        {
            // Only the label lists are null-checked. The pool and the visible cells are cleared
            // directly, so InitConfiguration must have created them.
            if (_inputLabels != null)
            {
                _inputLabels.Clear();
            }
            if (_outputLabels != null)
            {
                _outputLabels.Clear();
            }
            // The pool is emptied too; InitConfiguration allocates a new one after a filter
            // change.
            _crosspointVMQueue.Clear();
            _visibleCrosspoints.Clear();
            // Notifies bindings after the lists are emptied.
            RaisePropertyChanged("CompositeCrosspoints");
            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }

        /// <summary>
        /// Translates an EViewableCrosspointType to a CrosspointType.
        /// </summary>
        /// <param name="vcpType"></param>
        /// <returns></returns>
        private CrosspointType TranslateVCPTypeToCPType(EViewableCrosspointType vcpType)
        {
            // Only Crosspoint (Normal) and Clear (Tie) exist in the model. Every other viewable
            // type, including PresetNormal, is written as Crosspoint.
            switch (vcpType)
            {
                case EViewableCrosspointType.cpt_Normal:
                    return CrosspointType.Crosspoint;
                case EViewableCrosspointType.cpt_Tie:
                    return CrosspointType.Clear;
                default:
                    return CrosspointType.Crosspoint;
            }
        }

        /// <summary>
        /// Translates a CrosspointType to an EViewableCrosspointType.
        /// </summary>
        /// <param name="cpType"></param>
        /// <returns></returns>
        private EViewableCrosspointType TranslateCPTypeToVCPType(CrosspointType cpType, 
                                                                 bool isBackgroundAudioConfigCpt = false)
        {
            // Audio configurations, whether edited directly or drawn as background, only show
            // routed or not: Crosspoint is Normal and anything else, including Clear, is Off.
            // Presets separate Crosspoint (PresetNormal) from Clear (Tie).
            if (_isAudioConfigMatrixMode || isBackgroundAudioConfigCpt)
            {
                if (cpType == CrosspointType.Crosspoint)
                {
                    return EViewableCrosspointType.cpt_Normal;
                }
                return EViewableCrosspointType.cpt_Off;
            }
            else
            {
                switch (cpType)
                {
                    case CrosspointType.Crosspoint:
                        return EViewableCrosspointType.cpt_PresetNormal;
                    case CrosspointType.Clear:
                        return EViewableCrosspointType.cpt_Tie;
                    default:
                        return EViewableCrosspointType.cpt_Off;
                }
            }
        }

        /// <summary>
        /// Displays the set attenuation dialog and handles a request for changing the attenuation of the currently
        /// selected crosspoint(s).
        /// </summary>
        /// <param name="compCpt">The currently selected crosspoint.</param>
        private void AttenutationChangeRequest(CompositeCrosspointVM compCpt)
        {
            decimal currAtten = 0;

            // Cells that are off, partly routed or tied have no single attenuation to edit, so the
            // dialog is not shown for them.
            if (compCpt.UnselVCType != EViewableCrosspointType.cpt_Off &&
                compCpt.UnselVCType != EViewableCrosspointType.cpt_JunctionMute &&
                compCpt.UnselVCType != EViewableCrosspointType.cpt_JunctionPresetMute &&
                compCpt.UnselVCType != EViewableCrosspointType.cpt_Tie)
            {
                if (!(compCpt.Attenuation == Common.Properties.Resources.MixedAttenuationSymbol))
                {
                    // Convert.ToDecimal parses the cell text using the current culture.
                    currAtten = Convert.ToDecimal(compCpt.Attenuation);
                }
                else
                {
                    // A group cell with mixed levels opens the dialog at the most common
                    // attenuation among its member crosspoints.
                    UIServices.SetBusyState();
                    var inputMatLabel = _inputLabels[compCpt.GridY];
                    var outputMatLabel = _outputLabels[compCpt.GridX];
                    var inputIDs = inputMatLabel.GetMemberIDs();
                    var outputIDs = outputMatLabel.GetMemberIDs();
                    var listOfAttenuations =
                        _activeConfig.GetAllCrosspoints().Where(cpt => inputIDs.Contains(cpt.InputID)
                            && outputIDs.Contains(cpt.OutputID)).Select(cpt => cpt.Attenuation).ToList();
                    // GroupBy keeps the order in which values are first seen, so a tie goes to the
                    // value that appears first. Example: "0", "-3", "-3", "0", "-6" give counts 2,
                    // 2 and 1, so the dialog opens at 0.
                    var groupedAttenuations =
                        from v in listOfAttenuations
                        group v by v;
                    var maxCount = groupedAttenuations.Max(g => g.Count());
                    var mostCommonAttenuation = groupedAttenuations.First(g => g.Count() == maxCount);
                    currAtten = Convert.ToDecimal(mostCommonAttenuation.Key);
                }
                var attenDlg = new GRMatrix.View.SetAttenuationDlg(currAtten);
                if (attenDlg != null)
                {
                    _inAttenuationDlg = true;
                    attenDlg.Owner = Application.Current.MainWindow;
                    // Only an accepted dialog changes anything. The new value is stored on the
                    // cell first, because UpdateModelCrosspoints copies cpVM.Attenuation into
                    // every member pair. The view is refreshed afterwards.
                    if (attenDlg.ShowDialog() == true)
                    {
                        UIServices.SetBusyState();
                        compCpt.Attenuation = attenDlg.NewAttenuation.ToString();
                        attenDlg.Close();
                        UpdateModelCrosspoints(compCpt);
                        UpdateViewForCrosspointChange(compCpt);
                    }
                    _inAttenuationDlg = false;
                }
            }
        }

        private void UpdateModelCrosspoints(CompositeCrosspointVM cpVM)
        {
            // Member IDs expand a group label into its members, so one grid cell can write many
            // model crosspoints. Group IDs stay 0 for labels that are not groups.
            var inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
            var outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
            uint inputGroupID = 0;
            uint outputGroupID = 0;
            if (_inputLabels[cpVM.GridY].IsGroupLabel)
            {
                inputGroupID = _inputLabels[cpVM.GridY].CompGroup.ID;
            }
            if (_outputLabels[cpVM.GridX].IsGroupLabel)
            {
                outputGroupID = _outputLabels[cpVM.GridX].CompGroup.ID;
            }
            // Before pairs become Off or Tie, each existing non-empty attenuation is saved per
            // input/output pair, so switching a single cell back on can restore it.
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_Off ||
                cpVM.UnselVCType == EViewableCrosspointType.cpt_Tie)
            {
                foreach (var inID in inputIDs)
                {
                    var inputType = _inputLabels[cpVM.GridY].RoutableType;
                    foreach (var outID in outputIDs)
                    {
                        var outputType = _outputLabels[cpVM.GridX].RoutableType;
                        var cpt = _activeConfig.GetCrosspoint(inID, inputType, outID, outputType);
                        if ((cpt != null) && cpt.Attenuation != "")
                            _activeConfig.AddSavedAttenuation(inID, outID, cpt.Attenuation, cpt.Mute);
                    }
                }
            }
            // Off deletes the crosspoints for every member pair. Any other state updates all pairs
            // with the cell's attenuation and with its type mapped by TranslateVCPTypeToCPType.
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_Off)
            {
                _activeConfig.DeleteMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType,
                    inputGroupID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGroupID);
            }
            else
            {
                _activeConfig.UpdateMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType,
                    inputGroupID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGroupID,
                    cpVM.Attenuation, false, TranslateVCPTypeToCPType(cpVM.UnselVCType));
            }
        }

        private void PasteCrosspoint(CompositeCrosspointVM cpVM)
        {
            // Paste replaces the cell's routing with the copied type and attenuation.
            UIServices.SetBusyState();
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_GroupJunction)
            {
                return;
            }
            // Junction and Tie cells are first turned Off in the model, which deletes their
            // crosspoints, so the paste below starts from an empty cell.
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_JunctionMute
                || cpVM.UnselVCType == EViewableCrosspointType.cpt_JunctionPresetMute
                || cpVM.UnselVCType == EViewableCrosspointType.cpt_Tie)
            {
                cpVM.VCType = EViewableCrosspointType.cpt_Off;
                UpdateModelCrosspoints(cpVM);
            }
            // An Off cell has no crosspoints to update, so they are added first with the copied
            // type and attenuation. For groups, one crosspoint is added per member pair.
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_Off)
            {
                if (_inputLabels[cpVM.GridY].IsGroupLabel || _outputLabels[cpVM.GridX].IsGroupLabel)
                {
                    var inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
                    var outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
                    uint inputGroupID = 0;
                    uint outputGroupID = 0;
                    if (_inputLabels[cpVM.GridY].IsGroupLabel)
                    {
                        inputGroupID = _inputLabels[cpVM.GridY].CompGroup.ID;
                    }
                    if (_outputLabels[cpVM.GridX].IsGroupLabel)
                    {
                        outputGroupID = _outputLabels[cpVM.GridX].CompGroup.ID;
                    }
                    _activeConfig.AddMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType,
                        inputGroupID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGroupID,
                        TranslateVCPTypeToCPType(_copiedCptType), _copiedCptAtten);
                }
                else
                {
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID,
                        _inputLabels[cpVM.GridY].RoutableType, _outputLabels[cpVM.GridX].RoutableComponentID,
                        _outputLabels[cpVM.GridX].RoutableType, _copiedCptAtten, false,
                        TranslateVCPTypeToCPType(_copiedCptType), true);
                }
            }
            // The final update writes the copied values to every pair. This also covers cells that
            // were already Normal or PresetNormal and were not deleted above.
            cpVM.VCType = _copiedCptType;
            cpVM.Attenuation = _copiedCptAtten;
            UpdateModelCrosspoints(cpVM);
            UpdateViewForCrosspointChange(cpVM);
        }

        private void ProcessClickOnActiveCell(CompositeCrosspointVM cpVM = null)
        {
            // Space calls this without a cell, so the selected cell is looked up, and created if
            // missing.
            if (cpVM == null)
            {
                cpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY);
            }
            UIServices.SetBusyState();
            // Toggle cycle: audio-config mode goes Off → Normal → Off, and preset mode goes Off →
            // PresetNormal → Tie → Off. JunctionMute and JunctionPresetMute cells go to Off.
            if (cpVM.UnselVCType == EViewableCrosspointType.cpt_Off)
            {
                if (_isAudioConfigMatrixMode)
                {
                    cpVM.VCType = EViewableCrosspointType.cpt_Normal;
                }
                else
                {
                    cpVM.VCType = EViewableCrosspointType.cpt_PresetNormal;
                }
                // Restore Saved Attenuation or AddMulitpleCrosspoint on click from Off to any Cpt type.for single volume set only.
                if (!_inputLabels[cpVM.GridY].IsGroupLabel && !_outputLabels[cpVM.GridX].IsGroupLabel)
                {
                    // A single cell that is turned on gets the attenuation saved when it was last
                    // turned off, taken from Item1 of the returned pair.
                    var savedAtten = _activeConfig.GetSavedAttenuation(
                    _inputLabels[cpVM.GridY].RoutableComponentID,
                    _outputLabels[cpVM.GridX].RoutableComponentID);
                    cpVM.Attenuation = savedAtten.Item1;
                }
                else
                {
                    // Group cells show ATTEN_DEFAULT while their crosspoints are added with an
                    // empty attenuation. The group redraw done by UpdateViewForCrosspointChange
                    // then recomputes the cell from the model.
                    cpVM.Attenuation = ATTEN_DEFAULT;
                }


                if (_inputLabels[cpVM.GridY].IsGroupLabel || _outputLabels[cpVM.GridX].IsGroupLabel)
                {
                    var inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
                    var outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
                    uint inputGrpID = 0;
                    uint outputGrpID = 0;
                    if (_inputLabels[cpVM.GridY].IsGroupLabel)
                    {
                        inputGrpID = _inputLabels[cpVM.GridY].CompGroup.ID;
                    }
                    if (_outputLabels[cpVM.GridX].IsGroupLabel)
                    {
                        outputGrpID = _outputLabels[cpVM.GridX].CompGroup.ID;
                    }
                    _activeConfig.AddMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType,
                        inputGrpID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGrpID,
                        TranslateVCPTypeToCPType(cpVM.UnselVCType), string.Empty);
                }
                else
                {
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID,
                        _inputLabels[cpVM.GridY].RoutableType, _outputLabels[cpVM.GridX].RoutableComponentID,
                        _outputLabels[cpVM.GridX].RoutableType, cpVM.Attenuation, false,
                        TranslateVCPTypeToCPType(cpVM.UnselVCType), true);
                }
            }
            else
            {
                switch (cpVM.UnselVCType)
                {
                    case EViewableCrosspointType.cpt_Normal:
                    case EViewableCrosspointType.cpt_PresetNormal:
                        if (!_inputLabels[cpVM.GridY].IsGroupLabel && !_outputLabels[cpVM.GridX].IsGroupLabel
                            )
                        {
                            // Saving the level before switching a single cell to Off or Tie lets
                            // the next Off-to-on click restore it.
                            _activeConfig.AddSavedAttenuation(_inputLabels[cpVM.GridY].RoutableComponentID,
                                _outputLabels[cpVM.GridX].RoutableComponentID, cpVM.Attenuation, false);
                        }
                        if (_isAudioConfigMatrixMode)
                        {
                            cpVM.VCType = EViewableCrosspointType.cpt_Off;
                        }
                        else
                        {
                            cpVM.VCType = EViewableCrosspointType.cpt_Tie;
                        }
                        break;
                    case EViewableCrosspointType.cpt_JunctionMute:
                    case EViewableCrosspointType.cpt_Tie:
                    case EViewableCrosspointType.cpt_JunctionPresetMute:
                        cpVM.VCType = EViewableCrosspointType.cpt_Off;
                        break;
                }
                // Writes the new state for all member pairs. The Off-to-on branch above writes
                // through AddCrosspoint or AddMultipleCrosspoints instead.
                UpdateModelCrosspoints(cpVM);
            }
            UpdateViewForCrosspointChange(cpVM);
        }

        private void ProcessClickOnInactiveCell(CompositeCrosspointVM compCpt)
        {
            // A location one past the last label is not a cell and is ignored.
            if (compCpt.GridY == _inputLabels.Count || compCpt.GridX == _outputLabels.Count)
            {
                return;
            }
            UpdateSelectedCrosspoint(compCpt);
            // Listeners get the row first, then the column.
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(_selectedGridY, _selectedGridX);
            }
            RaisePropertyChanged("CompositeCrosspoints");
        }

        private void UpdateSelectedCrosspoint(CompositeCrosspointVM cpVM)
        {
            // Reselecting the current cell changes nothing.
            if (cpVM != null && cpVM.GridX == _selectedGridX && cpVM.GridY == _selectedGridY)
            {
                return;
            }
            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED)
            {
                // The old marker is cleared only if that location still has a view model; no model
                // is created just to clear it.
                var prevCpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, false);
                if (prevCpVM != null)
                {
                    prevCpVM.IsSelected = false;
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

        private void StackCrosspointChangeHandler(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            // DeleteAll carries no single crosspoint to locate, so only a full redraw of the
            // visible window is done.
            if (crosspointChangeType == Config.CrosspointChangeType.DeleteAll)
            {
                ScrollChangedHandler();
                return;
            }
            // The changed crosspoint is mapped to a grid cell by matching routable type and
            // component ID against the labels. A crosspoint with no matching row or column is
            // ignored.
            var inputMatLabel =
                _inputLabels.Where(
                    matrixLabel =>
                        matrixLabel.RoutableType.Equals(cp.InputRoutableType) &&
                        matrixLabel.RoutableComponentID.Equals(cp.InputID)).FirstOrDefault();
            if (inputMatLabel == null)
            {
                return;
            }
            var outputMatLabel =
                _outputLabels.Where(
                    matrixLabel =>
                        matrixLabel.RoutableType.Equals(cp.OutputRoutableType) &&
                        matrixLabel.RoutableComponentID.Equals(cp.OutputID)).FirstOrDefault();
            if (outputMatLabel == null)
            {
                return;
            }
            // Creates the cell's view model if the location had none.
            var cpVM = GetCrosspointFromGrid(outputMatLabel.Index, inputMatLabel.Index);
            var tempAtten = cpVM.Attenuation;
            // Setting the attenuation to empty and back assigns it twice even when the value is
            // unchanged. After that, the whole stored window is redrawn.
            cpVM.Attenuation = string.Empty;
            cpVM.Attenuation = tempAtten;
            ScrollChangedHandler();
        }

        /// <summary>
        /// Updates the view for a change in a crosspoint.
        /// </summary>
        /// <param name="cpVM">The crosspoint view model that has changed.</param>
        public void UpdateViewForCrosspointChange(CompositeCrosspointVM cpVM)
        {
            // A change on a group cell touches many member pairs, so the stored window is redrawn
            // in full.
            if (_outputLabels[cpVM.GridX].IsGroupLabel || _inputLabels[cpVM.GridY].IsGroupLabel)
            {
                ScrollChangedHandler();
                return;
            }
            // A change on a single cell can alter every visible group cell that contains it, so
            // only the group cells inside the window are recomputed here. The changed cell itself
            // already holds its new state.
            for (var i = _visibleLeftX; i <= _visibleRightX; i++)
            {
                for (int j = _visibleTopY; j <= _visibleBottomY; j++)
                {
                    if (_outputLabels[i].IsGroupLabel || _inputLabels[j].IsGroupLabel)
                    {
                        EViewableCrosspointType cVType;
                        string cAttenuation;
                        DetermineGroupCrosspointAttenAndVCType(j, i, out cVType, out cAttenuation);
                        var cVCpt = GetCrosspointFromGrid(i, j);
                        EViewableCrosspointType backgroundCVType = EViewableCrosspointType.cpt_Off;
                        string backgroundCAtten = string.Empty;
                        if (_showBackgroundCrosspoints)
                        {
                            // The background aggregate is computed from the audio configuration
                            // only while background drawing is on.
                            DetermineGroupCrosspointAttenAndVCType(j, i, out backgroundCVType, out backgroundCAtten,
                                true);
                        }
                        // A group cell with nothing to show in any shown layer goes back to the
                        // pool. GetCrosspointFromGrid creates missing cells, so cVCpt is never
                        // null here and the continue always runs.
                        if (cVType == EViewableCrosspointType.cpt_Off && _showBackgroundCrosspoints &&
                            backgroundCVType == EViewableCrosspointType.cpt_Off)
                        {
                            if (cVCpt != null)
                            {
                                RemoveVisibleCrosspoint(cVCpt);
                                continue;
                            }
                        }
                        else if (cVType == EViewableCrosspointType.cpt_Off && !_showBackgroundCrosspoints)
                        {
                            if (cVCpt != null)
                            {
                                RemoveVisibleCrosspoint(cVCpt);
                                continue;
                            }
                        }
                        
                        cVCpt.VCType = cVType;
                        cVCpt.Attenuation = cAttenuation;
                        cVCpt.EmptyVCType = backgroundCVType;
                        cVCpt.BackgroundAttenuation = backgroundCAtten;
                    }
                }
            }
            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Handles the scroll changed event.
        /// </summary>
        /// <param name="leftX">The left x index of the new visible area.</param>
        /// <param name="topY">The top y index of the new visible area.</param>
        /// <param name="rightX">The right x index of the new visible area.</param>
        /// <param name="bottomY">The bottom y index of the new visible area.</param>
        public void ScrollChangedHandler(int leftX = 0, int topY = 0, int rightX = 0, int bottomY = 0)
        {
            // Returns early when the requested window equals the stored one. Redraw calls pass the
            // defaults 0,0,0,0, so they also return here while the stored window is still all
            // zeros.
            if (leftX == _visibleLeftX && rightX == _visibleRightX && topY == _visibleTopY && bottomY == _visibleBottomY)
            {
                return;
            }
            // Clamp the requested far edges to the last column and row.
            if (rightX >= _outputLabels.Count)
            {
                rightX = _outputLabels.Count - 1;
            }
            if (bottomY >= _inputLabels.Count)
            {
                bottomY = _inputLabels.Count - 1;
            }
            // Next four values with the cells that need to be removed from the currently visible cells.
            var topIrrevX = 0;
            // topIrrevX..bottomIrrevX and topIrrevY..bottomIrrevY are the inclusive column or row
            // range leaving the window; -1 means nothing leaves on that axis.
            var topIrrevY = 0;
            var bottomIrrevX = 0;
            var bottomIrrevY = 0;
            // No shme needs to be created if -1 is assigned to any of the following 
            // create / remove values.
            // Create top begin
            var newCreateX = 0;
            var newCreateY = 0;
            // Create top end
            var newRemoveX = 0;
            // newCreateX..newRemoveX and newCreateY..newRemoveY are the inclusive column and row
            // ranges to fill; a start of -1 means there is nothing to fill.
            var newRemoveY = 0;
            Crosspoint bCpt;
            Crosspoint bgCpt;
            // A rightX of 0 after clamping selects the rebuild path used by every default-argument
            // call. The stored window is kept, clamped to the current label counts, emptied and
            // refilled entirely. Any scroll whose right edge is column 0 also lands here.
            if (rightX == 0) // initial LoadMatrix
            {
                newCreateX = _visibleLeftX;
                newCreateY = _visibleTopY;
                if (_visibleRightX >= _outputLabels.Count)
                {
                    _visibleRightX = _outputLabels.Count - 1;
                }
                if (_visibleBottomY >= _inputLabels.Count)
                {
                    _visibleBottomY = _inputLabels.Count - 1;
                }
                newRemoveX = _visibleRightX;
                newRemoveY = _visibleBottomY;
                RemoveAllVisibleCrosspoints();
            }
            else
            {
                // If any are out of bounds or the left and top or the right and bottom changed together
                if (leftX > _visibleRightX
                    || topY > _visibleBottomY
                    || rightX < _visibleLeftX
                    || bottomY < _visibleTopY
                    || ((leftX != _visibleLeftX) && (topY != _visibleTopY))
                    || ((rightX != _visibleRightX) && (bottomY != _visibleBottomY)))
                {
                    // This is the worst case and is only used when none of the crosspoints can be reused.
                    // Do not just depup one or two rows or one or two columns here. Just reuse those rows or columns.
                    RemoveAllVisibleCrosspoints();
                    // Worst case: the new window does not overlap the old one, or opposite corners
                    // moved on both axes, so every cell is pooled and the whole new window is
                    // filled. Example: columns 10..20 to 30..40 with rows unchanged lands here.
                    newCreateX = leftX;
                    newRemoveX = rightX;
                    newCreateY = topY;
                    newRemoveY = bottomY;
                }
                else
                {
                    var allMatches = new List<CompositeCrosspointVM>();
                    // Horizontal pan: columns that left the window are pooled, and only newly
                    // exposed columns are filled for rows topY..bottomY. Example: columns 10..20
                    // to 12..22 with rows unchanged pools columns 10..11 and fills 21..22.
                    if ((leftX != _visibleLeftX) || (rightX != _visibleRightX)) // Horizontal Pan
                    {
                        if (rightX > _visibleRightX || leftX > _visibleLeftX)// Panning Left to Right
                        {
                            if (leftX > _visibleLeftX)
                            {
                                topIrrevX = _visibleLeftX;
                                bottomIrrevX = leftX - 1;
                            }
                            else
                            {
                                topIrrevX = -1;
                                bottomIrrevX = -1;
                            }
                            if (rightX > _visibleRightX)
                            {
                                newCreateX = _visibleRightX + 1;
                                newRemoveX = rightX;
                            }
                            else
                            {
                                newCreateX = -1;
                                newRemoveX = -1;
                            }
                        }
                        else // Panning Right to Left
                        {
                            // Remove and irrevocable if any are on the right hand side
                            if (_visibleRightX > rightX)
                            {
                                topIrrevX = rightX + 1;
                                bottomIrrevX = _visibleRightX;
                            }
                            else
                            {
                                topIrrevX = -1;
                                bottomIrrevX = -1;
                            }
                            if (leftX < _visibleLeftX)
                            {
                                newCreateX = leftX;
                                newRemoveX = _visibleLeftX - 1;
                            }
                            else
                            {
                                newCreateX = -1;
                                newRemoveX = -1;
                            }
                        }
                        // inform to remove to all crosspoints at irrevocable's bottom x.
                        newCreateY = topY;
                        newRemoveY = bottomY;
                        // Cells in the leaving columns are collected first and pooled after the
                        // loop, because removing during enumeration would invalidate it.
                        if (topIrrevX != -1)
                        {
                            foreach (var visCpt in _visibleCrosspoints)
                            {
                                if (visCpt.GridX >= topIrrevX && visCpt.GridX <= bottomIrrevX)
                                {
                                    allMatches.Add(visCpt);
                                }
                            }
                        }
                    }
                    else // Vertical Pan
                    {
                        // Vertical pan mirrors the horizontal case. Example: rows 5..15 to 3..13
                        // pools rows 14..15 and fills rows 3..4 across columns leftX..rightX.
                        if (topY > _visibleTopY || bottomY > _visibleBottomY)// Panning Top to Bottom
                        {
                            // Remove Y irrevocable is one row at the top
                            if (topY > _visibleTopY)
                            {
                                topIrrevY = _visibleTopY;
                                bottomIrrevY = topY - 1;
                            }
                            else
                            {
                                topIrrevY = -1;
                                bottomIrrevY = -1;
                            }

                            // Create New one row at the bottom
                            if (bottomY > _visibleBottomY)
                            {
                                newCreateY = _visibleBottomY + 1;
                                newRemoveY = bottomY;
                            }
                            else
                            {
                                newCreateY = -1;
                                newRemoveY = -1;
                            }
                        }
                        else // Panning Bottom to Top
                        {
                            // Remove Y irrevocable is one row at the bottom
                            if (bottomY < _visibleBottomY)
                            {
                                topIrrevY = bottomY + 1;
                                bottomIrrevY = _visibleBottomY;
                            }
                            else
                            {
                                topIrrevY = -1;
                                bottomIrrevY = -1;
                            }

                            // Create New one row at the top
                            if (topY < _visibleTopY)
                            {
                                newCreateY = topY;
                                newRemoveY = _visibleTopY - 1;
                            }
                            else
                            {
                                newCreateY = -1;
                                newRemoveY = -1;
                            }
                        }
                        // inform to remove to all crosspoints at irrevocable's left x.
                        newCreateX = leftX;
                        newRemoveX = rightX;
                        // Runs even when no rows leave. With the -1..-1 range no cell matches,
                        // because rows start at 0.
                        foreach (var visCpt in _visibleCrosspoints)
                        {
                            if (visCpt.GridY >= topIrrevY && visCpt.GridY <= bottomIrrevY)
                            {
                                allMatches.Add(visCpt);
                            }
                        }
                    }
                    foreach (var visCpt in allMatches)
                    {
                        RemoveVisibleCrosspoint(visCpt);
                    }
                    allMatches.Clear();
                }
                // The new bounds are stored only on the pan and worst-case paths; the rebuild path
                // keeps the old window.
                _visibleLeftX = leftX;
                _visibleTopY = topY;
                _visibleRightX = rightX;
                _visibleBottomY = bottomY;
            }
            bCpt = null;
            bgCpt = null;
            // Fill the inclusive create ranges, unless a pan exposed nothing new, which is
            // signalled by -1.
            if (newCreateX != NO_CELL_SELECTED && newCreateY != NO_CELL_SELECTED)
            {
                for (int i = newCreateX; i <= newRemoveX; i++)
                {
                    for (int j = newCreateY; j <= newRemoveY; j++)
                    {
                        // A row or column of a disabled component (group labels excepted) is shown
                        // as a blank GroupJunction cell, which also makes it ignore clicks.
                        if ((!_inputLabels[j].IsGroupLabel && !_inputLabels[j].Routable.IsEnabled) || (!_outputLabels[i].IsGroupLabel && !_outputLabels[i].Routable.IsEnabled))
                        {
                            var visCrossPt = GetCrosspointFromGrid(i, j);
                            visCrossPt.VCType = EViewableCrosspointType.cpt_GroupJunction;
                            visCrossPt.Attenuation = string.Empty;
                        }
                        else if (_outputLabels[i].IsGroupLabel || _inputLabels[j].IsGroupLabel)
                        {
                            // Group rows and columns show the aggregate of their members, plus the
                            // background aggregate when it is shown. A cell that is Off in every
                            // shown layer returns to the pool.
                            EViewableCrosspointType cVType = EViewableCrosspointType.cpt_Off;
                            EViewableCrosspointType backgroundCVType = EViewableCrosspointType.cpt_Off;
                            string backgroundCAtten = string.Empty;
                            string cAttenuation;
                            DetermineGroupCrosspointAttenAndVCType(j, i, out cVType, out cAttenuation);
                            if (_showBackgroundCrosspoints)
                            {
                                DetermineGroupCrosspointAttenAndVCType(j, i, out backgroundCVType,
                                    out backgroundCAtten, true);
                            }
                            var cVCpt = GetCrosspointFromGrid(i, j);
                            if (cVType == EViewableCrosspointType.cpt_Off && _showBackgroundCrosspoints &&
                                backgroundCVType == EViewableCrosspointType.cpt_Off)
                            {
                                if (cVCpt != null)
                                {
                                    RemoveVisibleCrosspoint(cVCpt);
                                    continue;
                                }
                            }
                            else if (cVType == EViewableCrosspointType.cpt_Off && !_showBackgroundCrosspoints)
                            {
                                if (cVCpt != null)
                                {
                                    RemoveVisibleCrosspoint(cVCpt);
                                    continue;
                                }
                            }
                            cVCpt.VCType = cVType;
                            cVCpt.Attenuation = cAttenuation;
                            cVCpt.EmptyVCType = backgroundCVType;
                            cVCpt.BackgroundAttenuation = backgroundCAtten;
                        }
                        else
                        {
                            // A plain cell gets a view model only when a crosspoint exists in the
                            // edited configuration, or, with background on in preset mode, in the
                            // audio configuration. Empty plain cells stay without one.
                            bCpt = _activeConfig.GetCrosspoint(_inputLabels[j].RoutableComponentID,
                                _inputLabels[j].RoutableType, _outputLabels[i].RoutableComponentID,
                                _outputLabels[i].RoutableType);
                            if (bCpt != null)
                            {
                                var cVCpt = GetCrosspointFromGrid(i, j);
                                cVCpt.VCType = TranslateCPTypeToVCPType(bCpt.CPType);
                                cVCpt.Attenuation = bCpt.Attenuation;
                            }
                            if (_showBackgroundCrosspoints && _backgroundAudioConfig != null)
                            {
                                bgCpt = _backgroundAudioConfig.GetCrosspoint(_inputLabels[j].RoutableComponentID,
                                    _inputLabels[j].RoutableType, _outputLabels[i].RoutableComponentID,
                                    _outputLabels[i].RoutableType);
                                if (bgCpt != null)
                                {
                                    var cVCpt = GetCrosspointFromGrid(i, j);
                                    cVCpt.BackgroundAttenuation = bgCpt.Attenuation;
                                    cVCpt.EmptyVCType = TranslateCPTypeToVCPType(bgCpt.CPType, true);
                                }
                            }
                        }
                    }
                }
            }
            // Only one single selected crosspoint is allowed.
            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED &&
                _selectedGridX >= _visibleLeftX && _selectedGridX <= _visibleRightX &&
                _selectedGridY >= _visibleTopY && _selectedGridY <= _visibleBottomY)
            {
                // The selected cell's marker is set again when it is back inside the window,
                // because the location may now hold a different pooled model.
                var visibleCrossPt = GetCrosspointFromGrid(_selectedGridX, _selectedGridY);
                visibleCrossPt.IsSelected = true;
            }
            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Determine the attenuation and view model crosspoint type based on the crosspoints among the placement.
        /// </summary>
        /// <param name="inputIndex">Index of the input.</param>
        /// <param name="outputIndex">Index of the output.</param>
        /// <param name="cpType">Type of the cp.</param>
        /// <param name="attenuation">The attenuation.</param>
        private void DetermineGroupCrosspointAttenAndVCType(int inputIndex, int outputIndex, 
                                                            out EViewableCrosspointType cpType, out string attenuation,
                                                            bool isBackgroundCrosspoint = false)
        {
            // When exactly one label is a group, a helper does the work. A group row against a
            // single column uses GetAttenVCTypeSingleInputGroup; a single row against a group
            // column uses GetAttenVCTypeSingleOutputGroup.
            if (_inputLabels[inputIndex].IsGroupLabel != _outputLabels[outputIndex].IsGroupLabel)
            {
                if (!_outputLabels[outputIndex].IsGroupLabel)
                {
                    GetAttenVCTypeSingleInputGroup(outputIndex, inputIndex, _outputLabels.Count, out cpType, out attenuation,
                        isBackgroundCrosspoint);
                }
                else
                {
                    GetAttenVCTypeSingleOutputGroup(inputIndex, outputIndex, _inputLabels.Count, out cpType, out attenuation,
                        isBackgroundCrosspoint);
                }
                return;
            }
            // Group against group: every member pair is looked up in the edited configuration, or
            // in the background one when that is asked for and present.
            var inputIDs = _inputLabels[inputIndex].GetMemberIDs();
            var outputIDs = _outputLabels[outputIndex].GetMemberIDs();
            var matchCrossPoints = new List<Crosspoint>();
            IList<Crosspoint> allCrosspoints;
            if (isBackgroundCrosspoint && _backgroundAudioConfig != null)
            {
                allCrosspoints = _backgroundAudioConfig.GetAllCrosspoints();
            }
            else
            {
                allCrosspoints = _activeConfig.GetAllCrosspoints();
            }
            matchCrossPoints = allCrosspoints.Where(cpt => inputIDs.Contains(cpt.InputID)
                && outputIDs.Contains(cpt.OutputID)).ToList();
            if (!isBackgroundCrosspoint)
            {
                // By match count: none is Off; fewer than all member pairs is a junction with no
                // attenuation; otherwise the shared type, or a junction when types differ, with
                // the common attenuation or the mixed symbol. Example: 2 inputs × 3 outputs with 4
                // matches is partial. Six Crosspoint matches at "0" and "-3" show PresetNormal in
                // preset mode with the mixed symbol.
                if (matchCrossPoints.Count == 0)
                {
                    cpType = EViewableCrosspointType.cpt_Off;
                    attenuation = string.Empty;
                }
                else if (matchCrossPoints.Count < inputIDs.Count * outputIDs.Count)
                {
                    if (_isAudioConfigMatrixMode)
                    {
                        cpType = EViewableCrosspointType.cpt_JunctionMute;
                    }
                    else
                    {
                        cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                    }
                    attenuation = string.Empty;
                }
                else if (matchCrossPoints.Count == 1)
                {
                    cpType = TranslateCPTypeToVCPType(matchCrossPoints[0].CPType);
                    attenuation = matchCrossPoints[0].Attenuation;
                }
                else
                {
                    var crossPointType = matchCrossPoints[0].CPType;
                    var isMixed = matchCrossPoints.Any(crossPt => (crossPt.CPType != crossPointType));
                    if (isMixed)
                    {
                        if (_isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        attenuation = string.Empty;
                    }
                    else
                    {
                        cpType = TranslateCPTypeToVCPType(crossPointType);
                        var atten = matchCrossPoints[0].Attenuation;
                        var attenMixed = matchCrossPoints.Any(crossPt => (crossPt.Attenuation != atten));
                        if (attenMixed)
                        {
                            attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                        }
                        else
                        {
                            attenuation = atten;
                        }
                    }
                }
            }
            else
            {
                // Background aggregates always use the audio-configuration forms: JunctionMute
                // when partial or mixed, and TranslateCPTypeToVCPType with its background flag
                // otherwise.
                if (matchCrossPoints.Count == 0)
                {
                    cpType = EViewableCrosspointType.cpt_Off;
                    attenuation = string.Empty;
                }
                else if (matchCrossPoints.Count < inputIDs.Count * outputIDs.Count)
                {
                    cpType = EViewableCrosspointType.cpt_JunctionMute;
                    attenuation = string.Empty;
                }
                else if (matchCrossPoints.Count == 1)
                {
                    cpType = TranslateCPTypeToVCPType(matchCrossPoints[0].CPType, true);
                    attenuation = matchCrossPoints[0].Attenuation;
                }
                else
                {
                    var crossPointType = matchCrossPoints[0].CPType;
                    var isMixed = matchCrossPoints.Any(crossPt => (crossPt.CPType != crossPointType));
                    if (isMixed)
                    {
                        cpType = EViewableCrosspointType.cpt_JunctionMute;
                        attenuation = string.Empty;
                    }
                    else
                    {
                        cpType = TranslateCPTypeToVCPType(crossPointType, true);
                        var atten = matchCrossPoints[0].Attenuation;
                        var attenMixed = matchCrossPoints.Any(crossPt => (crossPt.Attenuation != atten));
                        if (attenMixed)
                        {
                            attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                        }
                        else
                        {
                            attenuation = atten;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the cell for a single input row against an output group column from that
        /// input's crosspoints keyed by output ID. It checks those keys against the group's member
        /// IDs and ends in Off, Tie, a junction, or a normal cell. Every path that leaves a member
        /// unmatched, or mixes types, ends as a junction or Off.
        /// </summary>
        private void GetAttenVCTypeSingleOutputGroup(int inputIndex, int outputIndex, int totalOutputsCount, out EViewableCrosspointType cpType,
            out string attenuation, bool isBackgroundCrosspoint = false)
        {
            // Defaults to Off with no attenuation; each early return below keeps whatever has been
            // set so far.
            cpType = EViewableCrosspointType.cpt_Off;
            attenuation = string.Empty;
            // A disabled input shows as a blank GroupJunction cell.
            if (!_inputLabels[inputIndex].Routable.IsEnabled)
            {
                cpType = EViewableCrosspointType.cpt_GroupJunction;
                return;
            }
            var curRoomComponentID = _inputLabels[inputIndex].RoutableComponentID;
            List<uint> curGroupIDs = _outputLabels[outputIndex].GetMemberIDs();
            Dictionary<uint, Crosspoint> matchBothOutputDictionary;
            if (isBackgroundCrosspoint && _backgroundAudioConfig != null)
            {
                matchBothOutputDictionary = _backgroundAudioConfig.GetOutputCrosspointDictionary(curRoomComponentID);
            }
            else
            {
                matchBothOutputDictionary = _activeConfig.GetOutputCrosspointDictionary(curRoomComponentID);
            }
            // An input with no crosspoints at all stays Off.
            if (matchBothOutputDictionary == null)
            {
                return;
            }
            else if (matchBothOutputDictionary.Count == 0)
            {
                return;
            }
            // The dictionary counts all of the input's crosspoints, not only those to group
            // members. With fewer entries than the group has members, the cell is a junction if
            // any member is routed and Off otherwise.
            if (matchBothOutputDictionary.Count < curGroupIDs.Count)
            {
                foreach (var matchBothOutputGroup in curGroupIDs)
                {
                    if (matchBothOutputDictionary.ContainsKey(matchBothOutputGroup))
                    {
                        if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        return;
                    }
                }
                return;
            }
            else if (matchBothOutputDictionary.Count == curGroupIDs.Count && matchBothOutputDictionary.Count == totalOutputsCount)
            {
                // When the input routes to exactly as many outputs as the group has members and as
                // the given total, the first entry decides. Clear shows Tie; anything else shows a
                // junction with the shared attenuation or the mixed symbol.
                var firstItem = matchBothOutputDictionary.First();
                if (firstItem.Value.CPType == CrosspointType.Clear)
                {
                    cpType = EViewableCrosspointType.cpt_Tie;
                    return;
                }
                if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                {
                    cpType = EViewableCrosspointType.cpt_JunctionMute;
                }
                else
                {
                    cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                }
                var mixAttenCpt = matchBothOutputDictionary.Where(pair => pair.Value.Attenuation !=
                    matchBothOutputDictionary.First().Value.Attenuation).Select(pair => pair.Value).FirstOrDefault();
                if (mixAttenCpt != null)
                {
                    attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                    return;
                }
                firstItem = matchBothOutputDictionary.First();
                attenuation = firstItem.Value.Attenuation;
            }
            else
            {
                // General case, walking the members in order: isMixed records that a routed member
                // was seen, and containSomePoint that an unrouted one was. The walk ends as a
                // junction on a routed member after an unrouted one, an unrouted member after a
                // routed one, or a routed member whose type differs from firstCptTypeItem.
                var isMixed = false;
                var containSomePoint = false;
                var firstCptTypeItem = default(CrosspointType);
                var matchCrossInputGroup = new List<Crosspoint>();
                foreach (var matchBothOutputGroup in curGroupIDs)
                {
                    if (matchBothOutputDictionary.ContainsKey(matchBothOutputGroup))
                    {
                        // firstCptTypeItem starts at default(CrosspointType) and is taken from a
                        // routed member while it still holds that default.
                        if (firstCptTypeItem == default(CrosspointType))
                        {
                            firstCptTypeItem = matchBothOutputDictionary[matchBothOutputGroup].CPType;
                        }
                        isMixed = true;
                        matchCrossInputGroup.Add(matchBothOutputDictionary[matchBothOutputGroup]);
                        if (!containSomePoint && firstCptTypeItem == matchBothOutputDictionary[matchBothOutputGroup].CPType)
                        {
                            continue;
                        }
                        if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        matchCrossInputGroup.Clear();
                        return;
                    }
                    containSomePoint = true;
                    if (isMixed)
                    {
                        if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        matchCrossInputGroup.Clear();
                        return;
                    }
                }
                // containSomePoint can only survive the walk when no member is routed, so the cell
                // stays Off.
                if (containSomePoint)
                {
                    return;
                }
                // All members are routed with one type here. Clear shows Tie; otherwise Normal
                // (PresetNormal when editing a preset) with the shared attenuation or the mixed
                // symbol. Example: members at "0", "0" and "-6" give the mixed symbol.
                if (matchCrossInputGroup[0].CPType == CrosspointType.Clear)
                {
                    cpType = EViewableCrosspointType.cpt_Tie;
                    matchCrossInputGroup.Clear();
                    return;
                }
                if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                {
                    cpType = EViewableCrosspointType.cpt_Normal;
                }
                else
                {
                    cpType = EViewableCrosspointType.cpt_PresetNormal;
                }
                var firstAttenuation = matchCrossInputGroup[0].Attenuation;
                var mixAttenCpt = matchCrossInputGroup.Where(
                    memberCrosspoint => memberCrosspoint.Attenuation != firstAttenuation).FirstOrDefault();
                if (mixAttenCpt != null)
                {
                    attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                    return;
                }
                attenuation = firstAttenuation;
            }
        }

        /// <summary>
        /// Mirror of GetAttenVCTypeSingleOutputGroup for a group row against a single output
        /// column. The output's crosspoints, keyed by input ID, are checked against the group's
        /// member IDs with the same branches and outcomes.
        /// </summary>
        private void GetAttenVCTypeSingleInputGroup(int outputIndex, int inputIndex, int totalInputsCount, out EViewableCrosspointType cpType,
            out string attenuation, bool isBackgroundCrosspoint = false)
        {
            cpType = EViewableCrosspointType.cpt_Off;
            attenuation = string.Empty;
            // A disabled output shows as a blank GroupJunction cell.
            if (!_outputLabels[outputIndex].Routable.IsEnabled)
            {
                cpType = EViewableCrosspointType.cpt_GroupJunction;
                return;
            }
            var curRoomComponentID = _outputLabels[outputIndex].RoutableComponentID;
            List<uint> curGroupIDs = _inputLabels[inputIndex].GetMemberIDs();
            Dictionary<uint, Crosspoint> matchBothInputDictionary;
            if (isBackgroundCrosspoint && _backgroundAudioConfig != null)
            {
                matchBothInputDictionary = _backgroundAudioConfig.GetInputCrosspointDictionary(curRoomComponentID);
            }
            else
            {
                matchBothInputDictionary = _activeConfig.GetInputCrosspointDictionary(curRoomComponentID);
            }
            if (matchBothInputDictionary == null)
            {
                return;
            }
            else if (matchBothInputDictionary.Count == 0)
            {
                return;
            }
            if (matchBothInputDictionary.Count < curGroupIDs.Count)
            {
                foreach (var matchBothOutputGroup in curGroupIDs)
                {
                    if (matchBothInputDictionary.ContainsKey(matchBothOutputGroup))
                    {
                        if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        return;
                    }
                }
                return;
            }
            else if (matchBothInputDictionary.Count == curGroupIDs.Count && matchBothInputDictionary.Count == totalInputsCount)
            {
                // As in the output-group case, this all-matched branch shows Tie or a junction,
                // never Normal. It needs the dictionary count to equal both the member count and
                // totalInputsCount.
                var firstItem = matchBothInputDictionary.First();
                if (firstItem.Value.CPType == CrosspointType.Clear)
                {
                    cpType = EViewableCrosspointType.cpt_Tie;
                    return;
                }
                if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                {
                    cpType = EViewableCrosspointType.cpt_JunctionMute;
                }
                else
                {
                    cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                }
                var mixAttenCpt = matchBothInputDictionary.Where(pair => pair.Value.Attenuation !=
                    matchBothInputDictionary.First().Value.Attenuation).Select(pair => pair.Value).FirstOrDefault();
                if (mixAttenCpt != null)
                {
                    attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                    return;
                }
                firstItem = matchBothInputDictionary.First();
                attenuation = firstItem.Value.Attenuation;
            }
            else
            {
                var isMixed = false;
                var containSomePoint = false;
                var firstCptTypeItem = default(CrosspointType);
                var matchCrossInputGroup = new List<Crosspoint>();
                foreach (var matchBothOutputGroup in curGroupIDs)
                {
                    if (matchBothInputDictionary.ContainsKey(matchBothOutputGroup))
                    {
                        if (firstCptTypeItem == default(CrosspointType))
                        {
                            firstCptTypeItem = matchBothInputDictionary[matchBothOutputGroup].CPType;
                        }
                        isMixed = true;
                        matchCrossInputGroup.Add(matchBothInputDictionary[matchBothOutputGroup]);
                        if (!containSomePoint && firstCptTypeItem == matchBothInputDictionary[matchBothOutputGroup].CPType)
                        {
                            continue;
                        }
                        if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        matchCrossInputGroup.Clear();
                        return;
                    }
                    containSomePoint = true;
                    if (isMixed)
                    {
                        if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionMute;
                        }
                        else
                        {
                            cpType = EViewableCrosspointType.cpt_JunctionPresetMute;
                        }
                        matchCrossInputGroup.Clear();
                        return;
                    }
                }
                if (containSomePoint)
                {
                    return;
                }
                if (matchCrossInputGroup[0].CPType == CrosspointType.Clear)
                {
                    cpType = EViewableCrosspointType.cpt_Tie;
                    matchCrossInputGroup.Clear();
                    return;
                }
                if (isBackgroundCrosspoint || _isAudioConfigMatrixMode)
                {
                    cpType = EViewableCrosspointType.cpt_Normal;
                }
                else
                {
                    cpType = EViewableCrosspointType.cpt_PresetNormal;
                }
                var firstAttenuation = matchCrossInputGroup[0].Attenuation;
                var mixAttenCpt = matchCrossInputGroup.Where(
                    memberCrosspoint => memberCrosspoint.Attenuation != firstAttenuation).FirstOrDefault();
                if (mixAttenCpt != null)
                {
                    attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                    return;
                }
                attenuation = firstAttenuation;
            }
        }

        private void GroupCommandProcessedHandler()
        {
            // After a group command is processed, the stored window is redrawn from the
            // configuration.
            ScrollChangedHandler();
        }

        #endregion
    }
}
