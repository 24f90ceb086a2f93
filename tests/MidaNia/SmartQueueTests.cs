using System;
using System.Collections.Generic;
using MidaNia;
using Xunit;

namespace Tests.MidaNia
{
    public class SmartQueueTests
    {
        /// <summary>
        /// One firmware version's queue with its own packet class: Frame gives the packet's bytes,
        /// Add queues a packet at a priority through the version's typed AddItem, Payload reads a
        /// packet the queue hands out.
        /// </summary>
        public sealed class Version
        {
            public string Name;
            public Func<IEPASmartQueue> Create;
            public Func<uint, string, byte[]> Frame;
            public Func<IEPASmartQueue, uint, string, EPASmartQueue.EPriority, bool> Add;
            public Func<object, string> Payload;
            public override string ToString() => Name;
        }

        private static T Packet<T>(T packet, Action<T> set)
        {
            set(packet);
            return packet;
        }

        public static IEnumerable<object[]> Versions()
        {
            yield return new object[] { new Version {
                Name = "V1", Create = () => new EPASmartQueue(),
                Frame = (t, p) => V1(t, p).GetDataStream(),
                Add = (q, t, p, pr) => ((EPASmartQueue)q).AddItem(V1(t, p), pr),
                Payload = o => ((global::EPATimp2RoomR_V1.CommPacketStructure)o).PayloadData } };
            yield return new object[] { new Version {
                Name = "V3", Create = () => new EPASmartQueueV3(),
                Frame = (t, p) => V3(t, p).GetDataStream(),
                Add = (q, t, p, pr) => ((EPASmartQueueV3)q).AddItem(V3(t, p), (EPASmartQueueV3.EPriority)pr),
                Payload = o => ((global::EPATimp2RoomR_V3.CommPacketStructure)o).PayloadData } };
            yield return new object[] { new Version {
                Name = "V4", Create = () => new EPASmartQueueV4(),
                Frame = (t, p) => V4(t, p).GetDataStream(),
                Add = (q, t, p, pr) => ((EPASmartQueueV4)q).AddItem(V4(t, p), (EPASmartQueueV4.EPriority)pr),
                Payload = o => ((global::SellaTia.CommPacketStructure)o).PayloadData } };
            yield return new object[] { new Version {
                Name = "V5", Create = () => new EPASmartQueueV5(),
                Frame = (t, p) => V5(t, p).GetDataStream(),
                Add = (q, t, p, pr) => ((EPASmartQueueV5)q).AddItem(V5(t, p), (EPASmartQueueV5.EPriority)pr),
                Payload = o => ((global::CyviVia.CommPacketStructure)o).PayloadData } };
            yield return new object[] { new Version {
                Name = "V6", Create = () => new EPASmartQueueV6(),
                Frame = (t, p) => V6(t, p).GetDataStream(),
                Add = (q, t, p, pr) => ((EPASmartQueueV6)q).AddItem(V6(t, p), (EPASmartQueueV6.EPriority)pr),
                Payload = o => ((global::VelviRix.CommPacketStructure)o).PayloadData } };
            yield return new object[] { new Version {
                Name = "V7", Create = () => new EPASmartQueueV7(),
                Frame = (t, p) => V7(t, p).GetDataStream(),
                Add = (q, t, p, pr) => ((EPASmartQueueV7)q).AddItem(V7(t, p), (EPASmartQueueV7.EPriority)pr),
                Payload = o => ((global::ObroNia.CommPacketStructure)o).PayloadData } };
        }

        private static global::EPATimp2RoomR_V1.CommPacketStructure V1(uint type, string payload) =>
            Packet(new global::EPATimp2RoomR_V1.CommPacketStructure(), c => { c.CommandType = type; c.PayloadData = payload; });
        private static global::EPATimp2RoomR_V3.CommPacketStructure V3(uint type, string payload) =>
            Packet(new global::EPATimp2RoomR_V3.CommPacketStructure(EPASmartQueueV3._Common), c => { c.CommandType = type; c.PayloadData = payload; });
        private static global::SellaTia.CommPacketStructure V4(uint type, string payload) =>
            Packet(new global::SellaTia.CommPacketStructure(EPASmartQueueV4._Common, null), c => { c.CommandType = type; c.PayloadData = payload; });
        private static global::CyviVia.CommPacketStructure V5(uint type, string payload) =>
            Packet(new global::CyviVia.CommPacketStructure(EPASmartQueueV5._Common, null), c => { c.CommandType = type; c.PayloadData = payload; });
        private static global::VelviRix.CommPacketStructure V6(uint type, string payload) =>
            Packet(new global::VelviRix.CommPacketStructure(EPASmartQueueV6._Common), c => { c.CommandType = type; c.PayloadData = payload; });
        private static global::ObroNia.CommPacketStructure V7(uint type, string payload) =>
            Packet(new global::ObroNia.CommPacketStructure(EPASmartQueueV7._Common), c => { c.CommandType = type; c.PayloadData = payload; });

