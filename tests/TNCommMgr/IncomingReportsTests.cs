using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using Common.Helpers;
using RmrProtocol_V10;
using TNCommMgr;
using TNKernelManager;
using TNModelWrappers;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.TNCommMgr
{
    /// <summary>
    /// The unit's reports on their way to the running values. The manager's constructor, its
    /// packet processor and the running-values wrapper's command handler name WPF's types, which
    /// Mono lacks: the manager is made without its constructor, and the report is taken from the
    /// manager's subscription on as that handler hands a meter report on (ApplyChannelFilterCmd).
    /// </summary>
    [Collection("Temp.xml")]
    public class IncomingReportsTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void AMeterReportFromTheUnitSetsTheLevelOfItsTypeOnTheRunningChannel()
        {
            var manager = (TNCommunicationManager)FormatterServices.GetUninitializedObject(typeof(TNCommunicationManager));
            foreach (string list in new[] { "_commandSetValueMatrixSubList", "_incomingFilesSubList" })
            {
                FieldInfo field = typeof(TNCommunicationManager).GetField(list, Private);
                field.SetValue(manager, Activator.CreateInstance(field.FieldType));
            }
            var project = new TNProject();
            var kernelMgr = new KernelMgr(manager);
            Assert.True(kernelMgr.LoadWrappers(project.Sdf(), "Project.sdf", true));
            var running = Assert.IsType<TNRunValuesKernelWrapper>(kernelMgr.RunningValuesWrapper);
            // The running-values wrapper takes the commands the processor hands the unit's reports to.
            Assert.Single((IList)typeof(TNCommunicationManager).GetField("_commandSetValueMatrixSubList", Private).GetValue(manager));
            // The unit reports its partition's preset, as the manager's event hands it on.
            running.PresetChangedEvent(new CPartitionPresetChange { PartitionName = project.Subroom.Name, PresetName = project.Config.Name, PartitionActive = 1 });

            var report = new CMeterCmd { SuccessStatus = true, Meter = new[] { new CMeter { LocationID = project.MicLocation, MeterType = 2, Level = -12.5m } } };
            uint offset = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(C1Packet.PacketToByteArray(report.GetPacketData()), ref offset);
            var command = (IRCommand)Decoder.CommandDecoder(packet).Item2;
            typeof(TNCmdHandlerWrapperBase).GetMethod("ApplyChannelFilterCmd", Private).Invoke(running, new object[] { command.PayloadType, command, true, true });

            CMicrophone mic = TNProject.MicOf(running.TheKernel, project.Mic.ID);
            Assert.Equal(-12.5m, mic.PostGainMeter.Level);
            Assert.Equal(0m, mic.PreGainMeter.Level);
        }
    }
}
