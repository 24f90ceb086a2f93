/*
 * Rebuilds a device's transmit channels from a native channel list on the UI thread, keeping the
 * previous channels for comparison. After multicast status is refreshed, each channel gets its
 * tree display name. When the channel count is unchanged, any channel whose label differs from the
 * snapshot at the same index triggers a multicast flow update and a static name-change
 * notification.
 */
using DanteController.Business.Wrapper;
using DanteController.Common.Controls.DanteTree;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetTxChannelsAdapter : IDantePropertyAdapter
    {
        public static UInt32 PROPERTY_GROUP_TYPE = 11; //set static const 11:Tx Channels Property
        /// <summary>
        /// Holds the ChannelModel objects the device had before this call, so they are still
        /// available after Transmitters is cleared inside the dispatcher work.
        /// </summary>
        List<ChannelModel> OldTxChannels;
        public static event ChannelNameDelegate OnTransmitterChannelNameChanged;

        public void FillValueIntoDevice(Device device, object data)
        {
            IntPtr pWrapper = (IntPtr)data;
            OldTxChannels = new List<ChannelModel>();
            OldTxChannels.AddRange(device.Transmitters);
            Application.Current.Dispatcher.Invoke(() =>
            {
                device.Transmitters.Clear();
                int NumOfChannels = NativeMethod.DanteChannelListWrapper_GetNumOfChannels(pWrapper);
                for (int index = 0; index < NumOfChannels; index++)
                {
                    ChannelModel chmd = new ChannelModel { ChannelType = GroupType.TRANSMITTER, DeviceName = device.DeviceInfo.Name, ChannelLabel = NativeMethod.DanteChannelListWrapper_GetLabelWrapper(pWrapper, index), ChannelNumber = NativeMethod.DanteChannelListWrapper_GetChannelId(pWrapper, index) };
                    device.Transmitters.Add(chmd);
                }
                MulticastUtils.UpdateMulticastStatus();
                int numOfTransmitter = device.Transmitters.Count;
                for (int i = 0; i < numOfTransmitter; i++)
                {
                    // An unlabelled channel shows its number padded to two digits; for example,
                    // channel 3 is shown as '03'.
                    device.Transmitters[i].NameShowOnTree = string.IsNullOrEmpty(device.Transmitters[i].ChannelLabel) ? device.Transmitters[i].ChannelNumber.ToString("00") : device.Transmitters[i].ChannelLabel;
                    
                    // Channels are paired by index, so any change in channel count skips all
                    // rename handling.
                    if (OldTxChannels.Count == device.Transmitters.Count)
                    {
                        if (OldTxChannels[i].OldChannelLabel != device.Transmitters[i].ChannelLabel)
                        {
                            // Receives the old channel's ChannelLabel, while the change test above
                            // uses its OldChannelLabel.
                            MulticastUtils.ForceUpdateMulticastFlows(device, OldTxChannels[i].ChannelLabel);
                            OnTransmitterChannelNameChanged?.Invoke(device.Transmitters[i], DanteTreeItemType.TRANSMITTER);
                        }
                    }
                }
            });
        }
    }
}
