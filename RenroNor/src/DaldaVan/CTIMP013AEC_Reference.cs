using System;

namespace DaldaVan
{
    /// <summary>
    /// The AEC reference endpoint (type 17) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013AEC_Reference : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 17; } }

        public CTIMP013AEC_Reference()
        {
        }
    }
}
