using System;
using System.Globalization;

namespace ObroNia
{
    /// <summary>
    /// Conversions that always use the "en-US" culture, so values read the same on any machine.
    /// Text holding '.' or ',' goes to the integer types through decimal, which rounds halves to
    /// even.
    /// </summary>
    static class MyConvert
    {
        /// <summary>
        /// "0" and "1" are handled here because Convert.ToBoolean accepts only "True" or "False".
        /// </summary>
        public static bool StringToBoolean(string val)
        {
            if (val == "0")
                return false;
            else if (val == "1")
                return true;
            else
                return ToBoolean(val);
        }

        /// <summary>
        /// Never throws: a value that does not convert is logged as a warning and gives false.
        /// </summary>
        public static bool ToBoolean(object val)
        {
            bool retVal = false;
            try
            {
                retVal = Convert.ToBoolean(val, new CultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                Slf.LoggerService.GetLogger().Log(new Slf.LogItem { LogLevel = Slf.LogLevel.Warn, Message = $"{System.Reflection.MethodBase.GetCurrentMethod().Name} failed to convert {val} to bool. {ex} {ex.StackTrace}" });
            }

            return retVal;
        }

        public static byte ToByte(object val)
        {
            return Convert.ToByte(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        /// <summary>
        /// Every comma becomes a point, so "1,5" reads as 1.5.
        /// </summary>
        public static decimal ToDecimal(object val)
        {
            val = val.ToString().Replace(",", ".");

            return Convert.ToDecimal(val, new CultureInfo("en-US"));
        }

        public static double ToDouble(object val)
        {
            return Convert.ToDouble(val, new CultureInfo("en-US"));
        }

        public static Int16 ToInt16(object val)
        {
            return Convert.ToInt16(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        public static Int32 ToInt32(object val)
        {
            return Convert.ToInt32(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        public static Int64 ToInt64(object val)
        {
            return Convert.ToInt64(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        public static float ToSingle(object val)
        {
            return Convert.ToSingle(val, new CultureInfo("en-US"));
        }

        public static string ToString(object val)
        {
            return Convert.ToString(val, new CultureInfo("en-US"));
        }

        public static UInt16 ToUInt16(object val)
        {
            return Convert.ToUInt16(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        /// <summary>
        /// Reads text written in the given base, as hexadecimal signal levels are.
        /// </summary>
        public static UInt32 ToUInt32(string val, int fromBase)
        {
            return Convert.ToUInt32(val, fromBase);
        }

        public static UInt64 ToUInt64(object val)
        {
            return Convert.ToUInt64(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        /// <summary>
        /// An empty string gives 0 here, where the other integer conversions throw.
        /// </summary>
        public static UInt32 ToUInt32(object val)
        {
            if (val is string && String.IsNullOrEmpty((string)val))
                return 0;

            return Convert.ToUInt32(ThroughDecimal(val), new CultureInfo("en-US"));
        }

        /// <summary>
        /// Text with a decimal point or comma, as typed in the UI fields, is passed on as a
        /// decimal.
        /// </summary>
        static object ThroughDecimal(object val)
        {
            if (val is string && (((string)val).Contains(".") || ((string)val).Contains(",")))
                return ToDecimal(val);

            return val;
        }
    }
}
