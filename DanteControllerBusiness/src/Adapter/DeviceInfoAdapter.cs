/*
 * Maps a device list to device-information view objects. Each carries the name, the primary and
 * secondary addresses and link speeds, the product version, and a lock-state text.
 */
using System.Collections.Generic;
using System.Linq;
using DanteController.Business.Adapter.Base;
using DanteController.Model;
using DanteController.Model.ModelVO;
using DanteController.Model.Enumeration;

namespace DanteController.Business.Adapter
{
    public class DeviceInfoAdapter : IObservationAdapter
    {
        public object ToModel(object data)
        {
            var datas = data as List<Device>;
            // Null or any type other than List<Device> returns null instead of throwing, so
            // callers must handle a null result.
            if (!(data is List<Device>))
            {
                return null;
            }

            // ToList builds the result at once, not lazily. The lock column shows "N/A" when the
            // device is UNLOCKED and the enum name otherwise.
            return datas.Select(dev => new DeviceInfoVO()
            {
                DeviceName = dev.DeviceInfo.Name,
                PrimaryAddress = dev.NetworkStatus.PrimaryInterface.IPAddress,
                SecondaryAddress = dev.NetworkStatus.SecondaryInterface.IPAddress,
                PrimaryLinkSpeed = dev.NetworkStatus.PrimaryInterface.LinkSpeed,
                SecondaryLinkSpeed = dev.NetworkStatus.SecondaryInterface.LinkSpeed,
                ProductVersion = dev.DeviceInfo.DeviceInformation.ProductVersion,
                DeviceLock = dev.DeviceInfo.DeviceLock == LockStateEnum.UNLOCKED ? "N/A" : dev.DeviceInfo.DeviceLock.ToString()
            }).ToList();
        }
    }
}
