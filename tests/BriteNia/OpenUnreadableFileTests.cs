using System.Text;
using BriteNia;
using Model.Interfaces;
using Tests.HDLModelWrappers;
using Xunit;

namespace Tests.BriteNia
{
    [Collection("System file")]
    public class OpenUnreadableFileTests
    {
        [Fact]
        public void AFileThatHoldsNoProjectIsRefusedAndTheOpenProjectStays()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            Assert.True(mgr.LoadWrappers(Designs.SystemFile(Designs.Build()), "Project.PCHDLX", false));
            IKernelWrapper plan = mgr.ActiveKernelWrapper;
            IKernelWrapper running = mgr.RunningValuesWrapper;

            Assert.False(mgr.LoadWrappers(Encoding.ASCII.GetBytes("notes"), "notes.PCHDLX", false));

            Assert.Same(plan, mgr.ActiveKernelWrapper);
            Assert.Same(running, mgr.RunningValuesWrapper);
        }
    }
}
