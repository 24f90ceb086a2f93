using System;
using System.Xml.Linq;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// Nested objects (LocationID, SMTP) go through their own one-step converters. Plain
		/// fields, including Password, are copied as they are.
		/// </summary>
		static public RmrProtocol_V4.CStackSettings ConvertUp(this IxteLix.CStackSettings obj) => new RmrProtocol_V4.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertUp()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SMTP = obj.SMTP.ConvertUp()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};
		static public IxteLix.CStackSettings ConvertDown(this RmrProtocol_V4.CStackSettings obj) => new IxteLix.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertDown()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SMTP = obj.SMTP.ConvertDown()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};

		/// <summary>
		/// V5 adds RoomLocationID and SafetyMute, both taken from V4 here. The V5 to V6 step does
		/// not carry RoomLocationID, so it is dropped on the way up.
		/// </summary>
		static public SellaLin.CStackSettings ConvertUp(this RmrProtocol_V4.CStackSettings obj) => new SellaLin.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertUp()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,RoomLocationID = obj.RoomLocationID.ConvertUp()
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertUp()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};
		/// <summary>
		/// Going down from V5 to V4 keeps RoomLocationID and SafetyMute, because V4 already has
		/// both fields.
		/// </summary>
		static public RmrProtocol_V4.CStackSettings ConvertDown(this SellaLin.CStackSettings obj) => new RmrProtocol_V4.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertDown()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,RoomLocationID = obj.RoomLocationID.ConvertDown()
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertDown()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};

		/// <summary>
		/// RoomLocationID is not mapped into V6. A V5 value is lost here and does not come back
		/// when converting down again.
		/// </summary>
		static public NorvaVex.CStackSettings ConvertUp(this SellaLin.CStackSettings obj) => new NorvaVex.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertUp()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertUp()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};
		/// <summary>
		/// V6 has no RoomLocationID, so the V5 object keeps whatever its constructor sets for that
		/// field.
		/// </summary>
		static public SellaLin.CStackSettings ConvertDown(this NorvaVex.CStackSettings obj) => new SellaLin.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertDown()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertDown()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};

		static public RmrProtocol_V7.CStackSettings ConvertUp(this NorvaVex.CStackSettings obj) => new RmrProtocol_V7.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertUp()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertUp()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};
		static public NorvaVex.CStackSettings ConvertDown(this RmrProtocol_V7.CStackSettings obj) => new NorvaVex.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertDown()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertDown()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};

		/// <summary>
		/// SNMPSettings is first mapped at this step. Its own converter handles the V7 to V8 shape.
		/// </summary>
		static public BradeTia.CStackSettings ConvertUp(this RmrProtocol_V7.CStackSettings obj) => new BradeTia.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertUp()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertUp()
			,SNMPSettings = obj.SNMPSettings.ConvertUp()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};
		/// <summary>
		/// SNMPSettings is converted down rather than dropped, because V7 also has the field.
		/// </summary>
		static public RmrProtocol_V7.CStackSettings ConvertDown(this BradeTia.CStackSettings obj) => new RmrProtocol_V7.CStackSettings
		{
			 ID = obj.ID
			,LocationID = obj.LocationID.ConvertDown()
			,NTP_Server1 = obj.NTP_Server1
			,NTP_Server2 = obj.NTP_Server2
			,Password = obj.Password
			,SafetyMute = obj.SafetyMute
			,SMTP = obj.SMTP.ConvertDown()
			,SNMPSettings = obj.SNMPSettings.ConvertDown()
			,StackName = obj.StackName
			,TimeZone = obj.TimeZone
			,UseDaylightSavings = obj.UseDaylightSavings
			,UseNetworkTime = obj.UseNetworkTime
			,UserName = obj.UserName
		};

		/// <summary>
		/// From V9 onwards, stack settings travel as XML and are not mapped field by field. See the
		/// notes on the V9/V10 stack notification converters.
		/// </summary>
		static public RmrProtocol_V10.CStackSettings ConvertUp(this WelsaTro.CStackSettings obj)
		{
			var newObj = new RmrProtocol_V10.CStackSettings();

			var root = new XElement("CStackSettings");
			obj.ToXml(ref root, "", 0);
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		static public WelsaTro.CStackSettings ConvertDown(this RmrProtocol_V10.CStackSettings obj)
		{
			var newObj = new WelsaTro.CStackSettings();

			var root = new XElement("CStackSettings");
			obj.ToXml(ref root, "", 0);
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
		#endif
	}

	public static partial class RmrConversion
	{
		/// <summary>
		/// Same-version overload: it changes the argument in place and returns that same instance,
		/// so the caller's object is modified. Only LocationID, SMTP and SNMPSettings are replaced,
		/// each by its own ConvertDown result.
		/// </summary>
		static public WelsaTro.CStackSettings ConvertDown(this WelsaTro.CStackSettings newObj)
		{
			// Each nested member is reassigned from its own ConvertDown. A null member throws
			// unless those overloads accept null.
			newObj.LocationID = newObj.LocationID.ConvertDown();
			newObj.SMTP = newObj.SMTP.ConvertDown();
			newObj.SNMPSettings = newObj.SNMPSettings.ConvertDown();

			return newObj;
		}
	}
}
