/*
 * Fills _DeviceEndpointCountMapping with a fixed table that pairs an EDevices value and a ushort
 * with a count, so other code in RoomRConverter can look up a count by device and number. The
 * method first empties the map. It then adds one block per device kind: twelve blocks of 23
 * entries each, 276 entries in all. Every block uses the same second items, 1, 3 to 10 and 13 to
 * 26, so 2, 11 and 12 never get an entry. Most blocks copy the values of the AcousticOutput block
 * and differ from it at only a few second items, which the comments below point out.
 */
using System;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

namespace EPATimp2RoomR_V3
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Rebuilds the whole table on each call. It takes no input and touches no other state of
        /// the converter, so every call gives the same result. Keys are new Tuple instances, and
        /// Tuple compares by its items. With default key equality, a later lookup with new
        /// Tuple&lt;EDevices, ushort&gt;(EDevices.Floor, 17) matches the entry added below and
        /// yields 4, even though the two Tuple objects are different instances.
        /// </summary>
        private void BuildDeviceEndpointMapping()
        {
            // Emptying the map first means a second call does not add keys that are already
            // present. With a Dictionary-style Add, which throws on a repeated key, leaving out
            // this step would make any repeated call fail on its first Add. It also drops any
            // entries that other code put in the map.
            _DeviceEndpointCountMapping.Clear();

            // 60015
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 1), 0);
            // The numbering jumps from 1 to 3, so no device gets an entry for second item 2. A
            // lookup with 2 finds nothing, which is not the same as finding a stored 0 like the
            // ones for items 3 to 6 here.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 6), 0);
            // PhysicalProperties is the only device whose item 7 maps to 12. ThermalProperties
            // maps it to 0, and every other device maps it to 8.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 7), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 9), 8);
            // Items 9 and 10 map to 8 for all twelve devices, so a change meant for every device
            // has to be repeated in each block.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 10), 8);
            // Items 11 and 12 are skipped for every device, as 2 is. Item 13 maps to 3 in every
            // block. In the same way, items 16, 21 and 23 map to 4 in every block, and items 18
            // and 19 map to 9.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 13), 3);
            // PhysicalProperties maps items 14 and 15 to 0, while every other device maps both to
            // 2.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 14), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 15), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 16), 4);
            // Item 17 is 0 only for PhysicalProperties and 4 only for Floor; the other ten devices
            // map it to 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 17), 0);
            // Items 18 and 19 map to 9 in every block, and the value 9 appears nowhere else in the
            // table.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 21), 4);
            // Item 22 follows almost the same split as item 17. It is 0 for PhysicalProperties and
            // 12 for nine devices, but 4 for both Ceiling and Floor.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 22), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 23), 4);
            // Item 24 is 0 here and in most blocks. Only Window and Wall map it to 12, so (Window,
            // 24) yields 12 while (Air, 24) yields 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 24), 0);
            // Within each block, items 25 and 26 always have equal values. They are 16 for
            // VibrationOutput, Wall, Smoke and TimpNoDegenerate, and 0 for the other eight
            // devices.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.PhysicalProperties, 26), 0);

            // 60010
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 1), 12);
            // ThermalProperties matches the AcousticOutput block in every entry except item 7. It
            // differs from PhysicalProperties at items 1, 7, 14, 15, 17 and 22; the 12 for item 1
            // just above is one of those differences.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 6), 0);
            // ThermalProperties is the only device that maps item 7 to 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 7), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.ThermalProperties, 26), 0);

            // 60005
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 1), 12);
            // AcousticOutput holds the values most other blocks start from: 12 for items 1, 17 and
            // 22, 8 for item 7, 2 for items 14 and 15, and 0 for items 3 to 6, 8, 20 and 24 to 26.
            // Each later block is described below by how it departs from this one.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.AcousticOutput, 26), 0);

            // 60006
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 1), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 24), 0);
            // VibrationOutput equals AcousticOutput for items 1 through 24. It differs only in
            // giving items 25 and 26 the value 16.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.VibrationOutput, 26), 16);

            // 60012
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 1), 0);
            // Window departs from AcousticOutput in two places. Item 1, added just above, is 0
            // instead of 12, and item 24 further down is 12 instead of 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 23), 4);
            // Window and Wall are the only devices whose item 24 is non-zero.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 24), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Window, 26), 0);

            // 60013
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 1), 0);
            // Wall repeats the Window block, including 0 for item 1 and 12 for item 24, and adds
            // 16 for items 25 and 26. That makes it the only block with non-zero values at items
            // 24, 25 and 26 together.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 24), 12);
            // With these two entries, Wall differs from VibrationOutput only at items 1 and 24.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Wall, 26), 16);

            // 60003
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 1), 12);
            // Air takes the AcousticOutput values but maps items 3 and 4 to 1 instead of 0. Air,
            // Smoke and Ceiling are the only devices with 1 for these items.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 4), 1);
            // In this block and in the Smoke block, item 6 is added before item 5, and both map to
            // 0. Every key is distinct, so the order of the Add calls does not change what a
            // lookup by key returns.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Air, 26), 0);

            // 60007
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 1), 12);
            // Smoke is the Air block with 16 for items 25 and 26, so it differs from Air only in
            // its last two entries.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 24), 0);
            // Smoke's 16 here matches VibrationOutput, Wall and TimpNoDegenerate. These four are
            // the only blocks whose last two entries are non-zero.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Smoke, 26), 16);

            // 60008
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 1), 12);
            // MechanicalDuct departs from AcousticOutput at items 5, 6 and 20, each set to 2
            // instead of 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 4), 0);
            // MechanicalDuct, TimpNoDegenerate and Floor are the only devices that map items 5 and
            // 6 to 2.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 19), 9);
            // Item 20 is 2 for the same three devices as items 5 and 6, and 0 for every other
            // device.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 20), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 25), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.MechanicalDuct, 26), 0);

            // 60009
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 1), 12);
            // TimpNoDegenerate copies MechanicalDuct, including 2 for items 5, 6 and 20, and adds
            // 16 for items 25 and 26. No other device has this combination of values.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 8), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 20), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 22), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 24), 0);
            // These two entries are the only difference between TimpNoDegenerate and
            // MechanicalDuct.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 25), 16);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.TimpNoDegenerate, 26), 16);

            // 60011
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 1), 4);
            // Ceiling departs from AcousticOutput at four kinds of items. Item 1 is 4 rather than
            // 12, items 3 and 4 are 1, item 8 is 2, and item 22 is 4. Item 17 keeps the usual 12.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 3), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 4), 1);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 5), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 6), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 7), 8);
            // Item 8 is non-zero only for Ceiling and Floor, and both map it to 2.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 16), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 17), 12);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 19), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 20), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 21), 4);
            // Item 22 is 4 here while item 17 above stays 12, so Ceiling is the one device whose
            // values for 17 and 22 differ.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 22), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 25), 0);
            // Ceiling ends with 0 for items 24, 25 and 26, as most blocks do.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Ceiling, 26), 0);

            // 60014
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 1), 4);
            // Floor shares three values with Ceiling: 4 for item 1, 2 for item 8 and 4 for item
            // 22. Unlike Ceiling, it keeps 0 for items 3 and 4, and it maps items 5, 6 and 20 to 2
            // as MechanicalDuct does.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 3), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 4), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 5), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 6), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 7), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 8), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 9), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 10), 8);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 13), 3);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 14), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 15), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 16), 4);
            // Floor is the only device that maps item 17 to 4. Every other block uses 12, except
            // PhysicalProperties, which uses 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 17), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 18), 9);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 19), 9);
            // Item 20 is 2 here, as in MechanicalDuct. Floor matches MechanicalDuct at items 5, 6
            // and 20 but differs from it at items 1, 8, 17 and 22.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 20), 2);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 21), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 22), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 23), 4);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 24), 0);
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 25), 0);
            // This last Add completes the table at 276 entries, twelve devices times 23 second
            // items. Adding a device or a second item needs a new Add for each new pair. Any pair
            // left out finds nothing on lookup rather than 0.
            _DeviceEndpointCountMapping.Add(new Tuple<EDevices, ushort>(EDevices.Floor, 26), 0);
        }
    }
}
