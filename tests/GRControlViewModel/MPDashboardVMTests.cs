using System.Linq;
using System.Reflection;
using GRCommMgr;
using GRControl.ViewModel;
using GRKernelManager;
using Model;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRControlViewModel
{
    /// <summary>
    /// The dashboard's lists of the unit's presets and macros. The running-values wrapper is made
    /// by a pull or push through GRCommMgr's manager on WPF's dispatcher, which does not run here: the
    /// test puts a kernel in its place. Running a preset or macro sends through that manager and
    /// is not run here.
    /// </summary>
    public class MPDashboardVMTests
    {
        [Fact]
        public void TheDashboardListsTheSystemSubroomsPresetsAndTheRoomsMacrosByName()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.GetSystemRoom();
            room.AddPreset((uint)SubroomType.SUBROOM_SYSTEM, "Lecture");
            room.AddPreset((uint)SubroomType.SUBROOM_SYSTEM, "Concert");
            room.AddMacro(new Macro { Name = "Mute all", MacroId = 1 });
            room.AddMacro(new Macro { Name = "All on", MacroId = 2 });
            var kernelMgr = new KernelMgr(10, new GRCommunicationManager());
            typeof(KernelMgr).GetField("_runningValuesWrapper", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(kernelMgr, kernelMgr.AddKernelWrapper(kernel, EKernelType.Planning));

            var dashboard = new MPDashboardVM(null, kernelMgr, null);

            Assert.Equal(new[] { "Concert", "Lecture" }, dashboard.PresetVMList.Select(preset => preset.Name));
            Assert.Equal(new[] { "All on", "Mute all" }, dashboard.MacroVMList.Select(macro => macro.Name));
            Assert.Same(room.Subrooms[(uint)SubroomType.SUBROOM_SYSTEM].PresetList.Single(preset => preset.Name == "Concert"), dashboard.PresetVMList[0].ThePreset);
        }
    }
}
