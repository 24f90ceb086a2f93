using System.Linq;
using System.Xml.Linq;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    public class ObjectLoadingTests
    {
        private static XElement Saved(dynamic obj)
        {
            var root = new XElement("Root");
            Assert.True(obj.ToXml(ref root));
            return (XElement)root.FirstNode;
        }

        /// <summary>
        /// A saved object whose element and empty lists carry a comment, as a hand-edited
        /// project file may, loads again.
        /// </summary>
        [Fact]
        public void ObjectsLoadWithCommentsInTheirElements()
        {
            object[] objects = { new CPhysicalRoom(), new CVTable(), new CPreset(), new CSystemChecks(),
                new CMixerBlockGroup(), new CRoomStateTable(), new CVoipSkypeBase(), new CIPAddressChanged(),
                new CMeterCmd(), new CShelvingFilterCmd(), new CRamp(), new CTransferFile() };
            foreach (dynamic obj in objects)
            {
                XElement element = Saved(obj);
                foreach (XElement list in element.Elements().Where(e => !e.HasAttributes).ToList())
                {
                    list.AddFirst(new XComment("list"));
                }
                element.AddFirst(new XComment("object"));

                dynamic back = System.Activator.CreateInstance(obj.GetType());
                Assert.True(back.FromXml(element));
            }
        }

        [Fact]
        public void AnUnknownEntryInAListIsSavedOnce()
        {
            var room = new CPhysicalRoom();
            XElement element = Saved(room);
            element.Element("TimedEvents").Add(new XElement("Newer"));

            var back = new CPhysicalRoom();
            Assert.True(back.FromXml(element));
            XElement again = Saved(back);

            Assert.Single(again.Elements("TimedEvents"));
            Assert.Single(again.Descendants("Newer"));
        }

        [Fact]
        public void AFailedQuietLoadLeavesNotificationsOn()
        {
            var ramp = new CRamp();
            var element = XElement.Parse("<Ramp ID=\"2\"><LocationID _IDNodeCount=\"1\"><IDNode>"
                + "<IDNode XmlArrayIndex=\"0\" ObjectID=\"first\" /></IDNode></LocationID></Ramp>");
            Assert.False(ramp.FromXml(element, "", false, false));

            string changed = null;
            ramp.PropertyChanged += (s, e) => changed = e.PropertyName;
            ramp.ID = 3;
            Assert.Equal("ID", changed);
        }

        [Fact]
        public void ChangingATableKeepsItsDevices()
        {
            var table = new CVTable();
            table.VTableDevice = new[] { new CVTableDevice { Name = "Amp" } };

            table.Name = "Stack";

            Assert.Equal("Amp", table.VTableDevice[0].Name);
        }

        [Fact]
        public void APresetIsSetByACopyOfItsLocation()
        {
            var preset = new CPreset { ID = 3, Name = "Day" };
            preset.SetLocationNodes(new CIDNode[0]);

            Assert.True(preset.SetLocalObject(new CLocationID(preset.LocationID), new CPreset(preset) { Name = "Night" }));
            Assert.Equal("Night", preset.Name);
        }
    }
}
