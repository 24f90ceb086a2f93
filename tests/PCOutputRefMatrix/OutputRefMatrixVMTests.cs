using System.Collections.Generic;
using System.Linq;
using Model;
using PCOutputRefMatrix.ViewModel;
using RmrProtocol_V10;
using Xunit;
using Device = Tests.RoomRWrappers.Device;

namespace Tests.PCOutputRefMatrix
{
    public class OutputRefMatrixVMTests
    {
        [Fact]
        public void AGridClickPutsAMicInAnOutputReferenceAndASecondTakesItOut()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Subroom subroom = room.GetAllSubrooms()[0];
            AudioConfiguration config = subroom.AudioConfigs.Values.First();
            foreach (string name in new[] { "MicB", "MicA" })
            {
                room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, name, null, 10m, 10m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, name == "MicA" ? 0 : 1, true);
            }
            var device = new Device();
            var front = new OutputReferenceProps(new COutputRefProps { OutputRefID = 4, Name = "Front", LocationID = Device.Location(1, 40) }, device);
            var rear = new OutputReferenceProps(new COutputRefProps { OutputRefID = 5, Name = "Rear", LocationID = Device.Location(1, 50) }, device);
            config.GetCollectionOutputRefPropObjs().Add(5, rear);
            config.GetCollectionOutputRefPropObjs().Add(4, front);

            var vm = new OutputRefMatrixVM(new Kernel(), room, subroom, config, null, false, true);
            var selections = new List<string>();
            vm.SelectedCrosspointChangedEvt += (y, x) => selections.Add(y + "," + x);
            int refreshes = 0;
            vm.RefreshMatrixRequest += () => refreshes++;

            Assert.Equal(new[] { "Front", "Rear" }, vm.OutputRefNames);
            Assert.Equal(new[] { "MicA", "MicB" }, vm.ComponentNames);
            uint micB = room.GetPhysicalComponent("MicB") == null ? 0 : room.GetAllLogicalComponentsByPhysCompID(room.GetPhysicalComponent("MicB").ID).Single().ID;

            vm.MouseUpHandler(true, 1, 1);

            Assert.Equal(new[] { micB }, rear.GetMicRefList());
            Assert.Empty(front.GetMicRefList());
            Assert.True(vm.Crosspoints.Single(c => c.GridX == 1 && c.GridY == 1).IsReferenced);
            Assert.Equal(new[] { "1,1" }, selections);
            Assert.Equal(1, refreshes);
            COutputRefCpt added = device.Commands<CMatrixCmd>((c, p) => c.SetPacketData(p)).Single().OutputRefCpt;
            Assert.True(added.Route);
            Assert.Equal(micB, added.InputChannelID);

            vm.MouseUpHandler(false, 0, 0);
            Assert.Empty(front.GetMicRefList());

            vm.MouseUpHandler(true, 1, 1);

            Assert.Empty(rear.GetMicRefList());
            Assert.False(vm.Crosspoints.Single(c => c.GridX == 1 && c.GridY == 1).IsReferenced);
            Assert.False(device.Commands<CMatrixCmd>((c, p) => c.SetPacketData(p)).Last().OutputRefCpt.Route);
        }
    }
}
