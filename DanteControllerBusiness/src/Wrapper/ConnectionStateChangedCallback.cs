/*
 * Delegate type for a callback that receives a connection state as an int.
 */
namespace DanteController.Business.Wrapper
{
    public delegate void ConnectionStateChangedCallback(int state);
}
