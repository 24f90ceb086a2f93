using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using TNComponentGroupMgr.Properties;
using TNComponentGroupMgr.View;
using ViewModelSupport;
using static Common.Utahsystem;

namespace TNComponentGroupMgr.ViewModel
{
    /// <summary>
    /// The channel-group grid of one room: a row for each group of the shown kind (inputs, mixer
    /// blocks or outputs), a column for each of the room's components of that kind, and a cell
    /// for each pair. Clicks, label requests and the add, copy and Dante range dialogs become
    /// group edits on the room.
    /// </summary>
    public class ComponentGroupEditorVM2 : ViewModelBase
    {
        #region Types

        public enum EGroupMode
        {
            Inputs,
            Mixer,
            Outputs
        }

        public delegate void SelectedCrosspointChangedDelegate(int yIndex, int xIndex);

        public delegate void RefreshMatrixRequestDelegate();

        #endregion Types

        #region Fields

        private const int NO_CELL = -1;
        private const int MAX_GROUP_NAME_LENGTH = 64;

        /// <summary>
        /// The group kinds of each mode, in the order the add-group dialog offers them.
        /// </summary>
        private static readonly Dictionary<EGroupMode, ERoutableType[]> GroupKinds = new Dictionary<EGroupMode, ERoutableType[]>
        {
            { EGroupMode.Inputs, new[] { ERoutableType.Microphone, ERoutableType.StandardMicrophone, ERoutableType.Beamforming2Mic, ERoutableType.CTBeamFormingMicrophone,
                                         ERoutableType.CT2BeamFormingMicrophone, ERoutableType.DialogMicrophone, ERoutableType.DanteLineInput } },
            { EGroupMode.Mixer, new[] { ERoutableType.ProcBlock, ERoutableType.Fader } },
            { EGroupMode.Outputs, new[] { ERoutableType.Output, ERoutableType.SpeakerOutput, ERoutableType.DanteOutput, ERoutableType.CTSpeaker } }
        };

        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private EGroupMode _groupMode = EGroupMode.Inputs;

        private List<GroupLabelVM> _groupLabels = new List<GroupLabelVM>();
        private List<ComponentLabel> _componentLabels = new List<ComponentLabel>();
        private List<GroupCrosspointVM> _crosspoints = new List<GroupCrosspointVM>();
        private int _selectedX = NO_CELL;
        private int _selectedY = NO_CELL;

        private RelayCommand _addGroupCommand;
        private RelayCommand _copyGroupCommand;
        private RelayCommand _addDanteRangeCommand;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Edits the groups of the room in the active kernel.
        /// </summary>
        public ComponentGroupEditorVM2(IKernelManager kernelMgr, uint roomID)
        {
            _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            _physRoom = _kernel.GetPhysicalRoom(roomID);
            BuildGrid();
        }

        #endregion Constructor

        #region Events

        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

        public event RefreshMatrixRequestDelegate RefreshMatrixRequest;

        #endregion Events

        #region Properties

        public List<GroupLabelVM> GroupLabels => _groupLabels;

        public List<ComponentLabel> ComponentLabels => _componentLabels;

        public List<GroupCrosspointVM> Crosspoints => _crosspoints;

        public int GroupCount => _groupLabels.Count;

        public int ComponentCount => _componentLabels.Count;

        public EGroupMode GroupMode
        {
            get { return _groupMode; }
            set
            {
                if (_groupMode == value)
                    return;
                _groupMode = value;
                BuildGrid();
                RaisePropertyChanged("InputsSelected");
                RaisePropertyChanged("MixerSelected");
                RaisePropertyChanged("OutputsSelected");
            }
        }

        public bool InputsSelected
        {
            get { return _groupMode == EGroupMode.Inputs; }
            set { if (value) GroupMode = EGroupMode.Inputs; }
        }

        public bool MixerSelected
        {
            get { return _groupMode == EGroupMode.Mixer; }
            set { if (value) GroupMode = EGroupMode.Mixer; }
        }

        public bool OutputsSelected
        {
            get { return _groupMode == EGroupMode.Outputs; }
            set { if (value) GroupMode = EGroupMode.Outputs; }
        }

        public ICommand AddGroupCommand
        {
            get { return _addGroupCommand ?? (_addGroupCommand = new RelayCommand(param => AddGroup(), param => _componentLabels.Count > 0)); }
        }

        public ICommand CopyGroupCommand
        {
            get { return _copyGroupCommand ?? (_copyGroupCommand = new RelayCommand(param => CopyGroup(SelectedGroup), param => SelectedGroup != null)); }
        }

