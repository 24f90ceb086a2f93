/*
 * Rebuilds the device properties' location path on every read, as a one-node ID chain naming the
 * device's own ObjectID under the device payload type. The getter passes the stored object through
 * SetLocationID, which updates the stored properties and also the passed object when it is a
 * CTimpDeviceProps.
 */
using System;

namespace SellaLin
    {
    public class CRoomModelBase : IRDevice
        {
        private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();

        public CRoomModelBase ()
            {
            }

        ~CRoomModelBase ()
            {
            }

        public CTimpDeviceProps TimpDeviceProps
            {
            get
                {
                // Held as object so it can be passed to SetLocationID's ref object parameter; it
                // refers to the same instance as the field.
                object timpDeviceProps = _TimpDeviceProps;
                SetLocationID(ref timpDeviceProps);
                return timpDeviceProps as CTimpDeviceProps;
                }
            set { _TimpDeviceProps = value; }
            }

        protected void SetLocationID (ref object obj)
            {
            CIDNode ID = new CIDNode();
            ID.ObjectID = _TimpDeviceProps.ObjectID;
            ID.Type = (uint)C1Packet.EPayloadType.CTimpDevicePayload; 

            CIDNode[] IDNodes = new CIDNode[1];
            IDNodes[0] = ID;
            _TimpDeviceProps.LocationID.VersionNumber = 1;
            _TimpDeviceProps.LocationID.Count = 1;
            _TimpDeviceProps.LocationID.IDNode = IDNodes;

            // VersionNumber, Count and IDNode are set before serializing, so the payload length
            // stored as TotalSize is measured with them in place.
            C1Packet.SPayload payload;
            _TimpDeviceProps.LocationID.GetPayloadData(out payload);
            _TimpDeviceProps.LocationID.TotalSize = payload.Header.PayloadLength;
            _TimpDeviceProps.SetLocationNodes(IDNodes, true);
            if (obj is CTimpDeviceProps)
                {
                (obj as CTimpDeviceProps).SetLocationNodes(IDNodes, true);
                }
            }
        }
    }
