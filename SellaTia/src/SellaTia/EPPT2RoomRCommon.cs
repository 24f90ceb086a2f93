/*
 * Builds a fixed table that pairs each key of two unsigned 16-bit numbers with a pair of EDataType
 * members, and stores it in the field _EndpointMapping. InitEndpointMapping empties that field and
 * then adds the 238 rows below in one straight pass, with no input, branches or loops, so its
 * result is the same on every call. Keys are grouped by their first number, which runs from 1 to
 * 98 with one last group at 10000. Within a group the second number counts up from 0, sometimes
 * passing over values. Nothing in this method reads the table back.
 */
using System;

using Slf;
using Common;
using static RmrProtocol_V10.Constants;

namespace SellaTia
{
    public partial class EPPT2RoomRCommon
    {
        #region Other items to support layout of bindings

        /// <summary>
        /// Needs _EndpointMapping to already hold a collection object, since the first step calls
        /// Clear on it and a null field would throw there. After the call, the field holds exactly
        /// the rows written here. The rows are written in ascending order of the first number and,
        /// within it, of the second. Keeping a new row in its place makes it easy to check a group
        /// by eye, for example to see which second numbers a group has.
        /// </summary>
        internal void InitEndpointMapping()
        {
            // Emptying first means a repeated call starts from nothing. The Adds below therefore
            // never meet a key left over from an earlier call, and no row from before survives
            // unless it is written again here.
            _EndpointMapping.Clear();
            // Each key is a new Tuple, but Tuple compares its items for Equals and GetHashCode. A
            // lookup built later as new Tuple<ushort, ushort>(1, 0) therefore matches this row
            // even though it is a different object. Group 1 has 13 rows, 0 to 12, all with eDT_IRQ
            // as the first item. The second item is eDT_Null at 0, 1, 2, 5 and 11.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Null));
            // Rows 3, 4 and 6 each carry a second item found nowhere else in this group:
            // eDT_InputErrorAlarm, eDT_CommTimeout and eDT_MessageID. Looking up (1, 4), for
            // example, yields (eDT_IRQ, eDT_CommTimeout).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_InputErrorAlarm));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_CommTimeout));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_MessageID));
            // Second numbers 7 through 10 form a run of four eDT_Enable rows. Group 24 repeats the
            // same run at the same second numbers.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 11), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_Null));
            // The group ends at 12 with eDT_DestOnline, the same second item that closes group 24
            // at 12.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(1, 12), new Tuple<EDataType, EDataType>(EDataType.eDT_IRQ, EDataType.eDT_DestOnline));
            // Group 3 has ten rows, 0 to 9, with eDT_EP2RR as the first item on all but one row.
            // The second item is eDT_Null except at 2 and 5.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            // This is the one row of group 3 whose first item is not eDT_EP2RR. It uses
            // eDT_RTSARR2U, the first item of group 95, paired with eDT_InterlockOut. A change
            // that assumes every group-3 row has eDT_EP2RR would not hold for (3, 2).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_InterlockOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_InputErrorAlarm));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(3, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_EP2RR, EDataType.eDT_Null));
            // Groups 4, 5 and 6 each have just two rows, 0 and 1, with eDT_Null as the second
            // item. Their first items are eDT_RR2EP, eDT_Event and eDT_Trigger.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(4, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_RR2EP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(4, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_RR2EP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(5, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Event, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(5, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Event, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(6, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Trigger, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(6, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Trigger, EDataType.eDT_Null));
            // Group 7 has eleven rows, 0 to 10, all with eDT_EventLED. The second items run as
            // follows: eDT_Null at 0 and 1; eDT_Enable from 2 to 5; then eDT_State_Blink,
            // eDT_State_Steady, eDT_State_Off and eDT_State_IncompleteEntries at 6 to 9; and
            // eDT_Null again at 10.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_State_Blink));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_State_Steady));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_State_Off));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_State_IncompleteEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(7, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_EventLED, EDataType.eDT_Null));
            // Group 8 repeats group 7's second items row for row, with eDT_KeyPlusET as the first
            // item. Both (7, 6) and (8, 6), for example, give eDT_State_Blink as the second item.
            // The two groups are written out separately, so editing one leaves the other as it is.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_State_Blink));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_State_Steady));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_State_Off));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_State_IncompleteEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(8, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_KeyPlusET, EDataType.eDT_Null));
            // Group 9 is the largest group, with 37 rows: 0 to 18 and 20 to 37, all with eDT_LCR.
            // Unlike groups 7 and 8, eDT_State_Off and eDT_State_IncompleteEntries sit at 2 and 3
            // here. They are followed by fifteen eDT_Enable rows from 4 to 18.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_State_Off));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_State_IncompleteEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 11), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 12), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 13), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 14), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 15), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 16), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 17), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 18), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_Enable));
            // There is no row for second number 19. A lookup of (9, 19) finds nothing in this
            // table, while (9, 20) yields (eDT_LCR, eDT_ControllerEventLogOut). That second item
            // repeats on all eighteen rows from 20 to 37.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 20), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 21), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 22), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 23), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 24), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 25), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 26), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 27), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 28), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 29), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 30), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 31), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 32), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 33), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 34), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 35), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 36), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(9, 37), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR, EDataType.eDT_ControllerEventLogOut));
            // Group 10 has two rows, 0 and 1, with eDT_LCR_ET as the first item and eDT_Null as
            // the second.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(10, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR_ET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(10, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_LCR_ET, EDataType.eDT_Null));
            // Group 13 has twenty rows, 0 to 19, all with eDT_RPM. Single rows carry
            // eDT_InputErrorAlarm at 2, eDT_AudibleControl at 7 and eDT_MessageID at 14. Rows 10
            // to 13 carry eDT_Enable, and the other rows up to 9 carry eDT_Null.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_InputErrorAlarm));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_AudibleControl));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 11), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 12), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 13), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 14), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_MessageID));
            // From 15 to 19 the second item is eDT_RPM as well, so each of these five keys yields
            // the pair (eDT_RPM, eDT_RPM). This is the only group besides group 24 where both
            // items of a row name the same member.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 15), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_RPM));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 16), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_RPM));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 17), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_RPM));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 18), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_RPM));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(13, 19), new Tuple<EDataType, EDataType>(EDataType.eDT_RPM, EDataType.eDT_RPM));
            // Groups 14 and 15 each have rows 0 and 1, with eDT_SchedEvent and eDT_GPI as first
            // items and eDT_Null as the second.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(14, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_SchedEvent, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(14, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_SchedEvent, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(15, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_GPI, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(15, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_GPI, EDataType.eDT_Null));
            // Group 16 has rows 0, 2 and 3, with no row for 1, and uses eDT_HORN. Groups 18 and 19
            // use eDT_Horn. C# names are case-sensitive, so these are two separate members, and a
            // search for one spelling does not find rows with the other.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(16, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_HORN, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(16, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_HORN, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(16, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_HORN, EDataType.eDT_Null));
            // Group 18 has rows 0 and 1. Group 19 has only row 0. All three rows pair eDT_Horn
            // with eDT_Null.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(18, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Horn, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(18, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Horn, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(19, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Horn, EDataType.eDT_Null));
            // Group 20 has seven rows, 0 to 6, every one (eDT_INET, eDT_Null).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(20, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_INET, EDataType.eDT_Null));
            // Group 21 has rows 0 and 1 with eDT_Sounder. That member comes back as the first item
            // on the even rows of groups 31 and 32.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(21, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Sounder, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(21, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Sounder, EDataType.eDT_Null));
            // Group 23 has only row 0, and it is the only row in the table whose first item is
            // eDT_Null. Its key (23, 0) therefore yields eDT_Null in both items.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(23, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Null, EDataType.eDT_Null));
            // Group 24 has rows 0, 1 and 4 to 12, eleven in all, with no rows for 2 or 3. Every
            // row has a second item other than eDT_Null. From 4 to 12 the second items match group
            // 1, except at 5 and 11, where group 1 has eDT_Null and this group has eDT_SD.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_SD));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_SD));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_CommTimeout));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_SD));
            // (24, 6) yields (eDT_SD, eDT_MessageID). It is the same second item group 1 has at 6.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_MessageID));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_Enable));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 11), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_SD));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(24, 12), new Tuple<EDataType, EDataType>(EDataType.eDT_SD, EDataType.eDT_DestOnline));
            // Groups 25 and 26 each have rows 0 and 1, with eDT_GATE and eDT_IO8_Point as first
            // items and eDT_Null as the second.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(25, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_GATE, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(25, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_GATE, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(26, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_IO8_Point, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(26, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_IO8_Point, EDataType.eDT_Null));
            // Group 27 has six rows, 0 to 5, every one (eDT_Door, eDT_Null).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(27, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Door, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(27, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Door, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(27, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_Door, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(27, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_Door, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(27, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_Door, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(27, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_Door, EDataType.eDT_Null));
            // Group 28 has ten rows, 0 to 9, with eDT_VAV as the first item on all but row 8. Row
            // 4 carries eDT_MessageID; the other eDT_VAV rows carry eDT_Null.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_MessageID));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            // (28, 8) is the one row of group 28 with a different first item: eDT_Governing, the
            // member used throughout group 33. Its second item, eDT_InputError_Governing, appears
            // on no other row.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_InputError_Governing));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(28, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_VAV, EDataType.eDT_Null));
            // Groups 29 and 30 each have five rows, 0 to 4, with eDT_AO and eDT_UCOL as first
            // items and eDT_Null as the second.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(29, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_AO, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(29, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_AO, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(29, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_AO, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(29, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_AO, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(29, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_AO, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(30, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_UCOL, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(30, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_UCOL, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(30, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_UCOL, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(30, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_UCOL, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(30, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_UCOL, EDataType.eDT_Null));
            // Groups 31 and 32 share one four-row layout. Even second numbers take eDT_Sounder and
            // odd ones take eDT_JP, so (31, 2) gives eDT_Sounder and (32, 3) gives eDT_JP. All
            // eight rows have eDT_Null as the second item.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(31, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Sounder, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(31, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(31, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_Sounder, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(31, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(32, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Sounder, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(32, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(32, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_Sounder, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(32, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            // Group 33 has thirteen rows, 0 to 12, every one (eDT_Governing, eDT_Null).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 11), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(33, 12), new Tuple<EDataType, EDataType>(EDataType.eDT_Governing, EDataType.eDT_Null));
            // Group 34 has seven rows, 0 to 6, every one (eDT_Damper, eDT_Null).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(34, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_Damper, EDataType.eDT_Null));
            // Group 35 also has seven rows, 0 to 6, every one (eDT_JP, eDT_Null).
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 3), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 4), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(35, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_JP, EDataType.eDT_Null));
            // Group 95 has sixteen rows: 0, 1, 5 to 11 and 13 to 19. There are no rows for 2, 3, 4
            // or 12. Every row has eDT_RTSARR2U as the first item. Rows 5 to 8 and 10 carry
            // distinct second items, and rows 15 and 17 repeat eDT_CommandEntries from row 6.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_LCRsetAudibleMode));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_CommandEntries));
            // Rows 7 and 8 use eDT_IncompleteEntries. This is a different name from
            // eDT_State_IncompleteEntries in groups 7, 8 and 9, so the two do not stand in for
            // each other.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_IncompleteEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_IncompleteEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            // The second item here, eDT_EN50131_LCR, is the member that group 97 uses as its first
            // item.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_EN50131_LCR));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 11), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 13), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 14), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            // Rows 15 and 17 carry eDT_CommandEntries. Rows 13, 14, 16, 18 and 19 carry eDT_Null.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 15), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_CommandEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 16), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 17), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_CommandEntries));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 18), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(95, 19), new Tuple<EDataType, EDataType>(EDataType.eDT_RTSARR2U, EDataType.eDT_Null));
            // Group 96 has nine rows: 0, 1, 2 and 5 to 10, with no rows for 3 or 4. The first item
            // is eDT_EN50131_Point on all but row 6. Row 8 carries eDT_EN50131_AlarmTimerReset and
            // row 10 carries eDT_ConfirmedAlarmOut; the other rows carry eDT_Null.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 5), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_Null));
            // (96, 6) is the one row of group 96 with a different first item, eDT_ConnectAlarmOut,
            // and it pairs it with eDT_Null.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 6), new Tuple<EDataType, EDataType>(EDataType.eDT_ConnectAlarmOut, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 7), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 8), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_EN50131_AlarmTimerReset));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 9), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(96, 10), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_Point, EDataType.eDT_ConfirmedAlarmOut));
            // Groups 97 and 98 each have rows 0 and 1, with eDT_EN50131_LCR and eDT_AAC as first
            // items and eDT_Null as the second.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(97, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_LCR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(97, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_EN50131_LCR, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(98, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_AAC, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(98, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_AAC, EDataType.eDT_Null));
            // Group 10000 has three rows, 0 to 2, every one (eDT_ANN, eDT_Null). The constant
            // 10000 converts to ushort implicitly because it is below 65535. A literal above that
            // limit would not compile in this key type.
            _EndpointMapping.Add(new Tuple<ushort, ushort>(10000, 0), new Tuple<EDataType, EDataType>(EDataType.eDT_ANN, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(10000, 1), new Tuple<EDataType, EDataType>(EDataType.eDT_ANN, EDataType.eDT_Null));
            _EndpointMapping.Add(new Tuple<ushort, ushort>(10000, 2), new Tuple<EDataType, EDataType>(EDataType.eDT_ANN, EDataType.eDT_Null));
        }

        #endregion
    }
}
