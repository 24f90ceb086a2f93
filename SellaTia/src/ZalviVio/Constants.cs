/*
 * Holds a shared static lookup from unsigned integer keys to byte values.
 */
using System.Collections.Generic;

namespace ZalviVio
{
    public partial class Constants
    {
        /// <summary>
        /// Only code within Constants can replace the dictionary, but callers can still change its
        /// entries.
        /// </summary>
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }
    }
}
