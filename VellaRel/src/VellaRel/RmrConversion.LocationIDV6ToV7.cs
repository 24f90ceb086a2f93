namespace VellaRel
{
    using System.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V6 and V7 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V6 and V7 for the locationID type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The count is rebuilt from the array length instead of being copied. Each node also gets
        /// its index, so its type can depend on where it sits in the path.
        /// </summary>
        public static RmrProtocol_V7.CLocationID ConvertUp(this NorvaVex.CLocationID obj)
        {
            RmrProtocol_V7.CLocationID newObj = new RmrProtocol_V7.CLocationID()
            {
                Count = (ushort)obj.IDNode.Length,
                IDNode = new RmrProtocol_V7.CIDNode[obj.IDNode.Length]
            };
            for (int i = 0; i < obj.IDNode.Length; i++)
            {
                newObj.IDNode[i] = obj.IDNode[i].ConvertUp(i);
            }

            newObj.TotalSize = obj.TotalSize;
            newObj.VersionNumber = obj.VersionNumber;
            return newObj;
        }

        /// <summary>
        /// Converting down does not pass the index, so any type that was assigned by position is
        /// not undone. A count above 255 throws.
        /// </summary>
        public static NorvaVex.CLocationID ConvertDown(this RmrProtocol_V7.CLocationID obj)
        {
            NorvaVex.CLocationID newObj = new NorvaVex.CLocationID()
            {
                Count = (ushort)System.Convert.ToByte(obj.Count),
                IDNode = new NorvaVex.CIDNode[obj.IDNode.Length]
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
