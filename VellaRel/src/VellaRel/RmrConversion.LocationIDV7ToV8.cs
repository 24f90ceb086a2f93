/*
 * Converts location IDs between V7 and BradeTia node by node, keeping the array length, node
 * order, Count, TotalSize and VersionNumber.
 */
namespace VellaRel
{
    public static partial class RmrConversion
    {
        public static BradeTia.CLocationID ConvertUp(this RmrProtocol_V7.CLocationID obj)
        {
            // Count is copied as is, not recomputed from the array as in the V6-to-V7 step, so a
            // Count that disagrees with IDNode.Length stays that way.
            BradeTia.CLocationID newObj = new BradeTia.CLocationID()
            {
                Count = obj.Count,
                IDNode = new BradeTia.CIDNode[obj.IDNode.Length]
            };
            for (int i = 0; i < obj.IDNode.Length; i++)
            {
                newObj.IDNode[i] = obj.IDNode[i].ConvertUp();
            }

            newObj.TotalSize = obj.TotalSize;
            newObj.VersionNumber = obj.VersionNumber;
            return newObj;
        }

        public static RmrProtocol_V7.CLocationID ConvertDown(this BradeTia.CLocationID obj)
        {
            // Unlike the older down-conversions, Count is not narrowed through Convert.ToByte, so
            // no overflow check applies here.
            RmrProtocol_V7.CLocationID newObj = new RmrProtocol_V7.CLocationID()
            {
                Count = obj.Count,
                IDNode = new RmrProtocol_V7.CIDNode[obj.IDNode.Length]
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
