using System;
using Common.Interfaces;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Builds the commands that carry one property change to a device, and hands commands to a
    /// command consumer as packets.
    /// </summary>
    public static class ExtPacketHelpers
    {
        /// <summary>
        /// A command envelope holding a packet's bytes, its ID the packet's payload type.
        /// </summary>
        public static CCommand SPacketToCComand(C1Packet.SPacket packet)
        {
            byte[] data = C1Packet.PacketToByteArray(packet);
            return new CCommand { CmdID = packet.Payload.Header.PayloadType, CmdLength = (UInt32)data.Length, Cmd = data };
        }

        /// <summary>
        /// A CSetValue for the object at locationID that sets property propertyID to value,
        /// converted by dataType.
        /// </summary>
        public static IRCommand GenerateSetValueIRCommand(CLocationID locationID, UInt32 propertyID, Constants.EDataType dataType, object value)
        {
            CSetValue setValue = new CSetValue();
            setValue.LocationID = new CLocationID(locationID);
            setValue.PropertyID = propertyID;
            setValue.PropertyTypeID = (byte)dataType;
            byte[] data = C1Packet.ObjectToBytes(dataType, value);
            setValue.ValueArrayLength = (UInt32)data.Length;
            setValue.ValueArray = data;
            return setValue;
        }

        /// <summary>
        /// The set-value command for one property change made on a channel or device, as a group
        /// or a single channel makes it. CSetValue carries no group field: the group's ID and name
        /// stand on the channel itself while a group writes, so the command names the object by
        /// its location only.
        /// </summary>
        public static IRCommand PropertyToIRCommand(UInt32 groupID, string groupName, CLocationID locationID, UInt32 propertyID, Constants.EDataType dataType, object value)
        {
            return GenerateSetValueIRCommand(locationID, propertyID, dataType, value);
        }

        /// <summary>
        /// Sends a command through a consumer that takes packets.
        /// </summary>
        public static bool SendCommand(this ICommandConsumer consumer, IRCommand command)
        {
            return consumer.SendCommand(command.GetPacketData());
        }
    }
}
