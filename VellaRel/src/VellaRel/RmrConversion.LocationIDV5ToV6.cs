namespace VellaRel
{
    using System.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V5 and V6 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V5 and V6 for the locationID type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The count and the nodes are copied as given, with each node converted on its own.
        /// </summary>
        public static NorvaVex.CLocationID ConvertUp(this SellaLin.CLocationID obj)
        {
            NorvaVex.CLocationID newObj = new NorvaVex.CLocationID()
            {
                Count = obj.Count,
                IDNode = new NorvaVex.CIDNode[obj.IDNode.Length]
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
        /// The byte round trip limits the count to 255; anything larger throws OverflowException.
        /// </summary>
        public static SellaLin.CLocationID ConvertDown(this NorvaVex.CLocationID obj)
        {
            SellaLin.CLocationID newObj = new SellaLin.CLocationID()
            {
                Count = (ushort)System.Convert.ToByte(obj.Count),
                IDNode = new SellaLin.CIDNode[obj.IDNode.Length]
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
