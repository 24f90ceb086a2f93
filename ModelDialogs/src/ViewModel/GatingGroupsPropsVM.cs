namespace ModelDialogs.ViewModel
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Enumerations;
    using Common.Interfaces;
    using Model;
    using Model.Interfaces;
    using RmrProtocol_V10;
    using ViewModelSupport;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    /// <summary>
    /// The gating groups of one room's subroom in one configuration, as the gating-group dialog and
    /// the camera truth matrix show them: the groups, the selected one's mics and its properties,
    /// and the truth-table commands sent while live or recording. In Runtime it reads the running
    /// system's kernel, else the active one.
    /// </summary>
    public class GatingGroupsPropsVM : ViewModelBase, INavigate
    {
        private PhysicalRoom _physRoom;
        private uint _subroomID;
        private Config _config;
        private GatingGroup _selectedGatingGroup;

        public GatingGroupsPropsVM(IKernelManager kernelMgr, ICommandConsumer commandConsumer, uint physRoomID, uint subroomID, uint configID, EEditMode editMode, EActiveProduct activeProduct)
        {
            KernelManager = kernelMgr;
            CommandConsumer = commandConsumer;
            EditMode = editMode;
            ActiveProduct = activeProduct;
            Kernel = editMode == EEditMode.Runtime ? kernelMgr.RunningValuesWrapper.TheKernel : kernelMgr.ActiveKernelWrapper.TheKernel;
            UpdateTarget(Kernel.GetPhysicalRoom(physRoomID), subroomID, configID);
        }

        #region Public Properties

        public IKernelManager KernelManager { get; }

        public ICommandConsumer CommandConsumer { get; }

        public EEditMode EditMode { get; }

        public EActiveProduct ActiveProduct { get; }

        public Kernel Kernel { get; }

        public Config Config => _config;

        public List<GatingGroup> GatingGroups { get; private set; }

        public GatingGroup SelectedGatingGroup
        {
            get { return _selectedGatingGroup; }
            set
            {
                _selectedGatingGroup = value;
                RaisePropertyChanged("SelectedGatingGroup");
                RaisePropertyChanged("ActivePropObject");
                RaisePropertyChanged("MemberMics");
            }
        }

        /// <summary>
        /// The selected gating group's properties in this configuration, or null.
        /// </summary>
        public GatingGroupProps ActivePropObject
        {
            get { return _selectedGatingGroup == null || _config == null ? null : _config.GetGatingGroupPropObj(_selectedGatingGroup.ID); }
        }

        /// <summary>
        /// The microphones of the selected gating group.
        /// </summary>
        public List<LogicalComponent> MemberMics
        {
            get
            {
                GatingGroupProps props = ActivePropObject;
                if (props == null)
                {
                    return new List<LogicalComponent>();
                }
                return props.MemberMicIDs.Select(id => _physRoom.GetLogicalComponent(id)).Where(mic => mic != null).ToList();
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Shows the gating groups of another subroom or configuration, keeping the selected group
        /// where it is still listed.
        /// </summary>
        public void UpdateTarget(PhysicalRoom physRoom, uint subroomID, uint configID)
        {
            _physRoom = physRoom;
            _subroomID = subroomID;
            _config = physRoom.GetSubroom(subroomID)?.GetAudioConfiguration(configID);
            GatingGroups = physRoom.GetGatingGroupsForSubroom(subroomID).OrderBy(group => group.Name).ToList();
            RaisePropertyChanged("GatingGroups");
            SelectedGatingGroup = GatingGroups.FirstOrDefault(group => group.ID == _selectedGatingGroup?.ID) ?? GatingGroups.FirstOrDefault();
        }

        /// <summary>
        /// Gating_SpecifyGroup selects the gating group whose ID the payload gives.
        /// </summary>
        public void NavigateTo(ViewType viewType, params object[] payload)
        {
            if (viewType == ViewType.Gating_SpecifyGroup && payload != null && payload.Length > 0 && payload[0] is uint gatingGroupID)
            {
                GatingGroup group = GatingGroups.FirstOrDefault(x => x.ID == gatingGroupID);
                if (group != null)
                {
                    SelectedGatingGroup = group;
                }
            }
        }

        /// <summary>
        /// Tells the running system of a truth configuration's state in this configuration.
        /// </summary>
        public void SendTruthTableCmd(TruthConfig truthConfig)
        {
            SendTruthTableCmd(_config, truthConfig, EditMode, CommandConsumer);
        }

        /// <summary>
        /// Sends the truth configuration as a CCameraTruthTableCmd naming its configuration, only
        /// while live or recording, as the channel wrappers send theirs.
        /// </summary>
        internal static void SendTruthTableCmd(Config config, TruthConfig truthConfig, EEditMode editMode, ICommandConsumer commandConsumer)
        {
            if (commandConsumer == null || (editMode != EEditMode.Runtime && editMode != EEditMode.MacroRecord))
            {
                return;
            }
            var command = new CCameraTruthTableCmd
            {
                ConfigName = config.Name,
                TruthConfig = new CTruthConfig
                {
                    TruthConfigState = (byte)truthConfig.TruthConfigState,
                    CameraPresetLocationID = truthConfig.CameraPresetLocationID,
                    ControllerLocationID = truthConfig.ControllerLocationID
                }
            };
            commandConsumer.SendCommand(command.GetPacketData());
        }

        #endregion Public Methods
    }
}
