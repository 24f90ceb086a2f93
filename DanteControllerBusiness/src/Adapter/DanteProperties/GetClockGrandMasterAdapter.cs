/*
 * Reads a device's clock status string and writes an event log entry when the device is its own
 * master and grandmaster, or when a device flagged as clock master stops being one. The string is
 * split on ';' into three parts and each part on ':' into key and value. For example,
 * "uuid:A;master_uuid:A;grandmaster_uuid:A" logs an elevation, while
 * "uuid:A;master_uuid:B;grandmaster_uuid:B" demotes a flagged master. Any parse failure is
 * swallowed.
 */
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    /// <summary>
    /// Logs clock master changes from a "uuid:..;master_uuid:..;grandmaster_uuid:.." string.
    /// </summary>
    public class GetClockGrandMasterAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {
            try
            {
                // If data is not a string, the cast throws InvalidCastException, which the empty
                // catch below absorbs.
                string[] values = ((string)data).Split(';');
                // Only exactly three ';'-separated parts are handled; any other count is ignored.
                if (values.Length == 3)
                {
                    // Only index 1 is used as the value, so in "uuid:a:b" the id compared is "a".
                    string[] valueUUID = values[0].Split(':');
                    string[] valueUUIDMaster = values[1].Split(':');
                    string[] valueUUIDGrandMaster = values[2].Split(':');
                    // Only add Event if info (UUID, GRANDMASTER, MASTER) exists
                    if (valueUUID[0].Equals("uuid") && valueUUIDMaster[0].Equals("master_uuid") && valueUUIDGrandMaster[0].Equals("grandmaster_uuid"))
                    {
                        // The device id is compared against both the master id and the grandmaster id.
                        if (valueUUID[1].Equals(valueUUIDMaster[1]) && valueUUID[1].Equals(valueUUIDGrandMaster[1]))
                        {
                            DanteController.Model.EventLog.Event evt = new DanteController.Model.EventLog.Event();
                            evt.DeviceName = d.DeviceInfo.Name;

                            evt.Description = Help.GetUIString("ELEVATION_TO_CLOCK_MASTER");
                            evt.Type = EventType.CLOCK;
                            // The elevation is logged on every matching update, because no stored
                            // flag is checked on this path.
                            Event.EventLogManager.AddEvent(evt);
                        }
                        else
                            if (d.ClockStatus.IsClockMaster)
                        {
                            // Clearing the flag before logging means a repeated non-master update
                            // logs no second demotion.
                            d.ClockStatus.IsClockMaster = false;

                            DanteController.Model.EventLog.Event evt = new DanteController.Model.EventLog.Event();
                            evt.DeviceName = d.DeviceInfo.Name;

                            evt.Description = Help.GetUIString("DEMOTION_FROM_CLOCK_PRIMARY");
                            evt.Type = EventType.GENERAL;
                            Event.EventLogManager.AddEvent(evt);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
