/*
 * Fills the shared field _DeviceEndpointCountMapping with a fixed lookup table whose key is a pair
 * of an EDataType device type and a ushort number, and whose value is a small literal number.
 * BuildDeviceEndpointMapping first empties the table. It then adds one block of 31 entries for
 * each of 14 device types, 434 entries in all, so the table's content after a call comes from
 * these literals alone. Every block uses the same numbers, 1 to 35 without 2, 11, 12 and 22. Many
 * values are the same in all 14 blocks, and a handful of numbers change from one device type to
 * another in recurring groups.
 */
using System;


using Common;
using Slf;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using System.Timers;


namespace SellaTia
{
    partial class RoomRConverter
    {
        /// <summary>
        /// Rebuilds the table from literals: it takes no input, returns nothing and works only on
        /// _DeviceEndpointCountMapping. Each key is a new Tuple, and Tuple compares by its two
        /// items, so a Tuple built anywhere else with the same device type and number matches the
        /// entry made here. A pair that is not added here has no entry at all, which is not the
        /// same as an entry whose value is 0. Such a pair is one whose device type is outside the
        /// 14 below, or whose number is 2, 11, 12, 22 or above 35.
        /// </summary>
        private void BuildDeviceEndpointMapping()
        {
            // Emptying first is what lets this method run more than once. The Add calls below use
            // the same keys on every run, and a keyed collection whose Add refuses an existing key
            // would fail on the very first Add of a second run if the old entries were still
            // there. It also drops any entry put in from elsewhere, so after the method returns
            // the table holds exactly the pairs listed here.
            _DeviceEndpointCountMapping.Clear();

            //90100 ( previously 60015)
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 1), 0);
            // The entry just above stores 0 for number 1, as the 60012 and 60013 blocks do; 60011
            // and 60014 store 4 and the other nine device types 12. Numbers 3 and 4 hold equal
            // values in every block: 0 here, and 1 only for 60003, 60007 and 60011.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 4), 0);
            // Numbers 5 and 6 are 0 here. They are 2 only in the 60008, 60009, 60016, 60017 and
            // 60014 blocks. Those same five blocks are the only ones that give number 20 the value
            // 5 and number 27 the value 1, so these four numbers change together from one device
            // type to another.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 6), 0);
            // Only this block stores 12 for number 7; the 60010 block stores 0 and the other
            // twelve device types store 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 7), 12);
            // Number 8 is 0 in every block except 60011 and 60014, where it is 2.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 8), 0);
            // Several numbers have one value in all 14 blocks: 9 and 10 (8), 16, 21 and 23 (4), 18
            // and 19 (9), 28 to 30 (6), 31 and 32 (12) and 33 to 35 (3). A change meant for every
            // device type has to be repeated in each block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 10), 8);
            // Number 13 is 0 here, as in the 60012 and 60013 blocks; the remaining eleven device
            // types store 3.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 13), 0);
            // Numbers 14 and 15 are 0 only in this block; every other device type stores 2 for
            // both of them.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 14), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 15), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 16), 4);
            // Number 17 is 0 only here; 60014 stores 4 and the remaining twelve device types store
            // 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 17), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 19), 9);
            // Number 20 is 0 here, in line with 5, 6 and 27 in this block, since the four move as
            // one group across device types.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 21), 4);
            // Number 22 is not added for any device type, so the run jumps from 21 to 23. The same
            // holds for 2 between 1 and 3 and for 11 and 12 between 10 and 13, and none of those
            // pairs can be found in the table.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 23), 4);
            // Number 24 is 12 only for 60012 and 60013 and 0 for every other device type, this one
            // included.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 24), 0);
            // Numbers 25 and 26 always hold the same value: 16 in the 60006, 60013, 60007, 60009
            // and 60017 blocks and 0 in the other nine, including this one.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 26), 0);
            // Number 27 is 0 here; it is 1 only in the group of five blocks that also set 5, 6 and
            // 20.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 27), 0);
            // Worked lookup: the pair (IMP_V2_EndDevice_60015, 28) finds this entry and yields 6.
            // The pairs for 29 and 30 yield the same 6, as they do for every device type.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 30), 6);
            // Numbers 31 and 32 take 12 in every block. Together with 28 to 30 and 33 to 35 they
            // form a tail of eight numbers that is identical for all device types.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 34), 3);
            // Number 35 is the highest number added for any device type, so a pair with a larger
            // number has no entry.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60015, 35), 3);

