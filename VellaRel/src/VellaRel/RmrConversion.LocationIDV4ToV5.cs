namespace VellaRel
{
    using System.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V4 and V5 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V4 and V5 for the locationID type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The count and the nodes are copied as given, with each node converted on its own.
        /// </summary>
        public static SellaLin.CLocationID ConvertUp(this RmrProtocol_V4.CLocationID obj)
        {
            SellaLin.CLocationID newObj = new SellaLin.CLocationID()
            {
                Count = obj.Count,
                IDNode = new SellaLin.CIDNode[obj.IDNode.Length]
            };
            for (int i = 0; i < obj.IDNode.Length; i++)
            {
                newObj.IDNode[i] = obj.IDNode[i].ConvertUp();
            }

            newObj.TotalSize = obj.TotalSize;
            newObj.VersionNumber = obj.VersionNumber;
            return newObj;
        }

        /// <summary>
        /// The count is narrowed through a byte and then widened again, so values over 255 throw
        /// instead of wrapping.
        /// </summary>
        public static RmrProtocol_V4.CLocationID ConvertDown(this SellaLin.CLocationID obj)
        {
            RmrProtocol_V4.CLocationID newObj = new RmrProtocol_V4.CLocationID()
            {
                Count = (ushort)System.Convert.ToByte(obj.Count),
                IDNode = new RmrProtocol_V4.CIDNode[obj.IDNode.Length]
            };
            for (int i = 0; i < obj.IDNode.Length; i++)
            {
                newObj.IDNode[i] = obj.IDNode[i].ConvertDown();
            }

            newObj.TotalSize = obj.TotalSize;
            newObj.VersionNumber = obj.VersionNumber;
            return newObj;
        }
    }
}
