/*
 * Copies bandwidth, error counters and link speed for both interfaces from a native statistics
 * property into the device's NetworkStatus as strings, then derives the packet error state.
 * Secondary counters count only when NumberOfInterface, which GetInterfaceAdapter stores, is
 * exactly 2, so the secondary interface is judged by the count that adapter last wrote.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Business.Wrapper;
    using DanteController.Model;
    using DanteController.Model.Enumeration;
    using log4net;
    using System;
    using System.Reflection;

    public class GetInterfaceStatisStatusAdapter : IDantePropertyAdapter
    {
        public static readonly uint PROPERTY_GROUP_TYPE = 8;
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            // Null data leaves the device untouched; any non-null value must be a boxed IntPtr, or
            // the cast throws.
            if (data == null)
            {
                return;
            }
            IntPtr propertyPointer = (IntPtr)data;
            uint txBandwidth = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetPrimaryTXBandwidth(propertyPointer);
            d.NetworkStatus.PrimaryInterface.TXBandwidth = txBandwidth.ToString();
            uint rxBandwidth = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetPrimaryRXBandwidth(propertyPointer);
            d.NetworkStatus.PrimaryInterface.RXBandwidth = rxBandwidth.ToString();
            uint primaryTxErrors = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetPrimaryTXErrors(propertyPointer);
            d.NetworkStatus.PrimaryInterface.TXErrors = primaryTxErrors.ToString();
            uint primaryRxErrors = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetPrimaryRXErrors(propertyPointer);
            d.NetworkStatus.PrimaryInterface.RXErrors = primaryRxErrors.ToString();
            // This link speed overwrites the one GetInterfaceAdapter wrote, so whichever property
            // is applied last wins.
            d.NetworkStatus.PrimaryInterface.LinkSpeed = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetPrimaryLinkspeed(propertyPointer).ToString();
            txBandwidth = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetSecondaryTXBandwidth(propertyPointer);
            d.NetworkStatus.SecondaryInterface.TXBandwidth = txBandwidth.ToString();
            rxBandwidth = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetSecondaryRXBandwidth(propertyPointer);
            d.NetworkStatus.SecondaryInterface.RXBandwidth = rxBandwidth.ToString();
            uint secondaryTxErrors = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetSecondaryTXErrors(propertyPointer);
            d.NetworkStatus.SecondaryInterface.TXErrors = secondaryTxErrors.ToString();
            uint secondaryRxErrors = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetSecondaryRXErrors(propertyPointer);
            d.NetworkStatus.SecondaryInterface.RXErrors = secondaryRxErrors.ToString();
            // Any nonzero primary counter raises the error; secondary counters do so only on a
            // two-interface device. For example, primary 0/0 with secondary TX 5 on a
            // one-interface device stays Okay and cannot be cleared.
            if ((primaryTxErrors > 0) || (primaryRxErrors > 0) || ((d.NetworkStatus.NumberOfInterface == 2) && ((secondaryTxErrors > 0) || (secondaryRxErrors > 0))))
            {
                d.NetworkStatus.CanClearError = true;
                d.NetworkStatus.PacketErrors = StatusEnum.Error;
            }
            else
            {
                d.NetworkStatus.CanClearError = false;
                d.NetworkStatus.PacketErrors = StatusEnum.Okay;
            }
            // The secondary link speed is always read, then set to null below when fewer than two
            // interfaces are recorded.
            d.NetworkStatus.SecondaryInterface.LinkSpeed = NativeMethod.InterfaceStaticStatusPropertyWrapper_GetSecondaryLinkspeed(propertyPointer).ToString();
            if (d.NetworkStatus.NumberOfInterface < 2)
            {
                d.NetworkStatus.SecondaryInterface.LinkSpeed = null;
            }
        }
    }
}
