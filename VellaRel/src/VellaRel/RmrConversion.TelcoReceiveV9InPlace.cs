/*
 * Downgrades a V9 receive channel in place, converting its LocationID and NoiseCancellation, and
 * returns that same instance.
 */
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel;

public static partial class RmrConversion
{
	public static WelsaTro.CTelcoReceive ConvertDown(this WelsaTro.CTelcoReceive newObj)
	{
		newObj.LocationID = newObj.LocationID.ConvertDown();
		newObj.NoiseCancellation = newObj.NoiseCancellation.ConvertDown();

		return newObj;
	}
}
