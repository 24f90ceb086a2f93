using System;

namespace HandlerUtils
{
    /// <summary>
    /// Specifies various reasons for stopping meter gathering
    /// </summary>
    [Flags]
    public enum EStopMeterTypes
    {
        /// <summary>
        /// No reason provided
        /// </summary>
        None,
        /// <summary>
        /// Application requested meter stop
        /// </summary>
        AppRequest = 1,
        /// <summary>
        /// Not able to connect (device disconnect)
        /// </summary>
        DeviceDisconnect = 2,
        /// <summary>
        /// A new connection replaces the current one; the device is told to stop
        /// </summary>
        NewConnection = 4,
    }
}
