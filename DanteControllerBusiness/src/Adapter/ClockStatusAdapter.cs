/*
 * Turns a list of devices into clock-status view objects, one per device and in input order, for
 * the clock status view. Each enum state becomes a boolean by comparing it with one enabled or
 * muted value, so every other enum value reads as false. ClockSource is always set to the fixed
 * text "Unknown".
 */
using DanteController.Business.Adapter.Base;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Model.ModelVO;
using System.Collections.Generic;
using System.Windows;

namespace DanteController.Business.Adapter
{
    class ClockStatusAdapter : IObservationAdapter
    {
        public object ToModel(object data)
        {
            var clockstatus = new List<ClockStatusVO>();
            // The input must be a List<Device>. Any other type makes the as-cast yield null, and
            // the loop then throws.
            foreach (Device device in (data as List<Device>))
            {
                // Mute is true only when the device is in the MUTE state. AES67 shows N/A when it is
                // disabled, and otherwise shows the enum name.
                clockstatus.Add(new ClockStatusVO()
                {
                    DeviceName = device.DeviceInfo.Name,
                    PrimaryStatus = device.ClockStatus.PrimaryStatus,
                    SecondaryStatus = device.ClockStatus.SecondaryStatus,
                    Mute = device.ClockStatus.Mute == MuteEnum.MUTE ? true : false,
                    PreferredMaster = device.ClockStatus.PreferredMaster == ActiveEnum.ENABLE ? true : false,
                    EnableSyncToExternal = device.ClockStatus.SyncToExternal == ActiveEnum.ENABLE ? true : false,
                    ClockSource = "Unknown",
                    Sync = device.ClockStatus.Sync == ActiveEnum.ENABLE ? true : false,
                    AES67Status = device.ClockStatus.AESStatus == ActiveEnum.DISABLE ? "N/A" : device.ClockStatus.AESStatus.ToString()
                });
            }
            // An empty device list gives an empty result list, not null.
            return clockstatus;
        }
    }
}
