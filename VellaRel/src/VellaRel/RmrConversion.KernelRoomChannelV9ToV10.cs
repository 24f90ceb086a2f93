namespace VellaRel
{
    using System.Xml.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V9 and V10 are
    /// below here.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The conversion goes through XML. V9 writes its fields as a child of the wrapper element,
        /// and V10 reads that first child back. Any field V10 does not read is lost.
        /// </summary>
        public static RmrProtocol_V10.CKernelRoomChannel ConvertUp(this WelsaTro.CKernelRoomChannel obj)
        {
            RmrProtocol_V10.CKernelRoomChannel newObj = new RmrProtocol_V10.CKernelRoomChannel();

            // ToXml is called on V9 to add the XML "header" elements ("CKernelRoomChannel").
            XElement eXml = new XElement("CKernelRoomChannel");
            obj.ToXml(ref eXml, string.Empty, 0);
            // FirstNode is cast with "as", so a null is handed to FromXml if ToXml writes no
            // element.
            newObj.FromXml(eXml.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CKernelRoomChannel ConvertDown(this RmrProtocol_V10.CKernelRoomChannel obj)
        {
            WelsaTro.CKernelRoomChannel newObj = new WelsaTro.CKernelRoomChannel();

            // ToXml is called on V10 to add the XML "header" elements ("CKernelRoomChannel").
            XElement eXml = new XElement("CKernelRoomChannel");
            obj.ToXml(ref eXml, string.Empty, 0);
            newObj.FromXml(eXml.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Used on a V9 object after it is read from V10. It fixes the location count in place and
        /// returns the same instance, not a copy.
        /// </summary>
        public static WelsaTro.CKernelRoomChannel ConvertDown(this WelsaTro.CKernelRoomChannel newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
    }
}
