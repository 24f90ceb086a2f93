using System.Linq;
using Model;
using PartitionManager.ViewModel;
using Xunit;

namespace Tests.PartitionManager
{
    public class PartitionManagerUCVMTests
    {
        [Fact]
        public void OKAddsTheMarkedDividerOnlyWhenPartitionChangesAreAllowed()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            var vm = new PartitionManagerUCVM(kernel, room, true);
            Assert.Equal(new[] { true, false }, vm.CanAddDivider.Take(2));
            Assert.False(vm.CanApplyChanges());

            vm.AddDividerCommand.Execute("0");
            vm.DividerLocked[0] = true;
            Assert.True(vm.OKHandler());

            Assert.True(room.GetAllDividersLeftToRight().Single().FixedState);
            Assert.Equal(2, room.GetAtomicSubroomList().Count);

            var notAllowed = new PartitionManagerUCVM(kernel, room, false);
            Assert.False(notAllowed.AddDividerCommand.CanExecute("1"));
            notAllowed.AddDividerCommand.Execute("1");
            notAllowed.RemoveDividerCommand.Execute("0");
            Assert.False(notAllowed.OKHandler());
            notAllowed.DividerLocked[0] = false;
            Assert.True(notAllowed.OKHandler());

            Divider divider = room.GetAllDividersLeftToRight().Single();
            Assert.False(divider.FixedState);
        }

        [Fact]
        public void RemovingAMarkerMovesTheDividersRightOfItAndTheNewOnesGetFreeIDs()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            var vm = new PartitionManagerUCVM(kernel, room, true);
            vm.AddDividerCommand.Execute("0");
            vm.AddDividerCommand.Execute("1");
            vm.DividerLocked[1] = true;
            vm.OKHandler();
            uint[] first = room.GetAllDividersLeftToRight().Select(d => d.ID).ToArray();

            vm = new PartitionManagerUCVM(kernel, room, true);
            vm.RemoveDividerCommand.Execute("0");
            Assert.Equal(new[] { true, false }, vm.DividerLocked.Take(2));
            vm.AddDividerCommand.Execute("1");
            vm.AddDividerCommand.Execute("2");
            Assert.True(vm.OKHandler());

            var dividers = room.GetAllDividersLeftToRight();
            Assert.Equal(3, dividers.Count);
            Assert.Equal(first[1], dividers[0].ID);
            Assert.True(dividers[0].FixedState);
            Assert.Equal(3, dividers.Select(d => d.ID).Distinct().Count());
            Assert.Equal(4, room.GetAtomicSubroomList().Count);
        }
    }
}
