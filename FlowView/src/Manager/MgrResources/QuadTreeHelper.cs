using System;
using System.Collections.Generic;
using System.Linq;
using FlowView.Container;
using FlowView.Interfaces;
using RmrProtocol_V10;
using BelveZa.Container;

namespace FlowView.Manager.MgrResources {
    /// <summary>
    /// Provides helper functions for creating and manipulating QuadTrees
    /// </summary>
    public class QuadTreeHelper {
        /// <summary>
        /// Creates a QuadTree for detecting flow item margin boundary collisions
        /// </summary>
        /// <param name="originalList">List of original flow items</param>
        /// <param name="tobeExcluded">List of flow item IDs to be excluded from the QuadTree (ex. the wire ids)</param>
        /// <returns>A QuadTree populated with flow items and their margin boundaries</returns>
        static internal QuadTree<IFlowItem> CreateMarginBoundaryQuadTree(IEnumerable<IFlowItem> originalList, IEnumerable<String> tobeExcluded) {
            var marginBoundTree = new QuadTree<IFlowItem>();
            foreach (var item in originalList) {
                // Contains on an arbitrary IEnumerable may scan the whole exclusion list for each
                // item, so the cost grows with items times exclusions. Excluded items, such as
                // wires, are left out of the margin collision checks.
                if (!tobeExcluded.Contains(item.FlowID))
                    marginBoundTree.Insert(item, item.MarginBound);
            }
            return marginBoundTree;
        }
    }

    public class TagNameHelper {
        public static List<string> romanNumerals = new List<string> { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        public static List<uint> numerals = new List<uint> { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };

        private static string PREFIX_STANDARDTYPE = "S";
        private static string PREFIX_CUSTOMTYPE = "C";
        internal static string GenerateTagName(EOutputRefType outputRefType, IEnumerable<string> allTagNames) {
            UInt32 tagId = 1;
            // Tries S-I, S-II, S-III and so on, returning the first name not already taken. With
            // S-I and S-II in use, S-III is returned. The list is searched again for every
            // candidate.
            while (true) {
                string tagname = CreateTagName(tagId, GetPrefixName(outputRefType));
                if (!allTagNames.Contains(tagname))
                    return tagname;
                ++tagId;
            }
        }

        public static string CreateTagName(UInt32 tagID, string prefixName) {
            // For tagID 14 with prefix "S" this gives "S-XIV". An unrecognised ref type gets an
            // empty prefix, which gives "-XIV".
            return string.Format("{0}{1}{2}", prefixName, '-', ToRomanNumeral(tagID));
        }

        /// <summary>
        /// Greedy conversion: 1994 gives M, CM, XC, IV, so "MCMXCIV". Zero gives an empty string.
        /// There is no upper limit, so large values repeat "M", and 5000 gives "MMMMM".
        /// </summary>
        public static string ToRomanNumeral(UInt32 number) {
            var sb = string.Empty;
            while (number > 0) {
                // The numerals list ends at 1 and number is at least 1 here, so a match is always
                // found and index is never -1.
                int index = numerals.FindIndex(x => x <= number);

                number -= numerals[index];
                sb += romanNumerals[index];
            }
            return sb;
        }

        public static string GetPrefixName(EOutputRefType refType) {
            switch (refType) {
                case EOutputRefType.DEFAULT:
                    return PREFIX_STANDARDTYPE;
                case EOutputRefType.Custom:
                    return PREFIX_CUSTOMTYPE;
                default:
                    return "";
            }
        }
    }
}
