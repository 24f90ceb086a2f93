using System;

namespace BradeTia
{
    /// <summary>
    /// The model of one product of protocol version 8: the device props a device of that product
    /// is described by, with the product's device type, which is its model's EDataType code.
    /// </summary>
    public abstract class CTimpModel
    {
        private readonly CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();

        protected CTimpModel(Constants.EDataType model)
        {
            _TimpDeviceProps.DeviceType = (ushort)model;
        }

        public CTimpDeviceProps TimpDeviceProps
        {
            get
            {
                return _TimpDeviceProps;
            }
        }
    }

    public class CTimp128T : CTimpModel
    {
        public CTimp128T() : base(Constants.EDataType.eCTimp128T)
        {
        }
    }

    public class CTimp128 : CTimpModel
    {
        public CTimp128() : base(Constants.EDataType.eCTimp128)
        {
        }
    }

    public class CTimp128D : CTimpModel
    {
        public CTimp128D() : base(Constants.EDataType.eCTimp128D)
        {
        }
    }

    public class CTimp128TD : CTimpModel
    {
        public CTimp128TD() : base(Constants.EDataType.eCTimp128TD)
        {
        }
    }

    public class CTimp128V : CTimpModel
    {
        public CTimp128V() : base(Constants.EDataType.eCTimp128V)
        {
        }
    }

    public class CTimp128VD : CTimpModel
    {
        public CTimp128VD() : base(Constants.EDataType.eCTimp128VD)
        {
        }
    }

    public class CTimp120 : CTimpModel
    {
        public CTimp120() : base(Constants.EDataType.eCTimp120)
        {
        }
    }

    public class CTimp48T : CTimpModel
    {
        public CTimp48T() : base(Constants.EDataType.eCTimp48T)
        {
        }
    }

    public class CTimp128SR : CTimpModel
    {
        public CTimp128SR() : base(Constants.EDataType.eCTimp128SR)
        {
        }
    }

    public class CTimp128SRD : CTimpModel
    {
        public CTimp128SRD() : base(Constants.EDataType.eCTimp128SRD)
        {
        }
    }

    public class CTimp48V : CTimpModel
    {
        public CTimp48V() : base(Constants.EDataType.eCTimp48V)
        {
        }
    }

    public class CTimp012 : CTimpModel
    {
        public CTimp012() : base(Constants.EDataType.eCTimp012)
        {
        }
    }

    public class CTimp128V2 : CTimpModel
    {
        public CTimp128V2() : base(Constants.EDataType.eCTimp128V2)
        {
        }
    }

    public class CTimp128VD2 : CTimpModel
    {
        public CTimp128VD2() : base(Constants.EDataType.eCTimp128VD2)
        {
        }
    }

    public class CTimp128TV : CTimpModel
    {
        public CTimp128TV() : base(Constants.EDataType.eCTimp128TV)
        {
        }
    }

    public class CTimp128TVD : CTimpModel
    {
        public CTimp128TVD() : base(Constants.EDataType.eCTimp128TVD)
        {
        }
    }

    public class CTimp48TV : CTimpModel
    {
        public CTimp48TV() : base(Constants.EDataType.eCTimp48TV)
        {
        }
    }

    public class CTimp48TVD : CTimpModel
    {
        public CTimp48TVD() : base(Constants.EDataType.eCTimp48TVD)
        {
        }
    }

    /// <summary>
    /// The model of a Huddle device: its device props.
    /// </summary>
    public class CHuddle
    {
        private readonly CHuddleDeviceProps _HuddleDeviceProps = new CHuddleDeviceProps();

        public CHuddleDeviceProps HuddleDeviceProps
        {
            get
            {
                return _HuddleDeviceProps;
            }
        }
    }

    /// <summary>
    /// The model of a GreenRiver device: its device node.
    /// </summary>
    public class CGreenRiver
    {
        private readonly CGRDevice _GRDevice = new CGRDevice();

        public CGRDevice GRDevice
        {
            get
            {
                return _GRDevice;
            }
        }
    }

    /// <summary>
    /// The model that room models start from; like a product's model it holds device props.
    /// </summary>
    public class CRoomModelBase : CTimpModel
    {
        public CRoomModelBase() : base(Constants.EDataType.eCRoomModelBase)
        {
        }
    }
}
