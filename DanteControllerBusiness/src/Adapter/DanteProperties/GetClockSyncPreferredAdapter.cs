/*
 * Sets the device's preferred-master flag from a textual boolean and logs the raw value and the
 * result at debug level.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model.Enumeration;
    using log4net;
    using System;
    using System.Reflection;

    public class GetClockSyncPreferredAdapter : IDantePropertyAdapter
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                string value = (string) data;
                // Only the exact, case-sensitive text "true" counts as active. Null data throws
                // here, so the flag keeps its old value and nothing is logged.
                d.ClockStatus.PreferredMaster = value.Equals("true") ? ActiveEnum.Active : ActiveEnum.InActive;
                _logger.Debug($"==Device Name: ====='{d.DeviceInfo.Name}'==== Data== '{value}' =====PreferredMaster: ========'{d.ClockStatus.PreferredMaster}'=======");
            }
            catch (Exception)
            {
            }
        }
    }
}
