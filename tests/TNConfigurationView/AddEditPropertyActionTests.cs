using System.Linq;
using Model;
using RmrProtocol_V10;
using TNConfigurationView.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNConfigurationView
{
    /// <summary>
    /// TN's dialog that adds a property action to a configuration: the output pins it offers.
    /// </summary>
    public class AddEditPropertyActionTests
    {
        [Fact]
        public void OutputPinsAreOfferedInTheOrderOfTheirPorts()
        {
            const uint subroomID = 10001;
            var kernel = new Kernel(true);
            var cRoom = new CPhysicalRoom
            {
                ID = Kernel.SYSTEM_ROOM_ID,
                Name = "System",
                IsSystemRoom = true,
                Subrooms = new[] { new CSubroom { ID = subroomID, Name = "Room", IsBaseSubroom = true } },
                PhysicalComponents = new CPhysicalComponent[0],
                LogicalComponents = new CLogicalComponent[0],
                NextRoutableID = 100
            };
            Assert.True(kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom }));
            foreach (var port in new[] { "D", "C", "B", "A" })
            {
                kernel.AddGPIOPin(0, port, 0, EGPIOPinType.Open_Collector_Output, port + "1");
            }
            var room = kernel.GetSystemRoom();

            var dialog = new AddEditPropertyActionDlgVM(kernel, room, room.GetSubroom(subroomID));

            Assert.Equal(new[] { "A", "B", "C", "D" }, dialog.GPIOList.Select(pin => pin.Port));
        }
    }
}
