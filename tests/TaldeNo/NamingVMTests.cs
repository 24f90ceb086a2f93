using System.ComponentModel;
using System.Linq;
using BriteNia;
using Model;
using RmrProtocol_V10;
using TaldeNo.ViewModel;
using Tests.HDLModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TaldeNo
{
    public class NamingVMTests
    {
        /// <summary>
        /// A Huddle's project: the Huddle brings its room with its channels and processing blocks;
        /// a gating group is given to the room's partition.
        /// </summary>
        private static Kernel Project()
        {
            var kernel = new Kernel();
            Device huddle = kernel.AddDevice(DeviceInfo.ProductID.Huddle, "Main");
            PhysicalRoom room = kernel.GetFirstPhysicalRoom();
            room.AllocateResource(DeviceInfo.ProductID.Huddle, 0, 50, EModelResourceType.GatingGroup, room.GetFirstSubroom().ID, huddle.ID, "Panel");
            return kernel;
        }

        private static string Rename(NamingVM.NameObject row, string name)
        {
            row.Name = name;
            return ((IDataErrorInfo)row)["Name"];
        }

        [Fact]
        public void ListsTheHuddleRoomsChannelsAndARowRenamesItsComponentInTheRoom()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            Kernel kernel = Project();
            mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);
            PhysicalRoom room = kernel.GetPhysicalRoomList().First();

            var vm = new NamingVM(null, mgr, true);

            Assert.Equal(new[] { "HuddleMic_001", "HuddleMic_002", "HuddleMic_003", "HuddleMic_004" }, vm.MicList.Select(r => r.Name));
            Assert.Equal(new[] { "HuddleLineInput_001", "HuddleLineInput_002" }, vm.LineInputList.Select(r => r.Name));
            Assert.Equal(new[] { "HuddleOutput_001", "HuddleOutput_002" }, vm.OutputList.Select(r => r.Name));
            Assert.Equal(new[] { "HuddleSpeaker_001", "HuddleSpeaker_002" }, vm.SpeakerOutputList.Select(r => r.Name));
            Assert.Equal(new[] { "HuddleProcBlk1", "HuddleProcBlk2", "HuddleProcBlk3", "HuddleProcBlk4" }, vm.ProcBlockList.Select(r => r.Name));
            Assert.Equal(new[] { "Panel" }, vm.GatingGroupList.Select(r => r.Name));

            Assert.Equal("", Rename(vm.MicList[1], "Podium"));
            Assert.Equal(new[] { "HuddleMic_001", "HuddleMic_003", "HuddleMic_004", "Podium" }, room.GetAllPhysicalComponents(EPhysicalComponentType.HuddleMic).Select(c => c.Name).OrderBy(n => n));
            Assert.Contains("Podium", vm.CompareNameList);
            Assert.DoesNotContain("HuddleMic_002", vm.CompareNameList);

            Assert.Equal("", Rename(vm.GatingGroupList[0], "Board"));
            Assert.Equal("Board", room.GatingGroups.Single().Name);
            Assert.Equal("", Rename(vm.ProcBlockList[0], "Mixer"));
            Assert.Equal("Mixer", room.GetAllDeviceResources().First(r => r.DevResType == EModelResourceType.ProcBlock).Name);
            vm.PrepareToDispose();
        }

        [Fact]
        public void ARowRefusesABlankIllFormedOrDuplicateNameInAnyCase()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            Kernel kernel = Project();
            mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);
            PhysicalRoom room = kernel.GetPhysicalRoomList().First();
            var vm = new NamingVM(null, mgr, true);
            NamingVM.NameObject mic = vm.MicList[0];

            Assert.Equal(global::TaldeNo.Properties.Resources.NameValidationNameCannotBeBlank, Rename(mic, ""));
            Assert.Equal(global::Common.Properties.Resources.NameValInvalidChars, Rename(mic, "Mic*2"));
            Assert.Equal(global::Common.Properties.Resources.NonUniqueName, Rename(mic, "HUDDLEOUTPUT_001"));
            Assert.Equal(global::Common.Properties.Resources.NonUniqueName, Rename(mic, "panel"));
            Assert.Equal("", Rename(vm.ProcBlockList[0], "Voice"));
            Assert.Equal(global::Common.Properties.Resources.NonUniqueName, Rename(vm.ProcBlockList[1], "voice"));
            Assert.Equal("HuddleMic_001", room.GetAllPhysicalComponents(EPhysicalComponentType.HuddleMic).Select(c => c.Name).OrderBy(n => n).First());
            vm.PrepareToDispose();
        }
    }
}
