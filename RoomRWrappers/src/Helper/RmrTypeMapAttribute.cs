using System;

namespace RoomRWrappers.Helper
{
    /// <summary>
    /// Names the protocol class a wrapper stands for; its property IDs and constants are looked up
    /// there rather than on the wrapper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RmrTypeMapAttribute : Attribute
    {
        public RmrTypeMapAttribute(Type dsTypeMap)
        {
            DSTypeMap = dsTypeMap;
        }

        public Type DSTypeMap { get; private set; }
    }
}
