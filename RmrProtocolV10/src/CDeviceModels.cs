using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The model of a Huddle device: its device settings and the objects it holds.
    /// </summary>
    public class CHuddle : CDeviceModel
    {
        private readonly CHuddleDeviceProps _HuddleDeviceProps = new CHuddleDeviceProps();

        public CHuddleDeviceProps HuddleDeviceProps
        {
            get { return _HuddleDeviceProps; }
        }

        /// <summary>
        /// HDLModelWrappers: each object the device hands out is located below the device's
        /// own node, as the TIMP models' are, so that the stack's values and memberships name it.
        /// </summary>
        protected override void Locate(object item)
        {
            _HuddleDeviceProps.SetLocationNodes(new CIDNode[0]);
            CRoomRObj obj = item as CRoomRObj;
            if (obj != null)
            {
                obj.SetLocationNodes(_HuddleDeviceProps.LocationID.IDNode);
            }
        }
    }

    /// <summary>
    /// The model of a DIALOG 360 device: its device settings and the objects it holds.
    /// </summary>
    public class CDialog360 : CDeviceModel
    {
        private readonly CDialog360DeviceProps _Dialog360DeviceProps = new CDialog360DeviceProps();

        public CDialog360DeviceProps Dialog360DeviceProps
        {
            get { return _Dialog360DeviceProps; }
        }
    }

    /// <summary>
    /// The model of a GreenRiver device: its device node and the objects it holds.
    /// </summary>
    public class CGreenRiver : CDeviceModel
    {
        private readonly CGRDevice _GRDevice = new CGRDevice();

        public CGRDevice GRDevice
        {
            get
            {
                Locate(_GRDevice);
                return _GRDevice;
            }
        }

        /// <summary>
        /// The type of a GreenRiver device's own node, the first of every location below it; its
        /// object ID is the device ID.
        /// </summary>
        public const UInt32 GreenRiverType = 60001;

        /// <summary>
        /// Each object the device hands out (its device node, channels and their parts) is located
        /// below the device's node, so that its location names the device it belongs to.
        /// </summary>
        protected override void Locate(object item)
        {
            CIDNode device = new CIDNode();
            device.Type = GreenRiverType;
            device.ObjectID = _GRDevice.DeviceID;
            CRoomRObj obj = item as CRoomRObj;
            if (obj != null)
            {
                obj.SetLocationNodes(new CIDNode[] { device });
            }
        }
    }
}
