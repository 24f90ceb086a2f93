using System.Linq;
using Model;
using RmrProtocol_V10;
using TNComponentGroupMgr.ViewModel;
using Xunit;
using static Common.Utahsystem;
using GroupCrosspointTypes = TNComponentGroupMgr.ViewModel.GroupCrosspointVM.GroupCrosspointTypes;

namespace Tests.TNComponentGroupMgr
{
    public class ComponentGroupEditorVM2Tests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly PhysicalRoom _room;
        private readonly ComponentGroup _table;
        private readonly uint _micA;
        private readonly uint _micB;

        public ComponentGroupEditorVM2Tests()
        {
            Device main = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _room = _kernel.AddPhysicalRoom("Room");
            _micA = AddMic(main, "MicA", 0);
            _micB = AddMic(main, "MicB", 1);
            _table = _room.AddComponentGroup("Table", _room.GetAllSubrooms()[0].ID, ERoutableType.Microphone);
            _room.AddComponentGroup("Speakers", _room.GetAllSubrooms()[0].ID, ERoutableType.Output);
        }

        private uint AddMic(Device device, string name, int connectorIndex)
        {
            uint physCompID = _room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, name, null, 10m + connectorIndex * 10, 10m,
                DeviceInfo.ProductID.GreenRiverLocationIDDevice, device.ID, connectorIndex, true);
            return _room.GetAllLogicalComponentsByPhysCompID(physCompID).Single().ID;
        }

        [Fact]
        public void AClickOnACellAddsItsComponentToTheGroupAndASecondRemovesIt()
        {
            ComponentGroup stage = _room.AddComponentGroup("Stage", _room.GetAllSubrooms()[0].ID, ERoutableType.StandardMicrophone);
            var vm = new ComponentGroupEditorVM2(new ActiveKernelStandIn(_kernel), _room.ID);
            Assert.Equal(new[] { "Stage", "Table" }, vm.GroupLabels.Select(l => l.CompGroupName));
            Assert.Equal(new[] { "MicA", "MicB" }, vm.ComponentLabels.Select(l => l.Name));
            int selected = -1;
            vm.SelectedCrosspointChangedEvt += (y, x) => selected = y * 10 + x;

            vm.MouseUpHandler(true, 1, 1);
            Assert.Equal(new[] { _micB }, _table.MemberIDs);
            Assert.Equal(11, selected);
            Assert.Equal(GroupCrosspointTypes.Member, vm.Crosspoints.Single(c => c.GridX == 1 && c.GridY == 1).GCPType);

            vm.MouseUpHandler(false, 0, 1);
            vm.MouseUpHandler(true, 0, 0);
            Assert.Equal(new[] { _micB }, _table.MemberIDs);
            Assert.Empty(stage.MemberIDs);
            Assert.Equal(GroupCrosspointTypes.Disabled, vm.Crosspoints.Single(c => c.GridX == 0 && c.GridY == 0).GCPType);

            vm.MouseUpHandler(true, 1, 1);
            Assert.Empty(_table.MemberIDs);
            Assert.Equal(GroupCrosspointTypes.Empty, vm.Crosspoints.Single(c => c.GridX == 1 && c.GridY == 1).GCPType);
        }

        [Fact]
        public void ALabelsRequestsFillEmptyAndDeleteItsGroupInTheRoom()
        {
            var vm = new ComponentGroupEditorVM2(new ActiveKernelStandIn(_kernel), _room.ID);
            vm.OutputsSelected = true;
            Assert.Equal("Speakers", vm.GroupLabels.Single().CompGroupName);
            vm.InputsSelected = true;

            vm.GroupLabels[0].AddAllComponentsCommand.Execute(null);
            Assert.Equal(new[] { _micA, _micB }, _table.MemberIDs);
            Assert.All(vm.Crosspoints, c => Assert.Equal(GroupCrosspointTypes.Member, c.GCPType));
            vm.GroupLabels[0].RemoveAllComponentsCommand.Execute(null);
            Assert.Empty(_table.MemberIDs);

            vm.GroupLabels[0].DeleteGroupCommand.Execute(null);
            Assert.Null(_room.GetComponentGroup("Table"));
            Assert.Equal(0, vm.GroupCount);
            Assert.Empty(vm.Crosspoints);
        }
    }
}
