/*
 * Turns a native lock-status property into the device's lock state on the UI thread. A native
 * value of 1 sets LOCK_REMOTE and logs a locked event. A value of 0 sets LOCKED_NONE and logs an
 * unlocked event only if the device was remotely locked. Any other value leaves the state as it
 * was. Subscribers to the static event are notified only when the state differs from the state on
 * entry.
 */
using DanteController.Business.Event;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using System;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetLockStatusAdapter : IDantePropertyAdapter
    {
        public static event DeviceLockChangeNotifyDelegate OnDeviceLockChanged;
        public void FillValueIntoDevice(Device d, object data)
        {
            // Reading, logging and the change check all run synchronously on the WPF dispatcher,
            // so the event fires before this method returns.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Captured before either branch so the final comparison sees a real change; a
                // second 1 while already LOCK_REMOTE logs again but raises no event.
                LockStateEnum tmpOldLockState = d.DeviceInfo.DeviceLock;
                var tmpValue = NativeMethod.LockStatusPropertyWrapper_GetLockStatus((IntPtr)data);

                if (tmpValue == 1)
                {
                    DanteController.Model.EventLog.Event evt = new DanteController.Model.EventLog.Event();
                    evt.DeviceName = d.DeviceInfo.Name;
                    evt.Description = Help.GetUIString("DEVICE_LOCKED");
                    evt.Type = EventType.DEVICE_STATE;
                    EventLogManager.AddEvent(evt);
                    d.DeviceInfo.DeviceLock = LockStateEnum.LOCK_REMOTE;
                }
                else
                    if (tmpValue == 0)
                {
                    // Add an event only if the device was locked before
                    if (d.DeviceInfo.DeviceLock == LockStateEnum.LOCK_REMOTE)
                    {
                        DanteController.Model.EventLog.Event evt = new DanteController.Model.EventLog.Event();
                        evt.DeviceName = d.DeviceInfo.Name;
                        evt.Description = Help.GetUIString("DEVICE_UNLOCKED");
                        evt.Type = EventType.DEVICE_STATE;
                        EventLogManager.AddEvent(evt);
                    }
                    d.DeviceInfo.DeviceLock = LockStateEnum.LOCKED_NONE;
                }
                if (tmpOldLockState != d.DeviceInfo.DeviceLock)
                {
                    OnDeviceLockChanged?.Invoke();
                }
            });

        }
        internal static readonly UInt32 PROPERTY_GROUP_TYPE = 9; //set static const  9:Lock Status Property
        public delegate void DeviceLockChangeNotifyDelegate();
    }
}
