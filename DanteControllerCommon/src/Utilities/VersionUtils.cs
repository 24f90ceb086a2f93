using System;

namespace DanteController.Common.Utilities
{
    public static class VersionUtils
    {
        /// <summary>
        /// The version a device reports, shown as major.minor.bugfix: "4.2.1.3" gives "4.2.1".
        /// Text that is not a version is kept as it is, and null gives "".
        /// </summary>
        public static string Parse(string version)
        {
            Version parsed;
            if (string.IsNullOrEmpty(version))
            {
                return "";
            }
            if (!Version.TryParse(version.Trim(), out parsed))
            {
                return version;
            }
            return string.Format("{0}.{1}.{2}", parsed.Major, parsed.Minor, Math.Max(parsed.Build, 0));
        }
    }
}
