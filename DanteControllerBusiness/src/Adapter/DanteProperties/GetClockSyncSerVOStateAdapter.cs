/*
 * Derives the device's Sync flag from the clock servo state, using the SyncStatus label that
 * GetClockSyncStateAdapter writes, so the result depends on which of the two properties was
 * applied last.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model.Enumeration;
    using log4net;
    using System;
    using System.Reflection;

    public class GetClockSyncSerVOStateAdapter : IDantePropertyAdapter
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                string state = (string) data;
                // A device that is not locked (labelled "Master") is always reported as in sync;
                // only a locked device depends on the servo reporting "SYNC".
                if (d.ClockStatus.SyncStatus == "Locked")
                {
                    if ("SYNC".Equals(state))
                    {
                        d.ClockStatus.Sync = ActiveEnum.Active;
                    }
                    else
                    {
                        d.ClockStatus.Sync = ActiveEnum.InActive;
                    }
                }
                else
                {
                    d.ClockStatus.Sync = ActiveEnum.Active;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
