using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using TNKernelManager;
using TNModelWrappers;
using Tests.TNModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNKernelManager
{
    // Documents are read through ZenteZo's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class KernelMgrTests
    {
        private readonly TNProject _project = new TNProject();
        private readonly Stack _stack = new Stack();
        private readonly KernelMgr _kernelMgr;

        public KernelMgrTests()
        {
            _kernelMgr = new KernelMgr(_stack);
        }

        private void LoadProject()
        {
            Assert.True(_kernelMgr.LoadWrappers(_project.Sdf(), "Project.sdf", true));
        }

        [Fact]
        public void AnAddedPlanWrapperIsActiveFoundByIDAndTypeAndDroppedOnDelete()
        {
            IKernelWrapper wrapper = _kernelMgr.AddKernelWrapper(_project.Kernel, EKernelType.Planning, true);

            Assert.IsType<TNPlanKernelWrapper>(wrapper);
            Assert.Same(wrapper, _kernelMgr.ActiveKernelWrapper);
            Assert.Same(wrapper, _kernelMgr.GetKernelWrapper(wrapper.ID));
            Assert.Same(wrapper, _kernelMgr.GetKernelWrapper(EKernelType.Planning));
            Assert.Null(_kernelMgr.AddKernelWrapper(_project.Kernel, EKernelType.RunningValues));

            _kernelMgr.DeleteKernelWrapper(wrapper.ID);

            Assert.False(_kernelMgr.HaveActiveKernelWrapper());
            Assert.Null(_kernelMgr.GetKernelWrapper(EKernelType.Planning));
        }

        [Fact]
        public void LoadingAProjectsSdfMakesItsPlanAndRunningValuesWrappers()
        {
            LoadProject();

            var plan = Assert.IsType<TNPlanKernelWrapper>(_kernelMgr.ActiveKernelWrapper);
            var running = Assert.IsType<TNRunValuesKernelWrapper>(_kernelMgr.RunningValuesWrapper);
            Assert.Equal("Project.sdf", plan.FileName);
            Assert.Equal(new[] { "Main" }, plan.TheKernel.GetDeviceAll().Select(d => d.Name));
            Assert.Equal(new[] { "Main" }, running.TheKernel.GetDeviceAll().Select(d => d.Name));
            Assert.NotSame(plan.TheKernel, running.TheKernel);
        }

        [Fact]
        public void TheMacroRecorderWorksOnACopyOfTheActiveKernel()
        {
            Assert.Null(_kernelMgr.GetMacroRecorderWrapper(_stack, _project.Room.ID, _project.Subroom.ID, _project.Config.ID));
            _kernelMgr.AddKernelWrapper(_project.Kernel, EKernelType.Planning, true);

            var recorder = Assert.IsType<TNMacroRecorderKernelWrapper>(_kernelMgr.GetMacroRecorderWrapper(_stack, _project.Room.ID, _project.Subroom.ID, _project.Config.ID));
            TNProject.MicOf(recorder.TheKernel, _project.Mic.ID).Mute = 1;

            Assert.NotSame(_kernelMgr.ActiveKernelWrapper.TheKernel, recorder.TheKernel);
            Assert.Equal(1, TNProject.MicOf(recorder.TheKernel, _project.Mic.ID).Mute);
            Assert.Equal(0, TNProject.MicOf(_kernelMgr.ActiveKernelWrapper.TheKernel, _project.Mic.ID).Mute);
        }

        [Fact]
        public void ALiveChangeIsSeenUntilTheLiveValuesAreDone()
        {
            LoadProject();
            Assert.False(_kernelMgr.HasLiveValuesChanged());

            TNProject.MicOf(_kernelMgr.RunningValuesWrapper.TheKernel, _project.Mic.ID).Mute = 1;
            Assert.True(_kernelMgr.HasLiveValuesChanged());

            _kernelMgr.DoneGettingLiveValues();
            Assert.False(_kernelMgr.HasLiveValuesChanged());
        }

        [Fact]
        public void SyncingTheLiveValuesCopiesThePresetsRoutingIntoTheProject()
        {
            LoadProject();
            AudioConfiguration live = _kernelMgr.RunningValuesWrapper.TheKernel.GetFirstPhysicalRoom().GetAllSubrooms()[0].AudioConfigs.Values.First();
            live.AddCrosspoint(_project.Mic.ID, _project.Mic.RoutableType, _project.Output.ID, _project.Output.RoutableType, "-6", false, CrosspointType.Crosspoint, true);
            Kernel project = _kernelMgr.ActiveKernelWrapper.TheKernel;
            Assert.Empty(project.GetFirstPhysicalRoom().GetAllSubrooms()[0].AudioConfigs.Values.First().GetAllCrosspoints());

            _kernelMgr.SyncLiveValues(_project.Room.ID, _project.Subroom.ID, _project.Config.ID);

            Crosspoint crosspoint = project.GetFirstPhysicalRoom().GetAllSubrooms()[0].AudioConfigs.Values.First().GetAllCrosspoints().Single();
            Assert.Equal(new[] { _project.Mic.ID, _project.Output.ID }, new[] { crosspoint.InputID, crosspoint.OutputID });
        }

        [Fact]
        public void ASubroomRefreshedFromTheRunningRoomRaisesModelChanged()
        {
            _kernelMgr.AddKernelWrapper(_project.Kernel, EKernelType.Planning, true);
            var payloads = new List<ModelChangedPayload>();
            _kernelMgr.ModelChangedEvent += payloads.Add;
            PhysicalRoom runningRoom = new Serializer().DeserializeDSSDF(_project.Sdf()).GetFirstPhysicalRoom();

            _project.Room.ReplaceMixerBlockAndBoundaryBox(runningRoom, _project.Subroom.ID);

            ModelChangedPayload payload = payloads.Single();
            Assert.Equal(EChangeAction.PartialRefreshSubroom, payload.Action);
            Assert.Equal(new[] { _project.Room.ID, _project.Subroom.ID }, new[] { payload.RoomID, payload.SubroomID });
        }

        [Fact]
        public void PushingTheDocumentHandsItsSdfToTheStack()
        {
            LoadProject();

            Assert.True(_kernelMgr.PushDocument(10, 2));

            var pushed = _stack.Pushed.Single();
            Assert.Equal("Project.sdf", pushed.Item3);
            Assert.Equal("Main", pushed.Item1.TimpDevicePropObjs.Single().Name);
            Assert.Equal(System.Tuple.Create(10, 2, FailedToImportSDFReasons.Success), new Serializer().ReadUtahConsoleFileHeader(EUtahConsoleApp.TelvevanNR, 0, pushed.Item2));
        }
    }
}
