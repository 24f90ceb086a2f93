using System;

namespace DaldaVan
{
    /// <summary>
    /// The P-Link input endpoint (type 18) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013PLink_In : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 18; } }

        public CTIMP013PLink_In()
        {
        }
    }
}
