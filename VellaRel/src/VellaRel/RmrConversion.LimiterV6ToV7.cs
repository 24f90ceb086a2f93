namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V6 and V7 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V6 and V7 for the limiter type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Copies the limiter fields across. The location nodes are given their types by position
        /// in the V6-to-V7 conversion.
        /// </summary>
        public static RmrProtocol_V7.CLimiter ConvertUp(this NorvaVex.CLimiter obj)
        {
            return new RmrProtocol_V7.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Threshold = obj.Threshold
            };
        }

        /// <summary>
        /// Copies the limiter back. The count must fit in a byte, or Convert.ToByte throws.
        /// </summary>
        public static NorvaVex.CLimiter ConvertDown(this RmrProtocol_V7.CLimiter obj)
        {
            return new NorvaVex.CLimiter()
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
