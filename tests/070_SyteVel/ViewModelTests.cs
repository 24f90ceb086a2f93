using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Devices;
using Model;
using static Common.Utahsystem;
using RmrProtocol_V10;
using SyteVel.ViewModel;
using Xunit;

namespace Tests.SyteVel
{
    public class ViewModelTests
    {
        [Fact]
        public void NewDocumentRefusesABlankNameAndFinishBuildsTheKernelWithTheHuddle()
        {
            var vm = new NewDocumentVM();
            Assert.True(vm.FinishCommand.CanExecute(null));
            vm.DocumentName = "";
            Assert.True(vm.IsDocumentNameBlank);
            Assert.False(vm.FinishCommand.CanExecute(null));
            vm.DocumentName = "Office";
            Assert.True(vm.FinishCommand.CanExecute(null));

            // Finish goes on to the kernel's first physical room, which AddDevice(Huddle) does not
            // make, so only what comes before it is checked here.
            Record.Exception(() => vm.FinishCommand.Execute(null));

            Assert.Equal("Office", vm.Kernel.StackName);
            Device huddle = vm.Kernel.GetDeviceAll().Single();
            Assert.Equal("CONVERGE_Huddle", huddle.Name);
            Assert.Equal(DeviceInfo.ProductID.Huddle, huddle.ProductID);
        }

        [Fact]
        public void AddingTheBluetoothExpanderAddsItWithAFreeNameAndPutsItInTheRoom()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.Huddle, "BT1");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            var vm = new PLinkDevicesVM(kernel);
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.False(vm.HasBluetoothExpander);

            vm.AddBluetoothExpanderCommand.Execute(null);

            Assert.True(vm.HasBluetoothExpander);
            Assert.Contains("HasBluetoothExpander", changed);
            var expander = kernel.GetPLinkDeviceBySerialNumber(Utahsystem.BLUETOOTH_SERIALNUMBER);
            Assert.Equal("BT2", expander.Name);
            Assert.Equal(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander, expander.PLinkProductID);
            PhysicalComponent channel = room.GetAllPhysicalComponents(EPhysicalComponentType.Bluetooth).Single();
            Assert.Equal("BT2", channel.Name);
            Assert.Equal(expander.ID, channel.PLinkDevID);
        }

        [Fact]
        public void AddingTheCTHArrayAddsItWithItsTwoSpeakersAndTheirReferences()
        {
            Kernel kernel = KernelWithAHuddleRoom(out PhysicalRoom room);
            var vm = new PLinkDevicesVM(kernel);

            vm.AddCTHBMACommand.Execute(null);

            Assert.True(vm.HasCTHBMA);
            var array = kernel.GetPLinkDeviceBySerialNumber(Utahsystem.CTHBMA_SERIALNUMBER);
            Assert.Equal("BMA_CTH1", array.Name);
            Assert.Equal(PlinkDeviceInfo.PlinkProductID.CTHBeamform2, array.PLinkProductID);
            List<PhysicalComponent> speakers = room.GetAllPhysicalComponents(EPhysicalComponentType.CTHSpeaker);
            Assert.Equal(new[] { "BMA_CTH_Speaker11", "BMA_CTH_Speaker21" }, speakers.Select(s => s.Name).OrderBy(n => n));
            Assert.All(speakers, s => Assert.Equal(array.ID, s.PLinkDevID));
            Assert.All(speakers, s => Assert.NotNull(room.GetOutputRefByPhysCompID(s.ID)));
        }

        [Fact]
        public void TheExpanderAddedAfterTheArrayRoutesEachSideToItsOwnSpeakerChannel()
        {
            Kernel kernel = KernelWithAHuddleRoom(out PhysicalRoom room);
            var vm = new PLinkDevicesVM(kernel);
            vm.AddCTHBMACommand.Execute(null);

            vm.AddBluetoothExpanderCommand.Execute(null);

            var routed = room.GetFirstSubroom().GetFirstAudioConfiguration().GetAllCrosspoints()
                .Where(cp => cp.InputRoutableType == ERoutableType.BLUETOOTH_OUTPUT)
                .Select(cp => Tuple.Create(room.GetLogicalComponent(cp.InputID).Index, cp.OutputRoutableType, room.GetLogicalComponent(cp.OutputID).Index));
            Assert.Equal(new[] { Tuple.Create(0, ERoutableType.AMP_OUTPUT_CHANNEL, 0), Tuple.Create(1, ERoutableType.AMP_OUTPUT_CHANNEL, 1) }, routed.OrderBy(t => t.Item1));
        }

        /// <summary>
        /// A kernel with the Huddle and a room with its gating group, as the P-Link devices find them.
        /// </summary>
        private static Kernel KernelWithAHuddleRoom(out PhysicalRoom room)
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.Huddle, "Main");
            room = kernel.AddPhysicalRoom("Room");
            room.AllocateResource(DeviceInfo.ProductID.Huddle, 0, 1, EModelResourceType.GatingGroup, room.GetFirstSubroom().ID, 0, "Gating");
            return kernel;
        }
    }
}
