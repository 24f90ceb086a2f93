using System;
using System.Collections.Generic;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Sorts by ChannelName, except an entry with id 0 ties with everything, so the order is not
    /// consistent.
    /// </summary>
    public class ChannelDeliveryComparer : IComparer<ChannelDelivery>
    {
        public int Compare(ChannelDelivery x, ChannelDelivery y)
        {
            // Null x or y throws here.
            if (x.ChannelDeliveryID == 0 || y.ChannelDeliveryID == 0)
            {
                return 0;
            }

            return String.Compare(x.ChannelName, y.ChannelName);
        }
    }
}
