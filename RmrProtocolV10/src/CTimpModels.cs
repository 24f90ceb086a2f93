using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The model of one product: the CTimpDeviceProps a new device of that product starts from,
    /// with the product's ID and device type over the template's defaults.
    /// </summary>
    public abstract class CTimpModel : CDeviceModel
    {
        private readonly CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();

        /// <summary>
        /// A product with VoIP starts with the two SIP connections (Proxy1, Proxy2) and two
        /// phones that its props expose.
        /// </summary>
        protected CTimpModel(DeviceInfo.ProductID productID, ushort deviceType)
        {
            _TimpDeviceProps.ProductID = (ushort)productID;
            _TimpDeviceProps.DeviceType = deviceType;
            if (new DeviceInfo().GetDeviceObjectCount(productID, DeviceInfo.DeviceObject.VOIP) > 0)
            {
                _TimpDeviceProps.VoipBase.VoipConnections = new[] { new CVoipConnection { ID = 0 }, new CVoipConnection { ID = 1 } };
                _TimpDeviceProps.VoipBase.VoipPhone = new[] { new CVoipPhone { ID = 0 }, new CVoipPhone { ID = 1 } };
            }
        }

        public CTimpDeviceProps TimpDeviceProps
        {
            get { return _TimpDeviceProps; }
        }

        /// <summary>
        /// Each object the device hands out is located below the device's own node, so that its
        /// location names the device it belongs to.
        /// </summary>
        protected override void Locate(object item)
        {
            _TimpDeviceProps.SetLocationNodes(new CIDNode[0]);
            CRoomRObj obj = item as CRoomRObj;
            if (obj != null)
            {
                obj.SetLocationNodes(_TimpDeviceProps.LocationID.IDNode);
            }
        }
    }

    public class CTimp012 : CTimpModel
    {
        public CTimp012() : base(DeviceInfo.ProductID.Timp_012, DeviceInfo.DeviceID.Timp_012)
        {
        }
    }

    public class CTimp120 : CTimpModel
    {
        public CTimp120() : base(DeviceInfo.ProductID.Timp_120, DeviceInfo.DeviceID.Timp_120)
        {
        }
    }

    public class CTimp128 : CTimpModel
    {
        public CTimp128() : base(DeviceInfo.ProductID.Timp_128, DeviceInfo.DeviceID.Timp_128)
        {
        }
    }

    public class CTimp128D : CTimpModel
    {
        public CTimp128D() : base(DeviceInfo.ProductID.Timp_128D, DeviceInfo.DeviceID.Timp_128D)
        {
        }
    }

    public class CTimp128SR : CTimpModel
    {
        public CTimp128SR() : base(DeviceInfo.ProductID.Timp_128SR, DeviceInfo.DeviceID.Timp_128SR)
        {
        }
    }

    public class CTimp128SRD : CTimpModel
    {
        public CTimp128SRD() : base(DeviceInfo.ProductID.Timp_128SRD, DeviceInfo.DeviceID.Timp_128SRD)
        {
        }
    }

    public class CTimp128T : CTimpModel
    {
        public CTimp128T() : base(DeviceInfo.ProductID.Timp_128T, DeviceInfo.DeviceID.Timp_128T)
        {
        }
    }

    public class CTimp128TD : CTimpModel
    {
        public CTimp128TD() : base(DeviceInfo.ProductID.Timp_128TD, DeviceInfo.DeviceID.Timp_128TD)
        {
        }
    }

    public class CTimp128TV : CTimpModel
    {
        public CTimp128TV() : base(DeviceInfo.ProductID.Timp_128TV, DeviceInfo.DeviceID.Timp_128TV)
        {
        }
    }

    public class CTimp128TVD : CTimpModel
    {
        public CTimp128TVD() : base(DeviceInfo.ProductID.Timp_128TVD, DeviceInfo.DeviceID.Timp_128TVD)
        {
        }
    }

    public class CTimp128V : CTimpModel
    {
        public CTimp128V() : base(DeviceInfo.ProductID.Timp_128V, DeviceInfo.DeviceID.Timp_128V)
        {
        }
    }

    public class CTimp128V2 : CTimpModel
    {
        public CTimp128V2() : base(DeviceInfo.ProductID.Timp_128V2, DeviceInfo.DeviceID.Timp_128V2)
        {
        }
    }

    public class CTimp128VD : CTimpModel
    {
        public CTimp128VD() : base(DeviceInfo.ProductID.Timp_128VD, DeviceInfo.DeviceID.Timp_128VD)
        {
        }
    }

    public class CTimp128VD2 : CTimpModel
    {
        public CTimp128VD2() : base(DeviceInfo.ProductID.Timp_128VD2, DeviceInfo.DeviceID.Timp_128VD)
        {
        }
    }

    public class CTimp48T : CTimpModel
    {
        public CTimp48T() : base(DeviceInfo.ProductID.Timp_48T, DeviceInfo.DeviceID.Timp_48T)
        {
        }
    }

    public class CTimp48TV : CTimpModel
    {
        public CTimp48TV() : base(DeviceInfo.ProductID.Timp_48TV, DeviceInfo.DeviceID.Timp_48TV)
        {
        }
    }

    public class CTimp48TVD : CTimpModel
    {
        public CTimp48TVD() : base(DeviceInfo.ProductID.Timp_48TVD, DeviceInfo.DeviceID.Timp_48TVD)
        {
        }
    }

    public class CTimp48V : CTimpModel
    {
        public CTimp48V() : base(DeviceInfo.ProductID.Timp_48V, DeviceInfo.DeviceID.Timp_48V)
        {
        }
    }

}
