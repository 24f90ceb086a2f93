/*
 * Reports external word clock lock unless the status text contains "NONE" or "null" anywhere,
 * compared case-sensitively; null or non-string data leaves the flag unchanged.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using System;

    public class GetClockSyncWordClockStatusAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                string status = (string) data;
                d.ClockStatus.ExternalWordLock = !status.Contains("NONE") && !status.Contains("null");
            }
            catch (Exception)
            {
            }
        }
    }
}
