using System;

namespace RmrProtocol_V7
{
    /// <summary>
    /// The USB transmit object of an expander, after CUsbReceiveExp: it adds no fields of its
    /// own; everything is carried by the base USB transmit object, wrapped whole in a payload of
    /// type UsbTransmitExp.
    /// </summary>
    public class CUsbTransmitExp : CUsbTransmit, IRRoomRObj
    {
        public override bool Equals(object other)
        {
            return (other is CUsbTransmitExp) && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.UsbTransmitExp, 7);
            try
            {
                C1Packet.SPayload pld;
                base.GetPayloadData(out pld);
                payload.Payload = C1Packet.PayloadToByteArray(pld);
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.UsbTransmitExp)
            {
                return false;
            }
            bool success = true;
            try
            {
                uint i = 0;
                success = base.SetPayloadData(C1Packet.ByteArrayToPayload(payload.Payload, ref i), isCopy, sendNotifications);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This object's node carries the type UsbTransmitExp, as the payload does.
        /// </summary>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode childnode = new CIDNode();
                childnode.ObjectID = ID;
                childnode.Type = (UInt16)Constants.EDataType.UsbTransmitExp;
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                nodes.CopyTo(newnodes, 0);
                newnodes[newnodes.Length - 1] = childnode;
                LocationID.VersionNumber = 1;
                LocationID.Count = (UInt16)newnodes.Length;
                LocationID.IDNode = newnodes;
                C1Packet.SPayload locidpayload;
                LocationID.GetPayloadData(out locidpayload);
                LocationID.TotalSize = locidpayload.Header.PayloadLength;
            }
            base.SetLocationNodes(LocationID.IDNode, false);
        }
    }
}
