using RmrProtocol_V10;
using RoomRSmartQ;
using Xunit;

namespace Tests.RoomRSmartQ
{
    public class RoomRSmartQueueTests
    {
        private static CLocationID Location(uint id)
        {
            var location = new CLocationID();
            location.IDNode = new[] { new CIDNode { Type = 1061, ObjectID = id } };
            location.Count = 1;
            return location;
        }

        private static CSetValue SetValue(uint location, uint propertyID, string message = "")
        {
            var command = new CSetValue { PropertyID = propertyID, Message = message };
            command.LocationID = Location(location);
            return command;
        }

        [Fact]
        public void ItemsComeOutByPriorityAndARepeatReplacesTheQueuedOne()
        {
            var queue = new RoomRSmartQueue();
            Assert.True(queue.AddItem(SetValue(1, 5, "old")));
            Assert.True(queue.AddItem(SetValue(1, 6)));
            Assert.True(queue.AddItem(SetValue(1, 5, "new")));
            Assert.True(queue.AddItem(new CGetValue { PropertyID = 9 }, RoomRSmartQueue.EPriority.Highest));
            Assert.True(queue.AddItem(new CGetValue { PropertyID = 8 }.GetPacketData(), RoomRSmartQueue.EPriority.Low));

            Assert.Equal(2, queue.GetCount());
            Assert.Equal(1, queue.GetCount(RoomRSmartQueue.EPriority.Highest));
            Assert.Equal(4, queue.GetCount(RoomRSmartQueue.EPriority.All));
            Assert.Equal(1ul, queue.RemoveCount);

            Assert.Equal(9u, ((CGetValue)queue.GetNextIRCommand()).PropertyID);
            C1Packet.SPacket? packet = queue.GetNextItem();
            var first = new CSetValue();
            Assert.True(first.SetPacketData(packet.Value));
            Assert.Equal("new", first.Message);
            Assert.Equal(6u, ((CSetValue)queue.GetNextIRCommand()).PropertyID);
            Assert.Equal(8u, ((CGetValue)queue.GetNextIRCommand()).PropertyID);
            Assert.Null(queue.GetNextItem());
        }

        [Fact]
        public void WithoutFilteringRepeatsStayAndClearEmptiesOnePriority()
        {
            var queue = new RoomRSmartQueue { FilterCommands = false };
            queue.AddItem(SetValue(1, 5));
            queue.AddItem(SetValue(1, 5));
            queue.AddItem(SetValue(2, 5), RoomRSmartQueue.EPriority.High);
            Assert.Equal(2, queue.GetCount());

            queue.ClearQueue(RoomRSmartQueue.EPriority.Medium);
            Assert.Equal(0, queue.GetCount());
            Assert.Equal(1, queue.GetCount(RoomRSmartQueue.EPriority.High));
            queue.ClearQueue();
            Assert.Equal(0, queue.GetCount(RoomRSmartQueue.EPriority.All));
            Assert.False(queue.AddItem(SetValue(1, 5), RoomRSmartQueue.EPriority.All));
        }

        [Fact]
        public void AreCommandsEqualTellsARepeatFromANewCommand()
        {
            Assert.True(RoomRSmartQueue.AreCommandsEqual(SetValue(1, 5, "a"), SetValue(1, 5, "b")));
            Assert.False(RoomRSmartQueue.AreCommandsEqual(SetValue(1, 5), SetValue(2, 5)));
            Assert.False(RoomRSmartQueue.AreCommandsEqual(SetValue(1, 5), new CGetValue { PropertyID = 5 }));

            var ramp = new CRamp();
            var sameRamp = new CRamp();
            Assert.True(RoomRSmartQueue.AreCommandsEqual(ramp, sameRamp));
        }

        /// <summary>
        /// EPADeviceHandler's handler queues each command the unit sends as it comes.
        /// </summary>
        [Fact]
        public void ASecondMeterReportIsQueuedBehindTheFirst()
        {
            var queue = new RoomRSmartQueue();
            CMeterCmd Report(decimal level)
            {
                return new CMeterCmd { SuccessStatus = true, Count = 1, Meter = new[] { new CMeter { LocationID = Location(1), MeterType = 3, Level = level } } };
            }

            Assert.True(queue.AddItem((IRCommand)Report(-18.5m)));
            Assert.True(queue.AddItem((IRCommand)Report(-9.5m)));

            Assert.Equal(-18.5m, ((CMeterCmd)queue.GetNextIRCommand()).Meter[0].Level);
            Assert.Equal(-9.5m, ((CMeterCmd)queue.GetNextIRCommand()).Meter[0].Level);
        }

        /// <summary>
        /// EPADeviceHandler's handler queues what its translator hands back as a plain object.
        /// </summary>
        [Fact]
        public void AViewTableAndANetworkInfoCommandAreQueuedAsObjects()
        {
            var queue = new RoomRSmartQueue();
            Assert.True(queue.AddItem((object)new CVTableCmd()));
            Assert.True(queue.AddItem((object)new CGetStackNetworkInfo()));

            Assert.IsType<CVTableCmd>(queue.GetNextIRCommand());
            Assert.IsType<CGetStackNetworkInfo>(queue.GetNextIRCommand());
        }
    }
}
