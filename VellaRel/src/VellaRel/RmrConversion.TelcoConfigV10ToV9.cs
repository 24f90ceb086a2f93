using System.Xml.Linq;

using BradeTia;
using RmrProtocol_V10;

namespace VellaRel;

public static partial class RmrConversion
{
	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	/// <summary>
	/// Converts a V10 telco config to V9 through the same XML round trip. Fields unknown to V9 are
	/// dropped by FromXml.
	/// </summary>
	public static WelsaTro.CTelcoConfig ConvertDown(this RmrProtocol_V10.CTelcoConfig obj)
	{
		var newObj = new WelsaTro.CTelcoConfig();

		var tempNode = new XElement("CTelcoConfig");
		obj.ToXml(ref tempNode);
		newObj.FromXml(tempNode.FirstNode as XElement);

		return newObj;
	}
	#endif

	/// <summary>
	/// Downgrades the nested LocationID of a V9 config in place and returns the same instance, not
	/// a copy.
	/// </summary>
	public static WelsaTro.CTelcoConfig ConvertDown(this WelsaTro.CTelcoConfig newObj)
	{
		newObj.LocationID = newObj.LocationID.ConvertDown();

		return newObj;
	}
}
