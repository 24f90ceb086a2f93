using RmrProtocol_V10;

namespace MeterMgr
{
    /// <summary>
    /// What the views ask of a meter manager: keep meters and gate and audio presences running
    /// for a location while someone uses them, and stop them all.
    /// </summary>
    public interface IMeterManagerExt
    {
        void AddMeter(CMeter meter);

        void RemoveMeter(CMeter meter);

        void AddGatePresence(CLocationID locationID);

        void RemoveGatePresence(CLocationID locationID);

        void AddAudioPresence(CLocationID locationID);

        void RemoveAudioPresence(CLocationID locationID);

        void RemoveAll();
    }
}
