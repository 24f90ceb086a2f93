using System.Linq;
using Model;
using RmrProtocol_V10;
using TNSystemView.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNSystemView
{
    /// <summary>
    /// The GPIO pin selector over a kernel's free pins, as TNSystemViewViewModel's allocation dialog uses it, and the
    /// channel tab's list. The dialog, the tab and their grids are WPF and are followed through the
    /// code.
    /// </summary>
    public class GPIOPinSelectorVMTests
    {
        private const uint SubroomID = 10001;

        [Fact]
        public void SelectsClearsNamesTheUnnamedAndAllocatesTheSelectedPins()
        {
            var kernel = new Kernel(true);
            var cRoom = new CPhysicalRoom
            {
                ID = Kernel.SYSTEM_ROOM_ID,
                Name = "System",
                IsSystemRoom = true,
                Subrooms = new[] { new CSubroom { ID = SubroomID, Name = "Room", IsBaseSubroom = true } },
                PhysicalComponents = new CPhysicalComponent[0],
                LogicalComponents = new CLogicalComponent[0],
                NextRoutableID = 100
            };
            Assert.True(kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom }));
            PhysicalRoom room = kernel.GetSystemRoom();
            uint first = kernel.AddGPIOPin(0, "A", 1, EGPIOPinType.Control, "");
            uint taken = kernel.AddGPIOPin(0, "A", 2, EGPIOPinType.Control, "GP_001");
            uint second = kernel.AddGPIOPin(0, "A", 3, EGPIOPinType.Status, "");
            uint third = kernel.AddGPIOPin(0, "A", 4, EGPIOPinType.Status, "");

            var selector = new GPIOPinSelectorVM(kernel, room);
            int countChanges = 0;
            selector.SelectedChannelCountChanged += () => countChanges++;
            Assert.Equal(4, selector.TotalItems);

            selector.SelectAllBtnClickCommand.Execute(null);
            Assert.Equal(4, selector.NumItemsSelected);
            selector.UnselectAllBtnClickCommand.Execute(null);
            Assert.Equal(0, selector.NumItemsSelected);
            Assert.Equal(2, countChanges);

            // Only the selected unnamed pins are named, past the names the list already holds.
            selector.AvailablePins.Single(p => p.ID == first).IsSelected = true;
            selector.AvailablePins.Single(p => p.ID == second).IsSelected = true;
            selector.BasePinName = "GP";
            selector.ApplyToAllUnnamedCommand.Execute(null);
            Assert.Equal("GP_002", kernel.GetGPIOPin(first).Name);
            Assert.Equal("GP_003", kernel.GetGPIOPin(second).Name);
            Assert.Equal("", kernel.GetGPIOPin(third).Name);
            Assert.Equal("GP_001", kernel.GetGPIOPin(taken).Name);

            selector.CommitSelections(room.GetSubroom(SubroomID));
            Assert.Equal(new[] { first, second }, kernel.GetAllocatedGPIOPins().Select(p => p.ID).OrderBy(id => id));
            Assert.All(kernel.GetAllocatedGPIOPins(), p => Assert.Equal(SubroomID, p.SubroomID));
            Assert.Equal(new[] { taken, third }, kernel.GetAvailableGPIOPins().Select(p => p.ID).OrderBy(id => id));
        }

        [Fact]
        public void TheChannelTabRenamesAChannelThroughTheRoomAndListsItAgainInNameOrder()
        {
            var room = new Tests.MacroCommandCompiler.MacroRoom();
            var channels = new ChannelVM(room.Kernel, room.Room.ID);
            Assert.Equal(new[] { "Mic1", "Out1" }, channels.Channels.Select(c => c.Name));

            channels.Channels[0].Name = "Stage";
            Assert.NotNull(room.Room.GetPhysicalComponent("Stage"));
            Assert.Equal(new[] { "Out1", "Stage" }, channels.Channels.Select(c => c.Name));
        }
    }
}
