/*
 * Keeps per-group and per-channel bookkeeping in two dictionaries on the FlowViewData passed to
 * the constructor, so every holder of that instance sees the same changes. One dictionary maps a
 * group ID to a first-time flag, and the other records channels with each ID stored as its own
 * value.
 */
using Model;
using System.Collections.Generic;

namespace FlowView.Manager.MgrResources
{
    public class PlacingGroupHelper
    {
        private FlowViewData _flowViewData;
        public PlacingGroupHelper(FlowViewData flowViewData)
        {
            _flowViewData = flowViewData;
        }
        /// <summary>
        /// An unknown group is registered as false and reported false, so after this first read
        /// SetPlacedGroupAtFirstTime can change its flag.
        /// </summary>
        internal bool GetPlacedGroupAtFirstTime(uint groupID)
        {
            bool firstTime;
            if (_flowViewData.PlacedGroupFirstTimeLoadPartition.TryGetValue(groupID, out firstTime))
            {
                return firstTime;
            }
            else
            {
                _flowViewData.PlacedGroupFirstTimeLoadPartition[groupID] = false;
                return false;
            }
        }

        /// <summary>
        /// Only updates groups already present; a group never read or registered is silently left
        /// out.
        /// </summary>
        internal void SetPlacedGroupAtFirstTime(uint groupID, bool value)
        {
            bool firstTime;
            if (_flowViewData.PlacedGroupFirstTimeLoadPartition.TryGetValue(groupID, out firstTime))
            {
                _flowViewData.PlacedGroupFirstTimeLoadPartition[groupID] = value;
            }
        }

        /// <summary>
        /// Returns the channel ID itself when it is recorded, otherwise 0, so a recorded channel 0
        /// looks the same as an absent one.
        /// </summary>
        internal uint GetChannelAsMemberCollection(uint channelID)
        {
            uint exist;
            if (_flowViewData.ChannelAsMemberCollection.TryGetValue(channelID, out exist))
            {
                return exist;
            }
            return 0;
        }

        internal bool ContainInChannelAsMemberCollection(uint channelID)
        {
            uint exist;
            if (_flowViewData.ChannelAsMemberCollection.TryGetValue(channelID, out exist))
            {
                return true;
            }
            return false;
        }

        internal void AddChannelAsMemberCollection(uint channelID)
        {
            uint exist;
            // The check keeps Dictionary.Add from throwing when the same channel is added twice.
            if (!_flowViewData.ChannelAsMemberCollection.TryGetValue(channelID, out exist))
            {
                _flowViewData.ChannelAsMemberCollection.Add(channelID, channelID);
            }
        }

        internal void RemoveChannelAsMemberCollection(uint channelID)
        {
            uint exist;
            if (_flowViewData.ChannelAsMemberCollection.TryGetValue(channelID, out exist))
            {
                _flowViewData.ChannelAsMemberCollection.Remove(channelID);
            }
        }
    }
}
