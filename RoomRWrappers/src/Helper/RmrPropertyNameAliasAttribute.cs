using System;

namespace RoomRWrappers.Helper
{
    /// <summary>
    /// The name the protocol class gives a wrapper property that is shown under another name (for
    /// example MaximumGain, which is the AGC's Gain).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RmrPropertyNameAliasAttribute : Attribute
    {
        public RmrPropertyNameAliasAttribute(string rmrPropertyName)
        {
            RmrPropertyName = rmrPropertyName;
        }

        public string RmrPropertyName { get; private set; }
    }
}
