/*
 * Reads a native network-interface list property into DanteInterface objects and publishes the
 * list through one of two static events, chosen by the property's type code. Each entry's name and
 * MAC come from the native wrapper, and further details are filled in from the MAC by
 * Network.GetNetworkInformationFromMac. A shared lock serialises calls, so building the list and
 * running the event handlers for one property finish before the next property is processed.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Business.Wrapper;
    using DanteController.Model;
    using DanteController.Model.DeviceModel;
    using DanterController.Network;
    using System;
    using System.Collections.Generic;

    public class GetDanteInterfaceAdapter : IDantePropertyAdapter
    {
        /// <summary>
        /// Type code that routes the list to OnDanteConfiguredInterfaceChanged;
        /// PROPERTY_GROUP_TYPE_2 routes it to OnDanteAvailableInterfaceChanged.
        /// </summary>
        public static readonly uint PROPERTY_GROUP_TYPE = 13U;
        public static readonly uint PROPERTY_GROUP_TYPE_2 = 12U;
        private static object _locked = new object();

        public static event DanteInterfaceDelegate OnDanteAvailableInterfaceChanged;

        public static event EventHandler OnDanteConfiguredInterfaceChanged;

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            lock (_locked)
            {
                // data must be the native property pointer boxed as IntPtr; any other type throws,
                // and nothing here catches it.
                IntPtr propertyPointer = (IntPtr)data;
                int interfaceCount = NativeMethod.NetworkInterfaceListProperty_GetNumberOfInterface(propertyPointer);
                List<DanteInterface> listDanteInterface = new List<DanteInterface>();
                for (int itf = 0; itf < interfaceCount; itf++)
                {
                    DanteInterface danteInterface = new DanteInterface
                    {
                        Name = NativeMethod.NetworkInterfaceListProperty_GetNameWrapper(propertyPointer, itf)
                    };
                    if (String.IsNullOrEmpty(danteInterface.Name))
                    {
                        // An unnamed interface is listed as "None" rather than dropped, so the
                        // list length matches the native count.
                        danteInterface.Name = "None";
                    }
                    danteInterface.MacAddress = NativeMethod.NetworkInterfaceListProperty_GetMacAddressWrapper(propertyPointer, itf);
                    Network.GetNetworkInformationFromMac(danteInterface.MacAddress, ref danteInterface);
                    listDanteInterface.Add(danteInterface);
                }
                uint type = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyPointer);
                if (type == PROPERTY_GROUP_TYPE_2)
                {
                    OnDanteAvailableInterfaceChanged?.Invoke(listDanteInterface);
                }
                else if (type == PROPERTY_GROUP_TYPE)
                {
                    // The list is passed as the sender with null event args. A property of any
                    // other type still builds the list but raises no event.
                    OnDanteConfiguredInterfaceChanged?.Invoke(listDanteInterface, null);
                }
            }
        }

        public delegate void DanteInterfaceDelegate(List<DanteInterface> listDanteInterface);
    }
}
