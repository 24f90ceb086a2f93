namespace TNGatingGroups.ViewModel
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using Common.Interfaces;
    using Model;
    using RmrProtocol_V10;
    using TNGatingGroups.View;
    using ViewModelSupport;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    /// <summary>
    /// View model of the gating-group panel: the subroom's gating groups in one audio configuration
    /// or preset, the microphones of the selected group, and adding microphones to it. Each mic
    /// added goes into the config's GatingGroupProps and, as a CGatingGroupMembership, to the
    /// command consumer.
    /// </summary>
    public class GatingGroupsPropsVM : ViewModelBase
    {
        private readonly ICommandConsumer _commandConsumer;
        private readonly PhysicalRoom _physRoom;
        private readonly bool _isPreset;
        private uint _subroomID;
        private Config _config;
        private GatingGroup _selectedGatingGroup;

        /// <summary>
        /// With isPreset, a Preset lists only the gating groups it includes; any other config lists
        /// every gating group of the subroom.
        /// </summary>
        public GatingGroupsPropsVM(Kernel kernel, ICommandConsumer commandConsumer, PhysicalRoom physRoom, uint subroomID, Config config, bool isPreset)
        {
            _commandConsumer = commandConsumer;
            _physRoom = physRoom;
            _isPreset = isPreset;
            UpdateTarget(subroomID, config);
        }

        #region Public Properties

        public List<GatingGroup> GatingGroups { get; private set; }

        /// <summary>
        /// Mics can be added (EditMode MULTI_MIC_SELECT) only while a gating group is selected.
        /// </summary>
        public GatingGroup SelectedGatingGroup
        {
            get { return _selectedGatingGroup; }
            set
            {
                _selectedGatingGroup = value;
                EditMode = value == null ? EEditMode.Normal : EEditMode.MULTI_MIC_SELECT;
                RaisePropertyChanged("SelectedGatingGroup");
                RaisePropertyChanged("EditMode");
                RaisePropertyChanged("MemberMics");
            }
        }

        public EEditMode EditMode { get; private set; }

        /// <summary>
        /// The microphones of the selected gating group in this config.
        /// </summary>
        public List<LogicalComponent> MemberMics
        {
            get
            {
                GatingGroupProps props = SelectedGatingGroupProps();
                if (props == null)
                {
                    return new List<LogicalComponent>();
                }
                return props.MemberMicIDs.Select(id => _physRoom.GetLogicalComponent(id)).Where(mic => mic != null).ToList();
            }
        }

        /// <summary>
        /// The subroom's microphones that this config holds and that no gating group of it holds
        /// yet: a mic belongs to one gating group at most.
        /// </summary>
        public ObservableCollection<DisplayMics> AvailableMics
        {
            get { return new ObservableCollection<DisplayMics>(AvailableMicComponents().Select(mic => new DisplayMics { Name = mic.Name })); }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Opens the add-mics dialog over the available mics; the ones chosen join the selected
        /// gating group.
        /// </summary>
        public void AddMicsCommandHandler()
        {
            var addMicsDlg = new AddMicsDlg(AvailableMics) { Owner = Application.Current?.MainWindow };
            addMicsDlg.AddMicsReq += AddMics;
            addMicsDlg.ShowDialog();
        }

        /// <summary>
        /// Adds the named mics to the selected gating group and sends one membership command for
        /// each. A name that is no available mic is passed over.
        /// </summary>
        public void AddMics(List<string> selectedMicNames)
        {
            GatingGroupProps props = SelectedGatingGroupProps();
            if (props == null)
            {
                return;
            }

            foreach (LogicalComponent mic in AvailableMicComponents().Where(mic => selectedMicNames.Contains(mic.Name)).ToList())
            {
                props.AddMicrophone(mic.ID);
                if (_commandConsumer != null)
                {
                    var gatingGroupMembershipCmd = new CGatingGroupMembership
                    {
                        GroupID = _selectedGatingGroup.ID,
                        LocationID = _config.GetPropertyObject(mic.ID).LocationID,
                        AddToList = true
                    };
                    _commandConsumer.SendCommand(gatingGroupMembershipCmd.GetPacketData());
                }
            }
            RaisePropertyChanged("MemberMics");
        }

        /// <summary>
        /// Shows the gating groups of another subroom or config, keeping the selected group where
        /// it is still listed.
        /// </summary>
        public void UpdateTargetNow(Subroom subroom, Config config)
        {
            UpdateTarget(subroom.ID, config);
        }

        #endregion Public Methods

        #region Private Methods

        private void UpdateTarget(uint subroomID, Config config)
        {
            _subroomID = subroomID;
            _config = config;
            Preset preset = _isPreset ? config as Preset : null;
            GatingGroups = _physRoom.GetGatingGroupsForSubroom(subroomID)
                .Where(group => preset == null || preset.PresetIncludesItem(Preset.PresetIncludeType.GatingGroup, group.ID))
                .OrderBy(group => group.Name)
                .ToList();
            RaisePropertyChanged("GatingGroups");
            SelectedGatingGroup = GatingGroups.FirstOrDefault(group => group == _selectedGatingGroup) ?? GatingGroups.FirstOrDefault();
        }

        private GatingGroupProps SelectedGatingGroupProps()
        {
            return _selectedGatingGroup == null ? null : _config.GetGatingGroupPropObj(_selectedGatingGroup.ID);
        }

        private List<LogicalComponent> AvailableMicComponents()
        {
            List<uint> reservedMicIDs = _config.ReservedGatingGroupMicIDs();
            return _physRoom.GetLogicalComponentsForSubroom(_subroomID)
                .Where(mic => mic.RoutableType == ERoutableType.Microphone && !reservedMicIDs.Contains(mic.ID) && _config.GetPropertyObject(mic.ID) != null)
                .ToList();
        }

        #endregion Private Methods
    }
}
