/*
 * Copies adaptive-volume settings between the NorvaVex class and the RmrProtocol_V7 class in
 * either direction. The six fields map by name: scalars are assigned directly, and LocationID is
 * converted by the overload that matches its type in each version.
 */
using RmrProtocol_V7;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CAdaptiveVolume

        /// <summary>
        /// Each ConvertUp returns the type that the next step's ConvertUp accepts, so calls chain
        /// from one version to the next.
        /// </summary>
        public static CAdaptiveVolume ConvertUp(this NorvaVex.CAdaptiveVolume obj)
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

        public static NorvaVex.CAdaptiveVolume ConvertDown(this RmrProtocol_V7.CAdaptiveVolume obj)
        {
            return new NorvaVex.CAdaptiveVolume()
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
