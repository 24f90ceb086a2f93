using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.Enumerations;
using Common.Interfaces;
using Model;
using RoomRWrappers.Interfaces;
using ViewModelSupport;
using static Common.Utahsystem;

namespace TNAudioConfigProperties.ViewModel
{
    /// <summary>
    /// The Properties tab of a TN audio configuration: one row for each of the subroom's groups,
    /// channels, processing blocks and faders, sorted by ChannelSortComparer.
    /// </summary>
    public class AudioConfigPropertiesViewVM : ViewModelBase
    {
        #region Fields

        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private Subroom _subroom;
        private AudioConfiguration _audioConfiguration;

        private readonly List<AudioConfigResourceVM> _audioConfigResourceVMs = new List<AudioConfigResourceVM>();
        private EChannelSortBy _channelSortOrder = EChannelSortBy.Alphanumeric;
        private bool _hasAudioConfig;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Finds the room, subroom and configuration by their IDs; editMode is an EEditMode value.
        /// </summary>
        public AudioConfigPropertiesViewVM(ICommandConsumer commMgr, Kernel kernel, uint roomID, uint subroomID, uint configID, uint editMode)
            : this(kernel, kernel.GetPhysicalRoom(roomID), kernel.GetPhysicalRoom(roomID).GetSubroom(subroomID),
                   kernel.GetPhysicalRoom(roomID).GetSubroom(subroomID).GetAudioConfigurationByID(configID), (EEditMode)editMode, commMgr)
        {
        }

        /// <summary>
        /// The rows only name the resources; the command consumer is the one the channels' property
        /// panels send their edits through.
        /// </summary>
        public AudioConfigPropertiesViewVM(Kernel kernel, PhysicalRoom room, Subroom subroom, AudioConfiguration config, EEditMode editMode, ICommandConsumer commMgr)
        {
            _kernel = kernel;
            _physRoom = room;
            EditMode = editMode;
            UpdateTarget(subroom, config);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// A new collection sorted by ChannelSortOrder on every read.
        /// </summary>
        public ObservableCollection<AudioConfigResourceVM> AudioConfigResourceVMs
        {
            get { return new ObservableCollection<AudioConfigResourceVM>(_audioConfigResourceVMs.OrderBy(r => r, new ChannelSortComparer(_channelSortOrder))); }
        }

        public EChannelSortBy ChannelSortOrder
        {
            get { return _channelSortOrder; }
            set
            {
                _channelSortOrder = value;
                RaisePropertyChanged("ChannelSortOrder");
                RaisePropertyChanged("AudioConfigResourceVMs");
            }
        }

        public EEditMode EditMode { get; private set; }

        /// <summary>
        /// False shows the "no audio config" message in place of the list.
        /// </summary>
        public bool HasAudioConfig
        {
            get { return _hasAudioConfig; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Rebuilds the rows for the given subroom and configuration; without either, the list is
        /// emptied and the "no audio config" message shows instead.
        /// </summary>
        public void UpdateTarget(Subroom subroom, AudioConfiguration audioConfig)
        {
            _subroom = subroom;
            _audioConfiguration = audioConfig;
            _audioConfigResourceVMs.Clear();
            _hasAudioConfig = _subroom != null && _audioConfiguration != null;
            if (_hasAudioConfig)
                InitializeAudioConfigResources();
            RaisePropertyChanged("AudioConfigResourceVMs");
            RaisePropertyChanged("HasAudioConfig");
        }

        /// <summary>
        /// Groups whose members all lie in the subroom, its available logical components, then its
        /// processing blocks and faders.
        /// </summary>
        private void InitializeAudioConfigResources()
        {
            foreach (ComponentGroup group in _physRoom.GetSubroomGroups(_subroom.ID).Values)
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, (RoutableType)group.RoutableType,
                    group.ID, group.Name, true, group.ID, 0, 0));
            }

            foreach (LogicalComponent component in _subroom.GetLogicalComponents(ELogicalComponentType.All).Where(c => c.IsAvailable))
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, (RoutableType)component.RoutableType,
                    component.ID, component.Name, component.IsEnabled, 0, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID, component.PhysicalComponentID));
            }

            foreach (DeviceResource resource in _subroom.GetDeviceResources(EModelResourceType.ProcBlock))
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, RoutableType.ProcBlock,
                    resource.ID, resource.Name, resource.IsEnabled, 0, GetDeviceDisplayOrder(resource.IDofDevice), resource.Index));
            }

            foreach (DeviceResource resource in _subroom.GetDeviceResources(EModelResourceType.Fader))
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(_kernel, _physRoom.ID, RoutableType.Fader,
                    resource.ID, resource.Name, resource.IsEnabled, 0, GetDeviceDisplayOrder(resource.IDofDevice), resource.Index));
            }
        }

        /// <summary>
        /// The device's place in the kernel's stack order.
        /// </summary>
        private int GetDeviceDisplayOrder(uint deviceID)
        {
            return _kernel.GetAllDevicesByStackOrder().FindIndex(d => d.ID == deviceID);
        }

        #endregion Methods
    }
}
