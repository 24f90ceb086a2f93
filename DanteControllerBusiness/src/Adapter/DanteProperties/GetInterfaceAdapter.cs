namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Business.Wrapper;
    using DanteController.Model;
    using DanteController.Model.Enumeration;
    using System;

    public class GetInterfaceAdapter : IDantePropertyAdapter
    {
        public static readonly uint PROPERTY_GROUP_TYPE = 2;
        /// <summary>
        /// The value FillValueToEachInterface writes for an address that is not copied; it is
        /// replaced by EMPTY_ADDRESS after filling.
        /// </summary>
        private const string ZERO_ADDRESS = "0.0.0.0";
        private const string EMPTY_ADDRESS = " . . . ";

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            IntPtr propertyPointer = (IntPtr)data;
            bool isRedundancyOn = NativeMethod.DeviceInterfacePropertyWrapper_IsSwitchRedundancyOn(propertyPointer);
            bool isRedundancyRebootOn = NativeMethod.DeviceInterfacePropertyWrapper_IsSwitchRedundancyRebootOn(propertyPointer);
            // Redundant follows the reboot flag alone, and IsRedundancyReboot is true exactly when
            // the two native flags differ. For example, on now but off after reboot gives Disable
            // with IsRedundancyReboot true.
            if (isRedundancyOn)
            {
                if (isRedundancyRebootOn)
                {
                    d.NetworkStatus.IsRedundancyReboot = false;
                    d.NetworkStatus.Redundant = RedundantEnum.Enable;
                }
                else
                {
                    d.NetworkStatus.IsRedundancyReboot = true;
                    d.NetworkStatus.Redundant = RedundantEnum.Disable;
                }
            }
            else if (isRedundancyRebootOn)
            {
                d.NetworkStatus.IsRedundancyReboot = true;
                d.NetworkStatus.Redundant = RedundantEnum.Enable;
            }
            else
            {
                d.NetworkStatus.IsRedundancyReboot = false;
                d.NetworkStatus.Redundant = RedundantEnum.Disable;
            }
            // index lives outside the loop so that, after an access violation, it still counts the
            // interfaces reached and becomes NumberOfInterface.
            int index = 0;
            IntPtr deviceInterfaces = NativeMethod.DeviceInterfacePropertyWrapper_GetDeviceInterfaces(propertyPointer);
            try
            {
                // A null interface list gives a count of zero, so no model is filled and
                // NumberOfInterface becomes 0. The address rewrite below still runs on whatever
                // values the models already hold.
                int interfaceCount = ((deviceInterfaces != IntPtr.Zero) ? NativeMethod.DeviceInterfacePropertyWrapper_GetSizeOfDeviceInterfaces(deviceInterfaces) : 0);
                while (index < interfaceCount)
                {
                    IntPtr deviceInterfaceAtIndex = NativeMethod.DeviceInterfacePropertyWrapper_GetDeviceInterfaceAtIndex(deviceInterfaces, index);
                    if (index == 0)
                    {
                        // The models are copied to locals because properties cannot be passed by
                        // ref; the callee only sets their members and never replaces them.
                        EthernetModel primaryInterface = d.NetworkStatus.PrimaryInterface;
                        EthernetModel primaryInterfaceStatic = d.NetworkStatus.PrimaryInterfaceStatic;
                        NetworkStatus networkStatus = d.NetworkStatus;
                        FillValueToEachInterface(deviceInterfaceAtIndex, ref primaryInterface, ref primaryInterfaceStatic, ref networkStatus);
                    }
                    else
                    {
                        // Every index after 0 writes the secondary models, so with three
                        // interfaces the third overwrites the second.
                        EthernetModel secondaryInterface = d.NetworkStatus.SecondaryInterface;
                        EthernetModel secondaryInterfaceStatic = d.NetworkStatus.SecondaryInterfaceStatic;
                        NetworkStatus networkStatus = d.NetworkStatus;
                        FillValueToEachInterface(deviceInterfaceAtIndex, ref secondaryInterface, ref secondaryInterfaceStatic, ref networkStatus);
                    }
                    index++;
                }
            }
            catch (AccessViolationException exception)
            {
                // Only an access violation is caught. The loop ends early, the interfaces read so
                // far stay filled, and any other exception propagates.
                Console.WriteLine(exception.Message);
            }
            d.NetworkStatus.NumberOfInterface = index;
            if (d.NetworkStatus.PrimaryInterface.IPAddress == ZERO_ADDRESS)
            {
                d.NetworkStatus.PrimaryInterface.IPAddress = EMPTY_ADDRESS;
            }
            if (d.NetworkStatus.PrimaryInterface.Netmask == ZERO_ADDRESS)
            {
                d.NetworkStatus.PrimaryInterface.Netmask = EMPTY_ADDRESS;
            }
            if ((d.NetworkStatus.PrimaryInterface.DNSServer == ZERO_ADDRESS) && (d.NetworkStatus.PrimaryInterface.IPAddress == EMPTY_ADDRESS))
            {
                d.NetworkStatus.PrimaryInterface.DNSServer = EMPTY_ADDRESS;
            }
            if ((d.NetworkStatus.PrimaryInterface.Gateway == ZERO_ADDRESS) && (d.NetworkStatus.PrimaryInterface.IPAddress == EMPTY_ADDRESS))
            {
                d.NetworkStatus.PrimaryInterface.Gateway = EMPTY_ADDRESS;
            }
            int primaryEmptyCount = 0;
            if (d.NetworkStatus.PrimaryInterfaceStatic.IPAddress == ZERO_ADDRESS)
            {
                d.NetworkStatus.PrimaryInterfaceStatic.IPAddress = EMPTY_ADDRESS;
                primaryEmptyCount++;
            }
            if (d.NetworkStatus.PrimaryInterfaceStatic.Netmask == ZERO_ADDRESS)
            {
                primaryEmptyCount++;
                d.NetworkStatus.PrimaryInterfaceStatic.Netmask = EMPTY_ADDRESS;
            }
            if (d.NetworkStatus.PrimaryInterfaceStatic.DNSServer == ZERO_ADDRESS)
            {
                primaryEmptyCount++;
                if (d.NetworkStatus.PrimaryInterfaceStatic.IPAddress == EMPTY_ADDRESS)
                {
                    d.NetworkStatus.PrimaryInterfaceStatic.DNSServer = EMPTY_ADDRESS;
                }
            }
            if (d.NetworkStatus.PrimaryInterfaceStatic.Gateway == ZERO_ADDRESS)
            {
                primaryEmptyCount++;
                if (d.NetworkStatus.PrimaryInterfaceStatic.IPAddress == EMPTY_ADDRESS)
                {
                    d.NetworkStatus.PrimaryInterfaceStatic.Gateway = EMPTY_ADDRESS;
                }
            }
            if (primaryEmptyCount >= 4)
            {
                d.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP = false;
                d.NetworkStatus.PrimaryInterface.IsStaticIP = false;
            }
            if (d.NetworkStatus.SecondaryInterface.IPAddress == ZERO_ADDRESS)
            {
                d.NetworkStatus.SecondaryInterface.IPAddress = EMPTY_ADDRESS;
            }
            if (d.NetworkStatus.SecondaryInterface.Netmask == ZERO_ADDRESS)
            {
                d.NetworkStatus.SecondaryInterface.Netmask = EMPTY_ADDRESS;
            }
            if ((d.NetworkStatus.SecondaryInterface.DNSServer == ZERO_ADDRESS) && (d.NetworkStatus.SecondaryInterface.IPAddress == EMPTY_ADDRESS))
            {
                d.NetworkStatus.SecondaryInterface.DNSServer = EMPTY_ADDRESS;
            }
            if ((d.NetworkStatus.SecondaryInterface.Gateway == ZERO_ADDRESS) && (d.NetworkStatus.SecondaryInterface.IPAddress == EMPTY_ADDRESS))
            {
                d.NetworkStatus.SecondaryInterface.Gateway = EMPTY_ADDRESS;
            }
            int secondaryEmptyCount = 0;
            if (d.NetworkStatus.SecondaryInterfaceStatic.IPAddress == ZERO_ADDRESS)
            {
                d.NetworkStatus.SecondaryInterfaceStatic.IPAddress = EMPTY_ADDRESS;
                secondaryEmptyCount++;
            }
            if (d.NetworkStatus.SecondaryInterfaceStatic.Netmask == ZERO_ADDRESS)
            {
                secondaryEmptyCount++;
                d.NetworkStatus.SecondaryInterfaceStatic.Netmask = EMPTY_ADDRESS;
            }
            // Unlike the primary block, the secondary static DNS and gateway are blanked whenever
            // unset, regardless of the IP.
            if (d.NetworkStatus.SecondaryInterfaceStatic.DNSServer == ZERO_ADDRESS)
            {
                secondaryEmptyCount++;
                d.NetworkStatus.SecondaryInterfaceStatic.DNSServer = EMPTY_ADDRESS;
            }
            if (d.NetworkStatus.SecondaryInterfaceStatic.Gateway == ZERO_ADDRESS)
            {
                secondaryEmptyCount++;
                d.NetworkStatus.SecondaryInterfaceStatic.Gateway = EMPTY_ADDRESS;
            }
            // Same rule as for the primary: four unset secondary static fields clear the static
            // flag on both secondary models.
            if (secondaryEmptyCount >= 4)
            {
                d.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP = false;
                d.NetworkStatus.SecondaryInterface.IsStaticIP = false;
            }
        }

        private void FillValueToEachInterface(IntPtr dInterface, ref EthernetModel interfaceModel, ref EthernetModel interfaceStaticModel, ref NetworkStatus networkStatus)
        {
            string status = NativeMethod.DeviceInterfaceNWrapper_GetInterfaceStatusWrapper(dInterface);
            // Status is matched by case-sensitive substring, so any status text containing "UP" or
            // "STATIC" sets the flags.
            interfaceModel.IsUp = status.Contains("UP");
            interfaceStaticModel.IsUp = status.Contains("UP");
            interfaceModel.IsStaticIP = status.Contains("STATIC");
            interfaceStaticModel.IsStaticIP = status.Contains("STATIC");
            int linkSpeed = NativeMethod.DeviceInterfaceNWrapper_GetLinkSpeed(dInterface);
            interfaceModel.LinkSpeed = linkSpeed.ToString();
            interfaceStaticModel.LinkSpeed = linkSpeed.ToString();
            string macAddress = NativeMethod.DeviceInterfaceNWrapper_GetMacAddressWrapper(dInterface);
            // A null MAC stays null instead of throwing.
            interfaceModel.MACAddress = macAddress?.ToUpper();
            interfaceStaticModel.MACAddress = macAddress?.ToUpper();
            string ipAddress = NativeMethod.DeviceInterfaceNWrapper_GetIPAddressWrapper(dInterface);
            interfaceModel.IPAddress = "0.0.0.0";
            interfaceModel.IpInterfaceStatus = ipAddress;
            interfaceStaticModel.IPAddress = "0.0.0.0";
            if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
            {
                interfaceStaticModel.IPAddress = ipAddress;
                interfaceModel.IPAddress = ipAddress;
            }
            interfaceModel.Netmask = "0.0.0.0";
            interfaceStaticModel.Netmask = "0.0.0.0";
            // The native getters for netmask, DNS and gateway are called whatever the condition;
            // only the copy depends on it.
            string netmask = NativeMethod.DeviceInterfaceNWrapper_GetNetmaskWrapper(dInterface);
            if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
            {
                interfaceModel.Netmask = netmask;
                interfaceStaticModel.Netmask = netmask;
            }
            interfaceModel.DNSServer = "0.0.0.0";
            interfaceStaticModel.DNSServer = "0.0.0.0";
            string dnsServer = NativeMethod.DeviceInterfaceNWrapper_GetDNSWrapper(dInterface);
            if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
            {
                interfaceStaticModel.DNSServer = dnsServer;
                interfaceModel.DNSServer = dnsServer;
            }
            interfaceModel.Gateway = "0.0.0.0";
            interfaceStaticModel.Gateway = "0.0.0.0";
            string gateway = NativeMethod.DeviceInterfaceNWrapper_GetGatewayWrapper(dInterface);
            if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
            {
                interfaceStaticModel.Gateway = gateway;
                interfaceModel.Gateway = gateway;
            }
            // With a reboot configuration, IsRebootDevice is set, and the current addresses are
            // reset and then replaced by the reboot interface's. This method only sets the flag to
            // true, never back to false.
            if (NativeMethod.DeviceInterfaceNWrapper_GetRebootConfig(dInterface))
            {
                networkStatus.IsRebootDevice = true;
                IntPtr rebootConfigInterface = NativeMethod.DeviceInterfaceNWrapper_GetRebootConfigInterface(dInterface);
                interfaceModel.IPAddress = "0.0.0.0";
                interfaceStaticModel.IPAddress = "0.0.0.0";
                // Here the reboot interface is queried only when the condition holds, unlike the
                // current-interface getters above.
                if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
                {
                    string rebootIpAddress = NativeMethod.DeviceInterfaceNWrapper_GetIPAddressWrapper(rebootConfigInterface);
                    interfaceModel.IPAddress = rebootIpAddress;
                    interfaceStaticModel.IPAddress = rebootIpAddress;
                }
                interfaceModel.Netmask = "0.0.0.0";
                interfaceStaticModel.Netmask = "0.0.0.0";
                if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
                {
                    string rebootNetmask = NativeMethod.DeviceInterfaceNWrapper_GetNetmaskWrapper(rebootConfigInterface);
                    interfaceStaticModel.Netmask = rebootNetmask;
                    interfaceModel.Netmask = rebootNetmask;
                }
                interfaceModel.DNSServer = "0.0.0.0";
                interfaceStaticModel.DNSServer = "0.0.0.0";
                if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
                {
                    string rebootDnsServer = NativeMethod.DeviceInterfaceNWrapper_GetDNSWrapper(rebootConfigInterface);
                    interfaceStaticModel.DNSServer = rebootDnsServer;
                    interfaceModel.DNSServer = rebootDnsServer;
                }
                interfaceModel.Gateway = "0.0.0.0";
                interfaceStaticModel.Gateway = "0.0.0.0";
                if (interfaceModel.IsStaticIP && networkStatus.IsIPStatic)
                {
                    string rebootGateway = NativeMethod.DeviceInterfaceNWrapper_GetGatewayWrapper(rebootConfigInterface);
                    interfaceStaticModel.Gateway = rebootGateway;
                    interfaceModel.Gateway = rebootGateway;
                }
            }
        }
    }
}
