/*
 * Adds a ducking-attenuator object type on top of CChannel with no fields of its own, so every
 * value, check and copy is handled by the base class. Serialising wraps the whole CChannel payload
 * inside a payload of type 59, and reading unwraps it before handing it to CChannel.
 * SetLocationNodes appends a node of type 49 carrying this object's ID to the parent path, then
 * gives the finished path to CChannel. Path lookups treat this object's own path as a prefix of
 * the requested one, and property reads and writes reach CChannel only after that lookup resolves
 * to this object.
 */
using System;

namespace IxteLix
{
    /// <summary>Ducking Attenuator (for PBRs) (This item inherits CChannel)</summary>
    public class CDucker : CChannel, IDucker
    {
        /// <summary></summary>
        public CDucker()
        {
            // The copy constructor chains through this(), so the defaults are always set before
            // the source's values are copied over them.
            SetDefaultValues();
        }
        /// <summary></summary>
        public CDucker(CDucker ducker)
            : this()
        {
            SetValues(ducker);
        }
        ~CDucker()
        {
        }

        /// <summary></summary>
        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
        }
        
        /// <summary></summary>
        public void SetValues(CDucker ducker)
        {
            base.SetValues(ducker);
        }
        /// <summary></summary>
        public override Boolean Equals(Object other)
        {
            // The other object must also be a CDucker, so a plain CChannel holding the same values
            // compares unequal; the value comparison itself is CChannel's.
            return ((other is CDucker) &&
                    (base.Equals(other)));
        }
        /// <summary></summary>
        public override int GetHashCode()
        {
            // Uses CChannel's hash, so objects that are equal under Equals above also hash alike.
            return base.GetHashCode();
        }
        #region Validity Check
        /// <summary></summary>
        public override bool IsValid()
        {
            return (base.IsValid());
        }
        #endregion

        #region Packet Methods
        /// <summary></summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;

            // The outer payload has type 59, and its body is exactly the serialised CChannel
            // payload, so its size equals that inner payload's length.
            C1Packet.InitPayload(out payload, 59, 3);
            try
            {
                C1Packet.SPayload lBase;
                base.GetPayloadData(out lBase);
                UInt32 idex = 0;
                UInt32 payloadSize = lBase.Header.PayloadLength;
                payload.Payload = new Byte[payloadSize];
                C1Packet.PayloadToByteArray(lBase).CopyTo(payload.Payload, idex);
                idex += lBase.Header.PayloadLength;
                // This runs last, after the body array is filled, so the header length matches the
                // final body.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // An exception while building or copying the inner payload ends up here and makes
                // the result false.
                retVal = false;
            }
            return retVal;
        }

        /// <summary></summary>
        public override bool SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            bool retVal = true;
            // A payload of any other type gives false and leaves the object unchanged.
            if (payload.Header.PayloadType == 59)
            {
                try
                {
                    UInt32 idex = 0;
                    // The body holds one nested payload starting at offset 0; ByteArrayToPayload
                    // reads it and moves idex past it.
                    C1Packet.SPayload lBase = C1Packet.ByteArrayToPayload(payload.Payload, ref idex);
                    // isCopy and sendNotifications are passed on unchanged, so CChannel decides
                    // which fields a copy keeps and whether events fire.
                    base.SetPayloadData(lBase, isCopy, sendNotifications);
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        public override void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            if (addNode == true)
            {
                CIDNode thisNode = new CIDNode();
                thisNode.ObjectID = this.ID;
                // Node type 49 is the value this class puts in its own path node; CDivider uses 64
                // at the same step.
                thisNode.Type = 49;
                CIDNode[] cat = new CIDNode[nodes.Length + 1];
                C1Packet.SPayload lLocationID;
                for (int i = 0; i < nodes.Length; i++)
                {
                    cat[i] = nodes[i];
                }
                // For example, a parent path of 3 nodes becomes 4, with this object's node last
                // and Count set to 4.
                cat[cat.Length - 1] = thisNode;
                this.LocationID.VersionNumber = 1;
                this.LocationID.Count = (Byte)cat.Length;
                this.LocationID.IDNode = cat;
                // TotalSize comes from the serialised length, so it must be read after IDNode and
                // Count are set.
                this.LocationID.GetPayloadData(out lLocationID);
                this.LocationID.TotalSize = lLocationID.Header.PayloadLength;
            }
            // This runs even when addNode is false, so CChannel is always handed the current path
            // with addNode false.
            base.SetLocationNodes(this.LocationID.IDNode, false);
        }

        /// <summary></summary>
        public override object GetLocalObject(CLocationID locationid)
        {
            object retVal = null;
            CLocationID tLocationID = this.LocationID;
            // A requested path shorter than this object's own cannot lead to it or to anything
            // below it, so the result stays null.
            if (tLocationID.Count <= locationid.Count)
            {
                bool runCompare = true;
                // Each node of this object's path must equal the node at the same depth in the
                // request; one mismatch stops the search.
                for (UInt16 i = 0; i < tLocationID.Count; i++)
                {
                    if (tLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        runCompare = false;
                        break;
                    }
                }
                if (runCompare == true)
                {
                    // For example, an own path of 4 nodes and a 5-node request matching on the
                    // first 4 goes to the child lookup; a request of exactly 4 nodes returns this
                    // object.
                    if (locationid.Count > tLocationID.Count)
                    {
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retVal = this;
                    }
                }
            }
            return retVal;
        }

        public override bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID tLocationID = this.LocationID;
            if (tLocationID.Count <= locationid.Count)
            {
                bool runCompare = true;
                for (UInt16 i = 0; i < tLocationID.Count; i++)
                {
                    if (tLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        runCompare = false;
                        break;
                    }
                }
                if (runCompare == true)
                {
                    if (locationid.Count > tLocationID.Count)
                    {
                        retVal = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CDucker)
                    {
                        SetValues((CDucker)obj);
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        public override object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retVal = null;
            object tDucker = GetLocalObject(locationid);
            // This stays null unless the path resolves to this ducker; after that, CChannel
            // answers for the property ID.
            if ((tDucker != null) && (tDucker is CDucker))
            {
                retVal = base.GetValue(locationid, propertyid);
            }
            return retVal;
        }

        /// <summary>
        /// The path is checked here first, and CChannel's result is returned.
        /// </summary>
        public override bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;
            object tDucker = GetLocalObject(locationid);
            if ((tDucker != null) && (tDucker is CDucker))
            {
                retVal = base.SetValue(locationid, propertyid, value);
            }
            return retVal;
        }


        protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            // Forwards to CChannel's child lookup; GetLocalObject and SetLocalObject above call
            // this for paths deeper than this object's own.
            return base.GetLocalObjectFromChild(locationid);
        }

        protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj);
        }
        #endregion
    }
}
