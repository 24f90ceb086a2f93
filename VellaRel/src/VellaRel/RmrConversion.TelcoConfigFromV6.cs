using SellaLin;
using NorvaVex;
using RmrProtocol_V7;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// Converts a V6 telco config to V5. V6 has no meaningful zero ring count when auto-answer is
	/// off, so the enable flag is rebuilt from the ring count and the V6 enable flag.
	/// </summary>
	public static SellaLin.CTelcoConfig ConvertDown(this NorvaVex.CTelcoConfig obj)
	{
		var newObj = new SellaLin.CTelcoConfig()
			{
				AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
				AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
			};

		// A ring count of zero or a cleared enable flag means auto-answer is off. V5 keeps a
		// separate enable flag, so it is set to 0 and the ring count gets 2 as a placeholder.
		if (obj.AutoAnswerRing == 0 || obj.AutoAnswerEnable == 0)
		{
			newObj.AutoAnswerRing = 2;
			newObj.AutoAnswerEnable = 0;
		}
		else
		{
			// A nonzero ring count with the flag set means auto-answer was on. For example, 3 rings
			// becomes AutoAnswerRing 3 with AutoAnswerEnable 1.
			newObj.AutoAnswerRing = obj.AutoAnswerRing;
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
	/// Converts a V6 telco config to V7, where the ring field is named AutoAnswerRings.
	/// </summary>
	public static RmrProtocol_V7.CTelcoConfig ConvertUp(this NorvaVex.CTelcoConfig obj)
	{
		var newObj = new RmrProtocol_V7.CTelcoConfig()
			{
				AudibleHookIndicationEnable = obj.AudibleHookIndicationEnable,
				AudibleHookIndicationLevel = obj.AudibleHookIndicationLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRing,
			};

		// When auto-answer is disabled, the ring count is forced to zero. The matching ConvertDown
		// reads zero rings as disabled, so this keeps a round trip consistent.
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
