/*
 * Builds a fixed lookup table in the _EndpointMapping field, where each row keys a pair of UInt16
 * numbers to a pair of Constants.EDataType values. InitEndpointMapping takes no input and reads no
 * other state. It empties the field, then adds every row in one straight pass, so when it returns
 * the field holds exactly this table. The field must already refer to a live collection before the
 * call, because the first step calls Clear on it. Rows are grouped by the key's first number;
 * within a group Item1 is usually shared and Item2 varies with the second number.
 */
using System;
using System.IO.Compression;


using RmrProtocol_V10;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Runs as one Clear followed by a flat series of Add calls, with no branches, loops or
        /// lookups, so its result never depends on an argument or on what the field held before.
        /// Because it starts with Clear, a second call rebuilds the same table instead of placing a
        /// second copy on top of the first. It is internal, so only code in the same assembly can
        /// call it.
        /// </summary>
        internal void InitEndpointMapping()
        {
            // Emptying the field first makes the table equal to exactly the rows below after every
            // call. Without this step, a repeat call would add keys that are already present. If
            // the collection rejects repeated keys, that would fail on the first row, (1,0).
            _EndpointMapping.Clear();

            // Keys are built as Tuple objects, whose Equals and GetHashCode compare both
            // components by value. A caller that later builds its own new Tuple<UInt16, UInt16>(1,
            // 0) therefore matches this row, even though it is a different object. The integer
            // literals convert to UInt16 implicitly because each is a constant between 0 and
            // 65535; a literal outside that range would not compile here. The first component
            // picks the group and the second picks the row within it.
            Tuple<UInt16, UInt16> key = new Tuple<UInt16, UInt16>(1, 0);
            // Each value pairs two Constants.EDataType members in a fixed order. Item1 is the type
            // shared by most rows of a group, and Item2 is the type for the particular second
            // number. Both slots have the same enum type, so the compiler cannot catch the two
            // being written the wrong way round.
            Tuple<Constants.EDataType, Constants.EDataType> val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtString);
            // The locals key and val are reassigned right after this call. That does not change
            // the row just added, because each assignment creates a new Tuple object and the
            // stored row keeps its own references. Tuples are immutable, so no stored key or value
            // can be edited in place through these locals.
            _EndpointMapping.Add(key, val);
            // Group 1 runs from second number 0 through 12 with no gaps, and every row has gtInt
            // as Item1. Item2 is gtString for 0, 1, 2, 5 and 11; gtInt32Array for 3; gtStringArray
            // for 4; gtUShortList for 6; gtKeyValuePair for 7 to 10; and gtIntArray for 12. For
            // example, a lookup of (1,6) gives (gtInt, gtUShortList), and (1,13) finds no row.
            key = new Tuple<UInt16, UInt16>(1, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(1, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (1,3) and (1,4) are the first rows of group 1 whose Item2 is not gtString; they
            // carry gtInt32Array and gtStringArray. gtInt32Array also appears at (38,3) in the
            // same position, and at (13,2) and (3,5) in other positions.
            key = new Tuple<UInt16, UInt16>(1, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtInt32Array);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(1, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtStringArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(1, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (1,6) is the only gtUShortList row in group 1. The same Item2 appears at (24,6) and
            // (38,6) under the same second number, and at (13,14) and (28,4) under other numbers.
            key = new Tuple<UInt16, UInt16>(1, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtUShortList);
            _EndpointMapping.Add(key, val);
            // Rows (1,7) to (1,10) are four consecutive keys with the same value pair, (gtInt,
            // gtKeyValuePair). The same run of four gtKeyValuePair rows at second numbers 7 to 10
            // recurs in groups 24 and 38. Each row is written out separately, so changing one
            // group leaves the others as they are.
            key = new Tuple<UInt16, UInt16>(1, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(1, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(1, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(1, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            // (1,11) returns to gtString after the gtKeyValuePair run. Group 1 therefore has
            // gtString at 0, 1, 2, 5 and 11, which is five of its thirteen rows.
            key = new Tuple<UInt16, UInt16>(1, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (1,12) is the last row of group 1 and the only one in it that pairs gtInt with
            // gtIntArray. gtIntArray here and gtInt32Array at (1,3) are different enum members, so
            // the two rows resolve to different Item2 values.
            key = new Tuple<UInt16, UInt16>(1, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtInt, Constants.EDataType.gtIntArray);
            _EndpointMapping.Add(key, val);
            // Group 2 has three rows, 0 to 2, all with gtUInt32 as Item1. (2,0) and (2,1) take
            // gtString, and (2,2) takes gtIntArray. A key such as (2,3) has no row. Tuple equality
            // needs both components to match exactly, so a lookup for it cannot fall back to a
            // neighbouring row.
            key = new Tuple<UInt16, UInt16>(2, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt32, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(2, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt32, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(2, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt32, Constants.EDataType.gtIntArray);
            _EndpointMapping.Add(key, val);
            // Group 3 covers second numbers 0 to 9 without gaps. Nine of its ten rows use gtUInt16
            // as Item1. Their Item2 is gtString, except at (3,5), which takes gtInt32Array.
            key = new Tuple<UInt16, UInt16>(3, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (3,2) breaks the group's pattern in both slots. Its Item1 is gtSourceLogToCommon
            // instead of gtUInt16, and its Item2 is gtUShortValue, which no other row uses. Code
            // that expects every group-3 key to share one Item1 would get a different answer for
            // this row. gtSourceLogToCommon is also the Item1 of every row in group 107.
            key = new Tuple<UInt16, UInt16>(3, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtUShortValue);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtInt32Array);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(3, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt16, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Groups 4, 5 and 6 each hold only the two rows 0 and 1, and each pairs its own scalar
            // Item1 with gtString. Group 4 uses gtUShort. Within each of these groups the two rows
            // carry identical values and differ only in the key's second number.
            key = new Tuple<UInt16, UInt16>(4, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShort, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(4, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShort, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 5's Item1, gtULong, is a different enum member from gtUInt64 in group 7. The
            // two groups therefore never hold the same value pair, even though rows 0 and 1 of
            // both end in gtString.
            key = new Tuple<UInt16, UInt16>(5, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtULong, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(5, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtULong, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 6 is the last of the three consecutive two-row scalar groups, and its rows use
            // gtUInt8. The same two-row shape, with (N,0) and (N,1) holding identical values,
            // recurs in groups 10, 14, 15, 18, 19, 21, 25, 36, 37, 109 and 110.
            key = new Tuple<UInt16, UInt16>(6, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt8, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(6, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt8, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 7 spans 0 to 10 with gtUInt64 as Item1 throughout. Item2 is gtString at 0 and
            // 1, gtKeyValuePair at 2 to 5, gtIntArrayPair at 6, gtIUShortArray at 7,
            // gtIntArrayList at 8, gt2dIUShortArray at 9, and gtString again at 10. Group 8
            // repeats this Item2 sequence exactly for the same second numbers and changes only
            // Item1.
            key = new Tuple<UInt16, UInt16>(7, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // The four rows from (7,2) to (7,5) share the pair (gtUInt64, gtKeyValuePair). Their
            // keys differ only in the second number, so each still needs its own Add for a lookup
            // of that key to find a row.
            key = new Tuple<UInt16, UInt16>(7, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtIntArrayPair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtIUShortArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtIntArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(7, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gt2dIUShortArray);
            _EndpointMapping.Add(key, val);
            // (7,10) closes group 7 and returns to gtString. The group's first two rows and its
            // last row therefore share the value pair (gtUInt64, gtString). A key of (7,11) finds
            // nothing.
            key = new Tuple<UInt16, UInt16>(7, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUInt64, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 8 mirrors group 7 row for row. For every second number from 0 to 10, its Item2
            // equals the Item2 of the group-7 row with the same second number. For example, (8,6)
            // and (7,6) both carry gtIntArrayPair, while their Item1 values are gtUShortArray and
            // gtUInt64.
            key = new Tuple<UInt16, UInt16>(8, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 2);
            // (8,2) to (8,5) form the same four-row gtKeyValuePair run as (7,2) to (7,5), here
            // under gtUShortArray.
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            // As in group 7, rows (8,6) to (8,9) carry gtIntArrayPair, gtIUShortArray,
            // gtIntArrayList and gt2dIUShortArray in that order, and (8,10) closes the group with
            // gtString.
            key = new Tuple<UInt16, UInt16>(8, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtIntArrayPair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtIUShortArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtIntArrayList);
            _EndpointMapping.Add(key, val);
            // (8,9) puts gt2dIUShortArray as Item2 under a gtUShortArray Item1. The next group
            // uses gt2dUShortArray as Item1, which is a separate member, so rows of groups 8 and 9
            // never share an Item1.
            key = new Tuple<UInt16, UInt16>(8, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gt2dIUShortArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(8, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 9 is the largest group, with 37 rows that all have gt2dUShortArray as Item1.
            // Its second numbers run 0 to 18 and then 20 to 37. Number 19 is skipped, so a lookup
            // of (9,19) finds no row even though both of its neighbours exist. The rows fall into
            // four runs: gtString at 0 and 1, single rows at 2 and 3, gtKeyValuePair from 4 to 18,
            // and gt2dUShortArrayList from 20 to 37.
            key = new Tuple<UInt16, UInt16>(9, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (9,2) takes gtIntArrayList and (9,3) takes gt2dIUShortArray. Groups 7 and 8 use
            // these two Item2 members at second numbers 8 and 9. Here they sit at 2 and 3, so
            // positions do not line up across these groups.
            key = new Tuple<UInt16, UInt16>(9, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtIntArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dIUShortArray);
            _EndpointMapping.Add(key, val);
            // Rows (9,4) through (9,18) are fifteen identical value pairs, (gt2dUShortArray,
            // gtKeyValuePair); 18 minus 4 plus 1 gives 15 rows. Group 39 has the same run of
            // gtKeyValuePair from 4 to 18 under its own Item1.
            key = new Tuple<UInt16, UInt16>(9, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 13);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 14);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 15);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 16);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 17);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            // (9,18) is the last gtKeyValuePair row of group 9. The next row added jumps to second
            // number 20.
            key = new Tuple<UInt16, UInt16>(9, 18);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            // Rows (9,20) to (9,37) are eighteen rows that all carry gt2dUShortArrayList; 37 minus
            // 20 plus 1 gives 18. With the 2 gtString rows, 2 single rows and 15 gtKeyValuePair
            // rows before them, the group totals 2 + 2 + 15 + 18 = 37 rows. gt2dUShortArrayList
            // appears only in this group.
            key = new Tuple<UInt16, UInt16>(9, 20);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 21);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 22);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 23);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 24);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 25);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 26);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 27);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 28);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 29);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 30);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 31);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 32);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 33);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 34);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 35);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 36);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(9, 37);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArray, Constants.EDataType.gt2dUShortArrayList);
            _EndpointMapping.Add(key, val);
            // Group 10 follows the two-row shape and pairs gtIntList with gtString for both 0 and
            // 1. No rows exist with first number 11 or 12, so the next group added is 13. The
            // first numbers in this table are not contiguous.
            key = new Tuple<UInt16, UInt16>(10, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtIntList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(10, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtIntList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 13 spans 0 to 19 with no gaps, which makes twenty rows, and every Item1 is
            // gtKeyValuePairList. Item2 is gtString at 0, 1, 3 to 6, 8 and 9; gtInt32Array at 2;
            // gtUShortArrayEx at 7; gtKeyValuePair at 10 to 13; gtUShortList at 14; and
            // gtKeyValuePairList at 15 to 19.
            key = new Tuple<UInt16, UInt16>(13, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtInt32Array);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (13,7) is the only row in the table whose Item2 is gtUShortArrayEx. gtUShortArrayEx
            // and gtUShortArray are separate members, and gtUShortArray appears only as Item1, in
            // group 8.
            key = new Tuple<UInt16, UInt16>(13, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtUShortArrayEx);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Rows (13,10) to (13,13) are four gtKeyValuePair rows. The list member
            // gtKeyValuePairList takes over as Item2 only after the single gtUShortList row at
            // (13,14).
            key = new Tuple<UInt16, UInt16>(13, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 13);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 14);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtUShortList);
            _EndpointMapping.Add(key, val);
            // From (13,15) to (13,19), Item1 and Item2 are the same member, gtKeyValuePairList.
            // The only other rows with equal Item1 and Item2 are (23,0) with gtString, and the
            // four group-24 rows (24,0), (24,1), (24,5) and (24,11) with gtSourceLogFromCommon.
            key = new Tuple<UInt16, UInt16>(13, 15);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePairList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 16);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePairList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 17);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePairList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 18);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePairList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(13, 19);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtKeyValuePairList, Constants.EDataType.gtKeyValuePairList);
            _EndpointMapping.Add(key, val);
            // Groups 14 and 15 each have two identical rows at 0 and 1. Group 14 pairs
            // gtStringValue with gtString, and group 15 pairs gtStringList with gtString.
            key = new Tuple<UInt16, UInt16>(14, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtStringValue, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(14, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtStringValue, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(15, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtStringList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(15, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtStringList, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 16 has rows at 0, 2 and 3 but none at 1. A lookup of (16,1) therefore finds
            // nothing, even though (16,0) and (16,2) exist. All three rows share
            // (gtUShortArray3ArraysEx, gtString). No group 17 is added, so the next group is 18.
            key = new Tuple<UInt16, UInt16>(16, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3ArraysEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(16, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3ArraysEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(16, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3ArraysEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Groups 18 and 19 are built the same way: both use gtBitmap as Item1 and gtString as
            // Item2 for second numbers 0 and 1. Because the first key component differs, (18,0)
            // and (19,0) are separate rows that hold equal values, and editing one leaves the
            // other unchanged.
            key = new Tuple<UInt16, UInt16>(18, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtBitmap, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(18, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtBitmap, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(19, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtBitmap, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(19, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtBitmap, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 20 has seven rows, 0 through 6, all equal to (gtUShortArray3Arrays, gtString).
            // gtUShortArray3Arrays here and gtUShortArray3ArraysEx in group 16 are distinct
            // members, so groups 16 and 20 resolve to different Item1 values.
            key = new Tuple<UInt16, UInt16>(20, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(20, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(20, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(20, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(20, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(20, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(20, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShortArray3Arrays, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 21 uses gtZoneLog for rows 0 and 1. gtZoneLog also appears as Item1 at (31,0),
            // (31,2), (32,0) and (32,2), and those rows and these two are the only ones that carry
            // it. No group 22 is added.
            key = new Tuple<UInt16, UInt16>(21, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(21, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 23 holds a single row, (23,0), whose Item1 and Item2 are both gtString. Only
            // second number 0 is present, so (23,1) finds no row, unlike most groups, which start
            // with rows 0 and 1.
            key = new Tuple<UInt16, UInt16>(23, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtString, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 24 uses gtSourceLogFromCommon as Item1 for every row. It has rows at 0, 1 and
            // 4 through 12, skipping 2 and 3, which leaves eleven rows. Rows 0, 1, 5 and 11 repeat
            // gtSourceLogFromCommon as Item2, where groups 1 and 38 have gtString at those
            // positions.
            key = new Tuple<UInt16, UInt16>(24, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtSourceLogFromCommon);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtSourceLogFromCommon);
            _EndpointMapping.Add(key, val);
            // From (24,4) onward, group 24's Item2 values match groups 1 and 38 at the same second
            // numbers, except at 5 and 11. The matches are gtStringArray at 4, gtUShortList at 6,
            // gtKeyValuePair at 7 to 10 and gtIntArray at 12. For example, (24,6), (1,6) and
            // (38,6) all carry gtUShortList.
            key = new Tuple<UInt16, UInt16>(24, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtStringArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtSourceLogFromCommon);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtUShortList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            // (24,11) repeats gtSourceLogFromCommon in both slots, the fourth such row in group 24
            // after 0, 1 and 5. (24,12) then ends the group with gtIntArray, as groups 1 and 38
            // do.
            key = new Tuple<UInt16, UInt16>(24, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtSourceLogFromCommon);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(24, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogFromCommon, Constants.EDataType.gtIntArray);
            _EndpointMapping.Add(key, val);
            // Group 25 pairs gtUShort4Array with gtString for rows 0 and 1. gtUShort4Array appears
            // nowhere else in the table.
            key = new Tuple<UInt16, UInt16>(25, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShort4Array, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(25, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtUShort4Array, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 26 has three rows, 0 to 2, each (gtOutZoneLog, gtString). The table also uses
            // gtOutZoneLogToCommon, gtOutZoneLogFromCommon, gtOutZoneLogEx and
            // gtOutputZoneLogToCommon as separate members. As a result, the main Item1 of groups
            // 26, 28, 35, 38 and 108 differs in each case.
            key = new Tuple<UInt16, UInt16>(26, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(26, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(26, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 27 has six rows, 0 to 5, all (gtZoneLogFromCommon, gtString).
            key = new Tuple<UInt16, UInt16>(27, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(27, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(27, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(27, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(27, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(27, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 28 spans 0 to 9 with no gaps. Nine of its rows have gtOutZoneLogToCommon as
            // Item1, and their Item2 is gtString except at (28,4), which carries gtUShortList.
            key = new Tuple<UInt16, UInt16>(28, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtUShortList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (28,8) differs from the rest of group 28 in both slots. Its Item1 is
            // gtTransportZoneLogFromCommon, the Item1 of group 33, and its Item2 is
            // gtKeyValuePairLog, a member used only in this row. A lookup of (28,8) therefore
            // returns a pair unlike those of (28,7) and (28,9).
            key = new Tuple<UInt16, UInt16>(28, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtKeyValuePairLog);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(28, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Groups 29 and 30 each have five rows, 0 to 4, and gtString as every Item2. Group 29
            // uses gtWindowZoneLogFromCommon as Item1.
            key = new Tuple<UInt16, UInt16>(29, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(29, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(29, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(29, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(29, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 30 uses gtWindowZoneLogToCommon, a member distinct from group 29's
            // gtWindowZoneLogFromCommon. (29,k) and (30,k) therefore differ in Item1 for every k
            // from 0 to 4 while both end in gtString.
            key = new Tuple<UInt16, UInt16>(30, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(30, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(30, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(30, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(30, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtWindowZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Groups 31 and 32 choose Item1 by the key's second number. Even numbers 0 and 2 take
            // gtZoneLog, odd numbers 1 and 3 take gtOutZoneLogFromCommon, and every Item2 is
            // gtString. For example, (31,2) gives (gtZoneLog, gtString) and (31,3) gives
            // (gtOutZoneLogFromCommon, gtString).
            key = new Tuple<UInt16, UInt16>(31, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(31, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(31, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(31, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 32 repeats group 31 exactly. Both groups hold four rows with the same value at
            // each second number, so only the first key component tells them apart.
            key = new Tuple<UInt16, UInt16>(32, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(32, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(32, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtZoneLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(32, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 33 has thirteen rows, 0 to 12, and every one is (gtTransportZoneLogFromCommon,
            // gtString). Even though all values are equal, each key still needs its own row to be
            // found, because lookups match the exact key.
            key = new Tuple<UInt16, UInt16>(33, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(33, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtTransportZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Groups 34 and 35 each have seven rows, 0 to 6, with gtString as Item2. Group 34 uses
            // gtRingerZoneLogFromCommon as Item1.
            key = new Tuple<UInt16, UInt16>(34, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(34, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(34, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(34, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(34, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(34, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(34, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtRingerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 35's Item1, gtOutZoneLogFromCommon, also appears at the odd rows of groups 31
            // and 32 and at none of their even rows. Here it covers all seven rows, 0 to 6.
            key = new Tuple<UInt16, UInt16>(35, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(35, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(35, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(35, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(35, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(35, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(35, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Groups 36 and 37 each hold two gtString rows at 0 and 1. Item1 is
            // gtMultiPresentationZoneLogFromCommon for group 36 and
            // gtMultiPresentationZoneLogToCommon for group 37.
            key = new Tuple<UInt16, UInt16>(36, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMultiPresentationZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(36, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMultiPresentationZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(37, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMultiPresentationZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(37, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMultiPresentationZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 38 has thirteen rows, 0 to 12, all with gtOutZoneLogEx as Item1. Its Item2 at
            // each second number equals group 1's: gtString at 0, 1, 2, 5 and 11; gtInt32Array at
            // 3; gtStringArray at 4; gtUShortList at 6; gtKeyValuePair at 7 to 10; and gtIntArray
            // at 12. So (38,3) and (1,3) both end in gtInt32Array.
            key = new Tuple<UInt16, UInt16>(38, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtInt32Array);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtStringArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtUShortList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(38, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutZoneLogEx, Constants.EDataType.gtIntArray);
            _EndpointMapping.Add(key, val);
            // Group 39 has nineteen rows, 0 to 18, all with gtDataStreamerZoneLogFromCommon as
            // Item1. Item2 is gtString at 0 and 1, gtIntArrayList at 2, and gtKeyValuePair for the
            // fifteen rows 4 to 18. That matches group 9's layout at those second numbers.
            key = new Tuple<UInt16, UInt16>(39, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtIntArrayList);
            _EndpointMapping.Add(key, val);
            // (39,3) takes gtDataStreamerZoneLogToCommon as Item2 while its Item1 is
            // gtDataStreamerZoneLogFromCommon. These are distinct members, so this row does not
            // have equal Item1 and Item2. Group 9 has gt2dIUShortArray at the same second number.
            key = new Tuple<UInt16, UInt16>(39, 3);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtDataStreamerZoneLogToCommon);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 4);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 12);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 13);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 14);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 15);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 16);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 17);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(39, 18);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtDataStreamerZoneLogFromCommon, Constants.EDataType.gtKeyValuePair);
            _EndpointMapping.Add(key, val);
            // Groups 40 and 41 share one layout: rows at 0 and 1 with gtString, at 6 with
            // gtIntArrayPair, and at 7 with gtIUShortArray. Second numbers 2 to 5 have no rows.
            // Group 40 uses gtAudioSplitterLog as Item1. Pairing 6 with gtIntArrayPair and 7 with
            // gtIUShortArray matches groups 7 and 8.
            key = new Tuple<UInt16, UInt16>(40, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtAudioSplitterLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(40, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtAudioSplitterLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (40,7) is added before (40,6). Each Add stands alone and no value refers to another
            // row, so swapping these two statements would leave the same set of rows.
            key = new Tuple<UInt16, UInt16>(40, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtAudioSplitterLog, Constants.EDataType.gtIUShortArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(40, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtAudioSplitterLog, Constants.EDataType.gtIntArrayPair);
            _EndpointMapping.Add(key, val);
            // Group 41 repeats group 40 row for row, including adding 7 before 6, with
            // gtMediaPlayerLog in place of gtAudioSplitterLog. After group 41 the first number
            // jumps to 107, and no rows exist for 42 to 106.
            key = new Tuple<UInt16, UInt16>(41, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMediaPlayerLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(41, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMediaPlayerLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(41, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMediaPlayerLog, Constants.EDataType.gtIUShortArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(41, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtMediaPlayerLog, Constants.EDataType.gtIntArrayPair);
            _EndpointMapping.Add(key, val);
            // Group 107 has eighteen rows, all with gtSourceLogToCommon as Item1, and second
            // numbers 2, 3, 4 and 12 have no rows. Rows 0, 1, 13, 14, 16 and 18 to 21 carry
            // gtString, and the others carry the members on the rows below. For example, (107,12)
            // finds no row, while (107,11) and (107,13) do.
            key = new Tuple<UInt16, UInt16>(107, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Rows 5 to 11 each carry a different Item2, except for two pairs: 7 and 8 share
            // gtStringPair, and 10 and 11 share gt2dUShortArrayLog. gt2dUShortArrayLog is also the
            // Item1 of group 109, so the same member appears in both slots across the table.
            // gtStringArrayList at (107,5) appears nowhere else.
            key = new Tuple<UInt16, UInt16>(107, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtStringArrayList);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gt2dIntArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtStringPair);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtStringPair);
            _EndpointMapping.Add(key, val);
            // (107,9) carries gtComponentVideoInput. Group 108 uses the separate member
            // gtComponentVideoInputWithScaler at (108,8).
            key = new Tuple<UInt16, UInt16>(107, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtComponentVideoInput);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gt2dUShortArrayLog);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 11);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gt2dUShortArrayLog);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 13);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 14);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // gt2dIntArray appears at (107,6), (107,15) and (107,17) and nowhere outside group
            // 107. The gtString rows at 13, 14 and 16 sit between its second and third uses.
            key = new Tuple<UInt16, UInt16>(107, 15);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gt2dIntArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 16);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 17);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gt2dIntArray);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 18);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 19);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 20);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(107, 21);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtSourceLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 108 has nine rows: 0, 1, 2 and 5 through 10, with no rows at 3 and 4. Item1 is
            // gtOutputZoneLogToCommon for all rows except (108,6). Item2 is gtString except at
            // (108,8) and (108,10).
            key = new Tuple<UInt16, UInt16>(108, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(108, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(108, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(108, 5);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (108,6) has gtAudioFormatBitmap as Item1, unlike the rest of group 108, and gtString
            // as Item2. gtAudioFormatBitmap and the gtBitmap of groups 18 and 19 are separate
            // members.
            key = new Tuple<UInt16, UInt16>(108, 6);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtAudioFormatBitmap, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(108, 7);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // (108,8) carries gtComponentVideoInputWithScaler. (108,10) below carries
            // gtKeyValuePairArray, which differs from gtKeyValuePair, gtKeyValuePairList and
            // gtKeyValuePairLog used elsewhere in the table.
            key = new Tuple<UInt16, UInt16>(108, 8);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtComponentVideoInputWithScaler);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(108, 9);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(108, 10);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtOutputZoneLogToCommon, Constants.EDataType.gtKeyValuePairArray);
            _EndpointMapping.Add(key, val);
            // Groups 109 and 110 are two-row groups with gtString as Item2. Group 109 uses
            // gt2dUShortArrayLog as Item1, and group 110 uses gtStereoAudioInputStreamChange.
            key = new Tuple<UInt16, UInt16>(109, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArrayLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(109, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gt2dUShortArrayLog, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(110, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtStereoAudioInputStreamChange, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(110, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtStereoAudioInputStreamChange, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            // Group 10000 has the highest first number in the table and three rows, 0 to 2, each
            // (gtVideoSwitcherFromCommon, gtString). 10000 fits in UInt16, whose maximum is 65535.
            // No rows lie between 110 and 10000, so keys such as (111,0) or (9999,0) find nothing.
            key = new Tuple<UInt16, UInt16>(10000, 0);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtVideoSwitcherFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(10000, 1);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtVideoSwitcherFromCommon, Constants.EDataType.gtString);
            _EndpointMapping.Add(key, val);
            key = new Tuple<UInt16, UInt16>(10000, 2);
            val = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.gtVideoSwitcherFromCommon, Constants.EDataType.gtString);
            // This final Add completes the table. This method adds no more rows, and a later call
            // to it first clears everything added here before adding the same rows again.
            _EndpointMapping.Add(key, val);
        }
    }
}
