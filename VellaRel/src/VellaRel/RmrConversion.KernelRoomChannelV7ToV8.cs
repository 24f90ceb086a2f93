/*
 * Maps kernel room channel records between V7 and BradeTia. ID, both names and PhysRoomID are
 * copied as is, and LocationID goes through the V7/V8 location converters. Only these five fields
 * are set.
 */
namespace VellaRel
{
    public static partial class RmrConversion
    {
        public static BradeTia.CKernelRoomChannel ConvertUp(this RmrProtocol_V7.CKernelRoomChannel obj)
        {
            return new BradeTia.CKernelRoomChannel()
            {
                ID = obj.ID,
                KernelRoomChannelID = obj.KernelRoomChannelID,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID
            };
        }

        /// <summary>
        /// A null channel throws NullReferenceException at the first field read.
        /// </summary>
        public static RmrProtocol_V7.CKernelRoomChannel ConvertDown(this BradeTia.CKernelRoomChannel obj)
        {
            return new RmrProtocol_V7.CKernelRoomChannel()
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
