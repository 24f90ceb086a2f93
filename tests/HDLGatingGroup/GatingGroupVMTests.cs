using System.Collections.Generic;
using System.Linq;
using BriteNia;
using HDLGatingGroup.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;
using Device = Tests.RoomRWrappers.Device;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.HDLGatingGroup
{
    public class GatingGroupVMTests
    {
        private const uint GroupID = 7;
        private readonly Kernel _kernel = new Kernel();
        private readonly PhysicalRoom _room;
        private readonly AudioConfiguration _config;
        private readonly CommMgrStandIn _commMgr = new CommMgrStandIn();
        private readonly Device _device = new Device();
        private readonly KernelMgr _kernelMgr;
        private readonly global::Model.Device _main;
        private readonly uint _micA;
        private readonly uint _micB;

        public GatingGroupVMTests()
        {
            _main = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _room = _kernel.AddPhysicalRoom("Room");
            Subroom subroom = _room.GetAllSubrooms()[0];
            _config = subroom.GetFirstAudioConfiguration();
            _micA = AddMic("MicA", 0);
            _micB = AddMic("MicB", 1);
            _room.AllocateResource(DeviceInfo.ProductID.TIC8F2A4P, 0, GroupID, EModelResourceType.GatingGroup, subroom.ID, _main.ID, "Table");
            _config.GetGatingGroupPropObj(GroupID).LocationID = Device.Location(2, GroupID);
            _kernelMgr = new KernelMgr(1, _commMgr);
        }

        private uint AddMic(string name, int connectorIndex)
        {
            uint physCompID = _room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, name, null, 10m + connectorIndex * 10, 10m, DeviceInfo.ProductID.TS128, _main.ID, connectorIndex, true);
            uint micID = _room.GetAllLogicalComponentsByPhysCompID(physCompID).Single().ID;
            _config.GetPropertyObject(micID).LocationID = Device.Location(1, (uint)connectorIndex);
            return micID;
        }

        private GatingGroupVM OfflineVM()
        {
            _kernelMgr.AddKernelWrapper(_kernel, EKernelType.Planning, true);
            return new GatingGroupVM(_kernelMgr, _device, (uint)EEditMode.Normal);
        }

        [Fact]
        public void AddingAMicPutsItInTheGroupAndSendsItsMembership()
        {
            GatingGroupVM vm = OfflineVM();
            Assert.True(vm.AreMicsInGatingGroupEnabled);
            Assert.Equal(new[] { "MicA", "MicB" }, vm.MemberMicList.Select(m => m.Name));

            vm.MemberMicList.Single(m => m.Name == "MicB").IsSelected = true;

            Assert.Equal(new[] { _micB }, _config.GetGatingGroupPropObj(GroupID).MemberMicIDs);
            CGatingGroupMembership membership = _device.Commands<CGatingGroupMembership>((c, p) => c.SetPacketData(p)).Single();
            Assert.Equal(GroupID, membership.GroupID);
            Assert.True(membership.AddToList);
            Assert.Equal(Device.Location(1, 1), membership.LocationID);
            Assert.Equal("MicB", vm.LastMicPriorityList.Last());
        }

        [Fact]
        public void OnAHuddleRoomTheEditorListsTheHuddleMics()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.Huddle, "WallUnit");
            PhysicalRoom room = kernel.GetFirstPhysicalRoom();
            kernel.AllocateSystemResources(ESystemPoolResourceType.FlowCtrlDynamic, 1, room.ID, room.GetFirstSubroom().ID, GatingGroupName);
            _kernelMgr.AddKernelWrapper(kernel, EKernelType.Planning, true);

            var vm = new GatingGroupVM(_kernelMgr, _device, (uint)EEditMode.Normal);

            Assert.Equal(room.GetAllLogicalComponents(ELogicalComponentType.HuddleMic).Select(m => m.Name).OrderBy(n => n), vm.MemberMicList.Select(m => m.Name));
            Assert.Equal(4, vm.MemberMicList.Count);
            Assert.All(vm.MemberMicList, m => Assert.False(m.IsSelected));
        }

        [Fact]
        public void LiveEachSettingGoesToTheRunningValuesAndIsSentToTheDevice()
        {
            _kernelMgr.AddKernelWrapper(_kernel, EKernelType.Planning, true);
            Assert.True(_kernelMgr.LoadWrappers(Serializer.GenerateSDFForFileSerialization(_kernel, EUtahConsoleApp.Huddle, 1, 0), "stack.sdf", false));
            var vm = new GatingGroupVM(_kernelMgr, _device, (uint)EEditMode.Runtime);
            GatingGroupProps live = _kernelMgr.RunningValuesWrapper.TheKernel.GetFirstPhysicalRoom().GetAllSubrooms()[0]
                .GetFirstAudioConfiguration().GetGatingGroupPropObj(GroupID);
            Assert.False(vm.AreMicsInGatingGroupEnabled);

            vm.NOMCheckBoxChecked = true;
            vm.SelectedMaxNumMicsIndex = 0;
            vm.FirstPriorityMicOnChecked = true;
            vm.SelectedLastMicPriorityIndex = 1;

            Assert.True(live.NOM);
            Assert.Equal(1, live.MaxMics);
            Assert.True(live.FirstMicPriorityEnable);
            Assert.Equal(GatingGroupProps.LAST_PRI_MIC_LAST_ON, live.LastMicPriority);
            Assert.False(_config.GetGatingGroupPropObj(GroupID).NOM);
            var sent = _device.SetValues().ToDictionary(v => v.PropertyID, v => C1Packet.BytesToObject(v.PropertyTypeID, v.ValueArray));
            Assert.Equal(true, sent[CGatingGroupProps.NOM_PropertyID]);
            Assert.Equal((byte)1, sent[CGatingGroupProps.MaxMics_PropertyID]);
            Assert.Equal((byte)1, sent[CGatingGroupProps.FirstMicPriorityEnable_PropertyID]);
            Assert.Equal(GatingGroupProps.LAST_PRI_MIC_LAST_ON, sent[CGatingGroupProps.LastMic_PropertyID]);
        }

        [Fact]
        public void ADisposedEditorNoLongerFollowsTheGroupsSettings()
        {
            GatingGroupVM vm = OfflineVM();
            var changed = new List<string>();
            vm.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            vm.Dispose();
            _config.GetGatingGroupPropObj(GroupID).NOM = true;

            Assert.Empty(changed);
        }

        [Fact]
        public void OfflineSettingsGoToTheConfigurationOnlyAndALastPriorityMicThatLeavesFallsBackToOff()
        {
            GatingGroupVM vm = OfflineVM();
            GatingGroupProps props = _config.GetGatingGroupPropObj(GroupID);
            vm.MemberMicList.Single(m => m.Name == "MicA").IsSelected = true;
            vm.NOMCheckBoxChecked = true;
            vm.SelectedLastMicPriorityIndex = vm.LastMicPriorityList.IndexOf("MicA");
            Assert.True(props.NOM);
            Assert.Equal(_micA, props.LastMicPriority);
            Assert.Empty(_device.SetValues());

            vm.MemberMicList.Single(m => m.Name == "MicA").IsSelected = false;

            Assert.Empty(props.MemberMicIDs);
            Assert.Equal(GatingGroupProps.LAST_PRI_MIC_OFF, props.LastMicPriority);
            Assert.Equal(0, vm.SelectedLastMicPriorityIndex);
        }
    }
}
