using System.ComponentModel;

namespace ZalviVio
{
    /// <summary>
    /// Description holds the command word, which can differ from the member name: gpioupdate,
    /// firmwarestate, defaultsystem.
    /// </summary>
    public enum TimpCommandId
    {
        
        [Description("none")]
        NONE = -1,

        [Description("set")]
        SET = 0,

        [Description("get")]
        GET,

        [Description("query")]
        QUERY,

        [Description("route")]
        ROUTE,

        [Description("clrroute")]
        CLRROUTE,

        [Description("call")]
        CALL,

        [Description("execute")]
        EXECUTE,

        [Description("load")]
        LOAD,

        [Description("reboot")]
        REBOOT,
        
        [Description("restart")]
        RESTART,
        
        [Description("shutdown")]
        SHUTDOWN,

        [Description("connect")]
        CONNECT,

        [Description("disconnect")]
        DISCONNECT,

        /// <summary>
        /// Command word differs from member name GPIOOUTPUTPINUPDATE.
        /// </summary>
        [Description("gpioupdate")]
        GPIOOUTPUTPINUPDATE,

        [Description("discovery")]
        DISCOVERY,

        /// <summary>
        /// Command word is firmwarestate, member is FIRMWARESTATUS.
        /// </summary>
        [Description("firmwarestate")]
        FIRMWARESTATUS,

        [Description("firmwareupload")]
        FIRMWAREUPLOAD,

        [Description("getsystemfile")]
        GETSYSTEMFILE,

        [Description("getlivevalues")]
        GETLIVEVALUES,

        [Description("getlog")]
        GETLOG,

        [Description("setsystemfile")]
        SETSYSTEMFILE,

        [Description("vtable")]
        VTABLE,

        [Description("meter")]
        METER,

        [Description("wait")]
        WAIT,

        [Description("delay")]
        DELAY,

        [Description("run")]
        RUN,

        [Description("transfer")]
        TRANSFER,

        /// <summary>
        /// Command word is defaultsystem, member is SYSTEMDEFAULT.
        /// </summary>
        [Description("defaultsystem")]
        SYSTEMDEFAULT,

        [Description("factoryreset")]
        FACTORYRESET,

        [Description("version")]
        VERSION,

        [Description("clrmatrix")]
        CLRMATRIX,

        [Description("clrfilter")]
        CLRFILTER,

        [Description("filter")]
        FILTER,

        [Description("delete")]
        DELETE,

        [Description("enable")]
        ENABLE,

        [Description("disable")]
        DISABLE,

        [Description("reset")]
        RESET,

        [Description("setrelative")]
        SETRELATIVE,

        [Description("ramp")]
        RAMP,

        [Description("waitsec")]
        WAITSEC
    }
}
