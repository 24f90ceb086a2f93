using System.Collections.Generic;

namespace MibeVel.Manager.Tag
{
    /// <summary>
    /// Numbers new reference routes; one shared instance holds the running route index.
    /// </summary>
    public class ReferenceTagRouteFactory
    {
        #region Private Fields

        private static volatile ReferenceTagRouteFactory _instance;
        private static readonly object _lock = new object();
        private int _latestRouteIndex = 0;

        /// <summary>
        /// Paired by position with numerals: romanNumerals[i] is worth numerals[i]. Both lists run
        /// from largest to smallest, which ToRomanNumeral depends on.
        /// </summary>
        public static List<string> romanNumerals = new List<string>{"M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I"};
        public static List<int> numerals = new List<int>() {1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1};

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

        /// <summary>
        /// Increments the shared index before converting, so the first name after a reset is "I",
        /// the second "II", the fourth "IV".
        /// </summary>
        public string GenerateNewTagName()
        {
            Instance._latestRouteIndex++;
            var newTagName = ToRomanNumeral(Instance._latestRouteIndex) ?? "";
            
            return newTagName;
        }
        
        // Reset index number that to name the tag, for new a project
        public void ResetIndexOfTag()
        {
            _latestRouteIndex = 0;
        }

        /// <summary>
        /// Greedy conversion: each pass takes the largest value not above the remainder. Example:
        /// 1994 gives M, CM, XC, IV, so "MCMXCIV". Zero or a negative number gives an empty string.
        /// </summary>
        public static string ToRomanNumeral(int number)
        {
            string roman = string.Empty;
            while (number > 0)
            {
                var index = numerals.FindIndex(x => x <= number);
                number -= numerals[index];
                roman += romanNumerals[index];
            }

            return roman;
        }

        #endregion
    }
}
