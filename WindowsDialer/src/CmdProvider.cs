/*
 * Builds the text command lines sent to a dialer endpoint and turns the endpoint's space-separated
 * replies into changes on the caller's Line objects. For outgoing commands, each public get method
 * picks one block-plus-parameter constant and passes it to prepareCmdString, which puts an "EP UA
 * n " or "EP TELCO_RX n " header in front. For incoming replies, parseBoxMessage handles VoIP
 * replies and parseBoxMessageTelco handles telco replies. Both split the message on spaces, let
 * getTokenStructures name the fields, then switch on block name and parameter name to change
 * lineInfo[0] and its parties. connection.IsEPN tells both parsers whether the message carries an
 * endpoint-number field, so it must match the sender's layout. Each parser returns a flag that the
 * handled branch sets when it marks the line as updated.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer
{
    /// <summary>
    /// Holds no per-instance state. The getters only build strings, and every write the parsers
    /// make goes through lineInfo[0], so callers must pass a list with at least one Line; most
    /// branches also index LstLineParties[0].
    /// </summary>
    public static class CmdProvider
    {
        /// <summary>
        /// Each constant is a block name and a parameter name separated by one space; the parsers
        /// read these same two words back as separate BN and PN tokens when a reply echoes them.
        /// </summary>
        public const string KEY_CALL = "KEY KEY_CALL";
        public const string KEY_REJECT = "KEY KEY_REJECT";
        public const string KEY_HOLD = "KEY KEY_HOLD";
        public const string KEY_TRANSFER = "KEY KEY_TRANSFER";
        public const string KEY_BLIND_TRANSFER = "KEY KEY_BLIND_TRANSFER";
        public const string KEY_CONFERENCE = "KEY KEY_CONFERENCE";
        public const string KEY_DIGIT_PRESSED = "KEY KEY_DIGIT_PRESSED";
        public const string KEY_DIGIT_RELEASED = "KEY KEY_DIGIT_RELEASED";
        public const string KEY_REDIAL = "KEY KEY_REDIAL";
        public const string KEY_PARTY = "KEY KEY_PARTY";
        public const string KEY_HOOK = "KEY KEY_HOOK";
        public const string KEY_MUTE = "KEY KEY_MUTE";
        /// <summary>
        /// The text sent is KEY KEY_FORWARD; the constant's name does not appear on the line.
        /// </summary>
        public const string KEY_CALL_FORWARDING = "KEY KEY_FORWARD";
        public const string KEY_DND = "KEY KEY_DO_NOT_DISTURB";
        public const string INQUIRE_REG_STATUS = "INQUIRE REG_STATUS";
        public const string INQUIRE_ACTIVE_PARTIES = "INQUIRE ACTIVE_PARTIES";
        public const string INQUIRE_CALL_FORWARDING = "INQUIRE CFW_STATUS";
        /// <summary>
        /// The INQUIRE_RESULT forms carry the reply block name; parseBoxMessage switches on
        /// INQUIRE_RESULT with parameters such as REG_STATUS, CFW_STATUS, ACTIVE_PARTIES and
        /// DND_STATUS.
        /// </summary>
        public const string INQUIRE_RESULT_REG_STATUS = "INQUIRE_RESULT REG_STATUS";
        public const string INQUIRE_RESULT_ACTIVE_PARTIES = "INQUIRE_RESULT ACTIVE_PARTIES";
        public const string INQUIRE_DND_STATUS = "INQUIRE DND_STATUS";
        public const string NOTIFICATION_STATE_CHANGE = "NOTIFICATION STATE_CHANGE";
        public const string NOTIFICATION_INDICATION = "NOTIFICATION INDICATION";
        public const string NOTIFICATION_MESSAGE = "NOTIFICATION MESSAGE";
        public const string NOTIFICATION_ERROR = "NOTIFICATION ERROR";
        public const string NOTIFICATION_REG_FAILED = "NOTIFICATION REG_FAILED";
        public const string NOTIFICATION_REG_SUCCEED = "NOTIFICATION REG_SUCCEED";
        /// <summary>
        /// Block ERROR with parameter ERR_INFO is the pair that parseBoxMessage's ERROR case
        /// accepts; any other parameter under ERROR is ignored there.
        /// </summary>
        public const string NOTIFICATION_ERR_INFO = "ERROR ERR_INFO";
        public const string DISPLAY_NAME = "SETTINGS DISPLAY_NAME";
        public const string SPEAKER_LEVEL_MAX_GAIN = "LEVEL MAX_GAIN";
        public const string SPEAKER_LEVEL_MIN_GAIN = "LEVEL MIN_GAIN";
        /// <summary>
        /// Used in place of DISPLAY_NAME when getDisplayNameCmd is asked for a non-VoIP line;
        /// parseBoxMessageTelco stores a SETTINGS LOCAL_NUMBER reply as the line's registered name.
        /// </summary>
        public const string TELCO_SETTINGS_LOCAL_NUMBER ="SETTINGS LOCAL_NUMBER";
        public const string TELCO_INQUIRE_HOOK = "INQUIRE HOOK";
        public const string TELCO_INQUIRE_OFFHOOK_DURATION = "INQUIRE OFF_HOOK_DURATION";
        public const string TELCO_INQUIRE_DIRECTION = "INQUIRE DIRECTION";
        public const string TELCO_INQUIRE_DIGITS_SINCE_OFF_HOOK = "INQUIRE DIGITS_DIALED_SINCE_OFF_HOOK";
        public const string TELCO_INQUIRE_CALLER_ID = "INQUIRE CALLER_ID";
        public const string TELCO_DIALER_HOOK_FLASH = "KEY KEY_HOOK_FLASH";
        public const string TELCO_DIALER_SPEED_DIAL = "KEY KEY_SPEED_DIAL";
        /// <summary>
        /// Same text as KEY_REDIAL, so a parsed reply cannot tell which of the two constants
        /// produced it.
        /// </summary>
        public const string TELCO_DIALER_REDIAL = "KEY KEY_REDIAL";
        public const string TELCO_DIALER_HOOK = "KEY KEY_HOOK";
        public const string TELCO_NOTIFICATION_IN_COMMING_CALL = "NOTIFICATION INCOMMING_CALL";
        public const string TELCO_NOTIFICATION_CALLER_ID = "NOTIFICATION CALLER_ID";
                 
        /// <summary>
        /// Endpoint type that parseBoxMessage compares, ignoring case, with the EPT token before it
        /// dispatches a VoIP reply.
        /// </summary>
        private static string _sVoipEPT = "UA";
        private static string _sVoipEPTnum = "20";
        private static bool _isFirst = false;

        /// <summary>
        /// Builds the "EP &lt;type&gt; &lt;line&gt; " header that starts every outgoing command.
        /// For example, iLine 2 with enVoIP gives "EP UA 2 ", and the trailing space lets
        /// prepareCmdString append the command directly.
        /// </summary>
        private static string prepareCmdPrefix(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            StringBuilder sCmd = new StringBuilder();
            // Any type other than enVoIP takes the TELCO_RX branch, so a new DialerPhoneType value
            // would get the telco header.
            if (enType == DialerPhoneType.enVoIP)
            {
                sCmd.Append("EP UA ");
                // The line number is written exactly as given; nothing here checks it against the
                // lines the endpoint has.
                sCmd.Append(Convert.ToString(iLine));
                sCmd.Append(" ");
            }
            else
            {
                sCmd.Append("EP TELCO_RX " );
                sCmd.Append(Convert.ToString(iLine));
                sCmd.Append(" ");
            }
            return sCmd.ToString();
        }
        /// <summary>
        /// Joins the header and a command constant; for iLine 1, enTelco and TELCO_INQUIRE_HOOK the
        /// result is "EP TELCO_RX 1 INQUIRE HOOK".
        /// </summary>
        private static string prepareCmdString(int iLine, DialerPhoneType enType, string sCmd)
        {
            StringBuilder strBld = new StringBuilder();
            strBld.Append(prepareCmdPrefix(iLine, enType));
            strBld.Append(sCmd);

            return strBld.ToString();
        }
        public static string getDisplayNameCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            // Picks the parameter by phone type. VoIP asks for SETTINGS DISPLAY_NAME and any other
            // type asks for SETTINGS LOCAL_NUMBER, matching the SETTINGS branches of
            // parseBoxMessage and parseBoxMessageTelco respectively.
            return prepareCmdString(iLine, enType, (enType == DialerPhoneType.enVoIP ? DISPLAY_NAME : TELCO_SETTINGS_LOCAL_NUMBER));
        }
        public static string getKeyCallCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            // This getter and the ones after it differ only in the constant passed. With the
            // defaults it yields "EP UA 1 KEY KEY_CALL", and passing enTelco changes only the
            // header.
            return prepareCmdString(iLine, enType, KEY_CALL);
        }
        public static string getKeyRejectCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_REJECT);
        }
        public static string getKeyHoldCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_HOLD);
        }
        public static string getKeyTransferCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_TRANSFER);
        }
        public static string getKeyBlindTransferCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_BLIND_TRANSFER);
        }
        public static string getKeyConferenceCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_CONFERENCE);
        }
        public static string getKeyDigitPressedCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_DIGIT_PRESSED);
        }
        public static string getKeyDigitReleasedCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_DIGIT_RELEASED);
        }
        public static string getKeyRedialCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, (enType == DialerPhoneType.enVoIP ? KEY_REDIAL : KEY_REDIAL));
        }
        public static string getKeyPartyCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_PARTY);
        }
        public static string getKeyHookCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_HOOK);
        }
        public static string getKeyCallForwardingCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_CALL_FORWARDING);
        }
        public static string getKeyMuteCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_MUTE);
        }
        public static string getInquireRegStatusCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, INQUIRE_REG_STATUS);
        }
        public static string getInquireDNDStatusCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, INQUIRE_DND_STATUS);
        }
        public static string getKeyDNDCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, KEY_DND);
        }
        public static string getInquireCallForwardingStatus(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, INQUIRE_CALL_FORWARDING);
        }
        public static string getInquireActivePartiesCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, INQUIRE_ACTIVE_PARTIES);
        }
        public static string getInquireResultRegStatusCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            // Builds the reply-form INQUIRE_RESULT text with the same header as outgoing commands;
            // the parser's INQUIRE_RESULT branch reads this block name back.
            return prepareCmdString(iLine, enType, INQUIRE_RESULT_REG_STATUS);
        }
        public static string getInquireResultActivePartiesCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, INQUIRE_RESULT_ACTIVE_PARTIES);
        }
        public static string getNotificationStateChangedCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_STATE_CHANGE);
        }
        public static string getNotificationIndicationCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_INDICATION);
        }
        public static string getNotificationMessageCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_MESSAGE);
        }
        public static string getNotificationErrorCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_ERROR);
        }
        public static string getNotificationRegFailedCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_REG_FAILED);
        }
        public static string getNotificationRegSucceedCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_REG_SUCCEED);
        }
        public static string getNotificationErrInfoCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enVoIP)
        {
            return prepareCmdString(iLine, enType, NOTIFICATION_ERR_INFO);
        }

        //telco hookset
        public static string getInquireHookStatusCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            // The telco getters from here on default to enTelco, so a call with no arguments
            // yields "EP TELCO_RX 1 INQUIRE HOOK"; passing enVoIP puts the UA header on a telco
            // command.
            return prepareCmdString(iLine, enType, TELCO_INQUIRE_HOOK);
        }
        public static string getInquireOffHookDurationCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_INQUIRE_OFFHOOK_DURATION);
        }
        public static string getInquireDirectionCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_INQUIRE_DIRECTION);
        }   
        public static string getInquireDigitsDialedSinceOffHookCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_INQUIRE_DIGITS_SINCE_OFF_HOOK);
        }   
        public static string getInquireCallerIdCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_INQUIRE_CALLER_ID);
        }
        public static string getDialerHookFlashCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_DIALER_HOOK_FLASH);
        }   
        public static string getDialerSpeedDialCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_DIALER_SPEED_DIAL);
        }  
        public static string getDialerHookCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            // Sends KEY_HOOK, whose text is identical to TELCO_DIALER_HOOK, so both spell "KEY
            // KEY_HOOK".
            return prepareCmdString(iLine, enType, KEY_HOOK);
        }  
        public static string getNotificationIncomingCallCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_NOTIFICATION_IN_COMMING_CALL);
        }   
        public static string getNotificationCallerIdlCmd(int iLine = 1, DialerPhoneType enType = DialerPhoneType.enTelco)
        {
            return prepareCmdString(iLine, enType, TELCO_NOTIFICATION_CALLER_ID);
        }  
        /// <summary>
        /// Applies one telco endpoint reply to the first line and its first party, and returns true
        /// when the matched branch marks an update. Unlike parseBoxMessage, it does not check the
        /// endpoint type token and rebuilds the whole value including spaces. Hook, ring, call and
        /// caller-ID events drive a small state machine on LstLineParties[0].EnLinePartyState.
        /// Unknown block or parameter names leave everything untouched.
        /// </summary>
        public static bool parseBoxMessageTelco(string sMsg, List<Line> lineInfo, Connections connection)
        {
            bool bUpdated = false;

            string sEP = string.Empty;
            string sEPT = string.Empty;
            string sEPN = string.Empty;
            string sBN = string.Empty;
            string sPN = string.Empty;
            string sPV = string.Empty;

            // Splitting on a single space means doubled spaces produce empty tokens, and every
            // field after one of them moves one position later.
            string[] sTokens = sMsg.Split(' ');
            int iCount = sTokens.Count();

            // getTokenStructures reads fixed indexes up to 4 with EPN or up to 3 without it, so
            // shorter messages are rejected here before any indexing.
            if (connection.IsEPN == true)
            {
                if (iCount < 5)
                    return false;//should be at least 5
            }
            else
            {
                if (iCount < 4)
                    return false;//should be at least 4
            }

            // Fills EP, EPT, EPN, BN, PN and the first value token; the out strings declared above
            // are overwritten.
            getTokenStructures(sTokens, connection.IsEPN, out sEP, out sEPT, out sEPN, out sBN, out sPN, out sPV);
            // Index of the first token after the first value token: 6 with EPN, 5 without. Tokens
            // from there on are joined back with spaces. For example, "EP TELCO_RX NOTIFICATION
            // CALLER_ID 3/14 10:05 5551234" without EPN yields sPV "3/14 10:05 5551234".
            int getAssembledPVToken = 5;
            if (connection.IsEPN == true)
                getAssembledPVToken = 6;

            if (iCount > getAssembledPVToken)
            {
                for (int i = getAssembledPVToken; i < sTokens.Length; i++)
                {
                    sPV += " ";
                    sPV += sTokens[i];
                }
            }

            // Dispatch is on block name, then parameter name, compared case-sensitively. Every
            // branch below uses lineInfo[0], and every branch except SETTINGS also uses
            // LstLineParties[0], so both must exist or indexing throws.
            switch (sBN) 
            {
                case "SETTINGS":
                    switch (sPN)
                    {
                        case "LOCAL_NUMBER":
                            // Takes the whole reassembled value, so a local number containing
                            // spaces is kept intact.
                            lineInfo[0].RegisteredName = sPV; //local number
                            lineInfo[0].IsRegnameUnknown = false;
                            bUpdated = true;
                            break;

                        default:
                            break;
                    }
                    break;
                case "KEY":
                    switch (sPN)
                    {
                        // Pressing call moves an uninitialised party to DIALING and a party with
                        // dial tone to ACTIVE; any other state is kept. A non-empty value replaces
                        // the stored call party, and the branch reports an update even when
                        // nothing changed.
                        case "KEY_CALL":
                            if (lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enNOTINITIALIZED)
                            {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enDIALING;
                            }
                            else if (lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enDIAL_TONE)
                            {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enACTIVE;
                            }

                            if (!string.IsNullOrEmpty(sPV))
                            {
                                lineInfo[0].LstLineParties[0].CallParty = sPV;
                            }
                            bUpdated = true;
                            break;
                        // Releasing a digit puts any party that is not ACTIVE into DIALING,
                        // including IDLE and INCOMING parties; digits sent during an active call
                        // leave it ACTIVE.
                        case "KEY_DIGIT_RELEASED":
                            if (lineInfo[0].LstLineParties[0].EnLinePartyState != LinePartyState.enACTIVE) {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enDIALING;
                            }

                            bUpdated = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case "NOTIFICATION":
                    switch (sPN)
                    {
                        case "RING":
                            // Only the exact value "1" counts. The party becomes INCOMING once,
                            // and a repeated ring after that returns false because the state is
                            // already INCOMING.
                            if (string.Compare(sPV, "1") == 0)
                            {
                                if (lineInfo[0].LstLineParties[0].EnLinePartyState != LinePartyState.enINCOMING)
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enINCOMING;
                                    bUpdated = true;
                                }
                            }
                            break;
                        case "INCOMING_CALL":
                            // With a value, "1" means INCOMING and any other value means IDLE.
                            // Without a value, the notification itself is the event: an
                            // uninitialised party becomes INCOMING and every other state falls
                            // back to IDLE.
                            if (!string.IsNullOrEmpty(sPV)) //value is there
                            {
                                if (string.Compare(sPV, "1") == 0) 
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enINCOMING;
                                }
                                else
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enIDLE;
                                }
                            }
                            else //no value
                            {
                                if (lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enNOTINITIALIZED)
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enINCOMING;
                                }
                                else
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enIDLE;
                                }
                            }

                            bUpdated = true;
                            break;
                        case "HOOK":
                            // A value of "1" completes a pending call: INCOMING or DIALING become
                            // ACTIVE, and any other state goes to DIAL_TONE. Any other value,
                            // including an empty one, returns the party to IDLE.
                            if (string.Compare(sPV, "1") == 0)
                            {
                                if (lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enINCOMING)
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enACTIVE;
                                }
                                else if (lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enDIALING)
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enACTIVE;
                                }
                                else
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enDIAL_TONE;
                                }
                            }
                            else
                            {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enIDLE;
                            }
                            bUpdated = true;
                            break;
                        case "CALL_DURATION":
                            // A duration value also ends the call by setting IDLE. Convert.ToInt32
                            // throws on a non-numeric value, and nothing in this method catches
                            // it. An empty value only zeroes the duration and leaves the state
                            // alone.
                            if (!string.IsNullOrEmpty(sPV))
                            {
                                lineInfo[0].LstLineParties[0].LinePartyActiveDuration = Convert.ToInt32(sPV);
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enIDLE;
                            }
                            else
                            {
                                lineInfo[0].LstLineParties[0].LinePartyActiveDuration = 0; //Idle
                            }
                            bUpdated = true;
                            break;
                        case "CALLER_ID":
                            // ParseCallerID rewrites a date-time-number-name value as "name"
                            // <number>. An empty value keeps the previous call party but still
                            // reports an update.
                            if (!string.IsNullOrEmpty(sPV))
                            {
                                lineInfo[0].LstLineParties[0].CallParty = ParseCallerID(sPV);
                            }
                            bUpdated = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case "INQUIRE":
                    switch (sPN)
                    {
                        case "HOOK":
                            // An inquired hook value of "1" maps to DIAL_TONE whatever the
                            // previous state, unlike the HOOK notification, which can promote to
                            // ACTIVE; anything else means IDLE. Clearing IsHookStatusUnknown
                            // records that a reply arrived.
                            if (string.Compare(sPV, "1") == 0)
                            {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enDIAL_TONE;
                            }
                            else
                            {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enIDLE;
                            }
                            lineInfo[0].IsHookStatusUnknown = false;
                            bUpdated = true;
                            break;
                        case "OFF_HOOK_DURATION":
                            // The duration stored here is the value the
                            // DIGITS_DIALED_SINCE_OFF_HOOK branch compares with 20, so this reply
                            // has to be handled first for that comparison to see it. Any
                            // non-numeric value other than empty makes Convert.ToInt32 throw.
                            if ((string.Compare(sPV, "0") == 0) || (string.IsNullOrEmpty(sPV))) //zreo or empty
                            {
                                lineInfo[0].LstLineParties[0].LinePartyActiveDuration = 0;
                            }
                            else
                            {
                                lineInfo[0].LstLineParties[0].LinePartyActiveDuration = Convert.ToInt32(sPV);
                            }
                            lineInfo[0].IsHookDurationUnknown = false;
                            bUpdated = true;
                            break;
                        case "DIRECTION":
                            // Only "0" or an empty value count as inbound; any other value, even a
                            // non-numeric one, is stored as outbound in the party's Digit field.
                            if ((string.Compare(sPV, "0") == 0) || (string.IsNullOrEmpty(sPV))) //zreo or empty
                            {
                                lineInfo[0].LstLineParties[0].Digit = 0; //DirectionIn
                            }
                            else
                            {
                                lineInfo[0].LstLineParties[0].Digit = 1; //DirectionOut
                            }
                            lineInfo[0].IsDirectionUnknown = false;
                            bUpdated = true;
                            break;
                        case "DIGITS_DIALED_SINCE_OFF_HOOK":
                            // A dialed-digit string other than "0" becomes the call party and
                            // marks the party DIALING; "0" or empty keeps the previous call party
                            // and state.
                            if ((string.Compare(sPV, "0") != 0) && (!string.IsNullOrEmpty(sPV)))
                            {
                                //copy dialed number to calling party
                                lineInfo[0].LstLineParties[0].CallParty = sPV;

                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enDIALING;
                            }

                            // Promotion to ACTIVE needs a known call party and a stored duration
                            // strictly above 20. With CallParty "5551234" and duration 25 the
                            // party turns ACTIVE; with duration 20 it keeps the state set just
                            // above. A call party left from an earlier reply also counts.
                            if (!string.IsNullOrEmpty(lineInfo[0].LstLineParties[0].CallParty) && lineInfo[0].LstLineParties[0].LinePartyActiveDuration > 20)
                            {
                                lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enACTIVE;
                            }

                            lineInfo[0].IsDigitsDialedSinceOffHookUnknown = false;
                            bUpdated = true;
                            break;
                        case "CALLER_ID":
                            // A caller ID received while the party has dial tone or is dialing
                            // promotes it to ACTIVE; other states keep their value. An empty reply
                            // clears the call party.
                            if (!string.IsNullOrEmpty(sPV))
                            {
                                lineInfo[0].LstLineParties[0].CallParty = ParseCallerID(sPV);

                                if ((lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enDIAL_TONE) ||
                                    (lineInfo[0].LstLineParties[0].EnLinePartyState == LinePartyState.enDIALING))
                                {
                                    lineInfo[0].LstLineParties[0].EnLinePartyState = LinePartyState.enACTIVE;
                                }
                            }
                            else
                            {
                                lineInfo[0].LstLineParties[0].CallParty = string.Empty;
                            }
                            lineInfo[0].IsCallerIDUnknown = false;
                            bUpdated = true;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // False when no branch matched, or when a RING notification did not change the state.
            return bUpdated;
        }
        /// <summary>
        /// Applies one VoIP endpoint reply to lineInfo[0]. Through its out parameters it reports
        /// the line number the message named (-1 when it cannot be read) and whether the
        /// registration indicator needs redrawing. Messages whose endpoint type is neither UA nor,
        /// without EPN, the connection's telco-VoIP label are ignored. Early returns hand back the
        /// current bUpdated, which is still false unless party fields were already stored.
        /// </summary>
        public static bool parseBoxMessage(string sMsg, List<Line> lineInfo, Connections connection, out int iLineNumber, out bool bUpdateConnectionIndicator)
        {
            bool bUpdated = false;
            // Out parameters get their defaults first, so every early return leaves them defined.
            iLineNumber = -1;
            bUpdateConnectionIndicator = false;

            string sEP = string.Empty;
            string sEPT = string.Empty;
            string sEPN = string.Empty;
            string sBN = string.Empty;
            string sPN = string.Empty;
            string sPV = string.Empty;

            // Holds the tokens after the first value token. Only STATE_CHANGE uses it, and it
            // stays empty when the message has no such tokens.
            string sSingleNotificationValue=string.Empty;
            string[] sTokens = sMsg.Split(' ');
            int iCount = sTokens.Count();

            if (connection.IsEPN == true)
            {
                if (iCount < 5)
                    return false;//should be at least 5
            }
            else 
            {
                if (iCount < 4)
                    return false;//should be at least 4
            }

            getTokenStructures(sTokens, connection.IsEPN, out sEP, out sEPT, out sEPN, out sBN, out sPN, out sPV);
            int getAssembledPVToken=5;
            if (connection.IsEPN == true) 
                getAssembledPVToken=6;

            // Only ACTIVE_PARTIES and CFW_STATUS get the full space-joined value in sPV. For every
            // other parameter sPV keeps just the first value token, so settings, messages and
            // errors containing spaces arrive cut at the first space.
            if (string.Compare("ACTIVE_PARTIES", sPN) == 0 || (string.Compare("CFW_STATUS", sPN) == 0))
            {
                for (int i = getAssembledPVToken; i < sTokens.Length; i++)
                {
                    sPV += " ";
                    sPV += sTokens[i];
                }
            }
            else
            {
                // For other parameters the remaining tokens go into sSingleNotificationValue
                // instead. With EPN, "EP UA 1 NOTIFICATION STATE_CHANGE A 2;HOLD:100" gives sPV
                // "A" and sSingleNotificationValue "2;HOLD:100".
                if (iCount > getAssembledPVToken)
                {
                    sSingleNotificationValue = sTokens[getAssembledPVToken];
                    for (int i = getAssembledPVToken + 1; i < sTokens.Length; i++)
                    {
                        sSingleNotificationValue += " ";
                        sSingleNotificationValue += sTokens[i];
                    }
                }  
            }

            // int.TryParse writes 0 on failure, so the value is reset to -1. Without EPN the
            // number field repeats the type label, which only parses when that label is numeric.
            if (int.TryParse(sEPN, out iLineNumber) == false)
            {
                iLineNumber = -1;//cannnot identify the line
            }

            // The comparison ignores case, so "ua" also matches. With EPN only the UA type is
            // accepted; without EPN the connection's Telco_VoIP_Label is accepted too. Anything
            // else falls through and returns false with no change.
            if ((String.Compare(sEPT, _sVoipEPT, true)==0) ||
                (!connection.IsEPN && String.Compare(sEPT, connection.Telco_VoIP_Label, true) == 0))
            {
                switch (sBN)
                {
                    case "INQUIRE_RESULT":
                        switch (sPN)
                        {
                            case "REG_STATUS":
                                // The first value token is mapped to a LineRegistryStatus by
                                // EnumEx.GetValueFromDescription, and the caller is told to
                                // refresh its connection indicator.
                                lineInfo[0].EnLineRegistryStatus = EnumEx.GetValueFromDescription<LineRegistryStatus>(sPV);
                                bUpdateConnectionIndicator = true;
                                lineInfo[0].IsRegststusUnknown = false;
                                bUpdated = true;
                                break;
                            case "USER_RECONFIGURE_REQUEST":
                                // Here the parameter name itself, not the value, is looked up as
                                // the registry-status description.
                                lineInfo[0].EnLineRegistryStatus = EnumEx.GetValueFromDescription<LineRegistryStatus>(sPN);
                                bUpdateConnectionIndicator = true; //when last connection, we still has to refresh due to unknown
                                lineInfo[0].IsRegststusUnknown = false;
                                bUpdated = true;
                                break;
                            case "CFW_STATUS":
                                //PV=TT? ;TT:(AFA|CFW-UNCONDINTIONAL|CFW-BUSY|CFW-BAL):<active URI SIP> OR NONE
                                //EP UA 1 EPT EPN INQUIRE_RESULT CFW_STATUS TT
                                //EP TR 1 INQUIRE_RESULT 1 INQUIRE_RESULT CFW_STATUS TT
                                //E.g. EP UA 1 20 1 INQUIRE_RESULT CFW_STATUS  ACTIVE;CFW-UNCONDITIONAL;; (state;type;number)
                                //E.g. EP UA 1 20 1 INQUIRE_RESULT CFW_STATUS  INACTIVE
                                if (string.IsNullOrEmpty(sPV))
                                    break;

                                // Fields are state;type;number, for example
                                // "ACTIVE;CFW-BUSY;sip:200" or just "INACTIVE".
                                string[] sForwardingStatusItems = sPV.Split(';');

                                int itemNumber = sForwardingStatusItems.Count();
                                if (itemNumber <= 0)
                                {
                                    return bUpdated;
                                }

                                // INACTIVE and INPROCESS both clear forwarding. ACTIVE needs at
                                // least a type field. Any other first field returns without
                                // touching the line.
                                string conditionStatus = sForwardingStatusItems[0];
                                switch (conditionStatus)
                                {
                                    case "INACTIVE":
                                    case "INPROCESS":
                                        lineInfo[0].EnCallForwardingType = CallForwardingType.enNone;
                                        lineInfo[0].CallForwardingNumber = "";
                                        break;
                                    case "ACTIVE":
                                        //enable status scenario
                                        if (itemNumber > 1)
                                        {
                                            // CFW-UNCONDITIONAL maps to enAll and CFW-BUSY to
                                            // enOnBusy; every other type string, including an
                                            // empty one, becomes enOnNoReply.
                                            switch (sForwardingStatusItems[1])
                                            {
                                                case "CFW-UNCONDITIONAL":
                                                    lineInfo[0].EnCallForwardingType = CallForwardingType.enAll;
                                                    break;
                                                case "CFW-BUSY":
                                                    lineInfo[0].EnCallForwardingType = CallForwardingType.enOnBusy;
                                                    break;
                                                default:
                                                    lineInfo[0].EnCallForwardingType = CallForwardingType.enOnNoReply;
                                                    break;
                                            }
                                            if (itemNumber > 2)
                                            {
                                                // The number is the text after the first colon:
                                                // "sip:200" gives "200", "sip:200:5060" also gives
                                                // "200", and a bare "200" is kept whole. Without a
                                                // third field the previously stored number is kept.
                                                string[] SIPNumberSeperated = sForwardingStatusItems[2].Split(':');
                                                if (SIPNumberSeperated.Count() >= 2)
                                                {
                                                    lineInfo[0].CallForwardingNumber = SIPNumberSeperated[1];
                                                }
                                                else
                                                {
                                                    lineInfo[0].CallForwardingNumber = SIPNumberSeperated[0];
                                                }
                                            }
                                        }
                                        else
                                            return bUpdated;
                                        break;
                                    default:
                                        return bUpdated;
                                }

                                // Reached only after a recognised state, so the unknown flag
                                // clears and CallForwardingNotification is raised only for replies
                                // that were understood.
                                lineInfo[0].IsCallForwardStatusUnknown = false;
                                lineInfo[0].CallForwardingNotification = true;

                                bUpdated = true;
                                break;
                                
                            case "ACTIVE_PARTIES":
                                ////E.g. EP UA 1 20 1 INQUIRE_RESULT ACTIVE_PARTIES IDLE;0;0;0;IDLE;;0;0;0;IDLE;;0;0;0
                                //EP=sep;EP status is [IDLE|DIALING|DIAL_TONE|ACTIVE|HOLD]
                                //event=[NONE|RING:1|RING:0|FORWARD_ACCEPTED|CALLED_PARTY:URI|CALLER_ID:caller-ID]
                                //call party=URI
                                //hold or call durations= seconds or hh:mm
                                if (!string.IsNullOrEmpty(sPV))
                                {
                                    // Each ';' field is one party, in order: field 0 goes to
                                    // LstLineParties[0], field 1 to LstLineParties[1], and so on.
                                    string[] lineStateStrs = sPV.Split(';');
                                    int length = lineStateStrs.Count();
                                    // Fewer than five fields is treated as malformed, and nothing
                                    // is stored.
                                    if (length >= 5)
                                    {
                                        int count = lineInfo[0].LstLineParties.Count;
                                        // The loop stops at whichever count is smaller, so extra
                                        // fields are ignored and parties beyond the field count
                                        // keep their old values.
                                        for (int index = 0; index < length && index < count; index++)
                                        {
                                            LinePartyState state = new LinePartyState();
                                            string targetParty = "";
                                            // For "ACTIVE:sip:100:35:0" the party gets the state
                                            // EnumEx maps from "ACTIVE", call party "100" and
                                            // active duration 35. Duration, hold time and digit
                                            // are all overwritten, so fields that do not apply to
                                            // the state reset to 0 or -1.
                                            if (parseLinePartyStates(index, lineStateStrs[index], out state, out targetParty
                                                , out int act, out int hold, out long digit))
                                            {
                                                lineInfo[0].LstLineParties[index].EnLinePartyState = state;
                                                lineInfo[0].LstLineParties[index].CallParty = targetParty;
                                                lineInfo[0].LstLineParties[index].LinePartyActiveDuration = act;
                                                lineInfo[0].LstLineParties[index].LinePartyHoldDuration = hold;
                                                lineInfo[0].LstLineParties[index].Digit = digit;
                                                bUpdated = true;
                                            }
                                            else
                                            {
                                                return bUpdated;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return bUpdated;
                                    }

                                    // Cleared only after the loop finishes. A failed party parse
                                    // returns earlier and leaves the flag set, but parties already
                                    // written stay changed.
                                    lineInfo[0].IsActivePartiesUnknown = false;
                                }
                                else
                                {
                                    return bUpdated;
                                }

                                break;
                            case "DND_STATUS":
                                //EP UA 1 INQUIRE_RESULT DND_STATUS DND_NOT_SET
                                switch(sPV)
                                {
                                    // Unrecognised values keep the previous DndStatus, and this
                                    // case never sets bUpdated, so the call returns false even
                                    // after a change.
                                    case "DND_NOT_SET":
                                        lineInfo[0].DndStatus = DNDStatus.enNotSet;
                                        break;
                                    case "DND_CALL_MUTE":
                                        lineInfo[0].DndStatus = DNDStatus.enMute;
                                        break;
                                    case "DND_CALL_REJECT":
                                        lineInfo[0].DndStatus = DNDStatus.enReject;
                                        break;
                                    default:
                                        break;
                                }
                                
                                break;
                            default:
                                return bUpdated;
                        }
                        break;
                    case "NOTIFICATION":
                        switch (sPN)
                        {
                            case "STATE_CHANGE":
                                //EP UA 1 NOTIFICATION STATE_CHANGE 1;IDLE;;0;0
                                if (!string.IsNullOrEmpty(sSingleNotificationValue))
                                {
                                    // The value must split into exactly two ';' fields: a 1-based
                                    // party number and one party status string, such as
                                    // "2;HOLD:100:35:12".
                                    string[] lineStateStrs = sSingleNotificationValue.Split(';');
                                    if (lineStateStrs.Count() == 2)
                                    {
                                        LinePartyState state = new LinePartyState();
                                        string targetParty = "";
                                        // Int32.Parse throws on a non-numeric party number, and
                                        // the index minus one lookup throws for 0 or a number
                                        // above the party count; neither is caught here.
                                        int lineIndex = Int32.Parse(lineStateStrs[0]);
                                        if (parseLinePartyStates(lineIndex, lineStateStrs[1], out state, out targetParty
                                            , out int act, out int hold, out long digit))
                                        {
                                            // Only state and call party are copied; the durations
                                            // and digit that parseLinePartyStates extracted are
                                            // discarded for this notification.
                                            lineInfo[0].LstLineParties[lineIndex - 1].EnLinePartyState = state;
                                            lineInfo[0].LstLineParties[lineIndex - 1].CallParty = targetParty;
                                            bUpdated = true;
                                        }
                                        else
                                        {
                                            return bUpdated;
                                        }
                                    }
                                    else
                                    {
                                        return bUpdated;
                                    }
                                }
                                else
                                {
                                    return bUpdated;
                                }

                                break;
                            case "INDICATION":
                                // Indications are accepted but change nothing.
                                bUpdated = false;
                                break;
                            case "MESSAGE":
                                bUpdated = false;
                                if (!string.IsNullOrEmpty(sPV))
                                {
                                    // Needs at least three ';' fields (kind;type;number), even for
                                    // a deactivation that uses none of the later ones. Here sPV is
                                    // only the first value token.
                                    string[] lineStateStrs = sPV.Split(';');
                                    if (lineStateStrs.Count() < 3)
                                    {
                                        return bUpdated;
                                    }
                                    
                                    switch (lineStateStrs[0])
                                    {
                                        case "CALL_FORWARD_ACTIVATION":
                                            switch(lineStateStrs[1])
                                            {
                                                case "CFW-UNCONDITIONAL":
                                                    lineInfo[0].EnCallForwardingType = CallForwardingType.enAll;
                                                    break;
                                                case "CFW-BUSY":
                                                    lineInfo[0].EnCallForwardingType = CallForwardingType.enOnBusy;
                                                    break;
                                                default:
                                                    lineInfo[0].EnCallForwardingType = CallForwardingType.enOnNoReply;
                                                    break;
                                            }
                                            // Same number extraction as the CFW_STATUS reply: the
                                            // text after the first colon, or the whole field when
                                            // it has none.
                                            string[] SIPNumberSeperated = lineStateStrs[2].Split(':');
                                            if (SIPNumberSeperated.Count() >= 2)
                                                lineInfo[0].CallForwardingNumber = SIPNumberSeperated[1];
                                            else
                                                lineInfo[0].CallForwardingNumber = SIPNumberSeperated[0];

                                            lineInfo[0].CallForwardingNotification = true;
                                            bUpdated = true;
                                            break;
                                        // Deactivation clears type and number and raises
                                        // CallForwardingNotification, just as activation does.
                                        case "CALL_FORWARD_DEACTIVATION":
                                            lineInfo[0].CallForwardingNotification = true;
                                            lineInfo[0].EnCallForwardingType = CallForwardingType.enNone;
                                            lineInfo[0].CallForwardingNumber = "";
                                            bUpdated = true;
                                            break;
                                        default:
                                            break;
                                    }
                                    
                                }
                                else
                                {
                                    return bUpdated;
                                }

                                break;
                            case "ERROR":
                                bUpdated = false;

                                if (!string.IsNullOrEmpty(sPV))
                                {
                                    // Only the last ';' field names the error, so
                                    // "X;ERROR_CALL_ACTIVE" and "ERROR_CALL_ACTIVE" are handled
                                    // alike.
                                    string[] lineStateStrs = sPV.Split(';');
                                    int count = lineStateStrs.Count();
                                    if (count < 1)
                                    {
                                        return bUpdated;
                                    }

                                    switch (lineStateStrs[count - 1])
                                    {
                                        case "ERROR_FORWARD_ACTIVE_OR_INITIATED":
                                            lineInfo[0].CallForwardingNotification = true;
                                            // The text stored comes from the shared resource
                                            // strings, not from the endpoint message.
                                            lineInfo[0].CallForwardingErrorMsg = CommonResources.Properties.Resources.sResMsgCallFrwrdActive;
                                            bUpdated = true;
                                            break;
                                        case "ERROR_CALL_ACTIVE":
                                            lineInfo[0].CallForwardingNotification = true;
                                            lineInfo[0].CallForwardingErrorMsg = CommonResources.Properties.Resources.sResMsgCallFrwrdBlocked;
                                            bUpdated = true;
                                            break;
                                        default:
                                            bUpdated = false;
                                            break;
                                    }
                                }
                                else
                                {
                                    return bUpdated;
                                }
                                break;
                            case "REG_FAILED":
                                // Registration results set the status directly, without EnumEx,
                                // and ask the caller to refresh the connection indicator.
                                lineInfo[0].EnLineRegistryStatus = LineRegistryStatus.enNotRegistered;
                                bUpdateConnectionIndicator = true;
                                bUpdated = true;
                                break;
                            case "REG_SUCCEED":
                                lineInfo[0].EnLineRegistryStatus = LineRegistryStatus.enRegistered;
                                bUpdateConnectionIndicator = true;
                                bUpdated = true;
                                break;
                            default:
                                return bUpdated;
                        }
                        break;
                    case "ERROR":
                        // Only the ERR_INFO parameter, in any case, is stored; other ERROR
                        // parameters are ignored.
                        if (String.Compare(sPN, "ERR_INFO", true) != 0)
                            return bUpdated;

                        StringBuilder sBld = new StringBuilder();
                        sBld.Append("ERROR: received: ");
                        sBld.Append(sPV);
                        // Overwrites any earlier comment with the prefixed first value token, for
                        // example "ERROR: received: TIMEOUT".
                        lineInfo[0].Comments = sBld.ToString();
                        bUpdated = true;
                        break;
                    case "SETTINGS":
                        if (String.Compare(sPN, "DISPLAY_NAME", true) != 0)
                            return bUpdated;

                        // Takes only the first value token, so a display name containing spaces
                        // keeps just its first word.
                        lineInfo[0].RegisteredName = sPV; 
                        bUpdated = true;

                        lineInfo[0].IsRegnameUnknown = false;
                        break;
                    case "KEY":
                        switch (sPN)
                        {
                            // Records whether the last key echoed was redial or call on the first
                            // party; neither case sets bUpdated.
                            case "KEY_REDIAL":
                                lineInfo[0].LstLineParties[0].IsRedialed = true;
                                break;
                            case "KEY_CALL":
                                lineInfo[0].LstLineParties[0].IsRedialed = false;
                                break;
                        }
                        break;
                    default:
                        return bUpdated;
                }
            }

            // Reached after a handled case, and its value is whatever that case set.
            return bUpdated;
        }
        /// <summary>
        /// Maps fixed token positions to named fields. With EPN the layout is EP EPT EPN BN PN
        /// [PV]; without it the layout is EP EPT BN PN [PV]. PV is only the single token at the
        /// value position and stays empty when absent. The caller must already have checked the
        /// minimum length, since indexes 4 or 3 are read unconditionally.
        /// </summary>
        private static void getTokenStructures(string[] sTokens, bool isEPN, out string EP, out string EPT, out string EPN, out string BN, out string PN, out string PV)
        {
            EP = sTokens[0];
            PV = "";

            if (isEPN)
            {
                EPT = sTokens[1];
                EPN = sTokens[2];
                BN = sTokens[3];
                PN = sTokens[4];

                if (sTokens.Length > 5)
                {
                    PV = sTokens[5];
                }

                return;
            }

            EPT = EPN = sTokens[1]; // using same eptnovalue, as id EPN is missing

            BN = sTokens[2];

            PN = sTokens[3];

            if (sTokens.Length > 4)
            {
                PV = sTokens[4];
            }
        }
        /// <summary>
        /// Turns one party status string "STATE:party:active:hold" into its fields; "sip:" is
        /// stripped first, then the string is split on ':'. Which later fields are read depends on
        /// the state: dialing states read field 1 as dialed digits and other states read it as the
        /// call party. Active, hold, conference and transfer states read field 2 as active
        /// duration, and only hold states read field 3.
        /// </summary>
        private static bool parseLinePartyStates(int iPartyLine, string sStatus, out LinePartyState enLineParty, out string sCallParty
            , out int iLinePartyActiveDuration, out int iLinePartyHoldDuration, out long iLinePartyDigit)
        {
            //If not Idle, then is has a number
            //for hold stage, hold duration is used to display what is already happened
            enLineParty = LinePartyState.enNOTINITIALIZED;
            sCallParty = "";
            iLinePartyActiveDuration = 0;
            iLinePartyHoldDuration = 0;
            // -1 marks "no digits". It survives only when field 1 is absent or empty, or the state
            // is not a dialing state.
            iLinePartyDigit = -1;

            string tmpStatus = sStatus;
            // Every "sip:" occurrence is removed, so "HOLD:sip:100:35:12" becomes "HOLD:100:35:12"
            // and the party number lands in field 1.
            sStatus = sStatus.Replace("sip:", ""); //remove sip: as it will diplay it in dialer

            string[] sTokens = sStatus.Split(':');
            int count = sTokens.Count();

            try
            {
                if (count > 0)
                    enLineParty = (LinePartyState)EnumEx.GetValueFromDescription<LinePartyState>(sTokens[0]);

                // A CFW party state is reported to callers as IDLE.
                if (enLineParty == LinePartyState.enCFW)
                {
                    enLineParty = LinePartyState.enIDLE;
                }

                if (count > 1)
                {
                    if ((enLineParty == LinePartyState.enDIALING) ||
                        (enLineParty == LinePartyState.enBLIND_TRANSFERRING_DIALING) ||
                        (enLineParty == LinePartyState.enTRANSFERRING_DIALING))
                    {
                        // long.TryParse writes 0 on failure, so "DIALING:12" gives 12 but
                        // "DIALING:12a" gives 0 rather than -1.
                        if (!string.IsNullOrEmpty(sTokens[1]))
                            long.TryParse(sTokens[1], out iLinePartyDigit);
                    }
                    else
                    {
                        // The call party is the second field. For "ACTIVE:sip:100:35:0" it is
                        // "100".
                        sCallParty = sTokens[1];
                    }
                }

                if (count > 2)
                {
                    // Listed states take field 2 as active duration via Convert.ToInt32, which
                    // throws on text such as "1m". The catch then forces IDLE, while the call
                    // party already set is kept.
                    if ((enLineParty == LinePartyState.enACTIVE) ||
                        (enLineParty == LinePartyState.enHOLD) ||
                        (enLineParty == LinePartyState.enCONFERENCE) ||
                        (enLineParty == LinePartyState.enCONFERENCE_HOLD) ||
                        (enLineParty == LinePartyState.enTRANSFER_HOLD) ||
                        (enLineParty == LinePartyState.enTRANSFER_ACTIVE) ||
                        (enLineParty == LinePartyState.enTRANSFERRING_ACTIVE) ||
                        (enLineParty == LinePartyState.enTRANSFERRING_HOLD) ||
                        (enLineParty == LinePartyState.enBLIND_TRANSFER_HOLD))
                    {
                        if (!string.IsNullOrEmpty(sTokens[2]))
                            iLinePartyActiveDuration = Convert.ToInt32(sTokens[2]);
                    }
                }

                if (count > 3)
                {
                    // Only hold-type states read field 3, so "HOLD:100:35:12" gives hold 12 while
                    // ACTIVE ignores it. BLIND_TRANSFER_HOLD reads an active duration and no hold
                    // duration.
                    if ((enLineParty == LinePartyState.enHOLD) || (enLineParty == LinePartyState.enTRANSFERRING_HOLD)
                        || (enLineParty == LinePartyState.enTRANSFER_HOLD) || (enLineParty == LinePartyState.enCONFERENCE_HOLD))
                    {
                        if (!string.IsNullOrEmpty(sTokens[3]))
                            iLinePartyHoldDuration = Convert.ToInt32(sTokens[3]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Fields parsed before the failure keep their values, and the exception is only
                // written to the console.
                enLineParty = LinePartyState.enIDLE;//exception here should be wrong format
                System.Console.WriteLine(ex);
            }

            // Success depends only on the split producing a field; the parsed values themselves
            // are not checked here.
            return count > 0 ? true : false;
        }
        private static string ParseCallParty(string callPartySStatus)
        {
            return callPartySStatus.Split(new char[] { ':' }, 2)[1];
        }
        /// <summary>
        /// Formats a caller-ID value of the form date time number [name...] as "name"
        /// &lt;number&gt;; values that do not match keep their original text.
        /// </summary>
        private static string ParseCallerID(string PV)
        {
            //date time number "name" (extra)
            //should be returned as: "name" <number>
            string[] callerArray = PV.Split(' ');
            // Fewer than three space-separated words cannot hold date, time and number, so the
            // text is returned unchanged.
            if (callerArray.Count() > 2)
            {
                //First string is M/d P.M.
                //Second string is h:m P.M.
                //Third string is M/d P.M. Could be date or Number
                if (Regex.IsMatch(callerArray[0], @"\d\d?/\d\d?") &&
                    Regex.IsMatch(callerArray[1], @"\d\d?:\d\d?") &&
                    Regex.IsMatch(callerArray[2], @"\d+"))
                {
                    // The patterns are not anchored, so they only require a date-like, a time-like
                    // and a digit substring in the first three words. With exactly three words the
                    // number alone is returned.
                    if (callerArray.Count() > 3)
                    {
                        string strNameSection = callerArray[3];
                        for (int i = 4; i < callerArray.Count(); i++)
                        {
                            strNameSection += " ";
                            strNameSection += callerArray[i];
                        }
                        // For "3/14 10:05 5551234 AB CD" the name words are rejoined as AB CD and
                        // the result is "AB CD" <5551234>.
                        strNameSection = "\"" + strNameSection + "\"" + " <" + callerArray[2] + ">";
                        return strNameSection;
                    }
                    else
                        return callerArray[2];
                }
                else
                    return PV;
            }
            else
                return PV;
        }
    }
}
