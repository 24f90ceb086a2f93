/*
 * Holds a shared, static lookup table from uint keys to byte values.
 */
using System.Collections.Generic;

namespace EvveTor
{
    public partial class Constants
    {
        /// <summary>
        /// Only Constants can replace this dictionary, but callers can still change its entries.
        /// </summary>
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }
    }
}
