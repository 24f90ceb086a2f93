/*
 * Produces sequential Roman-numeral names for reference tags from one shared counter, and converts
 * between integers and Roman numerals.
 */
using System.Collections.Generic;

namespace BelveZa.Manager.Tag
{
    public class ReferenceTagRouteFactory
    {
        #region Private Fields

        private const string PREFIX_NAME = "";

        private static volatile ReferenceTagRouteFactory _instance;
        private static readonly object _lock = new object();
        /// <summary>
        /// Holds the last number handed out. The next name uses this value plus one, and
        /// ResetIndexOfTag sets it back to zero.
        /// </summary>
        private int _latestRouteIndex = 0;

        /// <summary>
        /// These two lists are read in parallel by index, largest value first. Subtractive pairs
        /// such as CM = 900 are included, so the greedy loop turns 4 into IV, not IIII.
        /// </summary>
        public static List<string> romanNumerals = new List<string>{"M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I"};
        public static List<int> numerals = new List<int>() {1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1};

        private static Dictionary<char, int> RomanMap = new Dictionary<char, int>
        {
            {'I', 1},
            {'V', 5},
            {'X', 10},
            {'L', 50},
            {'C', 100},
            {'D', 500},
            {'M', 1000},
        };

        #endregion

        #region Public Propertes
        /// <summary>
        /// Singleton instance that numbers the reference tags
        /// </summary>
        public static ReferenceTagRouteFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        _instance = new ReferenceTagRouteFactory();
                    }
                }
                return _instance;
            }
        }

        #endregion
        #region Public Methods

        public string GenerateNewTagName()
        {
            // The first call after a reset yields I, the second II, and the fourth IV.
            Instance._latestRouteIndex++;
            var newTagName = ToRomanNumeral(Instance._latestRouteIndex) ?? "";
            
            return newTagName;
        }
        
        // Reset index number that to name the tag, for new a project
        public void ResetIndexOfTag()
        {
            _latestRouteIndex = 0;
        }

       public static int RomanToInteger(string roman)
        {
            int result = 0;
            for (int i = 0; i < roman.Length; i++)
            {
                // A symbol smaller than the one after it is subtracted: XIV gives +10, −1, +5 =
                // 14. An empty string yields 0, and a character outside RomanMap throws
                // KeyNotFoundException.
                if (i + 1 < roman.Length && RomanMap[roman[i]] < RomanMap[roman[i + 1]])
                {
                    result -= RomanMap[roman[i]];
                }
                else
                {    
                    result += RomanMap[roman[i]];
                }
            }
            return result;
        }

        public static string ToRomanNumeral(int number)
        {
            string roman = string.Empty;
            while (number > 0)
            {
                // FindIndex takes the largest value not above the remainder. For 14, it first
                // takes 10 (X), then 4 (IV), giving XIV. Zero or a negative number skips the loop
                // and returns an empty string.
                var index = numerals.FindIndex(x => x <= number);
                number -= numerals[index];
                roman += romanNumerals[index];
            }

            return roman;
        }
        
        #endregion
    }
}
