using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Data;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.Model
{
    public class PresetTests
    {
        private static Preset PresetWithMicrophone(out LogicalComponent mic)
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Subroom subroom = room.GetAllSubrooms()[0];
            uint physCompID = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Mic", null, 10m, 10m, DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1, 0, true);
            mic = room.GetAllLogicalComponentsByPhysCompID(physCompID).Single();
            room.AddPreset(subroom.ID, "Morning");
            return subroom.Presets.Values.Single();
        }

        [Fact]
        public void RemovingAComponentFromAPresetDropsItsPropertyObject()
        {
            Preset preset = PresetWithMicrophone(out LogicalComponent mic);
            preset.AddLogicalComponent(mic, Config.ComponentType.LogicalComponent);
            Assert.NotNull(preset.GetPropertyObject(mic.ID));

            preset.RemoveItemFromPreset(Preset.PresetIncludeType.LogicalComponent, mic.ID);

            Assert.DoesNotContain(mic.ID, preset.LogicalCompIDs);
            Assert.Null(preset.GetPropertyObject(mic.ID));
        }

        [Fact]
        public void DeletingAMicrophoneFromAPresetTakesItsIDOutOfTheComponentList()
        {
            Preset preset = PresetWithMicrophone(out LogicalComponent mic);
            preset.AddLogicalComponent(mic, Config.ComponentType.Microphone);

            preset.DeleteLogicalComponent(mic.ID, Config.ComponentType.Microphone);

            Assert.DoesNotContain(mic.ID, preset.LogicalCompIDs);
            Assert.Null(preset.GetPropertyObject(mic.ID));
        }
    }
}
