/*
 * Event signature with a params array, so extra arguments arrive untyped and senders and handlers
 * must agree on their order and types.
 */
namespace BelveZa.ViewModel {
    public delegate void FlowManagerEventHandler(object sender, params object[] args);
}
