/*
 * Backs one camera's section of a truth table, listing the mic controllers in the camera's gating
 * group and the camera's enabled presets. Both lists are built from Config on their first read and
 * cached for the life of the instance, so later config changes are not reflected. The camera name
 * is copied once in the constructor.
 */
using Common.Properties;
using ModelDialogs.Interfaces;
using Model;
using RmrProtocol_V10;
using System.Linq;
using System.Collections.Generic;
using ModelDialogs.ViewModel;
using RoomRWrappers.Interfaces;
using Common;
using ViewModelSupport;

namespace ModelDialogs.ViewModel
{
    public class TruthTableVM : ViewModelBase
    {
        #region Variables

        private bool isExpanded;
        private IList<MicController> controllers;
        private IList<CameraPresetVM> camPresets;

        #endregion


        #region Constructors

        public TruthTableVM(Config config, PhysicalRoom physicalRoom, Kernel kernel, CameraPropsVM cameraProps)
        {
            Config = config;
            CameraProps = cameraProps;
            PhysicalRoom = physicalRoom;
            CameraName = cameraProps.Name;
            Kernel = kernel;
        }

        #endregion

        #region Properties

        public bool IsExpanded
        {
            get => isExpanded;

            set
            {
                isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        
        private Config Config { get; }

        internal CameraPropsVM CameraProps { get;  }

        private PhysicalRoom PhysicalRoom { get; }

        private Kernel Kernel { get; }

        public string CameraName { get; }

        public IList<MicController> Controllers
        {
            get
            {
                if(controllers == null)
                {
                    // Mic membership comes from the gating group referenced by the camera's own
                    // properties.
                    GatingGroupProps gatingGroup = Config.GetGatingGroupPropObj(CameraProps.CameraProps.GatingGroupID);

                    IEnumerable<uint> micIds = gatingGroup.MemberMicIDs;

                    IEnumerable<IWPropertyChannel> controllerChannels = Config.GetAllChannelPropertyObjects().Where(x => micIds.Contains(x.ID));
                    // Channels implementing IHaveWBFZones are placed ahead of all others.
                    IEnumerable<IWPropertyChannel> groupedControllers = controllerChannels.Where(x => x is IHaveWBFZones).OrderBy(x => x.Name);
                    // Except uses default equality and also drops any duplicate channels from the
                    // remainder.
                    IEnumerable<IWPropertyChannel> otherControllers = controllerChannels.Except(groupedControllers).OrderBy(x => x.Name);

                    // Grouped mics are ordered by ControllerCount, highest first.
                    // OrderByDescending is stable, so equal counts keep their name order. Example:
                    // A with 1 zone (count 2) and B with 3 zones (count 4) come out as B, A,
                    // followed by the ungrouped mics by name.
                    controllers = groupedControllers.Select(x => new MicController(x)).OrderByDescending(x => x.ControllerCount).Concat(otherControllers.Select(x => new MicController(x))).ToList();
                }

                return controllers;
            }
        }

        public IList<CameraPresetVM> CameraPresets
        {
            get
            {
                if (camPresets == null)
                {
                    // Only enabled presets are kept. Each preset VM receives the camera's model
                    // ID, edit mode and command consumer.
                    camPresets = Config.GetAllCameraPresetOfCamera(CameraProps.CameraProps.LocationID).Where(x => x.IsEnabled).Select(camConfig => new CameraPresetVM(Config, camConfig, Kernel, CameraProps.CameraProps.ModelID, CameraProps.EditMode, CameraProps.CommandConsumer)).ToList();

                    // Only the final preset is flagged IsLastItem; an empty list flags none.
                    if (camPresets.Any()) { camPresets.LastOrDefault().IsLastItem = true; }
                }

                return camPresets;
            }
        }

        #endregion

    }
}
