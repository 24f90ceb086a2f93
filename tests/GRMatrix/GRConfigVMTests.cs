using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using GRMatrix.ViewModel;
using GRViewFilterProj.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRMatrix
{
    /// <summary>
    /// The GR matrix's grid as GRConfigurationView's configuration and preset tabs drive it through MatrixUCVM: the
    /// view hands it the visible window, clicks and keys. Toggling and pasting a cell go through
    /// Common's WPF busy cursor and are not run here.
    /// </summary>
    public class GRConfigVMTests
    {
        private const uint SubroomID = 10001;
        private readonly Kernel _kernel = new Kernel(true);
        private readonly PhysicalRoom _room;
        private readonly Subroom _subroom;
        private readonly List<string> _selections = new List<string>();

        /// <summary>
        /// The GR system room as a file gives it: the analog inputs Mic1 and Mic2, the outputs Out1,
        /// Out2 and Out3, an audio configuration and a preset.
        /// </summary>
        public GRConfigVMTests()
        {
            var channels = new[]
            {
                Channel(1, "Mic1", ELogicalComponentType.BasicMicrophone, true),
                Channel(2, "Mic2", ELogicalComponentType.BasicMicrophone, true),
                Channel(3, "Out1", ELogicalComponentType.OutputGR, true),
                Channel(4, "Out2", ELogicalComponentType.OutputGR, true),
                Channel(5, "Out3", ELogicalComponentType.OutputGR, true)
            };
            var cRoom = new CPhysicalRoom
            {
                ID = Kernel.SYSTEM_ROOM_ID,
                Name = "System",
                IsSystemRoom = true,
                Subrooms = new[]
                {
                    new CSubroom
                    {
                        ID = SubroomID, Name = "Room", IsBaseSubroom = true,
                        AudioConfigurations = new[] { new CAudioConfiguration { ID = 1, Name = "Config" } },
                        Presets = new[] { new CPreset { ID = 2, Name = "Preset" } }
                    }
                },
                PhysicalComponents = channels.Select(c => new CPhysicalComponent { ID = c.PhysicalComponentID, Name = c.Name, IsEnabled = c.IsEnabled }).ToArray(),
                LogicalComponents = channels,
                NextRoutableID = 100
            };
            Assert.True(_kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom }));
            _room = _kernel.GetSystemRoom();
            _subroom = _room.GetSubroom(SubroomID);
        }

        private static CLogicalComponent Channel(uint id, string name, ELogicalComponentType type, bool enabled)
        {
            return new CLogicalComponent { ID = id, Name = name, LogicalComponentType = (ulong)type, PhysicalComponentID = 100 + id, IsEnabled = enabled };
        }

        private uint ID(string name)
        {
            return _room.GetLogicalComponent(name).ID;
        }

        private void Route(Config config, string input, string output, string attenuation, CrosspointType type)
        {
            config.AddCrosspoint(ID(input), ERoutableType.BasicMicrophone, ID(output), ERoutableType.OutputGR, attenuation, false, type, false);
        }

        /// <summary>
        /// The grid over the audio configuration or the preset, its whole window shown as the view's
        /// first scroll hands it; selections are noted as "input,output".
        /// </summary>
        private GRConfigVM Grid(bool preset = false)
        {
            var vm = new GRConfigVM(_kernel, null, new GRViewFilter(DeviceInfo.ProductID.GreenRiverLocationIDDevice), _room, SubroomID,
                _subroom.GetAudioConfiguration(1), false, preset ? _subroom.GetPreset(2) : null);
            vm.InitConfiguration();
            vm.SelectedItemChanged += (input, output) => _selections.Add(input + "," + output);
            vm.ScrollChangedHandler(0, 0, vm.OutputLabels.Count - 1, vm.InputLabels.Count - 1);
            return vm;
        }

        private static T Copied<T>(GRConfigVM vm, string field)
        {
            return (T)typeof(GRConfigVM).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vm);
        }

        [Fact]
        public void AClickSelectsTheCellAndTheLastSelectedCellIsLeft()
        {
            GRConfigVM vm = Grid();
            Assert.Equal(new[] { "Mic1", "Mic2" }, vm.InputLabels.Select(l => l.Name));
            Assert.Equal(new[] { "Out1", "Out2", "Out3" }, vm.OutputLabels.Select(l => l.Name));

            vm.HandleCellClick(true, 1, 0);
            vm.HandleCellClick(false, 0, 1);

            Assert.Equal(new[] { "0,1", "1,0" }, _selections);
            Assert.True(vm.VisibleCrosspoints.Single(c => c.GridX == 0 && c.GridY == 1).IsSelected);
            Assert.False(vm.VisibleCrosspoints.Single(c => c.GridX == 1 && c.GridY == 0).IsSelected);
        }

        [Fact]
        public void TheArrowsAndTabMoveTheSelectionUpToTheGridsEdges()
        {
            GRConfigVM vm = Grid();
            vm.HandleKeyUp(Key.Right, EModifierKeyType.None);
            vm.HandleCellClick(true, 0, 0);

            foreach (Key key in new[] { Key.Left, Key.Up, Key.Tab, Key.Tab, Key.Tab, Key.Down, Key.Down, Key.Up, Key.Left })
            {
                vm.HandleKeyUp(key, EModifierKeyType.None);
            }
            vm.HandleKeyUp(Key.Tab, EModifierKeyType.Shift);

            Assert.Equal(new[] { "0,0", "0,1", "0,2", "1,2", "0,2", "0,1", "0,0" }, _selections);
        }

        [Fact]
        public void CtrlCCopiesANormalOrATieCrosspointAndNothingFromAnEmptyCell()
        {
            Route(_subroom.GetAudioConfiguration(1), "Mic1", "Out1", "-6", CrosspointType.Crosspoint);
            Route(_subroom.GetPreset(2), "Mic2", "Out2", "-3", CrosspointType.Clear);

            GRConfigVM vm = Grid();
            vm.HandleCellClick(true, 0, 0);
            vm.HandleKeyUp(Key.C, EModifierKeyType.Control);
            Assert.Equal(EViewableCrosspointType.cpt_Normal, Copied<EViewableCrosspointType>(vm, "_copiedCptType"));
            Assert.Equal("-6", Copied<string>(vm, "_copiedCptAtten"));

            GRConfigVM presetVM = Grid(true);
            presetVM.HandleCellClick(true, 1, 1);
            presetVM.HandleKeyUp(Key.C, EModifierKeyType.None);
            Assert.False(Copied<bool>(presetVM, "_copiedCptSet"));
            presetVM.HandleKeyUp(Key.C, EModifierKeyType.Control);
            Assert.Equal(EViewableCrosspointType.cpt_Tie, Copied<EViewableCrosspointType>(presetVM, "_copiedCptType"));
            Assert.Equal("-3", Copied<string>(presetVM, "_copiedCptAtten"));

            presetVM.HandleCellClick(true, 0, 0);
            presetVM.HandleKeyUp(Key.C, EModifierKeyType.Control);
            Assert.Equal(EViewableCrosspointType.cpt_Tie, Copied<EViewableCrosspointType>(presetVM, "_copiedCptType"));
        }

        [Fact]
        public void AHalfTypedNegativeAttenuationIsKeptUntilEditingEndsAndThenRollsBack()
        {
            var cell = new CompositeCrosspointVM(1, 0, 0, true, "-6");
            cell.VCType = EViewableCrosspointType.Crosspoint;
            cell.Attenuation = "-";
            Assert.Equal("-", cell.IntAttenuation);
            // Backing up from "-." to "-" keeps the value to put back.
            cell.Attenuation = "-.";
            cell.Attenuation = "-";
            cell.ValidateAttenuation();
            Assert.Equal("-6", cell.Attenuation);
        }

        [Fact]
        public void AZeroAndPointLeftWhenEditingEndsRestoresTheShownWholeNumberToo()
        {
            var cell = new CompositeCrosspointVM(1, 0, 0, true, "-6.5");
            cell.VCType = EViewableCrosspointType.Crosspoint;
            cell.Attenuation = "0.";
            cell.ValidateAttenuation();
            Assert.Equal("-6.5", cell.Attenuation);
            Assert.Equal("-6", cell.IntAttenuation);
        }

        [Fact]
        public void DeleteAllCrosspointsClearsTheRoutesAndKeepsEachOnesAttenuation()
        {
            AudioConfiguration config = _subroom.GetAudioConfiguration(1);
            Route(config, "Mic1", "Out1", "-6", CrosspointType.Crosspoint);
            Route(config, "Mic2", "Out2", "-12.5", CrosspointType.Crosspoint);
            GRConfigVM vm = Grid();
            Assert.Equal(2, vm.VisibleCrosspoints.Count(c => c.UnselVCType == EViewableCrosspointType.cpt_Normal));

            vm.DeleteAllCrosspoints();

            Assert.Empty(config.GetAllCrosspoints());
            Assert.DoesNotContain(vm.VisibleCrosspoints, c => c.UnselVCType == EViewableCrosspointType.cpt_Normal);
            Assert.Equal("-6", config.GetSavedAttenuation(ID("Mic1"), ID("Out1")).Item1);
            Assert.Equal("-12.5", config.GetSavedAttenuation(ID("Mic2"), ID("Out2")).Item1);
        }
    }
}
