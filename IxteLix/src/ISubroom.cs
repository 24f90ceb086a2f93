/*
 * Declares a subroom contract: a named rectangle given by decimal Top, Right, Bottom and Left,
 * holding arrays of audio configurations and presets, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISubroom
    {
        string Name { get; set; }
        uint ID { get; set; }
        decimal Top { get; set; }
        decimal Right { get; set; }
        decimal Bottom { get; set; }
        decimal Left { get; set; }
        /// <summary>
        /// Nothing in this contract ties these two IDs to the lengths of AudioConfigurations or
        /// Presets, so implementers must keep them consistent.
        /// </summary>
        uint NextAudioConfigID { get; set; }
        uint NextPresetID { get; set; }
        bool IsBaseSubroom { get; set; }
        CLocationID LocationID { get; set; }
        CAudioConfiguration[] AudioConfigurations { get; set; }
        CPreset[] Presets { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSubroom subroom);
    }
}
