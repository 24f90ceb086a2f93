using System.Collections.Generic;
using System.IO.Ports;

namespace NorvaVex
{
    public partial class Constants
    {
        // Storing type information with the property value ID
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }


    }


}
