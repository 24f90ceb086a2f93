/*
 * Builds a fixed lookup table in the shared field _EndpointMapping that maps a pair of 16-bit
 * numbers to a pair of Constants.EDataType values. InitEndpointMapping empties the table and then
 * makes 159 Add calls, one per key, each with a freshly built key tuple and value tuple. The first
 * key number sorts the entries into 24 groups, and within a group the value's first type nearly
 * always repeats. The second key number chooses the value's second type, which is DEVICE_ID for
 * every entry whose second number is 0 or 1. The method reads no input and returns nothing; the
 * filled table is its only result.
 */
using RmrProtocol_V10;
using System;
using Common;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Rebuilds the whole table from constants on each call, so the result is the same however
        /// many times it runs and whatever the table held before. Being internal, it can be called
        /// from anywhere in this assembly. It takes no lock around the Clear and the Adds, so a
        /// reader running at the same moment could see an empty or partly filled table.
        /// </summary>
        internal void InitEndpointMapping()
        {
            // Emptying first drops every pair from an earlier run before the same keys are added
            // again. Without this line, a second call would repeat Adds for keys that are already
            // present.
            _EndpointMapping.Clear();

            // Keys are System.Tuple<UInt16, UInt16>, which compares and hashes by its two items. A
            // lookup with a newly built tuple holding the same two numbers, for example (1, 0),
            // therefore matches this entry. A key of another tuple type, such as Tuple<int, int>
            // or a ValueTuple, is not equal to it even when it holds the same numbers.
            Tuple<UInt16, UInt16> endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)0);
            // Item1 of the value is the type that mostly repeats across the key's group, and Item2
            // is the type picked by the second key number. The cast in front of each enum member
            // is to its own type and leaves it unchanged, as does the (ushort) on each key
            // literal, since every literal here fits in 16 bits.
            Tuple<Constants.EDataType, Constants.EDataType> RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            // Each step builds new tuples, and a System.Tuple cannot be changed after
            // construction. Reassigning the two locals below therefore leaves the pair passed to
            // this Add exactly as it was.
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // From here on the same pattern repeats: reassign endPoint, build the matching value,
            // then Add. (1, 0), (1, 1) and (1, 2) all yield (BOOL, DEVICE_ID). Every key pair in
            // this method is distinct, so any new line needs a pair that no other entry uses.
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)2);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)3);
            // (1, 3) is the first entry in group 1 whose second type is not DEVICE_ID.
            // TIMP_HEALTHY_CONDITION is used as a second type here and at (3, 5) and (13, 2), and
            // nowhere else.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.TIMP_HEALTHY_CONDITION);	//	TIMP:1036:TIMPHealthyCondition_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)4);
            // (1, 4) has DATE_TIME as its second type. The only other entry with that second type
            // is (24, 4), which sits at the same second number in group 24.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.DATE_TIME);	//	TIMP:1003:DateandTime_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)5);
            // Second number 5 goes back to DEVICE_ID between the DATE_TIME and TIMP_IS_CHARGING
            // entries, the same layout group 24 uses at (24, 5).
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)6);
            // TIMP_IS_CHARGING as a second type occurs at (1, 6), (13, 14) and (24, 6). Groups 1
            // and 24 put it at the same second number, and group 13 does not.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.TIMP_IS_CHARGING);	//	TIMP:1035:IsCharging_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)7);
            // Second numbers 7 through 10 of group 1 all map to (BOOL, UINT8). Group 24 repeats
            // this run at the same four numbers with TIMP_CONTAINER first, so (1, 9) yields (BOOL,
            // UINT8) and (24, 9) yields (TIMP_CONTAINER, UINT8).
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)9);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)10);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)1, (ushort)11);
            // (1, 11) closes group 1 and is the only entry whose second type is BOOL, so both
            // halves of its value are equal. Groups 13 and 24 end the same way: (13, 15) maps to
            // two UINT16_RANGE values and (24, 11) to two TIMP_CONTAINER values.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.BOOL, (Constants.EDataType)Constants.EDataType.BOOL);	//	TIMP:1004:Boolean_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 3 holds second numbers 0 through 9 with no gaps. Its first type is TIMESTAMP
            // on every entry except (3, 2), and its second type is DEVICE_ID on every entry except
            // (3, 5).
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)2);
            // (3, 2) is the only entry in the table with DATE_TIME_OFFSET as its first type. A
            // group number therefore does not always fix Item1: looking up (3, 1) and (3, 2) gives
            // different first types.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DATE_TIME_OFFSET, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)3);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)4);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)5);
            // (3, 5) keeps TIMESTAMP as the first type and switches the second type to
            // TIMP_HEALTHY_CONDITION. The four entries after it return to DEVICE_ID, up to (3, 9).
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.TIMP_HEALTHY_CONDITION);	//	TIMP:1036:TIMPHealthyCondition_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)6);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)7);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)3, (ushort)9);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMESTAMP, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Groups 4, 5 and 6 have only second numbers 0 and 1, both mapped to DEVICE_ID, with
            // first types INT8, UINT32 and DURATION in that order. A key such as (4, 2) has no
            // entry.
            endPoint = new Tuple<UInt16, UInt16>((ushort)4, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT8, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)4, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT8, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)5, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT32, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)5, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT32, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)6, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DURATION, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)6, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DURATION, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 7, with FLOAT as its first type, covers second numbers 0 through 10 without
            // gaps. Group 8 repeats the same second-type layout entry for entry with DOUBLE in
            // place of FLOAT, so for every n from 0 to 10, (7, n) and (8, n) differ only in Item1.
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)2);
            // Second numbers 2 through 5 map to UINT8 here, as they do at the same numbers in
            // group 8. The trailing tags on these lines name an integer field.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)3);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)4);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)6);
            // (7, 6), (7, 7) and (7, 8) carry three distinct TIMP threshold and variation types.
            // For instance (7, 6) yields (FLOAT, TIMP_THRESHOLD_LOW_PROBABILITY_OF_SUCCESS), while
            // (8, 6) yields the same second type with DOUBLE first; no other entry has this second
            // type.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.TIMP_THRESHOLD_LOW_PROBABILITY_OF_SUCCESS);	//	TIMP:1026:ThresholdToWarnOnLowProbabilityOfSuccess_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)7);
            // TIMP_WEATHER_VARIATION is used as a second type only here and at (8, 7).
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.TIMP_WEATHER_VARIATION);	//	TIMP:1028:VariationUsedForCaculatingWeather_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)8);
            // TIMP_THRESHOLD_LOW_COMPLETENESS appears at (7, 8), (8, 8) and (9, 2). The second
            // number that selects a given second type is therefore not the same across groups.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.TIMP_THRESHOLD_LOW_COMPLETENESS);	//	TIMP:1025:ThresholdToWarnOnLowCompleteness_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)9);
            // PERCENTAGE, like the completeness threshold just above, sits at second number 9 in
            // groups 7 and 8 but at second number 3 in group 9.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.PERCENTAGE);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)7, (ushort)10);
            // (7, 10) closes group 7 by going back to DEVICE_ID, the same as (8, 10) in the
            // mirrored group.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.FLOAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 8 mirrors group 7 entry for entry, differing only in its first type, DOUBLE.
            // Changing a second type in one of them leaves the two groups out of step unless the
            // matching entry in the other changes too.
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)2);
            // (8, 2) through (8, 5) map to (DOUBLE, UINT8), the same run as (7, 2) through (7, 5).
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)3);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)4);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)6);
            // (8, 6), (8, 7) and (8, 8) hold the same threshold and variation second types as (7,
            // 6), (7, 7) and (7, 8), in the same order.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.TIMP_THRESHOLD_LOW_PROBABILITY_OF_SUCCESS);	//	TIMP:1026:ThresholdToWarnOnLowProbabilityOfSuccess_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)7);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.TIMP_WEATHER_VARIATION);	//	TIMP:1028:VariationUsedForCaculatingWeather_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.TIMP_THRESHOLD_LOW_COMPLETENESS);	//	TIMP:1025:ThresholdToWarnOnLowCompleteness_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)9);
            // (8, 9) yields (DOUBLE, PERCENTAGE), and (8, 10) then closes the group with
            // DEVICE_ID, just as group 7 does.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.PERCENTAGE);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)8, (ushort)10);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.DOUBLE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 9, with INT32 as its first type, is the largest at 37 entries: second numbers
            // 0 through 18 and 20 through 37. Number 19 has no entry, so (9, 19) finds nothing
            // while (9, 18) and (9, 20) both resolve.
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)2);
            // Unlike groups 7 and 8, group 9 puts the completeness threshold at second number 2
            // and PERCENTAGE at 3, directly after its two DEVICE_ID entries.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_THRESHOLD_LOW_COMPLETENESS);	//	TIMP:1025:ThresholdToWarnOnLowCompleteness_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)3);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.PERCENTAGE);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)4);
            // Second numbers 4 through 18 all map to (INT32, UINT8), which makes fifteen entries
            // with the same value.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)6);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)7);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)9);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)10);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)11);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)12);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)13);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)14);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)15);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)16);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)17);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)18);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // The run from here to (9, 37) gives eighteen entries with the value (INT32,
            // TIMP_LENGTH), the only keys in the table that yield TIMP_LENGTH. It starts at 20,
            // leaving 19 unmapped.
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)20);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)21);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)22);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)23);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)24);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)25);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)26);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)27);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)28);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)29);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)30);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)31);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)32);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)33);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)34);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)35);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)36);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)9, (ushort)37);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.INT32, (Constants.EDataType)Constants.EDataType.TIMP_LENGTH);	//	TIMP:1022:TIMPLength_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 10, with first type UINT16, has only second numbers 0 and 1, both mapped to
            // DEVICE_ID.
            endPoint = new Tuple<UInt16, UInt16>((ushort)10, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)10, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Entries are added in code order rather than key order: groups 25 and 26 come before
            // group 13, and group 24 is added last. Both of these groups have only second numbers
            // 0 and 1 with DEVICE_ID second. Their first types are STRING and STRING_LIST.
            endPoint = new Tuple<UInt16, UInt16>((ushort)25, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.STRING, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)25, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.STRING, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)26, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.STRING_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)26, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.STRING_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 13, with first type UINT16_RANGE, covers second numbers 0 through 15 without
            // gaps. Half of its sixteen entries map to DEVICE_ID; the others are at 2, 7 and 10
            // through 15.
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)2);
            // (13, 2) yields (UINT16_RANGE, TIMP_HEALTHY_CONDITION), the third and last place that
            // second type is used in code order.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.TIMP_HEALTHY_CONDITION);	//	TIMP:1036:TIMPHealthyCondition_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)3);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)4);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)6);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)7);
            // (13, 7) is the only entry whose second type is TIMP_TARGET_USED_FOR_MODELING.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.TIMP_TARGET_USED_FOR_MODELING);	//	TIMP:1131:TArgetUsedForModeling_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)9);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)10);
            // (13, 10) through (13, 13) repeat the four-entry UINT8 run seen in groups 1, 7, 8 and
            // 24. Here it sits at second numbers 10 to 13, where groups 1 and 24 use 7 to 10 and
            // groups 7 and 8 use 2 to 5.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)11);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)12);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)13);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)14);
            // (13, 14) yields TIMP_IS_CHARGING as its second type, at a different second number
            // from groups 1 and 24, which both use 6.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.TIMP_IS_CHARGING);	//	TIMP:1035:IsCharging_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)13, (ushort)15);
            // (13, 15) maps to UINT16_RANGE twice, repeating the group's own first type as its
            // second type. The trailing tag names an alarm-count field, but what is stored is the
            // pair built in code.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_RANGE, (Constants.EDataType)Constants.EDataType.UINT16_RANGE);	//	TIMP:1029:NumberOfAlarmsDisplayed_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 14, with first type UINT16_LIST, has only second numbers 0 and 1, both with
            // DEVICE_ID as the second type.
            endPoint = new Tuple<UInt16, UInt16>((ushort)14, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)14, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.UINT16_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 15, with first type TIMP_ALARM_ID_LIST, has only second numbers 0 and 1, both
            // mapped to DEVICE_ID. The trailing tag on each line names the first type's field.
            endPoint = new Tuple<UInt16, UInt16>((ushort)15, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_ALARM_ID_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1009:AlarmIDList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)15, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_ALARM_ID_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1009:AlarmIDList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 16 holds second numbers 0, 2 and 3 but not 1, making it one of two groups with
            // no (n, 1) entry; the other is group 19. All three entries yield
            // (TIMP_PATIENT_DEVICE_INTERFACE_LIST, DEVICE_ID).
            endPoint = new Tuple<UInt16, UInt16>((ushort)16, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PATIENT_DEVICE_INTERFACE_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1125:PatientDeviceInterfaceList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)16, (ushort)2);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PATIENT_DEVICE_INTERFACE_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1125:PatientDeviceInterfaceList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)16, (ushort)3);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PATIENT_DEVICE_INTERFACE_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1125:PatientDeviceInterfaceList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Groups 18 and 19 share the first type TIMP_SPECIAL_VALUE, so that type does not
            // identify a single group. Group 18 has second numbers 0 and 1, while group 19 has
            // only 0. Neither group's lines carry a trailing tag.
            endPoint = new Tuple<UInt16, UInt16>((ushort)18, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_SPECIAL_VALUE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)18, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_SPECIAL_VALUE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // (19, 0) is the only entry of group 19, so (19, 1) finds nothing even though it would
            // resolve in most other groups.
            endPoint = new Tuple<UInt16, UInt16>((ushort)19, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_SPECIAL_VALUE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 20 maps second numbers 0, 1, 2, 4, 5 and 6 to (TIMP_THERAPY_HELPER_STATE,
            // DEVICE_ID), and number 3 has no entry. Group 69 further down uses the same first
            // type.
            endPoint = new Tuple<UInt16, UInt16>((ushort)20, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)20, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)20, (ushort)2);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // (20, 4) picks the group up again after the missing (20, 3), with the same value as
            // its neighbours.
            endPoint = new Tuple<UInt16, UInt16>((ushort)20, (ushort)4);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)20, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)20, (ushort)6);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 21, with first type TIMP_AFFERENT_STRUCTURE_LIST, has only second numbers 0
            // and 1, both DEVICE_ID.
            endPoint = new Tuple<UInt16, UInt16>((ushort)21, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_AFFERENT_STRUCTURE_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1079:AfferentStructureList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)21, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_AFFERENT_STRUCTURE_LIST, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1079:AfferentStructureList_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 22 has the same two-entry shape, with TIMP_CONTEXT as its first type.
            endPoint = new Tuple<UInt16, UInt16>((ushort)22, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTEXT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1020:Context_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)22, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTEXT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1020:Context_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 67, with first type TIMP_PERSONS_BIRTHDATE_FORMAT, has second numbers 0, 1, 5
            // through 11 and 13, and numbers 2, 3, 4 and 12 have no entry. Five of its ten entries
            // map to DEVICE_ID; the other five carry types found almost nowhere else in the table.
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1104:PersonsBirthdateFormat_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1104:PersonsBirthdateFormat_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)5);
            // (67, 5) is the only entry with TIMP_GENDER_OF_PATIENT as its second type, and (67,
            // 6) below is the only one with BIRTH_DATE.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.TIMP_GENDER_OF_PATIENT);	//	TIMP:1093:GenderOfPatient_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)6);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.BIRTH_DATE);	//	TIMP:1014:BirthDate_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)7);
            // (67, 7) and (67, 8) both map to TIMP_MODIFICATION_STATUS, and they are the only keys
            // that do.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.TIMP_MODIFICATION_STATUS);	//	TIMP:1094:ModificationStatus_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.TIMP_MODIFICATION_STATUS);	//	TIMP:1094:ModificationStatus_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)9);
            // (67, 9) goes back to DEVICE_ID. Its trailing tag names the first type's field, not
            // the second type.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1104:PersonsBirthdateFormat_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)10);
            // (67, 10) uses TIMP_THERAPY_HELPER_STATE as its second type, the same enum member
            // that is the first type of groups 20 and 69. It appears as a second type nowhere
            // else.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)11);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1104:PersonsBirthdateFormat_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)67, (ushort)13);
            // (67, 13) follows (67, 11) with no (67, 12) between them, and it yields the same
            // value as (67, 11).
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PERSONS_BIRTHDATE_FORMAT, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1104:PersonsBirthdateFormat_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 68 has second numbers 0, 1, 2 and 5 through 9, with 3 and 4 absent. Its first
            // type is TIMP_PROBABILITY_HISTORY_MODEL on every entry except (68, 6), and its second
            // type is DEVICE_ID on every entry except (68, 8).
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)2);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)6);
            // (68, 6) is the only entry whose first type is TIMP_PROBABILITY_SAMPLE. Like (3, 2),
            // it shows that Item1 can change within a group, and it has no trailing tag.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_SAMPLE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)7);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)8);
            // (68, 8) is the only entry with TIMP_PROBABILITY_HISTORY_ENTRY as its second type.
            // The trailing tag on this line names the first type's field.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_ENTRY);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)68, (ushort)9);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_PROBABILITY_HISTORY_MODEL, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1081:ProbabilityHistoryModel_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 69 repeats group 20's first type, TIMP_THERAPY_HELPER_STATE, with second
            // numbers 0 and 1 mapped to DEVICE_ID. As a result (20, 0) and (69, 0) yield equal
            // values.
            endPoint = new Tuple<UInt16, UInt16>((ushort)69, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)69, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_THERAPY_HELPER_STATE, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1113:TherapyHelperState_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // Group 24, with first type TIMP_CONTAINER, is added last even though its number is
            // below 67, 68 and 69. It has second numbers 0, 1 and 4 through 11, leaving 2 and 3
            // unmapped. From 4 to 10 its second types match group 1 at the same numbers.
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)0);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1124:Container_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)1);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1124:Container_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            // (24, 4) yields (TIMP_CONTAINER, DATE_TIME), and (24, 5) below goes back to
            // DEVICE_ID, as group 1 does at the same numbers.
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)4);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.DATE_TIME);	//	TIMP:1003:DateandTime_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)5);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.DEVICE_ID);	//	TIMP:1124:Container_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)6);
            // (24, 6) yields (TIMP_CONTAINER, TIMP_IS_CHARGING), the third and last entry in code
            // order with that second type.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.TIMP_IS_CHARGING);	//	TIMP:1035:IsCharging_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)7);
            // (24, 7) through (24, 10) map to (TIMP_CONTAINER, UINT8), the same run group 1 has at
            // these numbers with BOOL first.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)8);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)9);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)10);
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.UINT8);	//	TIMP:1010:Integer_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
            endPoint = new Tuple<UInt16, UInt16>((ushort)24, (ushort)11);
            // (24, 11) maps TIMP_CONTAINER to itself and is the last Add. At this point the method
            // has made 159 Add calls across 24 groups, each with a key pair used nowhere else.
            RmrDataTypes = new Tuple<Constants.EDataType, Constants.EDataType>((Constants.EDataType)Constants.EDataType.TIMP_CONTAINER, (Constants.EDataType)Constants.EDataType.TIMP_CONTAINER);	//	TIMP:1124:Container_fld
            _EndpointMapping.Add(endPoint, RmrDataTypes);
        }
    }
}
