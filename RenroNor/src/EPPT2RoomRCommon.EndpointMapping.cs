/*
 * Fills _EndpointMapping with a fixed table that pairs each key of two ushort values with a pair
 * of RmrProtocol_V10.Constants.EDataType values. InitEndpointMapping first empties the collection
 * and then adds every entry in one straight run, with no parameters, branches or loops, so each
 * call leaves the same contents. Two locals are reused as scratch: each step builds a new key
 * tuple and a new value tuple and passes both to Add. Entries are grouped by the first key
 * element, and within a group the first value element is nearly always shared while the second
 * varies. The field belongs to the partial class EPPT2RoomRCommon and must already refer to an
 * object when this method runs, because Clear is called on it directly.
 */
using System;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Rebuilds the mapping from scratch: it takes no input and reads no other state, so the
        /// only way to change what lookups return is to edit the entries below. It makes 438 Add
        /// calls spread over 54 distinct first-key values, and every key pair is distinct, so no
        /// entry replaces or collides with another. If _EndpointMapping is null when this is
        /// called, the Clear call throws a NullReferenceException before anything is added. Code
        /// that reads the mapping should run only after this method, or it will see an empty or
        /// stale table.
        /// </summary>
        internal void InitEndpointMapping()
        {
            // Clearing first makes a repeated call produce the same table instead of adding a
            // second copy of every key. Without it, a second call would try to add keys that are
            // already present; a keyed collection that rejects duplicates, as Dictionary does,
            // would throw ArgumentException on the very first Add and leave the table unchanged
            // from the earlier run.
            _EndpointMapping.Clear();
            // Scratch variable for the key of the entry being built. The first item groups entries
            // and the second picks one entry within that group. Tuple compares its items for
            // equality and hashing, so a lookup using a newly built Tuple with the same two
            // numbers finds the stored entry; it does not need to be the same object instance.
            Tuple<ushort, ushort> key;
            // Scratch variable for the value of the entry being built, two enum values in a fixed
            // order. Like the key, it is reassigned to a new Tuple for every entry and never
            // modified in place, since Tuple items are read-only once the tuple has been
            // constructed.
            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> value;
            // Group 1 covers (1,0) through (1,13): fourteen entries with consecutive second keys
            // and no gaps, all sharing 1004 as the first value element. Example: a lookup with key
            // (1, 3) returns (1004, 1036). The int literals passed to the ushort constructor
            // compile only because each is a constant in the range 0 to 65535; a literal outside
            // that range would be a compile-time error, not a silent wrap-around.
            key = new Tuple<ushort, ushort>(1, 0);
            // (EDataType)1004 is an explicit integer-to-enum cast. C# does not check at run time
            // that the enum declares a member with that value, so a mistyped number would be
            // stored as it is with no error. The same holds for every cast in this method,
            // including the cast of 0 used as the second element in many entries.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)0);
            // Add stores the two tuples just created. The locals are then pointed at new objects
            // rather than changed, so entries added earlier keep their contents. That is why
            // reusing the same two variables for all 438 entries is harmless.
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 3);
            // (1,3) is the first entry whose second element is not 0. The same second element,
            // 1036, recurs at (3,5), (13,2), (38,3), (45,2), (48,3) and (50,2). In most groups
            // that use it, it sits at an early position.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 4);
            // Second element 1003 occurs at exactly three keys: here, at (24,4) and at (38,4). In
            // all three it is at second key 4.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1003);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 6);
            // Second element 1035 is the most widely shared non-zero second element outside the
            // 1010 runs. It appears at (1,6), (13,14), (24,6), (28,4), (38,6), (45,15), (48,16),
            // (50,15) and (52,3), nine keys in all.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 7);
            // (1,7) through (1,10) form a run of four consecutive keys with 1010 as second
            // element. Groups 24 and 38 have the same four-key run at the same second keys, 7 to
            // 10.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 11);
            // (1,11) returns to 0 as second element between the 1010 run and the 1020 entry. Group
            // 38 has the same 0 at (38,11), while group 24 has a self-pair, (1124, 1124), in that
            // position.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 12);
            // Second element 1020 appears at four keys: (1,12), (2,2), (24,12) and (38,12).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1020);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(1, 13);
            // (1,13) is the last entry of group 1. Its second element, 1165, occurs at only one
            // other key, (24,13). Group 38, which otherwise follows group 1 position by position,
            // stops at second key 12 and has no entry with second key 13.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1004, (RmrProtocol_V10.Constants.EDataType)1165);
            this._EndpointMapping.Add(key, value);
            // Group 2 has three entries, (2,0) to (2,2), all with first element 1153. Only (2,2)
            // has a non-zero second element, 1020, the same one found at (1,12).
            key = new Tuple<ushort, ushort>(2, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1153, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(2, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1153, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(2, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1153, (RmrProtocol_V10.Constants.EDataType)1020);
            this._EndpointMapping.Add(key, value);
            // Group 3 covers (3,0) through (3,9), ten consecutive entries. Every one except (3,2)
            // has 1006 as first element, so code that assumes all entries of a group share a first
            // element would be wrong here.
            key = new Tuple<ushort, ushort>(3, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 2);
            // (3,2) is the only entry in group 3 whose first element is not 1006. Its pair (1104,
            // 1115) shares its first element with every entry of group 146, and 1115 occurs in no
            // other entry of the table. Example: lookup (3,2) returns (1104, 1115), while lookup
            // (3,1) returns (1006, 0).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1115);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 5);
            // (3,5) is the only other entry in group 3 with a non-zero second element: 1036, as at
            // (1,3). Entries (3,6) to (3,9) all repeat (1006, 0).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(3, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1006, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Groups 4, 5 and 6 each hold exactly two entries, second keys 0 and 1, and both
            // entries carry the same value. Their first elements are 1007, 1016 and 1008. The same
            // two-entry shape, with 0 as second element, recurs in groups 10, 14, 15, 18, 19, 21,
            // 25, 36, 37, 148 and 149.
            key = new Tuple<ushort, ushort>(4, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1007, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(4, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1007, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(5, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1016, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(5, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1016, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(6, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1008, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(6, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1008, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 7 covers (7,0) through (7,10), eleven entries, all with first element 1005.
            // The second elements run 0, 0, then 1010 four times, then 1026, 1028, 1025, 1011, and
            // end with 0. Group 8 has exactly this sequence of second elements with 1027 as first
            // element.
            key = new Tuple<ushort, ushort>(7, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 2);
            // (7,2) to (7,5) form a four-entry 1010 run, the same length as the run at (1,7) to
            // (1,10) but starting two positions into the group rather than seven.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 6);
            // (7,6) to (7,9) each use a different second element: 1026, 1028, 1025, 1011. Groups
            // 40 and 41 repeat 1026 at second key 6 and 1028 at second key 7, and group 9 uses
            // 1025 and 1011 at second keys 2 and 3.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1026);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1028);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1025);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)1011);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(7, 10);
            // (7,10) closes group 7 with second element 0, the same value as (7,0) and (7,1).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1005, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 8 mirrors group 7 position by position, from (8,0) to (8,10), with first
            // element 1027 instead of 1005. Example: lookup (8,7) returns (1027, 1028), just as
            // (7,7) returns (1005, 1028). A change to one of these groups is not carried over to
            // the other automatically.
            key = new Tuple<ushort, ushort>(8, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1026);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1028);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1025);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)1011);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(8, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1027, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 9 is the largest group by count, 37 entries, all with first element 1012. Its
            // second keys run 0 through 18 and then 20 through 37, with no entry for (9,19), so a
            // lookup with that key finds nothing even though the keys on both sides exist.
            key = new Tuple<ushort, ushort>(9, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 2);
            // (9,2) and (9,3) carry 1025 and 1011. Group 7 uses the same two second elements in
            // the opposite order, 1025 at (7,8) and 1011 at (7,9).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1025);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1011);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 4);
            // (9,4) through (9,18) form a run of fifteen consecutive entries with 1010 as second
            // element. Group 39 has a run of the same length at the same second keys, (39,4) to
            // (39,18).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 15);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 16);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            // (9,20) through (9,37) form a run of eighteen entries with 1022 as second element. No
            // entry outside group 9 uses 1022. The run begins at 20 because the table has no key
            // (9,19).
            key = new Tuple<ushort, ushort>(9, 20);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 21);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 22);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 23);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 24);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 25);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 26);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 27);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 28);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 29);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 30);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 31);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 32);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 33);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 34);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 35);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 36);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(9, 37);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1012, (RmrProtocol_V10.Constants.EDataType)1022);
            this._EndpointMapping.Add(key, value);
            // Group 10 is a two-entry group with value (1013, 0). The table has no entries with
            // first key 11 or 12, so the next group starts at 13.
            key = new Tuple<ushort, ushort>(10, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1013, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(10, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1013, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 13 covers (13,0) through (13,19), twenty consecutive entries, all with first
            // element 1029. The second elements are mostly 0 through (13,9). Entries 10 to 13 use
            // 1010, entry 14 uses 1035, and entries 15 to 19 repeat 1029 itself.
            key = new Tuple<ushort, ushort>(13, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 2);
            // (13,2) uses 1036, the same second element as (1,3) and (3,5).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 7);
            // Second element 1131 appears at five keys: (13,7), (45,7), (50,7), (48,8) and (68,3).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1131);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 10);
            // (13,10) to (13,13) are a four-entry 1010 run, of the same length as the runs in
            // groups 1, 7, 24 and 38.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 14);
            // (13,14) carries 1035, placed just before the run of self-pairs, as (45,15) and
            // (50,15) are in their groups.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 15);
            // (13,15) through (13,19) are self-pairs: both value elements are 1029. Self-pairs
            // also occur in groups 24, 42, 43, 44, 45, 48, 50 and 68. In every case the repeated
            // value is the group's own first element. Example: lookup (13,17) returns (1029,
            // 1029).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1029);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 16);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1029);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1029);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1029);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(13, 19);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1029, (RmrProtocol_V10.Constants.EDataType)1029);
            this._EndpointMapping.Add(key, value);
            // Groups 14 and 15 each have the two-entry shape, with values (1015, 0) and (1009, 0).
            key = new Tuple<ushort, ushort>(14, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1015, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(14, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1015, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(15, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1009, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(15, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1009, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 16 has three entries, at second keys 0, 2 and 3; there is no entry for (16,1),
            // even though most groups have both 0 and 1. All three map to (1125, 0). The table has
            // no entries with first key 17.
            key = new Tuple<ushort, ushort>(16, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1125, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(16, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1125, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(16, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1125, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Groups 18 and 19 hold identical values, (1078, 0) at second keys 0 and 1. Different
            // keys can therefore map to equal values, so the mapping cannot be inverted from a
            // value back to a single key.
            key = new Tuple<ushort, ushort>(18, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1078, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(18, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1078, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(19, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1078, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(19, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1078, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 20 covers (20,0) through (20,6). All seven entries carry the same value,
            // (1111, 0), so for this group the second key does not change the result.
            key = new Tuple<ushort, ushort>(20, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(20, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(20, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(20, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(20, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(20, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(20, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1111, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 21 maps both of its keys to (1079, 0). First element 1079 is also used at
            // (31,0), (31,2), (32,0) and (32,2). The table has no entries with first key 22.
            key = new Tuple<ushort, ushort>(21, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1079, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(21, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1079, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // (23,0) is the only entry in group 23 and the only entry in the table whose first
            // value element is the cast of 0. A successful lookup here still yields 0 in both
            // positions, so success alone does not show that the first element is non-zero.
            key = new Tuple<ushort, ushort>(23, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)0, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 24 has twelve entries, at second keys 0, 1 and 4 through 13, all with first
            // element 1124. From key 4 on, its second elements match group 1 wherever group 1 has
            // a non-zero one: 1003, 1035, 1010 four times, 1020 and 1165. Wherever group 1 has 0,
            // group 24 has the self-pair value 1124.
            key = new Tuple<ushort, ushort>(24, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1124);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1124);
            this._EndpointMapping.Add(key, value);
            // (24,4) follows (24,1) directly: the table has no entries for (24,2) or (24,3), while
            // group 1 does have (1,2) and (1,3).
            key = new Tuple<ushort, ushort>(24, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1003);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 5);
            // (24,5) is a self-pair, (1124, 1124), at the position where (1,5) has 0 as second
            // element.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1124);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            // (24,11) is a self-pair in the slot where (1,11) and (38,11) carry 0. It sits between
            // the 1010 run and the 1020 entry.
            key = new Tuple<ushort, ushort>(24, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1124);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1020);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(24, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1124, (RmrProtocol_V10.Constants.EDataType)1165);
            this._EndpointMapping.Add(key, value);
            // Group 25 is a two-entry group with value (1073, 0).
            key = new Tuple<ushort, ushort>(25, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1073, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(25, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1073, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 26 has three entries, (26,0) to (26,2), all (1096, 0).
            key = new Tuple<ushort, ushort>(26, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1096, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(26, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1096, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(26, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1096, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 27 covers (27,0) through (27,5). All six entries carry (1139, 0).
            key = new Tuple<ushort, ushort>(27, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1139, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(27, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1139, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(27, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1139, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(27, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1139, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(27, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1139, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(27, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1139, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 28 covers (28,0) through (28,9), ten entries. The first element is 1137
            // everywhere except (28,8). Only (28,4) and (28,8) have non-zero second elements.
            key = new Tuple<ushort, ushort>(28, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 4);
            // (28,4) carries 1035, one of the nine keys that use it.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // (28,8) is the exception in group 28: its pair (1134, 1140) uses the first element
            // that every entry of group 33 has, and 1140 occurs in no other entry. Example: lookup
            // (28,7) returns (1137, 0), but lookup (28,8) returns (1134, 1140).
            key = new Tuple<ushort, ushort>(28, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)1140);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(28, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1137, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Groups 29 and 30 each have five entries, second keys 0 to 4, with values (1144, 0)
            // and (1145, 0) respectively.
            key = new Tuple<ushort, ushort>(29, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1144, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(29, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1144, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(29, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1144, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(29, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1144, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(29, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1144, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(30, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1145, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(30, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1145, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(30, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1145, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(30, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1145, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(30, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1145, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 31 alternates between two first elements: even second keys (31,0) and (31,2)
            // map to (1079, 0), odd second keys (31,1) and (31,3) map to (1136, 0). 1136 is also
            // the first element of every entry in group 35. Example: lookup (31,3) returns (1136,
            // 0).
            key = new Tuple<ushort, ushort>(31, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1079, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(31, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(31, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1079, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(31, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 32 repeats group 31 exactly, with the same alternation of 1079 on even and
            // 1136 on odd second keys, for second keys 0 to 3.
            key = new Tuple<ushort, ushort>(32, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1079, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(32, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(32, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1079, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(32, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 33 covers (33,0) through (33,12). All thirteen entries carry (1134, 0), the
            // largest group in which every entry has the same value.
            key = new Tuple<ushort, ushort>(33, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(33, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1134, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 34 covers (34,0) through (34,6), seven entries with first element 1135. The
            // only non-zero second element is at (34,2).
            key = new Tuple<ushort, ushort>(34, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(34, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(34, 2);
            // Second element 1093 appears at exactly three keys: (34,2), (35,2) and (146,5).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)1093);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(34, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(34, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(34, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(34, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1135, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 35 has the same shape as group 34, seven entries with 1093 at second key 2,
            // but with 1136 as first element.
            key = new Tuple<ushort, ushort>(35, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(35, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(35, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)1093);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(35, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(35, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(35, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(35, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1136, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Groups 36 and 37 each have the two-entry shape, with values (1149, 0) and (1150, 0).
            key = new Tuple<ushort, ushort>(36, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1149, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(36, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1149, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(37, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1150, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(37, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1150, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 38 covers (38,0) through (38,12), thirteen entries with first element 1151.
            // Its second elements match group 1 position by position for keys 0 to 12: 0, 0, 0,
            // 1036, 1003, 0, 1035, 1010 four times, 0, 1020. Unlike group 1, it has no entry with
            // second key 13.
            key = new Tuple<ushort, ushort>(38, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1003);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(38, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1151, (RmrProtocol_V10.Constants.EDataType)1020);
            this._EndpointMapping.Add(key, value);
            // Group 39 covers (39,0) through (39,18), nineteen consecutive entries, all with first
            // element 1157.
            key = new Tuple<ushort, ushort>(39, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 2);
            // (39,2) carries 1025, the same second element as (9,2). (39,3) carries 1158, which no
            // other entry uses.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1025);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1158);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 4);
            // (39,4) through (39,18) are fifteen entries with 1010 as second element, matching the
            // run at (9,4) to (9,18).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 15);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 16);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(39, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1157, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            // Group 40 has four entries, added in the order 0, 1, 7, 6; second keys 2 to 5 have no
            // entry. In a hash-keyed collection the order of Add calls has no effect on lookups,
            // but code that enumerates the collection may see these keys out of numeric order.
            key = new Tuple<ushort, ushort>(40, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1152, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(40, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1152, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // (40,7) carries 1028 and (40,6) carries 1026, the same second elements that (7,7) and
            // (7,6) use.
            key = new Tuple<ushort, ushort>(40, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1152, (RmrProtocol_V10.Constants.EDataType)1028);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(40, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1152, (RmrProtocol_V10.Constants.EDataType)1026);
            this._EndpointMapping.Add(key, value);
            // Group 41 has the same four keys as group 40, added in the same 0, 1, 7, 6 order,
            // with 1154 as first element and the same second elements.
            key = new Tuple<ushort, ushort>(41, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1154, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(41, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1154, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(41, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1154, (RmrProtocol_V10.Constants.EDataType)1028);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(41, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1154, (RmrProtocol_V10.Constants.EDataType)1026);
            this._EndpointMapping.Add(key, value);
            // Group 42 pairs (42,0) = (1155, 0) with four self-pairs, (42,1) to (42,4), each
            // (1155, 1155).
            key = new Tuple<ushort, ushort>(42, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1155, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(42, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1155, (RmrProtocol_V10.Constants.EDataType)1155);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(42, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1155, (RmrProtocol_V10.Constants.EDataType)1155);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(42, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1155, (RmrProtocol_V10.Constants.EDataType)1155);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(42, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1155, (RmrProtocol_V10.Constants.EDataType)1155);
            this._EndpointMapping.Add(key, value);
            // Group 43 has the same shape as group 42, with 1156 in place of 1155: (1156, 0) at
            // second key 0 and self-pairs at 1 to 4.
            key = new Tuple<ushort, ushort>(43, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1156, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(43, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1156, (RmrProtocol_V10.Constants.EDataType)1156);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(43, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1156, (RmrProtocol_V10.Constants.EDataType)1156);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(43, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1156, (RmrProtocol_V10.Constants.EDataType)1156);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(43, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1156, (RmrProtocol_V10.Constants.EDataType)1156);
            this._EndpointMapping.Add(key, value);
            // Group 44 extends that shape by one entry: (44,0) = (1166, 0), then self-pairs (1166,
            // 1166) at second keys 1 through 5.
            key = new Tuple<ushort, ushort>(44, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1166, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(44, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1166, (RmrProtocol_V10.Constants.EDataType)1166);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(44, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1166, (RmrProtocol_V10.Constants.EDataType)1166);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(44, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1166, (RmrProtocol_V10.Constants.EDataType)1166);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(44, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1166, (RmrProtocol_V10.Constants.EDataType)1166);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(44, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1166, (RmrProtocol_V10.Constants.EDataType)1166);
            this._EndpointMapping.Add(key, value);
            // Group 45 covers (45,0) through (45,20), twenty-one entries, all with first element
            // 1161. Group 50 has exactly the same sequence of second elements with 1179 as first
            // element. The table has no entries with first key 46.
            key = new Tuple<ushort, ushort>(45, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 2);
            // (45,2) carries 1036, and (45,3) to (45,6) drop back to 0.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 7);
            // (45,7) carries 1131, at the same position as (13,7) and (50,7).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1131);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 8);
            // (45,8) is a single self-pair between runs of 0, unlike the contiguous self-pair runs
            // elsewhere.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1161);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 11);
            // (45,11) to (45,14) are a four-entry 1010 run.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 15);
            // (45,15) carries 1035, directly before the closing self-pairs, as in group 13.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 16);
            // (45,16) through (45,20) are five self-pairs, (1161, 1161).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1161);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1161);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1161);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 19);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1161);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(45, 20);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1161, (RmrProtocol_V10.Constants.EDataType)1161);
            this._EndpointMapping.Add(key, value);
            // Group 47 covers (47,0) through (47,9), ten entries with first element 1163: 0 twice,
            // 1010 at keys 2 to 5, then 0 at keys 6 to 9. Groups 49, 51 and 69 have this same
            // shape with first elements 1185, 1181 and 1196.
            key = new Tuple<ushort, ushort>(47, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(47, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1163, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 50 mirrors group 45 position by position over second keys 0 to 20, including
            // the 1131 at key 7 and the self-pairs at key 8 and keys 16 to 20, with 1179 as first
            // element.
            key = new Tuple<ushort, ushort>(50, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1131);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1179);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 15);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 16);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1179);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1179);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1179);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 19);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1179);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(50, 20);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1179, (RmrProtocol_V10.Constants.EDataType)1179);
            this._EndpointMapping.Add(key, value);
            // Group 51 has the same ten-entry shape as group 47, with 1181 as first element. It is
            // added before groups 48 and 49, so groups are not added in numeric order of the first
            // key.
            key = new Tuple<ushort, ushort>(51, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(51, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1181, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 48 covers (48,0) through (48,21), twenty-two entries with first element 1176.
            // It resembles group 45 shifted by one position: 1036 at key 3, 1131 at key 8, a
            // self-pair at key 9, 1010 at keys 12 to 15, 1035 at key 16 and self-pairs at keys 17
            // to 21. It also has self-pairs at keys 4 and 7.
            key = new Tuple<ushort, ushort>(48, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1036);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 4);
            // (48,4) is a self-pair at a position where groups 45 and 50 have 0.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 8);
            // (48,8) carries 1131, one position later than (45,7) and (50,7).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1131);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 15);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 16);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 19);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 20);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(48, 21);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1176, (RmrProtocol_V10.Constants.EDataType)1176);
            this._EndpointMapping.Add(key, value);
            // Group 49 has the same ten-entry shape as groups 47 and 51, with 1185 as first
            // element.
            key = new Tuple<ushort, ushort>(49, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(49, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1185, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 52 covers (52,0) through (52,5), six entries with first element 1187. (52,2)
            // carries 1188, which no other entry uses, and (52,3) carries 1035.
            key = new Tuple<ushort, ushort>(52, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1187, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(52, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1187, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(52, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1187, (RmrProtocol_V10.Constants.EDataType)1188);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(52, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1187, (RmrProtocol_V10.Constants.EDataType)1035);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(52, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1187, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(52, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1187, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 68 covers (68,0) through (68,15), sixteen entries with first element 1194. The
            // table has no first keys from 53 to 67. Second elements: 0 twice, a self-pair at key
            // 2, 1131 at key 3, a self-pair at key 4, 0 at keys 5 and 6, 1010 at keys 7 to 10, and
            // self-pairs at keys 11 to 15.
            key = new Tuple<ushort, ushort>(68, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1131);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 11);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 12);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(68, 15);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1194, (RmrProtocol_V10.Constants.EDataType)1194);
            this._EndpointMapping.Add(key, value);
            // Group 69 has the same ten-entry shape as groups 47, 49 and 51, with 1196 as first
            // element. The next group jumps to first key 146.
            key = new Tuple<ushort, ushort>(69, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 3);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 4);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)1010);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 6);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(69, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1196, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 146 has twenty-three entries, all with first element 1104: second keys 0, 1, 5
            // to 11 and 13 to 26. Keys 2, 3, 4 and 12 have no entry. Its second elements vary more
            // than in any other group, including 1093, 1014, 1094, 1147, 1113 and 1191.
            key = new Tuple<ushort, ushort>(146, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 5);
            // (146,5) is the first entry after the gap and carries 1093, as (34,2) and (35,2) do.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1093);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 6);
            // Second element 1014 appears at (146,6), (146,15) and (146,17). 1094 appears at
            // (146,7) and (146,8) and nowhere else.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1014);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1094);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1094);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 9);
            // Second element 1147 appears at (146,9), (146,10) and (146,21), and in no other
            // group.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1147);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1147);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 11);
            // (146,11) carries 1113, which is also the first element of both entries in group 148.
            // The table has no entry for (146,12).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1113);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 13);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 14);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 15);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1014);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 16);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 17);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1014);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 18);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 19);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 20);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 21);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1147);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 22);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 23);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 24);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 25);
            // (146,25) carries 1191, which no other entry uses. (146,26) closes the group with 0.
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)1191);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(146, 26);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1104, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 147 has nine entries at second keys 0, 1, 2 and 5 to 10, with no entries for
            // keys 3 and 4. The first element is 1081 except at (147,6). The second elements 1097
            // at (147,8) and 1034 at (147,10) occur nowhere else.
            key = new Tuple<ushort, ushort>(147, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 5);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 6);
            // (147,6) is the only entry in group 147 with a different first element, 1033, which
            // no other entry uses. Example: lookup (147,5) returns (1081, 0), but lookup (147,6)
            // returns (1033, 0).
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1033, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 7);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 8);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)1097);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 9);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(147, 10);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1081, (RmrProtocol_V10.Constants.EDataType)1034);
            this._EndpointMapping.Add(key, value);
            // Groups 148 and 149 each have the two-entry shape, with values (1113, 0) and (1138,
            // 0).
            key = new Tuple<ushort, ushort>(148, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1113, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(148, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1113, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(149, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1138, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(149, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1138, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            // Group 10000 is the last group and has the largest first key; 10000 still fits in a
            // ushort, whose maximum is 65535. Its three entries, at second keys 0 to 2, all carry
            // (1041, 0). After this final Add the method returns with all 438 entries in place.
            key = new Tuple<ushort, ushort>(10000, 0);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1041, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(10000, 1);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1041, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
            key = new Tuple<ushort, ushort>(10000, 2);
            value = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)1041, (RmrProtocol_V10.Constants.EDataType)0);
            this._EndpointMapping.Add(key, value);
        }
    }
}
