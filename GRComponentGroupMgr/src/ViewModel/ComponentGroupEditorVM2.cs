using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using GRComponentGroupMgr.Properties;
using GRComponentGroupMgr.View;
using GRModelWrappers.Interfaces;
using Model;
using RmrProtocol_V10;
using ViewModelSupport;
using static Common.Utahsystem;

namespace GRComponentGroupMgr.ViewModel
{
    /// <summary>
    /// The channel-group grid of the GR room: a row for each input or output group, a column for
    /// each of the room's channels of that direction, and a cell for each pair. Clicks, label
    /// requests and the add-group dialog become group edits on the room.
    /// </summary>
    public class ComponentGroupEditorVM2 : ViewModelBase
    {
        #region Types

        public delegate void SelectedCrosspointChangedDelegate(int yIndex, int xIndex);

        public delegate void RefreshMatrixRequestDelegate();

        #endregion Types

        #region Fields

        private const int NO_CELL = -1;
        private const int MAX_GROUP_NAME_LENGTH = 64;

        /// <summary>
        /// A group takes the kind of its members: microphones or Dante line inputs, speaker
        /// outputs or Dante outputs. A channel's kind is read from its logical type, whose name
        /// several kinds share.
        /// </summary>
        private static readonly Dictionary<ERoutableType, ELogicalComponentType> InputKinds = new Dictionary<ERoutableType, ELogicalComponentType>
        {
            { ERoutableType.BasicMicrophone, ELogicalComponentType.BasicMicrophone },
            { ERoutableType.DanteLineInput, ELogicalComponentType.DanteLineInput }
        };
        private static readonly Dictionary<ERoutableType, ELogicalComponentType> OutputKinds = new Dictionary<ERoutableType, ELogicalComponentType>
        {
            { ERoutableType.OutputGR, ELogicalComponentType.OutputGR },
            { ERoutableType.DanteOutput, ELogicalComponentType.DanteOutput }
        };

        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private readonly IGRKernelWrapper _kernelWrapper;
        private bool _showInputs = true;

        private List<GroupLabelVM> _groupLabels = new List<GroupLabelVM>();
        private List<LogicalComponent> _components = new List<LogicalComponent>();
        private List<GroupCrosspointVM> _crosspoints = new List<GroupCrosspointVM>();
        private int _selectedX = NO_CELL;
        private int _selectedY = NO_CELL;

        private RelayCommand _addGroupCommand;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Edits the groups of the room; the grid is rebuilt when the unit's Dante channel names
        /// have been applied.
        /// </summary>
        public ComponentGroupEditorVM2(Kernel kernel, uint physRoomID, IGRKernelWrapper kernelWrapper)
        {
            _kernel = kernel;
            _physRoom = kernel.GetPhysicalRoom(physRoomID);
            _kernelWrapper = kernelWrapper;
            _kernelWrapper.DanteChannelNamesConsumedEvt += BuildGrid;
            BuildGrid();
        }

        #endregion Constructor

        #region Events

        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

        public event RefreshMatrixRequestDelegate RefreshMatrixRequest;

        #endregion Events

        #region Properties

        public List<GroupLabelVM> GroupLabels => _groupLabels;

        public List<LogicalComponent> Components => _components;

        public List<GroupCrosspointVM> Crosspoints => _crosspoints;

        public int GroupCount => _groupLabels.Count;

        public int ComponentCount => _components.Count;

        public bool InputsSelected
        {
            get { return _showInputs; }
            set
            {
                if (_showInputs == value)
                    return;
                _showInputs = value;
                BuildGrid();
                RaisePropertyChanged("InputsSelected");
                RaisePropertyChanged("OutputsSelected");
            }
        }

        public bool OutputsSelected
        {
            get { return !_showInputs; }
            set { InputsSelected = !value; }
        }

        public ICommand AddGroupCommand
        {
            get { return _addGroupCommand ?? (_addGroupCommand = new RelayCommand(param => AddGroup(), param => true)); }
        }

        #endregion Properties

        #region Input handlers

        /// <summary>
        /// A left click on a cell selects it and adds its channel to the group, or removes it if it
        /// is a member; a disabled cell is only selected.
        /// </summary>
        public void MouseUpHandler(bool isLeftButton, int x, int y)
        {
            GroupCrosspointVM crosspoint = _crosspoints.FirstOrDefault(c => c.GridX == x && c.GridY == y);
            if (crosspoint == null)
                return;
            _selectedX = x;
            _selectedY = y;
            SelectedCrosspointChangedEvt?.Invoke(y, x);
            if (isLeftButton && crosspoint.GCPClickedCommand.CanExecute(null))
                crosspoint.GCPClickedCommand.Execute(null);
        }

        /// <summary>
        /// Every cell is built at once, so the visible range changes nothing.
        /// </summary>
        public void ScrollChangedHandler(int leftX, int topY, int rightX, int bottomY)
        {
        }

        /// <summary>
        /// Space clicks the selected cell.
        /// </summary>
        public void KeyUpEvtHandler(Key keyPressed, bool shiftKeyDown)
        {
            if (keyPressed == Key.Space)
                MouseUpHandler(true, _selectedX, _selectedY);
        }

