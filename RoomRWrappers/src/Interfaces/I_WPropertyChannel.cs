using System;
using RmrProtocol_V10;
using Common.Interfaces;
using System.ComponentModel;
using static Common.Utahsystem;
using System.Xml.Linq;

namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Normal is the first member and so is the default value of a new field.
    /// </summary>
    public enum EEditMode
    {
        Normal, Runtime, MacroRecord,
        // TNGatingGroups: the gating-group panel while mics can be added to its selected group
        MULTI_MIC_SELECT
    }
    /// <summary>
    /// This required for channel level code to work with microphones
    /// as AEC cant be a inproved by "IHaveWAutomaticGainControl"
    /// </summary>
    public interface IWPropertyChannel:IWRoutableChannel,  IWBaseObj, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Read-only, so a channel's routing kind is fixed.
        /// </summary>
        RoutableType RoutableType { get; }
        C1Packet.SPayload Payload { get; set; }

        EEditMode EditMode { get; set; }

        bool CanEditRuntime { get; set; }

        bool AllowSendingCommands { get; set; }

        String GroupName
        {
            get;
            set;
        }

        UInt32 GroupID
        {
            get;
            set;
        }

        ICommandConsumer CommandConsumer { get; set; }

        /// <summary>
        /// Returns the channel as XML for saving and restoring.
        /// </summary>
        XElement Serialize();

        void CopyToClipboard();

        void PasteFromClipboard();

        /// <summary>
        /// Check this before calling PasteFromClipboard.
        /// </summary>
        bool CanPasteFromClipboard();

        void DefaultChannel();

        /// <summary>
        /// Returns a bool so callers can tell whether the value was applied.
        /// </summary>
        bool SetValue(CLocationID locationid, UInt32 propertyid, object value);

        /// <summary>
        /// isCopy defaults to false, so a plain call is not treated as a copy.
        /// </summary>
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false);

        object GetLocalObject(CLocationID locationid);

        /// <summary>
        /// The wrapped protocol channel itself (CMicrophone, CInput ...), for readers that name the
        /// protocol's class.
        /// </summary>
        object GetRoomRObject();

        /// <summary>
        /// Gets called when Channnel On/Off changes.
        /// Always check for this before laoding meter data
        /// </summary>
        void SetMeter(CMeter meter);

        /// <summary>
        /// Gets called when AudioPresence Change
        /// Needs this to keep the metered value during striking.
        /// </summary>
        void SetAudioPresence(CAudioPresence audioPresence);

        /// <summary>
        /// Gets called when Gate Presence on/off changes.
        /// </summary>
        void SetGatePresence(CGatePresence gatePresence);
    }
}
