using System;
using System.Collections.Generic;

namespace Common.Helpers
{
    /// <summary>
    /// Orders strings as people read them: runs of digits compare by their number, so "Mic 2"
    /// comes before "Mic 10", and other text compares without case. With
    /// NaturalComparerOptions.RomanNumbers a word that is a Roman numeral compares by its value
    /// too, so "Room IX" comes before "Room X".
    /// </summary>
    public class NaturalComparer : IComparer<string>
    {
        private readonly NaturalComparerOptions _options;

        public NaturalComparer()
            : this(NaturalComparerOptions.Default)
        {
        }

        public NaturalComparer(NaturalComparerOptions options)
        {
            _options = options;
        }

        public int Compare(string x, string y)
        {
            if (ReferenceEquals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;

            int ix = 0;
            int iy = 0;
            while (ix < x.Length && iy < y.Length)
            {
                string tokenX = NextToken(x, ref ix);
                string tokenY = NextToken(y, ref iy);

                long numberX;
                long numberY;
                int result;
                if (TryGetNumber(tokenX, out numberX) && TryGetNumber(tokenY, out numberY))
                {
                    result = numberX.CompareTo(numberY);
                }
                else
                {
                    result = string.Compare(tokenX, tokenY, StringComparison.OrdinalIgnoreCase);
                }

                if (result != 0)
                    return result;
            }

            // The one with text left over is the longer and comes last; equal texts that differ
            // only in case keep an ordinal order so the result is stable.
            int remaining = (x.Length - ix).CompareTo(y.Length - iy);
            return remaining != 0 ? remaining : string.CompareOrdinal(x, y);
        }

        /// <summary>
        /// A token is a run of digits, a run of letters or one other character.
        /// </summary>
        private static string NextToken(string text, ref int index)
        {
            int start = index;
            if (char.IsDigit(text[index]))
            {
                while (index < text.Length && char.IsDigit(text[index]))
                    index++;
            }
            else if (char.IsLetter(text[index]))
            {
                while (index < text.Length && char.IsLetter(text[index]))
                    index++;
            }
            else
            {
                index++;
            }
            return text.Substring(start, index - start);
        }

        private bool TryGetNumber(string token, out long number)
        {
            if (char.IsDigit(token[0]))
            {
                // A run too long for a long compares as text.
                return long.TryParse(token, out number);
            }

            if ((_options & NaturalComparerOptions.RomanNumbers) == NaturalComparerOptions.RomanNumbers)
            {
                return TryParseRoman(token, out number);
            }

            number = 0;
            return false;
        }

        /// <summary>
        /// Reads a Roman numeral in upper case (I, V, X, L, C, D, M) with the subtractive pairs
        /// IV, IX, XL, XC, CD and CM.
        /// </summary>
        private static bool TryParseRoman(string token, out long number)
        {
            number = 0;
            int previous = 0;
            for (int i = token.Length - 1; i >= 0; i--)
            {
                int value = RomanDigit(token[i]);
                if (value == 0)
                {
                    number = 0;
                    return false;
                }

                if (value < previous)
                {
                    number -= value;
                }
                else
                {
                    number += value;
                    previous = value;
                }
            }
            return true;
        }

        private static int RomanDigit(char c)
        {
            switch (c)
            {
                case 'I': return 1;
                case 'V': return 5;
                case 'X': return 10;
                case 'L': return 50;
                case 'C': return 100;
                case 'D': return 500;
                case 'M': return 1000;
                default: return 0;
            }
        }
    }
}
