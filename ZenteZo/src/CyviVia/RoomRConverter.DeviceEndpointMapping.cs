/*
 * Fills the converter's _DeviceEndpointCountMapping table with one fixed value for each pair of a
 * device EDataType and a ushort number. The method first empties the table and then adds 722
 * entries: 38 for each of nineteen device types. Running it again therefore rebuilds the same
 * contents instead of stacking new rows on old ones. Every type uses the same key numbers, 1 to
 * 10, 13 to 21 and 23 to 41, and the stored values run from 0 to 96. Nothing here reads the table;
 * it only defines what a later lookup on a (type, number) pair will find.
 */
using System;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RmrProtocol_V10;


namespace CyviVia
{
    partial class RoomRConverter
    {

        /// <summary>
        /// Builds the whole table from literals and takes no input and returns nothing. Each row
        /// wraps a device type and a number in a new Tuple. System.Tuple compares by its items, so
        /// a later lookup with a freshly built Tuple of the same two values matches the row added
        /// here. Each number literal is an int constant that converts to ushort only because it
        /// fits in 0 to 65535. Rows are grouped in one block of 38 per device type, so changing one
        /// type means editing only its block.
        /// </summary>
        private void BuildDeviceEndpointMapping()
        {
            // Empties the table before any Add, so the method can run more than once and the table
            // ends up holding exactly the rows below. Without this, a second call would add every
            // pair again on top of the first set. Anything other code put into the table before
            // this call is dropped as well.
            _DeviceEndpointCountMapping.Clear();
            // Timp_MRX72Zones block. Its pattern is unlike any BCX block: most of its values are
            // 0. It has nonzero values only at numbers 2, 14, 15, 17 and 36 to 41, and it is the
            // only type whose numbers 36 to 41 are not 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 1), 0);
            // Number 2 maps to 1 only for this type; each of the eighteen BCX blocks stores 0
            // there. So (Timp_MRX72Zones, 2) finds 1, while (Timp_BCX341, 2) finds 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 2), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 7), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 9), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 10), 0);
            // The numbers jump from 10 to 13 here and in every block below, so no type has a row
            // for 11 or 12. A keyed lookup treats an explicit 0 row and a missing row differently,
            // so a reader of the table has to handle 11 and 12 as absent, not as 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 13), 0);
            // Numbers 14 and 15 map to 2 in all nineteen blocks, this one included. They are the
            // only two numbers whose value is the same for every type in the table.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 15), 2);
            // Number 16 is 0 for this type but 4 in every BCX block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 16), 0);
            // Number 17 maps to 3 here. Among the BCX blocks it is 12 in all but Timp_BCX311,
            // which stores 0 for it.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 17), 3);
            // Numbers 18 and 19 are 0 for this type, while every BCX block gives both 16.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 18), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 19), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 21), 0);
            // A second gap: the block goes straight from 21 to 23, as every other block does, so
            // 22 has no row for any type. Each block is filled on its own, with no shared default.
            // A new number has to be added to every block that should have it.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 23), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 25), 0);
            // Numbers 24 to 35 are all 0 for this type, while the BCX blocks hold values up to 96
            // in this range.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 28), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 29), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 30), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 31), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 32), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 33), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 34), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 35), 0);
            // Numbers 36 to 41 carry 2, 1, 3, 2, 4 and 2 for this type alone. All eighteen BCX
            // blocks store 0 for each of these six numbers.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 36), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 37), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 38), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 39), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 40), 4);
            // Last Timp_MRX72Zones row. Of its 38 rows, 28 are 0 and 10 are nonzero.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_MRX72Zones, 41), 2);

            // Timp_BCX311 block. From number 18 onward it matches Timp_BCX311_ZP row for row. It
            // stands apart at the front, where numbers 1, 13 and 17 are 0 and number 7 is 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 1), 0);
            // Numbers 2 to 6 are all 0 for this type. Numbers 3 to 6 become nonzero only in some
            // later blocks, while number 2 stays 0 in every BCX block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 6), 0);
            // Number 7 is 12 here, and no other block uses that value for it. Timp_BCX311_ZP
            // stores 0 and every later BCX block stores 8. So (Timp_BCX311, 7) finds 12 and
            // (Timp_BCX321, 7) finds 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 7), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 8), 0);
            // Numbers 9 and 10 are 8 in every BCX block, this one included, and 0 for
            // Timp_MRX72Zones.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 10), 8);
            // Number 13 is 0 here, as it is for Timp_BCX312_ZP, Timp_BCX312 and Timp_MRX72Zones.
            // It is 16 for all fifteen other types.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 15), 2);
            // Number 16 is 4 in this block and in every BCX block that follows, against 0 for
            // Timp_MRX72Zones.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 16), 4);
            // Number 17 is 0 only for this type among the BCX blocks; each later block sets it to
            // 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 17), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 19), 16);
            // Number 20 is 0 here. Across the table it is either 0 or 5. It is 5 for
            // Timp_BCX341_ZP, Timp_BCX341, Timp_BCX801_ZP, Timp_BCX8081_ZP, Timp_BCX61_ZP,
            // Timp_BCX34, Timp_BCX71_ZP, Timp_BCX71 and Timp_BCX7212_ZP, and 0 for the other ten
            // types.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 20), 0);
            // Numbers 21 and 23, on either side of the missing 22, are both 4 in every BCX block
            // and 0 for Timp_MRX72Zones.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 23), 4);
            // Numbers 24 to 27 are all 0 for this type. These four are where the BCX blocks differ
            // most. Number 24 is 12 only for the two BCX312 types. Numbers 25 and 26 are always 16
            // or 0 together. Number 27 is 1 or 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 27), 0);
            // From 28 to 35 every BCX block holds the same eight values: 16, 16, 16, 96, 36, 8, 8,
            // 8. Changing one of these for a single type puts it out of step with the other
            // seventeen BCX types unless each block is edited.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 30), 16);
            // 96 is the largest value anywhere in the table. It appears only at number 31, once
            // per BCX block, while Timp_MRX72Zones stores 0 there.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 31), 96);
            // Number 32 maps to 36 for each BCX type, the second largest value in the table after
            // the 96 at number 31.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 35), 8);
            // The six closing zero rows still count as entries. (Timp_BCX311, 36) finds a row
            // holding 0, while (Timp_BCX311, 22) finds no row at all.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311, 41), 0);

            // Timp_BCX311_ZP block. Compared with Timp_BCX311 it differs at just four numbers: 1
            // is 12 not 0, 7 is 0 not 12, 13 is 16 not 0, and 17 is 12 not 0. The other 34 rows
            // are equal.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 6), 0);
            // Number 7 is 0 in this block, as it is for Timp_MRX72Zones. Every other BCX type has
            // 8 there, or 12 for Timp_BCX311.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 7), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 10), 8);
            // Number 13 is 16 here. This is the value used by every type except Timp_MRX72Zones,
            // Timp_BCX311, Timp_BCX312_ZP and Timp_BCX312.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 16), 4);
            // From this block on, number 17 is 12 for every type, so only Timp_BCX311 and
            // Timp_MRX72Zones store anything else there.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX311_ZP, 41), 0);

            // Timp_BCX3321 block. It equals Timp_BCX311_ZP except at number 7, which is 8 here
            // instead of 0. It equals Timp_BCX321 except at numbers 25 and 26, which are 0 here
            // instead of 16.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 6), 0);
            // From this block to the end, number 7 is 8 for every type.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX3321, 41), 0);

            // Timp_BCX321 block, identical to Timp_BCX3321 except that numbers 25 and 26 are 16
            // here instead of 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 24), 0);
            // Numbers 25 and 26 hold the same value as each other in every block, either both 16
            // or both 0. Here both are 16. The seven types with 16 are Timp_BCX321, Timp_BCX312,
            // Timp_BCX721, Timp_BCX341, Timp_BCX8081_ZP, Timp_BCX34 and Timp_BCX71.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX321, 41), 0);

            // Timp_BCX312_ZP block. Like Timp_BCX311, it has 0 at numbers 1 and 13, but it has 8
            // at number 7 and 12 at number 17 like the later blocks. It is one of only two types
            // with a nonzero value at number 24.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 1), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 23), 4);
            // Number 24 is 12 here and for Timp_BCX312, and 0 for the seventeen other types. So
            // (Timp_BCX312_ZP, 24) finds 12 while (Timp_BCX311, 24) finds 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 24), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312_ZP, 41), 0);

            // Timp_BCX312 block, the same as Timp_BCX312_ZP except that numbers 25 and 26 are 16
            // rather than 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 1), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 13), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 24), 12);
            // With 12 at number 24 and 16 at numbers 25 and 26, this is the only block where 24,
            // 25 and 26 are all nonzero.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX312, 41), 0);

            // Timp_BCX721_ZP block. Relative to Timp_BCX3321 it differs only at numbers 3 and 4,
            // which are 1 here instead of 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 2), 0);
            // Numbers 3 and 4 are 1 for Timp_BCX721_ZP, Timp_BCX721, Timp_BCX341_ZP, Timp_BCX341,
            // Timp_BCX711_ZP, Timp_BCX71_ZP and Timp_BCX71, and 0 for every other type. In each
            // block the two numbers hold the same value.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 4), 1);
            // This block and Timp_BCX721 add number 6 before number 5, the only places where a
            // block does not run in ascending order. A lookup by key finds both rows whatever
            // order they were added in.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721_ZP, 41), 0);

            // Timp_BCX721 block, equal to Timp_BCX721_ZP except that numbers 25 and 26 are 16. It
            // keeps the same 6-before-5 order as that block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX721, 41), 0);

            // Timp_BCX341_ZP block. It keeps the 1 at numbers 3 and 4 from the 721 types, adds 5
            // at numbers 5, 6 and 20, and has 1 at number 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 4), 1);
            // Numbers 5 and 6 are 5 for this type and for Timp_BCX341, Timp_BCX801_ZP,
            // Timp_BCX61_ZP, Timp_BCX34, Timp_BCX71_ZP, Timp_BCX71 and Timp_BCX7212_ZP.
            // Timp_BCX8081_ZP has 5 at number 5 but 2 at number 6. The remaining types store 0 for
            // both.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 19), 16);
            // Number 20 is 5 for the same nine types that have 5 at number 5, and 0 for all ten
            // others. So (Timp_BCX341_ZP, 20) finds 5 and (Timp_BCX721_ZP, 20) finds 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 26), 0);
            // Number 27 is 1 for that same set of nine types and 0 for the rest. For every type,
            // numbers 5, 20 and 27 are either all nonzero or all 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341_ZP, 41), 0);

            // Timp_BCX341 block, which matches Timp_BCX341_ZP except that numbers 25 and 26 are
            // 16.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX341, 41), 0);

            // Timp_BCX801_ZP block. It is Timp_BCX341_ZP with numbers 3 and 4 set to 0. Its 38
            // rows are identical, value for value, to the Timp_BCX61_ZP block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 2), 0);
            // Numbers 3 and 4 go back to 0 here while numbers 5 and 6 keep 5. So for this type
            // (Timp_BCX801_ZP, 4) finds 0 and (Timp_BCX801_ZP, 5) finds 5.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX801_ZP, 41), 0);

            // Timp_BCX8081_ZP block. Unlike the other types whose names end in _ZP, it has 16 at
            // numbers 25 and 26. It also has the table's only 2 at number 6. Apart from these
            // three numbers it equals Timp_BCX801_ZP.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 5), 5);
            // Number 6 is 2 here while number 5 is 5. In every other block numbers 5 and 6 hold
            // the same value, so this is the one type where the two differ.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 24), 0);
            // With 16 at numbers 25 and 26, this block equals Timp_BCX34 everywhere except number
            // 6.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX8081_ZP, 41), 0);

            // Timp_BCX61_ZP block, a row-for-row copy of the Timp_BCX801_ZP values. Both map the
            // same 38 numbers to the same values, so a change meant for both has to be made in
            // both blocks.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX61_ZP, 41), 0);

            // Timp_BCX34 block. It equals Timp_BCX61_ZP and Timp_BCX801_ZP except that numbers 25
            // and 26 are 16. It equals Timp_BCX8081_ZP except that number 6 is 5.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX34, 41), 0);

            // Timp_BCX711_ZP block. Number 1 is 4 here, as in the three blocks after it, and
            // number 8 is 2 for the first time. Unlike those three, it keeps 0 at numbers 5, 6, 20
            // and 27.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 1), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 4), 1);
            // Numbers 5 and 6 are 0 here, so this block lacks the 5, 5, 5, 1 pattern at numbers 5,
            // 6, 20 and 27 that Timp_BCX71_ZP adds on top of the same front.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 7), 8);
            // Number 8 is 2 for this type and for Timp_BCX71_ZP, Timp_BCX71 and Timp_BCX7212_ZP,
            // and 0 for the other fifteen types. These four are also exactly the types whose
            // number 1 is 4.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 27), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX711_ZP, 41), 0);

            // Timp_BCX71_ZP block. It is Timp_BCX711_ZP with 5, 5, 5 and 1 added at numbers 5, 6,
            // 20 and 27. It differs from Timp_BCX7212_ZP only at numbers 3 and 4, which are 1
            // here.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 1), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 26), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71_ZP, 41), 0);

            // Timp_BCX71 block, the same as Timp_BCX71_ZP apart from 16 at numbers 25 and 26.
            // Across all nineteen types, number 1 holds 0, 4 or 12. It is 0 for Timp_MRX72Zones,
            // Timp_BCX311, Timp_BCX312_ZP and Timp_BCX312, 4 for the 711, 71 and 7212 types, and
            // 12 for the rest.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 1), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 2), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 26), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 40), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX71, 41), 0);

            // Timp_BCX7212_ZP block, the last one added. It pairs the 4 at number 1 and the 2 at
            // number 8 of the 71 types with 0 at numbers 3 and 4. Apart from numbers 1 and 8, it
            // matches Timp_BCX801_ZP.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 1), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 2), 0);
            // Numbers 3 and 4 are 0 here, the one point where this block differs from
            // Timp_BCX71_ZP. So (Timp_BCX7212_ZP, 3) finds 0 and (Timp_BCX71_ZP, 3) finds 1.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 5), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 6), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 13), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 18), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 19), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 20), 5);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 26), 0);
            // Number 27 is 1 here, consistent with the 5 at numbers 5, 6 and 20 in this block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 27), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 28), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 29), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 30), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 31), 96);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 32), 36);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 33), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 34), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 35), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 36), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 37), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 38), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 39), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 40), 0);
            // Last row of the table. Because of the Clear at the start, the method leaves exactly
            // 722 entries, 38 for each of the nineteen types, with no pair repeated.
            _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(EDataType.Timp_BCX7212_ZP, 41), 0);
        }
    }
}
