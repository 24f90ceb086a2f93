/*
 * Holds a static lookup from uint keys to byte values.
 */
using System.Collections.Generic;

namespace SyneLia
{
    public partial class Constants
    {
        /// <summary>
        /// Null until code inside Constants assigns it, since it has no initializer.
        /// </summary>
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }
    }
}
