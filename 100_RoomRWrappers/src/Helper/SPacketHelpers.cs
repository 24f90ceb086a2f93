using System;
using System.Linq;
using RmrProtocol_V10;

namespace RoomRWrappers.Helper
{
    /// <summary>
    /// Builds the set-value packets the wrappers send when a wrapped property changes.
    /// </summary>
    public static class SPacketHelpers
    {
        /// <summary>
        /// A CSetValue packet for one property of the object at locationID, addressed to the given
        /// group. The value is first converted to the CLR type that dataType is written from (a
        /// byte flag sent as a Boolean, a decimal sent as an Integer), since the protocol writes
        /// each type from exactly one CLR type.
        /// </summary>
        public static C1Packet.SPacket PropertyToSPacket(uint groupID, string groupName, CLocationID locationID, uint propertyID, Constants.EDataType dataType, object value)
        {
            CSetValue set = new CSetValue
            {
                GroupID = groupID,
                GroupName = groupName ?? string.Empty,
                LocationID = locationID,
                PropertyID = propertyID,
                PropertyTypeID = (byte)dataType
            };

            Type clrType = C1Packet.CLRTypeToRoomRTypeID.Where(pair => pair.Value == dataType).Select(pair => pair.Key).FirstOrDefault();
            byte[] v = C1Packet.ObjectToBytes(dataType, clrType == null ? value : Convert.ChangeType(value, clrType));

            set.ValueArrayLength = (uint)v.Length;
            set.ValueArray = v;

            return set.GetPacketData();
        }

        /// <summary>
        /// The packet a binary command envelope holds (the reverse of ExtPacketHelpers'
        /// SPacketToCComand), parsed from the envelope's bytes.
        /// </summary>
        public static C1Packet.SPacket CCommandToSPacket(CCommand command)
        {
            uint startPos = 0;
            return C1Packet.ByteArrayToPacket(command.Cmd, ref startPos);
        }
    }
}
