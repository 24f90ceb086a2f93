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
            get { return _GRDevice; }
        }
    }
}
