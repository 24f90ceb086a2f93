/*
 * Builds and parses the underscore-joined string ids used for flows and routes. The GenerateFlowID
 * overloads join numeric ids and a FlowTypes name with underscores. DescriptFlowID,
 * DescriptFlowRouteID and DescriptFlowIDViolation first test the string against one of the static
 * regexes through the matching Matches method. Only after a match do they split it on every
 * underscore and convert the parts back into uint ids and a FlowTypes value. On a failed match
 * they set ids to null and the type to FlowTypes.None and return false.
 */
using FlowView.InternalEnumerations;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace FlowView.Utilities
{
    public static class FlowViewID
    {
        /// <summary>
        /// Leading digits, an underscore, an optional second number with underscore, then word
        /// characters; since \w also matches digits and underscores, ids with more parts such as
        /// "1_2_3_None" match too.
        /// </summary>
        private static Regex REGEX = new Regex(@"^(\d+)_((\d+)_)?(\w+)$");
        /// <summary>
        /// Needs at least three underscore-separated parts starting with digits, with the middle
        /// part free to hold letters, so "12_Copy3_None" matches.
        /// </summary>
        private static Regex REGEX_VIOLATION = new Regex(@"^(\d+)_(\w+)_(\w+)$");
        /// <summary>
        /// Two id groups and a word tail, joined by double underscores; only
        /// MatchesFlowIDViolationRoutePattern uses it.
        /// </summary>
        private static Regex REGEX_VIOLATION_ROUTE = new Regex(@"^(\d+)_((\w+)_)?(\w+)__(\d+)_((\w+)_)?(\w+)__(\w+)$");
        /// <summary>
        /// Exactly the five-part shape written by the GenerateFlowID overload with group ids:
        /// number, number, word, number, number, as in "1_2_None_3_4".
        /// </summary>
        private static Regex REGEX_ROUTE = new Regex(@"^(\d+)_(\d+)_(\w+)_(\d+)_(\d+)$");
        // Common
        public static string GenerateFlowID(uint id, FlowTypes flowType)
        {
            // Gives "id_Type", so 7 and FlowTypes.None give "7_None", which DescriptFlowID reads
            // back as ids {7} and None.
            return id + "_" + flowType.ToString();
        }

        public static string GenerateFlowID(uint id, int indexOfInstance, FlowTypes flowType)
        {
            // The instance index is prefixed with "Copy", so 7, 2 and None give "7_Copy2_None";
            // that matches REGEX_VIOLATION, and DescriptFlowIDViolation returns ids {7} and
            // indexOfInstance "Copy2".
            return id + "_Copy" + indexOfInstance + "_" + flowType.ToString();
        }

        // Routes
        internal static string GenerateFlowID(uint id1, uint id2, FlowTypes flowType)
        {
            // Without group ids the route id has three parts, such as "3_4_None", so it matches
            // REGEX rather than REGEX_ROUTE.
            return id1 + "_" + id2 + "_" + flowType.ToString();
        }

        internal static string GenerateFlowID(uint id1, uint id2, FlowTypes flowType, uint groupID1, uint groupID2)
        {
            // Five-part form read back by DescriptFlowRouteID, with the type name in the middle
            // position.
            return id1 + "_" + id2 + "_" + flowType.ToString() + "_" + groupID1 + "_" + groupID2;
        }

        public static Boolean DescriptFlowID(string flowId, out uint[] ids, out FlowTypes flowTypes)
        {
            if (MatchesFlowIDPattern(flowId))
            {
                // FlowTypes names must contain no underscore, or this split cuts the type name
                // apart. Every part but the last must parse as a number, or the method returns
                // false. For example, "12_34_None" gives ids {12, 34}.
                string[] temp = Regex.Split(flowId, @"_");
                ids = new uint[temp.Length - 1];
                for (int i = 0; i < ids.Length; i++)
                {
                    if (!uint.TryParse(temp[i], out ids[i]))
                    {
                        ids = null;
                        flowTypes = FlowTypes.None;
                        return false;
                    }
                }
                // Enum.Parse throws on a last part that names no FlowTypes member, so a string
                // that passes the regex can still raise an exception here.
                flowTypes = (FlowTypes)Enum.Parse(typeof(FlowTypes), temp.Last());
                return true;
            }
            else
            {
                ids = null;
                flowTypes = FlowTypes.None;
                return false;
            }
        }

        public static Boolean DescriptFlowRouteID(string flowId, out uint[] ids, out FlowTypes flowTypes)
        {
            if (MatchesFlowRouteIDPattern(flowId))
            {
                string[] temp = Regex.Split(flowId, @"_");
                // One slot per part, including position 2 where the type name sits; the loop skips
                // that slot, so it stays 0. For "1_2_None_3_4" the result is {1, 2, 0, 3, 4}.
                ids = new uint[temp.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    if (i != 2)
                    {
                        // The regex only checks for digits, so Convert.ToUInt32 throws on a number
                        // above uint.MaxValue.
                        ids[i] = Convert.ToUInt32(temp[i]);
                    }
                }
                flowTypes = (FlowTypes)Enum.Parse(typeof(FlowTypes), temp[2]);
                return true;
            }
            else
            {
                ids = null;
                flowTypes = FlowTypes.None;
                return false;
            }
        }

        public static Boolean DescriptFlowIDViolation(string flowId, out uint[] ids, out string indexOfInstance, out FlowTypes flowTypes)
        {
            if (MatchesFlowIDViolationPattern(flowId))
            {
                string[] temp = Regex.Split(flowId, @"_");
                // The instance part and the type are not numeric ids; for a three-part id this
                // leaves one slot, holding the first number.
                ids = new uint[temp.Length - 2];
                for (int i = 0; i < ids.Length; i++)
                {
                    // With more than three parts, the second part is converted here as well as
                    // returned as indexOfInstance, so it must then be numeric or Convert throws.
                    ids[i] = Convert.ToUInt32(temp[i]);
                }
                indexOfInstance = temp[1];
                flowTypes = (FlowTypes)Enum.Parse(typeof(FlowTypes), temp.Last());
                return true;
            }
            else
            {
                ids = null;
                indexOfInstance = "";
                flowTypes = FlowTypes.None;
                return false;
            }
        }

        public static Boolean DescriptFlowIDViolationRoute(string flowId, out uint[] ids, out FlowTypes flowTypes)
        {
            ids = null;
            flowTypes = FlowTypes.None;
            return false;
        }

        /// <summary>
        /// The ^ and $ anchors in every pattern make each Match call a whole-string test.
        /// </summary>
        public static Boolean MatchesFlowIDPattern(string flowID)
        {
            return REGEX.Match(flowID).Success;
        }

        public static Boolean MatchesFlowRouteIDPattern(string flowID)
        {
            return REGEX_ROUTE.Match(flowID).Success;
        }

        public static Boolean MatchesFlowIDViolationPattern(string flowID)
        {
            return REGEX_VIOLATION.Match(flowID).Success;
        }

        public static Boolean MatchesFlowIDViolationRoutePattern(string flowID)
        {
            return REGEX_VIOLATION_ROUTE.Match(flowID).Success;
        }
    }
}
