using System.Collections.Generic;
using System.Linq;
using BriteNia;
using HDLModelWrappers;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Tests.HDLModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.BriteNia
{
    [Collection("System file")]
    public class KernelMgrTests
    {
        [Fact]
        public void AddsFindsAndDeletesWrappers()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            var changes = new List<IKernelWrapper>();
            mgr.ActiveKernelWrapperChanged += (previous, current) => changes.Add(current);

            Assert.Null(mgr.AddKernelWrapper(new Kernel(), EKernelType.RunningValues));
            Kernel kernel = Designs.Build();
            IKernelWrapper plan = mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);

            Assert.IsType<HDLPlanKernelWrapper>(plan);
            Assert.NotEqual(0u, plan.ID);
            Assert.Same(kernel, plan.TheKernel);
            Assert.Same(plan, mgr.ActiveKernelWrapper);
            Assert.Same(plan, mgr.GetKernelWrapper(plan.ID));
            Assert.Same(plan, mgr.GetKernelWrapper(EKernelType.Planning));
            Assert.Null(mgr.GetKernelWrapper(EKernelType.RunningValues));

            mgr.DeleteKernelWrapper(plan.ID);

            Assert.False(mgr.HaveActiveKernelWrapper());
            Assert.Equal(new IKernelWrapper[] { plan, null }, changes);
            Assert.Throws<KeyNotFoundException>(() => mgr.GetKernelWrapper(plan.ID));
        }

        [Fact]
        public void DefaultNtpClockMasterTakesTheFirstDeviceInStackOrderOnlyWhenUnset()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            Kernel kernel = Designs.Build();
            kernel.GetAllDevicesByStackOrder().ForEach(device => device.OrderIndex = 2);
            kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Upper", -1, 1);
            mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);

            mgr.DefaultNtpClockMaster();
            Assert.Equal("Upper", kernel.GetStackSettings().NtpClockMaster);

            kernel.GetStackSettings().NtpClockMaster = "Main";
            mgr.DefaultNtpClockMaster();
            Assert.Equal("Main", kernel.GetStackSettings().NtpClockMaster);
        }

        [Fact]
        public void LoadsSdfBytesIntoPlanAndRunningValuesWrappers()
        {
            var comm = new StackCommunication();
            var mgr = new KernelMgr(10, comm);
            Kernel kernel = Designs.Build();
            byte[] sdf = Designs.SystemFile(kernel);

            Assert.True(mgr.LoadWrappers(sdf, "stack.sdf", false));

            IKernelWrapper plan = mgr.ActiveKernelWrapper;
            Assert.IsType<HDLPlanKernelWrapper>(plan);
            Assert.IsType<HDLRunValuesKernelWrapper>(mgr.RunningValuesWrapper);
            Assert.NotSame(plan.TheKernel, mgr.RunningValuesWrapper.TheKernel);
            Assert.Equal(kernel.GetAllDevicesByStackOrder().Select(d => d.Name), plan.TheKernel.GetAllDevicesByStackOrder().Select(d => d.Name));
            Assert.NotNull(comm.InitializedKernel);
            Assert.Equal(1, comm.CommandSubscriberCount);

            // A later file replaces both; the listeners hear that the live values are gone first, and
            // the old running-values wrapper stops taking the stack's commands.
            var statuses = new List<RunningValuesWrapperStatus>();
            mgr.RunningValuesWrapperStatusEvt += (status, success) => statuses.Add(status);
            IKernelWrapper runningValues = mgr.RunningValuesWrapper;
            Assert.True(mgr.LoadWrappers(sdf, "stack.sdf", false));

            Assert.NotSame(plan, mgr.ActiveKernelWrapper);
            Assert.NotSame(runningValues, mgr.RunningValuesWrapper);
            Assert.Equal(RunningValuesWrapperStatus.Inactive, Assert.Single(statuses));
            Assert.Equal(1, comm.CommandSubscriberCount);
        }

        /// <summary>
        /// A pulled file's handler asks for the running values after LoadWrappers; the handler names
        /// WPF's Application, whose assembly Mono lacks, so the test makes its call.
        /// </summary>
        [Fact]
        public void ALoadedProjectsRunningValuesAreAskedOfTheStack()
        {
            var comm = new StackCommunication();
            var mgr = new KernelMgr(10, comm);
            Assert.True(mgr.LoadWrappers(Designs.SystemFile(Designs.Build()), "stack.sdf", false));

            ((HDLRunValuesKernelWrapper)mgr.RunningValuesWrapper).RequestLiveValues();

            Assert.Equal(Constants.EPayloadType.GetLiveValues, Common.Helpers.Decoder.CommandDecoder(Assert.Single(comm.Sent)).Item1);
        }
    }
}
