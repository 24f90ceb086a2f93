/*
 * Defines three kernel kinds with fixed values: Project, Live and Unknown.
 */
namespace EvleRia.Enumerations
{
    public enum EKernelType
    {
        Project = 0,
        Live = 1,
        Unknown = 2,
    }
}
