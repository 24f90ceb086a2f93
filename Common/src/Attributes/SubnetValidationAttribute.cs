using System;

namespace Common.Attributes
{
    /// <summary>
    /// Accepts a subnet mask: an IPv4 address, as IPAddressValidationAttribute accepts it, whose
    /// set bits run unbroken from the highest (255.255.255.0, not 255.0.255.0).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class SubnetValidationAttribute : IPAddressValidationAttribute
    {
        public SubnetValidationAttribute(string emptyValue, bool allowUnsetAddress)
            : base(emptyValue, allowUnsetAddress)
        {
        }

        public override bool IsValid(object value)
        {
            string text = value as string ?? string.Empty;
            if (text == EmptyValue)
            {
                return true;
            }
            if (!base.IsValid(value))
            {
                return false;
            }
            // The host bits, the mask inverted, must be all ones from the lowest bit up.
            uint hostBits = ~ToUInt32(text);
            return (hostBits & (hostBits + 1)) == 0;
        }
    }
}
