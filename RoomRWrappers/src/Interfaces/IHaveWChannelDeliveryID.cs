using System.Linq;
namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to avoid using reflection to determine if an object has a ChannelDeliveryID property
    /// </summary>
    public interface IHaveWChannelDeliveryID
    {
        /// <summary>
        /// ID of the group we are to subscribe to to receive messages (GroupName) in the case of multiple devices with the property
        /// channel.ChannelSourceID will receive messages from objects will an ID= channel.GrouID</summary>
        uint ChannelDeliveryID { get; set; }
        // Model: the configuration refreshes a channel's delivery list after a change.
        void RefreshChannelDeliveryList();
    }
}
