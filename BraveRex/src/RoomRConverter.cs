/*
 * Builds a fixed lookup table that maps a pair of a data type and a ushort subtype to a uint
 * endpoint count, stored in the class's _DeviceEndpointCountMapping field.
 * BuildDeviceEndpointMapping empties the field and refills it through one small local helper, one
 * block per data type. The table holds twelve data types with twenty-two subtypes each, 264
 * entries in all. Most blocks repeat an earlier block and change only a few subtypes. The method
 * has to run before anything reads counts from the field.
 */
#region Libraries

using System;
using EDataType = BraveRex.Constants.EDataType;

#endregion Libraries

namespace BraveRex
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Rebuilds the whole table on each call and returns nothing. Every data type gets the same
        /// subtype set: 1, 3 to 10, and 12 to 24. No type ever gets subtype 2 or 11, so a lookup
        /// for those finds no key at all. A zero count is a stored value, and a lookup can tell it
        /// apart from a missing key.
        /// </summary>
        private void BuildDeviceEndpointMapping()
        {
            // Clearing first means a second call starts from an empty table instead of adding the
            // same (type, subtype) keys again on top of the earlier ones.
            _DeviceEndpointCountMapping.Clear();

            // Each call wraps its two key parts in a System.Tuple, which compares by value. A
            // lookup built later from new Tuple(type, subType) therefore finds the stored entry
            // even though it is a different object. The integer literals passed as subType are
            // constants that fit in ushort, so they convert without a cast.
            Action<EDataType, ushort, uint> addEndpointCount = (type, subType, count) =>
                _DeviceEndpointCountMapping.Add(new Tuple<EDataType, ushort>(type, subType), count);

            // The data type is made by casting a plain integer to EDataType. C# allows this cast
            // whether or not the enum names that value, so these keys hold exactly the numbers
            // written here.
            EDataType dataType = (EDataType)60015;
            addEndpointCount(dataType, 1, 0);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            // For this type, subtype 7 maps to 12. The call stores the key (type 60015, subtype 7)
            // with the count 12. Under 60010 the same subtype stores 0, and under most other types
            // it stores 8.
            addEndpointCount(dataType, 7, 12);
            addEndpointCount(dataType, 8, 2);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 0);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 0);
            addEndpointCount(dataType, 15, 0);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 0);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 0);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block matches the 60005 block below except at subtype 7, which is 0 here and 8
            // there.
            dataType = (EDataType)60010;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 7, 0);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 0);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // The 60005 block is the common base for most types that follow. Subtypes 9, 10, 13,
            // 16, 18, 19, 21 and 23 have the same counts (8, 8, 3, 4, 9, 9, 4, 4) under every type
            // in this method.
            dataType = (EDataType)60005;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 0);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block is identical to 60005 except at subtype 12.
            dataType = (EDataType)60006;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            // Subtype 12 is the only difference from 60005. A lookup of (60006, 12) returns 16,
            // while (60005, 12) returns 0.
            addEndpointCount(dataType, 12, 16);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block differs from 60005 at subtype 1 (0 instead of 12) and at subtype 24 (12
            // instead of 0).
            dataType = (EDataType)60012;
            addEndpointCount(dataType, 1, 0);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 0);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            // The 60012 and 60013 blocks are the only ones that give subtype 24 a non-zero count.
            addEndpointCount(dataType, 24, 12);

            // This block is the same as 60012 except that subtype 12 maps to 16, the same pairing
            // as 60005 and 60006.
            dataType = (EDataType)60013;
            addEndpointCount(dataType, 1, 0);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 16);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 12);

            // This block differs from 60005 only at subtypes 3 and 4, which map to 1 instead of 0.
            dataType = (EDataType)60003;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 1);
            addEndpointCount(dataType, 4, 1);
            // Here subtype 6 is added before subtype 5. Entries are found by key, so the order of
            // these calls does not change any lookup result.
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 0);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block repeats 60003 with subtype 12 set to 16.
            dataType = (EDataType)60007;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 1);
            addEndpointCount(dataType, 4, 1);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 16);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block differs from 60005 at subtypes 5, 6 and 20, each of which maps to 2
            // instead of 0.
            dataType = (EDataType)60008;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 2);
            addEndpointCount(dataType, 6, 2);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 0);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            // Subtype 20 is non-zero only in 60008, 60009 and 60014. Every other type stores 0 for
            // it.
            addEndpointCount(dataType, 20, 2);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block repeats 60008 with subtype 12 set to 16.
            dataType = (EDataType)60009;
            addEndpointCount(dataType, 1, 12);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 2);
            addEndpointCount(dataType, 6, 2);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 0);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 16);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 2);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 12);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block starts from 60007 and changes three subtypes: 1 becomes 4, 8 becomes 2,
            // and 22 becomes 4.
            dataType = (EDataType)60011;
            addEndpointCount(dataType, 1, 4);
            addEndpointCount(dataType, 3, 1);
            addEndpointCount(dataType, 4, 1);
            addEndpointCount(dataType, 5, 0);
            addEndpointCount(dataType, 6, 0);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 2);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 16);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 0);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 4);
            addEndpointCount(dataType, 23, 4);
            addEndpointCount(dataType, 24, 0);

            // This block starts from 60009 and makes the same three changes that 60011 makes to
            // 60007: subtype 1 becomes 4, 8 becomes 2, and 22 becomes 4.
            dataType = (EDataType)60014;
            addEndpointCount(dataType, 1, 4);
            addEndpointCount(dataType, 3, 0);
            addEndpointCount(dataType, 4, 0);
            addEndpointCount(dataType, 5, 2);
            addEndpointCount(dataType, 6, 2);
            addEndpointCount(dataType, 7, 8);
            addEndpointCount(dataType, 8, 2);
            addEndpointCount(dataType, 9, 8);
            addEndpointCount(dataType, 10, 8);
            addEndpointCount(dataType, 12, 16);
            addEndpointCount(dataType, 13, 3);
            addEndpointCount(dataType, 14, 2);
            addEndpointCount(dataType, 15, 2);
            addEndpointCount(dataType, 16, 4);
            addEndpointCount(dataType, 17, 12);
            addEndpointCount(dataType, 18, 9);
            addEndpointCount(dataType, 19, 9);
            addEndpointCount(dataType, 20, 2);
            addEndpointCount(dataType, 21, 4);
            addEndpointCount(dataType, 22, 4);
            addEndpointCount(dataType, 23, 4);
            // This is the last of the twelve blocks. After it the table holds 264 entries, and no
            // other step in this method touches them.
            addEndpointCount(dataType, 24, 0);
        }
    }
}