            //90010 ( previously 60010)
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 1), 12);
            // This is the only block in which numbers 3 to 8 are all 0, because number 7 is 0 here
            // and nowhere else. Number 1, just above, holds 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 6), 0);
            // Apart from this 0 for number 7, the 60010 block matches the 60005 block entry for
            // entry. A change that should hold for both has to be made in both places.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 7), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 10), 8);
            // Worked lookup: (IMP_V2_EndDevice_60010, 13) finds this entry and yields 3, while the
            // same number under IMP_V2_EndDevice_60015 yields 0, so the device type alone decides
            // between the two results.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 16), 4);
            // Number 17 stores 12 here, the value twelve of the 14 device types share.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 19), 9);
            // Number 20 stays 0, as do 5, 6 and 27 in this block, matching the group pattern of
            // those four numbers.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 23), 4);
            // Numbers 24 to 27 are all 0 in this block. Every pair from 24 through 27 for this
            // device type therefore finds an entry whose value is 0 rather than no entry.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 34), 3);
            // This closes the 31 entries for 60010. Every block adds exactly 31, which gives 14
            // times 31, or 434, entries once the method finishes.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60010, 35), 3);

            //90005 ( previously 60005)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 1), 12);
            // Numbers 3 and 4 are 0 here. The 60003 block further down is identical to this one
            // except that it stores 1 for both.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 6), 0);
            // Number 7 takes 8 here, the value twelve device types share; only 60015 with 12 and
            // 60010 with 0 differ.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 10), 8);
            // Each number such as this 13 is an int literal that becomes the ushort item of the
            // Tuple. C# allows that implicitly only for constants from 0 to 65535, so an
            // out-of-range number here is a compile error, not a wrapped key.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 23), 4);
            // Numbers 24 to 27 are 0 in this block. The 60006 block that follows differs from this
            // one only in storing 16 for 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 27), 0);
            // Each pair may appear only once across all blocks. A second Add for a pair already
            // present, such as another (60005, 28), would not replace this value if the field is a
            // Dictionary, because Dictionary.Add throws ArgumentException for an existing key.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60005, 35), 3);

            //90006 (previously 60006)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 1), 12);
            // This block is the 60005 block with a single change: 16 instead of 0 for numbers 25
            // and 26. Every other number here carries the same value as in 60005.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 24), 0);
            // Numbers 25 and 26 are 16 here, the largest value anywhere in the table. They are set
            // or left at 0 as a pair in every block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 30), 6);
            // Worked lookup: (IMP_V2_EndDevice_60006, 32) yields 12, exactly what the same number
            // gives under 60005 or any other device type.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60006, 35), 3);

            //90012 (previously 60012)
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 1), 0);
            // This block stores 0 for number 1 above and for numbers 3 to 6. Compared with 60005
            // it differs at three numbers: 1 (0 instead of 12), 13 (0 instead of 3) and 24 (12
            // instead of 0).
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 10), 8);
            // Number 13 is 0 here; the other blocks with 0 for it are 60015 and 60013.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 23), 4);
            // Number 24 takes 12 only in this block and in 60013; in the other twelve blocks it is
            // 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 24), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 26), 0);
            // Number 27 is 0 here. The 60013 block below keeps every value of this one and adds 16
            // for 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60012, 35), 3);

            //90013 (previously 60013)
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 1), 0);
            // Apart from 25 and 26, every value in this block equals the one in the 60012 block
            // for the same number, including 0 for numbers 1 and 13.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 23), 4);
            // Number 24 is 12, a value this block shares only with 60012.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 24), 12);
            // Worked lookup: (IMP_V2_EndDevice_60013, 25) yields 16 while (IMP_V2_EndDevice_60012,
            // 25) yields 0. Together with the matching 26, this is the only difference between the
            // two blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60013, 35), 3);

            //90003 (previously 60003)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 1), 12);
            // Numbers 3 and 4 are 1 here; 60007 and 60011 are the only other blocks with 1 for
            // them. Every other value in this block equals the 60005 block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 4), 1);
            // Number 6 is added before 5 in this block and in the 60007 block. The order has no
            // effect on which value a pair finds, since entries are matched by key, and both
            // values are 0 here.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 19), 9);
            // Number 20 is 0 here, as are 5, 6 and 27, the pattern of the nine device types
            // outside the group of five that set them.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 30), 6);
            // Worked lookup: (IMP_V2_EndDevice_60003, 31) yields 12, and so does the same number
            // for every other device type.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60003, 35), 3);

            //90007 (previously 60007)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 1), 12);
            // This block copies the 60003 block, including 1 for numbers 3 and 4 and the order
            // with 6 before 5. It differs only at numbers 25 and 26.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 4), 1);
            // As in the 60003 block, 6 comes before 5 here; swapping these two lines would leave
            // every lookup result unchanged.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 24), 0);
            // Numbers 25 and 26 hold 16 here, which is the only thing that separates this block
            // from 60003.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60007, 35), 3);

            //90008 (previously 60008)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 1), 12);
            // This block belongs to the group of five with 2 for numbers 5 and 6, 5 for number 20
            // and 1 for number 27. The other four members are 60009, 60016, 60017 and 60014.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 4), 0);
            // Worked lookup: (IMP_V2_EndDevice_60008, 5) finds this entry and yields 2, while
            // (IMP_V2_EndDevice_60005, 5) yields 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 19), 9);
            // Number 20 takes 5 here. That is the only value other than 0 it has anywhere in the
            // table.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 26), 0);
            // Number 27 is 1 here; in the nine blocks outside the group of five it is 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 31), 12);
            // The tail from 28 to 35 is the same as in every other block, so this block differs
            // from 60005 only at numbers 5, 6, 20 and 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60008, 35), 3);

            //90009 (previously 60009)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 1), 12);
            // This block matches 60008 except for 16 at numbers 25 and 26. That is the same change
            // that turns 60005 into 60006, 60003 into 60007 and 60012 into 60013.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 24), 0);
            // This block and 60017 are the only ones that store both 16 for numbers 25 and 26 and
            // 1 for number 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 26), 16);
            // Worked lookup: (IMP_V2_EndDevice_60009, 27) yields 1, while the same number under
            // 60006, which also has 16 for 25 and 26, yields 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60009, 35), 3);

            //90016(previously 60016)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 1), 12);
            // Every value in this block equals the one for the same number in the 60008 block. A
            // lookup of any of the 31 numbers under either device type gives the same result.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 19), 9);
            // Number 20 is 5, as in 60008, 60009, 60017 and 60014, with 5, 6 and 27 set alongside
            // it.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 26), 0);
            // Number 27 is 1 here as well, completing the group pattern that 60016 shares with
            // 60008.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60016, 35), 3);

            //90017 (previously 60017)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 1), 12);
            // This block equals the 60009 block value for value, including 16 for 25 and 26 and 1
            // for 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 24), 0);
            // Numbers 25 and 26 take 16 here, as they do in 60009, which this block mirrors.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60017, 35), 3);

            //90011 (previously 60011)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 1), 4);
            // Number 1 above holds 4 here, a value only this block and 60014 use for it. This
            // block shares 1 for numbers 3 and 4 with 60003 and 60007, and matches 60003 apart
            // from numbers 1 and 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 7), 8);
            // Number 8 is 2 here, and 60014 is the only other block where it is not 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 19), 9);
            // Numbers 20, 5, 6 and 27 are all 0 here. This block stays outside the group of five,
            // even though it shares 4 for number 1 and 2 for number 8 with 60014.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 27), 0);
            // Worked lookup: (IMP_V2_EndDevice_60011, 28) yields 6, the same as for every device
            // type, so this block's differences lie only among numbers 1 to 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 34), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60011, 35), 3);

            //90014 (previously 60014)
        _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 1), 4);
            // This block is the 60008 block with three changes: 4 instead of 12 for number 1
            // above, 2 instead of 0 for number 8, and 4 instead of 12 for number 17.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 4), 0);
            // Numbers 3 and 4 stay 0 here while 5 and 6 are 2. That is the reverse of 60011, which
            // has 1 for 3 and 4 and 0 for 5 and 6.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 7), 8);
            // Number 8 is 2, shared only with 60011; worked lookup: (IMP_V2_EndDevice_60014, 8)
            // yields 2, while (IMP_V2_EndDevice_60008, 8) yields 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 16), 4);
            // Number 17 holds 4 only in this block; twelve device types use 12 for it and 60015
            // stores 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 17), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 19), 9);
            // Number 20 is 5 and number 27 further down is 1, as in the other members of the group
            // of five.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 28), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 29), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 30), 6);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 31), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 32), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 33), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 34), 3);
            // This last Add ends the table. After it, the collection holds the 434 pairs added
            // above and nothing left over from before the Clear call.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.IMP_V2_EndDevice_60014, 35), 3);

        }
    }
}
