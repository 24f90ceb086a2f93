/*
 * Builds protocol packets that set or read one property at a location: each fills a command object
 * and returns its packet data.
 */
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using System;

namespace GRCommMgr.Helpers
{
    public static class SPacketHelpers
    {
        public static C1Packet.SPacket PropertyToSPacket(CLocationID locationID, uint propertyID, Constants.EDataType dataType, object value)
        {
            CSetValue cmd = new CSetValue();

            cmd.LocationID = locationID;
            cmd.PropertyID = propertyID;
            // Narrowed to a byte; the same data type also picks how ObjectToBytes encodes the
            // value below.
            cmd.PropertyTypeID = (byte)dataType;

            byte[] bytes = C1Packet.ObjectToBytes(dataType, value);
            // Taken from the encoded array so the length field matches what is sent.
            cmd.ValueArrayLength = (UInt32)bytes.Length;
            cmd.ValueArray = bytes;
            return cmd.GetPacketData();
        }
        public static C1Packet.SPacket CreateGetValueSPacket(CLocationID locationID, uint propertyID)
        {
            CGetValue cmd = new CGetValue();

            cmd.LocationID = locationID;
            cmd.PropertyID = propertyID;

            return cmd.GetPacketData();
        }
    }
}
