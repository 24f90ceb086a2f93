using System.Linq;
using Model;
using ObbeRen.ViewModel;
using Xunit;

namespace Tests.ObbeRen
{
    public class ProjectPropertiesTests
    {
        [Fact]
        public void TheManageDialogAddsPropertiesLastAndMovesAndDeletesTheSelectedOne()
        {
            var kernel = new Kernel();
            var vm = new ManageProjectPropertiesDlgVM(kernel);
            Assert.False(vm.DeleteButtonEnabled);

            foreach (string name in new[] { "Building", "Floor", "Owner" })
            {
                vm.PropertyName = name;
                vm.AddPropertyCommand.Execute(null);
            }
            Assert.Equal("", vm.PropertyName);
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
