using System.Linq;
using Model;
using TNKernelManager;
using TNModelWrappers;
using Tests.TNModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNKernelManager
{
    /// <summary>
    /// A pulled project's running values are asked for. The pull handler (KernelMgr.HandleIncomingSDF),
    /// TNCommMgr's send path and the reply's consumers (the running-values wrapper's ProcessCommand,
    /// KernelMgr.LiveValuesConsumedHandler) name WPF's Application, which Mono lacks, so Mono can't
    /// compile them and no unit on 127.0.0.1 is reached through them: the test loads the file as the
    /// pull handler does and makes the handler's request of the stack stand-in.
    /// </summary>
    [Collection("Temp.xml")]
    public class LiveValuesTests
    {
        [Fact]
        public void APulledProjectsRunningValuesAreAskedForOnceItIsLoaded()
        {
            var project = new TNProject();
            var stack = new Stack();
            var kernelMgr = new KernelMgr(stack);
            Assert.True(kernelMgr.LoadWrappers(project.Sdf(), "Project.sdf", false));
            AudioConfiguration running = kernelMgr.RunningValuesWrapper.TheKernel.GetFirstPhysicalRoom().GetAllSubrooms()[0].AudioConfigs.Values.First();
            running.AddCrosspoint(project.Mic.ID, project.Mic.RoutableType, project.Output.ID, project.Output.RoutableType, "-6", false, CrosspointType.Crosspoint, true);

            ((TNRunValuesKernelWrapper)kernelMgr.RunningValuesWrapper).RequestLiveValues();

            Assert.Equal(1, stack.LiveValuesRequests);
            // No partition runs before the unit reports its presets, so no routing is cleared.
            Assert.Single(running.GetAllCrosspoints());
        }
    }
}
