using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Collections;
using Common.Dialogs;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using PCMatrix.Interfaces;
using PCMatrix.View;
using PCViewFilterProj.ViewModel;
using RmrProtocol_V10;
using ViewModelSupport;
using static Common.Utahsystem;
using CrosspointType = Common.Utahsystem.CrosspointType;

namespace PCMatrix.ViewModel
{
    /// <summary>
    /// The PC matrix's configuration view model, after TNMatrix's TNConfigVM: it builds the row
    /// (input) and column (output) labels of one audio configuration or preset through a
    /// PCViewFilter, keeps the cells of the visible window and carries clicks, drags, keys and the
    /// attenuation dialogs into the configuration's crosspoints. A mini matrix names its channels,
    /// groups, device resources and mixer-block entries instead of taking the whole subroom.
    /// </summary>
    public class TNConfigVM : ViewModelBase, ICrosspointManager, IInLineNameable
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

        /// <summary>
        /// The kinds that stand as columns (the matrix's outputs). Processing blocks, faders and
        /// mixer blocks stand on both sides; every other kind is a row.
        /// </summary>
        private static readonly HashSet<ERoutableType> OutputRoutableTypes = new HashSet<ERoutableType>
        {
            ERoutableType.Output, ERoutableType.OutputGR, ERoutableType.SpeakerOutput, ERoutableType.LoudspeakerOutput1,
            ERoutableType.CeilingSpeakerOut, ERoutableType.CT2SpeakerOut, ERoutableType.CTSpeaker, ERoutableType.CT2Speaker,
            ERoutableType.CTHSpeaker, ERoutableType.Dialog360SpeakerOutput, ERoutableType.HuddleOutput, ERoutableType.HuddleSpeakerOutput,
            ERoutableType.DispAudoOut, ERoutableType.DanteMixTransmit, ERoutableType.DanteOutput, ERoutableType.ExpDanteOutput,
            ERoutableType.TelcoInput, ERoutableType.TelcoTx, ERoutableType.TelcoTransmit, ERoutableType.VoIPOutput, ERoutableType.VoipTx,
            ERoutableType.VoipTransmit, ERoutableType.VoipTransmit2, ERoutableType.SkypeOutput, ERoutableType.SkypeTx,
            ERoutableType.UsbOutput, ERoutableType.UsbTransmit, ERoutableType.USBTx, ERoutableType.XUSBTx, ERoutableType.ExpansionUSBOutput1,
            ERoutableType.BluetoothOutput, ERoutableType.BluetoothTx, ERoutableType.Bluetooth_Transmit, ERoutableType.HuddleAuxTx,
            ERoutableType.HuddleAuxTransmit, ERoutableType.USBAuxSpeaker, ERoutableType.AuxiliarySpeaker, ERoutableType.RoomOutputChannel,
            ERoutableType.DanteReceiver, ERoutableType.DTDTx, ERoutableType.DanteSwitchoTx, ERoutableType.AESEBUo,
            ERoutableType.IODV20Micn, ERoutableType.RonR
        };

        private static readonly HashSet<ERoutableType> BothSidesRoutableTypes = new HashSet<ERoutableType>
        {
            ERoutableType.ProcBlock, ERoutableType.VirtualProcBlock, ERoutableType.Fader, ERoutableType.MixerBlock
        };

        #endregion

        #region Private Members

        private readonly Kernel _kernel;
        private readonly IKernelWrapper _kernelWrapper;
        private readonly PhysicalRoom _physicalRoom;
        private readonly uint _subroomID;
        private readonly Config _activeConfig;
        private readonly Preset _preset;
        private readonly AudioConfiguration _backgroundAudioConfig;
        private readonly bool _isAudioConfigMatrixMode;
        private PCViewFilter _activeViewFilter;
        private ConcurrentObservableCollection<CompositeCrosspointVM> _visibleCrosspoints = new ConcurrentObservableCollection<CompositeCrosspointVM>();
        private List<MatrixLabelVM> _inputLabels = new List<MatrixLabelVM>();
        private List<MatrixLabelVM> _outputLabels = new List<MatrixLabelVM>();
        private List<int> _vertSeparatorOffsets = new List<int>();
        private List<int> _horizontalSeparatorOffsets = new List<int>();
        private bool _showBackgroundCrosspoints;

        private bool _matrixHasGroups;
        private readonly bool _controlMode;

        private int _visibleLeftX = 0;
        private int _visibleRightX = 1;
        private int _visibleTopY = 0;
        private int _visibleBottomY = 1;

        private int _selectedGridX = NO_CELL_SELECTED;
        private int _selectedGridY = NO_CELL_SELECTED;

        private bool _copiedCptSet = false;
        private bool _copiedCptIsRouted = false;
        private string _copiedCptAtten = ATTEN_DEFAULT;
        private bool _copiedCptIsMuted = false;

        private bool _paintPasteMode = false;
        private bool _paintPasteCptIsRouted = false;
        private string _paintPasteCptAtten = ATTEN_DEFAULT;
        private bool _paintPasteCptIsMuted = false;

        private EChannelSortBy _matrixSortOrder = ConsolePreferences.Properties.Settings.Default.DefaultChannelSortOrder;

        private SetAttenuation2Dlg _attenDlg;

        #endregion

        #region MiniMatrix Members

