using System.Xml.Linq;

using BradeTia;
using RmrProtocol_V10;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// Converts a V9 receive channel to V10 through an XML round trip. ToXml adds a child element
	/// to the wrapper, which FromXml then reads.
	/// </summary>
	public static RmrProtocol_V10.CTelcoReceive ConvertUp(this WelsaTro.CTelcoReceive obj)
	{
		var newObj = new RmrProtocol_V10.CTelcoReceive();

		var tempNode = new XElement("CTelcoReceive");
		obj.ToXml(ref tempNode);
		newObj.FromXml(tempNode.FirstNode as XElement);

		return newObj;
	}
	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	/// <summary>
	/// Converts V10 to V9 through XML. Elements that V9 does not recognize are expected to be
	/// ignored by FromXml.
	/// </summary>
	public static WelsaTro.CTelcoReceive ConvertDown(this RmrProtocol_V10.CTelcoReceive obj)
	{
		var newObj = new WelsaTro.CTelcoReceive();

		var tempNode = new XElement("CTelcoReceive");
		obj.ToXml(ref tempNode);
		newObj.FromXml(tempNode.FirstNode as XElement);

		return newObj;
	}
	#endif
}
