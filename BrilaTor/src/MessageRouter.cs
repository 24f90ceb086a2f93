/*
 * Callback shape that takes one raw message as a byte array.
 */
namespace BrilaTor
{
    public delegate void MessageRouter(byte[] msg);
}
