using System;

namespace RoomRWrappers.Helper
{
    /// <summary>
    /// Names the enumeration whose members stand for the values of a byte or bool property, so a
    /// view or the macro language can show and parse the value by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DisplayTypeAttribute : Attribute
    {
        public DisplayTypeAttribute(Type displayType)
        {
            DisplayType = displayType;
        }

        public Type DisplayType { get; private set; }
    }
}
