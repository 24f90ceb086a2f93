using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using ViewModelSupport;
using Common.Enumerations;
using Common.Interfaces;
using ConsolePreferences.Properties;
using static Common.Utahsystem;

using HDLMatrix.Interfaces;
using HDLMatrix.View;
using HDLViewFilterProj.ViewModel;

using Model;
using Model.Interfaces;

using RmrProtocol_V10;

namespace HDLMatrix.ViewModel
{
    /// <summary>
    /// The grid behind the HDL matrix (after the TN matrix's TNConfigVM): a row label for each
    /// input, a column label for each output, both filtered by the view filter and sorted, and
    /// the cells in view, each showing the crosspoints of the active configuration (or preset)
    /// between its row's and column's members. Edits go to the configuration; it is also the
    /// crosspoint manager of the attenuation dialog and the in-line naming host of its labels.
    /// </summary>
    public class HDLConfigVM : ViewModelBase, ICrosspointManager, IInLineNameable
    {
        #region Members

        public enum PaintMode { None, AddIncrement, Paste, Delete, PaintPaste };

        #region Delegates

        public delegate void SelectedItemChangedDelegate(string inputChannelName, string outputChannelName, ERoutableType inputRoutableType, int inputIndex, int outputIndex);
        public event SelectedItemChangedDelegate SelectedItemChanged;

        public delegate void VisibleCellsAddedDelegate();
        public event VisibleCellsAddedDelegate VisibleCellsAdded;

        #endregion

        #region Constants

        private const string ATTEN_DEFAULT = "0";
        private const int NO_CELL_SELECTED = -1;

        #endregion

        #region Private Members

        private readonly Kernel _kernel;
        private readonly IKernelWrapper _kernelWrapper;
        private readonly PhysicalRoom _physicalRoom;
        private readonly uint _subroomID;
        private readonly Config _activeConfig;
        private readonly AudioConfiguration _backgroundAudioConfig;
        private readonly bool _controlMode;
        private HDLViewFilter _activeViewFilter;
        private ObservableCollection<CompositeCrosspointVM> _visibleCrosspoints = new ObservableCollection<CompositeCrosspointVM>();
        private List<MatrixLabelVM> _inputLabels = new List<MatrixLabelVM>();
        private List<MatrixLabelVM> _outputLabels = new List<MatrixLabelVM>();
        private List<int> _vertSeparatorOffsets = new List<int>();
        private List<int> _horizontalSeparatorOffsets = new List<int>();
        private bool _showBackgroundCrosspoints;
        private bool _matrixHasGroups;

        private int _visibleLeftX = 0;
        private int _visibleRightX = 1;
        private int _visibleTopY = 0;
        private int _visibleBottomY = 1;

        private int _selectedGridX = NO_CELL_SELECTED;
        private int _selectedGridY = NO_CELL_SELECTED;

        private bool _copiedCptSet = false;
        private EViewableCrosspointType _copiedCptType = EViewableCrosspointType.Crosspoint;
        private string _copiedCptAtten = ATTEN_DEFAULT;
        private bool _copiedCptIsMuted = false;

        private bool _paintPasteMode = false;
        private EViewableCrosspointType _paintPasteCptType = EViewableCrosspointType.Crosspoint;
        private string _paintPasteCptAtten = ATTEN_DEFAULT;
        private bool _paintPasteCptIsMuted = false;

        private EChannelSortBy _matrixSortOrder = Settings.Default.DefaultChannelSortOrder;

        /// <summary>
        /// The open attenuation dialog's view model, which a crosspoint change from the stack
        /// updates; null while no dialog is open.
        /// </summary>
        private SetAttenuation2DlgVM _attenVM;

        #endregion

        #region MiniMatrix Members

        private readonly List<uint> _miniMatrixInputChannelIDs;
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;
        private readonly List<uint> _miniMatrixGroupIDs;
        private readonly bool _miniMatrixMode;
        private readonly bool _includeDevResourcesAsOutputs;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Without a preset, the audio configuration is edited and the stack's changes to it are
        /// followed; with one, the preset is edited over the audio configuration. Input or device
        /// resource IDs make a mini matrix of those IDs, the outputs given and the mixer block's
        /// entries (channels and members on their side, groups as group labels).
        /// </summary>
        public HDLConfigVM(Kernel kernel, IKernelWrapper kernelWrapper, HDLViewFilter vf, PhysicalRoom physicalRoom, uint subroomID, AudioConfiguration ac, bool controlMode = false,
            List<uint> inputIDs = null, List<uint> outputIDs = null, List<uint> devResourceIDs = null, bool includeDevResourcesAsOutputs = true, Preset preset = null,
            List<MixBlockEntry> mixBlockEntries = null)
        {
            _miniMatrixMode = inputIDs != null || devResourceIDs != null;
            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _activeViewFilter = vf;
            _physicalRoom = physicalRoom;
            _subroomID = subroomID;
            _controlMode = controlMode;
            _includeDevResourcesAsOutputs = includeDevResourcesAsOutputs;

            _miniMatrixInputChannelIDs = new List<uint>(inputIDs ?? new List<uint>());
            _miniMatrixOutputChannelIDs = new List<uint>(outputIDs ?? new List<uint>());
            _miniMatrixDeviceResourceIDs = new List<uint>(devResourceIDs ?? new List<uint>());
            _miniMatrixGroupIDs = new List<uint>();
            if (mixBlockEntries != null)
            {
                foreach (MixBlockEntry entry in mixBlockEntries)
                {
                    if (entry.MixerBlockType == MixBlockEntry.MixBlockType.GROUP)
                        _miniMatrixGroupIDs.Add(entry.ID);
                    else if (entry.InOut == MixBlockEntry.InOutEnum.Input)
                        _miniMatrixInputChannelIDs.Add(entry.ID);
                    else
                        _miniMatrixOutputChannelIDs.Add(entry.ID);
                }
            }

            if (preset == null)
            {
                _activeConfig = ac;
                _backgroundAudioConfig = null;
                _showBackgroundCrosspoints = false;
                _activeConfig.CrosspointChangedFromStack += StackCrosspointChangeHandler;
            }
            else
            {
                _activeConfig = preset;
                _backgroundAudioConfig = ac;
                _showBackgroundCrosspoints = true;
            }
        }

