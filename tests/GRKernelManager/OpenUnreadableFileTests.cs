using System.Text;
using GRModelWrappers.Interfaces;
using Tests.GRModelWrappers;
using Xunit;

namespace Tests.GRKernelManager
{
    [Collection("System file")]
    public class OpenUnreadableFileTests
    {
        [Fact]
        public void AFileThatHoldsNoProjectIsRefusedAndTheOpenProjectStays()
        {
            var project = new GRRoom();
            IGRKernelWrapper plan = project.Manager.ActiveKernelWrapper;

            Assert.False(project.Manager.LoadWrappers(Encoding.ASCII.GetBytes("notes"), "notes.GR", false));

            Assert.Same(plan, project.Manager.ActiveKernelWrapper);
        }
    }
}
