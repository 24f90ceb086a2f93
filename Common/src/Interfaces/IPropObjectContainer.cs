using Common.Devices;
using RmrProtocol_V10;

namespace Common.Interfaces
{
    public interface IPropObjectContainer : IPropObjectContainerBase
    {
        int Index { get; }
        uint IDofDevice { get; }           // Includes not only ProductID and SerialNumber, but also the RoutableType.
        /// <summary>
        /// Read together with PlinkVirtualConnectorIndex: -1 is the PLINK object itself, so 0
        /// already names the first endpoint.
        /// </summary>
        PlinkDeviceInfo.PlinkProductID PlinkProductID { get; }
        int PlinkVirtualConnectorIndex { get; }     // The index of the virtual endpoint (connector) of the plink object that is represented by this container.  -1 = PLINK object itself, 0..n = virtual endpoint.
        DeviceInfo.ProductID DeviceProductID { get; }
        ERoutableType RoutableType { get; }
        string Name { get; }
        /// <summary>
        /// Distinct from IDofDevice, which also packs in RoutableType. Compare containers by the
        /// member that matches.
        /// </summary>
        uint ID { get; }
    }
}
