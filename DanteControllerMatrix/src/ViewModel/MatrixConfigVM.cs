/*
 * Drives a routing grid in which receiver channels are the rows (GridY, an index into the input
 * labels) and transmitter channels are the columns (GridX, an index into the output labels); each
 * cell is a pooled CompositeCrosspointVM. InitConfiguration builds the filtered, sorted labels
 * from the tree collection, fills the cell pool and calls InitMatrix, which asks
 * ScrollChangedHandler to create only the cells inside the visible rectangle. Mouse clicks, key
 * presses and routing-change notifications all end in selection changes or in
 * ProcessClickOnActiveCell. That method sets the cell's displayed type, clears the receiver's
 * other visible routes, sends user-made routes through DanteHelper and records the result in the
 * active Config. Cell tooltips are rebuilt from sample rate, device lock state and subscription
 * kind.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using static Common.Utahsystem;
using ConsolePreferences.Properties;
using DanteController.Business.Adapter.DanteProperties;
using DanteController.Business.Wrapper;
using DanteController.Common.Controls.DanteTree;
using DanteController.Common.Utilities;
using DanteController.Common.View;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Storage;
using TNMatrix.Interfaces;
using DanteControllerMatrix.Model;
using ViewableCrosspointType = DanteControllerMatrix.Model.ViewableCrosspointType;
using DanteControllerMatrix.Properties;
using Model;
using Slf;
using ViewModelSupport;
using Resources = DanteControllerMatrix.Properties.Resources;
using RoutableType = RmrProtocol_V10.ERoutableType;
using Help = DanteController.Common.Utilities.Help;
using ProductID = RmrProtocol_V10.DeviceInfo.ProductID;

namespace DanteControllerMatrix.ViewModel
{
    using CommonResources = global::Common.Properties.Resources;

    /// <summary>
    /// Implements ICrosspointManager for the matrix view; the label lists, visible-cell collection
    /// and cell pool are created only by InitConfiguration, so that must run before any grid,
    /// click, key or scroll method is used, and before Dispose, which clears the pool.
    /// </summary>
    public class MatrixConfigVM : ViewModelBase, ICrosspointManager
    {
        /// <summary>
        /// Attenuation given to every pooled cell when it is created and held in the copy buffer
        /// until a Ctrl+C replaces it.
        /// </summary>
        private const string ATTEN_DEFAULT = "0";
        /// <summary>
        /// Marks "no attenuation" in group results; UpdateModelCrosspoints does not save an
        /// existing crosspoint's attenuation when it equals this.
        /// </summary>
        private const string ATTEN_EMPTY = "";
        /// <summary>
        /// Number of cell view models pre-created by InitConfiguration; GetCrosspointFromGrid adds
        /// more in batches as the pool runs low.
        /// </summary>
        private const int INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT = 1000;
        /// <summary>
        /// Sentinel for _selectedGridX and _selectedGridY when no cell is selected; also passed as
        /// both indices in SelectedItemChanged when the selection is cleared.
        /// </summary>
        private const int NO_CELL_SELECTED = -1;
        /// <summary>
        /// Default except-column for RemoveRoutingOfInChannel; no column index is negative, so with
        /// this value every visible column of the row is cleared.
        /// </summary>
        private const int REMOVE_NO_CROSSPOINTS = -1;
        private const int ADD_NO_CROSSPOINTS = -1;
        /// <summary>
        /// Raised with the row label name, the column label name, the row's routable type, the row
        /// index and the column index; ClearCellSelection raises it with empty names, Unknown and
        /// -1 for both indices.
        /// </summary>
        public delegate void SelectedItemChangedDelegate(string inputChannelName, string outputChannelName, RoutableType inputRoutableType, int inputIndex, int outputIndex);
        public event SelectedItemChangedDelegate SelectedItemChanged;

        public delegate void VisibleCellsAddedDelegate();
        public event VisibleCellsAddedDelegate VisibleCellsAdded;

        private ILogger logger = LoggerService.GetLogger(Resources.LoggerID);
        /// <summary>
        /// Ends with the directory separator so the settings path can be built by plain
        /// concatenation.
        /// </summary>
        public static readonly string _commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar;
        private static readonly string _danteControllerPath = @"LorneDex\LorneDex Dante Controller";
        private static string _danteSettingFile = "\\DANTESETTING.set";
        /// <summary>
        /// Settings file whose first line is read as a flag in HandleCellClick; HandleCellClick
        /// writes a single line "false" if the file does not exist yet.
        /// </summary>
        readonly static string filePath = _commonApplicationData
                + _danteControllerPath + _danteSettingFile;

        /// <summary>
        /// Channel source for the matrix, keyed by device name, then by tree item type, then by an
        /// int key that GetFilteredLabels uses to order channels within a type.
        /// </summary>
        private Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>
            _treeCollection;
        private List<DanteCrosspoint> _crosspoints = new List<DanteCrosspoint>();
        /// <summary>
        /// Filled by GetFilteredLabels and keyed by the same running id that is handed to each
        /// label's LogicalComponentDante, for receivers and transmitters respectively.
        /// </summary>
        private Dictionary<uint, DanteTreeModel> _inputDanteTreeModel;
        private Dictionary<uint, DanteTreeModel> _outputDanteTreeModel;

        private Config _activeConfig;

        /// <summary>
        /// Pool of reset cell view models; cells move from here into _visibleCrosspoints in
        /// GetCrosspointFromGrid and go back through RemoveVisibleCrosspoint or
        /// RemoveAllVisibleCrosspoints.
        /// </summary>
        private Queue<CompositeCrosspointVM> _crosspointVMQueue;
        /// <summary>
        /// Only the cells that have been materialised, at most one per (GridX, GridY) pair; the
        /// view binds to this instead of a full rows-by-columns grid.
        /// </summary>
        private ObservableCollection<CompositeCrosspointVM> _visibleCrosspoints;
        /// <summary>
        /// Row labels (receivers), indexed by GridY; the output list below holds column labels
        /// (transmitters), indexed by GridX.
        /// </summary>
        private List<MatrixLabelVM> _inputLabels;
        private List<MatrixLabelVM> _outputLabels;

        private List<int> _vertSeparatorOffsets;
        private List<int> _horizontalSeparatorOffsets;
        /// <summary>
        /// Inclusive bounds of the visible cell rectangle; right and bottom start at 1 so the first
        /// ScrollChangedHandler(0, 0, 0, 0) call never matches the stored rectangle and always
        /// runs.
        /// </summary>
        private int _visibleLeftX;
        private int _visibleRightX = 1;
        private int _visibleTopY;
        private int _visibleBottomY = 1;
        /// <summary>
        /// Selected cell as column and row; both are NO_CELL_SELECTED or both hold indices, because
        /// UpdateSelectedCrosspoint always sets them together.
        /// </summary>
        private int _selectedGridX = NO_CELL_SELECTED;
        private int _selectedGridY = NO_CELL_SELECTED;
        /// <summary>
        /// Copy buffer for Ctrl+C / Ctrl+V; _copiedCptSet stays false until the first copy, so
        /// Ctrl+V does nothing before then.
        /// </summary>
        private bool _copiedCptSet;
        private ViewableCrosspointType _copiedCptType = ViewableCrosspointType.crosspoint_AudioUDP;
        private string _copiedCptAtten = ATTEN_DEFAULT;
        private bool _copiedCptIsMuted;

        private EChannelSortBy _matrixSortOrder = Settings.Default.DefaultChannelSortOrder;
        public int DebugInstanceCounter;
        /// <summary>
        /// Stores the shared tree collection, crosspoint list and active configuration, and
        /// subscribes to the static routing-change event; because the event is static it keeps this
        /// instance reachable until Dispose unsubscribes.
        /// </summary>
        public MatrixConfigVM(Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>
            treeCollection, List<DanteCrosspoint> crosspoints, AudioConfiguration ac)
        {
            _treeCollection = treeCollection;
            _crosspoints = crosspoints;
            _activeConfig = ac;

            GetRxChannelsAdapter.OnRoutingChanged +=
                               new GetRxChannelsAdapter.RoutingChangeNotifyDelegate(HandleRoutingChangedNotify);
        }

        /// <summary>
        /// Tears down in order: unsubscribe from routing notifications so no callback reaches the
        /// cleared collections, empty the pool, clear the bound collections, then drop the
        /// references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a newly built delegate works because delegates compare equal when they
                // share target and method.
                GetRxChannelsAdapter.OnRoutingChanged -=
                                  new GetRxChannelsAdapter.RoutingChangeNotifyDelegate(HandleRoutingChangedNotify);
                _crosspointVMQueue.Clear();
                _crosspointVMQueue = null;

                if (Application.Current != null)
                {
                        // The collections may be bound to WPF views, so they are cleared on the UI
                        // dispatcher; with no running Application the clear is skipped and the
                        // references are simply dropped.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _visibleCrosspoints.Clear();
                            _inputLabels.Clear();
                            _outputLabels.Clear();
                        });
                }

                _visibleCrosspoints = null;
                _inputLabels = null;
                _outputLabels = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies a renamed channel to its matrix label: Receiver changes go to the row labels and
        /// any other type to the column labels, replacing the matching label with a new
        /// MatrixLabelVM while keeping the same list position.
        /// </summary>
        public void OnChannelNameFunctionChanged(ChannelModel e, DanteTreeItemType channelType)
        {
            if (channelType == DanteTreeItemType.Receiver)
            {
                // Works on a copy and assigns a new list at the end, so the InputLabels property
                // then returns a different List instance.
                var listInputLabel = new List<MatrixLabelVM>(_inputLabels);
                var targetIndex = 0;
                MatrixLabelVM inputLabel = null;

                foreach (var inLabel in listInputLabel)
                {
                    var logicIn = inLabel.Routable as LogicalComponentDante;
                    // Matches on device name and channel number; only the first matching label is
                    // replaced and targetIndex records its position.
                    if (logicIn.DanteTreeModel.DeviceName == e.DeviceName
                        && logicIn.DanteTreeModel.ChannelId == e.ChannelNumber)
                    {
                        // An empty channel label falls back to the channel number with one leading
                        // zero for single digits: channel 5 gives "05", channel 12 gives "12".
                        string channelLabel = string.IsNullOrEmpty(e.ChannelLabel) ? (e.ChannelNumber.ToString().Length < 2 ? "0" + e.ChannelNumber.ToString() : e.ChannelNumber.ToString()) : e.ChannelLabel;
                        // Updates the existing DanteTreeModel object in place, so every other
                        // holder of that model sees the new name, e.g. device "Rack" with channel
                        // 5 and no label becomes "Rack [05]".
                        logicIn.DanteTreeModel.ChannelModel = e;
                        logicIn.DanteTreeModel.Name = string.Format("{0} [{1}]", e.DeviceName, channelLabel);
                        logicIn.DanteTreeModel.NameShowOnTree = channelLabel;
                        // The replacement logical component keeps the old ID, so routing lookups
                        // by component ID still resolve to this row.
                        var newLogicIn = new LogicalComponentDante(logicIn.DanteTreeModel, logicIn.ID, logicIn.DanteTreeModel.Name, string.Format("danteReceiver {0}", logicIn.ID), ELogicalComponentType.DanteReceiver, logicIn.ID, ProductID.Unknown);
                        inputLabel = new MatrixLabelVM(newLogicIn.DanteTreeModel.DeviceName, newLogicIn,
                                          BuildLabelHint(newLogicIn.DanteTreeModel), newLogicIn.DanteTreeModel.ChannelId,
                                          1); //dealing with Label
                        break;
                    }

                    targetIndex++;
                }

                // When no label matched, inputLabel stays null and the list is left untouched.
                if (inputLabel != null)
                {
                    listInputLabel[targetIndex] = inputLabel;
                    _inputLabels = new List<MatrixLabelVM>(listInputLabel);
                }
            }
            else
            {
                // Same replacement logic for the column (transmitter) labels.
                var listOutputlabel = new List<MatrixLabelVM>(_outputLabels);
                var targetIndex = 0;
                MatrixLabelVM outputLabel = null;

                foreach (var outLabel in listOutputlabel)
                {
                    var logicOut = outLabel.Routable as LogicalComponentDante;
                    if (logicOut.DanteTreeModel.DeviceName == e.DeviceName
                        && logicOut.DanteTreeModel.ChannelId == e.ChannelNumber)
                    {
                        string channelLabel = string.IsNullOrEmpty(e.ChannelLabel) ? (e.ChannelNumber.ToString().Length < 2 ? "0" + e.ChannelNumber.ToString() : e.ChannelNumber.ToString()) : e.ChannelLabel;
                        logicOut.DanteTreeModel.ChannelModel = e;
                        logicOut.DanteTreeModel.Name = string.Format("{0} [{1}]", e.DeviceName, channelLabel);
                        logicOut.DanteTreeModel.NameShowOnTree = channelLabel;
                        var newLogicIn = new LogicalComponentDante(logicOut.DanteTreeModel, logicOut.ID, logicOut.DanteTreeModel.Name, string.Format("danteReceiver {0}", logicOut.ID), ELogicalComponentType.DanteTransmitter, logicOut.ID, ProductID.Unknown);
                        outputLabel = new MatrixLabelVM(newLogicIn.DanteTreeModel.DeviceName, newLogicIn,
                                          BuildLabelHint(newLogicIn.DanteTreeModel), newLogicIn.DanteTreeModel.ChannelId,
                                          1); //dealing with Label
                        break;
                    }

                    targetIndex++;
                }

                if (outputLabel != null)
                {
                    listOutputlabel[targetIndex] = outputLabel;

                    _outputLabels = new List<MatrixLabelVM>(listOutputlabel);
                }
            }
        }
        ~MatrixConfigVM()
        {
        }

        /// <summary>
        /// Holds only materialised cells, not every row and column combination.
        /// </summary>
        public ObservableCollection<CompositeCrosspointVM> VisibleCrosspoints { get { return _visibleCrosspoints; } }

        public List<MatrixLabelVM> InputLabels { get { return _inputLabels; } }

        public List<MatrixLabelVM> OutputLabels { get { return _outputLabels; } }

        /// <summary>
        /// Takes the output (column) index first and creates the cell if it is not materialised
        /// yet.
        /// </summary>
        public CompositeCrosspointVM GetCompositeCrosspoint(int selectedOutputItemIndex, int selectedInputItemIndex)
        {
            return GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex, true);
        }

        /// <summary>
        /// Parameters are input then output, but GetCrosspointFromGrid takes output then input,
        /// hence the swapped order in the call.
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
        /// Only AudioUDP, DeviceManaged, Analog and Muted are applied; any other CrosspointType
        /// returns before the cell or the model is touched.
        /// </summary>
        public void UpdateCompositeCrosspointType(int selectedInputItemIndex, int selectedOutputItemIndex, CrosspointType crosspointType)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex, true);
            if (cpVM != null)
            {
                ViewableCrosspointType vcptype = ViewableCrosspointType.crosspoint_unused;
                switch (crosspointType)
                {
                    case CrosspointType.AudioUDP:
                        vcptype = ViewableCrosspointType.crosspoint_AudioUDP;
                        break;
                    case CrosspointType.DeviceManaged:
                        vcptype = ViewableCrosspointType.crosspoint_DeviceManaged;
                        break;
                    case CrosspointType.Analog:
                        vcptype = ViewableCrosspointType.crosspoint_Analog;
                        break;
                    case CrosspointType.Muted:
                        vcptype = ViewableCrosspointType.crosspoint_Muted;
                        break;
                    default:
                        return;
                }
                cpVM.VCType = vcptype;
                UpdateModelAndView(cpVM);
            }
        }
        /// <summary>
        /// Writes the configuration before refreshing the view, so a group refresh through
        /// ScrollChangedHandler reads the updated state.
        /// </summary>
        private void UpdateModelAndView(CompositeCrosspointVM cpt)
        {
            UpdateModelCrosspoints(cpt);
            UpdateViewForCrosspointChange(cpt);
        }

        internal EChannelSortBy MatrixSortOrder { set { if (value != _matrixSortOrder) { _matrixSortOrder = value; } } }

        public Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>
            TreeCollection
        {
            get { return _treeCollection; }
            set { _treeCollection = value; }
        }

        /// <summary>
        /// Empties the labels, pool and visible cells and notifies the view that all three changed.
        /// </summary>
        protected void OnDispose()
        {
            DisposeOfMatrix();
        }

        /// <summary>
        /// Recreates the label lists, the visible collection and a fresh pool, then builds the
        /// labels; when no label survives the filters it returns before the matrix and selection
        /// are set up.
        /// </summary>
        public bool InitConfiguration(string transmitterFilter, string receiverFilter)
        {
            _inputLabels = new List<MatrixLabelVM>();
            _outputLabels = new List<MatrixLabelVM>();
            _visibleCrosspoints = new ObservableCollection<CompositeCrosspointVM>();
            _crosspointVMQueue = new Queue<CompositeCrosspointVM>();

            // Pre-fills the pool so that the first scroll does not have to construct every cell.
            for (int loop = 0; loop < INITIAL_VISIBLE_CROSSPOINT_POOL_COUNT; loop++)
                _crosspointVMQueue.Enqueue(new CompositeCrosspointVM(0, 0, 0, true, false, ATTEN_DEFAULT));

            bool retVal = false;

            if (!GetFilteredLabels(transmitterFilter, receiverFilter))
                return retVal;

            // Runs the initial ScrollChangedHandler pass, which materialises the first visible
            // cells.
            InitMatrix();

            // Resets the selection to none; the lookup of the previously selected cell finds
            // nothing in the new empty collection, so no cell is deselected.
            UpdateSelectedCrosspoint(null);

            return retVal;
        }

        /// <summary>
        /// Does nothing when no cell is selected; otherwise clears the selection, raises
        /// SelectedItemChanged with the "none" arguments and refreshes the view.
        /// </summary>
        public void ClearCellSelection()
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
                return;

            UpdateSelectedCrosspoint(null);
            if (SelectedItemChanged != null)
                SelectedItemChanged("", "", RoutableType.Unknown, NO_CELL_SELECTED, NO_CELL_SELECTED);

            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Entry point for clicks and for routing notifications; isMouseClick separates user clicks
        /// from programmatic updates that carry a known connection status.
        /// </summary>
        public void HandleCellClick(bool isMouseClick, bool isLeftClick, int outIndex, int inIndex, ConnectToStatusEnum status = ConnectToStatusEnum.UNKNOWN, bool isInitializeCrosspoint = false)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex, true);
            // Cells marked none never react; a mouse click on an unused cell that cannot be
            // subscribed (same device or sample-rate mismatch) is ignored as well.
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_none || (isMouseClick && !cpVM.CanBeSubscribed && (cpVM.VCType == ViewableCrosspointType.crosspoint_unused)))
                return;

            // Only left mouse clicks do anything; a right click leaves the method without changes.
            if (isMouseClick)
            {
                if (isLeftClick)
                {
                    MatrixLabelVM inChannel = _inputLabels[cpVM.GridY];
                    MatrixLabelVM outChannel = _outputLabels[cpVM.GridX];
                    var inputDeviceModel = inChannel.Routable as LogicalComponentDante;
                    var outputDeviceModel = outChannel.Routable as LogicalComponentDante;
                    // Clicks on a row whose receiver device is locked are ignored.
                    var inputDevice = Repository.Storage[inputDeviceModel.DeviceName];
                    if (inputDevice?.DeviceInfo?.DeviceLock == LockStateEnum.LOCKED)
                        return;

                    // A locked transmitter may show a warning first, controlled by the flag on the
                    // first line of the settings file.
                    if(Repository.Storage[outputDeviceModel.DeviceName]?.DeviceInfo?.DeviceLock == LockStateEnum.LOCKED )
                    {
                        // Creates the file with the flag "false", so the warning is shown until
                        // the flag changes.
                        if (!File.Exists(filePath))
                        {
                            var setupText = new List<string> { "false" };
                            File.WriteAllLines(filePath, setupText);
                        }
                        
                        string[] lines = File.ReadAllLines(filePath);
                        // The warning dialog is owned by the currently active window;
                        // SingleOrDefault throws if more than one window reports itself active.
                        var window = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
                        // The warning appears only when subscribing a currently unused cell and
                        // the flag is still "false"; clicks on cells that already carry a route
                        // skip it.
                        if (ViewableCrosspointType.crosspoint_unused.Equals(cpVM.UnselVCType) && "false".Equals(lines[0]))
                        {
                            // Keeps the selection as it was before the modal dialog so the
                            // select-or-toggle decision is based on the pre-dialog state.
                            var tmpSelectedY = _selectedGridY;
                            var tmpSelectedX = _selectedGridX;
                            var warnDialog = new WarningWhenSubscribeALockedDevice(filePath)
                            {
                                Owner = window
                            };
                            warnDialog.ShowDialog();
                            var result = warnDialog.IsSubscribe;

                            // On confirmation a first click selects the cell and a click on the
                            // already selected cell subscribes it; if the user declines, nothing
                            // happens.
                            if (result)
                            {
                                if (cpVM.GridX != tmpSelectedX || cpVM.GridY != tmpSelectedY)
                                {
                                    ProcessClickOnInactiveCell(cpVM);
                                }
                                else
                                {
                                    ProcessClickOnActiveCellTemp(tmpSelectedX,tmpSelectedY,isMouseClick, cpVM, status);
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Flag not "false", or the cell already has a route: normal
                            // select-then-toggle handling.
                            if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                                ProcessClickOnInactiveCell(cpVM);
                            else
                                ProcessClickOnActiveCell(isMouseClick, cpVM, status);
                            return;
                        }
                    }
                    else
                    {
                        // Neither device locked: a click on a different cell only selects it, a
                        // click on the selected cell toggles its route.
                        if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                            ProcessClickOnInactiveCell(cpVM);
                        else
                            ProcessClickOnActiveCell(isMouseClick, cpVM, status);
                        return;
                    }
                }
            }
            else
            {
                // Programmatic updates apply the given status straight to the cell without moving
                // the selection.
                ProcessClickOnActiveCell(isMouseClick, cpVM, status);
            }
        }

        public void HandleKeyDown(Key keyPressed, EModifierKeyType modKey)
        {
        }
        /// <summary>
        /// Hovering selects the hovered cell, raising SelectedItemChanged, unless it is already the
        /// selected cell.
        /// </summary>
        public void HandleCellHover(int outIndex, int inIndex)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex, true);

            if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
                ProcessClickOnInactiveCell(cpVM);
        }

        /// <summary>
        /// Keyboard handling for the selected cell: arrows and Tab move the selection, Space
        /// toggles the route, Ctrl+C and Ctrl+V copy and paste a cell's settings, and other keys
        /// are swallowed.
        /// </summary>
        public void HandleKeyUp(Key keyPressed, EModifierKeyType modKey)
        {
            // If NO CELL IS SELECTED, SINK THE KEY PRESS
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
                return;

            int nextSelectedX = _selectedGridX;
            int nextSelectedY = _selectedGridY;

            // Shift+Return is ignored and Shift+Tab behaves like the left arrow.
            if (modKey == EModifierKeyType.Shift && keyPressed == Key.Return)
                return;
            if (modKey == EModifierKeyType.Shift && keyPressed == Key.Tab)
                keyPressed = Key.Left;

            switch (keyPressed)
            {
                // LEFT ARROW
                case Key.Left:
                    // Left and up stop at the first column or row; right, Tab and down stop at
                    // Count - 1 of the column or row labels.
                    if (_selectedGridX == 0)
                        return;
                    nextSelectedX--;
                    break;

                // UP ARROW
                case Key.Up:
                    if (_selectedGridY == 0)
                        return;
                    nextSelectedY--;
                    break;


                // TAB || RIGHT ARROW
                case Key.Tab:
                case Key.Right:
                    if (_selectedGridX == (_outputLabels.Count - 1))
                        return;
                    nextSelectedX++;
                    break;

                // DOWN ARROW
                case Key.Down:
                    if (_selectedGridY == (_inputLabels.Count - 1))
                        return;
                    nextSelectedY++;
                    break;

                // DELETE || X
                case Key.Delete:
                // Delete and X fall through to the reselect step with the same coordinates;
                // UpdateSelectedCrosspoint then returns early, but SelectedItemChanged and the
                // view refresh are still raised.
                case Key.X:
                    break;

                // SPACE
                case Key.Space:
                    // Passing null makes ProcessClickOnActiveCell use the current selection, so
                    // Space toggles the selected cell as a mouse click on it would.
                    ProcessClickOnActiveCell(true, null); // "null" instructs the function to use the current _selectedX/Y
                    return;

                // VALUE A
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
                    // Digit, minus and decimal keys are consumed here without any effect on the
                    // grid.
                    return;

                // CTRL + C
                case Key.C:
                    // Copies the selected cell's unselected type, attenuation and mute flag into
                    // the copy buffer.
                    if (modKey == EModifierKeyType.Control && _selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED)
                    {
                        CompositeCrosspointVM copyCP = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);
                        // Only the listed plain and group types are copied as they are; any other
                        // type, such as the subscription types, is copied as unused.
                        switch (copyCP.UnselVCType)
                        {
                            case ViewableCrosspointType.crosspoint_AudioUDP:
                                _copiedCptType = ViewableCrosspointType.crosspoint_AudioUDP;
                                break;
                            case ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups:
                                _copiedCptType = ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups;
                                break;
                            case ViewableCrosspointType.crosspoint_AudioUDPAndLogoGroups:
                                _copiedCptType = ViewableCrosspointType.crosspoint_AudioUDPAndLogoGroups;
                                break;
                            case ViewableCrosspointType.crosspoint_Analog:
                                _copiedCptType = ViewableCrosspointType.crosspoint_Analog;
                                break;
                            case ViewableCrosspointType.crosspoint_DeviceManaged:
                                _copiedCptType = ViewableCrosspointType.crosspoint_DeviceManaged;
                                break;
                            case ViewableCrosspointType.crosspoint_Muted:
                                _copiedCptType = ViewableCrosspointType.crosspoint_Muted;
                                break;
                            case ViewableCrosspointType.crosspoint_AnalogAndLogoGroups:
                                _copiedCptType = ViewableCrosspointType.crosspoint_AnalogAndLogoGroups;
                                break;
                            case ViewableCrosspointType.crosspoint_DeviceManagedAndAudioMuteGroups:
                                _copiedCptType = ViewableCrosspointType.crosspoint_DeviceManagedAndAudioMuteGroups;
                                break;
                            case ViewableCrosspointType.crosspoint_DeviceManagedAndLogoGroups:
                                _copiedCptType = ViewableCrosspointType.crosspoint_DeviceManagedAndLogoGroups;
                                break;
                            case ViewableCrosspointType.crosspoint_unused:
                                _copiedCptType = ViewableCrosspointType.crosspoint_unused;
                                break;
                            default:
                                _copiedCptType = ViewableCrosspointType.crosspoint_unused;
                                break;
                        }
                        _copiedCptAtten = copyCP.Attenuation;
                        _copiedCptIsMuted = copyCP.IsMuted;
                        _copiedCptSet = true;
                    }
                    return;

                // CTRL + V
                case Key.V:
                    // Pastes only after a copy has been made; the cell is created if it is not
                    // materialised.
                    if (modKey == EModifierKeyType.Control && _copiedCptSet)
                    {
                        CompositeCrosspointVM cpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);
                        if (cpVM != null)
                            PasteCrosspoint(cpVM);
                    }
                    return;
                    
                // IGNORED KEYS
                case Key.Enter:
                case Key.LeftAlt:
                case Key.LeftCtrl:
                case Key.LeftShift:
                case Key.LWin:
                case Key.Multiply:
                case Key.Add:
                case Key.Separator:
                case Key.NumLock:
                case Key.RWin:
                case Key.Apps:
                case Key.Sleep:
                    return;

                default:
                    return;
            }

            // Movement keys land here with the new coordinates; ProcessClickOnInactiveCell selects
            // that cell and notifies listeners.
            CompositeCrosspointVM cpInfo = GetCrosspointFromGrid(nextSelectedX, nextSelectedY, true);
            ProcessClickOnInactiveCell(cpInfo);
        }

        /// <summary>
        /// Returns the list instance itself, which GetFilteredLabels replaces on every call.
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
        /// Linear search of the materialised cells by column and row; when none exists and
        /// createIfMissing is true, a pooled cell is placed at those coordinates and added to the
        /// visible collection.
        /// </summary>
        public CompositeCrosspointVM GetCrosspointFromGrid(int outIndex, int inIndex, bool createIfMissing = true)
        {
            CompositeCrosspointVM cpVM = null;

            if (_visibleCrosspoints.Count > 0)
                cpVM = _visibleCrosspoints.Where(visCpt => { return visCpt.GridX == outIndex && visCpt.GridY == inIndex; }).SingleOrDefault();

            if (cpVM == null && createIfMissing)
            {
                // Refills in batches of 1500 whenever fewer than 1200 remain; right after
                // InitConfiguration (1000 in the pool) the first creation grows it to 2500, then
                // dequeues one, leaving 2499.
                if (_crosspointVMQueue.Count < 1200)
                {
                    for (int loop = 0; loop < 1500; loop++)
                        _crosspointVMQueue.Enqueue(new CompositeCrosspointVM(0, 0, 0, true, false, ATTEN_DEFAULT));
                }
                // The dequeued cell keeps the reset defaults; only its coordinates are set here,
                // and ScrollChangedHandler fills in the subscribable flag and tooltip.
                cpVM = _crosspointVMQueue.Dequeue();
                cpVM.GridX = outIndex;
                cpVM.GridY = inIndex;
                _visibleCrosspoints.Add(cpVM);
            }
            return cpVM;
        }

        /// <summary>
        /// Returns a visible cell to the pool after resetting it; cells not in the visible
        /// collection are left alone so none enters the pool twice.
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
        /// Resets every visible cell and returns it to the pool, clearing the collection after the
        /// loop so the enumeration is not modified while it runs.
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
        /// Turns the tree collection into row labels (Receiver items) and column labels (every
        /// other non-Device item), applying case-insensitive substring filters to each channel's
        /// tree name.
        /// </summary>
        private bool GetFilteredLabels(string transmitterFilter, string receiverFilter)
        {
            logger.Debug("[DanteController] InitDataModel");
            _vertSeparatorOffsets = new List<int>();
            _horizontalSeparatorOffsets = new List<int>();
            _inputDanteTreeModel = new Dictionary<uint, DanteTreeModel>() ;
            _outputDanteTreeModel = new Dictionary<uint, DanteTreeModel>() ;
            // One running id is shared by receivers and transmitters and advances once for each
            // channel that passes its filter.
            uint id = 1;
            var inputIndex = 0;
            var outputIndex = 0;

            // Separator offsets are added only when the label lists already held entries before
            // this pass; InitConfiguration empties them first.
            if (_inputLabels.Count > 0)
                _horizontalSeparatorOffsets.Add(_inputLabels.Count);
            if (_outputLabels.Count > 0)
                _vertSeparatorOffsets.Add(_outputLabels.Count);

            if (_treeCollection != null)
            {
                foreach (var deviceEntry in _treeCollection)
                {
                    foreach (var channelsOfType in deviceEntry.Value)
                    {
                        // Channels of each type are taken in ascending key order, so the Index
                        // assigned below follows that order within a device.
                        foreach (var channelEntry in channelsOfType.Value.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value))
                        {
                            var danteTreeModel = channelEntry.Value;
                            // Device items are skipped; only channel entries become labels.
                            if (danteTreeModel.Type != DanteTreeItemType.Device)
                            {
                                if (danteTreeModel.Type == DanteTreeItemType.Receiver)
                                    if (!string.IsNullOrEmpty(receiverFilter))
                                    {
                                        // Both sides are upper-cased, so filter "mic" matches a
                                        // tree name "MIC 01"; an empty or null filter keeps every
                                        // channel.
                                        if (danteTreeModel.NameShowOnTree.ToUpper().Contains(receiverFilter.ToUpper()))
                                        {
                                            _inputDanteTreeModel.Add(id, danteTreeModel);
                                            var logical = new LogicalComponentDante(danteTreeModel, id++, danteTreeModel.Name, string.Format("danteReceiver {0}", id), ELogicalComponentType.DanteReceiver, id, ProductID.Unknown);
                                            var linputLable = new MatrixLabelVM(logical.DanteTreeModel.DeviceName, logical,
                                                                      BuildLabelHint(logical.DanteTreeModel), logical.DanteTreeModel.ChannelId,
                                                                      labelWidthForGroups: 1); //dealing with Label
                                            _inputLabels.Add(linputLable);
                                            // Index records insertion order, which SortByLabels
                                            // uses as the tie-break within a device.
                                            _inputLabels[inputIndex].Index = inputIndex;
                                            inputIndex++;
                                        }
                                    }
                                    else
                                    {
                                        _inputDanteTreeModel.Add(id, danteTreeModel);
                                        var logical = new LogicalComponentDante(danteTreeModel, id++, danteTreeModel.Name, string.Format("danteReceiver {0}", id), ELogicalComponentType.DanteReceiver, id, ProductID.Unknown);
                                        var linputLable = new MatrixLabelVM(logical.DanteTreeModel.DeviceName, logical,
                                                                  BuildLabelHint(logical.DanteTreeModel), logical.DanteTreeModel.ChannelId,
                                                                  labelWidthForGroups: 1); //dealing with Label
                                        _inputLabels.Add(linputLable);
                                        _inputLabels[inputIndex].Index = inputIndex;
                                        inputIndex++;
                                    }
                                else
                                {
                                    // Every non-Receiver, non-Device item becomes a column,
                                    // filtered with the transmitter filter.
                                    if (!string.IsNullOrEmpty(transmitterFilter))
                                    {
                                        if (danteTreeModel.NameShowOnTree.ToUpper().Contains(transmitterFilter.ToUpper()))
                                        {
                                            _outputDanteTreeModel.Add(id, danteTreeModel);
                                            var logical = new LogicalComponentDante(danteTreeModel, id++, danteTreeModel.Name, string.Format("danteTransmitter {0}", id), ELogicalComponentType.DanteTransmitter, id, ProductID.Unknown);
                                            var loutputLabel = new MatrixLabelVM(logical.DanteTreeModel.DeviceName, logical,
                                                                      BuildLabelHint(logical.DanteTreeModel), logical.DanteTreeModel.ChannelId,
                                                                      labelWidthForGroups: 1); //dealing with Label
                                            _outputLabels.Add(loutputLabel);
                                            _outputLabels[outputIndex].Index = outputIndex;
                                            outputIndex++;
                                        }
                                    }
                                    else
                                    {
                                        _outputDanteTreeModel.Add(id, danteTreeModel);
                                        var logical = new LogicalComponentDante(danteTreeModel, id++, danteTreeModel.Name, string.Format("danteTransmitter {0}", id), ELogicalComponentType.DanteTransmitter, id, ProductID.Unknown);
                                        var loutputLabel = new MatrixLabelVM(logical.DanteTreeModel.DeviceName, logical,
                                                                  BuildLabelHint(logical.DanteTreeModel), logical.DanteTreeModel.ChannelId,
                                                                  labelWidthForGroups: 1); //dealing with Label
                                        _outputLabels.Add(loutputLabel);
                                        _outputLabels[outputIndex].Index = outputIndex;
                                        outputIndex++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // With no rows and no columns the caller skips building the matrix.
            if (_inputLabels.Count == 0 && _outputLabels.Count == 0)
                return false;
            // Groups labels by device name while keeping each device's channels in insertion
            // order.
            _inputLabels.Sort(SortByLabels);
            _outputLabels.Sort(SortByLabels);
            return true;
        }
        /// <summary>
        /// Calls ScrollChangedHandler with all zeros, which takes its initial branch and
        /// materialises the first visible columns across all rows.
        /// </summary>
        public void InitMatrix()
        {
            ScrollChangedHandler(0, 0, 0, 0);
        }
        #region "my Method"

        /// <summary>
        /// Orders by device name first, then by Index; devices "B" then "A" end up as all "A"
        /// channels followed by all "B" channels, each in original order. String.CompareTo is
        /// culture-sensitive.
        /// </summary>
        private int SortByLabels(MatrixLabelVM x, MatrixLabelVM y)
        {
            if (!x.DeviceName.Equals(y.DeviceName))
                return x.DeviceName.CompareTo(y.DeviceName);

            return x.Index.CompareTo(y.Index);
        }

        /// <summary>
        /// Builds "tree name@device name", e.g. channel "Ch1" on device "Rack" gives "Ch1@Rack".
        /// </summary>
        private string BuildLabelHint(DanteTreeModel danteTreeModel)
        {
            return String.Format("{0}@{1}", danteTreeModel.NameShowOnTree, danteTreeModel.DeviceName);
        }

        /// <summary>
        /// The label lists are cleared with a null check, but the pool and visible collection must
        /// already exist.
        /// </summary>
        private void DisposeOfMatrix()
        {
            _inputLabels?.Clear();
            _outputLabels?.Clear();
            _crosspointVMQueue.Clear();
            _visibleCrosspoints.Clear();
            RaisePropertyChanged("CompositeCrosspoints");
            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }

        /// <summary>
        /// Maps only the subscription types and AudioUDP; every other viewable type, including
        /// Analog and Muted, yields AudioUDP.
        /// </summary>
        private CrosspointType TranslateVCPTypeToCPType(ViewableCrosspointType vcpType)
        {
            switch (vcpType)
            {
                case ViewableCrosspointType.crosspoint_danteSubscribed:
                    return CrosspointType.DanteSubscribed;
                case ViewableCrosspointType.crosspoint_danteUnresolved:
                    return CrosspointType.DanteUnresolved;
                case ViewableCrosspointType.crosspoint_danteAirSubscribed:
                    return CrosspointType.DanteAirSubscribed;
                case ViewableCrosspointType.crosspoint_danteNotExist:
                    return CrosspointType.DanteNotExist;
                case ViewableCrosspointType.crosspoint_AudioUDP:
                    return CrosspointType.AudioUDP;
                default:
                    return CrosspointType.AudioUDP;
            }
        }

        /// <summary>
        /// Unknown and any type without a case map to unused.
        /// </summary>
        private ViewableCrosspointType TranslateCPTypeToVCPType(CrosspointType cpType, bool isBackgroundAudioConfigCpt = false)
        {
            switch (cpType)
            {
                case CrosspointType.AudioUDP:
                    return ViewableCrosspointType.crosspoint_AudioUDP;
                case CrosspointType.Analog:
                    return ViewableCrosspointType.crosspoint_Analog;
                case CrosspointType.DeviceManaged:
                    return ViewableCrosspointType.crosspoint_DeviceManaged;
                case CrosspointType.Muted:
                    return ViewableCrosspointType.crosspoint_Muted;
                case CrosspointType.Unknown:
                    return ViewableCrosspointType.crosspoint_unused;
                case CrosspointType.DanteAirSubscribed:
                    return ViewableCrosspointType.crosspoint_danteAirSubscribed;
                case CrosspointType.DanteSubscribed:
                    return ViewableCrosspointType.crosspoint_danteSubscribed;
                case CrosspointType.DanteUnresolved:
                    return ViewableCrosspointType.crosspoint_danteUnresolved;
                case CrosspointType.DanteNotExist:
                    return ViewableCrosspointType.crosspoint_danteNotExist;
            }
            return ViewableCrosspointType.crosspoint_unused;
        }

        #endregion

        #region CrosspointHandling

        /// <summary>
        /// Writes one cell's state into the active Config for every member pair: a group label
        /// contributes all member IDs, so a 2-input group against a 3-output group affects 6
        /// input/output pairs.
        /// </summary>
        private void UpdateModelCrosspoints(CompositeCrosspointVM cpVM)
        {
            List<uint> inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
            List<uint> outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
            // Group IDs stay 0 for single-channel labels and carry the group's ID for group
            // labels.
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

            // Before a cell is cleared (or when it shows the mixed mute-group state), each
            // existing crosspoint's attenuation and mute are saved into the Config, unless that
            // attenuation is ATTEN_EMPTY.
            if ((cpVM.UnselVCType == ViewableCrosspointType.crosspoint_unused) ||
                 (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups))
            {
                foreach (uint singleInputID in inputIDs)
                {
                    RoutableType inputType = _inputLabels[cpVM.GridY].RoutableType;
                    foreach (uint singleOutputID in outputIDs)
                    {
                        RoutableType outputType = _outputLabels[cpVM.GridX].RoutableType;
                        Crosspoint existingCrosspoint = _activeConfig.GetCrosspoint(singleInputID, inputType, singleOutputID, outputType);
                        if (existingCrosspoint != null && existingCrosspoint.Attenuation != ATTEN_EMPTY)
                            _activeConfig.AddSavedAttenuation(singleInputID, singleOutputID, existingCrosspoint.Attenuation, existingCrosspoint.Mute);
                    }
                }
            }
            // An unused cell deletes all member crosspoints; any other state updates them with the
            // cell's attenuation, mute and translated type.
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_unused)
            {
                _activeConfig.DeleteMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGroupID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGroupID);
            }
            else
            {
                _activeConfig.UpdateMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGroupID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGroupID, cpVM.Attenuation, cpVM.IsMuted, TranslateVCPTypeToCPType(cpVM.UnselVCType));
            }
        }
        #endregion

        /// <summary>
        /// Applies the copy buffer to a cell after checking that the copied type is allowed for the
        /// row's routable type; a refused paste shows an error box and changes nothing.
        /// </summary>
        private void PasteCrosspoint(CompositeCrosspointVM cpVM)
        {
            // Busy state is set before the none check, so even an ignored paste sets it.
            UIServices.SetBusyState();
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_none)
                return;

            // AudioUDP cannot be pasted onto AudioRoute, MicMute or LogoMute rows.
            if (_copiedCptType == ViewableCrosspointType.crosspoint_AudioUDP)
            {
                if (_inputLabels[cpVM.GridY].RoutableType == RoutableType.AudioRoute ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.MicMute ||
                    _inputLabels[cpVM.GridY].RoutableType == RoutableType.LogoMute)
                {
                    C1MessageBox.Show(WindowUtils.GetDanteWindow(), Resources.InvalidCrosspointType, Resources.DlgErrorTitle, MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }
            }
            // An AudioTestRoute row accepts only Analog or unused.
            if (_copiedCptType != ViewableCrosspointType.crosspoint_Analog && _copiedCptType != ViewableCrosspointType.crosspoint_unused &&
                 _inputLabels[cpVM.GridY].RoutableType == RoutableType.AudioTestRoute)
            {
                C1MessageBox.Show(WindowUtils.GetDanteWindow(), Resources.InvalidCrosspointType, Resources.DlgErrorTitle, MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }
            // Muted cannot be pasted onto MicMute or LogoMute rows.
            if (_copiedCptType == ViewableCrosspointType.crosspoint_Muted && _copiedCptType != ViewableCrosspointType.crosspoint_unused &&
                (_inputLabels[cpVM.GridY].RoutableType == RoutableType.MicMute ||
                _inputLabels[cpVM.GridY].RoutableType == RoutableType.LogoMute))
            {
                C1MessageBox.Show(WindowUtils.GetDanteWindow(), Resources.InvalidCrosspointType, Resources.DlgErrorTitle, MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }
            // Any type other than AudioUDP or unused requires the row to be AudioRoute, MicMute,
            // AudioTestRoute or LogoMute.
            if (_copiedCptType != ViewableCrosspointType.crosspoint_AudioUDP && _copiedCptType != ViewableCrosspointType.crosspoint_unused &&
                _inputLabels[cpVM.GridY].RoutableType != RoutableType.AudioRoute &&
                _inputLabels[cpVM.GridY].RoutableType != RoutableType.MicMute &&
                _inputLabels[cpVM.GridY].RoutableType != RoutableType.AudioTestRoute &&
                _inputLabels[cpVM.GridY].RoutableType != RoutableType.LogoMute)
            {
                C1MessageBox.Show(WindowUtils.GetDanteWindow(), Resources.InvalidCrosspointType, Resources.DlgErrorTitle, MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            // Cells in an error or mixed group state are set to unused and written to the Config
            // first, so the paste starts from deleted member crosspoints.
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_expectedInitializationError ||
                 cpVM.UnselVCType == ViewableCrosspointType.crosspoint_AnalogAndAudioMuteGroups ||
                 cpVM.UnselVCType == ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups)
            {
                cpVM.VCType = ViewableCrosspointType.crosspoint_unused;
                UpdateModelCrosspoints(cpVM);
            }
            // For an empty target the crosspoints are created first: across all member IDs when
            // either label is a group, otherwise as one crosspoint using the copied attenuation,
            // mute and type.
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_unused)
            {
                if (_inputLabels[cpVM.GridY].IsGroupLabel || _outputLabels[cpVM.GridX].IsGroupLabel)
                {
                    List<uint> inputIDs = _inputLabels[cpVM.GridY].GetMemberIDs();
                    List<uint> outputIDs = _outputLabels[cpVM.GridX].GetMemberIDs();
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

                    _activeConfig.AddMultipleCrosspoints(inputIDs, _inputLabels[cpVM.GridY].RoutableType, inputGroupID, outputIDs, _outputLabels[cpVM.GridX].RoutableType, outputGroupID, TranslateVCPTypeToCPType(_copiedCptType), _copiedCptAtten);
                }
                else
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID, _inputLabels[cpVM.GridY].RoutableType,
                        _outputLabels[cpVM.GridX].RoutableComponentID, _outputLabels[cpVM.GridX].RoutableType, _copiedCptAtten,
                        _copiedCptIsMuted, TranslateVCPTypeToCPType(_copiedCptType), true, false);
            }
            // The cell takes the copied values, then the Config update and view refresh run on
            // that state.
            cpVM.VCType = _copiedCptType;
            cpVM.Attenuation = _copiedCptAtten;
            cpVM.IsMuted = _copiedCptIsMuted;

            UpdateModelCrosspoints(cpVM);
            UpdateViewForCrosspointChange(cpVM);
        }

        /// <summary>
        /// Clears the routed look of every visible cell in a row except one column; only the view
        /// and tooltips change, not the Config.
        /// </summary>
        private void RemoveRoutingOfInChannel(int inChannelIndex, int exceptIndex = REMOVE_NO_CROSSPOINTS)
        {
            for (int outControlIndex = 0; outControlIndex < _outputLabels.Count; outControlIndex++)
            {
                if (outControlIndex != exceptIndex)
                {
                    // Cells that are not materialised are skipped rather than created.
                    CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outControlIndex, inChannelIndex, false);
                    if (cpVM != null)
                    {
                        if (cpVM.VCType != ViewableCrosspointType.crosspoint_unused)
                            cpVM.VCType = ViewableCrosspointType.crosspoint_unused;
                        UpdateCrosspointToolTip(cpVM);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the route of a cell, by default the selected one: an unused cell, or any cell
        /// reached without a mouse click, gets a subscription type; a mouse click on a routed cell
        /// removes or refreshes its route.
        /// </summary>
        private void ProcessClickOnActiveCell(bool isMouseClick, CompositeCrosspointVM cpVM = null, ConnectToStatusEnum cellStatus = ConnectToStatusEnum.UNKNOWN)
        {
            if (cpVM == null)
                cpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, true);
            // Invalid, none and not-available cells cannot be toggled.
            if (cpVM.VCType == ViewableCrosspointType.crosspoint_cneInvalid ||
                cpVM.VCType == ViewableCrosspointType.crosspoint_none ||
                cpVM.VCType == ViewableCrosspointType.crosspoint_notAvailable)
                return;

            UIServices.SetBusyState();
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_unused || !isMouseClick)
            {
                // The connection status picks the displayed type; UNKNOWN, which user clicks pass,
                // shows the cell as unresolved until a notification reports the real status.
                if (cellStatus == ConnectToStatusEnum.SUBSCRIPTION)
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
                else if (cellStatus == ConnectToStatusEnum.TO_DASH_AIR)
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteAirSubscribed;
                else if (cellStatus == ConnectToStatusEnum.NOT_EXIST)
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteNotExist;
                else
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteUnresolved;

                // Ensure there's only one route from this RX (i.e. delete any possible
                // link with a TX other than the one being routed to). Enforcing circumvents
                // a Danté controller crasher that no one has bothered to figure out.
                RemoveRoutingOfInChannel(cpVM.GridY, cpVM.GridX);
                UpdateCrosspointToolTip(cpVM);

                // Only a status of UNKNOWN sends the route to the device through DanteHelper and
                // adds it to the Config; notifications with a known status only update the grid.
                // The device names come from the selected row and column.
                if (cellStatus == ConnectToStatusEnum.UNKNOWN)
                {
                    var inChannel = _inputLabels[_selectedGridY].Routable as LogicalComponentDante;
                    var outChannel = _outputLabels[_selectedGridX].Routable as LogicalComponentDante;
                    DanteHelper.Instance.AddRout(inChannel.DanteTreeModel.DeviceName, inChannel.DanteTreeModel.ChannelId, outChannel.DanteTreeModel.DeviceName, outChannel.DanteTreeModel.NameShowOnTree);
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID, _inputLabels[cpVM.GridY].RoutableType,
                        _outputLabels[cpVM.GridX].RoutableComponentID, _outputLabels[cpVM.GridX].RoutableType,
                        cpVM.Attenuation, false, TranslateVCPTypeToCPType(cpVM.UnselVCType), true, false);
                }
            }
            else
            {
                // A user click on a routed cell unsubscribes the receiver channel by sending null
                // transmitter values; a notification with a known status marks the cell
                // subscribed.
                if (cellStatus == ConnectToStatusEnum.UNKNOWN)
                {
                    cpVM.VCType = ViewableCrosspointType.crosspoint_unused;
                    var inChannel = _inputLabels[_selectedGridY].Routable as LogicalComponentDante;
                    DanteHelper.Instance.AddRout(inChannel.DanteTreeModel.DeviceName, inChannel.DanteTreeModel.ChannelId, null, null);
                }
                else
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
                UpdateCrosspointToolTip(cpVM);
            }

            // Writes the cell's resulting state to the Config on every path past the first guard.
            UpdateModelCrosspoints(cpVM);
        }
        /// <summary>
        /// Same toggle as ProcessClickOnActiveCell, but a missing cell and the subscribe path use
        /// the selection captured before the locked-transmitter dialog.
        /// </summary>
        private void ProcessClickOnActiveCellTemp(int tmpSelectedX, int tmpSelectedY, bool isMouseClick, CompositeCrosspointVM cpVM = null, ConnectToStatusEnum cellStatus = ConnectToStatusEnum.UNKNOWN)
        {
            if (cpVM == null)
                cpVM = GetCrosspointFromGrid(tmpSelectedX, tmpSelectedY, true);
            if (cpVM.VCType == ViewableCrosspointType.crosspoint_cneInvalid ||
                cpVM.VCType == ViewableCrosspointType.crosspoint_none ||
                cpVM.VCType == ViewableCrosspointType.crosspoint_notAvailable)
                return;

            UIServices.SetBusyState();
            if (cpVM.UnselVCType == ViewableCrosspointType.crosspoint_unused || !isMouseClick)
            {
                if (cellStatus == ConnectToStatusEnum.SUBSCRIPTION)
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
                else if (cellStatus == ConnectToStatusEnum.TO_DASH_AIR)
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteAirSubscribed;
                else if (cellStatus == ConnectToStatusEnum.NOT_EXIST)
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteNotExist;
                else
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteUnresolved;

                // Ensure there's only one route from this RX (i.e. delete any possible
                // link with a TX other than the one being routed to). Enforcing circumvents
                // a Danté controller crasher that no one has bothered to figure out.
                RemoveRoutingOfInChannel(cpVM.GridY, cpVM.GridX);
                UpdateCrosspointToolTip(cpVM);

                if (cellStatus == ConnectToStatusEnum.UNKNOWN)
                {
                    var inChannel = _inputLabels[tmpSelectedY].Routable as LogicalComponentDante;
                    var outChannel = _outputLabels[tmpSelectedX].Routable as LogicalComponentDante;
                    DanteHelper.Instance.AddRout(inChannel.DanteTreeModel.DeviceName, inChannel.DanteTreeModel.ChannelId, outChannel.DanteTreeModel.DeviceName, outChannel.DanteTreeModel.NameShowOnTree);
                    _activeConfig.AddCrosspoint(_inputLabels[cpVM.GridY].RoutableComponentID, _inputLabels[cpVM.GridY].RoutableType,
                        _outputLabels[cpVM.GridX].RoutableComponentID, _outputLabels[cpVM.GridX].RoutableType,
                        cpVM.Attenuation, false, TranslateVCPTypeToCPType(cpVM.UnselVCType), true, false);
                }
            }
            else
            {
                if (cellStatus == ConnectToStatusEnum.UNKNOWN)
                {
                    cpVM.VCType = ViewableCrosspointType.crosspoint_unused;
                    var inChannel = _inputLabels[_selectedGridY].Routable as LogicalComponentDante;
                    DanteHelper.Instance.AddRout(inChannel.DanteTreeModel.DeviceName, inChannel.DanteTreeModel.ChannelId, null, null);
                }
                else
                    cpVM.VCType = ViewableCrosspointType.crosspoint_danteSubscribed;
                UpdateCrosspointToolTip(cpVM);
            }

            UpdateModelCrosspoints(cpVM);
        }
        /// <summary>
        /// Builds a cell's tooltip from its row and column labels: hardware addresses, a status
        /// text chosen by the displayed type, then lock warnings for the receiver and transmitter
        /// devices.
        /// </summary>
        private void UpdateCrosspointToolTip(CompositeCrosspointVM cpVM, string message = "")
        {
            // Cells without valid coordinates get no tooltip.
            if (cpVM.GridX < 0 || cpVM.GridY < 0)
                return;

            MatrixLabelVM inLabelInfo = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabelInfo = _outputLabels[cpVM.GridX];

            switch (cpVM.VCType)
            {
                case ViewableCrosspointType.crosspoint_danteSubscribed:
                    // Subscribed cells report the kind of connection: self, multicast or unicast.
                    message = Help.GetUIString("SUBSCRIPTION_STATUS_IS_CONNECTED", getConnectedStatus(outLabelInfo, inLabelInfo));
                    break;
                case ViewableCrosspointType.crosspoint_danteAirSubscribed:
                    message = Help.GetUIString("SUBSCRIPTION_STATUS_IS_A_CONNECTED", outLabelInfo.DeviceName);
                    break;
                case ViewableCrosspointType.crosspoint_danteUnresolved:
                    message = Help.GetUIString("SUBSCRIPTION_STATUS_IS_UNKNOWN", LoadingErrorMessage(inLabelInfo, outLabelInfo));
                    break;
                case ViewableCrosspointType.crosspoint_unused:
                    // An unused cell that cannot be subscribed gets only a reason: same device, or
                    // otherwise a sample-rate mismatch; it returns before the address and lock
                    // text.
                    if (!cpVM.CanBeSubscribed)
                    {
                        if (inLabelInfo.DeviceName.Equals(outLabelInfo.DeviceName))
                        {
                            cpVM.ToolTipMessage = Help.GetUIString("DOES_NOT_SUPPORT_SUBSCRIPTION_TO_SELF", inLabelInfo.DeviceName);
                        }
                        else
                        {
                            cpVM.ToolTipMessage = Help.GetUIString("CANNOT_SUBSCRIBE_SAMPLE_RATE_MISSMATCH");
                        }
                        return;
                    }
                    else
                        message = "";
                    break;
                default:
                    break;
            }
            // Without a status text the addresses form the tooltip, and a lock message replaces
            // it: locked receiver alone, both locked (on the same device only the receiver
            // message), or a warning for a locked transmitter.
            if (String.IsNullOrEmpty(message))
            {
                cpVM.ToolTipMessage = String.Format("{0} <- {1}", inLabelInfo.HardwareAddress, outLabelInfo.HardwareAddress);
                if(Repository.Storage[inLabelInfo.DeviceName]?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
                {
                    if (Repository.Storage[outLabelInfo.DeviceName]?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
                    {
                        if (outLabelInfo.DeviceName == inLabelInfo.DeviceName)
                        {
                            cpVM.ToolTipMessage = Help.GetUIString("CANNOT_CHANGE_LOCKED_RECEIVER");
                        }
                        else
                        {
                            cpVM.ToolTipMessage = Help.GetUIString("CANNOT_CHANGE_LOCKED_TRANSMITTER_AND_RECEIVER");
                        }
                    }
                    else
                    {
                        cpVM.ToolTipMessage = Help.GetUIString("CANNOT_CHANGE_LOCKED_RECEIVER");
                    }
                }
                else if (Repository.Storage[outLabelInfo.DeviceName]?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
                {
                    cpVM.ToolTipMessage = Help.GetUIString("WARNING_LOCKED_TRANSMITTER_SUBSCRIPTION_MAY_NOT_SUCCEED");
                }
            }
            else
            {
                // With a status text the addresses and the text are combined, the row label's
                // tooltip also gets the address pair, and lock messages are appended on new lines.
                cpVM.ToolTipMessage = String.Format("{0} <- {1} \n{2} ",
                    inLabelInfo.HardwareAddress, outLabelInfo.HardwareAddress, message);
                inLabelInfo.LabelTooltip = string.Format("{0} - {1}",
                inLabelInfo.HardwareAddress, outLabelInfo.HardwareAddress);
                if (Repository.Storage[inLabelInfo.DeviceName]?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
                {
                    if (Repository.Storage[outLabelInfo.DeviceName]?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
                    {
                        if (outLabelInfo.DeviceName == inLabelInfo.DeviceName)
                        {
                            cpVM.ToolTipMessage += string.Format("\n{0}",Help.GetUIString("CANNOT_CHANGE_LOCKED_RECEIVER"));
                        }
                        else
                        {
                            cpVM.ToolTipMessage += string.Format("\n{0}", Help.GetUIString("CANNOT_CHANGE_LOCKED_TRANSMITTER_AND_RECEIVER"));
                        }
                    }
                    else
                    {
                        cpVM.ToolTipMessage += string.Format("\n{0}", Help.GetUIString("CANNOT_CHANGE_LOCKED_RECEIVER"));
                    }
                }
                else if (Repository.Storage[outLabelInfo.DeviceName]?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
                {
                    // The locked-transmitter warning is appended only for cells that carry a
                    // route.
                    if(cpVM.VCType != ViewableCrosspointType.crosspoint_unused)
                    {
                        cpVM.ToolTipMessage += string.Format("\n{0}", Help.GetUIString("WARNING_LOCKED_TRANSMITTER"));
                    }
                }
            }
        }

        /// <summary>
        /// SELF, MULTICAST OR UNICAST
        /// </summary>
        private string getConnectedStatus(MatrixLabelVM outputLabel, MatrixLabelVM inputLabel)
        {
            // Same device name means a self route; otherwise the transmitter device's multicast
            // flows are searched for the output channel number, and no match means unicast.
            if ((inputLabel.Routable as LogicalComponentDante).DeviceName
                .Equals((outputLabel.Routable as LogicalComponentDante).DeviceName))
            {
                return Help.GetUIString("SELF");
            }

            var multicastFlows = Repository.Storage[(outputLabel.Routable as LogicalComponentDante).DeviceName]?.MulticastFlows;
            if (multicastFlows != null)
            {
                foreach (var multicastFlow in multicastFlows)
                {
                    foreach (var transmitter in multicastFlow.Transmitters)
                    {
                        if ((outputLabel.Routable as LogicalComponentDante).DanteTreeModel.ChannelId == transmitter.ChannelNumber)
                        {
                            return Help.GetUIString("MULTICAST");
                        }
                    }
                }
            }
            return Help.GetUIString("UNICAST");
        }

        /// <summary>
        /// Defaults to the incorrect-format text; a locked transmitter device replaces it with the
        /// access-control text.
        /// </summary>
        private string LoadingErrorMessage(MatrixLabelVM inputLabel, MatrixLabelVM outputLabel)
        {
            var message = Help.GetUIString("INCORRECT_CHANNEL_FORMAT");
            var device = Repository.Storage[outputLabel.DeviceName];
            if (device?.DeviceInfo.DeviceLock == LockStateEnum.LOCKED)
            {
                message = Help.GetUIString("ACCESS_CONTROL_FAILURE_TRANSMITTER_IS_LOCKED");
            }
            return message;
        }
        private void ProcessClickOnInactiveCell(CompositeCrosspointVM compCpt)
        {
            // Index Count means one past the last row or column; such a cell is not selected.
            if (compCpt.GridY == _inputLabels.Count || compCpt.GridX == _outputLabels.Count)
                return;

            // Selects the cell, then reports its label names, row type and indices to listeners
            // and refreshes the view.
            UpdateSelectedCrosspoint(compCpt);

            if (SelectedItemChanged != null)
                SelectedItemChanged(_inputLabels[_selectedGridY].Name, _outputLabels[_selectedGridX].Name, _inputLabels[_selectedGridY].RoutableType, _selectedGridY, _selectedGridX);

            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Returns the first label whose device name and channel id match, or -1.
        /// </summary>
        private int GetChannelIndexFromId(List<MatrixLabelVM> listLabel, string devcieName, int channelId)
        {
            int target = -1;
            for (int i = 0; i < listLabel.Count; i++)
            {
                var danteModel = (listLabel[i].Routable as LogicalComponentDante).DanteTreeModel;
                if (danteModel.DeviceName.Equals(devcieName)
                    && danteModel.ChannelId == channelId)
                {
                    target = i;
                    break;
                }
            }
            return target;
        }
        /// <summary>
        /// Looks a column up by device and tree name; when nothing matches, a label that parses as
        /// a nonzero number is searched as a channel id in OutputLabels, so "05" finds channel 5.
        /// </summary>
        private int GetChannelIndexFromLabel(List<MatrixLabelVM> listLabel, string devcieName, string channelNameOnTree)
        {
            int target = -1;
            for (int i = 0; i < listLabel.Count; i++)
            {
                var danteModel = (listLabel[i].Routable as LogicalComponentDante).DanteTreeModel;
                if (danteModel.DeviceName.Equals(devcieName)
                    && danteModel.NameShowOnTree.Equals(channelNameOnTree))
                {
                    target = i;
                    break;
                }
            }

            if(target == -1)
            {
                int channelNameShowed = 0;
                int.TryParse(channelNameOnTree, out channelNameShowed);
                if(channelNameShowed != 0)
                {
                    target = GetChannelIndexFromId(this.OutputLabels, devcieName, channelNameShowed);
                }
            }

            return target;
        }
        /// <summary>
        /// Handler for the static routing-change event: maps the receiver by channel id and the
        /// transmitter by label, then applies the given status to that cell; any exception is
        /// logged and swallowed.
        /// </summary>
        public void HandleRoutingChangedNotify(string InputDevice, int InputChannelId, string OutputDevice, string OutputChannelName, ConnectToStatusEnum status = ConnectToStatusEnum.SUBSCRIPTION)
        {
            try
            {
                int inIndex = 0;
                int outIndex = 0;
                inIndex = GetChannelIndexFromId(this.InputLabels, InputDevice, InputChannelId);

                // When both output arguments carry this marker string the receiver row is cleared
                // in the view instead of routed.
                if(OutputDevice == "delete_route_if_exist" && OutputChannelName == "delete_route_if_exist")
                {
                    this.RemoveRoutingOfInChannel(inIndex);
                    return;
                }

                outIndex = GetChannelIndexFromLabel(this.OutputLabels, OutputDevice, OutputChannelName);
                // Notifications for channels not shown in the matrix (filtered out or unknown) are
                // dropped.
                if (inIndex == -1 || outIndex == -1)
                    return;
                // isMouseClick false sends this through ProcessClickOnActiveCell with the notified
                // status, leaving the selection unchanged.
                HandleCellClick(false, true, outIndex, inIndex, status);

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Marks an existing subscription during startup by the same lookup and programmatic click
        /// path as routing notifications.
        /// </summary>
        public void InitializeCrossPoints(string inputDeviceName, int inputChannelNumber, string outputDeviceName, string outputChannelLabel, ConnectToStatusEnum connectionStatus)
        {
            int inIndex = GetChannelIndexFromId(this.InputLabels, inputDeviceName, inputChannelNumber);
            int outIndex = GetChannelIndexFromLabel(this.OutputLabels, outputDeviceName, outputChannelLabel);
            if (inIndex == -1 || outIndex == -1)
                return;
            HandleCellClick(false, true, outIndex, inIndex, connectionStatus, true);
        }

        public List<DanteCrosspoint> Crosspoints
        {
            get { return this._crosspoints; }
        }

        /// <summary>
        /// Moves the selection to a cell, or clears it when given null, keeping _selectedGridX and
        /// _selectedGridY in step.
        /// </summary>
        private void UpdateSelectedCrosspoint(CompositeCrosspointVM cpVM)
        {
            // Reselecting the current cell changes nothing.
            if (cpVM != null && cpVM.GridX == _selectedGridX && cpVM.GridY == _selectedGridY)
                return;

            // Turn OFF previous Selected
            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED)
            {
                // The previous cell is deselected only if it is still materialised; it is not
                // recreated for that.
                CompositeCrosspointVM prevCP = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, false);
                if (prevCP != null)
                    prevCP.IsSelected = false;
            }

            if(cpVM != null)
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
        /// A change on a group row or column can affect several displayed cells, so the visible
        /// area is rebuilt; a single cell only needs a view refresh and a SelectedItemChanged for
        /// that cell.
        /// </summary>
        public void UpdateViewForCrosspointChange(CompositeCrosspointVM cpVM)
        {
            if (_outputLabels[cpVM.GridX].IsGroupLabel || _inputLabels[cpVM.GridY].IsGroupLabel)
            {
                ScrollChangedHandler();
            }
            else
            {
                RaisePropertyChanged("CompositeCrosspoints");
                if (SelectedItemChanged != null)
                    SelectedItemChanged(_inputLabels[cpVM.GridY].Name, _outputLabels[cpVM.GridX].Name,
                        _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);
            }
        }

        /// <summary>
        /// Materialises cells for the visible rectangle and refreshes their subscribable flag and
        /// tooltip; calling with no arguments re-runs the initial pass over the stored rectangle,
        /// which refreshes visible cells without creating duplicates.
        /// </summary>
        public void ScrollChangedHandler(int leftX=0, int topY=0, int rightX = 0, int bottomY = 0)
            {
            // An unchanged rectangle needs no work.
            if (leftX == _visibleLeftX
                && rightX == _visibleRightX
                && topY == _visibleTopY
                 && bottomY == _visibleBottomY)
                return;

            // In some cases we get a call before finished adding labels
            // Make sure we aren't asking for more than we have
            if (rightX >= _outputLabels?.Count)
                rightX = _outputLabels.Count - 1;
            if (bottomY >= _inputLabels?.Count)
                bottomY = _inputLabels.Count - 1;

            int addLeftX = 0;
            int addTopY = 0;
            int addRightX = 0;
            int addBottomY = 0;
            int purgeLeftX = 0;
            int purgeRightX = 0;

            // rightX 0 means an initial or refresh call: the add range covers the stored columns
            // (clamped to the last column) and every row, so with 10 columns and 8 rows the first
            // call adds columns 0..1 by rows 0..7, 16 cells.
            if (rightX == 0) // INITIAL CHECK?
            {
                addLeftX = _visibleLeftX; // AL TX
                addTopY = _visibleTopY; // AT TX

                if (_visibleRightX >= _outputLabels.Count)
                    _visibleRightX = _outputLabels.Count - 1;
                // The bottom is set to the last row, so the initial pass always covers every row.
                _visibleBottomY = _inputLabels.Count - 1;

                addRightX = _visibleRightX; //AR TX
                addBottomY = _visibleBottomY; //AB TX
            }
            else
            {
                // A rectangle that does not overlap the old one, or one that changed on both axes
                // at once, is added in full.
                if (leftX > _visibleRightX || topY > _visibleBottomY || rightX < _visibleLeftX || bottomY < _visibleTopY ||
                    (leftX != _visibleLeftX && topY != _visibleTopY) ||
                    (rightX != _visibleRightX && bottomY != _visibleBottomY))
                {
                    addLeftX = leftX;
                    addRightX = rightX;
                    addTopY = topY;
                    addBottomY = bottomY;
                }
                else
                {
                    List<CompositeCrosspointVM> purgeCPList = new List<CompositeCrosspointVM>();
                    // Horizontal scroll: only the newly exposed columns are added across the new
                    // rows; moving from columns 0..9 to 2..11 adds columns 10..11.
                    if (leftX != _visibleLeftX || rightX != _visibleRightX)
                    {
                        if (rightX > _visibleRightX || leftX > _visibleLeftX)
                        {
                            if (leftX > _visibleLeftX)
                            {
                                purgeLeftX = _visibleLeftX;
                                purgeRightX = leftX - 1;
                            }
                            else
                            {
                                purgeLeftX = -1;
                                purgeRightX = -1;
                            }
                            if (rightX > _visibleRightX)
                            {
                                addLeftX = _visibleRightX + 1;
                                addRightX = rightX;
                            }
                            else
                            {
                                addLeftX = -1;
                                addRightX = -1;
                            }
                        }
                        else
                        {
                            if (_visibleRightX > rightX)
                            {
                                purgeLeftX = rightX + 1;
                                purgeRightX = _visibleRightX;
                            }
                            else
                            {
                                purgeLeftX = -1;
                                purgeRightX = -1;
                            }
                            if (leftX < _visibleLeftX)
                            {
                                addLeftX = leftX;
                                addRightX = _visibleLeftX - 1;
                            }
                            else
                            {
                                addLeftX = -1;
                                addRightX = -1;
                            }
                        }

                        addTopY = topY;
                        addBottomY = bottomY;

                        if (purgeLeftX != -1)
                            foreach (CompositeCrosspointVM visCpt in _visibleCrosspoints)
                                if (visCpt.GridX >= purgeLeftX && visCpt.GridX <= purgeRightX)
                                    purgeCPList.Add(visCpt);
                    }
                    else
                    {
                        // Vertical scroll with the same columns: only the newly exposed rows are
                        // added; moving rows 0..9 to 3..12 adds rows 10..12 across the current
                        // columns.
                        if (topY > _visibleTopY || bottomY > _visibleBottomY)
                        {
                            if (bottomY > _visibleBottomY)
                            {
                                addTopY = _visibleBottomY + 1;
                                addBottomY = bottomY;
                            }
                            else
                            {
                                addTopY = -1;
                                addBottomY = -1;
                            }
                        }
                        else
                        {
                            if (topY < _visibleTopY)
                            {
                                addTopY = topY;
                                addBottomY = _visibleTopY - 1;
                            }
                            else
                            {
                                addTopY = -1;
                                addBottomY = -1;
                            }
                        }
                        purgeLeftX = leftX;
                        purgeRightX = rightX;
                        addLeftX = leftX;
                        addRightX = rightX;
                    }
                }
                // The new rectangle is stored after the add ranges are worked out from the old
                // one.
                _visibleLeftX = leftX;
                _visibleTopY = topY;
                _visibleRightX = rightX;
                _visibleBottomY = bottomY;
            }

            // Add Unseen CompositeCrosspoints
            CompositeCrosspointVM cpVM = null;
            // -1 in either add range means nothing new became visible on that axis.
            if (addLeftX != -1 && addTopY != -1)
            {
                for (int outIndex = addLeftX; outIndex <= addRightX; outIndex++)
                {
                    for (int inIndex = addTopY; inIndex <= addBottomY; inIndex++)
                    {
                        cpVM = GetCrosspointFromGrid(outIndex, inIndex);
                        // Subscribing needs equal sample rates on both devices and two different
                        // devices; e.g. 48000 against 96000 marks the cell unsubscribable, and a
                        // device missing from storage compares as null.
                        cpVM.CanBeSubscribed = true;

                        // Check that the sample rates work
                        var inputLabel = _inputLabels[cpVM.GridY];
                        var outputLabel = _outputLabels[cpVM.GridX];

                        var inputDeviceModel = inputLabel.Routable as LogicalComponentDante;
                        var outputDeviceModel = outputLabel.Routable as LogicalComponentDante;
                        if ((Repository.Storage[inputDeviceModel.DeviceName]?.DeviceInfo?
                                .SampleRate != Repository
                                .Storage[outputDeviceModel.DeviceName]?.DeviceInfo?
                                .SampleRate) ||
                            inputLabel.DeviceName.Equals(outputLabel.DeviceName))
                            cpVM.CanBeSubscribed = false;
                        UpdateCrosspointToolTip(cpVM);
                    }
                }
            }

            // Restore Selction
            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED)
                if (_selectedGridX >= _visibleLeftX && _selectedGridX <= _visibleRightX && _selectedGridY >= _visibleTopY && _selectedGridY <= _visibleBottomY)
                    GetCrosspointFromGrid(_selectedGridX, _selectedGridY).IsSelected = true;
            // The view is told the cell set changed after additions and the selection restore.
            RaisePropertyChanged("CompositeCrosspoints");
        }

        /// <summary>
        /// Works out the displayed type, attenuation and mute of a cell from the member crosspoints
        /// in the Config; rows and columns where only one side is a group go to the single-group
        /// helpers.
        /// </summary>
        private void DetermineGroupCrosspointAttenAndVCType(int inputIndex, int outputIndex, out ViewableCrosspointType cpType, out string attenuation, out bool isMuted, bool isBackgroundCrosspoint)
        {
            isMuted = false;
            if (_inputLabels[inputIndex].IsGroupLabel != _outputLabels[outputIndex].IsGroupLabel)
            {
                if (!_outputLabels[outputIndex].IsGroupLabel)
                    GetAttenVCTypeSingleInputGroup(outputIndex, inputIndex, _inputLabels.Count, out cpType, out attenuation, out isMuted, isBackgroundCrosspoint);
                else
                    GetAttenVCTypeSingleOutputGroup(inputIndex, outputIndex, _outputLabels.Count, out cpType, out attenuation, out isMuted, isBackgroundCrosspoint);
            }
            else
            {
                List<uint> inputIDs = _inputLabels[inputIndex].GetMemberIDs();
                List<uint> outputIDs = _outputLabels[outputIndex].GetMemberIDs();
                List<Crosspoint> activeCrosspoints = new List<Crosspoint>();
                // Collects every Config crosspoint whose input and output are both members of this
                // cell's labels.
                activeCrosspoints = _activeConfig.GetAllCrosspoints().Where(cpt => { return inputIDs.Contains(cpt.InputID) && outputIDs.Contains(cpt.OutputID); }).ToList();

                if (!isBackgroundCrosspoint)
                {
                    // A logo-mix output group facing the input group with the same ID shows no
                    // cell.
                    if ((_outputLabels[outputIndex].CompGroup.RoutableType == RoutableType.LogoMix) ||
                       (_outputLabels[outputIndex].CompGroup.RoutableType == RoutableType.LogoMixMute))
                    {
                        if (_outputLabels[outputIndex].CompGroup.ID == _inputLabels[inputIndex].CompGroup.ID)
                        {
                            cpType = ViewableCrosspointType.crosspoint_none;
                            attenuation = ATTEN_EMPTY;
                            return;
                        }
                    }

                    // No member crosspoint shows unused; fewer than inputs times outputs is a
                    // partial route and shows the error state, e.g. 4 crosspoints for a 2-by-3
                    // group.
                    if (activeCrosspoints.Count == 0)
                    {
                        cpType = ViewableCrosspointType.crosspoint_unused;
                        attenuation = ATTEN_EMPTY;
                    }
                    else if (activeCrosspoints.Count < inputIDs.Count * outputIDs.Count)
                    {
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        attenuation = ATTEN_EMPTY;
                    }
                    else if (activeCrosspoints.Count == 1)
                    {
                        cpType = TranslateCPTypeToVCPType(activeCrosspoints[0].CPType);
                        attenuation = activeCrosspoints[0].Attenuation;
                        isMuted = activeCrosspoints[0].Mute;
                    }
                    else
                    {
                        // Members of mixed types show the error state; with one shared type the
                        // attenuation is either common or the mixed-attenuation symbol, and mute
                        // is set only when every member is muted.
                        CrosspointType crosspointType = activeCrosspoints[0].CPType;
                        if (activeCrosspoints.Any(crossPt => !crossPt.CPType.Equals(crosspointType)))
                        {
                            cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                            attenuation = ATTEN_EMPTY;
                            return;
                        } else
                        {
                            cpType = TranslateCPTypeToVCPType(crosspointType);

                            string firstAttenuation = activeCrosspoints[0].Attenuation;
                            var exceptionResult = activeCrosspoints.FirstOrDefault(memberCrosspoint => !memberCrosspoint.Attenuation.Equals(firstAttenuation));
                            if (exceptionResult != null)
                            {
                                attenuation = CommonResources.MixedAttenuationSymbol;
                            }
                            else
                            {
                                attenuation = firstAttenuation;
                                if (!activeCrosspoints.Any(crossPt => !crossPt.Mute))
                                    isMuted = true;
                            }
                        }
                    }
                }
                else
                {
                    // Background cells use the same rules without the logo-mix check and pass the
                    // background flag to the type translation.
                    if (activeCrosspoints.Count == 0)
                    {
                        cpType = ViewableCrosspointType.crosspoint_unused;
                        attenuation = ATTEN_EMPTY;
                    }
                    else if (activeCrosspoints.Count < inputIDs.Count * outputIDs.Count)
                    {
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        attenuation = ATTEN_EMPTY;
                    }
                    else if (activeCrosspoints.Count == 1)
                    {
                        cpType = TranslateCPTypeToVCPType(activeCrosspoints[0].CPType, true);
                        attenuation = activeCrosspoints[0].Attenuation;
                        isMuted = activeCrosspoints[0].Mute;
                    }
                    else
                    {
                        CrosspointType crosspointType = activeCrosspoints[0].CPType;
                        if (activeCrosspoints.Any(crossPt => !crossPt.CPType.Equals(crosspointType)))
                        {
                            cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                            attenuation = ATTEN_EMPTY;
                            return;
                        }
                        else
                        {
                            cpType = TranslateCPTypeToVCPType(crosspointType, true);

                            string firstAttenuation = activeCrosspoints[0].Attenuation;
                            var exceptionResult = activeCrosspoints.FirstOrDefault(memberCrosspoint => !memberCrosspoint.Attenuation.Equals(firstAttenuation));
                            if (exceptionResult != null)
                            {
                                attenuation = CommonResources.MixedAttenuationSymbol;
                            }
                            else
                            {
                                attenuation = firstAttenuation;
                                if (!activeCrosspoints.Any(crossPt => !crossPt.Mute))
                                    isMuted = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Type for a single input row against an output group column: a disabled input shows none,
        /// and the crosspoints of that input decide between unused, error, the mute-group state and
        /// a common type.
        /// </summary>
        private void GetAttenVCTypeSingleOutputGroup(int inputIndex, int outputIndex,
           int totalOutputsCount, out ViewableCrosspointType cpType,
            out string attenuation, out bool isMuted, bool isBackgroundCrosspoint)
        {
            cpType = ViewableCrosspointType.crosspoint_unused;
            attenuation = ATTEN_EMPTY;
            isMuted = false;

            if (!_inputLabels[inputIndex].Routable.IsEnabled)
            {
                cpType = ViewableCrosspointType.crosspoint_none;
                return;
            }
            uint inputID = _inputLabels[inputIndex].RoutableComponentID;
            List<uint> outputIDs = _outputLabels[outputIndex].GetMemberIDs();

            // Crosspoints from this input keyed by output ID; none at all leaves the cell unused.
            Dictionary<uint, Crosspoint> outputDictionary = _activeConfig.GetOutputCrosspointDictionary(inputID);

            if (outputDictionary == null || outputDictionary.Count == 0)
                return;

            // Fewer crosspoints than group members: any routed member means a partial route and
            // the error state, otherwise the cell stays unused.
            if (outputDictionary.Count < outputIDs.Count)
            {
                foreach (uint outputId in outputIDs)
                {
                    if (outputDictionary.ContainsKey(outputId))
                    {
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        return;
                    }
                }
            }
            else if (outputDictionary.Count == outputIDs.Count && outputDictionary.Count == totalOutputsCount)
            {
                // When the input feeds exactly every output and the group spans all of them, an
                // Unknown type is shown as the mute-group state.
                if (outputDictionary.First().Value.CPType == CrosspointType.Unknown)
                {
                    cpType = ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups;
                    return;
                }
                cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                // Attenuations are compared against the first entry; any difference reports the
                // mixed-attenuation symbol.
                Crosspoint innerCrosspoint = outputDictionary.Where(pair => { return pair.Value.Attenuation != outputDictionary.First().Value.Attenuation; }).Select(pair => { return pair.Value; }).FirstOrDefault();
                if (innerCrosspoint != null)
                {
                    attenuation = CommonResources.MixedAttenuationSymbol;
                    return;
                }

                attenuation = outputDictionary.First().Value.Attenuation;
                if (!outputDictionary.Values.Any(crossPt => !crossPt.Mute))
                    isMuted = true;
                return;
            }
            else
            {
                // Walks the members in order: all present with one type gives that type, none
                // present leaves unused, and any mix of present and missing or of types gives the
                // error state.
                bool setCPType = false;
                bool cpTypeMismatch = false;
                CrosspointType referenceCPType = CrosspointType.Undefined;
                List<Crosspoint> outputCrosspoints = new List<Crosspoint>();

                foreach (uint outputId in outputIDs)
                {
                    if (outputDictionary.ContainsKey(outputId))
                    {
                        if (referenceCPType == CrosspointType.Undefined) referenceCPType = outputDictionary[outputId].CPType;
                        setCPType = true;
                        outputCrosspoints.Add(outputDictionary[outputId]);
                        if (!cpTypeMismatch && referenceCPType == outputDictionary[outputId].CPType)
                            continue;
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        outputCrosspoints.Clear();
                        return;
                    }
                    // A missing member after a present one is an error; a missing first member
                    // sets cpTypeMismatch, so any later present member also ends in the error
                    // state.
                    cpTypeMismatch = true;
                    if (setCPType)
                    {
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        outputCrosspoints.Clear();
                        return;
                    }
                }
                if (cpTypeMismatch)
                    return;

                // All members are present with one type; Unknown is shown as the mute-group state,
                // other types are translated with common or mixed attenuation.
                if (outputCrosspoints[0].CPType == CrosspointType.Unknown)
                {
                    cpType = ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups;
                    outputCrosspoints.Clear();
                    return;
                }

                cpType = TranslateCPTypeToVCPType(outputCrosspoints[0].CPType);
                string firstAttenuation = outputCrosspoints[0].Attenuation;
                Crosspoint exceptionResult = outputCrosspoints.Where(memberCrosspoint => { return memberCrosspoint.Attenuation != firstAttenuation; }).FirstOrDefault();
                if (exceptionResult != null)
                {
                    attenuation = CommonResources.MixedAttenuationSymbol;
                    return;
                }

                attenuation = firstAttenuation;
                if (!outputCrosspoints.Any(crossPt => !crossPt.Mute)) isMuted = true;
            }
        }

        /// <summary>
        /// Mirror of GetAttenVCTypeSingleOutputGroup for a single output column against an input
        /// group row, using crosspoints that reach this output keyed by input ID.
        /// </summary>
        private void GetAttenVCTypeSingleInputGroup(int outputIndex, int inputIndex, int totalInputsCount, out ViewableCrosspointType cpType,
            out string attenuation, out bool isMuted, bool isBackgroundCrosspoint)
        {
            cpType = ViewableCrosspointType.crosspoint_unused;
            attenuation = ATTEN_EMPTY;
            isMuted = false;

            if (!_outputLabels[outputIndex].Routable.IsEnabled)
            {
                cpType = ViewableCrosspointType.crosspoint_none;
                return;
            }
            uint outputID = _outputLabels[outputIndex].RoutableComponentID;
            List<uint> inputIDs = _inputLabels[inputIndex].GetMemberIDs();

            // Same decision steps as the output-group case: none means unused, fewer than the
            // members with any present means error, and the member walk decides the rest.
            Dictionary<uint, Crosspoint> inputDictionary = _activeConfig.GetInputCrosspointDictionary(outputID);

            if (inputDictionary == null || inputDictionary.Count == 0)
                return;

            if (inputDictionary.Count < inputIDs.Count)
            {
                foreach (uint inputId in inputIDs)
                {
                    if (inputDictionary.ContainsKey(inputId))
                    {
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        return;
                    }
                }
            }
            else if (inputDictionary.Count == inputIDs.Count && inputDictionary.Count == totalInputsCount)
            {
                if (inputDictionary.First().Value.CPType == CrosspointType.Unknown)
                {
                    cpType = ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups;
                    return;
                }
                cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                Crosspoint innerCrosspoint = inputDictionary.Where(pair => { return pair.Value.Attenuation != inputDictionary.First().Value.Attenuation; }).Select(pair => { return pair.Value; }).FirstOrDefault();
                if (innerCrosspoint != null)
                {
                    attenuation = CommonResources.MixedAttenuationSymbol;
                    return;
                }

                attenuation = inputDictionary.First().Value.Attenuation;
                if (!inputDictionary.Values.Any(crossPt => !crossPt.Mute))
                    isMuted = true;
                return;
            }
            else
            {
                bool setCPType = false;
                bool cpTypeMismatch = false;
                CrosspointType referenceCPType = CrosspointType.Undefined;
                List<Crosspoint> inputCrosspoints = new List<Crosspoint>();

                foreach (uint inputId in inputIDs)
                {
                    if (inputDictionary.ContainsKey(inputId))
                    {
                        if (referenceCPType == CrosspointType.Undefined) referenceCPType = inputDictionary[inputId].CPType;
                        setCPType = true;
                        inputCrosspoints.Add(inputDictionary[inputId]);
                        if (!cpTypeMismatch && referenceCPType == inputDictionary[inputId].CPType)
                            continue;
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        inputCrosspoints.Clear();
                        return;
                    }
                    cpTypeMismatch = true;
                    if (setCPType)
                    {
                        cpType = ViewableCrosspointType.crosspoint_expectedInitializationError;
                        inputCrosspoints.Clear();
                        return;
                    }
                }
                if (cpTypeMismatch)
                    return;

                if (inputCrosspoints[0].CPType == CrosspointType.Unknown)
                {
                    cpType = ViewableCrosspointType.crosspoint_AudioUDPAndAudioMuteGroups;
                    inputCrosspoints.Clear();
                    return;
                }

                cpType = TranslateCPTypeToVCPType(inputCrosspoints[0].CPType);
                string firstAttenuation = inputCrosspoints[0].Attenuation;
                Crosspoint exceptionResult = inputCrosspoints.Where(memberCrosspoint => { return memberCrosspoint.Attenuation != firstAttenuation; }).FirstOrDefault();
                if (exceptionResult != null)
                {
                    attenuation = CommonResources.MixedAttenuationSymbol;
                    return;
                }

                attenuation = firstAttenuation;
                if (!inputCrosspoints.Any(crossPt => !crossPt.Mute)) isMuted = true;
            }
        }

        /// <summary>
        /// Rebuilds the visible cells after a group command, as a group change can alter many
        /// cells.
        /// </summary>
        private void GroupCommandProcessedHandler()
        {
            this.ScrollChangedHandler();
        }

        /// <summary>
        /// Replaces the source collection only; the labels change when InitConfiguration runs
        /// again.
        /// </summary>
        public void UpdateTreeCollection(Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> treeCollection)
        {
            _treeCollection = treeCollection;
        }
    }
}
