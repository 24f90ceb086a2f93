using System.Linq;
using TNSystemView.ViewModel;
using Xunit;

namespace Tests.TNSystemView
{
    public class ChannelVMTests
    {
        [Fact]
        public void TheChannelTabRefusesANameAnotherObjectOfTheKernelHolds()
        {
            var room = new Tests.MacroCommandCompiler.MacroRoom();
            var channels = new ChannelVM(room.Kernel, room.Room.ID);
            ChannelVM.ChannelInfoObj mic = channels.Channels.Single(c => c.Name == "Mic1");

            mic.Name = "out1";
            mic.Name = "Mics";
            mic.Name = "";

            Assert.Equal(new[] { "Mic1", "Out1" }, channels.Channels.Select(c => c.Name));
            Assert.NotNull(room.Room.GetPhysicalComponent("Mic1"));
        }
    }
}
