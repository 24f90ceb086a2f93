/*
 * Moves adaptive-volume settings between the SellaLin class and the NorvaVex class with a
 * field-by-field copy, converting LocationID through its own overload and assigning the scalars
 * directly.
 */
using NorvaVex;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CAdaptiveVolume

        /// <summary>
        /// RoomLocationID is not read, so a value it holds on the SellaLin object does not reach
        /// the NorvaVex result.
        /// </summary>
        public static CAdaptiveVolume ConvertUp(this SellaLin.CAdaptiveVolume obj)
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
        /// RoomLocationID on the new SellaLin object is not assigned here.
        /// </summary>
        public static SellaLin.CAdaptiveVolume ConvertDown(this NorvaVex.CAdaptiveVolume obj)
        {
            return new SellaLin.CAdaptiveVolume()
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
