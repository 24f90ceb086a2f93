using System.Collections.Generic;
using System.Linq;
using Model;
using RmrProtocol_V10;
using TNModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNModelWrappers
{
    public class TNModelWrappersTests
    {
        private readonly TNProject _project = new TNProject();
        private readonly Stack _stack = new Stack();

        [Fact]
        public void ADanteChannelNameLabelRenamesItsComponentInThePlanUnlessItsCommandFailed()
        {
            var plan = new TNPlanKernelWrapper(_project.Kernel, _stack, 1);
            bool consumed = false;
            plan.DanteChannelNamesConsumedEvt += () => consumed = true;
            var danteRx = new CLocationID(_project.MicLocation);
            danteRx.IDNode[1] = new CIDNode { Type = (uint)Constants.EDataType.DanteInput, ObjectID = 0 };
            var failed = (CSetValue)ExtPacketHelpers.GenerateSetValueIRCommand(danteRx, 0, Constants.EDataType.UTF8_String, "Stage");
            var label = (CSetValue)ExtPacketHelpers.GenerateSetValueIRCommand(danteRx, 0, Constants.EDataType.UTF8_String, "Lectern");
            label.SuccessStatus = true;
            PhysicalComponent dante = plan.TheKernel.GetFirstPhysicalRoom().GetAllPhysicalComponents(EPhysicalComponentType.DanteLineInput).Single();

            _stack.ReportDanteNames(failed);
            Assert.True(consumed);
            Assert.NotEqual("Stage", dante.SecondaryName);

            _stack.ReportDanteNames(label);
            Assert.Equal("Lectern", dante.SecondaryName);
        }

        [Fact]
        public void TheMacroRecorderReportsAnEditAsACommandAndRestoresItsConfiguration()
        {
            var recorder = new TNMacroRecorderKernelWrapper(_project.Kernel, _project.Room, _project.Subroom, _project.Config, 3);
            var generated = new List<IRCommand>();
            recorder.NewCommandGenerated += generated.Add;
            recorder.SetRecorderContext(_project.Room.ID, _project.Subroom.ID, _project.Config.ID);
            AudioConfiguration config = _project.Subroom.GetAudioConfigurationByID(_project.Config.ID);

            config.AddCrosspoint(_project.Mic.ID, _project.Mic.RoutableType, _project.Output.ID, _project.Output.RoutableType, "-6", false, CrosspointType.Crosspoint, true);
            CMatrixCmd recorded = Assert.IsType<CMatrixCmd>(generated.Single());
            Assert.Equal(new[] { _project.Mic.ID, _project.Output.ID }, new[] { recorded.Crosspoint.InputChannelID, recorded.Crosspoint.OutputChannelID });

            recorder.RestoreAudioConfiguration();

            Assert.Empty(_project.Subroom.GetAudioConfigurationByID(_project.Config.ID).GetAllCrosspoints());
        }

        [Fact]
        public void AMacroGatingMembershipStepAddsTheMicToTheRecordersGroup()
        {
            uint gateID = _project.Kernel.AddSystemPoolResource(ESystemPoolResourceType.GatingGroup, 0);
            _project.Kernel.AllocateSystemResources(ESystemPoolResourceType.GatingGroup, 1, _project.Room.ID, _project.Subroom.ID, "Gate");
            var recorder = new TNMacroRecorderKernelWrapper(_project.Kernel, _project.Room, _project.Subroom, _project.Config, 3);
            recorder.SetRecorderContext(_project.Room.ID, _project.Subroom.ID, _project.Config.ID);

            // As the recorder's command dispatch hands on a membership step.
            recorder.HandleGatingGroupMessage(null, new CGatingGroupMembership { GroupID = gateID, LocationID = _project.MicLocation, AddToList = true });

            Assert.Equal(new[] { _project.Mic.ID }, _project.Subroom.GetAudioConfigurationByID(_project.Config.ID).GetGatingGroupPropObj(gateID).MemberMicIDs);
        }

        [Fact]
        public void AReleasedRunningConfigSendsTheUnitNoMoreCrosspoints()
        {
            var running = new TNRunValuesKernelWrapper(_project.Kernel, _project.Kernel, _stack, 2, "Project.sdf", true);
            running.SetRunningConfig(_project.Config);
            _project.Config.AddCrosspoint(_project.Mic.ID, _project.Mic.RoutableType, _project.Output.ID, _project.Output.RoutableType, "-6", false, CrosspointType.Crosspoint, true);
            int sent = _stack.Sent.Count;
            Assert.True(sent > 0);

            running.ReleaseRunningConfig(_project.Config);
            _project.Config.DeleteCrosspoint(_project.Mic.ID, _project.Mic.RoutableType, _project.Output.ID, _project.Output.RoutableType, true);

            Assert.Equal(sent, _stack.Sent.Count);
        }
    }
}
