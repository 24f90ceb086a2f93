using System.Collections.Generic;
using System.Linq;
using WindowsDialer.Utils;

namespace WindowsDialer.ShareModel
{
    /// <summary>
    /// A line of the box with its parties and what the box has told of it: registration, name,
    /// call forwarding and do-not-disturb. Each Is...Unknown flag stays true until the box has
    /// answered the inquiry for it, so the dialer knows what to ask next.
    /// </summary>
    public class Line
    {
        public int ID { get; set; }
        public List<LineParty> LstLineParties { get; } = new List<LineParty>();

        public LineRegistryStatus EnLineRegistryStatus { get; set; } = LineRegistryStatus.enNoProxyDefined;
        public string RegisteredName { get; set; } = string.Empty;
        public string Comments { get; set; } = string.Empty;

        public CallForwardingType EnCallForwardingType { get; set; }
        public string CallForwardingNumber { get; set; } = string.Empty;
        public bool CallForwardingNotification { get; set; }
        public string CallForwardingErrorMsg { get; set; } = string.Empty;

        public DNDStatus DndStatus { get; set; }

        // VoIP inquiries
        public bool IsRegststusUnknown { get; set; } = true;
        public bool IsRegnameUnknown { get; set; } = true;
        public bool IsActivePartiesUnknown { get; set; } = true;
        public bool IsCallForwardStatusUnknown { get; set; } = true;

        // Landline inquiries
        public bool IsHookStatusUnknown { get; set; } = true;
        public bool IsHookDurationUnknown { get; set; } = true;
        public bool IsDirectionUnknown { get; set; } = true;
        public bool IsDigitsDialedSinceOffHookUnknown { get; set; } = true;
        public bool IsCallerIDUnknown { get; set; } = true;

        /// <summary>
        /// Adds a party numbered after the last one.
        /// </summary>
        public void AddNewLineParty()
        {
            LstLineParties.Add(new LineParty { ID = LstLineParties.Count + 1 });
        }

        /// <summary>
        /// True when no party is in a call or off hook.
        /// </summary>
        public bool IsLineIdleState()
        {
            return LstLineParties.All(party => IsPartyIdle(party.EnLinePartyState));
        }

        /// <summary>
        /// True when a party has dial tone or is dialing, for a call or for a transfer; its ID is
        /// given back, else -1.
        /// </summary>
        public bool IsLineOffHookState(out int iLinePartyId)
        {
            LineParty party = LstLineParties.FirstOrDefault(p => IsPartyOffHook(p.EnLinePartyState));
            iLinePartyId = party == null ? -1 : party.ID;
            return party != null;
        }

        /// <summary>
        /// True when a party is in a call: ringing either way, busy, talking, held, in conference
        /// or being transferred.
        /// </summary>
        public bool IsLineInActiveState()
        {
            return LstLineParties.Any(p => !IsPartyIdle(p.EnLinePartyState) && !IsPartyOffHook(p.EnLinePartyState));
        }

        private static bool IsPartyIdle(LinePartyState state)
        {
            return state == LinePartyState.enIDLE || state == LinePartyState.enNOTINITIALIZED || state == LinePartyState.enCFW;
        }

        private static bool IsPartyOffHook(LinePartyState state)
        {
            return state == LinePartyState.enDIAL_TONE ||
                   state == LinePartyState.enDIALING ||
                   state == LinePartyState.enTRANSFERRING_DIAL_TONE ||
                   state == LinePartyState.enTRANSFERRING_DIALING ||
                   state == LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE ||
                   state == LinePartyState.enBLIND_TRANSFERRING_DIALING;
        }
    }
}
