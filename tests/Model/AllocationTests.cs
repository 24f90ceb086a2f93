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
        public void AResourceDroppedOnARoomBecomesTheRoomsDeviceResourceOnceAndGoesBackWhenDeallocatedAndADroppedGroupIsMade()
        {
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            Subroom partition = room.GetAllSubrooms()[0];
            // The flow hears of a pool resource once a room holds it, not when the device gets it.
            var told = new List<string>();
            kernel.DevPoolResourceAddDeleteEvt += (isAdd, id) => told.Add(isAdd + " " + id);
            uint faderID = kernel.AddDevicePoolResource(EDevicePoolResourceType.Fader, main.ID, 1);
            List<AllocatableResource> drop = kernel.GetAllAllocatableResources(room.ID, partition.ID, false).Where(r => r.RoomResourceID == faderID).ToList();

            // A context menu's kind carries the room's next routable ID, which may be a free pool resource's.
            Assert.False(kernel.AllocateAllocatableResource(new AllocatableResource(EAllocationType.RT_ControlPanel, room.ID, faderID, 0, 0, string.Empty), room.ID, partition.ID));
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

            var group = new AllocatableResource(EAllocationType.RoutingGroup, 0, 0, 0, 0, string.Empty);
            Assert.Equal(0, kernel.PreallocateAllocateableResources(new List<AllocatableResource> { group }));
            Assert.True(kernel.AllocateAllocatableResource(group, room.ID, partition.ID));
            Assert.True(room.ComponentGroups.ContainsKey("Group 1"));

            uint lobbyID = kernel.AllocatePartitionResource(Common.Utahsystem.EPartitionResourceType.RoutingGroup, room.ID, partition.ID, ERoutableType.Unknown, "Lobby");
            var macro = new Macro();
            macro.AddCommand("set Lobby.gain 0");
            room.AddMacro(macro);
            kernel.DeallocatePartitionResource(Common.Utahsystem.EPartitionResourceType.RoutingGroup, room.ID, lobbyID);
            Assert.False(room.ComponentGroups.ContainsKey("Lobby"));
            Assert.Equal(0, macro.CommandCount);
        }

        [Fact]
        public void AHuddlesProcessingBlockLeavesItsRoomWhenDeallocatedAndComesBackWhenDropped()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.HUDDLE_TC, "Huddle");
            AllocatableResource block = kernel.GetAllAllocatableResources(0, 0, true).First(r => r.AllocationType == EAllocationType.Huddle_ProcBlock);
            PhysicalRoom room = kernel.GetPhysicalRoom(block.PhysRoomID);
            Assert.NotNull(room.GetDeviceResourceByResPoolId(block.RoomResourceID));

            kernel.DeallocateDevicePoolResource(block.RoomResourceID);
            Assert.Null(room.GetDeviceResourceByResPoolId(block.RoomResourceID));

            AllocatableResource free = kernel.GetAllAllocatableResources(0, 0, false).Single(r => r.RoomResourceID == block.RoomResourceID);
            Assert.True(kernel.AllocateAllocatableResource(free, room.ID, room.GetFirstSubroom().ID));
            Assert.NotNull(room.GetDeviceResourceByResPoolId(block.RoomResourceID));
        }

        private static CLocationID Location(params uint[] objectIDs)
        {
            return new CLocationID { IDNode = objectIDs.Select(id => new CIDNode { ObjectID = id }).ToArray() };
        }

        [Fact]
        public void ACameraMovedToAnotherGatingGroupLosesTheOldGroupsTruthTableEntries()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            Config config = room.GetAllSubrooms()[0].AudioConfigs.Values.First();
            var cameraProps = new CCameraProps { ModelID = 7, GatingGroupID = 3 };
            cameraProps.Camera.Index = 2;
            kernel.ReplaceCameraPropsObject(new CameraProps(cameraProps));
            int told = 0;
            kernel.CameraGatingGroupAssociateEvt += (sender, e) => told++;
            config.AddTruthPropObj(new TruthConfig(1, 1, Location(1, 1, 2, 1), Location(3, 10)));
            config.AddTruthPropObj(new TruthConfig(2, 1, Location(1, 1, 5, 1), Location(4, 11)));

            Assert.True(kernel.AreTruthConfigsAssoicatedWithCamera(7));
            kernel.RemoveGatingGroupAssociatedTruthConfigs(3);
            kernel.UpdateCameraProps(7, 0, 4, false, false, true, true);

            Assert.False(kernel.AreTruthConfigsAssoicatedWithCamera(7));
            Assert.Equal(new uint[] { 2 }, config.GetAllTruthConfigObj().Select(tc => tc.ModelID));
            Assert.Equal(4u, kernel.GetCameraPropObj(7).GatingGroupID);
            Assert.Equal(1, told);
        }
    }
}
