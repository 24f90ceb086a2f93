/*
 * Fills a camera properties view model from a list of flow items. Only camera nodes are kept. The
 * title becomes the single camera's name or a shared multiple-cameras label. Each camera's
 * property object is taken from the kernel, added to the view model's active list, and hooked to
 * its change handler. Editing is enabled only when exactly one camera is selected.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using FlowView.InternalModel;
using FlowView.Interfaces;
using Model;
using PropertyChannels.ViewModel;

namespace FlowView.Manager.Group
{
    internal class CameraPropsHelper
    {
        public CameraPropsHelper()
        {
        }

        public void InitCameraProps(FlowCameraPropsVM vm, Kernel kernel, List<IFlowItem> nodes)
        {
            List<FlowLazyCamera> groups = new List<FlowLazyCamera>();
            // Items that are not FlowLazyCamera are skipped without error, so a mixed selection
            // yields only its cameras.
            nodes.ForEach(node =>
            {
                if (node is FlowLazyCamera cameraNode)
                {
                    groups.Add(cameraNode);
                }
            });
            InitCameraTitle(vm, groups);
            InitActiveCameraList(vm, kernel, groups);
            // For example, selecting two cameras gives the multiple-cameras title and IsEnable
            // false, though both property objects are still added.
            vm.IsEnable = groups.Count == 1;
        }

        private void InitCameraTitle(FlowCameraPropsVM vm, List<FlowLazyCamera> groups)
        {
            if (groups.Count() == 1)
            {
                vm.CameraTitle = groups.First().OriginalName;
            }
            else
            {
                vm.CameraTitle = Common.Properties.Resources.MultipleCameras;
            }
        }

        private void InitActiveCameraList(FlowCameraPropsVM vm, Kernel kernel, List<FlowLazyCamera> groups)
        {
            // When the kernel reports zero cameras, nothing is added and ActiveCameraProps keeps
            // whatever it already held.
            if (kernel.GetCameraCount() > 0)
            {
                foreach (FlowLazyCamera cameraNode in groups)
                {
                    CameraProps camera = kernel.GetCameraPropObj(cameraNode.ID);
                    vm.ActiveCameraProps.Add(camera);
                    // Subscribing routes changes made on the kernel's camera object to the view
                    // model through CameraPropsPropertyChanged.
                    camera.PropertyChanged += vm.CameraPropsPropertyChanged;
                }
            }
        }
    }
}
