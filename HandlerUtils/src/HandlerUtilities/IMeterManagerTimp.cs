/*
 * Declares the meter manager contract: start, stop with an EStopMeterTypes reason, and accept
 * meter, audio presence and gating presence commands per connection string, with an RF scan
 * extension.
 */
using System;
using RmrProtocol_V10;

namespace HandlerUtilities
{
    public interface IMeterManagerRFScan : IMeterManagerTimp
    {
        void RFScanRequest(string connectStr, CRFScanCmd rfscan);
    }
    public interface IMeterManagerTimp : IDisposable
    {
        void Start();
        void Stop(EStopMeterTypes reason);
        void MeterRequest(string connectStr, CMeterCmd meterCmd);
        void AudioPresenceRequest(string connectionString, CAudioPresenceCmd aupCmd);
        void GatingPresenceRequest(string connectionString, CGatePresenceCmd gatingCmd);
        void GenerateMeters(object state);
    }
}
