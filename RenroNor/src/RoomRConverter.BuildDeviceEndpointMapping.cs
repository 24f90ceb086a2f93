/*
 * Fills _DeviceEndpointCountMapping with fixed numbers, one for each pair of an EDataType value
 * and a ushort key, so that a lookup by the same pair returns the stored number.
 * BuildDeviceEndpointMapping clears the table and then adds 19 blocks of 47 literal entries, 893
 * in all, one block per SW_600xx member of EDataType. Keys are Tuple<EDataType, ushort>, whose
 * Equals and GetHashCode compare both components, so a newly built tuple with equal parts matches
 * a stored key. The System import supplies Tuple.
 */
using System;
using static RmrProtocol_V10.Constants;

namespace RenroNor
{
    public partial class RoomRConverter
    {
      
        #region 매핑 테이블들

        /// <summary>
        /// Builds the whole table from literals and computes nothing, so changing one number means
        /// editing its own Add line. In every block the ushort key runs from 1 to 51 but skips 11,
        /// 12, 22 and 46, which no block defines. Those keys have no entry for any type, while keys
        /// stored with 0 do have one. The only values used are 0, 1, 2, 3, 4, 5, 8, 12, 16, 36 and
        /// 96. Keys 14 and 15 are the only keys with the same value, 2, in all 19 blocks.
        /// </summary>
        private void BuildDeviceEndpointMapping()
        {
            // Clearing first lets the method run again without doubling entries. Without it, a
            // second call would add all 893 keys again, and a keyed collection that rejects
            // duplicates, as Dictionary.Add does, would throw at the first repeat. No Add is
            // guarded, so if one throws, the entries added before it stay in the table and the
            // later ones are missing.
            _DeviceEndpointCountMapping.Clear();

            // 60021:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 1), 0);
            // The 60021 block is the one least like the others. Key 2 maps to 1 only here; all 18
            // other blocks map it to 0. Key 1, the entry just above, is 0 here, as it is in 60015,
            // 60012 and 60013.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 2), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 6), 0);
            // Keys 3 through 10 are all 0 in this block. Elsewhere key 7 is 8 or 12, and only
            // 60010 shares the 0. Keys 9 and 10 are 8 in every other block, so a lookup of
            // (SW_60021, 9) is the only one of its kind that returns 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 7), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 9), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 10), 0);
            // The sequence jumps from 10 to 13 here and in every block below, because no Add uses
            // 11 or 12. A lookup of (SW_60021, 13) finds a stored 0, while (SW_60021, 11) finds no
            // entry, and code that tests whether a key is present sees these two cases
            // differently.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 13), 0);
            // Keys 14 and 15 keep this value, 2, in every one of the 19 blocks, the only keys that
            // never vary by type.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 16), 0);
            // Key 17 holds 3 here, one of only two places the value 3 appears in the table; the
            // other is key 38 in this same block. 60015 gives key 17 the value 0 and the other 17
            // blocks give 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 17), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 18), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 19), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 21), 0);
            // Key 22 is left out, as in every block, so 23 follows 21. Keys 18 through 35 are 0
            // throughout this block. The other blocks give 16 at keys 18 and 19, 4 at keys 21 and
            // 23, and nonzero values at keys 28 through 35.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 23), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 28), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 29), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 30), 0);
            // Worked example: a lookup of (SW_60021, 31) yields the 0 stored on the next line. The
            // same key yields 96, the largest value in the table, in each of the other 18 blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 31), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 32), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 33), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 34), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 35), 0);
            // Keys 36 through 44 are nonzero only in this block: 2, 1, 3, 2, 4 and 2 for keys 36
            // to 41, then 2, 1 and 1 for keys 42, 43 and 44. Every other block stores 0 for all
            // nine keys.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 36), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 37), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 38), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 39), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 40), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 41), 2);
            // Key 44 is added before 42 and 43, here and in every block below. Keys are matched by
            // value, so the order of the Add calls does not change what any lookup returns.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 44), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 42), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 43), 1);
            // Key 46 is skipped, as in every block. Keys 45, 47, 48 and 49 are 0 here and 16 in
            // each of the other 18 blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 45), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 47), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 48), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 49), 0);
            // Keys 50 and 51 hold 1 and 2 here and 0 in every other block, which makes 60021 the
            // only type with a nonzero value above key 49.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 50), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60021, 51), 2);

            // 60015:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 1), 0);
            // Keys 1 through 6 are all 0 in this block. Only 60012 and 60013 share the whole run;
            // 60021 breaks it at key 2.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 6), 0);
            // Key 7 holds 12 only in this block. 60010 and 60021 give it 0 and the other 16 blocks
            // give 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 7), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 10), 8);
            // Key 13 is 0 here, as in 60012, 60013 and 60021. The remaining 15 blocks give 16, so
            // a lookup of (SW_60015, 13) differs from most types.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 15), 2);
            // Key 16 holds 4 in every block except 60021, where it is 0. Key 17, the next entry,
            // is 0 only in this block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 17), 0);
            // From key 18 to the end, this block equals 60010, 60005, 60003 and 60011 entry for
            // entry. Those blocks differ from this one only at keys 1 to 17.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 27), 0);
            // Keys 28, 29 and 30 hold 16, and key 31 below holds 96. Every block except 60021
            // repeats exactly these values.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 30), 16);
            // Worked example: new Tuple<EDataType, ushort>(EDataType.SW_60015, 31) equals this key
            // part for part and finds 96. A lookup key must use the same generic arguments,
            // because Tuple.Equals is false for a Tuple with other element types.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 31), 96);
            // Key 32 holds 36, the second largest value in the table, and keys 33 to 35 hold 8.
            // All of these are the same in every block except 60021.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 35), 8);
            // Keys 36 through 44 are stored as 0 here. Only 60021 stores anything else for them.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 43), 0);
            // Keys 45, 47, 48 and 49 hold 16 and key 46 has no entry, the same as in 17 other
            // blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 49), 16);
            // Keys 50 and 51 end the block with 0. No block defines a key above 51, so such a key
            // finds no entry for any type.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60015, 51), 0);

            // 60010:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 1), 12);
            // Key 1 takes three values across the table. It is 12 here and in 10 other blocks, 4
            // in 60011, 60020, 60022 and 60014, and 0 in 60021, 60015, 60012 and 60013.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 6), 0);
            // Key 7 is 0 in this block and in 60021 only. It is the single entry where this block
            // differs from 60005; the other 46 entries are equal.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 7), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 10), 8);
            // Key 13 holds 16, as in 15 of the 19 blocks. The four exceptions, 60021, 60015, 60012
            // and 60013, store 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 16), 4);
            // Key 17 holds 12, as in every block except 60021, which holds 3, and 60015, which
            // holds 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 19), 16);
            // Within each block, keys 5, 6 and 20 are either all 0 or all 5. They are 5 in 60018,
            // 60019, 60008, 60009, 60016, 60017, 60020, 60022 and 60014. In exactly those nine
            // blocks key 27 is 1; in the other ten it is 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 23), 4);
            // Keys 24 through 27 are all 0 in this block, as in 60021, 60015, 60005, 60003 and
            // 60011.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 30), 16);
            // Key 31 holds 96 and key 32 holds 36, the two largest values in the table. Both are
            // shared by every block except 60021.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60010, 51), 0);

            // 60005:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 1), 12);
            // Apart from key 7, every entry of this block equals the matching entry of 60010.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 6), 0);
            // Key 7 holds 8 here, where 60010 holds 0. This is the only value that separates the
            // two blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 10), 8);
            // Keys 13 through 19 hold 16, 2, 2, 4, 12, 16 and 16. Every block with 16 at key 13
            // repeats this sequence.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 20), 0);
            // Keys 21 and 23 hold 4 in every block except 60021. Key 22 is never added, so a
            // lookup of (SW_60005, 22) finds no entry even though both neighbours exist.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 24), 0);
            // Keys 25 and 26 are 0 here. 60006, the next block, equals this one except that it
            // gives both keys 16.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 43), 0);
            // From key 28 onward this block matches every other block except 60021: 16 at keys 45,
            // 47, 48 and 49, then 0 at keys 50 and 51.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60005, 51), 0);

            // 60006:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 1), 12);
            // Every entry here equals the one in 60005 except keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 6), 0);
            // Key 7 holds 8, as in 60005. Keys 9 and 10 that follow hold 8 in every block except
            // 60021.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 24), 0);
            // Keys 25 and 26 hold 16. Seven pairs of blocks differ only at these two keys, with 0
            // in the first block and 16 in the second: 60005/60006, 60012/60013, 60003/60007,
            // 60018/60019, 60008/60009, 60016/60017 and 60020/60022. In every block, keys 25 and
            // 26 hold the same value.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 26), 16);
            // Key 27 is 0 here, which makes this one of the ten blocks where keys 5, 6, 20 and 27
            // are all 0. A 16 at keys 25 and 26 has no bearing on key 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 30), 16);
            // Key 31 holds 96 and key 32 below holds 36, as in 17 other blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 43), 0);
            // The entries from key 45 to the end match the tail of every block except 60021.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60006, 51), 0);

            // 60012:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 1), 0);
            // This block differs from 60015 in only three entries. Key 7 is 8 here and 12 there,
            // key 17 is 12 here and 0 there, and key 24 is 12 here and 0 there. Keys 1 through 6
            // are all 0 in both blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 6), 0);
            // Key 7 holds 8 here, as in 16 of the 19 blocks; it is one of the three keys where
            // this block differs from 60015.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 10), 8);
            // Key 13 is 0 here, as in 60013, 60015 and 60021, so this block has no 16 at key 13
            // although it has one at keys 18 and 19.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 16), 4);
            // Key 17 holds 12 here, where 60015 holds 0, even though the two blocks agree at key
            // 13.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 23), 4);
            // Key 24 holds 12 only in this block and in 60013. All 17 other blocks give 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 24), 12);
            // Keys 25 and 26 are 0 here. 60013, the next block, is identical except for 16 at both
            // keys.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60012, 51), 0);

            // 60013:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 1), 0);
            // This block is identical to 60012 except at keys 25 and 26, which hold 16 here. Keys
            // 1 through 6 are 0, as in 60012 and 60015.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 10), 8);
            // Key 13 is 0, so a lookup of (SW_60013, 13) finds 0 rather than the 16 that 15 other
            // blocks give.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 23), 4);
            // Key 24 holds 12, a value it shares only with 60012.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 24), 12);
            // Keys 25 and 26 hold 16, the only difference from 60012.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 30), 16);
            // From key 27 onward, 60012, 60013 and 60015 hold the same values, including 96 at key
            // 31.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 43), 0);
            // Keys 45, 47, 48 and 49 hold 16, key 46 is absent, and keys 50 and 51 follow with 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60013, 51), 0);

            // 60003:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 1), 12);
            // Keys 1 and 2 hold 12 and 0 here, as in 60010 and 60005. This block departs from
            // those two at keys 3 and 4.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 2), 0);
            // Keys 3 and 4 are equal within every block. They are 1 in 60003, 60007, 60018, 60019,
            // 60011, 60020 and 60022, and 0 in the other 12 blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 4), 1);
            // Key 6 is added before key 5 here and in 60007, the reverse of every other block.
            // Both keys hold 0, and since keys are matched by value, the order changes no lookup.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 19), 16);
            // Key 20 is 0, matching keys 5 and 6 of this block, as keys 5, 6 and 20 match in every
            // block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 23), 4);
            // Keys 24 through 27 are 0. 60007 below has the same entries except 16 at keys 25 and
            // 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60003, 51), 0);

            // 60007:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 1), 12);
            // Every entry equals the one in 60003 except keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 4), 1);
            // As in 60003, key 6 comes before key 5, and both hold 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 24), 0);
            // Keys 25 and 26 hold 16, the only difference from 60003.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 26), 16);
            // Key 27 stays 0 even though keys 25 and 26 are 16. Across the table key 27 follows
            // keys 5, 6 and 20, not keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60007, 51), 0);

            // 60018:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 1), 12);
            // Keys 1 to 4 hold 12, 0, 1 and 1, the same start as 60003 and 60007. Keys 5 and 6 are
            // where this block departs from those two.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 4), 1);
            // Keys 5 and 6 hold 5, the first block in the method to do so. Keys 20 and 27 follow
            // the same pattern further down with 5 and 1.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 19), 16);
            // Key 20 holds 5, equal to keys 5 and 6, as key 20 is in every block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 26), 0);
            // Key 27 holds 1, as in every block where keys 5, 6 and 20 are 5.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 30), 16);
            // Key 31 holds 96. This block equals 60008 except at keys 3 and 4, and equals 60020
            // except at keys 1 and 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60018, 51), 0);

            // 60019:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 1), 12);
            // Every entry equals the one in 60018 except for 16 at keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 4), 1);
            // Keys 5 and 6 hold 5, as in 60018. Key 20 holds 5 and key 27 holds 1 further down.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 24), 0);
            // Keys 25 and 26 hold 16, the only difference from 60018.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 26), 16);
            // Key 27 holds 1. This block differs from 60009 only at keys 3 and 4, and from 60022
            // only at keys 1 and 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60019, 51), 0);

            // 60008:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 1), 12);
            // This block and 60016 hold exactly the same 47 values, so a change meant for both has
            // to be made in both places.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 2), 0);
            // Keys 3 and 4 are 0 here, the only difference from 60018, which otherwise matches
            // this block entry for entry.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 4), 0);
            // Keys 5 and 6 hold 5. Further down key 20 holds 5 and key 27 holds 1.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 26), 0);
            // Key 27 holds 1 while keys 25 and 26 stay 0. 60009, the next block, differs only by
            // holding 16 at keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60008, 51), 0);

            // 60009:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 1), 12);
            // This block holds the same values as 60017, and the same as 60008 except at keys 25
            // and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 2), 0);
            // Keys 3 and 4 are 0 here, the only difference from 60019.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 24), 0);
            // Keys 25 and 26 hold 16, which separates this block from 60008.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 30), 16);
            // Key 31 holds 96, as in every block except 60021.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60009, 51), 0);

            // 60016:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 1), 12);
            // Every entry matches 60008. Key 1 is 12, keys 3 and 4 are 0, keys 5, 6 and 20 are 5,
            // and key 27 is 1.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 26), 0);
            // Key 27 holds 1 while keys 25 and 26 are 0. This block is the first half of the
            // 60016/60017 pair.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60016, 51), 0);

            // 60017:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 1), 12);
            // Every entry matches 60009. This block differs from 60016 only at keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 24), 0);
            // Keys 25 and 26 hold 16, the one difference from 60016.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60017, 51), 0);

            // 60011:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 1), 4);
            // Key 1 holds 4 here, as in 60020, 60022 and 60014; no other block uses 4 at key 1.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 2), 0);
            // Keys 3 and 4 hold 1, as in 60020 and 60022 but not 60014.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 4), 1);
            // Keys 5 and 6 are 0, and keys 20 and 27 are 0 as well. This is the only block with 4
            // at key 1 that does not hold 5 at keys 5, 6 and 20 and 1 at key 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 7), 8);
            // Key 8 holds 2 in exactly the four blocks where key 1 is 4, and 0 in all the others,
            // so keys 1 and 8 vary together.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 26), 0);
            // Key 27 is 0. From key 18 on, this block matches 60015, 60010, 60005 and 60003 entry
            // for entry.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60011, 51), 0);

            // 60020:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 1), 4);
            // This block differs from 60018 only at key 1, which is 4 here and 12 there, and key
            // 8, which is 2 here and 0 there. It differs from 60011 at keys 5, 6, 20 and 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 4), 1);
            // Keys 5 and 6 hold 5, where 60011 holds 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 7), 8);
            // Key 8 holds 2, as in every block where key 1 is 4.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 19), 16);
            // Key 20 holds 5, matching keys 5 and 6 of this block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 26), 0);
            // Key 27 holds 1 while keys 25 and 26 are 0. 60022 below differs from this block only
            // at keys 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60020, 51), 0);

            // 60022:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 1), 4);
            // Every entry equals the one in 60020 except 16 at keys 25 and 26, and the one in
            // 60019 except at keys 1 and 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 7), 8);
            // Key 8 holds 2, following the 4 at key 1, where 60019 holds 0 and 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 24), 0);
            // Keys 25 and 26 hold 16, the only difference from 60020.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 30), 16);
            // Key 31 holds 96, the same in this block as in 17 others.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 49), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60022, 51), 0);

            // 60014:SW
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 1), 4);
            // Key 1 holds 4 and key 2 holds 0, the start shared with 60011, 60020 and 60022.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 2), 0);
            // Keys 3 and 4 are 0 here, the only difference from 60020. This block also equals
            // 60008 except at keys 1 and 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 7), 8);
            // Key 8 holds 2, as in the other three blocks with 4 at key 1.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 19), 16);
            // Key 20 holds 5, matching the 5 at keys 5 and 6 above.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 26), 0);
            // Key 27 holds 1, as in each of the nine blocks with 5 at keys 5, 6 and 20.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 41), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 44), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 42), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 43), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 45), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 47), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 48), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 49), 16);
            // These are the last entries of the method. If every Add after the Clear succeeds, the
            // table holds 893 entries, 47 for each of 19 types. An EDataType value that appears in
            // no block has no entry at all.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 50), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.SW_60014, 51), 0);
        }

        #endregion
    }
}
