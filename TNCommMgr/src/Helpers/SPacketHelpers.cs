/*
 * Builds protocol packets that read or write one property at a location: PropertyToSPacket turns
 * the value into bytes according to its data type and wraps them in a set-value request, and
 * CreateGetValueSPacket makes the matching get-value request.
 */
using System;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using static Common.Utahsystem;

namespace TNCommMgr.Helpers
{
    public static class SPacketHelpers
    {
        /// <summary>
        /// Convert a property to an CSetValue packet (some types need to be converted for serialization)
        /// </summary>
        public static C1Packet.SPacket PropertyToSPacket(CLocationID locationID, uint propertyID, Constants.EDataType dataType, object value)
        {
            CSetValue set = new CSetValue
            {
                LocationID = locationID,
                PropertyID = propertyID,
                PropertyTypeID = (byte)dataType
            };

            byte[] v = RmrProtocol_V10.C1Packet.ObjectToBytes(dataType, value);

            // The length field is filled from the same array, so the two always agree.
            set.ValueArrayLength = (uint)v.Length;
            set.ValueArray = v;

            return set.GetPacketData();
        }

        public static C1Packet.SPacket CreateGetValueSPacket(CLocationID locationID, UInt32 propertyID)
        {
            CGetValue gvReq = new CGetValue();
            gvReq.LocationID = locationID;
            gvReq.PropertyID = propertyID;
            return gvReq.GetPacketData();
        }
    }
}