        [Theory]
        [MemberData(nameof(Versions))]
        public void CommandsComeOutByPriorityThenInOrder(Version version)
        {
            IEPASmartQueue queue = version.Create();
            Assert.True(version.Add(queue, 10, "low", EPASmartQueue.EPriority.Low));
            Assert.True(version.Add(queue, 10, "highest 1", EPASmartQueue.EPriority.Highest));
            Assert.True(version.Add(queue, 10, "medium", EPASmartQueue.EPriority.Medium));
            Assert.True(version.Add(queue, 10, "highest 2", EPASmartQueue.EPriority.Highest));
            Assert.True(version.Add(queue, 10, "lowest", EPASmartQueue.EPriority.Lowest));
            Assert.True(version.Add(queue, 10, "high", EPASmartQueue.EPriority.High));
            // All names no single queue.
            Assert.False(version.Add(queue, 10, "all", EPASmartQueue.EPriority.All));
            Assert.Equal(6, queue.GetCount(EPASmartQueue.EPriority.All));

            var order = new List<string>();
            for (object packet = queue.GetNextItem(false); packet != null; packet = queue.GetNextItem(false))
            {
                order.Add(version.Payload(packet));
            }

            Assert.Equal(new[] { "highest 1", "highest 2", "high", "medium", "low", "lowest" }, order);
        }

        /// <summary>
        /// Through the byte form the receive path uses: a command of type 34 replaces the queued
        /// one of the same command code (payload characters 4 to 7) in its place; other types are
        /// never replaced, and a type-34 payload too short for a code is refused.
        /// </summary>
        [Theory]
        [MemberData(nameof(Versions))]
        public void ANewerEqualCommandReplacesTheQueuedOne(Version version)
        {
            IEPASmartQueue queue = version.Create();
            Assert.True(queue.AddItem(version.Frame(34, "0000ABCD")));
            Assert.True(queue.AddItem(version.Frame(34, "0000WXYZ")));
            Assert.True(queue.AddItem(version.Frame(10, "0000ABCD")));
            Assert.True(queue.AddItem(version.Frame(10, "0000ABCD")));
            Assert.True(queue.AddItem(version.Frame(34, "1111ABCD")));
            Assert.False(queue.AddItem(version.Frame(34, "12")));

            Assert.Equal(4, queue.GetCount());
            Assert.Equal(version.Frame(34, "1111ABCD"), queue.GetNextItem());
            Assert.Equal(version.Frame(34, "0000WXYZ"), queue.GetNextItem());
            Assert.Equal(version.Frame(10, "0000ABCD"), queue.GetNextItem());
            Assert.Equal(version.Frame(10, "0000ABCD"), queue.GetNextItem());
            Assert.Null(queue.GetNextItem());
        }

        /// <summary>
        /// The byte form queues a packet at the priority it is given.
        /// </summary>
        [Theory]
        [MemberData(nameof(Versions))]
        public void TheByteFormQueuesAtTheGivenPriority(Version version)
        {
            IEPASmartQueue queue = version.Create();
            Assert.True(queue.AddItem(version.Frame(10, "low"), EPASmartQueue.EPriority.Low));
            Assert.True(queue.AddItem(version.Frame(10, "highest"), EPASmartQueue.EPriority.Highest));

            Assert.Equal(version.Frame(10, "highest"), queue.GetNextItem());
            Assert.Equal(version.Frame(10, "low"), queue.GetNextItem());
        }

        [Fact]
        public void TheSimpleQueueHandsOutEveryPacketInTheOrderAdded()
        {
            IEPASmartQueue queue = new EPASimpleQueue();
            byte[] first = { 1, 2 }, second = { 3 };
            queue.AddItem(first, EPASmartQueue.EPriority.Low);
            queue.AddItem(second, EPASmartQueue.EPriority.Highest);
            queue.AddItem(first);

            Assert.Equal(3, queue.GetCount());
            Assert.Same(first, queue.GetNextItem());
            Assert.Same(second, queue.GetNextItem());
            Assert.Same(first, queue.GetNextItem());
            Assert.Null(queue.GetNextItem());
        }
    }
}
