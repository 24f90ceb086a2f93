/*
 * Reads the process's own command-line arguments: one method tests for a switch regardless of
 * letter case, and the other picks the first argument after the program path that is not a switch.
 */
using System;
using System.Linq;

namespace Common.Helpers
{
    public class CommandLineHelper
    {
        public const string CMD_SWITCH = "/";
        public const string CMD_SWITCH_EMULATOR = "/EMULATOR";
        public const string CMD_SWITCH_RESTART = "/RESTART";

        public static bool DoCommandLineArgsContain(string cmdSwitch)
        {
            string[] args = Environment.GetCommandLineArgs();

            // Both sides are upper-cased, so "/restart" matches CMD_SWITCH_RESTART.
            string uppercaseCmdSwitch = cmdSwitch.ToUpper();
            if (uppercaseCmdSwitch != null)
            {
                foreach (string item in args)
                {
                    if (item.ToUpper() == uppercaseCmdSwitch)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static string CommandLineDocument()
        {
            string[] args = Environment.GetCommandLineArgs();
            // Starts at 1 because element 0 of GetCommandLineArgs is the program path; any
            // argument containing "/" anywhere counts as a switch and is passed over, and an empty
            // string is returned when none is left.
            for (int i = 1; i < args.Count(); ++i)
            {
                if (!args[i].Contains(CommandLineHelper.CMD_SWITCH))
                {
                    return args[i];
                }
            }

            return string.Empty;
        }
    }
}
