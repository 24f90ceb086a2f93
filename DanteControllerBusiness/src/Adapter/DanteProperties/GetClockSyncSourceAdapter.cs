/*
 * Marks a device as synced to an external source unless the reported source is exactly "INTERNAL";
 * null also counts as external, and a non-string value is ignored.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model.Enumeration;
    using System;

    public class GetClockSyncSourceAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                d.ClockStatus.SyncToExternal = Equals((string)data, "INTERNAL") ? ActiveEnum.InActive : ActiveEnum.Active;
            }
            catch (Exception)
            {
            }
        }
    }
}
