namespace Selection
{
    /// <summary>
    /// 定位状态枚举
    /// </summary>
    public enum ELocateState
    {
        /// <summary>
        /// 定位开启状态
        /// </summary>
        LocateOn,
        
        /// <summary>
        /// 定位关闭状态
        /// </summary>
        LocateOff
    }
}
