using System.Collections.Generic;
using System.Linq;
using Model;
using RmrProtocol_V10;
using TNGatingGroups.ViewModel;
using Device = Tests.RoomRWrappers.Device;
using Xunit;
using static Common.Utahsystem;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.TNGatingGroups
{
    public class GatingGroupsPropsVMTests
    {
        private readonly PhysicalRoom _room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
        private readonly Subroom _subroom;
        private readonly AudioConfiguration _config;
        private readonly Device _device = new Device();
        private readonly uint _micA;
        private readonly uint _micB;

        public GatingGroupsPropsVMTests()
        {
            _subroom = _room.GetAllSubrooms()[0];
            _config = _subroom.AudioConfigs.Values.First();
            _micA = AddMic("MicA", 0);
            _micB = AddMic("MicB", 1);
            AddGatingGroup(7, "Table");
            AddGatingGroup(8, "Stage");
        }

        private uint AddMic(string name, int connectorIndex)
        {
            uint physCompID = _room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, name, null, 10m + connectorIndex * 10, 10m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, connectorIndex, true);
            uint micID = _room.GetAllLogicalComponentsByPhysCompID(physCompID).Single().ID;
            // The location the device gives the mic's channel.
            _config.GetPropertyObject(micID).LocationID = Device.Location(1, (uint)connectorIndex);
            return micID;
        }

        private void AddGatingGroup(uint id, string name)
        {
            _room.AllocateResource(DeviceInfo.ProductID.GreenRiverLocationIDDevice, id, id, EModelResourceType.GatingGroup, _subroom.ID, 0, name);
        }

        private List<CGatingGroupMembership> MembershipCommands()
        {
            return _device.Commands<CGatingGroupMembership>((c, p) => c.SetPacketData(p));
        }

        /// <summary>
        /// The location a stack gives a TIMP device's microphone: the device's node, then the mic's.
        /// </summary>
        private static CLocationID TimpMicLocation(uint deviceID, uint micID)
        {
            var device = new CTimpDeviceProps { ID = deviceID };
            device.SetLocationNodes(new CIDNode[0]);
            var mic = new CMicrophone { ID = micID };
            mic.SetLocationNodes(device.LocationID.IDNode);
            return mic.LocationID;
        }

        [Fact]
        public void AddingMicsPutsThemInTheSelectedGatingGroupAndSendsOneMembershipCommandEach()
        {
            var vm = new GatingGroupsPropsVM(new Kernel(), _device, _room, _subroom.ID, _config, false);
            Assert.Equal(new[] { "Stage", "Table" }, vm.GatingGroups.Select(g => g.Name));
            Assert.Equal(EEditMode.MULTI_MIC_SELECT, vm.EditMode);
            vm.SelectedGatingGroup = vm.GatingGroups[1];
            Assert.Equal(new[] { "MicA", "MicB" }, vm.AvailableMics.Select(m => m.Name));

            vm.AddMics(new List<string> { "MicA", "MicB" });

            Assert.Equal(new[] { "MicA", "MicB" }, vm.MemberMics.Select(m => m.Name));
            Assert.Equal(new[] { _micA, _micB }, _config.GetGatingGroupPropObj(7).MemberMicIDs);
            List<CGatingGroupMembership> commands = MembershipCommands();
            Assert.Equal(2, commands.Count);
            Assert.All(commands, c => { Assert.Equal(7u, c.GroupID); Assert.True(c.AddToList); });
            Assert.Equal(new[] { Device.Location(1, 0), Device.Location(1, 1) }, commands.Select(c => c.LocationID));
        }

        [Fact]
        public void TheMembershipOfATimpMicNamesThatMicBelowItsDevice()
        {
            _room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "TimpA", null, 50m, 10m, DeviceInfo.ProductID.TS128, 3, 0, true);
            _room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "TimpB", null, 60m, 10m, DeviceInfo.ProductID.TS128, 3, 1, true);
            var vm = new GatingGroupsPropsVM(new Kernel(), _device, _room, _subroom.ID, _config, false);
            vm.SelectedGatingGroup = vm.GatingGroups.Single(g => g.Name == "Table");

            vm.AddMics(new List<string> { "TimpA", "TimpB" });

            Assert.Equal(new[] { TimpMicLocation(3, 0), TimpMicLocation(3, 1) }, MembershipCommands().Select(c => c.LocationID));
        }

        [Fact]
        public void AMicInAnyGatingGroupIsNotOfferedAndIsNotAddedAgain()
        {
            _config.GetGatingGroupPropObj(8).AddMicrophone(_micB);
            var vm = new GatingGroupsPropsVM(new Kernel(), _device, _room, _subroom.ID, _config, false);
            vm.SelectedGatingGroup = vm.GatingGroups.Single(g => g.Name == "Table");

            Assert.Equal(new[] { "MicA" }, vm.AvailableMics.Select(m => m.Name));
            vm.AddMics(new List<string> { "MicB" });

            Assert.Empty(_config.GetGatingGroupPropObj(7).MemberMicIDs);
            Assert.Empty(MembershipCommands());
        }

        [Fact]
        public void WithNoGatingGroupMicsCannotBeAdded()
        {
            var room = new PhysicalRoom(2, 400, 600, "Empty", 0, new List<uint>(), true, 0);
            Subroom subroom = room.GetAllSubrooms()[0];
            var vm = new GatingGroupsPropsVM(new Kernel(), _device, room, subroom.ID, subroom.AudioConfigs.Values.First(), false);

            Assert.Null(vm.SelectedGatingGroup);
            Assert.Equal(EEditMode.Normal, vm.EditMode);
            vm.AddMics(new List<string> { "MicA" });
            Assert.Empty(vm.MemberMics);
            Assert.Empty(MembershipCommands());
        }

        [Fact]
        public void APresetListsOnlyTheGatingGroupsItIncludesAndRetargetingKeepsTheSelectedGroup()
        {
            _room.AddPreset(_subroom.ID, "Morning");
            Preset preset = _subroom.Presets.Values.Single();
            preset.AddItemToPreset(Preset.PresetIncludeType.GatingGroup, 7);

            var vm = new GatingGroupsPropsVM(new Kernel(), _device, _room, _subroom.ID, preset, true);
            Assert.Equal(new[] { "Table" }, vm.GatingGroups.Select(g => g.Name));
            Assert.Equal("Table", vm.SelectedGatingGroup.Name);

            vm.UpdateTargetNow(_subroom, _config);
            Assert.Equal(new[] { "Stage", "Table" }, vm.GatingGroups.Select(g => g.Name));
            Assert.Equal("Table", vm.SelectedGatingGroup.Name);
        }
    }
}
