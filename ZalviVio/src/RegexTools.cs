using System;
#pragma warning disable 0168
using System.Text.RegularExpressions;
#pragma warning restore 0168

namespace ZalviVio {

    public static class RegexTools {

        /// <summary>
        /// Returns the line unchanged; keywords keep the case they were written in.
        /// </summary>
        /// <param name="old">The line to process.</param>
        /// <returns>The unchanged line.</returns>
        public static string ChangeKeywordCase(string old) {
            // The input is returned exactly as given, and null passes through.
            return old;
        }

        /// <summary>
        /// Adds a line seperator at the end of the line, or before a trailing comment.
        /// </summary>
        /// <param name="s">The line to process.</param>
        /// <returns>The line with its line seperator.</returns>
        public static string AddLineSeperator(string s) {
            // Nothing to do for empty or white space lines.
            if(String.IsNullOrWhiteSpace(s)) {
                // Null, empty and whitespace-only lines come back unchanged and get no terminator.
                return s;
            }
            // Nothing to do here, it already has the line seperator or comment
            if(Regex.IsMatch(s, @"\;$|^\s*//.*")) {
                // This skips lines that already end with ';' and lines starting with '//'. An
                // indented comment such as "  // x" is skipped as well, since leading white space
                // is allowed before the '//'.
                return s;
            }
            // Add a line seperator before a trailing comment.
            if(Regex.IsMatch(s, @"(.*)(//.*)")) {
                // Check for multiple comments on a single line.
                var matches = Regex.Matches(s, @"(.*?)(//.*)");
                if (matches.Count > 1 || matches[0].Groups.Count != 3) {
                    System.Diagnostics.Debugger.Break();
                }
                // The lazy first group stops at the first '//'. Example: "RUN // a // b"
                // becomes "RUN ;// a // b". "SET x // note" becomes "SET x ;// note".
                return string.Format("{0};{1}", matches[0].Groups[1], matches[0].Groups[2]);
            }

            if (Regex.IsMatch(s, @".*//.*")) {
                return s;
            }
            // Should have a terminating line seperator unless it was just white space.
            if (!Regex.IsMatch(s, @"\;$")) {
                // Example: "WAIT 5" becomes "WAIT 5;".
                return s + ";";
            }
            // Nothing to do
            return s;
        }
    }
}
