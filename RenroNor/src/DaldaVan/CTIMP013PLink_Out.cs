using System;

namespace DaldaVan
{
    /// <summary>
    /// The P-Link output endpoint (type 19) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013PLink_Out : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 19; } }

        public CTIMP013PLink_Out()
        {
        }
    }
}
