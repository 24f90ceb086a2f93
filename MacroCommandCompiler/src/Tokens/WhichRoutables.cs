using System;
using System.Linq;

namespace MacroCommandCompiler.Tokens
{
    /// <summary>
    /// Values that specify which Routable endpoint property changes from command
    /// </summary>

    [Flags]
    internal enum WhichRoutables
    {
        /// <summary>
        /// InputAndOutput equals Input | Output (1 | 2 = 3), so flag tests on it match both
        /// endpoints.
        /// </summary>
        None = 0,
        Input = 1,
        Output = 2,
        InputAndOutput = 3
    }
}
