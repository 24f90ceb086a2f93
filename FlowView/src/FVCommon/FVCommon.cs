namespace FlowView.FVCommon
{
    /// <summary>
    /// The flow view's shared constants.
    /// </summary>
    public static class FVCommon
    {
        public const int ONE = 1;
    }
}
