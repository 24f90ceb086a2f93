namespace FlowView.Manager.Request
{
    /// <summary>
    /// A queued change to the canvas, built from the arguments its caller enqueued.
    /// </summary>
    public abstract class FlowRequest
    {
        public abstract RequestType RequestType { get; }

        /// <summary>
        /// Reads the enqueued arguments by position; a request whose arguments don't fit stays
        /// invalid and is not handed on.
        /// </summary>
        public abstract void BuildRequest(params object[] args);

        public bool IsValid { get; protected set; }
    }
}
