/*
 * Builds protocol packets for reading or writing one property at a location. A set-value command
 * carries the property's type byte and its value serialized by C1Packet, while a get-value command
 * carries only the location and property.
 */
using RmrProtocol_V10;

namespace HDLCommMgr.Helpers
{
    public static class SPacketHelpers
    {
        public static C1Packet.SPacket PropertyToSPacket(CLocationID locationID, uint propertyID, Constants.EDataType dataType, object value)
        {
            CSetValue cSetValue = new CSetValue();
            cSetValue.LocationID = locationID;
            cSetValue.PropertyID = propertyID;
            cSetValue.PropertyTypeID = (byte)dataType;
            byte[] valueBytes = C1Packet.ObjectToBytes(dataType, value);
            // The length is taken from the serialized bytes, so it always matches the array sent.
            cSetValue.ValueArrayLength = (uint)valueBytes.Length;
            cSetValue.ValueArray = valueBytes;
            return cSetValue.GetPacketData();
        }

        public static C1Packet.SPacket CreateGetValueSPacket(CLocationID locationID, uint propertyID)
        {
            CGetValue command = new CGetValue();
            command.LocationID = locationID;
            command.PropertyID = propertyID;
            return command.GetPacketData();
        }
    }
}
