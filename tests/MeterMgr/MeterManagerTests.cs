using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Common.Interfaces;
using MeterMgr;
using RmrProtocol_V10;
using Xunit;

namespace Tests.MeterMgr
{
    public class MeterManagerTests
    {
        /// <summary>
        /// Keeps every packet the meter manager sends.
        /// </summary>
        private class Consumer : ICommandConsumer
        {
            public readonly List<C1Packet.SPacket> Sent = new List<C1Packet.SPacket>();

            public bool SendCommand(C1Packet.SPacket commandByteArray)
            {
                lock (Sent)
                {
                    Sent.Add(commandByteArray);
                }
                return true;
            }

            public bool SendCommandToStack(C1Packet.SPacket commandByteArray)
            {
                return SendCommand(commandByteArray);
            }

            public IEnumerable<string> FirmwareVersions()
            {
                return new string[0];
            }

            public List<T> Commands<T>(Func<T, C1Packet.SPacket, bool> load) where T : new()
            {
                var commands = new List<T>();
                lock (Sent)
                {
                    foreach (C1Packet.SPacket packet in Sent)
                    {
                        var command = new T();
                        if (load(command, packet))
                        {
                            commands.Add(command);
                        }
                    }
                }
                return commands;
            }
        }

        private static CLocationID Location(uint id)
        {
            var location = new CLocationID();
            location.IDNode = new[] { new CIDNode { Type = 1061, ObjectID = id } };
            location.Count = 1;
            return location;
        }

        private static void Tick(MeterManager manager)
        {
            typeof(MeterManager).GetMethod("MeterTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { null, null });
        }

        [Fact]
        public void APresenceIsEnabledByItsFirstUserAndDisabledByItsLast()
        {
            var consumer = new Consumer();
            var manager = new MeterManager(consumer);

            manager.AddGatePresence(Location(3));
            manager.AddGatePresence(Location(3));
            manager.AddAudioPresence(Location(4));
            manager.RemoveGatePresence(Location(3));
            manager.RemoveGatePresence(Location(3));
            manager.RemoveAudioPresence(Location(4));

            List<CGatePresenceCmd> gate = consumer.Commands<CGatePresenceCmd>((c, p) => c.SetPacketData(p));
            Assert.Equal(new byte[] { 1, 0 }, gate.Select(c => c.Enable).ToArray());
            Assert.Equal(Location(3), gate[1].GatePresence[0].LocationID);
            List<CAudioPresenceCmd> audio = consumer.Commands<CAudioPresenceCmd>((c, p) => c.SetPacketData(p));
            Assert.Equal(new byte[] { 1, 0 }, audio.Select(c => c.Enable).ToArray());
            Assert.Equal(Location(4), audio[0].AudioPresence[0].LocationID);
        }

        [Fact]
        public void MetersAreStartedInOneReportAndRestartedWhenOneIsRemoved()
        {
            var consumer = new Consumer();
            var manager = new MeterManager(consumer);
            var first = new CMeter { ID = 1, Name = "Mic" };
            var second = new CMeter { ID = 2, Name = "Output" };

            manager.AddMeter(first);
            manager.AddMeter(second);
            // The worker takes the two adds in one pass or in two, as its thread runs; either way the
            // last request it sends starts both meters.
            Func<List<CMeterCmd>> sent = () => consumer.Commands<CMeterCmd>((c, p) => c.SetPacketData(p));
            Func<uint[], bool> lastStarts = ids => sent().LastOrDefault() is CMeterCmd last && last.Enable == 1 && last.Meter.Select(m => m.ID).SequenceEqual(ids);
            Assert.True(SpinWait.SpinUntil(() => lastStarts(new uint[] { 1, 2 }), 15000));
            // A remove queued while the worker is leaving waits for the next call (StartQ), so the
            // worker is let end first.
            var worker = typeof(MeterManager).GetField("_MeterProcessThread", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True(SpinWait.SpinUntil(() => !((Thread)worker.GetValue(manager)).IsAlive, 15000));
            var before = sent().Count;

            manager.RemoveMeter(first);
            Assert.True(SpinWait.SpinUntil(() => sent().Count == before + 2 && lastStarts(new uint[] { 2 }), 15000));
            CMeterCmd stopped = sent()[before];
            Assert.Equal(0, stopped.Enable);
            Assert.Equal(new uint[] { 1, 2 }, stopped.Meter.Select(m => m.ID).ToArray());
        }

        /// <summary>
        /// A beam report is requested as soon as it is added, once per name, not only at the
        /// timer's next renewal.
        /// </summary>
        [Fact]
        public void ABeamReportIsSentWhenItIsAdded()
        {
            var consumer = new Consumer();
            var manager = new MeterManager(consumer);

            manager.AddBeamReport(new CBeamReportCmd { Name = "Beam", Enable = 1 });
            manager.AddBeamReports(new[] { new CBeamReportCmd { Name = "Beam", Enable = 1 }, new CBeamReportCmd { Name = "Zone", Enable = 1 } });

            Assert.Equal(new[] { "Beam", "Zone" }, consumer.Commands<CBeamReportCmd>((c, p) => c.SetPacketData(p)).Select(r => r.Name).ToArray());
        }

        [Fact]
        public void TheTimerRenewsPresencesAndBeamReportsUntilAllAreRemoved()
        {
            var consumer = new Consumer();
            var manager = new MeterManager(consumer);
            manager.AddAudioPresence(Location(4));
            manager.AddBeamReport(new CBeamReportCmd { Name = "Beam", Enable = 1 });
            manager.AddBeamReport(new CBeamReportCmd { Name = "Beam", Enable = 1 });
            consumer.Sent.Clear();

            Tick(manager);
            Assert.Single(consumer.Commands<CAudioPresenceCmd>((c, p) => c.SetPacketData(p)));
            CBeamReportCmd report = Assert.Single(consumer.Commands<CBeamReportCmd>((c, p) => c.SetPacketData(p)));
            Assert.Equal("Beam", report.Name);

            manager.RemoveAll();
            Assert.Equal(0, consumer.Commands<CAudioPresenceCmd>((c, p) => c.SetPacketData(p)).Last().Enable);
            consumer.Sent.Clear();
            Tick(manager);
            Assert.Empty(consumer.Sent);
        }
    }
}
