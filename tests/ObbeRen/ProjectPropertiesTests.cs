using System;
using System.Linq;
using BriteNia;
using Model;
using ObbeRen.ViewModel;
using Tests.HDLGatingGroup;
using Xunit;
using static Common.Utahsystem;

namespace Tests.ObbeRen
{
    public class ProjectPropertiesTests
    {
        [Fact]
        public void NotesAndUserPropertiesChangeOnlyOfflineAndAPropertysValueIsItsOwn()
        {
            var kernel = new Kernel();
            kernel.AddUserDefinedProjectProperty(0, "Building", "North");
            kernel.AddProjectNote(DateTime.Now, "me", "Check the mics");
            var commMgr = new CommMgrStandIn { Connected = true };
            var kernelMgr = new KernelMgr(1, commMgr);
            kernelMgr.AddKernelWrapper(kernel, EKernelType.Planning, true);
            var vm = new ProjectPropertiesVM(null, kernelMgr, commMgr);

            Assert.False(vm.AddNewProjectNoteCommand.CanExecute(null));
            Assert.False(vm.ManageProjectPropertiesCommand.CanExecute(null));
            Assert.False(vm.ProjectNotes.Single().DeleteNoteCommand.CanExecute(null));
            Assert.False(vm.UserDefinedProjectProperties.Single().IsOffline);

            commMgr.Connected = false;
            Assert.True(vm.AddNewProjectNoteCommand.CanExecute(null));
            Assert.True(vm.ManageProjectPropertiesCommand.CanExecute(null));
            Assert.True(vm.ProjectNotes.Single().DeleteNoteCommand.CanExecute(null));
            ProjectPropWrapper property = vm.UserDefinedProjectProperties.Single();
            Assert.True(property.IsOffline);
            Assert.Equal("North", property.PropertyValue);
            property.PropertyValue = "South";
            Assert.Equal("Building", kernel.GetUserDefinedProjectProperties().Single().PropertyName);
            Assert.Equal("South", kernel.GetUserDefinedProjectProperties().Single().PropertyValue);

            vm.ProjectName = "";
            Assert.Equal("MyProject", kernel.ProjectName);
            Assert.Equal("MyProject", kernel.GetStackSettings().StackName);
        }

        [Fact]
        public void TheManageDialogMovesAndDeletesTheSelectedProperty()
        {
            var kernel = new Kernel();
            foreach (string name in new[] { "Building", "Floor", "Owner" })
            {
                kernel.AddUserDefinedProjectProperty((uint)kernel.GetUserDefinedProjectProperties().Count, name);
            }
            var vm = new ManageProjectPropertiesDlgVM(kernel);
            Assert.False(vm.DeleteButtonEnabled);
            Assert.Equal(new[] { "Building", "Floor", "Owner" }, vm.PropertyNameList);

            vm.SelectedItemIndex = 2;
            vm.SelectedCustomProperty = "Owner";
            Assert.True(vm.MoveUpButtonEnabled);
            Assert.False(vm.MoveDownButtonEnabled);
            vm.MoveUpCommand.Execute(null);
            Assert.Equal(new[] { "Building", "Owner", "Floor" }, vm.PropertyNameList);

            vm.SelectedCustomProperty = "Building";
            vm.DeleteCommand.Execute(null);
            Assert.Equal(new[] { "Owner", "Floor" }, kernel.GetUserDefinedProjectProperties().OrderBy(p => p.Index).Select(p => p.PropertyName));
        }
    }
}
