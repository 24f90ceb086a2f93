namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V6 and V7 are
    /// below here.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Copies every field across unchanged. The location path goes through the V6-to-V7
        /// conversion, which rebuilds node types by position.
        /// </summary>
        public static RmrProtocol_V7.CKernelRoomChannel ConvertUp(this NorvaVex.CKernelRoomChannel obj)
        {
            return new RmrProtocol_V7.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// Copies every field back unchanged. The location count must fit in a byte, or
        /// Convert.ToByte throws.
        /// </summary>
        public static NorvaVex.CKernelRoomChannel ConvertDown(this RmrProtocol_V7.CKernelRoomChannel obj)
        {
            return new NorvaVex.CKernelRoomChannel()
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
