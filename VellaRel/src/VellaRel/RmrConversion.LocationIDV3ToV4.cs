namespace VellaRel
{
    using System.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V3 and V4 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V3 and V4 for the locationID type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The count is copied as given, not taken from the array length, so a mismatched source
        /// count stays mismatched. A null IDNode array throws.
        /// </summary>
        public static RmrProtocol_V4.CLocationID ConvertUp(this IxteLix.CLocationID obj)
        {
            RmrProtocol_V4.CLocationID newObj = new RmrProtocol_V4.CLocationID()
            {
                Count = obj.Count,
                IDNode = new RmrProtocol_V4.CIDNode[obj.IDNode.Length]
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
        /// V3 keeps the count as a byte. Convert.ToByte throws OverflowException above 255, where a
        /// cast would wrap the value.
        /// </summary>
        public static IxteLix.CLocationID ConvertDown(this RmrProtocol_V4.CLocationID obj)
        {
            IxteLix.CLocationID newObj = new IxteLix.CLocationID()
            {
                Count = System.Convert.ToByte(obj.Count),
                IDNode = new IxteLix.CIDNode[obj.IDNode.Length]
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
