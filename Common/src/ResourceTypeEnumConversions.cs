/*
 * Extension methods that map two different pool resource enumerations onto the single model
 * resource type. Any value not listed maps to None.
 */
namespace Common
{
    public static class ResourceTypeEnumConversions
    {
        public static Utahsystem.EModelResourceType ToModelResourceType(this RmrProtocol_V10.EDevicePoolResourceType value)
        {
            switch (value)
            {
                // Both spellings of the processing block value map to the same model type.
                case RmrProtocol_V10.EDevicePoolResourceType.PROC_BLOCK:
                case RmrProtocol_V10.EDevicePoolResourceType.ProcBlock:
                // A huddle's processing block stands in its room as a processing block (Model's
                // AddHuddleRoom gives it so).
                case RmrProtocol_V10.EDevicePoolResourceType.HuddleProcBlk:
                    return Utahsystem.EModelResourceType.ProcBlock;
                case RmrProtocol_V10.EDevicePoolResourceType.FADER:
                case RmrProtocol_V10.EDevicePoolResourceType.Fader:
                    return Utahsystem.EModelResourceType.Fader;
                // Unlike HuddleProcBlk, the room processing block keeps its own huddle model type.
                case RmrProtocol_V10.EDevicePoolResourceType.ROOM_PROC_BLOCK:
                    return Utahsystem.EModelResourceType.HuddleProcBlock;
                default:
                    break;
            }
            return Utahsystem.EModelResourceType.None;
        }

        /// <summary>
        /// Only gating groups and cameras have a model counterpart; every other system pool type
        /// gives None.
        /// </summary>
        public static Utahsystem.EModelResourceType ToModelResourceType(this Utahsystem.ESystemPoolResourceType value)
        {
            switch (value)
            {
                case Utahsystem.ESystemPoolResourceType.GatingGroup:
                    return Utahsystem.EModelResourceType.GatingGroup;
                case Utahsystem.ESystemPoolResourceType.Camera:
                    return Utahsystem.EModelResourceType.Camera;
                default :
                    return Utahsystem.EModelResourceType.None;
            }
        }
    }
}
