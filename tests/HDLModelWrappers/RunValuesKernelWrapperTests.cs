using System.Linq;
using System.Reflection;
using BriteNia;
using Common.Helpers;
using HDLModelWrappers;
using Model;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using Xunit;

namespace Tests.HDLModelWrappers
{
    /// <summary>
    /// The running-values wrapper as the kernel manager builds it from the stack's system file:
    /// what the stack reports is applied to the live model and nothing is sent back.
    /// </summary>
    [Collection("System file")]
    public class RunValuesKernelWrapperTests
    {
        private readonly StackCommunication _stack = new StackCommunication();
        private readonly HDLRunValuesKernelWrapper _wrapper;
        private readonly uint _micID;

        public RunValuesKernelWrapperTests()
        {
            Kernel design = Designs.Build(out _micID);
            var mgr = new KernelMgr(10, _stack);
            Assert.True(mgr.LoadWrappers(Designs.SystemFile(design), "stack.sdf", false));
            _wrapper = (HDLRunValuesKernelWrapper)mgr.RunningValuesWrapper;
        }

        private AudioConfiguration ActivatePartition()
        {
            Subroom partition = _wrapper.TheKernel.GetFirstPhysicalRoom().GetAllSubrooms()[0];
            _stack.ReportPresetChange(new CPartitionPresetChange { PartitionName = partition.Name, PresetName = partition.AudioConfigs.Values.First().Name, PartitionActive = 1 });
            return _wrapper.GetActivePartitions().Single().Item2;
        }

        /// <summary>
        /// The stack's commands reach the wrapper through its command handler, whose other cases
        /// show WPF message boxes, whose assembly Mono lacks; the membership case is the
        /// wrapper's public call, which the macro recorder uses too.
        /// </summary>
        [Fact]
        public void AMembershipCommandChangesTheGatingGroupOfTheActivePartitionOnly()
        {
            Subroom partition = _wrapper.TheKernel.GetFirstPhysicalRoom().GetAllSubrooms()[0];
            CLocationID micLocation = new CLocationID(partition.GetAudioConfigurationByID(partition.DefaultAudioConfigID).GetPropertyObject(_micID).LocationID);
            var add = new CGatingGroupMembership { GroupID = Designs.GatingGroupID, LocationID = micLocation, AddToList = true };

            _wrapper.HandleGatingGroupMessage(null, add);
            Assert.Empty(partition.GetAudioConfigurationByID(partition.DefaultAudioConfigID).GetGatingGroupPropObj(Designs.GatingGroupID).MemberMicIDs);

            AudioConfiguration active = ActivatePartition();
            _wrapper.HandleGatingGroupMessage(null, add);
            Assert.Equal(new[] { _micID }, active.GetGatingGroupPropObj(Designs.GatingGroupID).MemberMicIDs);

            _wrapper.HandleGatingGroupMessage(null, new CGatingGroupMembership { GroupID = Designs.GatingGroupID, LocationID = micLocation, AddToList = false });
            Assert.Empty(active.GetGatingGroupPropObj(Designs.GatingGroupID).MemberMicIDs);
            Assert.Empty(_stack.Sent);
        }

        /// <summary>
        /// The meter report as the unit sends it, decoded as HDLCommMgr's subscription decodes it, reaches
        /// the wrapper's channel command (the wrapper's and its base's handlers, which hand meter
        /// reports there, name WPF's message boxes, whose assembly Mono lacks).
        /// </summary>
        [Fact]
        public void AMeterReportFromTheUnitSetsTheLevelOfTheChannelOfTheActivePartition()
        {
            IWPropertyChannel mic = ActivatePartition().GetPropertyObject(_micID);
            var meter = new CMeter { LocationID = new CLocationID(mic.LocationID), MeterType = 1, Level = -12.5m };
            C1Packet.SPacket report = new CMeterCmd { SuccessStatus = true, Enable = 1, ReportNumber = 1, Count = 1, Meter = new[] { meter } }.GetPacketData();

            typeof(HDLCmdHandlerWrapperBase).GetMethod("ApplyChannelFilterCmd", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_wrapper, new object[] { Decoder.CommandDecoder(report).Item2, true, true });

            Assert.Equal(-12.5m, ((CRoomRObj)mic.GetRoomRObject()).PreGainMeter.Level);
        }
    }
}
