using System;
using System.Globalization;

namespace BraveRex
{
    /// <summary>
    /// Convert's conversions in the "en-US" culture, whatever the machine's culture is.
    /// </summary>
    static class MyConvert
    {
        public static byte ToByte(object val)
        {
            return Convert.ToByte(val, new CultureInfo("en-US"));
        }

        public static UInt16 ToUInt16(object val)
        {
            return Convert.ToUInt16(val, new CultureInfo("en-US"));
        }

        public static string ToString(object val)
        {
            return Convert.ToString(val, new CultureInfo("en-US"));
        }
    }
}
