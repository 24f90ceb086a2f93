using System;

namespace SellaLin
{
    /// <summary>
    /// A filter's enable: off, on, or left as it is (in commands only).
    /// </summary>
    public enum ELatching : byte
    {
        Off = 0,
        NotApplicable = 2,
    }

    /// <summary>
    /// The crossover filter subtypes, from the lowest to the highest slope.
    /// </summary>
    public enum EFilter : ushort
    {
        LR12 = 2,
        LR48 = 3,
    }

    /// <summary>
    /// The node a core device (GreenRiver) heads its channels' locations with; like CSundance's
    /// node it carries the device's EDevices code.
    /// </summary>
    public class CNode
    {
        public static class ENodeType
        {
            public const UInt32 ROOMR_CORE = (UInt32)Constants.EDevices.GreenRiver;
        }
    }

    /// <summary>
    /// The object codes (Constants.EObjects) under the names of the protocol's common part.
    /// </summary>
    public class CRmrCommon
    {
        public static class enumObject
        {
            public const UInt32 CommandString = (UInt32)Constants.EObjects.CommandString;
        }
    }
}
