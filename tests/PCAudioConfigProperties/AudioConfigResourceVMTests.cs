using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using Common.Properties;
using Model;
using PCAudioConfigProperties.ViewModel;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.PCAudioConfigProperties
{
    public class AudioConfigResourceVMTests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly PhysicalRoom _room;
        private readonly Subroom _subroom;
        private readonly LogicalComponent _zed;
        private readonly LogicalComponent _alpha;

        public AudioConfigResourceVMTests()
        {
            Device main = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _room = _kernel.AddPhysicalRoom("Room");
            uint zed = _kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, _room.ID, main.ID, 1, "Zed", 10, 10);
            uint alpha = _kernel.AllocateChannel(EPhysicalComponentType.AUDIO_ANALOG_STEREO, DeviceInfo.ConnectorType.LINE_OUT, _room.ID, main.ID, 0, "Alpha", 20, 10);
            _subroom = _room.GetAllSubrooms()[0];
            _zed = _room.GetAllLogicalComponentsByPhysCompID(zed)[0];
            _alpha = _room.GetAllLogicalComponentsByPhysCompID(alpha)[0];
        }

        private AudioConfigResourceVM Row(Common.Interfaces.IPropObjectContainerBase container, int device = 0, int connector = 0)
        {
            return new AudioConfigResourceVM(_kernel, _room.ID, container, true, EEditMode.Normal, device, connector);
        }

        [Fact]
        public void ARowRefusesANameOutsideTheRuleOrOneTheKernelHoldsInAnyCase()
        {
            ComponentGroup table = _room.AddComponentGroup("Table", _subroom.ID, _zed.RoutableType);
            AudioConfigResourceVM row = Row(table);

            row.EditName = "Bad/Name";
            Assert.Equal("Table", table.Name);
            Assert.Contains(Resources.NameValInvalidChars, row["EditName"]);

            // "Alpha" is a channel's name in the kernel.
            row.EditName = "ALPHA";
            Assert.Equal("Table", table.Name);
            Assert.Contains(Resources.NonUniqueName, row["EditName"]);
            Assert.DoesNotContain(Resources.NameValInvalidChars, row["EditName"]);

            row.EditName = "Lectern";
            Assert.Equal("Lectern", table.Name);
            Assert.Null(row["EditName"]);
        }

        [Fact]
        public void TheSortPutsAGroupBeforeItsMembersWhateverTheirNamesOrDevices()
        {
            ComponentGroup table = _room.AddComponentGroup("Table", _subroom.ID, _zed.RoutableType);
            Assert.True(_room.AddMemberToRoutingGroup("Table", _zed.ID));
            Assert.True(_room.AddMemberToRoutingGroup("Table", _alpha.ID));
            var rows = new List<AudioConfigResourceVM> { Row(_alpha, 0, 1), Row(_zed, 0, 0), Row(table) };

            Assert.Equal(new[] { "Table", _alpha.Name, _zed.Name },
                rows.OrderBy(r => r, new ChannelSortComparer(EChannelSortBy.Alphanumeric)).Select(r => r.Name));
            Assert.Equal(new[] { "Table", _zed.Name, _alpha.Name },
                rows.OrderBy(r => r, new ChannelSortComparer(EChannelSortBy.Device_ConnectorIndex)).Select(r => r.Name));
        }
    }
}