        private readonly List<uint> _miniMatrixInputChannelIDs;
        private readonly List<uint> _miniMatrixOutputChannelIDs;
        private readonly List<uint> _miniMatrixDeviceResourceIDs;
        private readonly List<uint> _miniMatrixInputGroupIDs;
        private readonly List<uint> _miniMatrixOutputGroupIDs;
        private readonly List<MixBlockEntry> _mixBlockEntries;
        private readonly bool _miniMatrixMode;
        private readonly bool _includeDevResourcesAsOutputs;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Without a preset the audio configuration is edited and the stack's crosspoint changes
        /// are followed; with one the preset is edited over the audio configuration. Input or device
        /// resource IDs make a mini matrix of the named channels, groups, resources and mixer-block
        /// entries.
        /// </summary>
        public TNConfigVM(Kernel kernel, IKernelWrapper kernelWrapper, PCViewFilter vf, PhysicalRoom physicalRoom, uint subroomID, AudioConfiguration ac, bool controlMode = false,
            List<uint> inputIDs = null, List<uint> outputIDs = null, List<uint> devResourceIDs = null, List<uint> inputGroupIDs = null, List<uint> outputGroupIDs = null,
            List<MixBlockEntry> mixBlockEntries = null, bool includeDevResourcesAsOutputs = true, Preset preset = null)
        {
            _miniMatrixMode = inputIDs != null || devResourceIDs != null;

            _kernel = kernel;
            _kernelWrapper = kernelWrapper;
            _activeViewFilter = vf;
            _physicalRoom = physicalRoom;
            _subroomID = subroomID;
            _preset = preset;
            _controlMode = controlMode;

            _miniMatrixInputChannelIDs = inputIDs ?? new List<uint>();
            _miniMatrixOutputChannelIDs = outputIDs ?? new List<uint>();
            _miniMatrixDeviceResourceIDs = devResourceIDs ?? new List<uint>();
            _miniMatrixInputGroupIDs = inputGroupIDs ?? new List<uint>();
            _miniMatrixOutputGroupIDs = outputGroupIDs ?? new List<uint>();
            _mixBlockEntries = mixBlockEntries ?? new List<MixBlockEntry>();
            _includeDevResourcesAsOutputs = includeDevResourcesAsOutputs;

            if (_preset == null)
            {
                _activeConfig = ac;
                _isAudioConfigMatrixMode = true;
                _showBackgroundCrosspoints = false;
                _activeConfig.CrosspointChangedFromStack += StackCrosspointChangeHandler;
            }
            else
            {
                _activeConfig = _preset;
                _backgroundAudioConfig = ac;
                _isAudioConfigMatrixMode = false;
                _showBackgroundCrosspoints = true;
            }
        }

        #endregion Constructors

        #region Destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_isAudioConfigMatrixMode)
                    _activeConfig.CrosspointChangedFromStack -= StackCrosspointChangeHandler;

