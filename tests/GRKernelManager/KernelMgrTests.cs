using System.Collections.Generic;
using GRCommMgr;
using GRKernelManager;
using GRModelWrappers;
using GRModelWrappers.Interfaces;
using Model;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRKernelManager
{
    /// <summary>
    /// The kernel manager's register of wrappers, which the GR screens and the macro recorder
    /// take their kernels from. Loading and importing a file need GRCommMgr's manager on WPF's
    /// dispatcher and are not run here.
    /// </summary>
    public class KernelMgrTests
    {
        [Fact]
        public void ThePlanAddedAsActiveGivesTheRecorderItsKernelAndDeletingItResetsTheApplication()
        {
            var manager = new KernelMgr(10, new GRCommunicationManager());
            var changes = new List<IGRKernelWrapper>();
            manager.ActiveKernelWrapperChanged += (oldWrapper, newWrapper) => changes.AddRange(new[] { oldWrapper, newWrapper });
            Assert.Null(manager.GetMacroRecorderWrapper(null));
            Assert.Null(manager.AddKernelWrapper(new Kernel(), EKernelType.KERNEL_TYPE_COMPONENT, true));

            IGRKernelWrapper plan = manager.AddKernelWrapper(new Kernel(), EKernelType.Planning, true);
            var recorder = manager.GetMacroRecorderWrapper(null);

            Assert.IsType<GRPlanKernelWrapper>(plan);
            Assert.Same(plan, manager.ActiveKernelWrapper);
            Assert.Same(recorder, manager.GetKernelWrapper(EKernelType.MacroRecorder));
            Assert.NotSame(plan.TheKernel, recorder.TheKernel);
            Assert.NotNull(recorder.TheKernel.GetSystemRoom().GetSubroom(10001u).GetFirstAudioConfiguration());

            manager.DeleteKernelWrapper(plan.ID);
            Assert.False(manager.HaveActiveKernelWrapper());
            Assert.Equal(new[] { null, plan, plan, null }, changes);
        }
    }
}