        /// <summary>
        /// Adds a range of Dante channels to the selected Dante group.
        /// </summary>
        public ICommand AddDanteRangeCommand
        {
            get
            {
                return _addDanteRangeCommand ?? (_addDanteRangeCommand = new RelayCommand(param => AddDanteRange(SelectedGroup),
                    param => SelectedGroup != null && DanteChannels(SelectedGroup).Any()));
            }
        }

        private ComponentGroup SelectedGroup
        {
            get { return _groupLabels.Where(l => l.IsSelected).Select(l => l.ComponentGroup).FirstOrDefault(); }
        }

        #endregion Properties

        #region Input handlers

        /// <summary>
        /// A left click on a cell selects it and adds its component to the group, or removes it if
        /// it is a member; a disabled cell is only selected.
        /// </summary>
        public void MouseUpHandler(bool isLeftButton, int x, int y)
        {
            GroupCrosspointVM crosspoint = GetCrosspoint(x, y);
            if (crosspoint == null)
                return;
            SelectCell(x, y);
            if (isLeftButton && crosspoint.GCPClickedCommand.CanExecute(null))
                crosspoint.GCPClickedCommand.Execute(null);
        }

        /// <summary>
        /// Dragging with the left button down moves the selection along.
        /// </summary>
        public void MouseMoveHandler(int x, int y, bool isCtrlButtonPressed)
        {
            if (GetCrosspoint(x, y) != null)
                SelectCell(x, y);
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
            if (GetCrosspoint(x, y) != null)
                SelectCell(x, y);
        }

        #endregion Input handlers

        #region Private functions

        /// <summary>
        /// Rebuilds the labels and cells for the room's groups and components of the shown kind. A
        /// component of the group's kind is Empty or Member; any other is Disabled.
        /// </summary>
        private void BuildGrid()
        {
            ERoutableType[] kinds = GroupKinds[_groupMode];
            List<IRoutable> components = _groupMode == EGroupMode.Mixer
                ? _physRoom.GetDeviceResources(EModelResourceType.ProcBlock | EModelResourceType.Fader).Cast<IRoutable>().ToList()
                : _physRoom.GetLogicalComponents().Where(c => kinds.Contains(c.RoutableType)).Cast<IRoutable>().ToList();
            _componentLabels = components.Select(c => new ComponentLabel(c, HardwareAddress(c))).ToList();

            foreach (GroupLabelVM label in _groupLabels)
                label.GroupActionRequest -= GroupActionRequestHandler;
            _groupLabels = _physRoom.GetAllComponentGroups().Values.Where(g => kinds.Contains(g.RoutableType)).OrderBy(g => g.Name)
                .Select(g => new GroupLabelVM(g, null)).ToList();

            _crosspoints = new List<GroupCrosspointVM>();
            for (int y = 0; y < _groupLabels.Count; y++)
            {
                ComponentGroup group = _groupLabels[y].ComponentGroup;
                _groupLabels[y].Index = y;
                _groupLabels[y].GroupActionRequest += GroupActionRequestHandler;
                for (int x = 0; x < components.Count; x++)
                {
                    var crosspoint = new GroupCrosspointVM(group, components[x].ID) { GridX = x, GridY = y };
                    if (group.ContainsComponentID(components[x].ID))
                        crosspoint.GCPType = GroupCrosspointVM.GroupCrosspointTypes.Member;
                    else if (ComponentKind(components[x]) == group.RoutableType)
                        crosspoint.GCPType = GroupCrosspointVM.GroupCrosspointTypes.Empty;
                    _crosspoints.Add(crosspoint);
                }
            }

            _selectedX = NO_CELL;
            _selectedY = NO_CELL;
            RaisePropertyChanged("GroupLabels");
            RaisePropertyChanged("ComponentLabels");
            RaisePropertyChanged("Crosspoints");
            RaisePropertyChanged("GroupCount");
            RaisePropertyChanged("ComponentCount");
            RefreshMatrixRequest?.Invoke();
        }

        /// <summary>
        /// A processing block or fader resource routes as plain audio, so its kind comes from its
        /// resource type.
        /// </summary>
        private static ERoutableType ComponentKind(IRoutable component)
        {
            var resource = component as DeviceResource;
            if (resource == null)
                return component.RoutableType;
            return resource.DevResType == EModelResourceType.ProcBlock ? ERoutableType.ProcBlock : ERoutableType.Fader;
        }

