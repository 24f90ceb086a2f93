using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Utilities;

namespace TNSystemView.ViewModel
{
    /// <summary>
    /// ViewModel for the Channel tab in the resources tab view: the room's channels with their
    /// names, which are edited in place.
    /// </summary>
    public class ChannelVM : ViewModelSupport.ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private List<ChannelInfoObj> _channels;

        public ChannelVM(Kernel kernel, uint physRoomID)
        {
            _kernel = kernel;
            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            // This subscription must be undone through PrepareToDispose, or the room keeps this
            // view model alive.
            _physRoom.PhysicalComponentRenamed += physRoom_PhysicalComponentRenamedHandler;
            LoadChannelObjectList();
        }

        public void PrepareToDispose()
        {
            _physRoom.PhysicalComponentRenamed -= physRoom_PhysicalComponentRenamedHandler;
        }

        /// <summary>
        /// The room's channels, by device and then by name.
        /// </summary>
        public List<ChannelInfoObj> Channels
        {
            get { return _channels; }
        }

        private void LoadChannelObjectList()
        {
            _channels = _physRoom.GetAllPhysicalComponents()
                .Select(physComp => new ChannelInfoObj(_kernel, _physRoom, physComp))
                .OrderBy(channel => channel.DeviceName).ThenBy(channel => channel.Name)
                .ToList();
        }

        /// <summary>
        /// A rename made here or elsewhere in the room reorders the list.
        /// </summary>
        private void physRoom_PhysicalComponentRenamedHandler(string oldPhysicalComponentName, string newPhysicalComponentName)
        {
            LoadChannelObjectList();
            RaisePropertyChanged("Channels");
        }

        /// <summary>
        /// Holds data to assist View in displaying a channel with its names.
        /// </summary>
        public class ChannelInfoObj
        {
            private readonly PhysicalComponent _physComp;
            private readonly PhysicalRoom _physRoom;
            private readonly Kernel _kernel;

            public ChannelInfoObj(Kernel kernel, PhysicalRoom physRoom, PhysicalComponent physComp)
            {
                _kernel = kernel;
                _physRoom = physRoom;
                _physComp = physComp;
            }

            public string DeviceName
            {
                get { return _kernel.GetDeviceName(_physComp.IDofDevice); }
            }

            public string Name
            {
                get { return _physComp.Name; }
                set
                {
                    // A blank, invalid or taken name (any of the kernel's object names) is
                    // ignored, so the channel keeps its old name.
                    if (ModelUtils.ValidateName(_kernel.GetAllObjectNames(), _physComp.Name, value) != ModelUtils.EValidateNameResults.Success) return;
                    // Renaming goes through the room so that its PhysicalComponentRenamed event
                    // fires and listeners update.
                    _physRoom.RenamePhysicalComponent(_physComp.ID, value, false);
                }
            }
        }
    }
}
