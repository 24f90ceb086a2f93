using System.Xml.Linq;

using Common;

namespace VellaRel {
public static partial class RmrConversion {
	/// <summary>
	/// RoomLocationID exists in both V4 and V5, so it is converted here. Going up from V5 to V6 it
	/// is not carried, so a V4 value that goes up past V5 and back down arrives without it.
	/// </summary>
	public static RmrProtocol_V4.CDivider ConvertDown (this SellaLin.CDivider obj){
		return new RmrProtocol_V4.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			RoomLocationID = ConvertDown(obj.RoomLocationID),
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	/// <summary>
	/// V6 has no RoomLocationID, so that value is lost on this step. LocationID is not copied; the
	/// nested object goes through its own ConvertUp so its version-specific shape is rebuilt.
	/// </summary>
	public static NorvaVex.CDivider ConvertUp (this SellaLin.CDivider obj){
		return new NorvaVex.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	/// <summary>
	/// RoomLocationID is not set, so the V5 divider keeps whatever its constructor gives it rather
	/// than the value the object had before it went up.
	/// </summary>
	public static SellaLin.CDivider ConvertDown (this NorvaVex.CDivider obj){
		return new SellaLin.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	public static RmrProtocol_V7.CDivider ConvertUp (this NorvaVex.CDivider obj){
		return new RmrProtocol_V7.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	public static NorvaVex.CDivider ConvertDown (this RmrProtocol_V7.CDivider obj){
		return new NorvaVex.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	public static BradeTia.CDivider ConvertUp (this RmrProtocol_V7.CDivider obj){
		return new BradeTia.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	public static RmrProtocol_V7.CDivider ConvertDown (this BradeTia.CDivider obj){
		return new RmrProtocol_V7.CDivider() {
			Bottom = obj.Bottom,
			DividerOpenOnHigh = obj.DividerOpenOnHigh,
			GPIOPinID = obj.GPIOPinID,
			ID = obj.ID,
			Left = obj.Left,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			Right = obj.Right,
			SubroomsToLeft = obj.SubroomsToLeft,
			SubroomsToRight = obj.SubroomsToRight,
			Top = obj.Top
		};
	}
	/// <summary>
	/// Up-conversion to V10 goes through XML rather than field copies: the V9 object serialises
	/// itself under a wrapper element, and the V10 object reads back the first child of that
	/// wrapper. Fields the two versions share by element name carry over; anything only one side
	/// knows is dropped or left at its default by FromXml.
	/// </summary>
	public static RmrProtocol_V10.CDivider ConvertUp (this WelsaTro.CDivider obj){
		var objNew = new RmrProtocol_V10.CDivider();
		var rootXml = new XElement("CDivider");
		obj.ToXml(ref rootXml, "", 0u);
		// ToXml must append exactly the element to be read as the wrapper's first child. If it
		// appends nothing, FirstNode is null and the cast passes null to FromXml; if it appends a
		// text node first, the cast also yields null.
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	/// <summary>
	/// Same XML round-trip as the up direction, with V10 as the writer and V9 as the reader, so the
	/// two versions must agree on element names for every field that is to survive.
	/// </summary>
	public static WelsaTro.CDivider ConvertDown (this RmrProtocol_V10.CDivider obj){
		var objNew = new WelsaTro.CDivider();
		var rootXml = new XElement("CDivider");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#endif
	/// <summary>
	/// Works in place: it rewrites LocationID on the object passed in and returns that same
	/// instance, so the caller's object is changed too. Callers that need the original LocationID
	/// must copy it before calling.
	/// </summary>
	public static WelsaTro.CDivider ConvertDown (this WelsaTro.CDivider newObj){
		newObj.LocationID = ConvertDown(newObj.LocationID);
		return newObj;
	}
	/// <summary>
	/// A plain field copy with no nested objects, so the same data passes between V4 and V8 in both
	/// directions. The receiver is dereferenced, so a null source throws NullReferenceException, as
	/// in every overload here.
	/// </summary>
	public static SellaLin.CDividerStateChange ConvertUp (this RmrProtocol_V4.CDividerStateChange obj){
		return new SellaLin.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static RmrProtocol_V4.CDividerStateChange ConvertDown (this SellaLin.CDividerStateChange obj){
		return new RmrProtocol_V4.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static NorvaVex.CDividerStateChange ConvertUp (this SellaLin.CDividerStateChange obj){
		return new NorvaVex.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static SellaLin.CDividerStateChange ConvertDown (this NorvaVex.CDividerStateChange obj){
		return new SellaLin.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static RmrProtocol_V7.CDividerStateChange ConvertUp (this NorvaVex.CDividerStateChange obj){
		return new RmrProtocol_V7.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static NorvaVex.CDividerStateChange ConvertDown (this RmrProtocol_V7.CDividerStateChange obj){
		return new NorvaVex.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static BradeTia.CDividerStateChange ConvertUp (this RmrProtocol_V7.CDividerStateChange obj){
		return new BradeTia.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	public static RmrProtocol_V7.CDividerStateChange ConvertDown (this BradeTia.CDividerStateChange obj){
		return new RmrProtocol_V7.CDividerStateChange() {
			DividerGpioOverride = obj.DividerGpioOverride,
			DividerState = obj.DividerState,
			Message = obj.Message,
			RoomID = obj.RoomID,
			SuccessStatus = obj.SuccessStatus
		};
	}
	/// <summary>
	/// No LocationID or other nested object exists on this type, yet it still uses the XML
	/// round-trip like the other V9/V10 pairs, so FromXml's handling of missing or extra elements
	/// applies.
	/// </summary>
	public static RmrProtocol_V10.CDividerStateChange ConvertUp (this WelsaTro.CDividerStateChange obj){
		var objNew = new RmrProtocol_V10.CDividerStateChange();
		var rootXml = new XElement("CDividerStateChange");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	public static WelsaTro.CDividerStateChange ConvertDown (this RmrProtocol_V10.CDividerStateChange obj){
		var objNew = new WelsaTro.CDividerStateChange();
		var rootXml = new XElement("CDividerStateChange");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	/// <summary>
	/// V3 names the channel fields Name and SecondaryName; from V4 on they are ChannelName and
	/// ChannelSecondaryName. Only the names differ; the values map one to one.
	/// </summary>
	public static RmrProtocol_V4.CDucker ConvertUp (this IxteLix.CDucker obj){
		return new RmrProtocol_V4.CDucker() {
			ChannelName = obj.Name,
			ChannelSecondaryName = obj.SecondaryName,
			Gain = obj.Gain,
			GainMin = obj.GainMin,
			GainMax = obj.GainMax,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Mute = obj.Mute
		};
	}
	/// <summary>
	/// Reverses the V4 renaming: ChannelName goes back to Name and ChannelSecondaryName to
	/// SecondaryName. Swapping the pair here would make a round-trip exchange the two names.
	/// </summary>
	public static IxteLix.CDucker ConvertDown (this RmrProtocol_V4.CDucker obj){
		return new IxteLix.CDucker() {
			Name = obj.ChannelName,
			SecondaryName = obj.ChannelSecondaryName,
			Gain = obj.Gain,
			GainMin = obj.GainMin,
			GainMax = obj.GainMax,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Mute = obj.Mute
		};
	}
	/// <summary>
	/// RoomLocationID appears from V4 and is carried into V5 through its own converter, like
	/// LocationID.
	/// </summary>
	public static SellaLin.CDucker ConvertUp (this RmrProtocol_V4.CDucker obj){
		return new SellaLin.CDucker() {
			ChannelName = obj.ChannelName,
			ChannelSecondaryName = obj.ChannelSecondaryName,
			Gain = obj.Gain,
			GainMin = obj.GainMin,
			GainMax = obj.GainMax,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Mute = obj.Mute,
			RoomLocationID = ConvertUp(obj.RoomLocationID)
		};
	}
	public static RmrProtocol_V4.CDucker ConvertDown (this SellaLin.CDucker obj){
		return new RmrProtocol_V4.CDucker() {
			ChannelName = obj.ChannelName,
			ChannelSecondaryName = obj.ChannelSecondaryName,
			Gain = obj.Gain,
			GainMin = obj.GainMin,
			GainMax = obj.GainMax,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Mute = obj.Mute,
			RoomLocationID = ConvertDown(obj.RoomLocationID)
		};
	}
	/// <summary>
	/// V3 has no RoomLocationID, so a V4 band built here leaves it unset; only EqFilter, ID and
	/// LocationID cross.
	/// </summary>
	public static RmrProtocol_V4.CEQBand ConvertUp (this IxteLix.CEQBand obj){
		return new RmrProtocol_V4.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	public static IxteLix.CEQBand ConvertDown (this RmrProtocol_V4.CEQBand obj){
		return new IxteLix.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	/// <summary>
	/// RoomLocationID is carried only between V4 and V5. The V5-to-V6 step drops it and V6-to-V5
	/// leaves it unset.
	/// </summary>
	public static SellaLin.CEQBand ConvertUp (this RmrProtocol_V4.CEQBand obj){
		return new SellaLin.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			RoomLocationID = ConvertUp(obj.RoomLocationID)
		};
	}
	public static RmrProtocol_V4.CEQBand ConvertDown (this SellaLin.CEQBand obj){
		return new RmrProtocol_V4.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			RoomLocationID = ConvertDown(obj.RoomLocationID)
		};
	}
	/// <summary>
	/// RoomLocationID is dropped here because V6 has no such member.
	/// </summary>
	public static NorvaVex.CEQBand ConvertUp (this SellaLin.CEQBand obj){
		return new NorvaVex.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	/// <summary>
	/// RoomLocationID is left unset on the V5 band; no value from an earlier V5 instance is
	/// recovered.
	/// </summary>
	public static SellaLin.CEQBand ConvertDown (this NorvaVex.CEQBand obj){
		return new SellaLin.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	public static RmrProtocol_V7.CEQBand ConvertUp (this NorvaVex.CEQBand obj){
		return new RmrProtocol_V7.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	public static NorvaVex.CEQBand ConvertDown (this RmrProtocol_V7.CEQBand obj){
		return new NorvaVex.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	public static BradeTia.CEQBand ConvertUp (this RmrProtocol_V7.CEQBand obj){
		return new BradeTia.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	public static RmrProtocol_V7.CEQBand ConvertDown (this BradeTia.CEQBand obj){
		return new RmrProtocol_V7.CEQBand() {
			EqFilter = obj.EqFilter,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	public static RmrProtocol_V10.CEQBand ConvertUp (this WelsaTro.CEQBand obj){
		var objNew = new RmrProtocol_V10.CEQBand();
		var rootXml = new XElement("CEQBand");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	public static WelsaTro.CEQBand ConvertDown (this RmrProtocol_V10.CEQBand obj){
		var objNew = new WelsaTro.CEQBand();
		var rootXml = new XElement("CEQBand");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#endif
	public static WelsaTro.CEQBand ConvertDown (this WelsaTro.CEQBand newObj){
		newObj.LocationID = ConvertDown(newObj.LocationID);
		return newObj;
	}
	/// <summary>
	/// V3 and V4 hold the same network settings except for RoomLocationID, which V4 leaves unset
	/// here.
	/// </summary>
	public static RmrProtocol_V4.CEthernetValues ConvertUp (this IxteLix.CEthernetValues obj){
		return new RmrProtocol_V4.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertUp(obj.LocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	public static IxteLix.CEthernetValues ConvertDown (this RmrProtocol_V4.CEthernetValues obj){
		return new IxteLix.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertDown(obj.LocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	/// <summary>
	/// Both sides carry RoomLocationID, so it goes through its converter along with LocationID.
	/// </summary>
	public static SellaLin.CEthernetValues ConvertUp (this RmrProtocol_V4.CEthernetValues obj){
		return new SellaLin.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertUp(obj.LocationID),
			RoomLocationID = ConvertUp(obj.RoomLocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	public static RmrProtocol_V4.CEthernetValues ConvertDown (this SellaLin.CEthernetValues obj){
		return new RmrProtocol_V4.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertDown(obj.LocationID),
			RoomLocationID = ConvertDown(obj.RoomLocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	/// <summary>
	/// RoomLocationID stops here; V6 and later network settings do not carry it.
	/// </summary>
	public static NorvaVex.CEthernetValues ConvertUp (this SellaLin.CEthernetValues obj){
		return new NorvaVex.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertUp(obj.LocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	public static SellaLin.CEthernetValues ConvertDown (this NorvaVex.CEthernetValues obj){
		return new SellaLin.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertDown(obj.LocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	/// <summary>
	/// Only the configured settings cross; CurrentIP, LinkStatus and MacAddress, present in V7, are
	/// left at their defaults.
	/// </summary>
	public static RmrProtocol_V7.CEthernetValues ConvertUp (this NorvaVex.CEthernetValues obj){
		return new RmrProtocol_V7.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertUp(obj.LocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	/// <summary>
	/// The V7-only status fields CurrentIP, LinkStatus and MacAddress have no counterpart in V6 and
	/// are dropped.
	/// </summary>
	public static NorvaVex.CEthernetValues ConvertDown (this RmrProtocol_V7.CEthernetValues obj){
		return new NorvaVex.CEthernetValues() {
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LocationID = ConvertDown(obj.LocationID),
			SubnetMask = obj.SubnetMask
		};
	}
	/// <summary>
	/// CurrentIP, LinkStatus and MacAddress are copied only on the V7/V8 steps. They are not part
	/// of the V6-to-V7 step, so a V7 object made from V6 has them at their defaults.
	/// </summary>
	public static BradeTia.CEthernetValues ConvertUp (this RmrProtocol_V7.CEthernetValues obj){
		return new BradeTia.CEthernetValues() {
			CurrentIP = obj.CurrentIP,
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LinkStatus = obj.LinkStatus,
			LocationID = ConvertUp(obj.LocationID),
			MacAddress = obj.MacAddress,
			SubnetMask = obj.SubnetMask
		};
	}
	public static RmrProtocol_V7.CEthernetValues ConvertDown (this BradeTia.CEthernetValues obj){
		return new RmrProtocol_V7.CEthernetValues() {
			CurrentIP = obj.CurrentIP,
			DHCPEnable = obj.DHCPEnable,
			DNSAddress1 = obj.DNSAddress1,
			DNSAddress2 = obj.DNSAddress2,
			DNSEnable = obj.DNSEnable,
			DomainName = obj.DomainName,
			Gateway = obj.Gateway,
			ID = obj.ID,
			IPAddress = obj.IPAddress,
			LinkStatus = obj.LinkStatus,
			LocationID = ConvertDown(obj.LocationID),
			MacAddress = obj.MacAddress,
			SubnetMask = obj.SubnetMask
		};
	}
	public static RmrProtocol_V10.CEthernetValues ConvertUp (this WelsaTro.CEthernetValues obj){
		var objNew = new RmrProtocol_V10.CEthernetValues();
		var rootXml = new XElement("CEthernetValues");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	public static WelsaTro.CEthernetValues ConvertDown (this RmrProtocol_V10.CEthernetValues obj){
		var objNew = new WelsaTro.CEthernetValues();
		var rootXml = new XElement("CEthernetValues");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#endif
	public static WelsaTro.CEthernetValues ConvertDown (this WelsaTro.CEthernetValues newObj){
		newObj.LocationID = ConvertDown(newObj.LocationID);
		return newObj;
	}
	/// <summary>
	/// EventCommand is a nested object and goes through its own ConvertUp, while Cmd, EventID and
	/// EventType are copied as they are.
	/// </summary>
	public static RmrProtocol_V4.CEventAction ConvertUp (this IxteLix.CEventAction obj){
		return new RmrProtocol_V4.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertUp(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	public static IxteLix.CEventAction ConvertDown (this RmrProtocol_V4.CEventAction obj){
		return new IxteLix.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertDown(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	/// <summary>
	/// RoomLocationID is carried between V4 and V5 only. From V5 up it is dropped and on the way
	/// back down it is left unset.
	/// </summary>
	public static SellaLin.CEventAction ConvertUp (this RmrProtocol_V4.CEventAction obj){
		return new SellaLin.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertUp(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			RoomLocationID = ConvertUp(obj.RoomLocationID)
		};
	}
	public static RmrProtocol_V4.CEventAction ConvertDown (this SellaLin.CEventAction obj){
		return new RmrProtocol_V4.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertDown(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			RoomLocationID = ConvertDown(obj.RoomLocationID)
		};
	}
	/// <summary>
	/// RoomLocationID is dropped; V6 event actions carry only LocationID.
	/// </summary>
	public static NorvaVex.CEventAction ConvertUp (this SellaLin.CEventAction obj){
		return new NorvaVex.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertUp(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	/// <summary>
	/// The V5 action gets no RoomLocationID; it keeps the V5 default.
	/// </summary>
	public static SellaLin.CEventAction ConvertDown (this NorvaVex.CEventAction obj){
		return new SellaLin.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertDown(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	public static RmrProtocol_V7.CEventAction ConvertUp (this NorvaVex.CEventAction obj){
		return new RmrProtocol_V7.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertUp(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	public static NorvaVex.CEventAction ConvertDown (this RmrProtocol_V7.CEventAction obj){
		return new NorvaVex.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertDown(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	public static BradeTia.CEventAction ConvertUp (this RmrProtocol_V7.CEventAction obj){
		return new BradeTia.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertUp(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID)
		};
	}
	public static RmrProtocol_V7.CEventAction ConvertDown (this BradeTia.CEventAction obj){
		return new RmrProtocol_V7.CEventAction() {
			Cmd = obj.Cmd,
			EventCommand = ConvertDown(obj.EventCommand),
			EventID = obj.EventID,
			EventType = obj.EventType,
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID)
		};
	}
	public static RmrProtocol_V10.CEventAction ConvertUp (this WelsaTro.CEventAction obj){
		var objNew = new RmrProtocol_V10.CEventAction();
		var rootXml = new XElement("CEventAction");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
	public static WelsaTro.CEventAction ConvertDown (this RmrProtocol_V10.CEventAction obj){
		var objNew = new WelsaTro.CEventAction();
		var rootXml = new XElement("CEventAction");
		obj.ToXml(ref rootXml, "", 0u);
		objNew.FromXml(rootXml.FirstNode as XElement, "", false, true);
		return objNew;
	}
	#endif
	/// <summary>
	/// In-place like the other V9-to-V9 overloads, and it converts both nested members,
	/// EventCommand and LocationID. A new nested member that carries version-dependent data needs
	/// its own line here.
	/// </summary>
	public static WelsaTro.CEventAction ConvertDown (this WelsaTro.CEventAction newObj){
		newObj.EventCommand = ConvertDown(newObj.EventCommand);
		newObj.LocationID = ConvertDown(newObj.LocationID);
		return newObj;
	}
	/// <summary>
	/// V3 input has no RoomLocationID, so the V4 input leaves it unset.
	/// </summary>
	public static RmrProtocol_V4.CExpDanteInput ConvertUp (this IxteLix.CExpDanteInput obj){
		return new RmrProtocol_V4.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	public static IxteLix.CExpDanteInput ConvertDown (this RmrProtocol_V4.CExpDanteInput obj){
		return new IxteLix.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	/// <summary>
	/// RoomLocationID crosses between V4 and V5 through its own converter.
	/// </summary>
	public static SellaLin.CExpDanteInput ConvertUp (this RmrProtocol_V4.CExpDanteInput obj){
		return new SellaLin.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			RoomLocationID = ConvertUp(obj.RoomLocationID),
			SecondaryName = obj.SecondaryName
		};
	}
	public static RmrProtocol_V4.CExpDanteInput ConvertDown (this SellaLin.CExpDanteInput obj){
		return new RmrProtocol_V4.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			RoomLocationID = ConvertDown(obj.RoomLocationID),
			SecondaryName = obj.SecondaryName
		};
	}
	/// <summary>
	/// RoomLocationID is dropped here and is not restored by the matching ConvertDown.
	/// </summary>
	public static NorvaVex.CExpDanteInput ConvertUp (this SellaLin.CExpDanteInput obj){
		return new NorvaVex.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	public static SellaLin.CExpDanteInput ConvertDown (this NorvaVex.CExpDanteInput obj){
		return new SellaLin.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	public static RmrProtocol_V7.CExpDanteInput ConvertUp (this NorvaVex.CExpDanteInput obj){
		return new RmrProtocol_V7.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	public static NorvaVex.CExpDanteInput ConvertDown (this RmrProtocol_V7.CExpDanteInput obj){
		return new NorvaVex.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	public static BradeTia.CExpDanteInput ConvertUp (this RmrProtocol_V7.CExpDanteInput obj){
		return new BradeTia.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertUp(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
	public static RmrProtocol_V7.CExpDanteInput ConvertDown (this BradeTia.CExpDanteInput obj){
		return new RmrProtocol_V7.CExpDanteInput() {
			ID = obj.ID,
			LocationID = ConvertDown(obj.LocationID),
			Name = obj.Name,
			SecondaryName = obj.SecondaryName
		};
	}
}

}
