using System.Globalization;
using Slf;

namespace VelviRix
{
    /// <summary>
    /// The logging and formatting helpers the version's converter calls on its common part, as the
    /// version 5 and 7 converters hold them.
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Formats with the en-US culture, so numbers read the same on every machine.
        /// </summary>
        internal static string MyFormat(string format, params object[] args)
        {
            return string.Format(new CultureInfo("en-US"), format, args);
        }

        /// <summary>
        /// Despite its name it throws nothing: it logs the method and message at the level given,
        /// tagged with the converter's namespace.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level)
        {
            LoggerService.GetLogger().Log(new LogItem { LogLevel = level, Message = MyFormat("[{0}] {1}: {2}", GetType().Namespace, method, message) });
        }

        /// <summary>
        /// A text's length field holds the length as it is.
        /// </summary>
        internal decimal AdjustStringLength(decimal length)
        {
            return length;
        }
    
        /// <summary>
        /// A filter's type as its EPA command numbers it.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None,
            AllPass,
            LowPass,
            HighPass,
            LowShelving,
            HighShelving,
            PEQ,
            CDHorn,
            BesselCrossover,
            ButterworthCrossover,
            LinkwitzRileyCrossover,
            Notch
        }
    }
}
