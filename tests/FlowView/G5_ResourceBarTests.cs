using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using FlowView.ViewModel;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.FlowView
{
    /// <summary>
    /// The resource bar lists the kernel's allocatable resources as its filter says: Hide the free
    /// ones, Partition those and the room's, All those and every room's; sorted by kind (processing
    /// blocks before faders), then by address as people read it; the filter is kept in the kernel
    /// wrapper's view state, where the next bar of that wrapper finds it.
    /// </summary>
    public class G5_ResourceBarTests
    {
        private sealed class Wrapper : IKernelWrapper
        {
            public Wrapper(Kernel kernel)
            {
                TheKernel = kernel;
            }

            public Kernel TheKernel { get; }
            public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt { add { } remove { } }
            public event IpAddressChangedDelegate IpAddressChangedEvt { add { } remove { } }
            public event SyncCompleted SyncCompletedEvt { add { } remove { } }
            public event GroupCommandProcessed GroupCommandProcessedEvt { add { } remove { } }
            public event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt { add { } remove { } }
            public ViewStateManager ViewStateMgr { get; } = new ViewStateManager();
            public EKernelWrapperType KernelWrapperType => throw new NotSupportedException();
            public uint ID => 1;
            public string FileName { get; set; }
            public bool LiveValuesLoaded => false;
            public string Name { get; set; }
            public EKernelType GetKernelType() => throw new NotSupportedException();
            public void PrepareToShutdown() => throw new NotSupportedException();
            public void SetRunningConfig(AudioConfiguration config) => throw new NotSupportedException();
            public void ReleaseRunningConfig(AudioConfiguration config) => throw new NotSupportedException();
            public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions() => throw new NotSupportedException();
        }

        private static List<string> Shown(ResourceBarVM bar)
        {
            return bar.ListResources.Select(r => r.DisplayName).ToList();
        }

        [Fact]
        public void ListsTheResourcesItsFilterSaysSortedAndKeepsTheFilterInTheViewState()
        {
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            PhysicalRoom other = kernel.AddPhysicalRoom("Other");
            Subroom partition = room.GetAllSubrooms()[0];
            kernel.AddDevicePoolResource(EDevicePoolResourceType.Fader, main.ID, 10);
            kernel.AddDevicePoolResource(EDevicePoolResourceType.Fader, main.ID, 2);
            kernel.AddDevicePoolResource(EDevicePoolResourceType.Fader, main.ID, 3);
            kernel.AddDevicePoolResource(EDevicePoolResourceType.ProcBlock, main.ID, 1);
            Assert.Equal(1, kernel.AllocateDevicePoolResources(EDevicePoolResourceType.Fader, 1, other.ID, 0, 0));
            Assert.Equal(1, kernel.AllocateDevicePoolResources(EDevicePoolResourceType.Fader, 1, room.ID, partition.ID, 0));
            var wrapper = new Wrapper(kernel);

            var bar = new ResourceBarVM(wrapper, kernel, room, partition, null, global::RoomRWrappers.Interfaces.EEditMode.Normal, EActiveProduct.ConvergePro2);

            Assert.Equal(ResourceBarVM.EShowAllocated.Partition, bar.ShowAllocated);
            Assert.Equal(new[] { "Main ProcBlock 1", "Main Fader 2", "Main Fader 3" }, Shown(bar));
            Assert.False(bar.ListResources.Single(r => r.DisplayName == "Main Fader 2").IsEnabled);

            bar.ShowAllocated = ResourceBarVM.EShowAllocated.Hide;
            Assert.Equal(new[] { "Main ProcBlock 1", "Main Fader 3" }, Shown(bar));
            Assert.Equal((int)ResourceBarVM.EShowAllocated.Hide, wrapper.ViewStateMgr.GetStateInt("ResourceBarVM_ShowAllocated"));

            bar.ShowAllocated = ResourceBarVM.EShowAllocated.All;
            Assert.Equal(new[] { "Main ProcBlock 1", "Main Fader 2", "Main Fader 3", "Main Fader 10" }, Shown(bar));

            bar.HideAllocated = true;
            var next = new ResourceBarVM(wrapper, kernel, room, partition, null, global::RoomRWrappers.Interfaces.EEditMode.Normal, EActiveProduct.ConvergePro2);
            Assert.Equal(ResourceBarVM.EShowAllocated.Hide, next.ShowAllocated);
            Assert.Equal(new[] { "Main ProcBlock 1", "Main Fader 3" }, Shown(next));
        }
    }
}
