/*
 * Translates product ID numbers between protocol generations. Raw IDs 8 and 9 become 16 and 17 in
 * one direction, two named product IDs become 8 and 9 in the other, and every other ID passes
 * through unchanged.
 */
using RmrProtocol_V7;

namespace VellaRel
{
    public static class ModelConversion
    {
        public static ushort ConvertProductIDV6ToV7(this ushort id)
        {
            switch (id)
            {
                case 8: return 16;
                case 9: return 17;
                default: return id;
            }
        }

        public static ushort ConvertProductIDV7ToV6(this ushort id)
        {
            // The ushort is cast to the enum only to match named cases, so an ID with no enum
            // member still reaches default and is returned unchanged.
            switch ((RmrProtocol_V10.DeviceInfo.ProductID)id)
            {
                case RmrProtocol_V10.DeviceInfo.ProductID.VOIPio: return 8;
                case RmrProtocol_V10.DeviceInfo.ProductID.VOIP: return 9;
                default: return id;
            }
        }
    }
}
