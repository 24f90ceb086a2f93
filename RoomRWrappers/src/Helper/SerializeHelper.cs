using System.Linq;
using System.Xml.Linq;
using RmrProtocol_V10;

namespace RoomRWrappers.Helper
{
    /// <summary>
    /// Turns a wrapped protocol object into the XML element a wrapper saves, and back.
    /// </summary>
    public static class SerializeHelper
    {
        /// <summary>
        /// The protocol object's own XML element.
        /// </summary>
        public static XElement ClrObjToXElementHelper(IRRoomRObj obj)
        {
            XElement container = new XElement("Container");
            obj.ToXml(ref container);
            return container.Elements().First();
        }

        /// <summary>
        /// Reads the protocol object saved inside a wrapper's element. objectType names its class,
        /// in this library or under the library's older namespace name (WelsaTro.CInput); null when
        /// no class of that name exists or its values don't read.
        /// </summary>
        public static object XElementToChannelHelper(XElement wrapperElement, string objectType)
        {
            string className = objectType.Substring(objectType.LastIndexOf('.') + 1);
            System.Type type = typeof(CLocationID).Assembly.GetType(typeof(CLocationID).Namespace + "." + className);
            if (type == null)
            {
                return null;
            }
            IRRoomRObj obj = (IRRoomRObj)System.Activator.CreateInstance(type);
            XElement objElement = wrapperElement.Elements().FirstOrDefault();
            return objElement != null && obj.FromXml(objElement) ? obj : null;
        }
    }
}
