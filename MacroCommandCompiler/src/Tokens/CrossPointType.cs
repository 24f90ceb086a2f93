using MacroCommandCompiler.Utils;

namespace MacroCommandCompiler.Tokens
{
    /// <summary>
    /// Crosspoint state of a Routable endpoint.
    /// </summary>
    internal enum CrossPointType
    {
        /// <summary>
        /// Explicit values keep each state's number fixed if entries are reordered.
        /// </summary>
        None = 0,
        CrossPoint = 1,
        Gated = 2,
        NonGated = 3,
        PreAEC = 4
    }
}
