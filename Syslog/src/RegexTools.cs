namespace Syslog
{
    using System.Text.RegularExpressions;
    using System.Diagnostics;

    public static class RegexTools
    {

        public static string ChangeKeywordCase(string old)
        {
            // lowercase the commands 'SET|GET|ROUTE|CLRROUTE|REBOOT|SHUTDOWN'
            // any whitespace around these are matched, but only consumed to make the string contiguous again
            var pattern = @"\s*(SET|GET|ROUTE|CLRROUTE|REBOOT|SHUTDOWN)\s*";
            // Case is ignored when matching, so mixed-case keywords are found too; the surrounding
            // whitespace that was matched is returned unchanged and only the letters are
            // lowercased.
            var result = Regex.Replace(old, pattern,
                match =>
                {
                    return match.ToString().ToLower();
                },
                RegexOptions.IgnoreCase);

            return result;
        }

        /// <summary>
        /// addes the ';' seperator to the command lines
        /// lines begining with a '//' are not changed
        /// lines ending in a comment '//' separate the comment with ';' and place the comment at the end of line
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string AddLineSeperator(string s)
        {
            if (Regex.IsMatch(s, @"\;$|^//.*")) { return s; } // ignore ';' and '//'

            // The greedy first group splits at the last '//', so "set a 1 // note" becomes "set a
            // 1 ;// note" and keeps the space before the comment.
            if (Regex.IsMatch(s, @"(.*)(//.*)")) // has comment
            {
                var matchResults = Regex.Matches(s, @"(.*)(//.*)");
                if (matchResults.Count > 1 || matchResults[0].Groups.Count != 3)
                {
                    System.Diagnostics.Debugger.Break();
                }
                return string.Format("{0};{1}", matchResults[0].Groups[1],
                                                matchResults[0].Groups[2]);
            }

            if (Regex.IsMatch(s, @".*//.*")) { return s; } // ignore embeded '//'

            if (!Regex.IsMatch(s, @"\;$")) // no ';' add one
            {
                // An empty string also ends up here and becomes ";". A null string throws earlier,
                // from Regex.IsMatch.
                return s + ";";
            }

            // otherwise don't change anything
            return s;
        }
    }
}
