using System;

namespace RoomRWrappers.Helper
{
    public static class CommonHelpers
    {
        /// <summary>
        /// The multiple of increment nearest to value, so the protocol object takes it: 1000.004
        /// with an increment of 0.01 gives 1000.00.
        /// </summary>
        public static decimal RoundDecimalToIncrement(decimal value, decimal increment)
        {
            return Math.Round(value / increment, MidpointRounding.AwayFromZero) * increment;
        }
    }
}
