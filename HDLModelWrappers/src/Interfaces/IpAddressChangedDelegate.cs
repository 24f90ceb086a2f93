/*
 * Parameterless void callback type for the kernel wrapper's IP-address-changed event.
 */
namespace HDLModelWrappers.Interfaces
{
    public delegate void IpAddressChangedDelegate();
}
