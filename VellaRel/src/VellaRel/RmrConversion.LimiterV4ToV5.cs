namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V4 and V5 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V4 and V5 for the limiter type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Carries both the location path and the room location path up to V5.
        /// </summary>
        public static SellaLin.CLimiter ConvertUp(this RmrProtocol_V4.CLimiter obj)
        {
            return new SellaLin.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                Threshold = obj.Threshold
            };
        }

        /// <summary>
        /// Converts both location paths down. Each one must have a count that fits in a byte.
        /// </summary>
        public static RmrProtocol_V4.CLimiter ConvertDown(this SellaLin.CLimiter obj)
        {
            return new RmrProtocol_V4.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                RoomLocationID = ConvertDown(obj.RoomLocationID),
                Threshold = obj.Threshold
            };
        }
    }
}
