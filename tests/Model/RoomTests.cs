using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;
using Model.Data;
using Model.Utilities;
using RmrProtocol_V10;
using RoomRWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.Model
{
    public class RoomTests
    {
        private static AudioConfiguration FirstAudioConfiguration(PhysicalRoom room)
        {
            return room.GetAllSubrooms()[0].AudioConfigs.Values.First();
        }

        [Fact]
        public void AChannelGivenToARoomGetsItsLogicalComponentsAndTakingItBackRemovesThemAndTheirCrosspoints()
        {
            var kernel = new Kernel();
            Device device = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            AudioConfiguration config = FirstAudioConfiguration(room);

            uint physCompID = kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, room.ID, device.ID, 0, "In", 10, 10);
            List<LogicalComponent> logicals = room.GetAllLogicalComponentsByPhysCompID(physCompID);
            Assert.Equal(new[] { "In_Rx", "In_Tx" }, logicals.Select(l => l.Name).OrderBy(n => n));
            config.AddCrosspoint(logicals[0].ID, logicals[0].RoutableType, logicals[1].ID, logicals[1].RoutableType, "-6", false, CrosspointType.Crosspoint, true);
            Assert.Single(config.GetAllCrosspoints());

            kernel.DeallocateChannel(room.ID, physCompID);

            Assert.Null(room.GetPhysicalComponent(physCompID));
            Assert.Empty(room.GetLogicalComponents());
            Assert.Empty(config.GetAllCrosspoints());
            Assert.Empty(kernel.AllocatedConnectors);
        }

        [Fact]
        public void ADividerSplitsARoomIntoSubroomsAndRemovingItJoinsThem()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Assert.Single(room.GetAllSubrooms());

            room.AddDivider(EDividerType.GPIODivider, 0, 0, new Point(0, 0), new Point(0, 0), 0, false, false);

            Assert.Equal(2, room.GetAtomicSubroomList().Count);
            Assert.Equal(3, room.GetAllSubrooms().Count);
            Subroom combined = room.GetBaseSubroom();
            Assert.True(room.GetAtomicSubroomList().All(atomic => room.IsSubroomContainedWithinSubroom(combined.ID, atomic.ID)));

            room.RemoveDivider(room.GetAllDividersLeftToRight().Single().ID);

            Assert.Single(room.GetAllSubrooms());
            Assert.Empty(room.GetAllDividersLeftToRight());
        }

        [Fact]
        public void APresetIsAddedClonedRenamedAndDeleted()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Subroom subroom = room.GetAllSubrooms()[0];

            room.AddPreset(subroom.ID, "Morning");
            subroom.ClonePreset("Morning", "Evening");
            subroom.RenamePreset("Morning", "Noon");
            Assert.Equal(new[] { "Evening", "Noon" }, subroom.Presets.Values.Select(p => p.Name).OrderBy(n => n));

            subroom.DeletePreset("Evening");
            Assert.Equal(new[] { "Noon" }, subroom.Presets.Values.Select(p => p.Name));
        }

        /// <summary>
        /// TN's Add, Clone and Rename Preset (EvleRia's NavPayloadCommand) on a partition's audio
        /// configurations.
        /// </summary>
        [Fact]
        public void AnAudioConfigurationIsAddedWithThePartitionsChannelsClonedAndRenamed()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Subroom subroom = room.GetAllSubrooms()[0];
            uint mic = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Mic", null, 10m, 10m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, 0, true);

            room.AddAudioConfiguration(subroom.ID, "Morning", false);
            subroom.CloneAudioConfiguration(subroom.GetAudioConfiguration("Morning").ID, "Evening");
            subroom.RenameAudioConfiguration("Morning", "Noon");

            Assert.Equal(new[] { "Evening", "Noon" }, subroom.GetAudioConfigurationNameList().Where(n => n != FirstAudioConfiguration(room).Name));
            Assert.IsType<WMicrophone>(subroom.GetAudioConfiguration("Evening").GetPropertyObject(room.GetAllLogicalComponentsByPhysCompID(mic).Single().ID));
        }

        [Fact]
        public void AnAudioConfigurationAddedAsTheDefaultBecomesTheDefault()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Subroom subroom = room.GetAllSubrooms()[0];

            room.AddAudioConfiguration(subroom.ID, "Zeta", true);

            Assert.Equal(subroom.GetAudioConfiguration("Zeta").ID, subroom.DefaultAudioConfigID);
        }

        [Fact]
        public void SynchronizeComponentsCopiesOneMicrophonesSettingsToAnother()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            AudioConfiguration config = FirstAudioConfiguration(room);
            uint source = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "MicA", null, 10m, 10m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, 0, true);
            uint destination = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "MicB", null, 20m, 10m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, 1, true);
            LogicalComponent destinationMic = room.GetAllLogicalComponentsByPhysCompID(destination).Single();
            var sourceProps = (WMicrophone)config.GetPropertyObject(room.GetAllLogicalComponentsByPhysCompID(source).Single().ID);
            var destinationProps = (WMicrophone)config.GetPropertyObject(destinationMic.ID);
            sourceProps.Microphone().PhantomPowerEnable = 1;

            Assert.True(room.SynchronizeComponents(source, destination));

            Assert.Equal(1, destinationProps.Microphone().PhantomPowerEnable);
            Assert.Equal(destinationMic.ID, destinationProps.ID);
        }

        [Fact]
        public void ARoomLoadedFromItsMessageKeepsItsRoomChannels()
        {
            var kernel = new Kernel();
            CPhysicalRoom message = kernel.AddPhysicalRoom("Room").GetRmrObject();
            message.RoomChannels = new[] { new CRoomChannel { ID = 40, KernelChannelID = 3, RoomChannelType = (ushort)ERoomChannelType.RoomOutputChannel } };

            var loaded = new PhysicalRoom(message, null, null);

            Assert.Equal(3u, loaded.GetRoomChannel(40).KernelRoomChannelID);
        }

        private class OutputOfReferences : Common.Interfaces.INameableObject
        {
            public uint NameableID { get; set; }

            public ENameableObjectType NameableObjectType => ENameableObjectType.OutputRef;
        }

        [Fact]
        public void RenamingAnOutputsReferencesPutsTheNewNameInPlaceOfTheOutputsName()
        {
            var kernel = new Kernel();
            Device huddle = kernel.AddDevice(DeviceInfo.ProductID.HUDDLE_TC, "Huddle");
            PhysicalRoom room = kernel.GetPhysicalRoomList().Single();
            PhysicalComponent output = room.GetAllPhysicalComponents((EPhysicalComponentType)EKind.HDMIAudioOutput).First();
            uint refID = kernel.AllocateOutputReference(huddle.ID, room.ID, output.ID, EOutputRefType.InputReference);
            Assert.Equal(output.Name + "_Ref1", room.GetOutputRef(refID).Name);

            Assert.True(kernel.RenameNameableObject(room, new OutputOfReferences { NameableID = output.ID }, "Stage"));

            Assert.Equal("Stage_Ref1", room.GetOutputRef(refID).Name);
        }

        [Fact]
        public void TheRoomChannelsOfATypeAreTheRoomsChannelsOfThatType()
        {
            var kernel = new Kernel();
            CPhysicalRoom message = kernel.AddPhysicalRoom("Room").GetRmrObject();
            message.RoomChannels = new[]
            {
                new CRoomChannel { ID = 40, KernelChannelID = 3, RoomChannelType = (ushort)ERoomChannelType.RoomOutputChannel },
                new CRoomChannel { ID = 41, KernelChannelID = 4, RoomChannelType = (ushort)ERoomChannelType.RoomInputChannel },
            };
            var loaded = new PhysicalRoom(message, (uint id, out string roomName, out string remoteName) => { roomName = "Room"; remoteName = "Hall"; }, null);

            Assert.Equal(new uint[] { 40 }, loaded.GetRoomChannels(ERoomChannelType.RoomOutputChannel).Select(channel => channel.ID));
        }

        [Fact]
        public void TakingAChannelBackKeepsAMacroCommandWhoseLocationFindsNoChannel()
        {
            var kernel = new Kernel();
            Device device = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            uint physCompID = kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, room.ID, device.ID, 0, "In", 10, 10);
            var ramp = new CRamp { LocationID = new CLocationID { IDNode = new[] { new CIDNode { Type = 1, ObjectID = 999 }, new CIDNode { Type = 2, ObjectID = 5 } } } };
            var macro = new Macro { Name = "Fade" };
            macro.AddCommand(ramp.GetPacketData(), 0);
            room.AddMacro(macro);

            kernel.DeallocateChannel(room.ID, physCompID);

            Assert.Null(room.GetPhysicalComponent(physCompID));
            Assert.Equal(1, room.GetMacro("Fade").CommandCount);
        }

        [Fact]
        public void DeletingAChannelOffTheSystemPartitionsAreaDropsItsPropertyObjectsThere()
        {
            var kernel = new Kernel();
            PhysicalRoom system = kernel.GetSystemRoom();
            AudioConfiguration config = system.GetAllSubrooms().Single(s => s.ID == 10001u).AudioConfigs.Values.First();
            uint physCompID = system.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Mic", null, 0m, 0m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, 0, true);
            uint[] logicalIDs = system.GetAllLogicalComponentsByPhysCompID(physCompID).Select(l => l.ID).ToArray();
            Assert.All(logicalIDs, id => Assert.NotNull(config.GetPropertyObject(id)));

            kernel.DeallocateChannel(system.ID, physCompID);

            Assert.All(logicalIDs, id => Assert.Null(config.GetPropertyObject(id)));
        }
    }

    public class ConfigTests
    {
        [Fact]
        public void AddCrosspointStoresARouteWithItsAttenuationAndDeleteCrosspointRemovesIt()
        {
            var config = new AudioConfiguration("Config", 1, null, null, null, null, null, null, null);
            var changes = new List<Config.CrosspointChangeType>();
            config.CrosspointChanged += (type, cp) => changes.Add(type);

            config.AddCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output, -12.5m, true, CrosspointType.Crosspoint, true);

            Crosspoint crosspoint = config.GetCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output);
            Assert.Equal(-12.5m, decimal.Parse(crosspoint.Attenuation, System.Globalization.CultureInfo.CurrentCulture));
            Assert.True(crosspoint.Mute);
            Assert.Same(crosspoint, config.GetInputCrosspointDictionary(7)[3]);

            Assert.True(config.DeleteCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output, true));
            Assert.Null(config.GetCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output));
            Assert.False(config.DeleteCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output, true));
            Assert.Equal(new[] { Config.CrosspointChangeType.Add, Config.CrosspointChangeType.Delete }, changes.ToArray());
        }

        [Fact]
        public void AnUnsetAttenuationTakesTheSavedOneForThatRoute()
        {
            var config = new AudioConfiguration("Config", 1, null, null, null, null, null, null, null);
            config.AddSavedAttenuation(3, 7, "-20", true);

            config.AddCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output, 100000.0m, false, CrosspointType.Crosspoint, false);

            Crosspoint crosspoint = config.GetCrosspoint(3, ERoutableType.Microphone, 7, ERoutableType.Output);
            Assert.Equal("-20", crosspoint.Attenuation);
            Assert.True(crosspoint.Mute);
        }
    }

    public class ModelUtilsTests
    {
        [Fact]
        public void ValidateNameRefusesAnEmptyAnInvalidOrADuplicateName()
        {
            var existing = new List<string> { "Lobby", "Stage" };

            Assert.Equal(ModelUtils.EValidateNameResults.Blank, ModelUtils.ValidateName(existing, "Lobby", ""));
            Assert.Equal(ModelUtils.EValidateNameResults.InvalidCharacters, ModelUtils.ValidateName(existing, "Lobby", "Lobby$"));
            Assert.Equal(ModelUtils.EValidateNameResults.NotUnique, ModelUtils.ValidateName(existing, "Lobby", "Stage"));
            Assert.Equal(ModelUtils.EValidateNameResults.Success, ModelUtils.ValidateName(existing, "Lobby", "Foyer"));
        }
    }

    public class DeviceFactoryTests
    {
        [Fact]
        public void CreateDeviceMakesEachProductsDeviceWithItsProps()
        {
            Device timp = DeviceFactory.CreateDevice(DeviceInfo.ProductID.TIC8F2D8P, "Timp", null, 4, 2);
            Device huddle = DeviceFactory.CreateDevice(DeviceInfo.ProductID.HUDDLE_TC, "Huddle", null, 5);
            Device dialog = DeviceFactory.CreateDevice(DeviceInfo.ProductID.DIALOG_660, "Dialog", null, 6);

            Assert.IsType<CTimpDeviceProps>(timp.DeviceProps);
            Assert.Equal(DeviceInfo.ProductID.TIC8F2D8P, timp.ProductID);
            Assert.Equal(2, timp.DID);
            Assert.Equal("Timp", timp.Name);
            Assert.Single(timp.GetGPIOPinDescriptors());
            Assert.IsType<CHuddleDeviceProps>(huddle.DeviceProps);
            Assert.Equal(5u, huddle.ID);
            Assert.IsType<CDialog360DeviceProps>(dialog.DeviceProps);
            Assert.Equal("Dialog", dialog.Name);
            Assert.Null(DeviceFactory.CreateDevice(DeviceInfo.ProductID.Unknown, "None", null));
        }
    }
}
