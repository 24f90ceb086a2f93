/*
 * Rebuilds a device's receive channels from a native channel list and derives routing and
 * subscription state from them. A snapshot of the previous receivers is taken first. Then, on the
 * UI thread, each native channel becomes a new ChannelModel: its subscription text is parsed into
 * a source channel and its status string is mapped to a connection status. A routing event is
 * raised when a channel's link or status differs from the snapshot channel at the same index.
 * Afterwards the device's overall status is chosen, renames are reported, and subscription and
 * crosspoint listeners are notified.
 */
using DanteController.Business.Wrapper;
using DanteController.Common.Controls.DanteTree;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetRxChannelsAdapter : IDantePropertyAdapter
    {
        /// <summary>
        /// Snapshot of the receivers from before the current update. It is replaced on each call
        /// and compared by index, so reordered channels look like changes.
        /// </summary>
        List<ChannelModel> OldRxChannels;
        public static UInt32 PROPERTY_GROUP_TYPE = 10; //set static const 10:Rx Channels Property
        public static event RoutingChangeNotifyDelegate OnRoutingChanged;
        public static event ChannelNameDelegate OnRecieverChannelNameChanged;
        public static event UpdateCrosspointChangeNotifyDelegate OnUpdateCrosspointChange;
        public static event SubscriptionChangeNotifyDelegate OnSubscriptionsChanged;
        public void FillValueIntoDevice(Device d, object data)
        {
            // The new list holds the same ChannelModel references, so it still has the old
            // channels after d.Receivers is cleared below.
            OldRxChannels = new List<ChannelModel>();
            OldRxChannels.AddRange(d.Receivers);
            IntPtr wrapperObj = (IntPtr)data;
            Application.Current.Dispatcher.Invoke(() =>
            {
                // SubscriptionStatuses works as a set of the statuses present in this list, with
                // each key equal to its value.
                d.SubscriptionStatuses.Clear();
                d.Receivers.Clear();
                int NumOfChannels = NativeMethod.DanteChannelListWrapper_GetNumOfChannels(wrapperObj);
                for (int index = 0; index < NumOfChannels; index++)
                {
                    ChannelModel chmd = new ChannelModel { DeviceName = d.DeviceInfo.Name, ChannelType = GroupType.RECEIVER };
                    d.Receivers.Add(chmd);
                    chmd.ChannelNumber = NativeMethod.DanteChannelListWrapper_GetChannelId(wrapperObj, index);
                    chmd.ChannelLabel = NativeMethod.DanteChannelListWrapper_GetChannelNameWrapper(wrapperObj, index);
                    chmd.NameShowOnTree = chmd.ChannelLabel;
                    var tmpString = NativeMethod.DanteChannelListWrapper_GetSubscriptionWrapper(wrapperObj, index);
                    // For example, label In1 on device Mixer subscribed to Out3@Stage gives
                    // 'In1@Mixer <- Out3@Stage'.
                    chmd.ConnectedToString = chmd.ChannelLabel + "@" + d.DeviceInfo.Name + " <- " + tmpString;
                    chmd.ConnectedTo = GetSubscriptionStatus(tmpString, chmd.DeviceName);

                    // Signal is set to present whenever a source could be parsed;
                    // RxMeteringAdapter also writes Signal from meter readings.
                    chmd.Signal = chmd.ConnectedTo == null ? SignalEnum.NO_SIGNAL : SignalEnum.SIGNAL_PRESENT;
                    // If the link differs from the snapshot channel at this index, listeners are
                    // first told to delete any existing route; the branches below may then report
                    // the new route.
                    if (OldRxChannels?.Count > index)
                    {
                        if (OldRxChannels[index].ConnectTostring != chmd.ConnectTostring)
                        {
                            OnRoutingChanged?.Invoke(chmd.DeviceName, chmd.ChannelNumber, "delete_route_if_exist", "delete_route_if_exist", ConnectToStatusEnum.ERROR);
                        }
                    }
                    string tmpSubscribeStatust = NativeMethod.DanteChannelListWrapper_GetStatusWrapper(wrapperObj, index);
                    chmd.ConnectedStatusString = tmpSubscribeStatust;

                    // Each recognised status string maps to a ConnectToStatusEnum value that is
                    // recorded in SubscriptionStatuses. Unrecognised strings fall to the final
                    // branch as ERROR.
                    if (tmpSubscribeStatust == "UNRESOLVED")
                    {
                        chmd.ConnectionStatus = ConnectToStatusEnum.UNRESOLVED;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.UNRESOLVED))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.UNRESOLVED, ConnectToStatusEnum.UNRESOLVED);
                    }
                    else if (string.IsNullOrEmpty(tmpSubscribeStatust) || tmpSubscribeStatust == "-")
                    {
                        // A null, empty or '-' status means the channel has no subscription.
                        chmd.ConnectionStatus = ConnectToStatusEnum.DISCONNECTED;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.DISCONNECTED))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.DISCONNECTED, ConnectToStatusEnum.DISCONNECTED);
                    }
                    else if (tmpSubscribeStatust.Equals("SUBSCRIBE_SELF"))
                    {
                        // When the text contains '@.', its last character is dropped and the
                        // device name is appended, so 'In1@Mixer <- Out3@.' becomes 'In1@Mixer <-
                        // Out3@Mixer'.
                        if (chmd.ConnectedToString.Contains("@."))
                        {
                            chmd.ConnectedToString = chmd.ConnectedToString.Substring(0, chmd.ConnectedToString.Length - 1);
                            chmd.ConnectedToString += d.DeviceInfo.Name;
                        }
                        // True only when a snapshot channel exists at this index and was not
                        // CONNECTED. A newly connected channel then reports its route even if the
                        // link text is unchanged.
                        var isConnectToChanged = OldRxChannels?.Count > index ? OldRxChannels[index].ConnectionStatus != ConnectToStatusEnum.CONNECTED : false;
                        chmd.ConnectionStatus = ConnectToStatusEnum.CONNECTED;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.CONNECTED))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.CONNECTED, ConnectToStatusEnum.CONNECTED);
                        // && binds tighter than ||, so the condition is (a snapshot entry exists
                        // and the link changed) or the channel has just become connected.
                        if (OldRxChannels?.Count > index && OldRxChannels[index].ConnectTostring != chmd.ConnectTostring || isConnectToChanged)
                        {
                            OnRoutingChanged?.Invoke(chmd.DeviceName, chmd.ChannelNumber, chmd.ConnectedTo?.DeviceName, chmd.ConnectedTo?.ChannelLabel);
                        }
                    }
                    else if (tmpSubscribeStatust.Equals("STATIC") || tmpSubscribeStatust.Equals("DYNAMIC"))
                    {
                        // STATIC and DYNAMIC subscriptions follow the SUBSCRIBE_SELF path but do
                        // not rewrite a '.' device name.
                        var isConnectToChanged = OldRxChannels?.Count > index ? OldRxChannels[index].ConnectionStatus != ConnectToStatusEnum.CONNECTED : false;
                        chmd.ConnectionStatus = ConnectToStatusEnum.CONNECTED;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.CONNECTED))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.CONNECTED, ConnectToStatusEnum.CONNECTED);
                        if (OldRxChannels?.Count > index && OldRxChannels[index].ConnectTostring != chmd.ConnectTostring || isConnectToChanged)
                        {
                            OnRoutingChanged?.Invoke(chmd.DeviceName, chmd.ChannelNumber, chmd.ConnectedTo?.DeviceName, chmd.ConnectedTo?.ChannelLabel);
                        }
                    }
                    else if (tmpSubscribeStatust.Equals("INVALID_CHANNEL"))
                    {
                        // An invalid channel is marked ERROR without raising any routing event.
                        chmd.ConnectionStatus = ConnectToStatusEnum.ERROR;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.ERROR))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.ERROR, ConnectToStatusEnum.ERROR);
                    }
                    else if (tmpSubscribeStatust.Equals("CHANNEL_FORMAT"))
                    {
                        // A format error raises a routing event carrying ERROR when the link
                        // changed or the channel was not already in error.
                        var isConnectToChanged = OldRxChannels?.Count > index ? OldRxChannels[index].ConnectionStatus != ConnectToStatusEnum.ERROR : false;
                        chmd.ConnectionStatus = ConnectToStatusEnum.ERROR;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.ERROR))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.ERROR, ConnectToStatusEnum.ERROR);
                        if (OldRxChannels?.Count > index && OldRxChannels[index].ConnectTostring != chmd.ConnectTostring || isConnectToChanged)
                        {
                            OnRoutingChanged?.Invoke(chmd.DeviceName, chmd.ChannelNumber, chmd.ConnectedTo?.DeviceName, chmd.ConnectedTo?.ChannelLabel, ConnectToStatusEnum.ERROR);
                        }
                    }
                    else
                    {
                        // Any other status string is treated as an error and raises no routing
                        // event.
                        chmd.ConnectionStatus = ConnectToStatusEnum.ERROR;
                        if (!d.SubscriptionStatuses.ContainsKey(ConnectToStatusEnum.ERROR))
                            d.SubscriptionStatuses.Add(ConnectToStatusEnum.ERROR, ConnectToStatusEnum.ERROR);
                    }

                }
                MulticastUtils.UpdateMulticastStatus();
                // Overall status starts at DISCONNECTED and takes whichever recorded status has
                // the largest numeric enum value. Only values numerically above DISCONNECTED can
                // replace it, and with no receivers it stays DISCONNECTED.
                d.SubscriptionStatus = ConnectToStatusEnum.DISCONNECTED;
                foreach (var mn in d.SubscriptionStatuses)
                {
                    if ((int)mn.Key > (int)d.SubscriptionStatus)
                    {
                        d.SubscriptionStatus = mn.Value;
                    }
                }
                // Renames are only checked when the channel count matches the snapshot, because
                // channels are paired by index. The snapshot's OldChannelLabel is compared with
                // the new ChannelLabel.
                if (OldRxChannels.Count == d.Receivers.Count)
                {
                    for (int i = 0; i < d.Receivers.Count; i++)
                    {
                        if (OldRxChannels[i].OldChannelLabel != d.Receivers[i].ChannelLabel)
                        {
                            OnRecieverChannelNameChanged?.Invoke(d.Receivers[i], DanteTreeItemType.RECIEVER);
                        }
                    }
                }

                // Both notifications fire on every call, whether or not anything changed.
                OnSubscriptionsChanged?.Invoke();
                OnUpdateCrosspointChange?.Invoke();
            });

        }
        /// <summary>
        /// Get channel status of one device. Status can be disconnected, connected, unresolved
        /// </summary>
        /// <param name="subscription">The subscription</param>
        /// <returns>
        /// Channel status
        /// </returns>
        private ChannelModel GetSubscriptionStatus(string subscription, string deviceName)
        {
            // A null or empty subscription yields no source, and the caller turns that into
            // NO_SIGNAL.
            if (string.IsNullOrEmpty(subscription))
            {
                return null;
            }

            try
            {
                ChannelModel chm = new ChannelModel();
                // Requires exactly two parts on '@'. 'Out3@Stage' gives label Out3 on device
                // Stage, 'Out3@.' uses the receiving device's name, and 'Out3' or 'a@b@c' returns
                // null.
                string[] chan = subscription.Split('@');
                if (chan.Length == 2)
                {
                    chm.ChannelLabel = chan[0];
                    chm.DeviceName = chan[1];
                    if (chm.DeviceName.Equals("."))
                        chm.DeviceName = deviceName;
                }
                else
                {
                    return null;
                }
                return chm;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The status defaults to CONNECTED, so the connected branches omit it, while the delete
        /// and format-error calls pass ERROR explicitly.
        /// </summary>
        public delegate void RoutingChangeNotifyDelegate(string InputDevice, int InputChannelId, string OutputDevice, string OutputChannelName, ConnectToStatusEnum status = ConnectToStatusEnum.CONNECTED);
        public delegate void UpdateCrosspointChangeNotifyDelegate();
        public delegate void SubscriptionChangeNotifyDelegate();
    }
}
