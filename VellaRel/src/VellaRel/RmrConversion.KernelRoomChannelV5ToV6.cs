namespace VellaRel
{
    /// <summary>
    /// All the functions that get called from the kernel Transform* methods for V5 and V6 are
    /// below here.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// The V6 channel has no RoomLocationID, so the V5 room location is dropped on upgrade.
        /// </summary>
        public static NorvaVex.CKernelRoomChannel ConvertUp(this SellaLin.CKernelRoomChannel obj)
        {
            return new NorvaVex.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// The V5 RoomLocationID is left at its default on downgrade, because V6 holds no such
        /// value.
        /// </summary>
        public static SellaLin.CKernelRoomChannel ConvertDown(this NorvaVex.CKernelRoomChannel obj)
        {
            return new SellaLin.CKernelRoomChannel()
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
