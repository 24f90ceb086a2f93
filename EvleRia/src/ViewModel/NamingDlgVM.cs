using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Model;
using ViewModelSupport;
using Common;
using EvleRia.Enumerations;

namespace EvleRia.ViewModel
{
    /// <summary>
    /// The naming dialog: every room's channels with their names on one bus; OK renames, through
    /// the kernel, each channel whose name was edited.
    /// </summary>
    public class NamingDlgVM : ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly bool _isSecondaryName;

        /// <summary>
        /// One channel's row: its room, the name it has and the name being edited.
        /// </summary>
        public class ChannelName : ViewModelBase
        {
            public ChannelName(PhysicalRoom room, PhysicalComponent component, string name)
            {
                Room = room;
                Component = component;
                OriginalName = name;
                Name = name;
            }

            public PhysicalRoom Room { get; }
            public PhysicalComponent Component { get; }
            public string RoomName { get { return Room.Name; } }
            public string OriginalName { get; }
            public string Name { get; set; }
        }

        public NamingDlgVM(Kernel kernel, uint nameBus)
        {
            _kernel = kernel;
            _isSecondaryName = nameBus != (uint)EChannelNameBus.Facility;
            Channels = new ObservableCollection<ChannelName>(
                kernel.GetPhysicalRoomList().SelectMany(room => room.GetAllPhysicalComponents()
                    .Select(c => new ChannelName(room, c, _isSecondaryName ? c.SecondaryName : c.Name))));
        }

        public ObservableCollection<ChannelName> Channels { get; }

        private RelayCommand _okCommand;
        public ICommand OkCommand
        {
            get
            {
                if (_okCommand == null)
                    _okCommand = new RelayCommand(param => ApplyNames(), param => true);
                return _okCommand;
            }
        }

        /// <summary>
        /// Renames each edited channel; a name the room refuses keeps the channel's old name.
        /// </summary>
        public void ApplyNames()
        {
            foreach (ChannelName row in Channels.Where(r => r.Name != r.OriginalName))
            {
                _kernel.RenameNameableObject(row.Room, row.Component, row.Name, _isSecondaryName);
            }
        }
    }
}
