using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using BrilaTor;

namespace HandlerUtils
{
    /// <summary>
    /// Defines meter manager interface.  Slf4cs will be used to log the meter output.
    /// </summary>
    public interface IMeterManager : IDisposable
    {
        /// <summary>
        /// Starts all meter polling
        /// </summary>
        void StartAll();

        /// <summary>
        /// Stop all meter polling
        /// </summary>
        void StopAll();

        /// <summary>
        /// A list of the meters instantiated
        /// </summary>
        IList<CMeter> Meters { get; }

        /// <summary>
        /// A list of the audio presence meters instantiated.  Had to app this because they go
        /// into a different set since these only get returned when a device is in test mode.
        /// </summary>
        IList<CAudioPresence> AUPMeters { get; }

        /// <summary>
        /// Provides accesss to the datatunnel thes allows the meters to communicate with the boxed
        /// </summary>
        DataTunnel CmdConsumer { get; }

        /// <summary>
        /// Provides access to the current connection string
        /// </summary>
        String ConnectString { get; }

        /// <summary>
        /// The connection string is passed with each request, separately from the ConnectString
        /// property.
        /// </summary>
        void MeterRequest(String connectStr, CMeterCmd meterCmd);

        /// <summary>
        /// Audio presence results are kept in AUPMeters, apart from Meters.
        /// </summary>
        void AudioPresenceRequest(String connectionString, CAudioPresenceCmd aupCmd);
    }
}
