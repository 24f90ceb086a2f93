using System;
using System.ComponentModel;
using RmrProtocol_V10;

namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// A wrapped channel that can be routed: its identity, its defaults, its values by location and
    /// payload, and the clipboard.
    /// </summary>
    public interface IWRoutableChannel : IWBaseObj, INotifyPropertyChanged, IDisposable
    {
        void DefaultChannel();

        bool SetValue(CLocationID locationid, UInt32 propertyid, object value);

        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false);

        void CopyToClipboard();

        void PasteFromClipboard();

        bool CanPasteFromClipboard();
    }
}