                if (Application.Current != null)
                    Application.Current.Dispatcher.Invoke(() =>
                                                              {
                                                                  _visibleCrosspoints.Clear();
                                                                  _inputLabels.Clear();
                                                                  _outputLabels.Clear();
                                                              });
            }

            base.Dispose(disposing);
        }

        #endregion Destructors

        #region Properties

        /// <summary>
        /// A new filter drops the labels and cells and the selection and builds them again.
        /// </summary>
        public PCViewFilter ActiveViewFilter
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

        public ConcurrentObservableCollection<CompositeCrosspointVM> VisibleCrosspoints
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
        /// Output index first, then input, as the grid is addressed; the Update methods take the
        /// input first.
        /// </summary>
        public CompositeCrosspointVM GetCompositeCrosspoint(int selectedOutputItemIndex, int selectedInputItemIndex)
        {
            return GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);
        }

        public void UpdateCompositeCrosspointAttenuation(int selectedInputItemIndex, int selectedOutputItemIndex, string newAttenuation)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);

            if (cpVM != null)
            {
                cpVM.Attenuation = newAttenuation;
                UpdateModelCrosspoints(cpVM, null);
                UpdateViewForCrosspointChange(cpVM);
            }
        }

        public void UpdateCompositeCrosspointIsMuted(int selectedInputItemIndex, int selectedOutputItemIndex, bool isMuted)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);

            if (cpVM != null)
            {
                cpVM.IsMuted = isMuted;
                UpdateModelCrosspoints(cpVM, null);
                UpdateViewForCrosspointChange(cpVM);
            }
        }

        /// <summary>
        /// Only the four real kinds are taken; any other leaves the cell as it is.
        /// </summary>
        public void UpdateCompositeCrosspointType(int selectedInputItemIndex, int selectedOutputItemIndex, CrosspointType crosspointType)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(selectedOutputItemIndex, selectedInputItemIndex);

            if (cpVM == null)
            {
                return;
            }

            switch (crosspointType)
            {
                case CrosspointType.Crosspoint:
                case CrosspointType.Gated:
                case CrosspointType.NonGated:
                case CrosspointType.PreAEC:
                    UpdateModelCrosspoints(cpVM, crosspointType);
                    UpdateViewForCrosspointChange(cpVM);
                    break;
            }
        }

        #endregion ICrosspointManager

        #region Public Methods

        /// <summary>
        /// Clears the selection and tells listeners with empty names, an out-of-range routable type
        /// and -1 indices.
        /// </summary>
        public void ClearCellSelection()
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
            {
                return;
            }

            UpdateSelectedCrosspoint(null);
            SelectedItemChanged?.Invoke("", "", (ERoutableType)Int32.MaxValue, NO_CELL_SELECTED, NO_CELL_SELECTED);
        }

        /// <summary>
        /// Builds the labels and loads the cells of the visible window. Returns false when neither
        /// side has a label.
        /// </summary>
        public bool InitConfiguration()
        {
            _inputLabels = new List<MatrixLabelVM>();
            _outputLabels = new List<MatrixLabelVM>();
            _visibleCrosspoints = new ConcurrentObservableCollection<CompositeCrosspointVM>();

            if (_activeViewFilter == null)
                _activeViewFilter = new PCViewFilter();

            if (!GetFilteredLabels())
            {
                return false;
            }

            ScrollChangedHandler();
            UpdateSelectedCrosspoint(null);

            return true;
        }

        /// <summary>
        /// A first click selects a cell; a left click on the selected cell routes or unroutes it,
        /// a right click opens its attenuation dialog.
        /// </summary>
        public void HandleCellClick(bool isLeftClick, int outIndex, int inIndex)
        {
            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex);

            if (cpVM == null || IsProhibited(cpVM.UnselVCType))
            {
                return;
            }

            if (cpVM.GridX != _selectedGridX || cpVM.GridY != _selectedGridY)
            {
                ProcessClickOnInactiveCell(cpVM);
                return;
            }

            if (isLeftClick)
            {
                ProcessClickOnActiveCell(cpVM);
            }
            else
            {
                AttenutationChangeRequest(cpVM);
            }
        }

        /// <summary>
        /// Opens the multi-set dialog for the rows inputStart..inputEnd and columns
        /// outputStart..outputEnd and applies the chosen kind, attenuation and mute to each cell.
        /// Every row must take the same kinds of crosspoint.
        /// </summary>
        public void HandleMultiChangeRequest(int inputStart, int inputEnd, int outputStart, int outputEnd)
        {
            if (_inputLabels.Count <= inputStart || _outputLabels.Count <= outputStart || inputStart < 0 || outputStart < 0)
                return;

            inputEnd = Math.Min(inputEnd, _inputLabels.Count - 1);
            outputEnd = Math.Min(outputEnd, _outputLabels.Count - 1);

            int inputCategory = GetRoutingCategory(_inputLabels[inputStart].RoutableType);
            for (int i = inputStart + 1; i <= inputEnd; ++i)
            {
                if (inputCategory != GetRoutingCategory(_inputLabels[i].RoutableType))
                {
                    C1MessageBox.Show(Properties.Resources.IncompatibleInputTypesInSelection,
                        Properties.Resources.IncompatibleRoutingTypes, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            CompositeCrosspointVM firstCp = GetCrosspointFromGrid(outputStart, inputStart);
            decimal attenDecimal;
            if (!IsRouted(firstCp.UnselVCType) || !decimal.TryParse(firstCp.Attenuation, out attenDecimal))
            {
                attenDecimal = 0;
            }

            var dlg = new SetMultipleCrosspointsDlg(attenDecimal, IsRouted(firstCp.UnselVCType) && firstCp.IsMuted, inputCategory);
            dlg.Owner = Application.Current.MainWindow;
            if (dlg.ShowDialog() != true)
            {
                return;
            }

            string newAttenuation = dlg.NewAttenuation.ToString();
            bool isMuted = dlg.IsMuted;
            CrosspointType newType = CrosspointType.None;
            if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegCrosspoint)
                newType = CrosspointType.Crosspoint;
            else if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegGated)
                newType = CrosspointType.Gated;
            else if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegNonGated)
                newType = CrosspointType.NonGated;
            else if (dlg.SelectedCrosspointType == Properties.Resources.MatrixLegPreAEC)
                newType = CrosspointType.PreAEC;
            dlg.Close();

            UIServices.SetBusyState();
            for (int i = inputStart; i <= inputEnd; ++i)
            {
                for (int j = outputStart; j <= outputEnd; ++j)
                {
                    CompositeCrosspointVM cpVM = GetCrosspointFromGrid(j, i);
                    if (IsProhibited(cpVM.UnselVCType))
                        continue;

                    if (newType == CrosspointType.None)
                    {
                        if (IsRouted(cpVM.UnselVCType))
                            DeleteCellCrosspoints(cpVM);
                    }
                    else
                    {
                        if (!IsRouted(cpVM.UnselVCType))
                            AddCellCrosspoints(cpVM, newAttenuation, isMuted, newType);
                        cpVM.Attenuation = newAttenuation;
                        cpVM.IsMuted = isMuted;
                        UpdateModelCrosspoints(cpVM, newType);
                    }
                }
            }

            ScrollChangedHandler();
        }

        /// <summary>
        /// Keys act on key-up.
        /// </summary>
        public void HandleKeyDown(Key keyPressed, EModifierKeyType modKey)
        {
        }

        /// <summary>
        /// Arrow keys and Tab move the selection one cell (Shift+Tab to the left), Space routes or
        /// unroutes the selected cell, Ctrl+C and Ctrl+V copy and paste it.
        /// </summary>
        public void HandleKeyUp(Key keyPressed, EModifierKeyType modKey)
        {
            if (_selectedGridX == NO_CELL_SELECTED || _selectedGridY == NO_CELL_SELECTED)
            {
                return;
            }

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
                    ProcessClickOnActiveCell();
                    return;
                case Key.C:
                    if (modKey == EModifierKeyType.Control)
                    {
                        CompositeCrosspointVM copiedCpVM = GetCrosspointFromGrid(x, y);
                        _copiedCptIsRouted = IsRouted(copiedCpVM.UnselVCType);
                        _copiedCptAtten = copiedCpVM.Attenuation;
                        _copiedCptIsMuted = copiedCpVM.IsMuted;
                        _copiedCptSet = true;
                    }
                    return;
                case Key.V:
                    if (modKey == EModifierKeyType.Control && _copiedCptSet)
                    {
                        PasteCrosspoint(GetCrosspointFromGrid(x, y));
                    }
                    return;
                default:
                    return;
            }

            ProcessClickOnInactiveCell(GetCrosspointFromGrid(x, y));
        }

        /// <summary>
        /// In a mini matrix only the crosspoints among its own labels count.
        /// </summary>
        public bool HasCrosspoints()
        {
            return GetShownCrosspoints().Count > 0;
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
        /// One cell of a paint drag: add or delete it, paste the copied cell onto it, or, in a
        /// paint-paste drag, take the first cell and paste it onto the following ones.
        /// </summary>
        public void HandlePaintDrag(PaintMode paintMode, int inIndex, int outIndex)
        {
            if (inIndex < 0 || outIndex < 0)
                return;

            if (inIndex >= _inputLabels.Count)
                inIndex = _inputLabels.Count - 1;
            if (outIndex >= _outputLabels.Count)
                outIndex = _outputLabels.Count - 1;

            ClearCellSelection();

            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outIndex, inIndex);
            if (cpVM == null || IsProhibited(cpVM.UnselVCType))
            {
                return;
            }

            switch (paintMode)
            {
                case PaintMode.PaintPaste:
                    if (!_paintPasteMode)
                    {
                        if (cpVM.Attenuation == Common.Properties.Resources.MixedAttenuationSymbol)
                            return;
                        _paintPasteMode = true;
                        _paintPasteCptIsRouted = IsRouted(cpVM.UnselVCType);
                        _paintPasteCptAtten = cpVM.Attenuation;
                        _paintPasteCptIsMuted = cpVM.IsMuted;
                        return;
                    }
                    PasteCrosspoint(cpVM, true);
                    return;

                case PaintMode.Paste:
                    if (_copiedCptSet)
                        PasteCrosspoint(cpVM);
                    return;

                default:
                    ProcessClickOnActiveCell(cpVM, paintMode);
                    return;
            }
        }

        /// <summary>
        /// Saves each attenuation first, so a crosspoint routed again gets its value back, then
        /// deletes every crosspoint the matrix shows.
        /// </summary>
        public void DeleteAllCrosspoints()
        {
            List<Crosspoint> allCrosspoints = GetShownCrosspoints();

            foreach (Crosspoint cpt in allCrosspoints)
            {
                if (cpt.Attenuation != "")
                    _activeConfig.AddSavedAttenuation(cpt.InputID, cpt.OutputID, cpt.Attenuation, cpt.Mute);
            }

            if (!_miniMatrixMode)
            {
                _activeConfig.DeleteAllCrosspoints(true);
            }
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
        /// The view's visible window of cells, by output columns leftX..rightX and input rows
        /// topY..bottomY. All zero reloads the window that is shown.
        /// </summary>
        public void ScrollChangedHandler(int leftX = 0, int topY = 0, int rightX = 0, int bottomY = 0)
        {
            if (rightX != 0 || bottomY != 0)
            {
                if (leftX == _visibleLeftX && rightX == _visibleRightX && topY == _visibleTopY && bottomY == _visibleBottomY)
                {
                    return;
                }

                _visibleLeftX = leftX;
                _visibleTopY = topY;
                _visibleRightX = rightX;
                _visibleBottomY = bottomY;
            }

            _visibleCrosspoints.Clear();

            int lastX = Math.Min(_visibleRightX, _outputLabels.Count - 1);
            int lastY = Math.Min(_visibleBottomY, _inputLabels.Count - 1);
            for (int i = Math.Max(_visibleLeftX, 0); i <= lastX; ++i)
            {
                for (int j = Math.Max(_visibleTopY, 0); j <= lastY; ++j)
                {
                    GetCrosspointFromGrid(i, j);
                }
            }

            if (_selectedGridX != NO_CELL_SELECTED && _selectedGridY != NO_CELL_SELECTED)
            {
                CompositeCrosspointVM selected = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, false);
                if (selected != null)
                    selected.IsSelected = true;
            }

            VisibleCellsAdded?.Invoke();
        }

        /// <summary>
        /// Shows a cell's crosspoints as they stand in the configuration again; a group's cell
        /// changes others that share its members, so the whole window is shown again.
        /// </summary>
        public void UpdateViewForCrosspointChange(CompositeCrosspointVM cpVM)
        {
            if (_outputLabels[cpVM.GridX].IsGroupLabel || _inputLabels[cpVM.GridY].IsGroupLabel || _matrixHasGroups)
            {
                ScrollChangedHandler();
                return;
            }

            SetCellFromModel(cpVM);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The cell at output column outIndex and input row inIndex; one that isn't shown yet is
        /// made from the configuration when createIfMissing is set. Null outside the labels.
        /// </summary>
        private CompositeCrosspointVM GetCrosspointFromGrid(int outIndex, int inIndex, bool createIfMissing = true)
        {
            if (outIndex < 0 || inIndex < 0 || outIndex >= _outputLabels.Count || inIndex >= _inputLabels.Count)
            {
                return null;
            }

            CompositeCrosspointVM cpVM = _visibleCrosspoints.FirstOrDefault(visCpt => visCpt.GridX == outIndex && visCpt.GridY == inIndex);

            if (cpVM == null && createIfMissing)
            {
                cpVM = new CompositeCrosspointVM(0, inIndex, outIndex, _isAudioConfigMatrixMode, false, ATTEN_DEFAULT);
                SetCellFromModel(cpVM);
                _visibleCrosspoints.Add(cpVM);
            }

            return cpVM;
        }

        /// <summary>
        /// A cell's kind, attenuation and mute from its labels' crosspoints; in a preset, the audio
        /// configuration's crosspoints show beneath it.
        /// </summary>
        private void SetCellFromModel(CompositeCrosspointVM cpVM)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];

            if (inLabel.CheckTxRxIncompatibility(outLabel, _physicalRoom))
            {
                cpVM.VCType = EViewableCrosspointType.Forbidden;
                return;
            }

            string atten;
            bool isMuted;
            bool isCleared;
            bool isRouted = GetCellState(_activeConfig, inLabel, outLabel, out atten, out isMuted, out isCleared);

            if (!_isAudioConfigMatrixMode && _showBackgroundCrosspoints && _backgroundAudioConfig != null)
            {
                string backgroundAtten;
                bool backgroundMuted;
                bool backgroundCleared;
                if (GetCellState(_backgroundAudioConfig, inLabel, outLabel, out backgroundAtten, out backgroundMuted, out backgroundCleared))
                {
                    cpVM.EmptyVCType = GetRoutedType(backgroundAtten, backgroundMuted);
                    cpVM.BackgroundAttenuation = backgroundAtten;
                }
            }

            if (isRouted)
            {
                cpVM.VCType = GetRoutedType(atten, isMuted);
                cpVM.Attenuation = atten;
                cpVM.IsMuted = isMuted;
            }
            else
            {
                cpVM.VCType = isCleared ? EViewableCrosspointType.Composite_NotRouted : EViewableCrosspointType.NotRouted_Selectable;
            }
        }

        /// <summary>
        /// Whether the labels' members hold a routed crosspoint in the configuration; a group's
        /// attenuation is its members' one value or the mixed symbol, and it is muted when all are.
        /// </summary>
        private static bool GetCellState(Config config, MatrixLabelVM inLabel, MatrixLabelVM outLabel, out string atten, out bool isMuted, out bool isCleared)
        {
            List<Crosspoint> crosspoints = config.GetAllCrosspoints(inLabel.GetMemberIDs(), outLabel.GetMemberIDs());
            List<Crosspoint> routed = crosspoints.Where(cp => cp.CPType != CrosspointType.Clear).ToList();

            isCleared = crosspoints.Count > 0 && routed.Count == 0;
            atten = ATTEN_DEFAULT;
            isMuted = false;

            if (routed.Count == 0)
            {
                return false;
            }

            atten = routed.Select(cp => cp.Attenuation).Distinct().Count() == 1
                ? routed[0].Attenuation
                : Common.Properties.Resources.MixedAttenuationSymbol;
            isMuted = routed.All(cp => cp.Mute);
            return true;
        }

        private static EViewableCrosspointType GetRoutedType(string atten, bool isMuted)
        {
            decimal value;
            bool unityGain = string.IsNullOrEmpty(atten) || (decimal.TryParse(atten, out value) && value == 0);

            if (unityGain)
                return isMuted ? EViewableCrosspointType.UnityGain_Routed_Muted : EViewableCrosspointType.UnityGain_Routed_NotMuted;

            return isMuted ? EViewableCrosspointType.AttenChanged_Routed_Muted : EViewableCrosspointType.AttenChanged_Routed_NotMuted;
        }

        private static bool IsRouted(EViewableCrosspointType vcType)
        {
            return vcType == EViewableCrosspointType.UnityGain_Routed_Muted ||
                   vcType == EViewableCrosspointType.UnityGain_Routed_NotMuted ||
                   vcType == EViewableCrosspointType.AttenChanged_Routed_Muted ||
                   vcType == EViewableCrosspointType.AttenChanged_Routed_NotMuted;
        }

        private static bool IsProhibited(EViewableCrosspointType vcType)
        {
            return vcType == EViewableCrosspointType.Forbidden ||
                   vcType == EViewableCrosspointType.Disabled ||
                   vcType == EViewableCrosspointType.Unavailable;
        }

        /// <summary>
        /// Mic/line inputs take gated, non-gated and pre-AEC crosspoints (1), Dante receive gated
        /// and non-gated (2), every other input a plain crosspoint (0), as the route panel offers.
        /// </summary>
        private static int GetRoutingCategory(ERoutableType routableType)
        {
            if (routableType == ERoutableType.MicLineInputXLR)
                return 1;
            if (routableType == ERoutableType.DanteAudioReceive)
                return 2;
            return 0;
        }

        /// <summary>
        /// The crosspoints among the shown labels' members; all the configuration's outside a
        /// mini matrix.
        /// </summary>
        private List<Crosspoint> GetShownCrosspoints()
        {
            if (!_miniMatrixMode)
                return _activeConfig.GetAllCrosspoints();

            List<uint> inputIDs = _inputLabels.SelectMany(label => label.GetMemberIDs()).ToList();
            List<uint> outputIDs = _outputLabels.SelectMany(label => label.GetMemberIDs()).ToList();
            return _activeConfig.GetAllCrosspoints(inputIDs, outputIDs);
        }

        /// <summary>
        /// Routes an unrouted cell with its saved attenuation, or unroutes a routed one after
        /// saving its attenuation. A paint drag only adds (AddIncrement) or only deletes (Delete).
        /// </summary>
        private void ProcessClickOnActiveCell(CompositeCrosspointVM cpVM = null, PaintMode paintMode = PaintMode.None)
        {
            if (cpVM == null)
                cpVM = GetCrosspointFromGrid(_selectedGridX, _selectedGridY);

            if (cpVM == null || IsProhibited(cpVM.UnselVCType))
            {
                return;
            }

            if (IsRouted(cpVM.UnselVCType))
            {
                if (paintMode == PaintMode.AddIncrement)
                    return;
                DeleteCellCrosspoints(cpVM);
            }
            else
            {
                if (paintMode == PaintMode.Delete)
                    return;
                Tuple<string, bool> saved = GetSavedAttenuation(cpVM);
                CrosspointType cpType = GetRoutingCategory(_inputLabels[cpVM.GridY].RoutableType) == 0 ? CrosspointType.Crosspoint : CrosspointType.Gated;
                AddCellCrosspoints(cpVM, saved.Item1, saved.Item2, cpType);
            }

            SelectedItemChanged?.Invoke(_inputLabels[cpVM.GridY].Name, _outputLabels[cpVM.GridX].Name,
                _inputLabels[cpVM.GridY].RoutableType, cpVM.GridY, cpVM.GridX);

            UpdateViewForCrosspointChange(cpVM);
        }

        private void ProcessClickOnInactiveCell(CompositeCrosspointVM compCpt)
        {
            if (compCpt == null)
                return;

            UpdateSelectedCrosspoint(compCpt);

            SelectedItemChanged?.Invoke(_inputLabels[_selectedGridY].Name, _outputLabels[_selectedGridX].Name,
                _inputLabels[_selectedGridY].RoutableType, _selectedGridY, _selectedGridX);
        }

        private void UpdateSelectedCrosspoint(CompositeCrosspointVM cpVM)
        {
            if (cpVM != null && cpVM.GridX == _selectedGridX && cpVM.GridY == _selectedGridY)
            {
                return;
            }

            CompositeCrosspointVM previous = GetCrosspointFromGrid(_selectedGridX, _selectedGridY, false);
            if (previous != null)
            {
                previous.IsSelected = false;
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
        /// The attenuation dialog of a routed cell, which hands each change to this manager.
        /// </summary>
        private void AttenutationChangeRequest(CompositeCrosspointVM compCpt)
        {
            if (!IsRouted(compCpt.UnselVCType))
            {
                return;
            }

            int inputIndex = compCpt.GridY;
            int outputIndex = compCpt.GridX;

            _attenDlg = new SetAttenuation2Dlg();
            _attenDlg.DataContext = new SetAttenuation2DlgVM(inputIndex, outputIndex, compCpt.Attenuation, compCpt.IsMuted, this);
            _attenDlg.Owner = Application.Current.MainWindow;
            _attenDlg.ShowDialog();
            _attenDlg = null;

            SelectedItemChanged?.Invoke(_inputLabels[inputIndex].Name, _outputLabels[outputIndex].Name,
                _inputLabels[inputIndex].RoutableType, inputIndex, outputIndex);
        }

        private void PasteCrosspoint(CompositeCrosspointVM cpVM, bool isPaintPaste = false)
        {
            if (cpVM == null || IsProhibited(cpVM.UnselVCType))
            {
                return;
            }

            bool isRouted = isPaintPaste ? _paintPasteCptIsRouted : _copiedCptIsRouted;
            string atten = isPaintPaste ? _paintPasteCptAtten : _copiedCptAtten;
            bool isMuted = isPaintPaste ? _paintPasteCptIsMuted : _copiedCptIsMuted;

            if (!isRouted)
            {
                if (IsRouted(cpVM.UnselVCType))
                    DeleteCellCrosspoints(cpVM);
            }
            else
            {
                if (!IsRouted(cpVM.UnselVCType))
                {
                    CrosspointType cpType = GetRoutingCategory(_inputLabels[cpVM.GridY].RoutableType) == 0 ? CrosspointType.Crosspoint : CrosspointType.Gated;
                    AddCellCrosspoints(cpVM, atten, isMuted, cpType);
                }
                cpVM.Attenuation = atten;
                cpVM.IsMuted = isMuted;
                UpdateModelCrosspoints(cpVM, null);
            }

            UpdateViewForCrosspointChange(cpVM);
        }

        private Tuple<string, bool> GetSavedAttenuation(CompositeCrosspointVM cpVM)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];

            return _activeConfig.GetSavedAttenuation(inLabel.IsGroupLabel ? inLabel.CompGroup.ID : inLabel.RoutableComponentID,
                outLabel.IsGroupLabel ? outLabel.CompGroup.ID : outLabel.RoutableComponentID, inLabel.IsGroupLabel, outLabel.IsGroupLabel);
        }

        private void AddCellCrosspoints(CompositeCrosspointVM cpVM, string atten, bool isMuted, CrosspointType cpType)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];

            if (inLabel.IsGroupLabel || outLabel.IsGroupLabel)
            {
                _activeConfig.AddMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, inLabel.IsGroupLabel ? inLabel.CompGroup.ID : 0,
                    outLabel.GetMemberIDs(), outLabel.RoutableType, outLabel.IsGroupLabel ? outLabel.CompGroup.ID : 0, cpType, atten);
                _activeConfig.UpdateMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, inLabel.IsGroupLabel ? inLabel.CompGroup.ID : 0,
                    outLabel.GetMemberIDs(), outLabel.RoutableType, outLabel.IsGroupLabel ? outLabel.CompGroup.ID : 0, atten, isMuted, cpType);
            }
            else
            {
                _activeConfig.AddCrosspoint(inLabel.RoutableComponentID, inLabel.RoutableType, outLabel.RoutableComponentID,
                    outLabel.RoutableType, atten, isMuted, cpType, true);
            }
        }

        private void DeleteCellCrosspoints(CompositeCrosspointVM cpVM)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];

            if (inLabel.IsGroupLabel || outLabel.IsGroupLabel)
            {
                uint inputGrpID = inLabel.IsGroupLabel ? inLabel.CompGroup.ID : 0;
                uint outputGrpID = outLabel.IsGroupLabel ? outLabel.CompGroup.ID : 0;
                // Members whose attenuations differ leave nothing to restore.
                if (cpVM.Attenuation != Common.Properties.Resources.MixedAttenuationSymbol)
                {
                    if (inLabel.IsGroupLabel && outLabel.IsGroupLabel)
                        _activeConfig.AddSavedAttenuationTwoGroups(inputGrpID, outputGrpID, cpVM.Attenuation, cpVM.IsMuted);
                    else if (inLabel.IsGroupLabel)
                        _activeConfig.AddSavedAttenuationInputGroup(inputGrpID, outLabel.RoutableComponentID, cpVM.Attenuation, cpVM.IsMuted);
                    else
                        _activeConfig.AddSavedAttenuationOutputGroup(inLabel.RoutableComponentID, outputGrpID, cpVM.Attenuation, cpVM.IsMuted);
                }

                _activeConfig.DeleteMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, inputGrpID,
                    outLabel.GetMemberIDs(), outLabel.RoutableType, outputGrpID);
            }
            else
            {
                _activeConfig.AddSavedAttenuation(inLabel.RoutableComponentID, outLabel.RoutableComponentID, cpVM.Attenuation, cpVM.IsMuted);
                _activeConfig.DeleteCrosspoint(inLabel.RoutableComponentID, inLabel.RoutableType, outLabel.RoutableComponentID,
                    outLabel.RoutableType, true, false);
            }
        }

        /// <summary>
        /// Writes the cell's attenuation and mute to its crosspoints, with the given kind or, when
        /// none is given, the kind they hold.
        /// </summary>
        private void UpdateModelCrosspoints(CompositeCrosspointVM cpVM, CrosspointType? cpType)
        {
            MatrixLabelVM inLabel = _inputLabels[cpVM.GridY];
            MatrixLabelVM outLabel = _outputLabels[cpVM.GridX];

            if (cpVM.Attenuation == Common.Properties.Resources.MixedAttenuationSymbol)
            {
                return;
            }

            if (inLabel.IsGroupLabel || outLabel.IsGroupLabel)
            {
                Crosspoint first = _activeConfig.GetAllCrosspoints(inLabel.GetMemberIDs(), outLabel.GetMemberIDs()).FirstOrDefault();
                _activeConfig.UpdateMultipleCrosspoints(inLabel.GetMemberIDs(), inLabel.RoutableType, inLabel.IsGroupLabel ? inLabel.CompGroup.ID : 0,
                    outLabel.GetMemberIDs(), outLabel.RoutableType, outLabel.IsGroupLabel ? outLabel.CompGroup.ID : 0,
                    cpVM.Attenuation, cpVM.IsMuted, cpType ?? first?.CPType ?? CrosspointType.Crosspoint);
            }
            else
            {
                Crosspoint existing = _activeConfig.GetCrosspoint(inLabel.RoutableComponentID, inLabel.RoutableType, outLabel.RoutableComponentID, outLabel.RoutableType);
                if (existing != null)
                {
                    _activeConfig.UpdateCrosspoint(inLabel.RoutableComponentID, inLabel.RoutableType, outLabel.RoutableComponentID,
                        outLabel.RoutableType, cpVM.Attenuation, cpVM.IsMuted, cpType ?? existing.CPType, true);
                }
            }
        }

        /// <summary>
        /// A crosspoint the stack changed: its cell (or the whole window, for a clear) is shown
        /// again, and an open attenuation dialog follows it.
        /// </summary>
        private void StackCrosspointChangeHandler(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            if (cp == null || crosspointChangeType == Config.CrosspointChangeType.DeleteAll)
            {
                ScrollChangedHandler();
                return;
            }

            MatrixLabelVM inLabel = _inputLabels.FirstOrDefault(label => label.ContainsComponentID(cp.InputID));
            MatrixLabelVM outLabel = _outputLabels.FirstOrDefault(label => label.ContainsComponentID(cp.OutputID));
            if (inLabel == null || outLabel == null)
            {
                return;
            }

            CompositeCrosspointVM cpVM = GetCrosspointFromGrid(outLabel.Index, inLabel.Index, false);
            if (cpVM != null)
            {
                UpdateViewForCrosspointChange(cpVM);
            }

            if (_attenDlg != null)
            {
                ((SetAttenuation2DlgVM)_attenDlg.DataContext).StringAttenuation = cp.Attenuation;
                ((SetAttenuation2DlgVM)_attenDlg.DataContext).IsMute = cp.Mute;
            }
        }

        private void DisposeOfMatrix()
        {
            _inputLabels.Clear();
            _outputLabels.Clear();
            _visibleCrosspoints.Clear();
            RaisePropertyChanged("InputLabels");
            RaisePropertyChanged("OutputLabels");
        }

        #region Labels

        /// <summary>
        /// The labels: groups first (when shown), then the enabled channels and the processing
        /// block and fader resources that pass the filter, each sorted, with its Index its place.
        /// </summary>
        private bool GetFilteredLabels()
        {
            _vertSeparatorOffsets = new List<int>();
            _horizontalSeparatorOffsets = new List<int>();

            _matrixHasGroups = _physicalRoom.GetSubroomGroups(_subroomID, true).Count > 0;

            if (_miniMatrixMode)
            {
                AddMiniMatrixLabels();
            }
            else
            {
                if (_activeViewFilter.ShowGroups)
                {
                    foreach (ComponentGroup cGrp in _physicalRoom.GetSubroomGroups(_subroomID, true).Values)
                    {
                        if (cGrp.HasMembers() && cGrp.MemberIDs.Any(IsMemberOnCheckedDevice))
                            AddLabel(cGrp.RoutableType, () => new MatrixLabelVM(cGrp, cGrp.ID, this));
                    }
                }

                foreach (LogicalComponent logComp in _physicalRoom.GetLogicalComponentsForSubroom(_subroomID))
                {
                    if (logComp.IsEnabled && PassesFilter(logComp))
                        AddLabel(logComp.RoutableType, () => ChannelLabel(logComp));
                }

                AddResourceLabels(EModelResourceType.ProcBlock, ConcreteRoutableType.ProcBlk);
                AddResourceLabels(EModelResourceType.Fader, ConcreteRoutableType.Fader);
            }

            if (_inputLabels.Count == 0 && _outputLabels.Count == 0)
            {
                return false;
            }

            _inputLabels.Sort(SortByLabels);
            _outputLabels.Sort(SortByLabels);

            for (int i = 0; i < _inputLabels.Count; ++i)
                _inputLabels[i].Index = i;
            for (int i = 0; i < _outputLabels.Count; ++i)
                _outputLabels[i].Index = i;

            int inputGroups = _inputLabels.Count(label => label.IsGroupLabel);
            int outputGroups = _outputLabels.Count(label => label.IsGroupLabel);
            if (inputGroups > 0 && inputGroups < _inputLabels.Count)
                _horizontalSeparatorOffsets.Add(inputGroups);
            if (outputGroups > 0 && outputGroups < _outputLabels.Count)
                _vertSeparatorOffsets.Add(outputGroups);

            return true;
        }

        /// <summary>
        /// A mini matrix's labels: its input and output channels and groups, its device resources
        /// (as outputs too when asked) and its mixer block's entries on their sides.
        /// </summary>
        private void AddMiniMatrixLabels()
        {
            foreach (uint id in _miniMatrixInputChannelIDs)
                AddMiniMatrixChannel(id, _inputLabels);
            foreach (uint id in _miniMatrixOutputChannelIDs)
                AddMiniMatrixChannel(id, _outputLabels);
            foreach (uint id in _miniMatrixInputGroupIDs)
                AddMiniMatrixGroup(id, _inputLabels);
            foreach (uint id in _miniMatrixOutputGroupIDs)
                AddMiniMatrixGroup(id, _outputLabels);

            foreach (MixBlockEntry entry in _mixBlockEntries)
            {
                List<MatrixLabelVM> side = entry.InOut == MixBlockEntry.InOutEnum.Input ? _inputLabels : _outputLabels;
                if (entry.MixerBlockType == MixBlockEntry.MixBlockType.GROUP)
                    AddMiniMatrixGroup(entry.ID, side);
                else
                    AddMiniMatrixChannel(entry.ID, side);
            }

            foreach (uint id in _miniMatrixDeviceResourceIDs)
            {
                DeviceResource devResource = _physicalRoom.GetIRoutableObject(id) as DeviceResource;
                if (devResource == null)
                    continue;
                if (!_inputLabels.Any(label => label.RoutableComponentID == id))
                    _inputLabels.Add(ResourceLabel(devResource));
                if (_includeDevResourcesAsOutputs && !_outputLabels.Any(label => label.RoutableComponentID == id))
                    _outputLabels.Add(ResourceLabel(devResource));
            }
        }

        private void AddMiniMatrixChannel(uint id, List<MatrixLabelVM> side)
        {
            LogicalComponent logComp = _physicalRoom.GetLogicalComponent(id);
            if (logComp != null && logComp.IsEnabled && !side.Any(label => !label.IsGroupLabel && label.RoutableComponentID == id))
                side.Add(ChannelLabel(logComp));
        }

        private void AddMiniMatrixGroup(uint id, List<MatrixLabelVM> side)
        {
            ComponentGroup cGrp = _physicalRoom.GetComponentGroupByID(id);
            if (cGrp != null && cGrp.HasMembers() && !side.Any(label => label.IsGroupLabel && label.CompGroup.ID == id))
                side.Add(new MatrixLabelVM(cGrp, cGrp.ID, this));
        }

        private void AddResourceLabels(EModelResourceType resourceType, ConcreteRoutableType category)
        {
            if (!_activeViewFilter.RoutableFilter[category].IsAnyActive)
                return;

            foreach (DeviceResource devResource in _physicalRoom.GetDeviceResources(resourceType, _subroomID))
            {
                if (!IsDeviceChecked(devResource.IDofDevice))
                    continue;
                if (!_activeViewFilter.ShowGroupMembers && IsPartOfAGroup(devResource.ID, devResource.RoutableType))
                    continue;

                _inputLabels.Add(ResourceLabel(devResource));
                if (_includeDevResourcesAsOutputs)
                    _outputLabels.Add(ResourceLabel(devResource));
            }
        }

        private MatrixLabelVM ChannelLabel(LogicalComponent logComp)
        {
            string hwAddress = _kernel.GetObjectHardwareAddressStringByRoom(_physicalRoom.ID, logComp.ID, logComp.LogicalComponentType);
            return new MatrixLabelVM(logComp, hwAddress, _kernel.GetDevice(logComp.IDofDevice)?.OrderIndex ?? 0, logComp.Index, this);
        }

        private MatrixLabelVM ResourceLabel(DeviceResource devResource)
        {
            string hwAddress = devResource.Name + "\n" + _kernel.GetObjectHardwareAddressStringByRoom(_physicalRoom.ID, devResource.ID, devResource.DevResType);
            return new MatrixLabelVM(devResource, hwAddress, _kernel.GetDevice(devResource.IDofDevice)?.OrderIndex ?? 0, devResource.Index, this);
        }

        /// <summary>
        /// Puts a channel's or group's label on its side: a row, a column, or both for processing
        /// blocks, faders and mixer blocks.
        /// </summary>
        private void AddLabel(ERoutableType routableType, Func<MatrixLabelVM> createLabel)
        {
            bool isOutput = OutputRoutableTypes.Contains(routableType);
            bool isBoth = BothSidesRoutableTypes.Contains(routableType);

            if (!isOutput || isBoth)
                _inputLabels.Add(createLabel());
            if (isOutput || isBoth)
                _outputLabels.Add(createLabel());
        }

        /// <summary>
        /// A channel shows when its device is checked, its kind is active in the filter (kinds the
        /// filter doesn't list always are) and, with group members hidden, no group of its kind
        /// holds it.
        /// </summary>
        private bool PassesFilter(LogicalComponent logComp)
        {
            if (!IsDeviceChecked(logComp.IDofDevice))
                return false;

            if (!_activeViewFilter.ShowGroupMembers && IsPartOfAGroup(logComp.ID, logComp.RoutableType))
                return false;

            ConcreteRoutable category = _activeViewFilter.RoutableFilter.ConcreteTypes
                .FirstOrDefault(concrete => concrete.Routables.Any(routable => routable.Type == logComp.RoutableType));

            return category == null || category.ActiveRoutableTypes.Contains(logComp.RoutableType);
        }

        private bool IsMemberOnCheckedDevice(uint componentID)
        {
            LogicalComponent logComp = _physicalRoom.GetLogicalComponent(componentID);
            return logComp == null || IsDeviceChecked(logComp.IDofDevice);
        }

        private bool IsDeviceChecked(uint deviceID)
        {
            PCViewFilter.DeviceObj deviceObj;
            return !_activeViewFilter.DeviceObjsDictionary.TryGetValue(deviceID, out deviceObj) || deviceObj.DeviceIsChecked;
        }

        private bool IsPartOfAGroup(uint componentID, ERoutableType routableType)
        {
            return _physicalRoom.GetAllSubroomGroups(_subroomID)
                .Any(grp => grp.GetRoutableGroupType() == routableType && grp.ContainsComponentID(componentID));
        }

        /// <summary>
        /// Groups before channels, groups by name; channels by name or by device order and
        /// connector index, as the sort order says.
        /// </summary>
        private int SortByLabels(MatrixLabelVM x, MatrixLabelVM y)
        {
            if (x.IsGroupLabel != y.IsGroupLabel)
                return x.IsGroupLabel ? -1 : 1;

            if (x.IsGroupLabel || _matrixSortOrder == EChannelSortBy.Alphanumeric)
                return new NaturalComparer().Compare(x.Name, y.Name);

            if (x.DeviceOrderIndex == y.DeviceOrderIndex)
                return x.ConnectorIndex.CompareTo(y.ConnectorIndex);

            return x.DeviceOrderIndex.CompareTo(y.DeviceOrderIndex);
        }

        #endregion Labels

        #endregion Private Methods
    }
}
