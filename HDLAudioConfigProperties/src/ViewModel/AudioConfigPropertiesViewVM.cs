using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using Model;
using ViewModelSupport;
using static Common.Utahsystem;

namespace HDLAudioConfigProperties.ViewModel
{
    /// <summary>
    /// The Properties tab of an HDL (Huddle) room: one row for each of the subroom's groups,
    /// available channels and processing blocks, sorted by ChannelSortComparer by name.
    /// </summary>
    public class AudioConfigPropertiesViewVM : ViewModelBase
    {
        #region Fields

        private readonly Kernel _kernel;
        private List<AudioConfigResourceVM> _audioConfigResourceVMs = new List<AudioConfigResourceVM>();

        #endregion Fields

        #region Constructors

        public AudioConfigPropertiesViewVM(Kernel kernel, PhysicalRoom room, Subroom subroom)
        {
            _kernel = kernel;

            foreach (ComponentGroup group in room.GetSubroomGroups(subroom.ID).Values)
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(kernel, room.ID, (RoutableType)group.RoutableType,
                    group.ID, group.Name, true, group.ID, 0, 0));
            }

            foreach (LogicalComponent component in subroom.GetLogicalComponents(ELogicalComponentType.All).Where(c => c.IsAvailable))
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(kernel, room.ID, (RoutableType)component.RoutableType,
                    component.ID, component.Name, component.IsEnabled, 0, GetDeviceDisplayOrder(component.IDofDevice),
                    component.DeviceConnectorIndex, component.PlinkDeviceID, component.PhysicalComponentID));
            }

            foreach (DeviceResource resource in subroom.GetDeviceResources(EModelResourceType.ProcBlock))
            {
                _audioConfigResourceVMs.Add(new AudioConfigResourceVM(kernel, room.ID, RoutableType.HuddleProcBlock,
                    resource.ID, resource.Name, resource.IsEnabled, 0, GetDeviceDisplayOrder(resource.IDofDevice), resource.Index));
            }

            _audioConfigResourceVMs = _audioConfigResourceVMs.OrderBy(r => r, new ChannelSortComparer(EChannelSortBy.Alphanumeric)).ToList();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The rows, groups ahead of their kind's channels.
        /// </summary>
        public List<AudioConfigResourceVM> AudioConfigResourceVMs
        {
            get { return _audioConfigResourceVMs; }
        }

        #endregion Properties

        #region Methods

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
