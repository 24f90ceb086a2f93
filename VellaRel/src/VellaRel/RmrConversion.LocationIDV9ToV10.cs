namespace VellaRel
{
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V9 and V10 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V9 and V10 for the locationID type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Goes through XML. Trailing null nodes are dealt with by the V10 FromXml, not here.
        /// </summary>
        public static RmrProtocol_V10.CLocationID ConvertUp(this WelsaTro.CLocationID obj)
        {
            // ToXml is called on V9 to add the XML "header" elements ("CLocationID").
            RmrProtocol_V10.CLocationID newObj = new RmrProtocol_V10.CLocationID();
            XElement eXml = new XElement("CLocationID");
            obj.ToXml(ref eXml, string.Empty, 0);
            newObj.FromXml(eXml.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        /// <summary>
        /// Makes a packed V10 array with nulls removed and order kept. For example, [a, null, b,
        /// null] becomes [a, b]. An all-null or empty input gives an empty array.
        /// </summary>
        public static RmrProtocol_V10.CIDNode[] UpgradeLocation(this WelsaTro.CIDNode[] sourceNodes)
        {
            // There are null entries in sourceNodes -- there are nearly always extra entries at the end of a location version 9 object
            // that are null. Strip them off.
            int realCount = sourceNodes.Where(x => x != null).Count();

            RmrProtocol_V10.CIDNode[] destNodes = new RmrProtocol_V10.CIDNode[realCount];
            if (realCount > 0)
            {
                int d = 0;
                foreach (WelsaTro.CIDNode node in sourceNodes)
                {
                    if (node != null)
                    {
                        destNodes[d++] = new RmrProtocol_V10.CIDNode { ObjectID = node.ObjectID, Type = node.Type };
                    }
                }
            }

            return destNodes;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CLocationID ConvertDown(this RmrProtocol_V10.CLocationID obj)
        {
            WelsaTro.CLocationID newObj = new WelsaTro.CLocationID();

            // ToXml is called on V10 to add the XML "header" elements ("CLocationID").
            XElement eXml = new XElement("CLocationID");
            obj.ToXml(ref eXml, string.Empty, 0);

            newObj.FromXml(eXml.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Resets Count to the array length, which includes any null entries, and changes the
        /// object in place.
        /// </summary>
        public static WelsaTro.CLocationID ConvertDown(this WelsaTro.CLocationID obj)
        {
            obj.Count = (ushort)obj.IDNode.Length;

            return obj;
        }
    }
}
