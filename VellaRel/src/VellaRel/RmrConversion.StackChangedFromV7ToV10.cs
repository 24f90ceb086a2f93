/*
 * Converts CStackChanged between RmrProtocol_V7 and BradeTia by copying fields, and between
 * WelsaTro and RmrProtocol_V10 through XML. In the XML pairs, the source writes itself into a
 * wrapper element with ToXml, and a fresh target reads the wrapper's first child with FromXml.
 */
using System.Xml.Linq;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// Plain fields are assigned directly. Only LocationID goes through its own ConvertUp
		/// overload.
		/// </summary>
		static public BradeTia.CStackChanged ConvertUp(this RmrProtocol_V7.CStackChanged obj) => new BradeTia.CStackChanged
		{
			 DeviceType = obj.DeviceType
			,ID = obj.ID
			,LocationID = obj.LocationID.ConvertUp()
			,Message = obj.Message
			,StackChangedEvent = obj.StackChangedEvent
			,SuccessStatus = obj.SuccessStatus
		};
		static public RmrProtocol_V7.CStackChanged ConvertDown(this BradeTia.CStackChanged obj) => new RmrProtocol_V7.CStackChanged
		{
			 DeviceType = obj.DeviceType
			,ID = obj.ID
			,LocationID = obj.LocationID.ConvertDown()
			,Message = obj.Message
			,StackChangedEvent = obj.StackChangedEvent
			,SuccessStatus = obj.SuccessStatus
		};

		static public RmrProtocol_V10.CStackChanged ConvertUp(this WelsaTro.CStackChanged obj)
		{
			var newObj = new RmrProtocol_V10.CStackChanged();

			var root = new XElement("CStackChanged");
			obj.ToXml(ref root, "", 0);
			// FromXml gets null when root's first child is missing or is not an element.
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
		static public WelsaTro.CStackChanged ConvertDown(this RmrProtocol_V10.CStackChanged obj)
		{
			var newObj = new WelsaTro.CStackChanged();

			var root = new XElement("CStackChanged");
			obj.ToXml(ref root, "", 0);
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
	}
}
