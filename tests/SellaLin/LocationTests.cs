using SellaLin;
using Xunit;

namespace Tests.SellaLin
{
    public class LocationTests
    {
        [Fact]
        public void ObjectsAreFoundAndSetThroughTheirLocations()
        {
            CKernel kernel = KernelTests.MakeKernel();
            CPhysicalRoom room = kernel.PhysicalRooms[0];

            Assert.Equal(2, room.LocationID.Count);
            Assert.Equal((uint)Constants.EObjects.Kernel, room.LocationID.IDNode[0].Type);
            Assert.Equal(new CIDNode { Type = (uint)Constants.EObjects.PhysicalRoom, ObjectID = 2 }, room.LocationID.IDNode[1]);
            Assert.Same(room, kernel.GetLocalObject(room.LocationID));

            CSubroom subroom = room.Subrooms[0];
            Assert.Equal(3, subroom.LocationID.Count);
            Assert.True(kernel.SetValue(subroom.LocationID, 65737, 12m));
            Assert.Equal(12m, subroom.Right);
            Assert.Equal(12m, kernel.GetValue(subroom.LocationID, 65737));
            Assert.Null(kernel.GetValue(subroom.LocationID, 1));

            var moved = new CSubroom { Name = "Moved" };
            Assert.True(kernel.SetLocalObject(subroom.LocationID, moved));
            Assert.Equal("Moved", room.Subrooms[0].Name);
            Assert.False(kernel.SetLocalObject(subroom.LocationID, new CDivider()));
        }

        [Fact]
        public void ADeviceModelHandsOutItsChannelsInTheDevicesLocation()
        {
            var sundance = new CSundance();
            sundance.GRDevice = new CGRDevice { ObjectID = 6 };
            sundance.BasicMicrophoneCount = 2;

            CBasicMicrophone mic = sundance.GetBasicMicrophone(1);
            Assert.Null(sundance.GetBasicMicrophone(2));
            Assert.Equal(2, mic.LocationID.Count);
            Assert.Equal(6u, mic.LocationID.IDNode[0].ObjectID);
            Assert.Equal(new CIDNode { Type = (uint)Constants.EObjects.BasicMicrophone, ObjectID = 1 }, mic.LocationID.IDNode[1]);
        }
    }
}
