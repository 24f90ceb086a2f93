using System.Collections.Generic;
using System.Linq;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.Model
{
    public class AllocationTests
    {
        [Fact]
        public void AResourceDroppedOnARoomBecomesTheRoomsDeviceResourceOnceAndGoesBackWhenDeallocated()
        {
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            Subroom partition = room.GetAllSubrooms()[0];
            uint faderID = kernel.AddDevicePoolResource(EDevicePoolResourceType.Fader, main.ID, 1);
            var told = new List<string>();
            kernel.DevPoolResourceAddDeleteEvt += (isAdd, id) => told.Add(isAdd + " " + id);
            List<AllocatableResource> drop = kernel.GetAllAllocatableResources(room.ID, partition.ID, false).Where(r => r.RoomResourceID == faderID).ToList();

            Assert.Equal(1, kernel.PreallocateAllocateableResources(drop));
            Assert.True(kernel.AllocateAllocatableResources(drop, room.ID, partition.ID));
            Assert.Equal("Main Fader 1", room.GetDeviceResourceByResPoolId(faderID).Name);
            Assert.Equal(1, kernel.GetAllocatedCLinkCount());
            Assert.Equal(-1, kernel.PreallocateAllocateableResources(drop));
            Assert.False(kernel.AllocateAllocatableResource(drop[0], room.ID, partition.ID));

            kernel.DeallocateDevicePoolResource(faderID);

            Assert.Null(room.GetDeviceResourceByResPoolId(faderID));
            Assert.Equal(0, kernel.GetAllocatedCLinkCount());
            Assert.Equal(new[] { "True " + faderID, "False " + faderID }, told);
        }
    }
}
