/*
 * Provides one shared Random instance and float constants for π, π/2 and 2π.
 */
using System;

namespace DXFBridge
{
    public static class RandomHelper
    {
        public static readonly Random Random = new Random();
    }
    public static class MathHelper
    {
        public const float Pi = (float)Math.PI;
        public const float HalfPi = (float)(Math.PI / 2.0);
        public const float TwoPi = (float)(Math.PI * 2.0);
    }
}