        #endregion Constructors

        #region Destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _activeConfig.CrosspointChangedFromStack -= StackCrosspointChangeHandler;
                _visibleCrosspoints.Clear();
                _inputLabels.Clear();
                _outputLabels.Clear();
            }

            base.Dispose(disposing);
        }

        #endregion Destructors

        #region Properties

        /// <summary>
        /// Setting a filter clears the selection and rebuilds the labels and cells.
        /// </summary>
        public HDLViewFilter ActiveViewFilter
        {
            get { return _activeViewFilter; }
            set
            {
                _selectedGridX = NO_CELL_SELECTED;
                _selectedGridY = NO_CELL_SELECTED;
                _activeViewFilter = value;
                InitConfiguration();
            }
        }

        /// <summary>
        /// In a preset, shows the audio configuration's crosspoints in the cells the preset
        /// leaves empty.
        /// </summary>
        public bool ShowBackgroundCrosspoints
        {
            set
            {
                if (value != _showBackgroundCrosspoints)
                {
                    _showBackgroundCrosspoints = value;
                    ScrollChangedHandler(_visibleLeftX, _visibleTopY, _visibleRightX, _visibleBottomY);
                }
            }
            get { return _showBackgroundCrosspoints; }
        }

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

        internal EChannelSortBy MatrixSortOrder
        {
            set { _matrixSortOrder = value; }
        }

        #endregion Properties

        #region IInLineNameable

        public IRoomModel RoomModel
        {
            get { return _physicalRoom; }
        }

        public IKernelWrapper KernelWrapper
        {
            get { return _kernelWrapper; }
        }

        public bool IsInControlMode
        {
            get { return _controlMode; }
        }

        /// <summary>
        /// A label's name edit has ended: every label shows its name again, since a rename (of a
        /// group, or of a channel whose device renames its others) can reach more than one label.
        /// </summary>
        public void AnnounceEditRelease()
        {
            foreach (MatrixLabelVM label in _inputLabels.Concat(_outputLabels))
            {
                label.RaiseNameChangedNotification();
            }
        }

        #endregion IInLineNameable

        #region ICrosspointManager

        /// <summary>
        /// Output index comes first, then input; the Update methods take the input first.
        /// </summary>
        public CompositeCrosspointVM GetCompositeCrosspoint(int selectedOutputItemIndex, int selectedInputItemIndex)
        {
            return GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);
        }

        public void UpdateCompositeCrosspointAttenuation(int selectedInputItemIndex, int selectedOutputItemIndex, string newAttenuation)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);
            if (cpVM != null && IsRouted(cpVM.UnselVCType))
            {
                cpVM.Attenuation = newAttenuation;
                UpdateModelCrosspoints(cpVM);
            }
        }

        public void UpdateCompositeCrosspointIsMuted(int selectedInputItemIndex, int selectedOutputItemIndex, bool isMuted)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);
            if (cpVM != null && IsRouted(cpVM.UnselVCType))
            {
                cpVM.IsMuted = isMuted;
                UpdateModelCrosspoints(cpVM);
            }
        }

        /// <summary>
        /// Only the four crosspoint kinds are taken; any other type leaves the cell as it is.
        /// </summary>
        public void UpdateCompositeCrosspointType(int selectedInputItemIndex, int selectedOutputItemIndex, CrosspointType crosspointType)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);
            EViewableCrosspointType vcpType = TranslateCPTypeToVCPType(crosspointType);
            if (cpVM == null || vcpType == EViewableCrosspointType.Empty)
                return;

            bool wasRouted = IsRouted(cpVM.UnselVCType);
            cpVM.VCType = vcpType;
            if (wasRouted)
                UpdateModelCrosspoints(cpVM);
            else
                AddModelCrosspoints(cpVM);
            RefreshCell(cpVM);
        }

        #endregion ICrosspointManager

        #region Public Methods

        /// <summary>
        /// Clears the selection and tells listeners with empty names and -1 indices.
        /// </summary>
        public void ClearCellSelection()
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
                return;

            UpdateSelectedCrosspoint(null);
            SelectedItemChanged?.Invoke("", "", (ERoutableType)Int32.MaxValue, NO_CELL_SELECTED, NO_CELL_SELECTED);
        }

        /// <summary>
        /// Builds the labels from the room and the filter and the cells in view. Returns false when
        /// there is no label at all.
        /// </summary>
        public bool InitConfiguration()
        {
            _inputLabels = new List<MatrixLabelVM>();
            _outputLabels = new List<MatrixLabelVM>();
            _visibleCrosspoints.Clear();

            if (_activeViewFilter == null)
                _activeViewFilter = new HDLViewFilter();
            _activeViewFilter.InitializeDevices(_kernel.GetAllDevicesByStackOrder());

            if (!GetFilteredLabels())
                return false;

            ScrollChangedHandler(_visibleLeftX, _visibleTopY, _visibleRightX, _visibleBottomY);
            UpdateSelectedCrosspoint(null);
            return true;
        }

        /// <summary>
        /// A click on another cell selects it; a left click on the selected cell routes or
        /// unroutes it, a right click opens its attenuation dialog.
        /// </summary>
        public void HandleCellClick(bool isLeftClick, int outIndex, int inIndex)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex);
            if (cpVM == null || cpVM.UnselVCType == EViewableCrosspointType.Unavailable)
                return;

            if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
            {
                ProcessClickOnInactiveCell(cpVM);
                return;
            }

            if (isLeftClick)
                ProcessClickOnActiveCell(cpVM, PaintMode.AddIncrement);
            else
                AttenuationChangeRequest(cpVM);
        }

        /// <summary>
        /// Routes every unrouted cell of the rectangle (rows inputStart..inputEnd, columns
        /// outputStart..outputEnd) with its default kind.
        /// </summary>
        public void HandleMultiChangeRequest(int inputStart, int inputEnd, int outputStart, int outputEnd)
        {
            for (int y = Math.Max(inputStart, 0); y <= Math.Min(inputEnd, _inputLabels.Count - 1); ++y)
            {
                for (int x = Math.Max(outputStart, 0); x <= Math.Min(outputEnd, _outputLabels.Count - 1); ++x)
                {
                    CompositeCrosspointVM cpVM = GetCrosspointFromGrid(x, y);
                    if (cpVM.UnselVCType == EViewableCrosspointType.Empty)
                        ProcessClickOnActiveCell(cpVM, PaintMode.AddIncrement);
                }
            }
            RefreshVisibleCells();
        }

        public void HandleKeyDown(Key keyPressed, EModifierKeyType modKey)
        {
        }

        /// <summary>
        /// The arrows and Tab move the selection a cell (Shift+Tab left), Space routes or unroutes
        /// the selected cell, Ctrl+C copies it and Ctrl+V pastes onto it.
        /// </summary>
        public void HandleKeyUp(Key keyPressed, EModifierKeyType modKey)
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
                return;

            int x = _selectedGridX;
            int y = _selectedGridY;
            if (modKey == EModifierKeyType.Shift && keyPressed == Key.Tab)
                keyPressed = Key.Left;

            switch (keyPressed)
            {
                case Key.Left:
                    if (x == 0)
                        return;
                    x--;
                    break;
                case Key.Up:
                    if (y == 0)
                        return;
                    y--;
                    break;
                case Key.Tab:
                case Key.Right:
                    if (x == _outputLabels.Count - 1)
                        return;
                    x++;
                    break;
                case Key.Down:
                    if (y == _inputLabels.Count - 1)
                        return;
                    y++;
                    break;
                case Key.Space:
                    ProcessClickOnActiveCell(GetCrosspointFromGrid(x, y), PaintMode.AddIncrement);
                    return;
                case Key.C:
                    if (modKey == EModifierKeyType.Control)
                    {
                        CompositeCrosspointVM copied = GetCrosspointFromGrid(x, y);
                        _copiedCptType = copied.UnselVCType;
                        _copiedCptAtten = copied.Attenuation;
                        _copiedCptIsMuted = copied.IsMuted;
                        _copiedCptSet = true;
                    }
                    return;
                case Key.V:
                    if (modKey == EModifierKeyType.Control && _copiedCptSet)
                        PasteCrosspoint(GetCrosspointFromGrid(x, y), _copiedCptType, _copiedCptAtten, _copiedCptIsMuted);
                    return;
                default:
                    return;
            }
            ProcessClickOnInactiveCell(GetCrosspointFromGrid(x, y));
        }

        /// <summary>
        /// Any crosspoint in the configuration; in a mini matrix, only among its channels.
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

        public List<int> GetVerticalSectionSeparators()
        {
            return _vertSeparatorOffsets;
        }

        public List<int> GetHorizontalSectionSeparators()
        {
            return _horizontalSeparatorOffsets;
        }

        public void ExitPaintPasteMode()
        {
            _paintPasteMode = false;
        }

        /// <summary>
        /// One cell of a paint drag: AddIncrement routes an unrouted cell, Delete unroutes a
        /// routed one, Paste pastes the copied crosspoint, and PaintPaste takes the first cell of
        /// the drag as what it paints on the others.
        /// </summary>
        public void HandlePaintDrag(PaintMode paintMode, int inIndex, int outIndex)
        {
            if (inIndex < 0 || outIndex < 0 || _inputLabels.Count == 0 || _outputLabels.Count == 0)
                return;
            inIndex = Math.Min(inIndex, _inputLabels.Count - 1);
            outIndex = Math.Min(outIndex, _outputLabels.Count - 1);

            ClearCellSelection();
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex);
            if (cpVM.UnselVCType == EViewableCrosspointType.Unavailable)
                return;

            switch (paintMode)
            {
                case PaintMode.PaintPaste:
                    if (!_paintPasteMode)
                    {
                        if (cpVM.UnselVCType == EViewableCrosspointType.Mixed)
                            return;
                        _paintPasteMode = true;
                        _paintPasteCptType = cpVM.UnselVCType;
                        _paintPasteCptAtten = cpVM.Attenuation;
                        _paintPasteCptIsMuted = cpVM.IsMuted;
                        return;
                    }
                    PasteCrosspoint(cpVM, _paintPasteCptType, _paintPasteCptAtten, _paintPasteCptIsMuted);
                    break;
                case PaintMode.Paste:
                    if (_copiedCptSet)
                        PasteCrosspoint(cpVM, _copiedCptType, _copiedCptAtten, _copiedCptIsMuted);
                    break;
                default:
                    ProcessClickOnActiveCell(cpVM, paintMode);
                    break;
            }
        }

        /// <summary>
        /// Saves each crosspoint's attenuation, so routing it again restores it, then deletes the
        /// crosspoints (in a mini matrix, only those among its channels).
        /// </summary>
        public void DeleteAllCrosspoints()
        {
            List<Crosspoint> allCrosspoints;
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
                if (cpt.Attenuation != "")
                    _activeConfig.AddSavedAttenuation(cpt.InputID, cpt.OutputID, cpt.Attenuation, cpt.Mute);
            }

            if (!_miniMatrixMode)
                _activeConfig.DeleteAllCrosspoints(true);
            else
            {
                foreach (Crosspoint cpt in allCrosspoints)
                    _activeConfig.DeleteCrosspoint(cpt.InputID, cpt.InputRoutableType, cpt.OutputID, cpt.OutputRoutableType, true, false);
            }

            RefreshVisibleCells();
        }

        /// <summary>
        /// Makes the cells of the region in view (cell indices, inclusive) and drops the others.
        /// </summary>
        public void ScrollChangedHandler(int leftX = 0, int topY = 0, int rightX = 0, int bottomY = 0)
        {
            _visibleLeftX = Math.Max(leftX, 0);
            _visibleTopY = Math.Max(topY, 0);
            _visibleRightX = Math.Min(Math.Max(rightX, _visibleLeftX), _outputLabels.Count - 1);
            _visibleBottomY = Math.Min(Math.Max(bottomY, _visibleTopY), _inputLabels.Count - 1);

            foreach (CompositeCrosspointVM cpVM in _visibleCrosspoints.ToList())
            {
                if (cpVM.GridX < _visibleLeftX || cpVM.GridX > _visibleRightX || cpVM.GridY < _visibleTopY || cpVM.GridY > _visibleBottomY)
                    _visibleCrosspoints.Remove(cpVM);
            }
            RefreshVisibleCells();
            VisibleCellsAdded?.Invoke();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The cell at output column outIndex and input row inIndex, made and filled from the
        /// model when it is not in view yet; null outside the grid.
        /// </summary>
        private CompositeCrosspointVM GetCrosspointFromGrid(int outIndex, int inIndex)
        {
            if (outIndex < 0 || inIndex < 0 || outIndex >= _outputLabels.Count || inIndex >= _inputLabels.Count)
                return null;

            CompositeCrosspointVM cpVM = _visibleCrosspoints.FirstOrDefault(c => c.GridX == outIndex && c.GridY == inIndex);
            if (cpVM == null)
            {
                cpVM = new CompositeCrosspointVM(inIndex, outIndex, false, ATTEN_DEFAULT);
                RefreshCell(cpVM);
                _visibleCrosspoints.Add(cpVM);
            }
            return cpVM;
        }

        private void RefreshVisibleCells()
        {
            for (int y = _visibleTopY; y <= _visibleBottomY; ++y)
                for (int x = _visibleLeftX; x <= _visibleRightX; ++x)
                    RefreshCell(GetCrosspointFromGrid(x, y));
        }

        /// <summary>
        /// Fills a cell from the crosspoints between its row's and column's members: none gives an
        /// empty cell, the same kind, level and mute on every pair that kind, anything else Mixed.
        /// A channel against itself can't be routed. In a preset, an empty cell shows the audio
        /// configuration's crosspoint when background crosspoints are shown.
        /// </summary>
        private void RefreshCell(CompositeCrosspointVM cpVM)
        {
            if (cpVM == null)
                return;
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];
            if (!inLabel.IsGroupLabel && !outLabel.IsGroupLabel && inLabel.RoutableComponentID == outLabel.RoutableComponentID)
            {
                cpVM.VCType = EViewableCrosspointType.Unavailable;
                return;
            }

            List<Crosspoint> cpts = GetCrosspoints(_activeConfig, inLabel, outLabel);
            if (cpts.Count == 0 && _showBackgroundCrosspoints && _backgroundAudioConfig != null)
                cpts = GetCrosspoints(_backgroundAudioConfig, inLabel, outLabel);

            if (cpts.Count == 0)
            {
                cpVM.VCType = EViewableCrosspointType.Empty;
                return;
            }

            Crosspoint first = cpts[0];
            int pairCount = inLabel.GetMemberIDs().Count * outLabel.GetMemberIDs().Count;
            if (cpts.Count == pairCount && cpts.All(c => c.CPType == first.CPType && c.Attenuation == first.Attenuation && c.Mute == first.Mute))
            {
                cpVM.VCType = TranslateCPTypeToVCPType(first.CPType);
                cpVM.Attenuation = first.Attenuation;
                cpVM.IsMuted = first.Mute;
            }
            else
            {
                cpVM.VCType = EViewableCrosspointType.Mixed;
                cpVM.Attenuation = Common.Properties.Resources.MixedAttenuationSymbol;
                cpVM.IsMuted = false;
            }
        }

        private static List<Crosspoint> GetCrosspoints(Config config, MatrixLabelVM inLabel, MatrixLabelVM outLabel)
        {
            List<Crosspoint> cpts = new List<Crosspoint>();
            foreach (uint inID in inLabel.GetMemberIDs())
            {
                foreach (uint outID in outLabel.GetMemberIDs())
                {
                    Crosspoint cpt = config.GetCrosspoint(inID, inLabel.RoutableType, outID, outLabel.RoutableType);
                    if (cpt != null)
                        cpts.Add(cpt);
                }
            }
            return cpts;
        }

        private void UpdateSelectedCrosspoint(CompositeCrosspointVM cpVM)
        {
            foreach (CompositeCrosspointVM visCpt in _visibleCrosspoints)
                visCpt.IsSelected = false;

            if (cpVM == null)
            {
                _selectedGridX = NO_CELL_SELECTED;
                _selectedGridY = NO_CELL_SELECTED;
                return;
            }

            cpVM.IsSelected = true;
            _selectedGridX = cpVM.GridX;
            _selectedGridY = cpVM.GridY;
        }

        private void ProcessClickOnInactiveCell(CompositeCrosspointVM cpVM)
        {
            UpdateSelectedCrosspoint(cpVM);
            SelectedItemChanged?.Invoke(_inputLabels[cpVM.GridY].Name, _outputLabels[cpVM.GridX].Name, _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);
        }

        /// <summary>
        /// Routes an unrouted cell with the input's default kind (a saved level comes back), or
        /// unroutes a routed one (its level is saved); Delete only unroutes, AddIncrement in a
        /// drag only routes.
        /// </summary>
        private void ProcessClickOnActiveCell(CompositeCrosspointVM cpVM, PaintMode paintMode)
        {
            if (cpVM.UnselVCType == EViewableCrosspointType.Unavailable)
                return;

            if (cpVM.UnselVCType == EViewableCrosspointType.Empty)
            {
                if (paintMode == PaintMode.Delete)
                    return;
                cpVM.VCType = GetDefaultVCType(_inputLabels[cpVM.GridY].RoutableType);
                AddModelCrosspoints(cpVM);
            }
            else
            {
                if (paintMode == PaintMode.AddIncrement && _paintPasteMode)
                    return;
                DeleteModelCrosspoints(cpVM);
            }
            RefreshCell(cpVM);
            if (cpVM.GridX == _selectedGridX && cpVM.GridY == _selectedGridY)
                SelectedItemChanged?.Invoke(_inputLabels[cpVM.GridY].Name, _outputLabels[cpVM.GridX].Name, _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);
        }

        /// <summary>
        /// Opens the level and mute dialog on a routed cell; its changes come back through the
        /// ICrosspointManager methods while it is open.
        /// </summary>
        private void AttenuationChangeRequest(CompositeCrosspointVM compCpt)
        {
            if (!IsRouted(compCpt.UnselVCType))
                return;

            int inputIndex = compCpt.GridY;
            int outputIndex = compCpt.GridX;
            string attenuation = compCpt.UnselVCType == EViewableCrosspointType.Mixed ? ATTEN_DEFAULT : compCpt.Attenuation;

            _attenVM = new SetAttenuation2DlgVM(inputIndex, outputIndex, attenuation, compCpt.IsMuted, this);
            SetAttenuation2Dlg attenDlg = new SetAttenuation2Dlg();
            attenDlg.DataContext = _attenVM;
            attenDlg.Owner = System.Windows.Application.Current.MainWindow;
            attenDlg.ShowDialog();
            _attenVM = null;

            SelectedItemChanged?.Invoke(_inputLabels[inputIndex].Name, _outputLabels[outputIndex].Name, _inputLabels[inputIndex].RoutableType, inputIndex, outputIndex);
        }

        private void PasteCrosspoint(CompositeCrosspointVM cpVM, EViewableCrosspointType vcType, string atten, bool isMuted)
        {
            if (cpVM.UnselVCType == EViewableCrosspointType.Unavailable || vcType == EViewableCrosspointType.Mixed)
                return;

            if (vcType == EViewableCrosspointType.Empty)
            {
                if (cpVM.UnselVCType != EViewableCrosspointType.Empty)
                    DeleteModelCrosspoints(cpVM);
            }
            else
            {
                bool wasRouted = IsRouted(cpVM.UnselVCType);
                cpVM.VCType = vcType;
                cpVM.Attenuation = atten;
                cpVM.IsMuted = isMuted;
                if (!wasRouted)
                    AddModelCrosspoints(cpVM);
                UpdateModelCrosspoints(cpVM);
            }
            RefreshCell(cpVM);
        }

        private uint GroupID(MatrixLabelVM label)
        {
            return label.IsGroupLabel ? label.CompGroup.ID : 0;
        }

        private void AddModelCrosspoints(CompositeCrosspointVM cpVM)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];
            _activeConfig.AddMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, GroupID(inLabel),
                outLabel.GetMemberIDs(), outLabel.RoutableType, GroupID(outLabel), TranslateVCPTypeToCPType(cpVM.UnselVCType));
        }

        private void DeleteModelCrosspoints(CompositeCrosspointVM cpVM)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];
            foreach (Crosspoint cpt in GetCrosspoints(_activeConfig, inLabel, outLabel))
            {
                if (cpt.Attenuation != "")
                    _activeConfig.AddSavedAttenuation(cpt.InputID, cpt.OutputID, cpt.Attenuation, cpt.Mute);
            }
            _activeConfig.DeleteMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, GroupID(inLabel),
                outLabel.GetMemberIDs(), outLabel.RoutableType, GroupID(outLabel));
        }

        /// <summary>
        /// Writes the cell's kind, level and mute to every member pair.
        /// </summary>
        private void UpdateModelCrosspoints(CompositeCrosspointVM cpVM)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];
            EViewableCrosspointType vcType = cpVM.UnselVCType == EViewableCrosspointType.Mixed ? GetDefaultVCType(inLabel.RoutableType) : cpVM.UnselVCType;
            _activeConfig.UpdateMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, GroupID(inLabel),
                outLabel.GetMemberIDs(), outLabel.RoutableType, GroupID(outLabel), cpVM.Attenuation, cpVM.IsMuted, TranslateVCPTypeToCPType(vcType));
        }

        /// <summary>
        /// A change the stack made reaches the cells in view and the open attenuation dialog.
        /// </summary>
        private void StackCrosspointChangeHandler(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            RefreshVisibleCells();
            if (_attenVM != null && cp != null)
            {
                _attenVM.StringAttenuation = cp.Attenuation;
                _attenVM.IsMute = cp.Mute;
            }
        }

        private static bool IsRouted(EViewableCrosspointType vcType)
        {
            return vcType == EViewableCrosspointType.Crosspoint || vcType == EViewableCrosspointType.Gated ||
                vcType == EViewableCrosspointType.NonGated || vcType == EViewableCrosspointType.PreAEC ||
                vcType == EViewableCrosspointType.Mixed;
        }

        /// <summary>
        /// A microphone with a gate (a mic/line input or a standard microphone) routes gated; any
        /// other input routes as a plain crosspoint.
        /// </summary>
        private static EViewableCrosspointType GetDefaultVCType(ERoutableType inputType)
        {
            if (inputType == ERoutableType.Microphone || inputType == ERoutableType.StandardMicrophone)
                return EViewableCrosspointType.Gated;
            return EViewableCrosspointType.Crosspoint;
        }

        private static CrosspointType TranslateVCPTypeToCPType(EViewableCrosspointType vcpType)
        {
            switch (vcpType)
            {
                case EViewableCrosspointType.Gated:
                    return CrosspointType.Gated;
                case EViewableCrosspointType.NonGated:
                    return CrosspointType.NonGated;
                case EViewableCrosspointType.PreAEC:
                    return CrosspointType.PreAEC;
                default:
                    return CrosspointType.Crosspoint;
            }
        }

        private static EViewableCrosspointType TranslateCPTypeToVCPType(CrosspointType cpType)
        {
            switch (cpType)
            {
                case CrosspointType.Crosspoint:
                    return EViewableCrosspointType.Crosspoint;
                case CrosspointType.Gated:
                    return EViewableCrosspointType.Gated;
                case CrosspointType.NonGated:
                    return EViewableCrosspointType.NonGated;
                case CrosspointType.PreAEC:
                    return EViewableCrosspointType.PreAEC;
                default:
                    return EViewableCrosspointType.Empty;
            }
        }

        #region Labels

        private enum Side { None, Input, Output, Both }

        /// <summary>
        /// Which side of the matrix a kind stands on and whether the filter shows it. Line and
        /// aux inputs and Bluetooth go with the microphones, every speaker and line output with
        /// the outputs (the project's own choice for the kinds the filter names no box for).
        /// </summary>
        private Side GetSide(ERoutableType type, HDLViewFilter vf, out bool shown)
        {
            switch (type)
            {
                case ERoutableType.Microphone:
                case ERoutableType.BasicMicrophone:
                case ERoutableType.StandardMicrophone:
                case ERoutableType.LineInput:
                case ERoutableType.CTBeamFormingMicrophone:
                case ERoutableType.CTHBeamFormingMicrophone:
                case ERoutableType.CT2BeamFormingMicrophone:
                case ERoutableType.DialogMicrophone:
                case ERoutableType.DialogRoomMicrophone:
                case ERoutableType.Dialog360Microphone:
                case ERoutableType.HuddleMic:
                case ERoutableType.HuddleLineInput:
                case ERoutableType.HuddleAuxRx:
                case ERoutableType.BluetoothRx:
                    shown = vf.Microphone;
                    return Side.Input;
                case ERoutableType.TelcoRx:
                case ERoutableType.TelcoReceive:
                    shown = vf.Telco;
                    return Side.Input;
                case ERoutableType.VoipRx:
                case ERoutableType.VoipReceive:
                case ERoutableType.VoipReceive2:
                    shown = vf.Voip;
                    return Side.Input;
                case ERoutableType.SkypeRx:
                    shown = vf.Skype;
                    return Side.Input;
                case ERoutableType.USBRx:
                case ERoutableType.XUSBRx:
                    shown = vf.USB;
                    return Side.Input;
                case ERoutableType.DanteInput:
                case ERoutableType.DanteLineInput:
                case ERoutableType.ExpDanteInput:
                    shown = vf.Dante;
                    return Side.Input;
                case ERoutableType.Output:
                case ERoutableType.OutputGR:
                case ERoutableType.SpeakerOutput:
                case ERoutableType.CTSpeaker:
                case ERoutableType.CTHSpeaker:
                case ERoutableType.CT2Speaker:
                case ERoutableType.Dialog360SpeakerOutput:
                case ERoutableType.HuddleOutput:
                case ERoutableType.HuddleSpeakerOutput:
                case ERoutableType.HuddleAuxTx:
                case ERoutableType.BluetoothTx:
                    shown = vf.Output;
                    return Side.Output;
                case ERoutableType.TelcoTx:
                case ERoutableType.TelcoTransmit:
                    shown = vf.Telco;
                    return Side.Output;
                case ERoutableType.VoipTx:
                case ERoutableType.VoipTransmit:
                case ERoutableType.VoipTransmit2:
                    shown = vf.Voip;
                    return Side.Output;
                case ERoutableType.SkypeTx:
                    shown = vf.Skype;
                    return Side.Output;
                case ERoutableType.USBTx:
                case ERoutableType.XUSBTx:
                    shown = vf.USB;
                    return Side.Output;
                case ERoutableType.DanteOutput:
                case ERoutableType.ExpDanteOutput:
                    shown = vf.Dante;
                    return Side.Output;
                case ERoutableType.ProcBlock:
                case ERoutableType.HuddleProcBlock:
                    shown = vf.ProcBlk;
                    return Side.Both;
                case ERoutableType.Fader:
                    shown = vf.Fader;
                    return Side.Both;
                default:
                    shown = false;
                    return Side.None;
            }
        }

        /// <summary>
        /// Group labels first (when groups are shown), then the subroom's enabled channels and its
        /// processing blocks and faders, each on its side and only as the filter and the mini
        /// matrix allow; then both lists are sorted and numbered. False when both are empty.
        /// </summary>
        private bool GetFilteredLabels()
        {
            _vertSeparatorOffsets = new List<int>();
            _horizontalSeparatorOffsets = new List<int>();
            _matrixHasGroups = _physicalRoom.GetSubroomGroups(_subroomID, true).Count > 0;

            if (_activeViewFilter.ShowGroups)
            {
                foreach (ComponentGroup cGrp in _physicalRoom.GetSubroomGroups(_subroomID, true).Values.OrderBy(g => g.Name))
                {
                    if (!cGrp.HasMembers() || (_miniMatrixMode && !_miniMatrixGroupIDs.Contains(cGrp.ID)))
                        continue;
                    if (!cGrp.MemberIDs.Any(id => DeviceIsShown(_physicalRoom.GetIRoutableObject(id))))
                        continue;
                    bool shown;
                    Side side = GetSide(cGrp.RoutableType, _activeViewFilter, out shown);
                    if (!shown)
                        continue;
                    if (side == Side.Input || side == Side.Both)
                        _inputLabels.Add(new MatrixLabelVM(cGrp, cGrp.ID, this));
                    if (side == Side.Output || (side == Side.Both && _includeDevResourcesAsOutputs))
                        _outputLabels.Add(new MatrixLabelVM(cGrp, cGrp.ID, this));
                }
                if (_inputLabels.Count > 0)
                    _horizontalSeparatorOffsets.Add(_inputLabels.Count);
                if (_outputLabels.Count > 0)
                    _vertSeparatorOffsets.Add(_outputLabels.Count);
            }

            foreach (LogicalComponent logComp in _physicalRoom.GetLogicalComponentsForSubroom(_subroomID))
            {
                if (logComp.IsEnabled)
                    AddFilteredLabel(logComp, logComp.Index, _miniMatrixInputChannelIDs.Contains(logComp.ID), _miniMatrixOutputChannelIDs.Contains(logComp.ID));
            }

            List<DeviceResource> devRes = _physicalRoom.GetDeviceResources(EModelResourceType.ProcBlock, _subroomID);
            devRes.AddRange(_physicalRoom.GetDeviceResources(EModelResourceType.HuddleProcBlock, _subroomID));
            devRes.AddRange(_physicalRoom.GetDeviceResources(EModelResourceType.Fader, _subroomID));
            foreach (DeviceResource devResource in devRes)
            {
                bool listed = _miniMatrixDeviceResourceIDs.Contains(devResource.ID);
                AddFilteredLabel(devResource, devResource.Index, listed || _miniMatrixInputChannelIDs.Contains(devResource.ID), listed || _miniMatrixOutputChannelIDs.Contains(devResource.ID));
            }

            if (_inputLabels.Count == 0 && _outputLabels.Count == 0)
                return false;

            _inputLabels.Sort(SortByLabels);
            _outputLabels.Sort(SortByLabels);
            for (int i = 0; i < _inputLabels.Count; ++i)
                _inputLabels[i].Index = i;
            for (int i = 0; i < _outputLabels.Count; ++i)
                _outputLabels[i].Index = i;
            return true;
        }

        /// <summary>
        /// Adds a channel's or a block's row, column or both. In a mini matrix only the listed
        /// sides are added; otherwise a member of a group of its own kind is left out while group
        /// members are hidden.
        /// </summary>
        private void AddFilteredLabel(IRoutable routable, int connectorIndex, bool listedAsInput, bool listedAsOutput)
        {
            if (!DeviceIsShown(routable))
                return;
            bool shown;
            Side side = GetSide(routable.RoutableType, _activeViewFilter, out shown);
            if (!shown)
                return;
            if (_miniMatrixMode && !listedAsInput && !listedAsOutput)
                return;
            if (!_miniMatrixMode && !_activeViewFilter.ShowGroupMembers && IsPartOfAGroup(routable.ID, routable.RoutableType))
                return;

            Device device = _kernel.GetDevice(routable.IDofDevice);
            string hwAddress = routable.Name + (device != null ? "\n" + device.Name : "");
            int deviceOrder = device != null ? device.OrderIndex : 0;
            bool asInput = side == Side.Input || side == Side.Both;
            bool asOutput = side == Side.Output || (side == Side.Both && _includeDevResourcesAsOutputs);
            if (asInput && (!_miniMatrixMode || listedAsInput))
                _inputLabels.Add(new MatrixLabelVM(routable, hwAddress, deviceOrder, connectorIndex, this));
            if (asOutput && (!_miniMatrixMode || listedAsOutput))
                _outputLabels.Add(new MatrixLabelVM(routable, hwAddress, deviceOrder, connectorIndex, this));
        }

        /// <summary>
        /// A channel on a device unchecked in the filter is hidden.
        /// </summary>
        private bool DeviceIsShown(IRoutable routable)
        {
            HDLViewFilter.DeviceObj devObj;
            return routable == null || !_activeViewFilter.DeviceObjsDictionary.TryGetValue(routable.IDofDevice, out devObj) || devObj.DeviceIsChecked;
        }

        private bool IsPartOfAGroup(uint componentID, ERoutableType routableType)
        {
            return _physicalRoom.GetAllSubroomGroups(_subroomID).Any(grp => grp.GetRoutableGroupType() == routableType && grp.ContainsComponentID(componentID));
        }

        /// <summary>
        /// Groups before channels; then by kind; then by name or by the device's stack order and
        /// connector, as the matrix's sort order says.
        /// </summary>
        private int SortByLabels(MatrixLabelVM x, MatrixLabelVM y)
        {
            if (x.IsGroupLabel != y.IsGroupLabel)
                return x.IsGroupLabel ? -1 : 1;
            if (x.RoutableType != y.RoutableType)
                return x.RoutableType.CompareTo(y.RoutableType);
            if (x.IsGroupLabel || _matrixSortOrder == EChannelSortBy.Alphanumeric)
                return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
            if (x.DeviceOrderIndex == y.DeviceOrderIndex)
                return x.ConnectorIndex.CompareTo(y.ConnectorIndex);
            return x.DeviceOrderIndex.CompareTo(y.DeviceOrderIndex);
        }

        #endregion Labels

        #endregion Private Methods
    }
}
