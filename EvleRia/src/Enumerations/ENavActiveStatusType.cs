/*
 * Two-value flag separating an active partition from an active configuration.
 */
namespace EvleRia.Enumerations
{
    public enum ENavActiveStatusType
    {
        ActivePartition = 0,
        ActiveConfiguration = 1,
    }
}
