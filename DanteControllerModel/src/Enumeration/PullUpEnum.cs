namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// A sample rate pull-up or pull-down, as the device gives it (0 is none).
    /// </summary>
    public enum PullUpEnum
    {
        None,
        PLUS_PERCENT_4_1667,
        PLUS_PERCENT_0_1,
        MINUS_PERCENT_0_1,
        MINUS_PERCENT_4
    }
}
