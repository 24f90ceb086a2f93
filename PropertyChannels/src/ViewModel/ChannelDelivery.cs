/*
 * Pairs a numeric id with a display name; both are set only by the constructor and are read-only
 * afterwards.
 */
namespace PropertyChannels.ViewModel
{
    public class ChannelDelivery
    {
        public ChannelDelivery(uint channelDeliveryID, string name)
        {
            this.ChannelDeliveryID = channelDeliveryID;
            this.ChannelName = name;
        }

        /// <summary>
        /// ChannelDeliveryComparer sorts entries with id 0 before all others, whatever their names.
        /// </summary>
        public uint ChannelDeliveryID
        {
            get;
            private set;
        }

        public string ChannelName
        {
            get;
            private set;
        }
    }
}
