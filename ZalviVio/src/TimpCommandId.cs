/*
 * Numbers the command words and carries each word as a Description attribute from
 * System.ComponentModel. The first block counts up from NONE at -1, so SET is 0 and WAITSEC is 39.
 * The alias block reuses those values under other names. A second block restarts at 8300, clear of
 * the first block's 0 to 39, and runs through show at 8323.
 */
using System.ComponentModel;

namespace ZalviVio
{
    public enum TimpCommandId
    {
        
        /// <summary>
        /// NONE is -1 and SET is 0, so an unset field or default(TimpCommandId) reads as SET, not
        /// NONE.
        /// </summary>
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
        /// Member name and command word differ here, as at FIRMWARESTATUS, SYSTEMDEFAULT, ECHO_ON
        /// and others, so text must go through the Description, not the name.
        /// </summary>
        [Description("gpioupdate")]
        GPIOOUTPUTPINUPDATE,

        [Description("discovery")]
        DISCOVERY,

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
        WAITSEC,
        // MacroCommandCompiler: the names its compiler, tokens and platform editors give the
        // commands; those of the commands above are theirs (a query reads a value as GET does, a
        // route command is the set route command), the others have values and command words of
        // their own
        cmd_NONE = NONE,
        /// <summary>
        /// Alias lines carry no Description and share their target's value, so Enum.ToString or
        /// GetName may give any of the names for that value.
        /// </summary>
        cmd_SET = SET,
        Set = SET,
        /// <summary>
        /// Query and TIMP_CMD_QUERY are 1, GET's value, not QUERY's 2.
        /// </summary>
        Query = GET,
        TIMP_CMD_QUERY = GET,
        /// <summary>
        /// Route and TIMP_CMD_ROUTE take SETROUTE's value, 8302, defined further down, not ROUTE's
        /// 3; C# allows the forward reference.
        /// </summary>
        Route = SETROUTE,
        TIMP_CMD_ROUTE = SETROUTE,
        Restart = RESTART,
        TIMP_CMD_RESTART = RESTART,
        FactoryReset = FACTORYRESET,
        FACTORY_RESET = FACTORYRESET,
        TIMP_CMD_FACTORY_RESET = FACTORYRESET,
        Wait = WAIT,
        RunCmd = RUN,
        RunCommand = RUN,
        TIMP_CMD_DELETE = DELETE,
        TIMP_CMD_ENABLE = ENABLE,
        TIMP_CMD_DISABLE = DISABLE,
        TIMP_CMD_RESET = RESET,
        SetRelative = SETRELATIVE,
        cmd_RAMP = RAMP,
        TIMP_CMD_RAMP = RAMP,

        /// <summary>
        /// 8300 restarts the numbering; each member below without a value is one more than the line
        /// before it.
        /// </summary>
        [Description("shutdownprep")]
        SHUTDOWN_PREP = 8300,
        TIMP_CMD_SHUTDOWN_PREP = SHUTDOWN_PREP,

        /// <summary>
        /// 8301, one past TIMP_CMD_SHUTDOWN_PREP's 8300.
        /// </summary>
        [Description("unknown")]
        TIMP_CMD_UNKNOWN,

        /// <summary>
        /// SETROUTE is 8302 and shares the word route with ROUTE (3) and TO (8316), so the word
        /// alone does not pick one member.
        /// </summary>
        [Description("route")]
        SETROUTE,
        cmd_SETROUTE = SETROUTE,

        [Description("preset")]
        TIMP_CMD_RUN_OBJECT_COMMAND,

        [Description("zonepres")]
        TIMP_CMD_ZONEPRES,

        [Description("volumecontrol")]
        cmd_VOLUMECONTROL,

        [Description("mute")]
        cmd_ANGMUTE,

        [Description("unmute")]
        cmd_ANGUNMUTE,

        [Description("macroreset")]
        MACRORESET,

        [Description("quit")]
        QUIT,

        [Description("exit")]
        EXIT,

        [Description("camera")]
        CAMERA,

        [Description("clear")]
        CLEAR,

        [Description("echo")]
        ECHO_ON,

        [Description("test")]
        TEST,

        [Description("delta")]
        DELTA,

        // the word a route's text is written with after "set", as the set command reads it
        [Description("route")]
        TO,

        [Description("on")]
        ON,

        [Description("off")]
        OFF,

        [Description("si")]
        SI,

        /// <summary>
        /// The lowercase members assign, increment, invert and show end the enum at 8320 to 8323.
        /// </summary>
        [Description("assign")]
        assign,

        [Description("increment")]
        increment,

        [Description("invert")]
        invert,

        [Description("show")]
        show
    }
}
