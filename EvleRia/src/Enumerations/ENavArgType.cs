/*
 * Three enumerations describe navigation arguments: which shared instance an argument names, which
 * argument slot it fills, and what kind of value it carries.
 */
namespace EvleRia.Enumerations
{
    public enum ENavArgInstanceType
    {
        MainVM = 0,
        KernelManager = 1,
        CommManager = 2,
        ActiveKernel = 3,
        RunningValuesKernel = 4,
        RoomContext = 5,
    }

    public enum ENavArgNum
    {
        Room = 1,
        Subroom = 2,
        Config = 3,
    }

    public enum ENavArgType
    {
        Bool = 0,
        UInt = 1,
        InstanceType = 2,
        RoomID = 3,
        SubroomID = 4,
        ConfigID = 5,
        ProductType = 6,
    }
}
