/*
 * Wraps a native network-interface-list property as property group type 13. A prototype instance
 * can build further wrappers from raw native property pointers.
 */
using dante_driver_wrapper;


using net.bradator.dante_driver_wrapper.native;

public unsafe class CurrentNetworkInterfaceListWrapper : AbsNetworkInterfacesListWrapper
{
    /// <summary>
    /// The constructor passes the literal 13u, not this field.
    /// </summary>
    public static uint PROPERTY_GROUP_TYPE = 13u;
    public CurrentNetworkInterfaceListWrapper(NetworkInterfaceListProperty* pNativeProperty)
        : base(pNativeProperty, 13u)
    {

    }
    public override PropertyWrapper parse(DanteProperty* pDanteProperty)
    {
        return (PropertyWrapper)new CurrentNetworkInterfaceListWrapper((NetworkInterfaceListProperty*)pDanteProperty);
    }
}
