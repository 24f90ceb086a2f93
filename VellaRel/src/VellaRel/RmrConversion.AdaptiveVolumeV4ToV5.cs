/*
 * Maps adaptive-volume settings between the RmrProtocol_V4 class and the SellaLin class by copying
 * each field one to one. Scalar values are assigned as they are, while LocationID and
 * RoomLocationID go through their own ConvertUp or ConvertDown overloads, chosen by the
 * compile-time type of each property.
 */
using SellaLin;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CAdaptiveVolume

        public static CAdaptiveVolume ConvertUp(this RmrProtocol_V4.CAdaptiveVolume obj)
        {
            return new CAdaptiveVolume()
            {
                AdaptiveVolumeRatio = obj.AdaptiveVolumeRatio,
                Enable = obj.Enable,
                Gain = obj.Gain,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Threshold = obj.Threshold,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
            };
        }

        /// <summary>
        /// Unlike the later steps, RoomLocationID is carried in both directions here.
        /// </summary>
        public static RmrProtocol_V4.CAdaptiveVolume ConvertDown(this SellaLin.CAdaptiveVolume obj)
        {
            return new RmrProtocol_V4.CAdaptiveVolume()
            {
                AdaptiveVolumeRatio = obj.AdaptiveVolumeRatio,
                Enable = obj.Enable,
                Gain = obj.Gain,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Threshold = obj.Threshold,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
            };
        }

        #endregion
    }
}
