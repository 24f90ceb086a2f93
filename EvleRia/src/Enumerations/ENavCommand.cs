/*
 * Commands on rooms, subrooms and configurations; Null is zero, the rest count upward from one.
 */
namespace EvleRia.Enumerations
{
    public enum ENavCommand
    {
        Null = 0,
        AddConfig,
        CloneConfig,
        DeleteConfig,
        RenameConfig,
        ResetConfig,
        RunConfig,
        SetConfigAsDefault,
        RenameSubroom,
        RenameRoom,
        ManagePartition,
        FileAudit
    }
}
