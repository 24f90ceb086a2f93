/*
 * Declares one call, with no arguments or result, for requesting the Dante namespace.
 */
namespace GRCommMgr.Interfaces
{
    public interface IGRRequestExternalDeviceNamespace
    {
        void RequestDanteNamespace();
    }
}
