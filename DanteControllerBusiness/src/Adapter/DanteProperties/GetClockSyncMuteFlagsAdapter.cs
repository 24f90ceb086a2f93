/*
 * Parses a semicolon-separated list of key:value pairs and acts only on the mute_flags key. It
 * updates the device's mute state from that key and logs mute and unmute events. A value of 0
 * means clear, 1 means mute, and any other value means muted with the clock unlocked. The unmute
 * and mute events are logged only on a real transition, and never while the state is DISABLE.
 * Every event-log write is marshalled to the UI thread with a blocking Dispatcher.Invoke. Any
 * exception, such as null data, a pair without a colon, or a value that is not hex, is swallowed.
 * The device then keeps whatever state it had reached.
 */
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;
using System;
using System.Windows;
using Event = DanteController.Model.EventLog.Event;
using DanteController.Model.EventLog;
using DanteController.Model.Enumeration;
using MuteEvent = DanteController.Model.EventLog.Event;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetClockSyncMuteFlagsAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {
            try
            {
                // For example, "mute_flags:1;other:x" yields the pairs "mute_flags"/"1" and
                // "other"/"x". Only the first pair is acted on.
                foreach (var attibuteString in ((string)data).Split(';'))
                {
                    string[] attr = attibuteString.Split(':');
                    if (attr[0].Equals("mute_flags"))
                    {
                        // The value is parsed as hex. For example, "a" gives 10, which falls into
                        // the last branch. A value above int.MaxValue wraps to a negative int and
                        // also ends up in that last branch.
                        int muteFlag = (int)Convert.ToUInt32(attr[1].ToString(), 16);
                        if (muteFlag == 0)
                        {
                            // The event is logged only when leaving a muted state. DISABLE is
                            // excluded, so a device with mute handling off never logs, although
                            // its state still becomes CLEAR below.
                            if (d.ClockStatus.Mute != MuteEnum.DISABLE && d.ClockStatus.Mute != MuteEnum.CLEAR)
                            {
                                // Invoke runs synchronously on the UI thread. The calling thread
                                // waits until the event has been added.
                                Application.Current.Dispatcher.Invoke(new System.Action(() =>
                                {
                                    var evLog = new MuteEvent();
                                    evLog.DeviceName = d.DeviceInfo.Name;
                                    evLog.Description = Help.GetUIString("AUDIO_UNMUTE");
                                    evLog.IsClockStatusEvent = true;
                                    evLog.Type = EventType.INFO;
                                    Business.Event.EventLogManager.AddEvent(evLog);
                                }));
                            }
                            // The state is written after the check above, so the next report of 0
                            // sees CLEAR and logs nothing.
                            d.ClockStatus.Mute = MuteEnum.CLEAR;
                        }
                        else if (muteFlag == 1)
                        {

                            // As with clear, the event fires only on the transition into MUTE and
                            // not while DISABLE is set.
                            if (d.ClockStatus.Mute != MuteEnum.DISABLE && d.ClockStatus.Mute != MuteEnum.MUTE)
                            {
                                Application.Current.Dispatcher.Invoke(new System.Action(() =>
                                {
                                    var evLog = new MuteEvent();
                                    evLog.DeviceName = d.DeviceInfo.Name;
                                    evLog.Description = Help.GetUIString("AUDIO_MUTE");
                                    evLog.IsClockStatusEvent = true;
                                    evLog.Type = EventType.INFO;
                                    Business.Event.EventLogManager.AddEvent(evLog);
                                }));
                            }
                            d.ClockStatus.Mute = MuteEnum.MUTE;
                        }
                        else
                        {
                            // In this branch the mute event is logged on every report, whatever
                            // the previous state. The state itself is assigned inside the
                            // UI-thread delegate.
                            Application.Current.Dispatcher.Invoke(new System.Action(() =>
                            {
                                var evLog = new MuteEvent();
                                evLog.DeviceName = d.DeviceInfo.Name;
                                evLog.Description = Help.GetUIString("AUDIO_MUTE");
                                evLog.IsClockStatusEvent = true;
                                evLog.Type = EventType.INFO;
                                Business.Event.EventLogManager.AddEvent(evLog);
                                // A second event is added only when the raw value text is exactly
                                // INT_CLOCK_UNLOCKED.
                                if (attr[1].Equals("INT_CLOCK_UNLOCKED"))
                                {
                                    evLog = new MuteEvent();
                                    evLog.DeviceName = d.DeviceInfo.Name;
                                    evLog.Description = Help.GetUIString("CLOCK_SYNC_UNLOCKED");
                                    evLog.IsClockStatusEvent = true;
                                    evLog.Type = EventType.INFO;
                                    Business.Event.EventLogManager.AddEvent(evLog);
                                }
                                d.ClockStatus.Mute = MuteEnum.MUTE_CLOCK_UNLOCKED;

                            }));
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
