/*
 * Exposes read-only property metadata: a 32-bit property ID, a 16-bit type ID and a description.
 */
using System;

namespace MacroCommand.Utils
{
    public interface IRoomrPropertyMetadataBase
    {
        UInt32 PropertyID { get; }
        UInt16 PropertyTypeID { get; }
        string Description { get; }

    }
}
