using System.Xml.Linq;

using BradeTia;
using RmrProtocol_V10;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// Converts a V9 transmit channel to V10 through an XML round trip. ToXml writes a child under
	/// the wrapper, and FirstNode is that child.
	/// </summary>
	public static RmrProtocol_V10.CTelcoTransmit ConvertUp(this WelsaTro.CTelcoTransmit obj)
	{
		var newObj = new RmrProtocol_V10.CTelcoTransmit();

		var tempNode = new XElement("CTelcoTransmit");
		obj.ToXml(ref tempNode);
		newObj.FromXml(tempNode.FirstNode as XElement);

		return newObj;
	}

	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	/// <summary>
	/// Converts a V10 transmit channel to V9 through the same XML round trip.
	/// </summary>
	public static WelsaTro.CTelcoTransmit ConvertDown(this RmrProtocol_V10.CTelcoTransmit obj)
	{
		var newObj = new WelsaTro.CTelcoTransmit();

		var tempNode = new XElement("CTelcoTransmit");
		obj.ToXml(ref tempNode);
		newObj.FromXml(tempNode.FirstNode as XElement);

		return newObj;
	}
	#endif

	/// <summary>
	/// Downgrades the LocationID of a V9 transmit channel in place and returns the same instance.
	/// </summary>
	public static WelsaTro.CTelcoTransmit ConvertDown(this WelsaTro.CTelcoTransmit newObj)
	{
		newObj.LocationID = newObj.LocationID.ConvertDown();

		return newObj;
	}
}
