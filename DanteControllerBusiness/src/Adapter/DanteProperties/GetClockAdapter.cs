/*
 * Copies the clock properties behind a native handle into a Device: frequency offset, mute state,
 * preferred-master flag, sync state, clock source, unicast delay requests, word-clock lock and
 * per-port primary and secondary status. Several of these values are compared with what the device
 * already holds before being overwritten, so the Device carries state from one call to the next
 * and the first call behaves differently from later ones. Event log entries are added through
 * Application.Current.Dispatcher.Invoke, which blocks until the dispatcher thread has run them.
 * Two static events let other code react to sync-to-external changes and to port 0 reporting
 * MASTER.
 */
using DanteController.Business.Adapter.Base;
using DanteController.Business.Event;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.Enumeration;
using System;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    using Event = DanteController.Model.EventLog.Event;
    using EventType = DanteController.Model.EventLog.EventType;

    public class GetClockAdapter : IDantePropertyAdapter
    {
        /// <summary>
        /// Group type number identifying the property group this adapter fills.
        /// </summary>
        public static readonly uint PROPERTY_GROUP_TYPE = 3;

        public delegate void PrimaryClockStatusChangedNotifyDelegate(Device device);

        // Indicates that the clock is a Master and the primary network & secondary network state
        // has changed
        public static event PrimaryClockStatusChangedNotifyDelegate OnPrimaryClockStatusChanged;

        public delegate void SyncToExternalChangeNotifyDelegate();

        /// <summary>
        /// Raised when the Sync to External value of a device changes.
        /// </summary>
        public static event SyncToExternalChangeNotifyDelegate OnSyncToExternaleChanged;

        /// <summary>
        /// The data argument must be a boxed IntPtr, or the cast throws InvalidCastException. Mute
        /// flag values matched by no branch below, such as 5, 12 or 24, leave Mute as it was and
        /// log nothing.
        /// </summary>
        public void FillValueIntoDevice(Device d, object data)
        {
            IntPtr ptr = (IntPtr)data;

            // Get and set Frequency Offset
            int clockDrift = NativeMethod.DeviceClockPropertyWrapper_GetDrift(ptr);
            // Integer division truncates toward zero, so a drift of 2500 gives "2" and -1500 gives
            // "-1".
            d.ClockStatus.FrequencyOffset = (clockDrift / 1000).ToString();
            // The counter receives the same truncated value that is displayed.
            d.ClockStatus.IncreaseClockFrequencyOffsetCountant(clockDrift / 1000);

            // Get and set Mute info
            int muteFlags = NativeMethod.DeviceClockPropertyWrapper_GetMuteFlags(ptr);

            //if the value gotten from device not change with current, send notification
            if (muteFlags == 0)
            {
                // The unmute event is logged on a move to no mute from any state other than
                // NoMute, NetworkMute or InputMute, the first reading included.
                if (d.ClockStatus.Mute != MuteEnum.InputMute)
                {
                    if (d.ClockStatus.Mute != MuteEnum.NetworkMute && d.ClockStatus.Mute != MuteEnum.NoMute)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Event mute = new Event();
                            mute.DeviceName = d.DeviceInfo.Name;
                            mute.Description = Help.GetUIString("AUDIO_UNMUTE");
                            mute.IsClockStatusEvent = true;
                            mute.Type = EventType.ClockSynchronizationElection;
                            EventLogManager.AddEvent(mute);
                        });
                    }
                }

                // The new state is stored whether or not an event was logged, so the next reading
                // compares against it and a repeated 0 logs nothing.
                d.ClockStatus.Mute = MuteEnum.NoMute;
            }
            else if (muteFlags <= 4)
            {
                // Every value from 1 to 4, and any negative value, maps to SrcToDest; events are
                // logged only on the reading that moves into that state.
                if (d.ClockStatus.Mute != MuteEnum.SrcToDest)
                {
                    // Coming from NetworkMute or InputMute logs no mute event; coming from NoMute,
                    // another state or the first reading does.
                    if (d.ClockStatus.Mute != MuteEnum.NetworkMute && d.ClockStatus.Mute != MuteEnum.InputMute)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Event mute = new Event();
                            mute.DeviceName = d.DeviceInfo.Name;
                            mute.Description = Help.GetUIString("AUDIO_MUTE");
                            mute.IsClockStatusEvent = true;
                            mute.Type = EventType.ClockSynchronizationElection;
                            EventLogManager.AddEvent(mute);
                        });
                    }

                    // Flag 4 also logs an unmute entry. For example, a move from NoMute to flag 4
                    // logs AUDIO_MUTE and then AUDIO_UNMUTE, while a move from NetworkMute to flag
                    // 4 logs only AUDIO_UNMUTE.
                    if (muteFlags == 4)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Event mute = new Event();
                            mute.DeviceName = d.DeviceInfo.Name;
                            mute.Description = Help.GetUIString("AUDIO_UNMUTE");
                            mute.IsClockStatusEvent = true;
                            mute.Type = EventType.ClockSynchronizationElection;
                            EventLogManager.AddEvent(mute);
                        });
                    }
                }

                d.ClockStatus.Mute = MuteEnum.SrcToDest;
            }
            else if (muteFlags == 8)
            {
                // Moving into DestToNet from any state except NetworkMute or InputMute logs an
                // AUDIO_UNMUTE entry.
                if (d.ClockStatus.Mute != MuteEnum.DestToNet)
                {
                    if (d.ClockStatus.Mute != MuteEnum.NetworkMute && d.ClockStatus.Mute != MuteEnum.InputMute)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Event mute = new Event();
                            mute.DeviceName = d.DeviceInfo.Name;
                            mute.Description = Help.GetUIString("AUDIO_UNMUTE");
                            mute.IsClockStatusEvent = true;
                            mute.Type = EventType.ClockSynchronizationElection;
                            EventLogManager.AddEvent(mute);
                        });
                    }
                }

                d.ClockStatus.Mute = MuteEnum.DestToNet;
            }
            else if (muteFlags == 16)
            {
                // Moving into NetMute from any state except NetworkMute or InputMute logs an
                // AUDIO_MUTE entry.
                if (d.ClockStatus.Mute != MuteEnum.NetMute)
                {
                    if (d.ClockStatus.Mute != MuteEnum.NetworkMute && d.ClockStatus.Mute != MuteEnum.InputMute)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Event mute = new Event();
                            mute.DeviceName = d.DeviceInfo.Name;
                            mute.Description = Help.GetUIString("AUDIO_MUTE");
                            mute.IsClockStatusEvent = true;
                            mute.Type = EventType.ClockSynchronizationElection;
                            EventLogManager.AddEvent(mute);
                        });
                    }
                }

                d.ClockStatus.Mute = MuteEnum.NetMute;
            }

            // Get and set Preferred Master info
            // mark as active if PreferredMaster is True
            d.ClockStatus.PreferredMaster = NativeMethod.DeviceClockPropertyWrapper_GetClockPreferred(ptr) ? ActiveEnum.Active : ActiveEnum.Inactive;

            // Get and set Sync Status info
            d.ClockStatus.SyncStatus = NativeMethod.DeviceClockPropertyWrapper_GetClockStateWrapper(ptr).Equals("DISCIPLINED") ? "Locked" : "Master";

            // Get and set Sync info
            if (d.ClockStatus.SyncStatus == "Locked")
            {
                // A disciplined (Locked) clock counts as in sync only while its servo reports
                // SYNC.
                if (NativeMethod.DeviceClockPropertyWrapper_GetServoStateWrapper(ptr).Equals("SYNC"))
                {
                    d.ClockStatus.Sync = ActiveEnum.Active;
                }
                else
                {
                    d.ClockStatus.Sync = ActiveEnum.Inactive;
                }
            }
            else
            {
                // A clock in any state other than DISCIPLINED is shown as Master, and its Sync is
                // always Active.
                d.ClockStatus.Sync = ActiveEnum.Active;
            }

            // The old value is captured before the overwrite so that a change can be detected. On
            // the first call it is whatever default the ClockStatus starts with.
            ActiveEnum previousSyncToExternal = d.ClockStatus.SyncToExternal;
            // Get and set SyncToExternal info
            d.ClockStatus.SyncToExternal = "INTERNAL".Equals(NativeMethod.DeviceClockPropertyWrapper_GetClockSourceWrapper(ptr)) ? ActiveEnum.Inactive : ActiveEnum.Active;
            // The event carries no arguments, so handlers must read the new value from the device
            // themselves. With no subscribers the null-conditional call does nothing.
            if (previousSyncToExternal != d.ClockStatus.SyncToExternal)
            {
                OnSyncToExternaleChanged?.Invoke();
            }

            // Get and set SyncStatus info
            d.ClockStatus.SyncStatus = NativeMethod.DeviceClockPropertyWrapper_GetClockStateWrapper(ptr).Equals("DISCIPLINED") ? "Locked" : "Master";

            // Get and set UnicastDelayRequest info
            d.DeviceInfo.UnicastDelayRequest = NativeMethod.DeviceClockPropertyWrapper_GetUnicastDelayRequests(ptr) ? UnicastDelayRequestEnum.Enabled : UnicastDelayRequestEnum.Disabled;

            // Get and set ExternalWordLock
            // if value contains neither NONE nor null, then ExternalWordLock is set.
            string externWLockStatus = NativeMethod.DeviceClockPropertyWrapper_GetWordClockStatusWrapper(ptr);
            // Status text containing either "NONE" or the literal text "null" counts as not
            // locked, and any other text counts as locked.
            d.ClockStatus.ExternalWordLock = !externWLockStatus.Contains("NONE") && !externWLockStatus.Contains("null");

            // Get ports status
            string subDomain = NativeMethod.DeviceClockPropertyWrapper_GetSubdomainWrapper(ptr);
            // The port list is reached through the property handle, and its size is read from the
            // list handle. When the size is 0, the loop does not run and both port statuses keep
            // their previous values.
            IntPtr listPtr = NativeMethod.DeviceClockPropertyWrapper_GetListPort(ptr);
            int size = NativeMethod.DeviceClockPropertyWrapper_GetListPortSize(listPtr);
            for (int i = 0; i < size; i++)
            {
                IntPtr itemPtr = NativeMethod.DeviceClockPropertyWrapper_GetListPortItem(listPtr, i);
                ushort index = NativeMethod.DeviceClockPortWrapper_GetPortIndex(itemPtr);
                string state = NativeMethod.DeviceClockPortWrapper_GetPortStatusWrapper(itemPtr);
                // These UUIDs come from the property handle rather than the port, so every
                // iteration reads the same three values.
                string uuid = NativeMethod.DeviceClockPropertyWrapper_GetUuidWrapper(ptr);
                string masterUuid = NativeMethod.DeviceClockPropertyWrapper_GetMasterUuidWrapper(ptr);
                string grandMasterUuid = NativeMethod.DeviceClockPropertyWrapper_GetGrandMasterUuidWrapper(ptr);

                // Port index 0 drives PrimaryStatus, and every other index drives SecondaryStatus.
                if (index == 0)
                {
                    if (state.Equals("SLAVE"))
                    {
                        // A demotion error is logged only when port 0 was previously shown as
                        // Master; a SLAVE state on the first reading logs nothing.
                        if ("Master".Equals(d.ClockStatus.PrimaryStatus))
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                Event slave = new Event();
                                slave.DeviceName = d.DeviceInfo.Name;
                                slave.Description = Help.GetUIString("DEMOTION_FROM_CLOCK_PRIMARY");
                                slave.Type = EventType.Error;
                                EventLogManager.AddEvent(slave);
                            });
                        }

                        d.ClockStatus.PrimaryStatus = "Slave";
                    }
                    else if (state.Equals("MASTER"))
                    {
                        // Events are logged on the first reading, when PrimaryStatus is null, or
                        // when the device was not Master and its own UUID equals both the master
                        // and grandmaster UUIDs.
                        if (d.ClockStatus.PrimaryStatus == null || (!d.ClockStatus.PrimaryStatus.Equals("Master") && uuid.Equals(masterUuid) && uuid.Equals(grandMasterUuid)))
                        {
                            // The subdomain suffix is built outside the dispatcher call and is
                            // empty when the subdomain is null or empty.
                            string subDomainString = string.IsNullOrEmpty(subDomain) ? "" : $"({Help.GetUIString("SUBDOMAIN")} '{subDomain}')";
                            // Invoke runs synchronously, so the demotion entry is always added
                            // before the elevation entry.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                Event mater = new Event();
                                mater.DeviceName = d.DeviceInfo.Name;
                                mater.Description = Help.GetUIString("DEMOTION_FROM_CLOCK_PRIMARY_PARAM", subDomainString);
                                mater.Type = EventType.Error;
                                EventLogManager.AddEvent(mater);

                                mater = new Event();
                                mater.DeviceName = d.DeviceInfo.Name;
                                mater.Description = Help.GetUIString("ELEVATION_TO_CLOCK_MASTER");
                                mater.Type = EventType.ClockSynchronizationElection;
                                EventLogManager.AddEvent(mater);
                            });
                        }

                        d.ClockStatus.PrimaryStatus = "Master";

                        // This event is raised on every reading where port 0 is MASTER, not only
                        // on a transition into that state.
                        OnPrimaryClockStatusChanged?.Invoke(d);
                    }
                    else
                    {
                        // Any port state other than SLAVE or MASTER is shown as Link down.
                        d.ClockStatus.PrimaryStatus = "Link down";
                    }

                    // With one port or fewer, the secondary column shows N/A. For example, if size
                    // is 1 and that port has index 0, SecondaryStatus becomes "N/A".
                    if (size <= 1)
                    {
                        d.ClockStatus.SecondaryStatus = "N/A";
                    }
                }
                else
                {
                    if (state.Equals("SLAVE"))
                    {
                        // A secondary port becoming SLAVE logs no event.
                        d.ClockStatus.SecondaryStatus = "Slave";
                    }
                    else if (state.Equals("MASTER"))
                    {
                        // This test reads PrimaryStatus, not SecondaryStatus, so it matches the
                        // primary-port test above.
                        if (d.ClockStatus.PrimaryStatus == null || (!d.ClockStatus.PrimaryStatus.Equals("Master") && uuid.Equals(masterUuid) && uuid.Equals(grandMasterUuid)))
                        {
                            string subDomainString = string.IsNullOrEmpty(subDomain) ? "" : $"({Help.GetUIString("SUBDOMAIN")} '{subDomain}')";
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                Event mater = new Event();
                                mater.DeviceName = d.DeviceInfo.Name;
                                mater.Description = Help.GetUIString("DEMOTION_FROM_CLOCK_PRIMARY_PARAM", subDomainString);
                                mater.Type = EventType.Error;
                                EventLogManager.AddEvent(mater);

                                mater = new Event();
                                mater.DeviceName = d.DeviceInfo.Name;
                                mater.Description = Help.GetUIString("ELEVATION_TO_CLOCK_MASTER");
                                mater.Type = EventType.ClockSynchronizationElection;
                                EventLogManager.AddEvent(mater);
                            });
                        }
                        // A secondary port reporting MASTER does not raise
                        // OnPrimaryClockStatusChanged.
                        d.ClockStatus.SecondaryStatus = "Master";
                    }
                    else
                    {
                        d.ClockStatus.SecondaryStatus = "Link down";
                    }

                    // When the only port has a nonzero index, PrimaryStatus is overwritten with
                    // "N/A", replacing any earlier value.
                    if (size <= 1)
                    {
                        d.ClockStatus.PrimaryStatus = "N/A";
                    }
                }
            }
        }
    }
}
