using Model;
using Tests.GRModelWrappers;
using VellaRel;
using Xunit;
using static Common.Utahsystem;
using V10 = RmrProtocol_V10;

namespace Tests.VellaRel
{
    public class SystemRoomProjectTests
    {
        [Fact]
        public void AGRProjectWithOnlyItsSystemRoomStepsUpWithItsSystemRoom()
        {
            var file = new V10.CFileContainer { Kernel = Serializer.ProduceCKernel(new GRRoom().Manager.ActiveKernelWrapper.TheKernel), ApplicationID = (uint)EUtahConsoleApp.GreenRiver };

            V10.CFileContainer result = RmrConversion.ConvertUp(file);

            Assert.Empty(result.Kernel.PhysicalRooms);
            Assert.Equal(file.Kernel.SystemRoom, result.Kernel.SystemRoom);
        }
    }
}
