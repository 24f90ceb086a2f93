using System;
using RmrProtocol_V10;
using BrilaTor;

namespace HandlerUtils
{
    /// <summary>
    /// Defines meter manager interface.  Slf4cs will be used to log the meter output.
    /// </summary>
    public interface IMeterManagerTimp : IDisposable
    {
        void Start();

        /// <summary>
        /// EStopMeterTypes is a flags enum, so reason can combine AppRequest and DeviceDisconnect.
        /// </summary>
        void Stop(EStopMeterTypes reason);

        void MeterRequest(String connectStr, CMeterCmd meterCmd);

        void AudioPresenceRequest(String connectionString, CAudioPresenceCmd aupCmd);

        void GatingPresenceRequest(String connectionString, CGatePresenceCmd gatingCmd);

        /// <summary>
        /// The single Object parameter matches the TimerCallback signature.
        /// </summary>
        void GenerateMeters(Object state);
    }
}
