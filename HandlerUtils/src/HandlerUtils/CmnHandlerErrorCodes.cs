using System;

namespace HandlerUtils
{
    /// <summary>
    /// Defines error codes that can cause the end of operation handler to be invoked
    /// </summary>
    public enum CmnHandlerErrorCodes : UInt32
    {
        /// <summary>
        /// No error occurred
        /// </summary>
        NONE = 0,
        // EPADeviceHandler and GRHandler: their names for no error
        OK = NONE,
        None = NONE,
        CmnSuccess = NONE,
        //Connection Errors
        HANDLER_CONNECTION_ERR_01 = 1,
        /// <summary>
        /// Connection codes are 1–20, the only group of twenty. The other groups hold ten codes
        /// each in their own hundred. Integer division by 100 gives the group: 305 / 100 = 3 is
        /// live values, while 1–20 give 0, the same as NONE.
        /// </summary>
        HANDLER_CONNECTION_ERR_02 = 2,
        HANDLER_CONNECTION_ERR_03 = 3,
        HANDLER_CONNECTION_ERR_04 = 4,
        HANDLER_CONNECTION_ERR_05 = 5,
        HANDLER_CONNECTION_ERR_06 = 6,
        HANDLER_CONNECTION_ERR_07 = 7,
        HANDLER_CONNECTION_ERR_08 = 8,
        HANDLER_CONNECTION_ERR_09 = 9,
        HANDLER_CONNECTION_ERR_10 = 10,
        HANDLER_CONNECTION_ERR_11 = 11,
        HANDLER_CONNECTION_ERR_12 = 12,
        HANDLER_CONNECTION_ERR_13 = 13,
        HANDLER_CONNECTION_ERR_14 = 14,
        HANDLER_CONNECTION_ERR_15 = 15,
        HANDLER_CONNECTION_ERR_16 = 16,
        HANDLER_CONNECTION_ERR_17 = 17,
        HANDLER_CONNECTION_ERR_18 = 18,
        HANDLER_CONNECTION_ERR_19 = 19,
        HANDLER_CONNECTION_ERR_20 = 20,
        // EPADeviceHandler and GRHandler: the connection errors they report
        NING_RECEIVE_FAIL = 21,
        AmConnectionConnectingSendFailed = 22,
        ClientRefusedConnection = 23,
        PullPlinkDevicesFailure = 24,
        ServLiveRequestDirInvalidContents = 25,
        CONNECTION_TIMEOUT = 26,
        ConnectionTimedOut = CONNECTION_TIMEOUT,
        AmConnectionError = 27,
        WaitingConnectFailed = 28,
        ConnectionFailure = 29,
        /// <summary>
        /// Retrieve Project Errors
        /// </summary>
        HANDLER_RETREIVEPRJ_ERR_01 = 100,
        /// <summary>
        /// Retrieve-project codes are 100–109.
        /// </summary>
        HANDLER_RETREIVEPRJ_ERR_02 = 101,
        HANDLER_RETREIVEPRJ_ERR_03 = 102,
        HANDLER_RETREIVEPRJ_ERR_04 = 103,
        HANDLER_RETREIVEPRJ_ERR_05 = 104,
        HANDLER_RETREIVEPRJ_ERR_06 = 105,
        HANDLER_RETREIVEPRJ_ERR_07 = 106,
        HANDLER_RETREIVEPRJ_ERR_08 = 107,
        HANDLER_RETREIVEPRJ_ERR_09 = 108,
        HANDLER_RETREIVEPRJ_ERR_10 = 109,        
        // EPADeviceHandler: the project retrieval timed out
        CmnErrorTimeout = 110,
        /// <summary>
        /// Load Project Errors
        /// </summary>
        HANDLER_LOADPRJ_ERR_01 = 200,
        HANDLER_LOADPRJ_ERR_02 = 201,
        HANDLER_LOADPRJ_ERR_03 = 202,
        HANDLER_LOADPRJ_ERR_04 = 203,
        HANDLER_LOADPRJ_ERR_05 = 204,
        HANDLER_LOADPRJ_ERR_06 = 205,
        HANDLER_LOADPRJ_ERR_07 = 206,
        HANDLER_LOADPRJ_ERR_08 = 207,
        HANDLER_LOADPRJ_ERR_09 = 208,
        HANDLER_LOADPRJ_ERR_10 = 209,	
        // EPADeviceHandler: the push's steps that timed out
        HANDLER_CMD_ACTIVATE_TIMEOUT = 210,
        HANDLER_CSV_PUSH_TIMED_OUT = 211,
        HANDLER_SDF_PUSH_TIMED_OUT = 212,
        /// <summary>
        /// Live Values Errors
        /// </summary>
        HANDLER_LIVEVALUES_ERR_01 = 300,
        HANDLER_LIVEVALUES_ERR_02 = 301,
        HANDLER_LIVEVALUES_ERR_03 = 302,
        HANDLER_LIVEVALUES_ERR_04 = 303,
        HANDLER_LIVEVALUES_ERR_05 = 304,
        HANDLER_LIVEVALUES_ERR_06 = 305,
        HANDLER_LIVEVALUES_ERR_07 = 306,
        HANDLER_LIVEVALUES_ERR_08 = 307,
        HANDLER_LIVEVALUES_ERR_09 = 308,
        HANDLER_LIVEVALUES_ERR_10 = 309,	
        // EPADeviceHandler: the live-values request timed out, or a device of the room is
        // not there
        TIMEOUT = 310,
        ROOM_RESET = 311,
        /// <summary>
        /// FirewareUpdate Errors
        /// </summary>
        HANDLER_FIRMWAREUPDATE_ERR_01 = 400,
        HANDLER_FIRMWAREUPDATE_ERR_02 = 401,
        HANDLER_FIRMWAREUPDATE_ERR_03 = 402,
        HANDLER_FIRMWAREUPDATE_ERR_04 = 403,
        HANDLER_FIRMWAREUPDATE_ERR_05 = 404,
        HANDLER_FIRMWAREUPDATE_ERR_06 = 405,
        HANDLER_FIRMWAREUPDATE_ERR_07 = 406,
        HANDLER_FIRMWAREUPDATE_ERR_08 = 407,
        HANDLER_FIRMWAREUPDATE_ERR_09 = 408,
        HANDLER_FIRMWAREUPDATE_ERR_10 = 409,            
        // EPADeviceHandler: the firmware file did not reach the unit, or its answer was not
        // understood
        FILE_TRANS_FAILED = 410,
        UNHANDLED_RESPONSE = 411,
        ERRONEOUS_RESPONSE = 412,
        /// <summary>
        /// The first get-log code is spelled HANDLE_GETLOG_ERR_01, and lookups by name must use
        /// that spelling. The group is 500–509.
        /// </summary>
        HANDLE_GETLOG_ERR_01 = 500,
        HANDLER_GETLOG_ERR_02 = 501,
        HANDLER_GETLOG_ERR_03 = 502,
        HANDLER_GETLOG_ERR_04 = 503
            ,
        
        HANDLER_GETLOG_ERR_05 = 504,
        HANDLER_GETLOG_ERR_06 = 505,
        HANDLER_GETLOG_ERR_07 = 506,
        HANDLER_GETLOG_ERR_08 = 507,
        HANDLER_GETLOG_ERR_09 = 508,
        HANDLER_GETLOG_ERR_10 = 509,
        // EPADeviceHandler: the log request timed out
        GET_LOG_TIMEOUT = 510,
    }
}
