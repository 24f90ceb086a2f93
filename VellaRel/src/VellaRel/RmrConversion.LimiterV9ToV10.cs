namespace VellaRel
{
    using System.Xml.Linq;

    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V9 and V10 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V9 and V10 for the limiter type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Goes through XML, the same as the channel conversion. Only fields that V10 reads from
        /// the child element survive.
        /// </summary>
        public static RmrProtocol_V10.CLimiter ConvertUp(this WelsaTro.CLimiter obj)
        {
            RmrProtocol_V10.CLimiter newObj = new RmrProtocol_V10.CLimiter();

            // ToXml is called on V9 to add the XML "header" elements ("CLimiter").
            XElement eXml = new XElement("CLimiter");
            obj.ToXml(ref eXml, string.Empty, 0);
            newObj.FromXml(eXml.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CLimiter ConvertDown(this RmrProtocol_V10.CLimiter obj)
        {
            WelsaTro.CLimiter newObj = new WelsaTro.CLimiter();

            // ToXml is called on V10 to add the XML "header" elements ("CLimiter").
            XElement eXml = new XElement("CLimiter");
            obj.ToXml(ref eXml, string.Empty, 0);
            newObj.FromXml(eXml.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Fixes the location count in place on a V9 limiter that came from V10, and returns the
        /// same instance.
        /// </summary>
        public static WelsaTro.CLimiter ConvertDown(this WelsaTro.CLimiter newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
    }
}
