/*
 * Property adapter whose fill step is empty; the device is not modified.
 */
using DanteController.Model;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetTxChannelChangeAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {

        }
    }
}
