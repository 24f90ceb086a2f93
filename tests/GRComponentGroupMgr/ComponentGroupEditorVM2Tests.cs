using System.Linq;
using Common.Helpers;
using GRComponentGroupMgr.ViewModel;
using GRModelWrappers.Interfaces;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;
using GroupCrosspointTypes = GRComponentGroupMgr.ViewModel.GroupCrosspointVM.GroupCrosspointTypes;

namespace Tests.GRComponentGroupMgr
{
    public class ComponentGroupEditorVM2Tests
    {
        /// <summary>
        /// The plan wrapper as the editor reads it: the event of the unit's Dante channel names.
        /// </summary>
        private class KernelWrapperStandIn : IGRKernelWrapper
        {
            public Kernel TheKernel => null;
            public uint ID => 1;
            public string FileName { get; set; }
            public bool LiveValuesLoaded => false;
            public ViewStateManager ViewStateMgr => null;
            public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
            public EKernelType GetKernelType() => EKernelType.Planning;
            public void PrepareToShutdown() { }
        }

        private readonly Kernel _kernel = new Kernel(true);
        private readonly PhysicalRoom _room;
        private readonly ComponentGroup _mics;

        /// <summary>
        /// The GR system room as a file gives it: two microphones, a Dante line input and a speaker
        /// output, and a group for each kind but the Dante line input's.
        /// </summary>
        public ComponentGroupEditorVM2Tests()
        {
            var cRoom = new CPhysicalRoom
            {
                ID = Kernel.SYSTEM_ROOM_ID,
                Name = "System",
                IsSystemRoom = true,
                Subrooms = new[] { new CSubroom { ID = 10001, Name = "Room", IsBaseSubroom = true } },
                LogicalComponents = new[]
                {
                    Channel(1, "Mic1", ELogicalComponentType.BasicMicrophone),
                    Channel(2, "Mic2", ELogicalComponentType.BasicMicrophone),
                    Channel(3, "Dante1", ELogicalComponentType.DanteLineInput),
                    Channel(4, "Out1", ELogicalComponentType.OutputGR)
                },
                NextRoutableID = 100
            };
            Assert.True(_kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom }));
            _room = _kernel.GetSystemRoom();
            _mics = _room.AddComponentGroup("Mics", 10001, ERoutableType.BasicMicrophone);
            _room.AddComponentGroup("Lines", 10001, ERoutableType.DanteLineInput);
            _room.AddComponentGroup("Speakers", 10001, ERoutableType.OutputGR);
        }

        private static CLogicalComponent Channel(uint id, string name, ELogicalComponentType type)
        {
            return new CLogicalComponent { ID = id, Name = name, LogicalComponentType = (ulong)type };
        }

        [Fact]
        public void AClickOnACellAddsItsChannelToTheGroupAndASecondRemovesIt()
        {
            var vm = new ComponentGroupEditorVM2(_kernel, Kernel.SYSTEM_ROOM_ID, new KernelWrapperStandIn());
            Assert.Equal(new[] { "Lines", "Mics" }, vm.GroupLabels.Select(l => l.CompGroupName));
            Assert.Equal(new[] { "Mic1", "Mic2", "Dante1" }, vm.Components.Select(c => c.Name));
            int selected = -1;
            vm.SelectedCrosspointChangedEvt += (y, x) => selected = y * 10 + x;

            vm.MouseUpHandler(true, 1, 1);
            Assert.Equal(new uint[] { 2 }, _mics.MemberIDs);
            Assert.Equal(11, selected);
            Assert.Equal(GroupCrosspointTypes.Member, vm.Crosspoints.Single(c => c.GridX == 1 && c.GridY == 1).GCPType);

            vm.MouseUpHandler(false, 0, 1);
            vm.MouseUpHandler(true, 2, 1);
            Assert.Equal(new uint[] { 2 }, _mics.MemberIDs);
            Assert.Equal(GroupCrosspointTypes.Disabled, vm.Crosspoints.Single(c => c.GridX == 2 && c.GridY == 1).GCPType);

            vm.MouseUpHandler(true, 1, 1);
            Assert.Empty(_mics.MemberIDs);
            Assert.Equal(GroupCrosspointTypes.Empty, vm.Crosspoints.Single(c => c.GridX == 1 && c.GridY == 1).GCPType);
        }

        [Fact]
        public void ALabelsAddAllAndRemoveAllFillAndEmptyItsGroup()
        {
            var vm = new ComponentGroupEditorVM2(_kernel, Kernel.SYSTEM_ROOM_ID, new KernelWrapperStandIn());
            vm.OutputsSelected = true;
            Assert.Equal("Speakers", vm.GroupLabels.Single().CompGroupName);
            Assert.Equal("Out1", vm.Components.Single().Name);
            vm.InputsSelected = true;

            vm.GroupLabels[1].AddAllComponentsCommand.Execute(null);
            Assert.Equal(new uint[] { 1, 2 }, _mics.MemberIDs);
            Assert.Equal(new[] { GroupCrosspointTypes.Member, GroupCrosspointTypes.Member, GroupCrosspointTypes.Disabled },
                vm.Crosspoints.Where(c => c.GridY == 1).Select(c => c.GCPType).ToArray());
            vm.GroupLabels[1].RemoveAllComponentsCommand.Execute(null);
            Assert.Empty(_mics.MemberIDs);
            Assert.All(vm.Crosspoints.Where(c => c.GridY == 1 && c.GridX < 2), c => Assert.Equal(GroupCrosspointTypes.Empty, c.GCPType));
        }
    }
}
