using Common.Interfaces;
using Model;
using Model.Interfaces;
using ViewModelSupport;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace ModelDialogs.ViewModel
{
    /// <summary>
    /// The manual-control dialog's view model for one camera, which PropertyChannels' flow camera panel opens:
    /// it holds what the panel hands in and shows the camera it names.
    /// </summary>
    public class CameraManualControlVM : ViewModelBase
    {
        public CameraManualControlVM(CameraProps cameraProps, ICommandConsumer commandConsumer, IKernelManager kernelMgr, EEditMode editMode, Config config)
        {
            CameraProps = cameraProps;
            CommandConsumer = commandConsumer;
            KernelMgr = kernelMgr;
            EditMode = editMode;
            Config = config;
        }

        public CameraProps CameraProps { get; }

        public ICommandConsumer CommandConsumer { get; }

        public IKernelManager KernelMgr { get; }

        public EEditMode EditMode { get; }

        public Config Config { get; }
    }
}
