namespace Selection.ViewModel
{
    /// <summary>
    /// 设备状态枚举
    /// </summary>
    public enum EDeviceStatus
    {
        /// <summary>
        /// 状态未知
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// 状态良好
        /// </summary>
        Good = 1,
        
        /// <summary>
        /// 状态警告
        /// </summary>
        Warning = 2,
        
        /// <summary>
        /// 状态错误
        /// </summary>
        Error = 3
    }
}
