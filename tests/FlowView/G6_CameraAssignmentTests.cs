using System.Collections.Generic;
using System.Collections.Specialized;
using FlowView.Dialog.Model;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.FlowView
{
    /// <summary>
    /// The camera assignment dialog lists each camera with the devices it may take; selecting a
    /// camera offers its devices again (those other cameras hold drop out) and keeps its own device
    /// chosen, in the list the dialog binds.
    /// </summary>
    public class G6_CameraAssignmentTests
    {
        [Fact]
        public void SelectingACameraAgainKeepsItsDeviceChosenInTheBoundList()
        {
            var kernel = new Kernel();
            Device own = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Own");
            Device taken = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Taken");
            Device free = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Free");
            var camera = new CameraAssignmentModel();
            camera.InitDefault("00:11:22:33:44:55", 7, new[] { own, taken, free }, new GatingGroup[0]);
            camera.SetSelecteDevice(own.ID);
            // A list bound to AvailableDevices drops its selection when the list is cleared.
            camera.AvailableDevices.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    camera.SelectedDevice = null;
                }
            };

            // The dialog marks unavailable every device a camera holds, this camera's own too.
            camera.UpdateCameraAssignmentResources(new List<uint> { own.ID, taken.ID });

            Assert.Same(own, camera.SelectedDevice);
            Assert.Equal(new[] { own, free }, camera.AvailableDevices);
            Assert.True(camera.FullyAssigned);
        }
    }
}
