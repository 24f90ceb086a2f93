/*
 * Declares a single request for the Dante namespace.
 */
namespace TNCommMgr.Interfaces
{
    public interface ITNRequestExternalDeviceNamespace
    {
        void RequestDanteNamespace();
    }
}
