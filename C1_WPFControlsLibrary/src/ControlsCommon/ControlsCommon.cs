using System;

namespace C1_WPFControlsLibrary.ControlsCommon
{
    /// <summary>
    /// Helpers the controls' callers share.
    /// </summary>
    public static class ControlsCommon
    {
        /// <summary>
        /// Rounds a value to the nearest multiple of increment.
        /// </summary>
        public static double RoundInc(double value, double increment)
        {
            return Math.Round(value / increment) * increment;
        }
    }
}
