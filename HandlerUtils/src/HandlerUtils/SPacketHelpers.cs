/*
 * Builds protocol packets for one property at a location: a SetValue packet carrying the value
 * encoded for its data type, and a GetValue packet that names only the location and the property.
 */
using Slf;
using System.Net.Sockets;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;


namespace HandlerUtils
{
    internal static class SPacketHelpers
    {
        public static C1Packet.SPacket PropertyToSPacket(CLocationID locationID, uint propertyID, EDataType dataType, object value)
        {

            CSetValue setCmd = new CSetValue()
            {
                LocationID = locationID,
                PropertyID = propertyID,
                PropertyTypeID = (byte)dataType
            };

            byte[] valueAB =  C1Packet.ObjectToBytes(dataType,value);
            
            // The declared length is taken from the encoded bytes, so it always matches the array
            // sent with the command.
            setCmd.ValueArrayLength = (uint)valueAB.Length;
            setCmd.ValueArray = valueAB;
            return setCmd.GetPacketData();
        }

        public static C1Packet.SPacket CreateGetValueSPacket(CLocationID locationID, uint propertyID)
        {
            CGetValue GetCmd = new CGetValue()
            {
                LocationID = locationID,
                PropertyID = propertyID
            };
            return GetCmd.GetPacketData();
        }
    }
}
