/*
 * Property adapter whose fill step does nothing; the device keeps its values.
 */
using DanteController.Model;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetPullUpStatusFlagsAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {
        }
    }
}
