using System;
using System.Globalization;

namespace VelviRix
{
    /// <summary>
    /// Conversions that always read with the en-US culture, so stored values read the same on any
    /// machine. Text with a point or comma goes through decimal first, so "3.7" gives 4.
    /// </summary>
    static class MyConvert
    {
        private static readonly CultureInfo _Culture = new CultureInfo("en-US");

        /// <summary>
        /// Never throws: a value that is not a boolean is logged and gives false.
        /// </summary>
        public static bool ToBoolean(object val)
        {
            try
            {
                return Convert.ToBoolean(val, _Culture);
            }
            catch (Exception ex)
            {
                Slf.LoggerService.GetLogger().Debug(string.Format("[VelviRix.MyConvert.ToBoolean] failed to convert {0} to bool. {1}", val, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// "0" and "1" read as false and true; any other text as a boolean's name.
        /// </summary>
        public static bool StringToBoolean(string val)
        {
            return val == "1" || (val != "0" && ToBoolean(val));
        }

        public static byte ToByte(object val)
        {
            return Convert.ToByte(Integral(val), _Culture);
        }

        public static decimal ToDecimal(object val)
        {
            return Convert.ToDecimal(val, _Culture);
        }

        public static double ToDouble(object val)
        {
            return Convert.ToDouble(val, _Culture);
        }

        public static short ToInt16(object val)
        {
            return Convert.ToInt16(Integral(val), _Culture);
        }

        public static int ToInt32(object val)
        {
            return Convert.ToInt32(Integral(val), _Culture);
        }

        public static string ToString(object val)
        {
            return Convert.ToString(val, _Culture);
        }

        public static ushort ToUInt16(object val)
        {
            return Convert.ToUInt16(Integral(val), _Culture);
        }

        public static uint ToUInt32(object val)
        {
            return Convert.ToUInt32(Integral(val), _Culture);
        }

        public static long ToInt64(object val)
        {
            return Convert.ToInt64(Integral(val), _Culture);
        }

        public static float ToSingle(object val)
        {
            return Convert.ToSingle(val, _Culture);
        }

        public static uint ToUInt32(string val, int fromBase)
        {
            return Convert.ToUInt32(val, fromBase);
        }

        public static ulong ToUInt64(object val)
        {
            return Convert.ToUInt64(Integral(val), _Culture);
        }

        public static ulong ToUInt64(string val, int fromBase)
        {
            return Convert.ToUInt64(val, fromBase);
        }

        private static object Integral(object val)
        {
            string text = val as string;
            return text != null && (text.Contains(".") || text.Contains(",")) ? ToDecimal(text) : val;
        }
    }
}
