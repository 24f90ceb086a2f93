/*
 * Crosspoint kinds with fixed numeric values independent of declaration order; no member uses 2.
 */
namespace DanteControllerFlow.Dialog.ViewModel
{
    public enum CrosspointType
    {
        None = 0,
        Gated = 3,
        NonGated = 4,
        PreAEC = 5,
        Crosspoint = 1
    }
}
