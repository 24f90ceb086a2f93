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

            vm.FinishCommand.Execute(null);

            Assert.Equal("Office", vm.Kernel.StackName);
            Device huddle = vm.Kernel.GetDeviceAll().Single();
            Assert.Equal("CONVERGE_Huddle", huddle.Name);
            Assert.Equal(DeviceInfo.ProductID.Huddle, huddle.ProductID);
            PhysicalRoom room = vm.Kernel.GetFirstPhysicalRoom();
            Assert.All(new[] { "Mic1", "Mic2", "Mic3", "LineInput", "USB", "Output1", "Output2", "Speaker1", "Speaker2", "Mobile" },
                name => Assert.Equal(huddle.ID, room.GetPhysicalComponent(name).IDofDevice));
            Assert.Equal(new[] { "HuddleProcBlk3", "HuddleProcBlk4", "ProcBlk1", "ProcBlk2" }, room.GetDeviceResources(EModelResourceType.ProcBlock).Select(r => r.Name));
            Assert.Equal("Gating", room.GetAllGatingGroups().Single().Name);
            Assert.NotNull(room.GetOutputRefByPhysCompID(room.GetPhysicalComponent("Speaker1").ID));
            Assert.Single(room.GetFirstSubroom().GetFirstAudioConfiguration().GetAllMixerBlockProps());
        }

        [Fact]
        public void FinishOnAHuddleGivesItsMicsPropertiesTheGatingGroupItsMembersAndTheMixerBlockItsRoutes()
        {
            var vm = new NewDocumentVM { DocumentName = "Huddle Room 2", DeviceName = "WallUnit" };

            vm.FinishCommand.Execute(null);

            PhysicalRoom room = vm.Kernel.GetFirstPhysicalRoom();
            AudioConfiguration config = room.GetFirstSubroom().GetFirstAudioConfiguration();
            List<uint> mics = room.GetAllLogicalComponents(ELogicalComponentType.HuddleMic).Select(m => m.ID).OrderBy(id => id).ToList();
            Assert.Equal(4, mics.Count);
            Assert.All(mics, mic => Assert.Equal(42, ((CHuddleMicrophone)config.GetPropertyObject(mic).GetRoomRObject()).CoarseGain));
            Assert.Equal(mics, config.GetGatingGroupPropObj(room.GetAllGatingGroups().Single().ID).MemberMicIDs.OrderBy(id => id));
            List<uint> outputs = room.GetLogicalComponents().Where(c => c.RoutableType == ERoutableType.UsbTransmit || c.RoutableType == ERoutableType.HuddleAuxTransmit || c.RoutableType == ERoutableType.HuddleOutput)
                .Select(c => c.ID).OrderBy(id => id).ToList();
            Assert.Equal(4, outputs.Count);
            MixerBlockProps mixer = config.GetAllMixerBlockProps().Single();
            Assert.Equal(outputs, mixer.OutputChannels.OrderBy(id => id));
            List<uint> inputs = room.GetLogicalComponents().Where(c => c.RoutableType == ERoutableType.HuddleMicrophone || c.RoutableType == ERoutableType.UsbReceive || c.RoutableType == ERoutableType.HuddleAuxReceive)
                .Select(c => c.ID).OrderBy(id => id).ToList();
            Assert.Equal(7, inputs.Count);
            Assert.Equal(inputs, mixer.InputChannels.OrderBy(id => id));
            Assert.All(mics, mic => Assert.Equal(outputs, config.GetAllCrosspoints().Where(cp => cp.InputID == mic).Select(cp => cp.OutputID).OrderBy(id => id)));
            OutputRef speakerReference = room.GetOutputRefByPhysCompID(room.GetPhysicalComponent("Speaker1").ID);
            Assert.Equal(mics, config.GetAllOutputRefPropObjs().Single(r => r.OutputRefID == speakerReference.ID).MicRefList.Select(r => r.InputID).OrderBy(id => id));
        }

        [Fact]
        public void AddingTheBluetoothExpanderAddsItWithAFreeNameAndPutsItInTheRoom()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.Huddle, "BT1");
            PhysicalRoom room = kernel.GetFirstPhysicalRoom();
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
            Kernel kernel = KernelFromTheNewProjectWizard(out PhysicalRoom room);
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
        public void AddingTheCTHArrayToARoomWithNoGatingGroupStillAddsBothSpeakers()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.Huddle, "Huddle");
            PhysicalRoom room = kernel.GetFirstPhysicalRoom();
            Assert.Empty(room.GetGatingGroups());
            var vm = new PLinkDevicesVM(kernel);

            vm.AddCTHBMACommand.Execute(null);

            Assert.True(vm.HasCTHBMA);
            Assert.Equal(2, room.GetAllPhysicalComponents(EPhysicalComponentType.CTHSpeaker).Count);
        }

        [Fact]
        public void TheExpanderAddedAfterTheArrayRoutesEachSideToItsOwnSpeakerChannel()
        {
            Kernel kernel = KernelFromTheNewProjectWizard(out PhysicalRoom room);
            var vm = new PLinkDevicesVM(kernel);
            vm.AddCTHBMACommand.Execute(null);

            vm.AddBluetoothExpanderCommand.Execute(null);

            var routed = room.GetFirstSubroom().GetFirstAudioConfiguration().GetAllCrosspoints()
                .Where(cp => cp.InputRoutableType == ERoutableType.BLUETOOTH_OUTPUT)
                .Select(cp => Tuple.Create(room.GetLogicalComponent(cp.InputID).Index, cp.OutputRoutableType, room.GetLogicalComponent(cp.OutputID).Index));
            Assert.Equal(new[] { Tuple.Create(0, ERoutableType.AMP_OUTPUT_CHANNEL, 0), Tuple.Create(1, ERoutableType.AMP_OUTPUT_CHANNEL, 1) }, routed.OrderBy(t => t.Item1));
        }

        /// <summary>
        /// The kernel the new-project wizard builds, as the P-Link devices find it.
        /// </summary>
        private static Kernel KernelFromTheNewProjectWizard(out PhysicalRoom room)
        {
            var newDocument = new NewDocumentVM();
            newDocument.FinishCommand.Execute(null);
            room = newDocument.Kernel.GetFirstPhysicalRoom();
            return newDocument.Kernel;
        }
    }
}
