/*
 * Classifies every receiver in the shared device storage as multicast, unicast or no flow, and
 * sets a hover text from that flow type and its subscription status. The work is done in two
 * passes. The first pass collects the keys of every transmitter on every device's multicast and
 * unicast flows. The second pass matches each receiver's subscription text against those keys, so
 * a receiver can match a flow held on any device. It also asks the helper to refresh a device's
 * multicast flows when a renamed transmit channel is found on one of them.
 */
using DanteController.Model.ModelVO;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Storage;
using System.Collections.Generic;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;

namespace DanteController.Business.Adapter
{
    using static DanteController.Storage.Repository;

    class MulticastUtils
    {
        /// <summary>
        /// Update Multicast Status to receiver subscription
        /// </summary>
        public static void UpdateMulticastStatus()
        {
            // The devices come from the shared repository storage reached through the static
            // using.
            var devices = Storage.Devices;
            // Keys use the "channel@device" form, for example "Out1@Mixer". Receivers are compared
            // against this form through ConnectTostring.
            HashSet<string> multicastFlowTxs = new HashSet<string>();
            HashSet<string> unicastFlowTxs = new HashSet<string>();
            // prepare receiver and HoveringText
            foreach (var device in devices)
            {
                // get transmitter on multicast flow
                foreach (MulticastFlow multicastflow in device.MulticastFlows)
                {
                    foreach (var tx in multicastflow.Transmitters)
                    {
                        multicastFlowTxs.Add(tx.NameShowOnTree + "@" + tx.DeviceName);
                    }
                }

                // get transmitter on unicast flow
                foreach (MulticastFlow unicastflow in device.UniCastFlows)
                {
                    foreach (var tx in unicastflow.Transmitters)
                    {
                        unicastFlowTxs.Add(tx.NameShowOnTree + "@" + tx.DeviceName);
                    }
                }
            }

            // set flowtype to receiver
            foreach (var device in devices)
            {
                // This pass runs only after every device has been scanned, so the sets are
                // complete before any receiver is classified.
                foreach (var rx in device.Receivers)
                {
                    // No subscription, or a subscription whose device part is the receiver's own
                    // device name, counts as a local loopback with no flow.
                    if (string.IsNullOrEmpty(rx.ConnectTostring) || rx.ConnectTostring.EndsWith("@" + device.DeviceInfo.Name, System.StringComparison.Ordinal))
                    {
                        rx.FlowType = FlowTypeEnum.NONE;
                    }
                    else if (multicastFlowTxs.Contains(rx.ConnectTostring))
                    {
                        rx.FlowType = FlowTypeEnum.MULTICAST;
                    }
                    else if (unicastFlowTxs.Contains(rx.ConnectTostring))
                    {
                        rx.FlowType = FlowTypeEnum.UNICAST;
                    }
                    else
                    {
                        rx.FlowType = FlowTypeEnum.NONE;
                    }
                    // The hover text is recomputed for every receiver on each call, including
                    // receivers that have no flow.
                    rx.HoverTextOnColumnStatus = ConvertFlowTypeAndConnectionStatusToString(rx.FlowType, rx.ConnectionStatus, device);
                }
            }
        }

        /// <summary>
        /// Scans only this device's multicast flows for a transmitter whose ChannelLabel equals the
        /// old label. The refresh is requested only if one is found.
        /// </summary>
        public static void ForceUpdateMulticastFlows(Device device, string oldTxchannelLabel)
        {
            bool foundOldChannelNameString = false;
            foreach (MulticastFlow multicastflow in device.MulticastFlows)
            {
                foreach (var tx in multicastflow.Transmitters)
                {
                    if (oldTxchannelLabel == tx.ChannelLabel)
                    {
                        foundOldChannelNameString = true;
                        // The break leaves only the inner loop. The flag check below then stops
                        // the outer loop at the first match.
                        break;
                    }
                }
                if (foundOldChannelNameString)
                {
                    break;
                }
            }
            if (foundOldChannelNameString)
            {
                DanteHelper.Instance.ForceUpdateMulticastFlows(device.DeviceInfo.Name);
            }
        }

        /// <summary>
        /// Maps a subscription status to a localized hover text. Flow type matters only when the
        /// status is SUBSCRIPTION_OK. Any status other than the three tested here yields an empty
        /// string.
        /// </summary>
        private static string ConvertFlowTypeAndConnectionStatusToString(FlowTypeEnum flowType,
                                                                  ConnectToStatusEnum connectionStatus, Device d)
        {
            // make sure receive channel is subscried 
            string str = "";
            if (connectionStatus == ConnectToStatusEnum.SUBSCRIPTION_ERROR)
            {
                str = Help.GetUIString("SUBSCRIPTION_UNRESOLVED");

            }
            else if (connectionStatus == ConnectToStatusEnum.ACCESS_DENIED)
            {
                str = Help.GetUIString("TX_ACCESS_CONTROL_DENIED");
            }
            else if (connectionStatus == ConnectToStatusEnum.SUBSCRIPTION_OK)
            {
                // Here NONE with a successful subscription covers the loopback case classified in
                // UpdateMulticastStatus.
                if (flowType == FlowTypeEnum.NONE)
                {
                    // Subscribed to own signal
                    str = Help.GetUIString("SUBSCRIBED_TO_OWN_SIGNAL");
                }
                else if (flowType == FlowTypeEnum.MULTICAST)
                {
                    str = Help.GetUIString("CONNECTED_MULTICAST");
                }
                else if (flowType == FlowTypeEnum.UNICAST)
                {
                    str = Help.GetUIString("CONNECTED_UNICAST");
                }
            }
            return str;
        }
    }
}
