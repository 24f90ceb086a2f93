using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteController.Model.ModelHelper;
using DanteController.Model.PresetModel;
using Xunit;

namespace Tests.DanteControllerModel
{
    public class PresetTests
    {
        /// <summary>
        /// DanteControllerMain's SavePresetViewVM clears an unchecked setting's mirror on a copy of the device and
        /// writes the preset; DanteControllerContentVM reads it back.
        /// </summary>
        [Fact]
        public void APresetSavedWithLatencyUncheckedLoadsWithoutIt()
        {
            var device = new Device();
            device.DeviceInfo.Name = "Stage-Box";
            device.NetworkStatus.Redundant = RedundantEnum.Enable;
            Device saved = CloneObject.Clone(device);
            saved.NetworkStatus.LatencySetting_preset = null;
            var preset = new Preset();
            preset.Devices.Add(saved);
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(Preset), "Name", new XmlAttributes { XmlIgnore = true });
            var writer = new StringWriter();

            new XmlSerializer(typeof(Preset), overrides).Serialize(writer, preset);
            var loaded = (Preset)new XmlSerializer(typeof(Preset)).Deserialize(new StringReader(writer.ToString()));

            Assert.Contains("<Redundant>Enable</Redundant>", writer.ToString());
            Assert.Equal("Enable", loaded.Devices[0].NetworkStatus.Redundany_preset);
            Assert.Null(loaded.Devices[0].NetworkStatus.LatencySetting_preset);
        }

        [Fact]
        public void AClearedConnectionClearsItsTextAndAnnouncesIt()
        {
            var rx = new ChannelModel { ConnectedTo = new ChannelModel { ChannelLabel = "Out1", DeviceName = "Stage" } };
            var announced = new List<string>();
            rx.PropertyChanged += (s, e) => announced.Add(e.PropertyName);

            rx.ConnectedTo = null;

            Assert.Null(rx.ConnectTostring);
            Assert.Contains("ConnectTostring", announced);
        }
    }
}
