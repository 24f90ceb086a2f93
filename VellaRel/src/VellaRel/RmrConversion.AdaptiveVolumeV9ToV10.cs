/*
 * Converts adaptive volume between the WelsaTro class and the RmrProtocol_V10 class through XML
 * instead of field by field. The source writes itself under a temporary element, and the target
 * reads back that element's first child.
 */
using RmrProtocol_V10;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CAdaptiveVolume

        public static CAdaptiveVolume ConvertUp(this WelsaTro.CAdaptiveVolume obj)
        {
            CAdaptiveVolume cfg = new CAdaptiveVolume();
            XElement element = new XElement("CAdaptiveVolume");
            obj.ToXml(ref element, "", 0u);
            // Only the first child is handed on, so the wrapper's own name never reaches the
            // target; if that child is missing or is not an element, the as cast passes null.
            cfg.FromXml(element.FirstNode as XElement, "", false, true);
            return cfg;
        }

        public static WelsaTro.CAdaptiveVolume ConvertDown(this RmrProtocol_V10.CAdaptiveVolume obj)
        {
            WelsaTro.CAdaptiveVolume cfg = new WelsaTro.CAdaptiveVolume();
            XElement element = new XElement("CAdaptiveVolume");
            obj.ToXml(ref element, "", 0u);
            cfg.FromXml(element.FirstNode as XElement, "", false, true);
            return cfg;
        }

        #endregion
    }
}
