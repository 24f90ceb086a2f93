using System;

namespace DaldaVan
{
    /// <summary>
    /// The P-Link reference endpoint (type 23) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013PLinkReference : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 23; } }

        public CTIMP013PLinkReference()
        {
        }
    }
}
