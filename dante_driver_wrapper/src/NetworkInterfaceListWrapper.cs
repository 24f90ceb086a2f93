/*
 * Wraps a native network-interface-list property as group type 12; parse reinterprets a generic
 * property pointer as that list and wraps it.
 */
using dante_driver_wrapper;
using net.bradator.dante_driver_wrapper.native;

public unsafe class NetworkInterfaceListWrapper : AbsNetworkInterfacesListWrapper
{
    public static uint PROPERTY_GROUP_TYPE = 12u;
    public NetworkInterfaceListWrapper(NetworkInterfaceListProperty* pNativeProperty) : base(pNativeProperty, 12u)
	{

	}

    public override PropertyWrapper parse(DanteProperty* pDanteProperty)
    {
        return (PropertyWrapper)new NetworkInterfaceListWrapper((NetworkInterfaceListProperty*)pDanteProperty);
    }
}
