using Common.Interfaces;
using Model;
using Model.Interfaces;
using PCMatrix.ViewModel;
using Tests.MacroCommandCompiler;
using Tests.TNComponentGroupMgr;
using Xunit;
using Resources = Common.Properties.Resources;

namespace Tests.PCMatrix
{
    /// <summary>
    /// Matrix labels' name edits in a room with "Mic1", "Out1" and the group "Mics" (MacroCommandCompiler's
    /// MacroRoom). The matrix's config VM, which hands the labels their room and kernel, holds a
    /// view filter and dialogs that Mono can't load, so the test plays it.
    /// </summary>
    public class MatrixLabelVMTests
    {
        private readonly MacroRoom _room = new MacroRoom();

        private sealed class MatrixRoom : IInLineNameable
        {
            public IRoomModel RoomModel { get; set; }
            public IKernelWrapper KernelWrapper { get; set; }
            public bool IsInControlMode => false;
            public void AnnounceEditRelease()
            {
            }
        }

        [Fact]
        public void TheLabelRefusesANameOutsideTheRuleOrOneTheKernelHoldsInAnyCase()
        {
            var label = new MatrixLabelVM(_room.Group, _room.Group.ID,
                new MatrixRoom { RoomModel = _room.Room, KernelWrapper = new ActiveKernelStandIn(_room.Kernel) });
            label.ExecuteNameEditCommand(null);
            Assert.True(label.IsNameInEditMode);

            label.EditName = "Mics#2";
            Assert.Equal(Resources.NameValInvalidChars, label["EditName"]);
            label.EditName = "OUT1";
            Assert.Equal(Resources.NonUniqueName, label["EditName"]);
            label.EditName = "mic1";
            Assert.Equal(Resources.NonUniqueName, label["EditName"]);
            Assert.Equal("Mics", _room.Group.Name);

            label.EditName = "Lectern";
            Assert.Null(label["EditName"]);
            Assert.Equal("Lectern", _room.Group.Name);
            Assert.Equal("Lectern", label.Name);
        }

        [Fact]
        public void AChannelsLabelRenamesItsPhysicalComponentAndTheChannelWithIt()
        {
            LogicalComponent mic = _room.Room.GetLogicalComponent("Mic1");
            var label = new MatrixLabelVM(mic, "", 0, 0,
                new MatrixRoom { RoomModel = _room.Room, KernelWrapper = new ActiveKernelStandIn(_room.Kernel) });
            label.ExecuteNameEditCommand(null);

            label.EditName = "Lectern";

            Assert.Null(label["EditName"]);
            Assert.Equal("Lectern", _room.Room.GetPhysicalComponent(mic.PhysicalComponentID).Name);
            Assert.StartsWith("Lectern", mic.Name);
            Assert.Equal(mic.Name, label.Name);
        }
    }
}
