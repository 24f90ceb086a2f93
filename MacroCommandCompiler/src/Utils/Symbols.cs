/*
 * Exposes two fixed token strings as static properties: SemiColon returns ";" and EOF returns an
 * empty string.
 */
namespace MacroCommandCompiler.Utils
{
    internal class Symbols
    {
        internal static string SemiColon
        {
            get
            {
                return ";";
            }
        }

        internal static string EOF
        {
            get
            {
                return "";
            }
        }
    }
}
