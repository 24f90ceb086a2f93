using ProtocolWrapperCSharp;
using System;
using System.Collections.Generic;
using Type = MvvmPattern.Type;

namespace WelsaTro
{
    public partial class Constants
    {
        /// <summary>
        /// Only Constants can replace this table, but any caller can change its entries.
        /// </summary>
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }
    }
}
