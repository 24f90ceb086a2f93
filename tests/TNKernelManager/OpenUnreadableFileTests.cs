using System.Text;
using Model.Interfaces;
using TNKernelManager;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.TNKernelManager
{
    // Documents are read through the zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class OpenUnreadableFileTests
    {
        [Theory]
        [InlineData("notes")]
        [InlineData("")]
        public void AFileThatHoldsNoProjectIsRefusedAndTheOpenProjectStays(string text)
        {
            var kernelMgr = new KernelMgr(new Stack());
            kernelMgr.RunningValuesWrapperStatusEvt += (status, success) => { };
            Assert.True(kernelMgr.LoadWrappers(new TNProject().Sdf(), "Project.sdf", true));
            IKernelWrapper plan = kernelMgr.ActiveKernelWrapper;
            IKernelWrapper running = kernelMgr.RunningValuesWrapper;

            Assert.False(kernelMgr.LoadWrappers(Encoding.ASCII.GetBytes(text), "notes.PCCP2X", false));

            Assert.Same(plan, kernelMgr.ActiveKernelWrapper);
            Assert.Same(running, kernelMgr.RunningValuesWrapper);
        }
    }
}
