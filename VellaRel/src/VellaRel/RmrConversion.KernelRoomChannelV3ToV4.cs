namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V3 and V4 are
    /// below here.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Copies every field across unchanged. Only the location path goes through its own version
        /// conversion.
        /// </summary>
        public static RmrProtocol_V4.CKernelRoomChannel ConvertUp(this IxteLix.CKernelRoomChannel obj)
        {
            return new RmrProtocol_V4.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// Copies every field back unchanged. The location path is narrowed by the V4-to-V3
        /// location conversion, which can throw when the node count exceeds a byte.
        /// </summary>
        public static IxteLix.CKernelRoomChannel ConvertDown(this RmrProtocol_V4.CKernelRoomChannel obj)
        {
            return new IxteLix.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID
            };
        }
    }
}
