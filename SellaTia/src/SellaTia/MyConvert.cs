namespace SellaTia
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Conversions that always parse with the "en-US" culture, so the values of packets and files
    /// read the same on any machine.
    /// </summary>
    static class MyConvert
    {
        static readonly CultureInfo _Culture = new CultureInfo("en-US");

        /// <summary>
        /// "0" and "1" are read as false and true; any other text as ToBoolean reads it.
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
            return ToBoolean(val);
        }

        /// <summary>
        /// Never throws: input that does not convert, for example "yes", gives false.
        /// </summary>
        public static bool ToBoolean(object val)
        {
            bool output;
            try
            {
                output = Convert.ToBoolean(val, _Culture);
            }
            catch (Exception ex)
            {
                output = false;
                Slf.LoggerService.GetLogger().Debug(string.Format("[SellaTia.MyConvert.ToBoolean(object)] failed to convert {0} to bool. {1}", val, ex.Message));
            }
            return output;
        }

        /// <summary>
        /// Text with a decimal point or comma is read as a decimal first and then rounded, so
        /// "3.7" gives 4.
        /// </summary>
        public static byte ToByte(object val)
        {
            return Convert.ToByte(Fractional(val), _Culture);
        }

        public static decimal ToDecimal(object val)
        {
            return Convert.ToDecimal(val, _Culture);
        }

        public static Int16 ToInt16(object val)
        {
            return Convert.ToInt16(Fractional(val), _Culture);
        }

        public static Int32 ToInt32(object val)
        {
            return Convert.ToInt32(Fractional(val), _Culture);
        }

        public static string ToString(object val)
        {
            return Convert.ToString(val, _Culture);
        }

        public static UInt16 ToUInt16(object val)
        {
            return Convert.ToUInt16(Fractional(val), _Culture);
        }

        public static UInt32 ToUInt32(object val)
        {
            return Convert.ToUInt32(Fractional(val), _Culture);
        }

        public static UInt32 ToUInt32(string val, int fromBase)
        {
            return Convert.ToUInt32(val, fromBase);
        }

        static object Fractional(object val)
        {
            string text = val as string;
            if (text != null && (text.Contains(".") || text.Contains(",")))
            {
                return ToDecimal(text);
            }
            return val;
        }
    }
}
