namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V3 and V4 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V3 and V4 for the limiter type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Copies the limiter fields across unchanged. Only the location path is converted.
        /// </summary>
        public static RmrProtocol_V4.CLimiter ConvertUp(this IxteLix.CLimiter obj)
        {
            return new RmrProtocol_V4.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Threshold = obj.Threshold
            };
        }

        /// <summary>
        /// Copies the limiter back. The location count has to fit in a byte for V3.
        /// </summary>
        public static IxteLix.CLimiter ConvertDown(this RmrProtocol_V4.CLimiter obj)
        {
            return new IxteLix.CLimiter()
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
