using System.Linq;
namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to avoid using reflection to determine if an object has a ChannelSourceID property
    /// </summary>
    public interface IHaveWChannelSourceID
    {
        /// <summary>
        /// ID of the group that if use will use for svae restore, and the received messages will be drawn from, and
        /// messages will also be sent to ChannelDeliveryID (which most the time will be the same as ChannelSourceID</summary>
        uint ChannelSourceID { get; set; }
        /// <summary>
        /// Rebuilds the list of channels that ChannelSourceID can be chosen from.
        /// </summary>
        void RefreshChannelSourceList();
    }
}
