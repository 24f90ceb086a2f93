/*
 * Rebuilds a device's transmit flows from a native flow list. Every transmitter is first marked as
 * not being in any multicast flow. Then, on the UI thread, each native flow is read, its
 * comma-separated channel ids are matched to the device's transmitters, and the flow goes into
 * either the unicast or the multicast collection. Flow limits and the total count are stored on
 * the device, multicast status is refreshed, and the static change event fires once the dispatcher
 * work has completed.
 */
using DanteController.Business.Event;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetMulticastFlowsAdapter : IDantePropertyAdapter
    {
        public static event MutilcastFlowChangeNotifyDelegate OnMulticastFlowChanged;
        public static UInt32 PROPERTY_GROUP_TYPE = 14; //set static const
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public void FillValueIntoDevice(Device d, object data)
        {
            IntPtr pWrapper = (IntPtr)data;
            // TotalFlow and the per-channel flags are reset before the rebuild and outside the
            // dispatcher. A channel's flag is cleared again only if the channel is found in a
            // multicast flow.
            d.TotalFlow = 0;
            foreach (ChannelModel chm in d.Transmitters)
            {
                chm.IsNotYetInAnyMulticastFlow = true;
            }
            Application.Current.Dispatcher.Invoke(() =>
            {
                d.MulticastFlows.Clear();
                d.UniCastFlows.Clear();

                var flow = new MulticastFlow();
                d.MaxFlows = NativeMethod.MulticastFlowListWrapper_GetMaxTxFlow(pWrapper);
                d.MaxSlotsPerFlow = NativeMethod.MulticastFlowListWrapper_GetMaxTxFlowsSlots(pWrapper);

                int NumOfMulticastFlows = (int)NativeMethod.MulticastFlowListWrapper_GetNumOfMulticastFlows(pWrapper);
                for (int index = 0; index < NumOfMulticastFlows; index++)
                {
                    flow = new MulticastFlow();

                    flow.Number = (int)NativeMethod.MulticastFlowListWrapper_GetId(pWrapper, index);
                    flow.Name = NativeMethod.MulticastFlowListWrapper_GetNameWrapper(pWrapper, index);
                    // A flow counts as unicast when the native manual field reads exactly "auto";
                    // such flows never clear a channel's not-in-multicast flag.
                    flow.IsUnicast = NativeMethod.MulticastFlowListWrapper_GetManualWrapper(pWrapper, index).Equals("auto");

                    string[] ids = NativeMethod.MulticastFlowListWrapper_GetChannelsWrapper(pWrapper, index).Split(',');
                    foreach (string channelId in ids)
                    {
                        foreach (ChannelModel ch in d.Transmitters)
                        {
                            try
                            {
                                // int.Parse throws on a blank or non-numeric id, for example one
                                // from an empty channel string. The empty catch swallows it and
                                // the loop moves on to the next transmitter.
                                if (ch.ChannelNumber == int.Parse(channelId))
                                {
                                    if (!flow.IsUnicast)
                                        ch.IsNotYetInAnyMulticastFlow = false;
                                    flow.Transmitters.Add(ch);
                                    // Stops at the first transmitter with that number, so each id
                                    // adds at most one channel to the flow.
                                    break;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }

                    if (flow.IsUnicast)
                    {
                        d.UniCastFlows.Add(flow);
                    }
                    else
                    {
                        d.MulticastFlows.Add(flow);
                    }
                }
                d.MulticastFlows = d.MulticastFlows;
                d.TotalFlow = d.UniCastFlows.Count() + d.MulticastFlows.Count();

                MulticastUtils.UpdateMulticastStatus();
            });

            // Raised after the dispatcher call returns, so listeners see the finished flow lists
            // and the updated TotalFlow.
            OnMulticastFlowChanged?.Invoke();
        }

        public delegate void MutilcastFlowChangeNotifyDelegate();
    }
}
