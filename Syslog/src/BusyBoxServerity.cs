/*
 * Syslog severity levels from 0 (emergency) to 7 (debug), each tagged with a Description attribute
 * giving its short name, plus a value for a level that could not be determined.
 */
using System.ComponentModel;

namespace Syslog
{
    /// <remarks>
    /// <para>http://lists.busybox.net/pipermail/busybox/2003-August/012554.html</para>
    /// <para>Severity is between 0 and 7, inclusive</para>
    /// </remarks>
    /// <reference>
    /// http://lists.busybox.net/pipermail/busybox/2003-August/012554.html
    /// 
    /// </reference>
    public enum BusyBoxServerity
    {
        /// <summary>
        /// Lies outside the 0 to 7 range, so casting it to int gives -1 rather than any real
        /// severity.
        /// </summary>
        [Description("unknown")]
        unknown = -1,
        [Description("emergency")]
        emergency = 0,
        [Description("alert")]
        alert = 1,
        [Description("crit")]
        crit = 2,
        [Description("err")]
        err = 3,
        [Description("warn")]
        warn = 4,
        [Description("notice")]
        notice = 5,
        [Description("info")]
        info = 6,
        [Description("debug")]
        debug = 7
    }
}
