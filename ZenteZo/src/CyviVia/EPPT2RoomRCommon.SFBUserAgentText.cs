/*
 * Fills two shared lookup tables that give readable names to numeric block and parameter
 * identifiers for several object types. Block entries are keyed by the object type and a block
 * number. Parameter entries are keyed by the object type, the block's text and a parameter number,
 * so each parameter is tied to the block string added beside it rather than to the block number.
 * Each method that adds entries uses a single object type, and lookups for that type find these
 * names only after the method has run on the instance. Because Tuple compares its elements by
 * value, a lookup with a freshly built tuple of equal parts matches the stored key.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {

        #region INIT OBJECTS TEXT MAPPING
        /// <summary>
        /// Registers five SFB_User_Agent blocks and the parameters of each. To name a parameter,
        /// first resolve the block number to its text, then key the parameter table with that text.
        /// For example, block 2 gives "INQUIRE", and the key (SFB_User_Agent, "INQUIRE", 6) then
        /// gives "REG_STATUS".
        /// </summary>
        void InitSFBUserAgentTextMapping()
        {
            //BLOCKS
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SFB_User_Agent, 1)/*KEY*/, "KEY");
            // Block numbers 1 to 5 run without gaps. The parameter entries below use these exact
            // strings as their middle key element, so renaming a block text here without the same
            // change below leaves its parameters keyed to a name no block has.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SFB_User_Agent, 2)/*INQUIRE*/, "INQUIRE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SFB_User_Agent, 3)/*INQUIRE_RESULT*/, "INQUIRE_RESULT");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SFB_User_Agent, 4)/*NOTIFICATION*/, "NOTIFICATION");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SFB_User_Agent, 5)/*SETTINGS*/, "SETTINGS");

            //PARAMETER WHICH DIRECTLY PASS INSIDE A BLOCK
            //KEY
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 1), "KEY_CALL");
            // Parameter numbers are unique only within a block. Number 1 also appears under
            // INQUIRE, INQUIRE_RESULT, NOTIFICATION and SETTINGS with different texts, and the
            // keys stay distinct because the block text is part of each key.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 2), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 3), "KEY_DIGIT_RELEASED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 4), "KEY_SEND_IM");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 5), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 6), "KEY_HOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 7), "KEY_RESUME");
            // KEY numbering jumps from 7 to 10. Numbers 8 and 9 get no entry here, so a lookup for
            // them under KEY finds nothing from this method.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 10), "KEY_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 11), "KEY_BLIND_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 12), "KEY_FORWARD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 13), "KEY_REJECT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 14), "KEY_PRESENCE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 15), "KEY_CREATE_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 16), "KEY_DELETE_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 17), "KEY_ADD_TO_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 18), "KEY_REMOVE_FROM_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 19), "KEY_REMOVE_FROM_ALL_GROUPS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 20), "KEY_CLEAR_IM_LOG");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 21), "KEY_CLEAR_CALL_LOG");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 22), "KEY_SET_RINGTONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 23), "KEY_PLAY_RINGTONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 24), "KEY_AUTO_ANSWER");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 25), "KEY_SET_ACTIVE_SESSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "KEY", 26), "KEY_RELEASE_PHOTO");

            //INQUIRE
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 1), "CONTACT_SEARCH");
            // The INQUIRE texts name what is asked for, and the same texts reappear under
            // INQUIRE_RESULT with the same numbers.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 2), "GROUPS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 3), "GROUP_MEMBERS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 4), "PRESENCE_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 5), "IM_LOG");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 6), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 7), "DND_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 8), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 9), "CALL_LOG");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 10), "CALL_LOG_RECORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 11), "ACTIVE_RINGTONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 12), "AUTO_ANSWER_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 13), "CONTACT_PHOTO");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 14), "CURRENT_SESSIONS");
            // INQUIRE jumps from 14 to 16, so number 15 has no text under this block.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 16), "CONTACT_DISPLAY_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 17), "CONTACT_PHONE_NUMBER_LIST");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 18), "CONTACT_EMAIL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 19), "CONTACT_LOCATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 20), "CONTACT_DEPARTMENT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 21), "CONTACT_TITLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE", 22), "ACTIVE_SESSION_ID");

            //INQUIRE RESULT
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 1), "CONTACT_SEARCH");
            // This list repeats the INQUIRE list number for number and text for text. For example,
            // both (SFB_User_Agent, "INQUIRE", 4) and (SFB_User_Agent, "INQUIRE_RESULT", 4) give
            // "PRESENCE_STATUS", and the keys don't collide because the block strings differ. A
            // number added to only one of the two lists leaves them out of step.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 2), "GROUPS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 3), "GROUP_MEMBERS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 4), "PRESENCE_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 5), "IM_LOG");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 6), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 7), "DND_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 8), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 9), "CALL_LOG");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 10), "CALL_LOG_RECORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 11), "ACTIVE_RINGTONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 12), "AUTO_ANSWER_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 13), "CONTACT_PHOTO");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 14), "CURRENT_SESSIONS");
            // Like INQUIRE, this block skips 15, so the two lists keep identical numbering from 16
            // through 22.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 16), "CONTACT_DISPLAY_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 17), "CONTACT_PHONE_NUMBER_LIST");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 18), "CONTACT_EMAIL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 19), "CONTACT_LOCATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 20), "CONTACT_DEPARTMENT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 21), "CONTACT_TITLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "INQUIRE_RESULT", 22), "ACTIVE_SESSION_ID");

            //NOTIFICATION
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 1), "IM_RECEIVED");
            // NOTIFICATION entries use plain event names with no prefix, unlike the KEY_ prefix
            // used under KEY.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 2), "PRESENCE_UPDATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 3), "REG_SUCCEED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 4), "REG_FAILED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 5), "GROUP_CREATED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 6), "CONTACT_ADDED_TO_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 7), "CONTACT_REMOVED_FROM_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 8), "GROUP_REMOVED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 9), "CALL_LOG_CLEARED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 10), "IM_LOG_CLEARED");
            // NOTIFICATION numbering jumps from 10 to 15. Numbers 11 to 14 have no text under this
            // block.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 15), "ACTIVE_SESSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 16), "SESSION_ENDED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 17), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 18), "MESSAGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "NOTIFICATION", 19), "CONTACT_REMOVED_FROM_ALL_GROUPS");

            // These SETTINGS parameters are keyed by the text of block 5, numbered 1 to 5 without
            // gaps. Only their names are stored here, never any values.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "SETTINGS", 1), "EMAIL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "SETTINGS", 2), "PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "SETTINGS", 3), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "SETTINGS", 4), "DOMAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.SFB_User_Agent, "SETTINGS", 5), "LABEL");
        }

        void InitPLinkReferenceTextMapping()
        {
        }

        void InitPLinkOutTextMapping()
        {
        }

        /// <summary>
        /// Registers blocks 2 and 3 for Virtual_Reference, with no block 1. Each block string is
        /// added right before the parameters that use it as their key text.
        /// </summary>
        void InitVirtualReferenceTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Virtual_Reference, 2)/*MIRROR*/, "MIRROR");
            // MIRROR's parameters 1 and 2 are keyed by the text "MIRROR", which is registered for
            // block 2 of this type just above.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.Virtual_Reference, "MIRROR", 1/*OUTPUT*/), "OUTPUT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.Virtual_Reference, "MIRROR", 2/*SPEAKER*/), "SPEAKER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Virtual_Reference, 3)/*EBUSS*/, "EBUSS");
            // EBUSS has only parameter 2, so parameter 1 under EBUSS has no text. The inline
            // comments repeat the text each number maps to.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.Virtual_Reference, "EBUSS", 2/*REF_CHAN*/), "REF_CHAN");

        }

        /// <summary>
        /// VoIP_Tx has a single block, 1, named "LEVEL". Its parameters use numbers 1, 2, 5 and 6,
        /// so 3 and 4 have no text under this block.
        /// </summary>
        void InitVoipTxTextMapping()
        {
            // Block number 1 and the text "LEVEL" are also registered for VoIP_Rx. The two entries
            // stay separate only because the object type is the first element of the key.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.VoIP_Tx, 1)/*LEVEL*/, "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Tx, "LEVEL", 1/*GAIN*/), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Tx, "LEVEL", 2/*MUTE*/), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Tx, "LEVEL", 5/*MAX_GAIN*/), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Tx, "LEVEL", 6/*MIN_GAIN*/), "MIN_GAIN");

        }

        /// <summary>
        /// Mirrors InitVoipTxTextMapping with the same block, numbers and texts but keyed under
        /// VoIP_Rx, so a change to one leaves the other as it was.
        /// </summary>
        void InitVoipRxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.VoIP_Rx, 1)/*LEVEL*/, "LEVEL");
            // The key's middle element "LEVEL" matches the block text added above, for example
            // (VoIP_Rx, "LEVEL", 5) gives "MAX_GAIN".
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Rx, "LEVEL", 1/*GAIN*/), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Rx, "LEVEL", 2/*MUTE*/), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Rx, "LEVEL", 5/*MAX_GAIN*/), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, ushort>(EEPT.VoIP_Rx, "LEVEL", 6/*MIN_GAIN*/), "MIN_GAIN");
        }

        #endregion
    }
}
