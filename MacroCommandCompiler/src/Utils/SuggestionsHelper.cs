/*
 * String and type helpers that read a property's UtahCmdLangAttribute to tell whether it toggles,
 * map a FilterTypes value to its command type, and normalise short phrases of words.
 * RemovePeriodsAndStitch splits text with SplitBySpaceAndComma and rejoins the pieces through
 * AppendString, breaking dotted words apart unless they parse as numbers. The two Check…Match
 * methods work the other way on a three-word phrase, joining a trailing filter or zone word to the
 * word before it with a period.
 */
using RmrProtocol_V10;
using Model;
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ZalviVio;
using Common.Attributes;
using CommonResources;

namespace MacroCommandCompiler.Utils
{
    public static class SuggestionsHelper
    {
        /// <summary>
        /// True only when the property exists, carries UtahCmdLangAttribute and its ControlValue is
        /// CmdLangControlToggle; a null info or a missing attribute gives false.
        /// </summary>
        public static bool HasTogglableAttribute(PropertyInfo info)
        {
            if (null != info)
            {
                var attr = info.GetAttribute<UtahCmdLangAttribute>(false);
                if (attr == null)
                    return false;

                return attr.ControlValue == UtahCmdLangControl.CmdLangControlToggle;
            }

            return false;
        }

        /// <summary>
        /// Several filter kinds share one command type; for example, LowPass, HighPass and BandPass
        /// all give CPassFilterCmd. Any value not listed leaves the result null.
        /// </summary>
        public static Type GetFilterType(FilterTypes ft)
        {
            Type type = null;

            switch (ft)
            {
                case FilterTypes.LowPass:
                case FilterTypes.HighPass:
                case FilterTypes.BandPass:
                    type = typeof(CPassFilterCmd);
                    break;

                case FilterTypes.LowPassCrossover:
                case FilterTypes.HighPassCrossover:
                case FilterTypes.BandPassCrossover:
                    type = typeof(CCrossoverFilterCmd);
                    break;

                case FilterTypes.HornFilter:
                    type = typeof(CHornFilterCmd);
                    break;

                case FilterTypes.NotchFilter:
                    type = typeof(CNotchFilterCmd);
                    break;

                case FilterTypes.PeqFilter:
                    type = typeof(CPeqFilterCmd);
                    break;

                case FilterTypes.LowShelving:
                case FilterTypes.HighShelving:
                    type = typeof(CShelvingFilterCmd);
                    break;
                case FilterTypes.FilterOff:
                    type = typeof(CClearFilter);
                    break;
            }

            return type;
        }

        /// <summary>
        /// Splits the given string into the words separated by spaces and commas.
        /// </summary>
        /// <param name="sourceString">Source string from which to split the words.</param>
        /// <returns>The array of words, or an array holding one empty string when the source is empty.</returns>
        internal static string[] SplitBySpaceAndComma(this string sourceString)
        {
            // Null, empty or whitespace-only input returns a one-element array holding an empty
            // string, so callers always get at least one element to iterate.
            if (sourceString != null && !string.IsNullOrWhiteSpace(sourceString))
            {
                char[] delimiterChars = { ' ', ',' };

                // RemoveEmptyEntries drops the gaps left by runs of delimiters, so "a, b" gives
                // ["a", "b"]. Tabs and other whitespace are not delimiters.
                string[] words = sourceString.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                return words;
            }
            else
            {
                string[] list = new string[1];
                list[0] = "";
                return list;
            }
        }

        /// <summary>
        /// Breaks dotted names into separate words while keeping numbers whole. For example,
        /// "Dsp1.Input1 gain 1.5" becomes "Dsp1 Input1 gain 1.5": the first word fails
        /// double.TryParse and is split on '.', while 1.5 parses and is kept. Empty or whitespace
        /// input returns an empty string.
        /// </summary>
        internal static string RemovePeriodsAndStitch(this string sourceString)
        {
            var words = SplitBySpaceAndComma(sourceString);
           string val = "";
            foreach (var str in words)
            {
                if (str.Contains('.'))
                {
                    double num;
                    bool isNumber = double.TryParse(str, out num);
                    if (isNumber)
                    {
                        val = AppendString(val, str);
                    }
                    else
                    {
                        var words2 = str.Split(new char[] { '.' });
                        foreach (var item in words2)
                        {
                            val = AppendString(val, item);
                        }
                    }
                }
                else
                {
                    val = AppendString(val, str);
                }
            }

            return val;
        }
        /// <summary>
        /// Appends the substring to the string, separated by a single space.
        /// </summary>
        /// <param name="str">string.</param>
        /// <param name="subString">SubString.</param>
        /// <returns>string which is Appended.</returns>
        private static string AppendString(string str, string subString)
        {
            // While the accumulator is null, empty or whitespace, the piece is added with no
            // leading space, so the first word gets no separator.
            if (string.IsNullOrWhiteSpace(str))
                str += subString;
            else
                str = str + " " + subString;

            return str;
        }

        /// <summary>
        /// Joins a trailing filter name to the preceding word with a period.
        /// </summary>
        /// <param name="str">string.</param>
        /// <returns>Changed string.</returns>
        internal static string CheckAndChangeFilterMatch(this string str)
        {
            // Only an exact three-word phrase is changed. The regex is unanchored, so the
            // lowercased third word only has to contain 'filter' followed by a digit; for example,
            // "Dsp1 Input1 Filter2" becomes "Dsp1 Input1.Filter2". Any other input is returned
            // unchanged.
            var words = str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 3)
            {
                var pattern = "filter[0-9]";
                var regex = new Regex(pattern);

                var match = regex.IsMatch(words[2].ToLower());
                if (match)
                {
                    str = words[0] + " " + words[1] + "." + words[2];
                }
            }
            return str;
        }

        /// <summary>
        /// Changes the format for zone condition support. zone1, zone2.
        /// </summary>
        /// <param name="str">Input string.</param>
        /// <returns>Modified string.</returns>
        internal static string CheckAndChangeZoneMatch(this string str)
        {
            // Same rule as CheckAndChangeFilterMatch, but for 'zone' followed by a digit, so "Room
            // Mic zone1" becomes "Room Mic.zone1"; the rebuilt string uses single spaces between
            // the first two words.
            var words = str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 3)
            {
                var pattern = "zone[0-9]";
                var regex = new Regex(pattern);

                var match = regex.IsMatch(words[2].ToLower());
                if (match)
                {
                    str = words[0] + " " + words[1] + "." + words[2];
                }
            }
            return str;
        }
    }
}
