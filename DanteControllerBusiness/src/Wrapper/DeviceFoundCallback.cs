/*
 * Delegate type for a callback that receives the name of a found device.
 */
namespace DanteController.Business.Wrapper
{
    public delegate void DeviceFoundCallback(string deviceName);
}
