/*
 * Moves telco configs between versions. V8 goes down to V7 by copying each field and rebuilding
 * the auto-answer pair. V9 goes up to V10 by an XML round trip: the V9 object writes itself as a
 * child of a wrapper element, and the V10 object reads that child back.
 */
using System.Xml.Linq;

using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel;

public static partial class RmrConversion
{
	public static RmrProtocol_V7.CTelcoConfig ConvertDown(this BradeTia.CTelcoConfig obj)
	{
		var newObj = new RmrProtocol_V7.CTelcoConfig()
			{
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
				AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
			};

		// Only the ring count is checked here, not the V8 enable flag. Zero rings gives a disabled
		// config with the placeholder 2. For example, 3 rings gives 3 with the flag set to 1.
		if (obj.AutoAnswerRings == 0)
		{
			newObj.AutoAnswerRings = 2;
			newObj.AutoAnswerEnable = 0;
		}
		else
		{
			newObj.AutoAnswerRings = obj.AutoAnswerRings;
			newObj.AutoAnswerEnable = 1;
		}

		newObj.AutoDisconnect = obj.AutoDisconnect;
		newObj.CountryCode = obj.CountryCode;
		newObj.DialToneLevel = obj.DialToneLevel;
		newObj.DTMFLevel = obj.DTMFLevel;
		newObj.HookFlashDuration = obj.HookFlashDuration;
		newObj.ID = obj.ID;
		newObj.LocalNumber = obj.LocalNumber;
		newObj.LocationID = obj.LocationID.ConvertDown();
		newObj.RingCadence = obj.RingCadence;
		newObj.RingerEnable = obj.RingerEnable;
		newObj.RingerLevel = obj.RingerLevel;
		newObj.RingerSelection = obj.RingerSelection;
		newObj.RingOffTime = obj.RingOffTime;
		newObj.RingOnTime = obj.RingOnTime;
		newObj.TelcoAdaptMode = obj.TelcoAdaptMode;

		return newObj;
	}

	public static RmrProtocol_V10.CTelcoConfig ConvertUp(this WelsaTro.CTelcoConfig obj)
	{
		var newObj = new RmrProtocol_V10.CTelcoConfig();

		var tempNode = new XElement("CTelcoConfig");
		obj.ToXml(ref tempNode);
		newObj.FromXml(tempNode.FirstNode as XElement);

		return newObj;
	}
}