        private string HardwareAddress(IRoutable component)
        {
            var resource = component as DeviceResource;
            if (resource != null)
                return _kernel.GetObjectHardwareAddressStringByRoom(_physRoom.ID, resource.ID, resource.DevResType);
            return _kernel.GetObjectHardwareAddressStringByRoom(_physRoom.ID, component.ID, ((LogicalComponent)component).LogicalComponentType);
        }

        private GroupCrosspointVM GetCrosspoint(int x, int y)
        {
            return _crosspoints.FirstOrDefault(c => c.GridX == x && c.GridY == y);
        }

        private void SelectCell(int x, int y)
        {
            _selectedX = x;
            _selectedY = y;
            SelectedCrosspointChangedEvt?.Invoke(y, x);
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
                    _physRoom.DeleteComponentGroup(group.ID);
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

        /// <summary>
        /// Offers the kinds of the shown mode that the room has components of; the new group lies in
        /// the room's base partition.
        /// </summary>
        private void AddGroup()
        {
            List<ERoutableType> present = _componentLabels.Select(l => ComponentKind(l.Routable)).Distinct().ToList();
            AddCompGroupDlg.AddGroupType addGroupType = _groupMode == EGroupMode.Inputs ? AddCompGroupDlg.AddGroupType.input
                : _groupMode == EGroupMode.Outputs ? AddCompGroupDlg.AddGroupType.output : AddCompGroupDlg.AddGroupType.mixer;
            var dlg = new AddCompGroupDlg(addGroupType,
                DefaultGroupName(), _physRoom.GetComponentGroupNames(),
                present.Contains(ERoutableType.Microphone), present.Contains(ERoutableType.StandardMicrophone), present.Contains(ERoutableType.Beamforming2Mic),
                present.Contains(ERoutableType.DanteLineInput), present.Contains(ERoutableType.Output), present.Contains(ERoutableType.SpeakerOutput),
                present.Contains(ERoutableType.DanteOutput), present.Contains(ERoutableType.ProcBlock), present.Contains(ERoutableType.Fader),
                present.Contains(ERoutableType.DialogMicrophone), present.Contains(ERoutableType.CTBeamFormingMicrophone),
                present.Contains(ERoutableType.CT2BeamFormingMicrophone), present.Contains(ERoutableType.CTSpeaker))
            {
                Owner = Application.Current.MainWindow
            };
            if (dlg.ShowDialog() == true)
            {
                _physRoom.AddComponentGroup(dlg.ItemName, _physRoom.GetAllSubrooms().First(s => s.IsBaseSubroom).ID, (ERoutableType)dlg.GroupType);
                BuildGrid();
            }
        }

        private string DefaultGroupName()
        {
            List<string> names = _physRoom.GetComponentGroupNames();
            int number = 1;
            while (names.Contains(Resources.GroupBaseName + " " + number))
                number++;
            return Resources.GroupBaseName + " " + number;
        }

        private void CopyGroup(ComponentGroup group)
        {
            var dlg = new CreateGroupCopyDlg(_physRoom.GetComponentGroupNames()) { Owner = Application.Current.MainWindow };
            dlg.CreateGroupCopyReq += newName => _physRoom.CloneComponentGroup(group.Name, newName);
            dlg.ShowDialog();
            BuildGrid();
        }

        /// <summary>
        /// The room's Dante channels of the group's kind.
        /// </summary>
        private IEnumerable<LogicalComponent> DanteChannels(ComponentGroup group)
        {
            if (group.RoutableType != ERoutableType.DanteLineInput && group.RoutableType != ERoutableType.DanteOutput)
                return Enumerable.Empty<LogicalComponent>();
            return _physRoom.GetLogicalComponents().Where(c => c.RoutableType == group.RoutableType);
        }

        /// <summary>
        /// Adds the device's (or the cards') Dante channels whose numbers lie in the chosen range.
        /// </summary>
        private void AddDanteRange(ComponentGroup group)
        {
            List<LogicalComponent> channels = DanteChannels(group).ToList();
            var dlg = new AddDanteRangeDlg(channels.Max(c => c.DanteIndex), channels.Any(c => c.CardID != 0)) { Owner = Application.Current.MainWindow };
            if (dlg.ShowDialog() == true)
            {
                foreach (LogicalComponent channel in channels.Where(c => (c.CardID == 0) == dlg.DeviceDanteChannelsSelected &&
                                                                         c.DanteIndex >= dlg.StartRange && c.DanteIndex <= dlg.EndRange))
                    group.AddComponent(channel.ID);
                BuildGrid();
            }
        }

        #endregion Private functions

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (GroupLabelVM label in _groupLabels)
                    label.GroupActionRequest -= GroupActionRequestHandler;
            }
            base.Dispose(disposing);
        }
    }
}
