/*
 * Wraps the base CUsbReceive payload inside an outer payload of type 138, and unwraps it again on
 * receipt. It also extends the object's location path with its own node, and resolves
 * location-addressed reads and writes by prefix-matching that path. Paths that reach past this
 * object go to the child helpers. Property access goes to the base class only once the path
 * resolves to a CUsbReceiveExp.
 */
using System;

namespace RmrProtocol_V7
{
    public class CUsbReceiveExp : CUsbReceive, IRRoomRObj
    {
        public CUsbReceiveExp() : base()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// this() runs first, so defaults are set before the source object's values are copied over
        /// them.
        /// </summary>
        public CUsbReceiveExp(CUsbReceiveExp usbreceiveexp) : this()
        {
            SetValues(usbreceiveexp);
        }

        ~CUsbReceiveExp()
        {
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
        }

        public void SetValues(CUsbReceiveExp usbreceiveexp)
        {
            base.SetValues(usbreceiveexp);
        }

        public override bool Equals(object other)
        {
            // The type test uses "is", so an instance of a subclass can also compare equal if the
            // base comparison agrees.
            if (!(other is CUsbReceiveExp) || !base.Equals(other))
                return false;
            else
                return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid();
        }

        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;

            // Type 138 is the same value SetPayloadData requires in the header, so a payload built
            // here passes that check.
            C1Packet.InitPayload(out payload, 138, 7);
            try
            {
                C1Packet.SPayload pld;
                base.GetPayloadData(out pld);
                uint i = 0;
                uint len = pld.Header.PayloadLength;
                // The buffer is sized from the inner header's length, and the serialized inner
                // payload is copied in at offset 0; if serializing or copying throws, the catch
                // returns false.
                payload.Payload = new byte[len];
                C1Packet.PayloadToByteArray(pld).CopyTo(payload.Payload, i);
                i += pld.Header.PayloadLength;
                // Recomputes the outer header length from the filled buffer.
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
            bool success = true;

            // A payload of any other type is rejected before parsing is attempted.
            if (payload.Header.PayloadType != 138)
                return false;

            try
            {
                uint i = 0;
                // Parses the inner payload from offset 0 of the outer buffer, and hands it to the
                // base class together with the caller's copy and notification flags.
                C1Packet.SPayload pld = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                success = base.SetPayloadData(pld, isCopy, sendNotifications);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // Appends a node holding this object's ID and type 138 to the parent's path; for
            // example, a parent path of 2 nodes becomes 3, and Count is set to 3.
            if (addNode)
            {
                CIDNode childnode = new CIDNode();
                childnode.ObjectID = ID;
                childnode.Type = 138;
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                    newnodes[i] = nodes[i];
                newnodes[newnodes.Length - 1] = childnode;
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;
                C1Packet.SPayload locidpayload;
                LocationID.GetPayloadData(out locidpayload);
                // TotalSize is taken from the serialized length of the updated location ID, so it
                // is read only after Count and IDNode are set.
                LocationID.TotalSize = locidpayload.Header.PayloadLength;
            }
            // Passes false so the base does not append another node; when addNode is false, the
            // current LocationID nodes are used and the nodes argument is ignored.
            base.SetLocationNodes(LocationID.IDNode, false);
        }

        public override object GetLocalObject(CLocationID locationid)
        {
            object obj = null;
            CLocationID ourLocation = LocationID;
            // Our path must be a prefix of the requested one. With our path [A,B], a request for
            // [A,B] returns this, [A,B,C] goes to the child lookup, and [A] or [A,X] return null.
            if (ourLocation.Count <= locationid.Count)
            {
                bool belongs = true;
                for (ushort i = 0; i < ourLocation.Count; ++i)
                {
                    if (!ourLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        belongs = false;
                        break;
                    }
                }
                if (belongs)
                {
                    if (locationid.Count > ourLocation.Count)
                    {
                        obj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this;
                    }
                }
            }

            return obj;
        }

        public override bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool success = false;
            CLocationID ourLocation = LocationID;
            if (ourLocation.Count <= locationid.Count)
            {
                bool belongs = true;
                for (ushort i = 0; i < ourLocation.Count; ++i)
                {
                    if (!ourLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        belongs = false;
                        break;
                    }
                }
                if (belongs)
                {
                    // A longer path is handled by the child; an exact match only accepts a
                    // CUsbReceiveExp, whose values are copied into this object.
                    if (locationid.Count > ourLocation.Count)
                    {
                        success = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CUsbReceiveExp)
                    {
                        SetValues((CUsbReceiveExp)obj);
                        success = true;
                    }
                }
            }

            return success;
        }

        public override object GetValue(CLocationID locationid, uint propertyid)
        {
            object obj = null;
            object localobj = GetLocalObject(locationid);
            if (localobj != null)
            {
                if (localobj is CUsbReceiveExp)
                {
                    // The base receives the original location ID, not the resolved object.
                    obj = base.GetValue(locationid, propertyid);
                }
            }
            return obj;
        }

        public override bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool success = false;

            object localobj = GetLocalObject(locationid);
            if (localobj != null)
            {
                if (localobj is CUsbReceiveExp)
                {
                    success = base.SetValue(locationid, propertyid, value);
                }
            }

            return success;
        }

        protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid);
        }

        protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj);
        }
    }
}
