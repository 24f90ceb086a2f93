namespace BelveZa.Manager
{
    /// <summary>
    /// The small whole numbers the flow manager names: the view port's one-pixel inset and the
    /// gating group's first mic priority past the two fixed ones.
    /// </summary>
    internal static class ConstValue
    {
        public const int ONE = 1;
        public const int TWO = 2;
    }
}
