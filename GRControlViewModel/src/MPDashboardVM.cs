/*
 * Builds the dashboard's preset and macro view models from the running kernel's system room,
 * pairing each with the shared communication manager so it can send its own command. The room is
 * read once in the constructor, so presets or macros added later do not appear in these lists.
 * Each list getter sorts its backing list in place by name and returns that same list instance.
 */
using Common;
using Common.Interfaces;
using GRKernelManager;
using GRModelWrappers;
using Model;
using System;
using System.Collections.Generic;
using ViewModelSupport;

namespace GRControl.ViewModel
{
    public class MPDashboardVM : ViewModelBase
    {
        KernelMgr _kernelMgr;
        Kernel _kernel;

        List<MacroVM> _macroVMList;
        List<PresetVM> _presetVMList;
        GRCommMgr.GRCommunicationManager _commMgr;

        public MPDashboardVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, GRCommMgr.GRCommunicationManager commMgr)
        {
                _kernelMgr = kernelMgr;
                _commMgr = commMgr;

                _presetVMList = new List<PresetVM>();
                _macroVMList = new List<MacroVM>();

                // The kernel comes from the running-values wrapper at construction; the room
                // lookup below depends on it.
                _kernel = _kernelMgr.RunningValuesWrapper.TheKernel;
                PhysicalRoom room = _kernel.GetSystemRoom();

                // Create preset and macro wrappers
                foreach (Preset preset in room.Subrooms[(uint)SubroomType.SUBROOM_SYSTEM].PresetList)
                {
                    // Presets come only from the system subroom, while macros come from the room
                    // as a whole.
                    _presetVMList.Add(new PresetVM(preset, _commMgr));
                }

                foreach (Model.Macro macro in room.Macros)
                {
                    _macroVMList.Add(new MacroVM(macro, _commMgr));
                }

          
        }

        public List<MacroVM> MacroVMList
        {
            
            get 
            {
                // Sorting happens on every read and reorders the stored list itself, so earlier
                // references see the new order too.
                _macroVMList.Sort(new MacroVMCompararer());
                return _macroVMList; 
            }
            
        }

        public List<PresetVM> PresetVMList
        {
            get
            {
                _presetVMList.Sort(new PresetVMComparer());
                return _presetVMList;
            }


        }

        public class PresetVMComparer : IComparer<PresetVM>
        {
            public int Compare(PresetVM x, PresetVM y)
            {
                // The comparison is culture-sensitive and a null name sorts before any other, so
                // "Beta", null, "alpha" orders as null, "alpha", "Beta".
                return string.Compare(x.Name, y.Name);
            }
        }
        public class MacroVMCompararer : IComparer<MacroVM>
        {
            public int Compare(MacroVM x, MacroVM y)
            {
                return string.Compare(x.Name, y.Name);
            }
        }
               
    }
}
