namespace Selection.ViewModel
{
    /// <summary>
    /// 表示设备温度状态的枚举。
    /// </summary>
    public enum EDeviceTemperatureStatus
    {
        /// <summary>
        /// 设备温度正常。
        /// </summary>
        Good,

        /// <summary>
        /// 设备温度处于警告级别。
        /// </summary>
        Warning,

        /// <summary>
        /// 设备温度处于危险级别。
        /// </summary>
        Critical
    }
}
