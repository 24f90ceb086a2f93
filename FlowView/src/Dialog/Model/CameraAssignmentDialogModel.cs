using System.Collections.Generic;
using Model;
using FlowView.ViewModel;

namespace FlowView.Dialog.Model
{
    /// <summary>
    /// What the camera assignment dialog offers: the camera resources (hardware address to camera
    /// stack ID), the devices and the gating groups they can be assigned to.
    /// </summary>
    public class CameraAssignmentDialogModel : SimpleViewModelBase
    {
        public CameraAssignmentDialogModel(Dictionary<string, uint> cameraResources, IEnumerable<Device> allDevices, IEnumerable<GatingGroup> allGatingGroups)
        {
            CameraResources = cameraResources;
            AllDevices = allDevices;
            AllGatingGroups = allGatingGroups;
        }

        public Dictionary<string, uint> CameraResources { get; }

        public IEnumerable<Device> AllDevices { get; }

        public IEnumerable<GatingGroup> AllGatingGroups { get; }
    }
}
