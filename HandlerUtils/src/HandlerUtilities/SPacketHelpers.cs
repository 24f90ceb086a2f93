/*
 * Builds protocol packets that read or write one property at a location. The set path serializes
 * the value according to its data type and returns the resulting packet data. The get path needs
 * only the location and property ids.
 */
using System;
using RmrProtocol_V10;


namespace HandlerUtilities
{
    static class SPacketHelpers
    {
        public static C1Packet.SPacket PropertyToSPacket(CLocationID locationID,
            UInt32 propertyID, RmrProtocol_V10.Constants.EDataType dataType, object value)
        {
            CSetValue setValue = new CSetValue
                                     {
                                         LocationID = locationID,
                                         PropertyID = propertyID,
                                         PropertyTypeID = (byte) dataType
                                     };

            // The data type is also stored in PropertyTypeID as a byte. ValueArrayLength is taken
            // from the encoded bytes, so the length and the array agree.
            byte[] tmp = C1Packet.ObjectToBytes(dataType, value);
            setValue.ValueArrayLength = (UInt32) tmp.Length;
            setValue.ValueArray = tmp;
            return setValue.GetPacketData();
        }

        public static RmrProtocol_V10.C1Packet.SPacket CreateGetValueSPacket(CLocationID locationID, uint propertyID)
        {
            var getVal = new CGetValue {LocationID = locationID, PropertyID = propertyID};
            return getVal.GetPacketData();
        }
    }
}
