using System;
using System.Globalization;

namespace Common.Converters
{
    /// <summary>
    /// Reads a value of the command language from its text, as the invariant culture writes it.
    /// Blank text gives the default value; text that is no such value throws FormatException, and
    /// one out of the type's range OverflowException.
    /// </summary>
    public static class StringConverter
    {
        public static byte Convert(string input, byte defValue) { return Blank(input) ? defValue : byte.Parse(input, CultureInfo.InvariantCulture); }

        public static sbyte Convert(string input, sbyte defValue) { return Blank(input) ? defValue : sbyte.Parse(input, CultureInfo.InvariantCulture); }

        public static bool Convert(string input, bool defValue) { return Blank(input) ? defValue : bool.Parse(input); }

        public static ushort Convert(string input, ushort defValue) { return Blank(input) ? defValue : ushort.Parse(input, CultureInfo.InvariantCulture); }

        public static short Convert(string input, short defValue) { return Blank(input) ? defValue : short.Parse(input, CultureInfo.InvariantCulture); }

        public static uint Convert(string input, uint defValue) { return Blank(input) ? defValue : uint.Parse(input, CultureInfo.InvariantCulture); }

        public static int Convert(string input, int defValue) { return Blank(input) ? defValue : int.Parse(input, CultureInfo.InvariantCulture); }

        public static ulong Convert(string input, ulong defValue) { return Blank(input) ? defValue : ulong.Parse(input, CultureInfo.InvariantCulture); }

        public static long Convert(string input, long defValue) { return Blank(input) ? defValue : long.Parse(input, CultureInfo.InvariantCulture); }

        public static float Convert(string input, float defValue) { return Blank(input) ? defValue : float.Parse(input, NumberStyles.Float, CultureInfo.InvariantCulture); }

        public static double Convert(string input, double defValue) { return Blank(input) ? defValue : double.Parse(input, NumberStyles.Float, CultureInfo.InvariantCulture); }

        public static decimal Convert(string input, decimal defValue) { return Blank(input) ? defValue : decimal.Parse(input, NumberStyles.Float, CultureInfo.InvariantCulture); }

        public static string Convert(string input, string defValue) { return input ?? defValue; }

        private static bool Blank(string input)
        {
            return string.IsNullOrWhiteSpace(input);
        }
    }
}
