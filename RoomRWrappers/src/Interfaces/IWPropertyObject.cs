/*
 * Contract for an editable wrapped object: edit mode, flags for runtime editing and command
 * sending, a command consumer, clipboard copy and paste, and writing a value or payload by
 * location. These members match those of IWPropertyChannel, but neither interface inherits from
 * the other.
 */
using System;
using RmrProtocol_V10;
using Common.Interfaces;

namespace RoomRWrappers.Interfaces
{
    public interface IWPropertyObject
    {
        EEditMode EditMode { get; set; }

        bool CanEditRuntime { get; set; }

        bool AllowSendingCommands { get; set; }

        ICommandConsumer CommandConsumer { get; set; }

        void CopyToClipboard();

        void PasteFromClipboard();

        bool CanPasteFromClipboard();

        bool SetValue(CLocationID locationid, UInt32 propertyid, object value);

        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false);

        object GetLocalObject(CLocationID locationid);
        
    }
}
