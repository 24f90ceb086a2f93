using System.ComponentModel;

namespace Syslog
{
    /// <summary>
    /// The facility names BusyBox's syslogd writes before the '.' of "facility.priority".
    /// </summary>
    /// <remarks>
    /// Each member has the number of the SyslogFacility member it stands for, because
    /// SyslogParser casts one to the other.
    /// </remarks>
    public enum BusyBoxFacility
    {
        [Description("unknown")]
        unknown = -1,
        [Description("kern")]
        kern = 0,
        [Description("user")]
        user = 1,
        [Description("mail")]
        mail = 2,
        [Description("daemon")]
        daemon = 3,
        [Description("auth")]
        auth = 4,
        [Description("syslog")]
        syslog = 5,
        [Description("lpr")]
        lpr = 6,
        [Description("news")]
        news = 7,
        [Description("uucp")]
        uucp = 8,
        [Description("cron")]
        cron = 9,
        [Description("authpriv")]
        authpriv = 10,
        [Description("ftp")]
        ftp = 11,
        [Description("local0")]
        local0 = 16,
        [Description("local1")]
        local1 = 17,
        [Description("local2")]
        local2 = 18,
        [Description("local3")]
        local3 = 19,
        [Description("local4")]
        local4 = 20,
        [Description("local5")]
        local5 = 21,
        [Description("local6")]
        local6 = 22,
        [Description("local7")]
        local7 = 23
    }
}
