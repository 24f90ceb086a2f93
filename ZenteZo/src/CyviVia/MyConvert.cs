/*
 * Wraps System.Convert so that every culture-sensitive conversion uses en-US, with "." as the
 * decimal point and "," as the group separator. The integer conversions accept strings with a
 * fractional part: they parse the string as a decimal first, and System.Convert then rounds it to
 * the nearest integer, with halves going to the even neighbour, e.g. "2.5" gives 2 and "3.5" gives
 * 4. Out-of-range and unparsable values still throw, except in ToBoolean, which logs and returns
 * false.
 */
namespace CyviVia
{
    using System;
    using System.Linq;

    static class MyConvert
    {

        /// <summary>
        /// Handles "0" and "1" first, because Convert.ToBoolean on a string accepts only "True" or
        /// "False" text.
        /// </summary>
        public static bool StringToBoolean(string val)
        {
            if (val == "0")
            {
                return false;
            }
            else if (val == "1")
            {
                return true;
            }
            else
            {
                return ToBoolean(val);
            }
        }

        public static bool ToBoolean(object val)
        {
            bool output;
            try
            {
                output = Convert.ToBoolean(val, new System.Globalization.CultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                // A failed conversion gives false after a warning, so bad input cannot be told
                // apart from a real false.
                output = false;
                Slf.LoggerService.GetLogger().Warn(string.Format("[Common.VelviRix.ToBoolean(object)] failed to convert {0} to bool. {1} {2}", val, ex.ToString(), ex.StackTrace));
            }
            return output;
        }
        public static byte ToByte(object val)
        {
            if (val is string)
            {
                // Because "," is the en-US group separator, text such as "1,5" is not read as one
                // and a half; both characters only route the value through the decimal parse.
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToByte(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static decimal ToDecimal(object val)
        {
            return Convert.ToDecimal(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static double ToDouble(object val)
        {
            return Convert.ToDouble(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static Int16 ToInt16(object val)
        {
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToInt16(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static Int32 ToInt32(object val)
        {
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToInt32(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static Int64 ToInt64(object val)
        {
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToInt64(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static float ToSingle(object val)
        {
            return Convert.ToSingle(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static string ToString(object val)
        {
            return Convert.ToString(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static UInt16 ToUInt16(object val)
        {
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToUInt16(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static UInt32 ToUInt32(object val)
        {
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToUInt32(val, new System.Globalization.CultureInfo("en-US"));
        }
        /// <summary>
        /// Parses digits in base 2, 8, 10 or 16 with no culture and no decimal rounding; other
        /// bases make Convert throw ArgumentException.
        /// </summary>
        public static UInt32 ToUInt32(string val, int fromBase)
        {
            return Convert.ToUInt32(val, fromBase);
        }
        public static UInt64 ToUInt64(object val)
        {
            if (val is string)
            {
                if (((string)val).Contains(".") || ((string)val).Contains(","))
                {
                    val = ToDecimal(val);
                }
            }
            return Convert.ToUInt64(val, new System.Globalization.CultureInfo("en-US"));
        }
        public static UInt64 ToUInt64(string val, int fromBase)
        {
            return Convert.ToUInt64(val, fromBase);
        }
    }
}
