/*
 * Maps the clock state to a label: "DISCIPLINED" gives "Locked" and any other text gives "Master";
 * null data leaves SyncStatus unchanged because the exception is swallowed.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model.Enumeration;
    using System;

    public class GetClockSyncStateAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                d.ClockStatus.SyncStatus = data.ToString().Equals("DISCIPLINED") ? "Locked" : "Master";
            }
            catch (Exception)
            {
            }
        }
    }
}
