/*
 * Maps kernel room channel records between V4 and SellaLin, building a new object field by field.
 * Both LocationID and RoomLocationID go through the location converters.
 */
namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V4 and V5 are
    /// below here.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// A null LocationID or RoomLocationID fails inside the location converter, which reads
        /// IDNode.Length.
        /// </summary>
        public static SellaLin.CKernelRoomChannel ConvertUp(this RmrProtocol_V4.CKernelRoomChannel obj)
        {
            return new SellaLin.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
        }

        /// <summary>
        /// Going down, each location's Count passes through Convert.ToByte, so a Count above 255
        /// throws OverflowException instead of wrapping.
        /// </summary>
        public static RmrProtocol_V4.CKernelRoomChannel ConvertDown(this SellaLin.CKernelRoomChannel obj)
        {
            return new RmrProtocol_V4.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
        }
    }
}
