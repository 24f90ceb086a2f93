using System;
using System.Globalization;

namespace EPATimp2RoomR_V3
{
    static class MyConvert
    {
        #region Convert to Bool
        /// <summary>
        /// Implements features of Convert that will always return in "en-US" culture, overriding local culture.
        /// Like Convert.ToBoolean 
        /// </summary>
        public static bool ToBoolean( object val)
        {
            return Convert.ToBoolean(val, new CultureInfo("en-US"));
        }
        #endregion Convert to Bool

        #region Convert to Numeric
        /// <summary>
        /// Convert object to Byte, Int16, UInt16, Int32, UInt32, Int64, UInt64, and Single with always return in "en-US" culture, overriding local culture.
        /// Implements features of Convert that will always return in "en-US" culture, overriding local culture.
        /// </summary>
        public static byte ToByte(object val)
        {
            // Going through decimal lets fractional text such as "12.5" through, then rounds half
            // to even (2.5 gives 2, 3.5 gives 4); results outside 0 to 255 throw
            // OverflowException.
            return Convert.ToByte(ToDecimal(val), new CultureInfo("en-US"));
        }
        public static decimal ToDecimal(object val)
        {
            // A null val gives 0; text is read with "." as the decimal point and "," as a group
            // separator, so "1,5" reads as 15.
            return Convert.ToDecimal(val, new CultureInfo("en-US"));
        }
        public static double ToDouble(object val)
        {
            return Convert.ToDouble(val, new CultureInfo("en-US"));
        }
        public static Int16 ToInt16(object val)
        {
            return Convert.ToInt16(val, new CultureInfo("en-US"));
        }
        public static Int32 ToInt32(object val)
        {
            return Convert.ToInt32(val, new CultureInfo("en-US"));
        }
        public static Int64 ToInt64(object val)
        {
            return Convert.ToInt64(val, new CultureInfo("en-US"));
        }
        public static Single ToSingle(object val)
        {
            return Convert.ToSingle(val, new CultureInfo("en-US"));
        }
        public static UInt16 ToUInt16(object val)
        {
            // Throws NullReferenceException on a null val, so unlike ToDecimal this never turns
            // null into 0.
            val.ToString();
            return Convert.ToUInt16(ToDecimal(val), new CultureInfo("en-US"));
        }
        public static UInt32 ToUInt32(object val)
        {
            return Convert.ToUInt32(val, new CultureInfo("en-US"));
        }
        public static UInt32 ToUInt32(string val, int fromBase)
        {
            // No culture applies; fromBase must be 2, 8, 10 or 16, and base 16 accepts a leading
            // "0x".
            return Convert.ToUInt32(val, fromBase);
        }
        public static UInt64 ToUInt64(object val)
        {
            return Convert.ToUInt64(val, new CultureInfo("en-US"));
        }
        public static UInt64 ToUInt64(string val, int fromBase)
        {
            return Convert.ToUInt64(val, fromBase);
        }
        public static SByte ToSByte(object val)
        {
            return Convert.ToSByte(val, new CultureInfo("en-US"));
        }
        #endregion Convert to Numeric

        #region Convert to String
        /// <summary>
        /// Implements features of Convert that will always return in "en-US" culture, overriding local culture.
        /// Like Convert.ToString 
        /// </summary>
        public static string ToString(object val)
        {
            return Convert.ToString(val, new CultureInfo("en-US"));
        }
        #endregion Convert to String
    }
}
