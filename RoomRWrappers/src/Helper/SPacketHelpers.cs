using System;
using System.Linq;
using System.Reflection;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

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
        /// Sends a channel's changed property to the device as a set-value, only while the channel
        /// is live or recording, may send and has a consumer: the channel's property object's
        /// group, its protocol object's location, the property ID the protocol class declares for
        /// that name (X_PropertyID, or its base class's, as a USB expander channel inherits its USB
        /// channel's) and the data type of its value. A name the class declares no ID for (a meter
        /// level, a block) and a text (a name) send nothing.
        /// </summary>
        public static void SendChannelProperty(IWPropertyChannel channel, CRoomRObj dsChannel, string propertyName)
        {
            if (!channel.AllowSendingCommands || (channel.EditMode != EEditMode.MacroRecord && channel.EditMode != EEditMode.Runtime) || channel.CommandConsumer == null)
            {
                return;
            }
            PropertyInfo id = dsChannel.GetType().GetProperty(propertyName + "_PropertyID", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            PropertyInfo property = id == null ? null : id.DeclaringType.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            object value = property == null ? null : property.GetValue(dsChannel);
            if (value != null && C1Packet.CLRTypeToRoomRTypeID.ContainsKey(value.GetType()))
            {
                channel.CommandConsumer.SendCommand(PropertyToSPacket(channel.GroupID, channel.GroupName, dsChannel.LocationID, (uint)id.GetValue(null), C1Packet.CLRTypeToRoomRTypeID[value.GetType()], value));
            }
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