        /// <summary>
        /// The arrow keys move the selection, staying inside the grid.
        /// </summary>
        public void KeyDownEvtHandler(Key keyPressed, bool shiftKeyDown)
        {
            int x = _selectedX == NO_CELL ? 0 : _selectedX;
            int y = _selectedY == NO_CELL ? 0 : _selectedY;
            switch (keyPressed)
            {
                case Key.Left: x--; break;
                case Key.Right: x++; break;
                case Key.Up: y--; break;
                case Key.Down: y++; break;
                default: return;
            }
            if (x >= 0 && x < ComponentCount && y >= 0 && y < GroupCount)
                MouseUpHandler(false, x, y);
        }

        #endregion Input handlers

        #region Private functions

        /// <summary>
        /// Rebuilds the labels and cells for the room's groups and channels of the shown direction.
        /// A channel of the group's kind is Empty or Member; any other is Disabled.
        /// </summary>
        private void BuildGrid()
        {
            Dictionary<ERoutableType, ELogicalComponentType> kinds = _showInputs ? InputKinds : OutputKinds;
            _components = _physRoom.GetLogicalComponents().Where(c => kinds.ContainsValue(c.LogicalComponentType)).ToList();

            foreach (GroupLabelVM label in _groupLabels)
                label.GroupActionRequest -= GroupActionRequestHandler;
            _groupLabels = _physRoom.GetAllComponentGroups().Values.Where(g => kinds.ContainsKey(g.RoutableType)).OrderBy(g => g.Name)
                .Select(g => new GroupLabelVM(g, null)).ToList();

            _crosspoints = new List<GroupCrosspointVM>();
            for (int y = 0; y < _groupLabels.Count; y++)
            {
                ComponentGroup group = _groupLabels[y].ComponentGroup;
                _groupLabels[y].Index = y;
                _groupLabels[y].GroupActionRequest += GroupActionRequestHandler;
                for (int x = 0; x < _components.Count; x++)
                {
                    LogicalComponent component = _components[x];
                    var crosspoint = new GroupCrosspointVM(group, component.ID, component.CardID, component.DanteIndex) { GridX = x, GridY = y };
                    if (group.ContainsComponentID(component.ID))
                        crosspoint.GCPType = GroupCrosspointVM.GroupCrosspointTypes.Member;
                    else if (component.LogicalComponentType == kinds[group.RoutableType])
                        crosspoint.GCPType = GroupCrosspointVM.GroupCrosspointTypes.Empty;
                    _crosspoints.Add(crosspoint);
                }
            }

            _selectedX = NO_CELL;
            _selectedY = NO_CELL;
            RaisePropertyChanged("GroupLabels");
            RaisePropertyChanged("Components");
            RaisePropertyChanged("Crosspoints");
            RefreshMatrixRequest?.Invoke();
        }

        /// <summary>
        /// Carries out a label's request on the group of its row.
        /// </summary>
        private void GroupActionRequestHandler(int index, GroupLabelVM.GroupAction gaType)
        {
            ComponentGroup group = _groupLabels[index].ComponentGroup;
            switch (gaType)
            {
                case GroupLabelVM.GroupAction.AddAllComponents:
                    foreach (GroupCrosspointVM crosspoint in _crosspoints.Where(c => c.GridY == index))
                        crosspoint.AddAvailableComponent();
                    break;
                case GroupLabelVM.GroupAction.RemoveAllComponents:
                    foreach (GroupCrosspointVM crosspoint in _crosspoints.Where(c => c.GridY == index))
                        crosspoint.RemoveComponent();
                    break;
                case GroupLabelVM.GroupAction.RenameGroup:
                    RenameGroup(group);
                    break;
                case GroupLabelVM.GroupAction.DeleteGroup:
                    DeleteGroup(group);
                    break;
            }
            BuildGrid();
        }

        private void RenameGroup(ComponentGroup group)
        {
            var dlg = new AddRenameItmDlg(AddRenameItmDlg.ItemChangeType.Rename, group.Name, _physRoom.GetComponentGroupNames(), MAX_GROUP_NAME_LENGTH, Resources.Group)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.AddRenameItemReq += (changeType, oldName, newName) => _kernel.RenameNameableObject(_physRoom, group, newName, false);
            dlg.ShowDialog();
        }

        private void DeleteGroup(ComponentGroup group)
        {
            if (C1MessageBox.Show(string.Format(Resources.ComponentGroupEditorVMDeleteGrpStr, group.Name), Resources.ComponentGroupEditorVMDeleteGrpDlgTitle,
                                  MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                _physRoom.DeleteComponentGroup(group.ID);
        }

        /// <summary>
        /// The new group of the shown direction lies in the room's base partition.
        /// </summary>
        private void AddGroup()
        {
            var dlg = new AddCompGroupDlg(_showInputs, _physRoom.GetComponentGroupNames()) { Owner = Application.Current.MainWindow };
            if (dlg.ShowDialog() == true)
            {
                _physRoom.AddComponentGroup(dlg.ItemName, _physRoom.GetAllSubrooms().First(s => s.IsBaseSubroom).ID, dlg.GroupType);
                BuildGrid();
            }
        }

        #endregion Private functions

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _kernelWrapper.DanteChannelNamesConsumedEvt -= BuildGrid;
                foreach (GroupLabelVM label in _groupLabels)
                    label.GroupActionRequest -= GroupActionRequestHandler;
            }
            base.Dispose(disposing);
        }
    }
}
