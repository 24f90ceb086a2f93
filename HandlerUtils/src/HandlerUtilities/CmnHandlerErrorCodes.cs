/*
 * Defines two numeric code sets for handler operations. The first is a small sequential result
 * code for the solution deployment steps. The second is a larger unsigned error code space in
 * which each operation area owns its own block of one hundred values. Both enums depend on fixed
 * numeric values, so anything that stores or sends them relies on members keeping their positions.
 */
using System;

namespace HandlerUtilities
{
    /// <summary>
    /// Members take implicit values counting up from 0, so NoError is 0 and DecompressionError is
    /// 9; inserting or reordering a member shifts every value after it.
    /// </summary>
    public enum CmnHandlerReturnCode : System.Int32
    {
        /// <summary>
        /// As the first member, NoError is 0, so an unset field of this type reads as no error.
        /// </summary>
        NoError,
        NoSolutionName,
        SetSystemFilePacketDataFailure,
        ArchiveCreationFailure,
        SolutionTranslationFailure,
        SolutionFileTransferFailure,
        TranslatedConfigTransferFailure,
        RemoteDirectoryCleanupFailure,
        SolutionActivationFailure,
        DecompressionError
    }

    /// <summary>
    /// Values are grouped in blocks by operation: connection errors 1 to 20, project retrieval 100
    /// to 109, project load 200 to 209, live values 300 to 309, firmware update 400 to 409 and log
    /// retrieval 500 to 509; numbers between blocks, such as 21 to 99, belong to no member.
    /// </summary>
    public enum CmnHandlerErrorCodes : System.UInt32
    {
        /// <summary>
        /// NONE is 0, so a default or unset value of this enum reads as no error.
        /// </summary>
        NONE = 0x0,
        HANDLER_CONNECTION_ERR_01 = 0x1,
        HANDLER_CONNECTION_ERR_02 = 0x2,
        HANDLER_CONNECTION_ERR_03 = 0x3,
        HANDLER_CONNECTION_ERR_04 = 0x4,
        HANDLER_CONNECTION_ERR_05 = 0x5,
        HANDLER_CONNECTION_ERR_06 = 0x6,
        HANDLER_CONNECTION_ERR_07 = 0x7,
        HANDLER_CONNECTION_ERR_08 = 0x8,
        HANDLER_CONNECTION_ERR_09 = 0x9,
        HANDLER_CONNECTION_ERR_10 = 0xa,
        HANDLER_CONNECTION_ERR_11 = 0xb,
        HANDLER_CONNECTION_ERR_12 = 0xc,
        HANDLER_CONNECTION_ERR_13 = 0xd,
        HANDLER_CONNECTION_ERR_14 = 0xe,
        HANDLER_CONNECTION_ERR_15 = 0xf,
        HANDLER_CONNECTION_ERR_16 = 0x10,
        HANDLER_CONNECTION_ERR_17 = 0x11,
        HANDLER_CONNECTION_ERR_18 = 0x12,
        HANDLER_CONNECTION_ERR_19 = 0x13,
        HANDLER_CONNECTION_ERR_20 = 0x14,
        /// <summary>
        /// 0x64 is 100, the first value of the second block.
        /// </summary>
        HANDLER_RETREIVEPRJ_ERR_01 = 0x64,
        HANDLER_RETREIVEPRJ_ERR_02 = 0x65,
        HANDLER_RETREIVEPRJ_ERR_03 = 0x66,
        HANDLER_RETREIVEPRJ_ERR_04 = 0x67,
        HANDLER_RETREIVEPRJ_ERR_05 = 0x68,
        HANDLER_RETREIVEPRJ_ERR_06 = 0x69,
        HANDLER_RETREIVEPRJ_ERR_07 = 0x6a,
        HANDLER_RETREIVEPRJ_ERR_08 = 0x6b,
        HANDLER_RETREIVEPRJ_ERR_09 = 0x6c,
        HANDLER_RETREIVEPRJ_ERR_10 = 0x6d,
        HANDLER_LOADPRJ_ERR_01 = 0xc8,
        HANDLER_LOADPRJ_ERR_02 = 0xc9,
        HANDLER_LOADPRJ_ERR_03 = 0xca,
        HANDLER_LOADPRJ_ERR_04 = 0xcb,
        HANDLER_LOADPRJ_ERR_05 = 0xcc,
        HANDLER_LOADPRJ_ERR_06 = 0xcd,
        HANDLER_LOADPRJ_ERR_07 = 0xce,
        HANDLER_LOADPRJ_ERR_08 = 0xcf,
        HANDLER_LOADPRJ_ERR_09 = 0xd0,
        HANDLER_LOADPRJ_ERR_10 = 0xd1,
        HANDLER_LIVEVALUES_ERR_01 = 0x12c,
        HANDLER_LIVEVALUES_ERR_02 = 0x12d,
        HANDLER_LIVEVALUES_ERR_03 = 0x12e,
        HANDLER_LIVEVALUES_ERR_04 = 0x12f,
        HANDLER_LIVEVALUES_ERR_05 = 0x130,
        HANDLER_LIVEVALUES_ERR_06 = 0x131,
        HANDLER_LIVEVALUES_ERR_07 = 0x132,
        HANDLER_LIVEVALUES_ERR_08 = 0x133,
        HANDLER_LIVEVALUES_ERR_09 = 0x134,
        HANDLER_LIVEVALUES_ERR_10 = 0x135,
        HANDLER_FIRMWAREUPDATE_ERR_01 = 0x190,
        HANDLER_FIRMWAREUPDATE_ERR_02 = 0x191,
        HANDLER_FIRMWAREUPDATE_ERR_03 = 0x192,
        HANDLER_FIRMWAREUPDATE_ERR_04 = 0x193,
        HANDLER_FIRMWAREUPDATE_ERR_05 = 0x194,
        HANDLER_FIRMWAREUPDATE_ERR_06 = 0x195,
        HANDLER_FIRMWAREUPDATE_ERR_07 = 0x196,
        HANDLER_FIRMWAREUPDATE_ERR_08 = 0x197,
        HANDLER_FIRMWAREUPDATE_ERR_09 = 0x198,
        HANDLER_FIRMWAREUPDATE_ERR_10 = 0x199,
        HANDLE_GETLOG_ERR_01 = 0x1f4,
        HANDLER_GETLOG_ERR_02 = 0x1f5,
        HANDLER_GETLOG_ERR_03 = 0x1f6,
        HANDLER_GETLOG_ERR_04 = 0x1f7,
        HANDLER_GETLOG_ERR_05 = 0x1f8,
        HANDLER_GETLOG_ERR_06 = 0x1f9,
        HANDLER_GETLOG_ERR_07 = 0x1fa,
        HANDLER_GETLOG_ERR_08 = 0x1fb,
        HANDLER_GETLOG_ERR_09 = 0x1fc,
        HANDLER_GETLOG_ERR_10 = 0x1fd,
    }
}
