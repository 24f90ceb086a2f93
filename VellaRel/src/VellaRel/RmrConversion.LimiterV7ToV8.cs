namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V7 and V8 are
    /// below here.
    ///
    /// This file contains all the conversion routines between V7 and V8 for the limiter type.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Copies the limiter fields across, with the location path converted node by node.
        /// </summary>
        public static BradeTia.CLimiter ConvertUp(this RmrProtocol_V7.CLimiter obj)
        {
            return new BradeTia.CLimiter()
            {
                Enable = obj.Enable,
                EnableSoftClip = obj.EnableSoftClip,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Threshold = obj.Threshold
            };
        }

        /// <summary>
        /// Copies the limiter back, with the location path converted node by node.
        /// </summary>
        public static RmrProtocol_V7.CLimiter ConvertDown(this BradeTia.CLimiter obj)
        {
            return new RmrProtocol_V7.CLimiter()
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
