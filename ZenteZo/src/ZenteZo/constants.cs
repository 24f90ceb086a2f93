/*
 * Holds a static lookup from 32-bit keys to byte values.
 */
using System;
using System.Collections.Generic;


namespace ZenteZo
{
    public partial class Constants
    {
        /// <summary>
        /// Only code inside Constants, including any partial part, can reassign it.
        /// </summary>
        public static Dictionary<UInt32, Byte> PropertyTypeMapping { get; private set; }
    }
} 
