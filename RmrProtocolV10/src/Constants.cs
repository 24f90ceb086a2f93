/*
 * Holds a shared, static lookup from uint keys to byte values.
 */
using System;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    public partial class Constants
    {
        /// <summary>
        /// Only code inside Constants, including its other partial parts, can replace the
        /// dictionary.
        /// </summary>
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }
    }
}
