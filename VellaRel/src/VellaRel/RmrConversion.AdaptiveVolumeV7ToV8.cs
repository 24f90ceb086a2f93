/*
 * Converts adaptive-volume settings between the RmrProtocol_V7 class and the BradeTia class by
 * copying fields one to one, passing LocationID through its own ConvertUp or ConvertDown overload.
 */
using BradeTia;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CAdaptiveVolume

        public static CAdaptiveVolume ConvertUp(this RmrProtocol_V7.CAdaptiveVolume obj)
        {
            return new CAdaptiveVolume()
            {
                AdaptiveVolumeRatio = obj.AdaptiveVolumeRatio,
                Enable = obj.Enable,
                Gain = obj.Gain,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Threshold = obj.Threshold
            };
        }

        /// <summary>
        /// ConvertDown reverses ConvertUp field for field, so a round trip keeps all six fields as
        /// far as the LocationID overloads keep their data.
        /// </summary>
        public static RmrProtocol_V7.CAdaptiveVolume ConvertDown(this BradeTia.CAdaptiveVolume obj)
        {
            return new RmrProtocol_V7.CAdaptiveVolume()
            {
                AdaptiveVolumeRatio = obj.AdaptiveVolumeRatio,
                Enable = obj.Enable,
                Gain = obj.Gain,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Threshold = obj.Threshold
            };
        }

        #endregion

    }
}
