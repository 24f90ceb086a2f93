namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V5 and V6 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V5 and V6 for the limiter type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The V6 limiter has no RoomLocationID, so that V5 value is dropped on upgrade.
        /// </summary>
        public static NorvaVex.CLimiter ConvertUp(this SellaLin.CLimiter obj)
        {
            return new NorvaVex.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Threshold = obj.Threshold
            };
        }

        /// <summary>
        /// The V5 RoomLocationID is left at its default on downgrade, because V6 holds no such
        /// value.
        /// </summary>
        public static SellaLin.CLimiter ConvertDown(this NorvaVex.CLimiter obj)
        {
            return new SellaLin.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Threshold = obj.Threshold
            };
        }
    }
}
