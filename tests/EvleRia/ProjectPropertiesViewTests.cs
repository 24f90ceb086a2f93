using System;
using Model;
using ObbeRen.ViewModel;
using TNKernelManager;
using Tests.TNModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.EvleRia
{
    /// <summary>
    /// The project's properties as the TN workspace first shows them with a project open: ObbeRen's
    /// view model over the workspace's own (TNKernelManager's) kernel manager. The view is WPF and is
    /// followed through the code.
    /// </summary>
    public class ProjectPropertiesViewTests
    {
        [Fact]
        public void TheOpenProjectsPropertiesShowItsNameAndNotesAndRenameIt()
        {
            var stack = new Stack { Connected = false };
            var kernelMgr = new KernelMgr(stack);
            var project = new TNProject();
            project.Kernel.AddProjectNote(DateTime.Now, "me", "Check the mics");
            Kernel kernel = kernelMgr.AddKernelWrapper(project.Kernel, EKernelType.Planning, true).TheKernel;

            var vm = new ProjectPropertiesVM(null, kernelMgr, stack);

            Assert.Equal("Project", vm.ProjectName);
            Assert.Equal("Check the mics", Assert.Single(vm.ProjectNotes).NoteText);
            Assert.True(vm.AddNewProjectNoteCommand.CanExecute(null));
            vm.ProjectName = "Hall";
            Assert.Equal("Hall", kernel.ProjectName);
        }
    }
}
