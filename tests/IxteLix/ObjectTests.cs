using System.Linq;
using IxteLix;
using Xunit;

namespace Tests.IxteLixV3
{
    public class ObjectTests
    {
        [Fact]
        public void GpioPinIsValidOnlyWithAPortAndAPinNumber()
        {
            var pin = new CGPIOPin { Name = "Door", ID = 1 };
            Assert.False(pin.IsValid());

            pin.GPIOPort = "A";
            pin.PinNumber = 5;
            Assert.True(pin.IsValid());
        }

        [Fact]
        public void CopyFromAPayloadKeepsIdentityAndLocation()
        {
            var device = new CGRDevice { ID = 3, Name = "Amp", SerialNumber = "S-100", TelnetPort = 23 };
            device.SetLocationNodes(new CIDNode[0]);
            var other = new CGRDevice { ID = 8, Name = "Other" };
            C1Packet.SPayload payload;
            device.GetPayloadData(out payload);

            Assert.True(other.SetPayloadData(payload, true));
            Assert.Equal(8u, other.ID);
            Assert.Equal("Other", other.Name);
            Assert.Equal("S-100", other.SerialNumber);
            Assert.Equal(23, other.TelnetPort);
            Assert.Equal(0, other.LocationID.Count);
        }

        [Fact]
        public void PayloadOfAnotherTypeIsRefusedUnchanged()
        {
            var filter = new CFilter { ID = 2, Frequency = 1000M };
            C1Packet.SPayload payload;
            new CCompressor { ID = 5 }.GetPayloadData(out payload);

            Assert.False(filter.SetPayloadData(payload));
            Assert.Equal(2u, filter.ID);
            Assert.Equal(1000M, filter.Frequency);
        }

        [Fact]
        public void SetLocalObjectMatchesAPathReadFromAPayload()
        {
            var subroom = new CSubroom { ID = 4, Name = "Sub" };
            subroom.SetLocationNodes(new CIDNode[0]);
            C1Packet.SPayload payload;
            subroom.LocationID.GetPayloadData(out payload);

            Assert.True(subroom.SetLocalObject(new CLocationID(payload), new CSubroom { ID = 4, Name = "Renamed" }));
            Assert.Equal("Renamed", subroom.Name);
        }

        [Fact]
        public void PowerAmpSetsAndReadsItsBlocksByLocation()
        {
            var amp = new CPowerAmp { ID = 1 };
            amp.GEQ.EQBand = new[] { new CEQBand { ID = 1, EqFilter = 3M } };
            amp.SetLocationNodes(new CIDNode[0]);

            Assert.True(amp.SetValue(amp.Compressor.LocationID, 0x00011505, 1));
            Assert.Equal(1, amp.Compressor.Enable);
            Assert.Equal(3M, amp.GetValue(amp.GEQ.EQBand[0].LocationID, 0x00016C01));
        }

        [Fact]
        public void SettingATableValueKeepsItsDevices()
        {
            var table = new CVTable();
            table.VTableDevice = new[] { new CVTableDevice { Name = "Amp" } };
            table.Name = "Table";
            Assert.Equal("Amp", table.VTableDevice[0].Name);
        }

        [Fact]
        public void AFailedQuietLoadLeavesNotificationsOn()
        {
            var delay = new CDelay();
            C1Packet.SPayload payload;
            delay.GetPayloadData(out payload);
            payload.Payload = payload.Payload.Take(8).ToArray();
            Assert.False(delay.SetPayloadData(payload, false, false));

            string raised = null;
            delay.PropertyChanged += (s, e) => raised = e.PropertyName;
            delay.ID = 9;
            Assert.Equal("ID", raised);
        }
    }
}
