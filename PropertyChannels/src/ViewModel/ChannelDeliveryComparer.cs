using System;
using System.Collections.Generic;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Sorts by ChannelName, except that entries with id 0 come before all others.
    /// </summary>
    public class ChannelDeliveryComparer : IComparer<ChannelDelivery>
    {
        public int Compare(ChannelDelivery x, ChannelDelivery y)
        {
            // Null x or y throws here.
            if (x.ChannelDeliveryID == 0 || y.ChannelDeliveryID == 0)
            {
                return (x.ChannelDeliveryID == 0 ? 0 : 1) - (y.ChannelDeliveryID == 0 ? 0 : 1);
            }

            return String.Compare(x.ChannelName, y.ChannelName);
        }
    }
}
