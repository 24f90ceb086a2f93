using System;

namespace RoomRWrappers.Helper
{
    /// <summary>
    /// The protocol property whose range and default constants a wrapper property or constant
    /// stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RmrConstantNameAttribute : Attribute
    {
        public RmrConstantNameAttribute(string rmrConstantName)
        {
            RmrConstantName = rmrConstantName;
        }

        public string RmrConstantName { get; private set; }
    }
}
