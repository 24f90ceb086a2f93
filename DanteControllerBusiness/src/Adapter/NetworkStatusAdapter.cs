/*
 * Turns a list of devices into network-status view objects, one per device. Each holds the latency
 * setting as enum text, a latency-ok flag, link speeds, bandwidths for both interfaces, and the
 * subscription status.
 */
using DanteController.Business.Adapter.Base;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteController.Model.ModelVO;
using System.Collections.Generic;

namespace DanteController.Business.Adapter
{
    class NetworkStatusAdapter : IObservationAdapter
    {
        public object ToModel(object data)
        {
            var networkStatuses=new List<NetworkStatusVO>();
            // The input must be a List<Device>. Otherwise the as-cast yields null and the loop
            // throws.
            foreach (Device device in (data as List<Device>))
            {
                networkStatuses.Add(new NetworkStatusVO()
                {
                    Name = device.DeviceInfo.Name,
                    LatencySetting = device.NetworkStatus.LatencySetting.ToString(),
                    LatencyStatus = device.NetworkStatus.LatencyStatus == StatusEnum.OK ? true : false,
                    PacketErrors = false,
                    PrimaryRXBW = device.NetworkStatus.PrimaryInterface.RXBandwidth,
                    PrimaryStatus =  device.NetworkStatus.PrimaryInterface.LinkSpeed,
                    PrimaryTXBW = device.NetworkStatus.PrimaryInterface.TXBandwidth,
                    SecondaryRXBW = device.NetworkStatus.SecondaryInterface.RXBandwidth,
                    SecondaryStatus = device.NetworkStatus.SecondaryInterface.LinkSpeed,
                    SecondaryTXBW = device.NetworkStatus.SecondaryInterface.TXBandwidth,
                    SubscriptionStatus = device.NetworkStatus.SubcriptionStatus

                });
                
            }
            // An empty device list gives an empty result, never null.
            return networkStatuses;
        }
    }
}
