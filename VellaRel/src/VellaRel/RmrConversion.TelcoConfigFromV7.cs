using NorvaVex;
using RmrProtocol_V7;
using BradeTia;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// Converts a V7 telco config to V6. The enable flag is cleared when the source is disabled or
	/// has zero rings, so an enabled config with zero rings comes back disabled.
	/// </summary>
	public static NorvaVex.CTelcoConfig ConvertDown(this RmrProtocol_V7.CTelcoConfig obj)
	{
		var newObj = new NorvaVex.CTelcoConfig()
			{
				AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
				AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
			};

		// A cleared enable flag or zero rings is treated as auto-answer off. Ring count 2 is a
		// placeholder, because the V6 field is ignored while disabled.
		if (obj.AutoAnswerEnable == 0 || obj.AutoAnswerRings == 0)
		{
			newObj.AutoAnswerRing = 2;
			newObj.AutoAnswerEnable = 0;
		}
		else
		{
			// An enabled, nonzero ring count means auto-answer on. For example, 4 rings gives
			// AutoAnswerRing 4 and AutoAnswerEnable 1.
			newObj.AutoAnswerRing = obj.AutoAnswerRings;
			newObj.AutoAnswerEnable = 1;
		}

		newObj.AutoDisconnect = obj.AutoDisconnect;
		newObj.CountryCode = obj.CountryCode;
		newObj.DialToneLevel = obj.DialToneLevel;
		newObj.DTMFLevel = obj.DTMFLevel;
		newObj.HookFlashDuration = obj.HookFlashDuration;
		newObj.ID = obj.ID;
		newObj.LocalNumber = obj.LocalNumber;
		newObj.RingCadence = obj.RingCadence;
		newObj.RingerEnable = obj.RingerEnable;
		newObj.RingerLevel = obj.RingerLevel;
		newObj.RingerSelection = obj.RingerSelection;
		newObj.RingOffTime = obj.RingOffTime;
		newObj.RingOnTime = obj.RingOnTime;
		newObj.TelcoAdaptMode = obj.TelcoAdaptMode;

		return newObj;
	}

	/// <summary>
	/// Converts a V7 telco config to V8, carrying over AudibleConnectLevel and upgrading the nested
	/// LocationID.
	/// </summary>
	public static BradeTia.CTelcoConfig ConvertUp(this RmrProtocol_V7.CTelcoConfig obj)
	{
		var newObj = new BradeTia.CTelcoConfig()
			{
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
				AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRings,
			};

		// A disabled auto-answer is stored as zero rings. This keeps the zero-means-off rule that
		// ConvertDown relies on.
		if (newObj.AutoAnswerEnable == 0)
		{
			newObj.AutoAnswerRings = 0;
		}

		newObj.AutoDisconnect = obj.AutoDisconnect;
		newObj.CountryCode = obj.CountryCode;
		newObj.DialToneLevel = obj.DialToneLevel;
		newObj.DTMFLevel = obj.DTMFLevel;
		newObj.HookFlashDuration = obj.HookFlashDuration;
		newObj.ID = obj.ID;
		newObj.LocalNumber = obj.LocalNumber;
		newObj.LocationID = obj.LocationID.ConvertUp();
		newObj.RingCadence = obj.RingCadence;
		newObj.RingerEnable = obj.RingerEnable;
		newObj.RingerLevel = obj.RingerLevel;
		newObj.RingerSelection = obj.RingerSelection;
		newObj.RingOffTime = obj.RingOffTime;
		newObj.RingOnTime = obj.RingOnTime;
		newObj.TelcoAdaptMode = obj.TelcoAdaptMode;

		return newObj;
	}
}
