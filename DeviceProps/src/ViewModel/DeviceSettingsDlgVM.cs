using Common.Interfaces;
using Model;
using ViewModelSupport;

namespace DeviceProps.ViewModel
{
    /// <summary>
    /// The settings dialog of one device of a kernel (ObbeTo's equipment and network screens open it
    /// for a unit of the running project): the device's identity and state, read-only while no
    /// stack is connected.
    /// </summary>
    public class DeviceSettingsDlgVM : ViewModelBase
    {
        public DeviceSettingsDlgVM(Kernel kernel, ICommandConsumer commMgr, uint deviceID, bool isReadOnly, bool isLive)
        {
            Kernel = kernel;
            CommMgr = commMgr;
            Device = kernel?.GetDevice(deviceID);
            IsReadOnly = isReadOnly;
            IsLive = isLive;
        }

        public Kernel Kernel { get; }

        public ICommandConsumer CommMgr { get; }

        /// <summary>
        /// The device the dialog shows, or null when the kernel holds no device of that ID.
        /// </summary>
        public Device Device { get; }

        public bool IsReadOnly { get; }

        /// <summary>
        /// Whether the dialog shows a connected stack's live values.
        /// </summary>
        public bool IsLive { get; }
    }
}
