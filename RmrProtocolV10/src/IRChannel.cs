using System;

namespace RmrProtocol_V10
{
    // contract for use of adding channel types to the RChannel1Set
    public interface IRChannel
    {
        CLocationID LocationID { get; }
        UInt32 ID { get; set; }
        UInt32 ModelID { get; set; }
        String ChannelName { get; set; }

        // payload serialization
        bool GetPayloadData(out C1Packet.SPayload payload);
        /// <summary>
        /// Returns success as a Boolean. GetPayloadData produces the payload that this method reads
        /// back.
        /// </summary>
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);
    }

}
