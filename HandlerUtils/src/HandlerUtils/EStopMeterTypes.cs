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
        /// <summary>
        /// The device is sent the commands that stop its meters
        /// </summary>
        StopMeterCmd = 8,
        /// <summary>
        /// The application disconnects from the device
        /// </summary>
        ConversionMode = 16,
        /// <summary>
        /// The application disconnects; the recorders stop with the meters
        /// </summary>
        RecorderMeter = 32,
        /// <summary>
        /// The connection below the handler is lost
        /// </summary>
        Resource = 64,
        Disconnect = DeviceDisconnect,
        StopAll = AppRequest | DeviceDisconnect | NewConnection | StopMeterCmd | ConversionMode | RecorderMeter | Resource,
    }
}
