/*
 * Names the time units; None is zero and each other member carries a lowercase Description word.
 */
namespace ZalviVio
{
    public enum TimeUnits
    {
        None = 0,

        [System.ComponentModel.Description("nanosecond")]
        Nanosecond,

        [System.ComponentModel.Description("millisecond")]
        Millisecond,

        [System.ComponentModel.Description("second")]
        Second
    }
}
